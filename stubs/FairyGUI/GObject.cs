// Stand-in for FairyGUI's display objects (GRoot, GObject, GComponent, Window, the widgets), written from the game's callers; nothing is drawn, values are held.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace FairyGUI
{
    public class GObject
    {
        private EventListener m_OnClick;
        private string m_GameObjectName;
        public string name = "";
        public float x, y, width, height;
        public bool visible = true;
        public GComponent parent { get; internal set; }

        /// <summary>Name of the (absent) engine object that shows it; the object's own name until set.</summary>
        public string gameObjectName { get { return m_GameObjectName ?? name; } set { m_GameObjectName = value; } }
        public EventListener onClick { get { return m_OnClick ??= new EventListener(); } }

        public void SetXY(float xv, float yv) { x = xv; y = yv; }
        public void RemoveFromParent() { parent?.RemoveChild(this); }

        public GComponent asCom { get { return this as GComponent; } }
        public GProgressBar asProgress { get { return this as GProgressBar; } }
        public GButton asButton { get { return this as GButton; } }
        public GRichTextField asRichTextField { get { return this as GRichTextField; } }
        public GGroup asGroup { get { return this as GGroup; } }
    }

    public class GComponent : GObject
    {
        private readonly List<GObject> m_Children = new List<GObject>();

        public GObject AddChild(GObject child)
        {
            child.parent?.m_Children.Remove(child);
            m_Children.Add(child);
            child.parent = this;
            return child;
        }

        internal GObject RemoveChild(GObject child)
        {
            if (m_Children.Remove(child)) child.parent = null;
            return child;
        }

        /// <summary>The first direct child with that name, or null.</summary>
        public GObject GetChild(string childName) { return m_Children.Find(c => c.name == childName); }
    }

    public class UIContentScaler
    {
        public enum ScreenMatchMode { MatchWidthOrHeight, MatchWidth, MatchHeight }
    }

    public class GRoot : GComponent
    {
        private static GRoot s_Inst;
        public static GRoot inst { get { return s_Inst ??= new GRoot { name = "GRoot", width = UnityEngine.Screen.width, height = UnityEngine.Screen.height }; } }
        public float soundVolume = 1f;

        /// <summary>Scales the screen so the design size fits it; the root then measures the screen in design units.</summary>
        public void SetContentScaleFactor(int designResolutionX, int designResolutionY, UIContentScaler.ScreenMatchMode screenMatchMode)
        {
            float sw = UnityEngine.Screen.width, sh = UnityEngine.Screen.height;
            float sx = sw / designResolutionX, sy = sh / designResolutionY;
            float scale = screenMatchMode == UIContentScaler.ScreenMatchMode.MatchWidth ? sx
                : screenMatchMode == UIContentScaler.ScreenMatchMode.MatchHeight ? sy : System.Math.Min(sx, sy);
            width = sw / scale;
            height = sh / scale;
        }

        public void ShowPopup(GObject popup) { AddChild(popup); }
    }

    public class Window : GComponent
    {
        private GComponent m_ContentPane;

        public GComponent contentPane
        {
            get { return m_ContentPane; }
            set
            {
                if (m_ContentPane != null) RemoveChild(m_ContentPane);
                m_ContentPane = value;
                if (value != null) { AddChild(value); width = value.width; height = value.height; }
            }
        }

        public void Show() { GRoot.inst.AddChild(this); }
        public void Hide() { RemoveFromParent(); }
    }

    public enum ButtonMode { Common, Check, Radio }

    public class GButton : GObject
    {
        public ButtonMode mode;
        public bool selected;

        // Registered first, so a check button has flipped before the user's click listeners run.
        public GButton() { onClick.Add(() => { if (mode == ButtonMode.Check) selected = !selected; }); }
    }

    public class GProgressBar : GObject
    {
        public double max = 100, value;
    }

    public class GRichTextField : GObject
    {
        private EventListener m_OnClickLink;
        public string text = "";
        public EventListener onClickLink { get { return m_OnClickLink ??= new EventListener(); } }

        /// <summary>A tap on the index-th &lt;a href&gt; link of the text: onClickLink runs with its href as data.</summary>
        public void ClickLink(int index)
        {
            MatchCollection links = Regex.Matches(text ?? "", "<a\\s+href\\s*=\\s*['\"]([^'\"]*)['\"]", RegexOptions.IgnoreCase);
            onClickLink.Call(links[index].Groups[1].Value);
        }
    }

    public class GGroup : GObject { }

    public class GLoader : GObject
    {
        public string url;
        public NTexture texture;
    }

    /// <summary>Shows a GameObject it is given to wrap; the stand-in holds it.</summary>
    public class GLoader3D : GObject
    {
        public UnityEngine.GameObject wrapTarget { get; private set; }

        public void SetWrapTarget(UnityEngine.GameObject gameObject, bool cloneMaterial, int width, int height)
        {
            wrapTarget = gameObject;
        }
    }
}
