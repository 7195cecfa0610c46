/*
 * Tracks open FairyGUI pages, at most one per package name, in a map for lookup and a list for
 * opening order. OpenUI creates the page component, hides any page already open for that package,
 * places the new one through FairyRoot and records it at the end of the list. HidePage removes a
 * page from both and either hides its window or detaches its component. The module also loads
 * packages from a Lua table, builds loose objects, plays DragonBones armatures inside a loader and
 * downloads pictures for loaders.
 */
using System;
using System.Collections.Generic;
using DragonBones;
using FairyGUI;
using LuaInterface;
using UnityEngine;

/// <summary>Where a FairyGUI page is placed: on the root, in a window, or as a centred popup.</summary>
public enum FairyUIType
{
    HUD,
    WINDOWS,
    POP,
}

namespace GameFramework
{
    /// <summary>An open FairyGUI page; inst is its root component.</summary>
    public class FairyUI
    {
        public GComponent inst;
        public string pkgName;
        public Window window;
    }

    /// <summary>
    /// FairyGUI pages by package name: OpenUI creates the package's page component and places it
    /// through FairyRoot; the page opened last is the current one.
    /// </summary>
    internal class FairyUIManager : GameFrameModule
    {
        /// <summary>
        /// Keyed by package name, so a package has at most one page here.
        /// </summary>
        private readonly Dictionary<string, FairyUI> m_Pages = new Dictionary<string, FairyUI>();
        /// <summary>
        /// Opening order, and the last entry is what GetCurrentUI returns. Hiding that page makes
        /// the one opened before it current.
        /// </summary>
        private readonly List<FairyUI> m_Order = new List<FairyUI>();

        internal override int Priority
        {
            get { return ModulePriority.FUIPriority; }
        }

        internal override void Start()
        {
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
        }

        internal override void Shutdown()
        {
            CloseAllPages();
        }

        /// <summary>Adds the packages whose paths the table lists, then calls func.</summary>
        public void InitPackage(LuaTable tab, LuaFunction func)
        {
            foreach (var item in LuaHelper.Table2Dictionary(tab))
            {
                // Each table value is turned into a string and added as a package path; the keys
                // are not used.
                UIPackage.AddPackage(item.Value.ToString());
            }
            func?.Call();
        }

        public FairyUI OpenUI(string pkgname, string pageName, FairyUIType uitype, object[] args)
        {
            GComponent com = UIPackage.CreateObject(pkgname, pageName)?.asCom;
            if (com == null)
            {
                Util.LogError("OpenUI: no page " + pageName + " in package " + pkgname);
                return null;
            }
            // Hiding the old page first keeps the map and the list in step, so the list never
            // holds two pages for one package.
            HidePage(pkgname);
            // Only WINDOWS pages get a Window. HidePage checks for it to choose between hiding the
            // window and removing the component from its parent.
            var ui = new FairyUI { inst = com, pkgName = pkgname, window = uitype == FairyUIType.WINDOWS ? new Window() : null };
            FairyRoot.Instance.SetRoot(com, uitype, ui.window);
            m_Pages[pkgname] = ui;
            m_Order.Add(ui);
            return ui;
        }

        public FairyUI GetCurrentUI()
        {
            return m_Order.Count > 0 ? m_Order[m_Order.Count - 1] : null;
        }

        public FairyUI GetUI(string pkgname)
        {
            m_Pages.TryGetValue(pkgname, out FairyUI ui);
            return ui;
        }

        public void CreateGObject(string pkg, string comname, Action<GObject> callback, bool async)
        {
            // The object is built at once and handed straight to the callback, and it is null when
            // the package has no such component.
            GObject obj = UIPackage.CreateObject(pkg, comname);
            callback?.Invoke(obj);
        }

        public void HideCurrPage()
        {
            FairyUI current = GetCurrentUI();
            if (current != null)
            {
                HidePage(current.pkgName);
            }
        }

        public void HidePage(string uiname)
        {
            if (!m_Pages.TryGetValue(uiname, out FairyUI ui))
            {
                return;
            }
            m_Pages.Remove(uiname);
            m_Order.Remove(ui);
            if (ui.window != null)
            {
                ui.window.Hide();
            }
            else
            {
                ui.inst.RemoveFromParent();
            }
        }

        public void CloseAllPages()
        {
            // Copies the keys because HidePage removes entries from the map being walked.
            foreach (string name in new List<string>(m_Pages.Keys))
            {
                HidePage(name);
            }
        }

        /// <summary>Plays the armature named fileName in the loader at pos; onComplete gets it when the plays end.</summary>
        public UnityArmatureComponent PlayDragonBone(GLoader3D loader, Vector2 pos, string fileName, string animname, int playtimes, Action<UnityArmatureComponent> onComplete)
        {
            UnityArmatureComponent armature = UnityFactory.factory.BuildArmatureComponent(fileName);
            if (armature == null)
            {
                Util.LogError("PlayDragonBone: no armature " + fileName);
                return null;
            }
            // The armature's GameObject becomes the loader's content before it is positioned and
            // played.
            loader.SetWrapTarget(armature.gameObject, false, 0, 0);
            armature.transform.localPosition = pos;
            // The listener fires on the armature's COMPLETE event; onComplete may be null.
            armature.AddEventListener(DragonBones.EventObject.COMPLETE, (type, e) => onComplete?.Invoke(armature));
            armature.animation.Play(animname, playtimes);
            return armature;
        }

        public void LoadHttpsPicWithLoader(GLoader loader, string url)
        {
            loader.url = url;
            // The loader's url is set right away, and its texture is replaced by the downloaded
            // one when the picture arrives.
            LoadHttpsPic(url, texture => loader.texture = new NTexture(texture));
        }

        public DynamicDownLoadPic LoadHttpsPic(string url, Action<Texture2D> onLoaded)
        {
            var pic = new DynamicDownLoadPic();
            if (onLoaded != null)
            {
                // Nothing is subscribed when onLoaded is null, but the download still starts.
                pic.OnLoadTexture2d += texture => onLoaded(texture);
            }
            pic.Load(url, 0, 0);
            return pic;
        }
    }
}
