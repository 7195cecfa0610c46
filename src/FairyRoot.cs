using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

/// <summary>
/// Lazily created holder for the UI root. Sets the design resolution once, on first access.
/// </summary>
public class FairyRoot : MonoBehaviour
{
    private static FairyRoot _instance = null;

    public static FairyRoot Instance
    {
        get {
            if(_instance == null) {
                InitRoot();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Design size 1080x1920. It is read only in InitRoot, so change it before Instance is first
    /// touched.
    /// </summary>
    public static Vector2 ScaleFator = new Vector2(1080, 1920);

    private static void InitRoot() {
        GameObject go = new GameObject("FairyGUIRootCache");
        _instance = go.AddComponent<FairyRoot>();
        // Keeps the holder alive across scene loads.
        DontDestroyOnLoad(go);

        GRoot.inst.SetContentScaleFactor((int)ScaleFator.x,(int)ScaleFator.y, UIContentScaler.ScreenMatchMode.MatchWidthOrHeight);
    }

    public void SetRoot(GComponent component,  FairyUIType type, Window win = null) {
        switch (type) {
            case FairyUIType.HUD: {
                    GRoot.inst.AddChild(component);
                }
                break;
            case FairyUIType.WINDOWS: {
                    // When no window is given, the component is not shown.
                    if (win != null){
                        // The pane's game object name is kept and written back after the pane is
                        // assigned to the window.
                        string gameObjectName = component.gameObjectName;
                        win.contentPane = component;
                        win.contentPane.gameObjectName = gameObjectName;
                        win.Show ();
                    }
                }
                break;
            case FairyUIType.POP: {
                GRoot.inst.ShowPopup (component);
                // Centers the popup on the root. With a root 1080 wide and a component 600 wide, x
                // = 240.
                component.SetXY(GRoot.inst.width / 2 - component.width / 2, GRoot.inst.height / 2 - component.height / 2);
                }
                break;
        }
    }
}
