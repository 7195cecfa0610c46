/*
 * Provides an on-screen debug console. While enabled, it records Unity log messages with a
 * timestamp and stack trace. OnGUI draws four buttons in a row and, when toggled on, a scrolling
 * red list of the recorded entries. CreateLogComponent finds or builds one persistent object that
 * carries this component and FpsLogic. Two of the buttons call script-side handlers by name to
 * open a chessboard log and a GM view.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GameFramework;
using GameFramework.Debugger;

public class LogComponent : MonoBehaviour
{
    bool showLog;
    /// <summary>
    /// The initial scroll offset is 180 pixels down.
    /// </summary>
    private Vector2 m_scroll = new Vector2(0f, 180);

    /// <summary>
    /// Grows with every message until Clear Log is pressed.
    /// </summary>
    private List<string> mLogs = new List<string>();
    private void Start()
    {
        Utility.GetSystemModule<LogManager>().IsDebugLog = true;
    }
    public static GameObject CreateLogComponent()
    {
        // Reuses an existing object with this name, and GetOrAdd keeps one component of each kind,
        // so repeated calls create no duplicates.
        GameObject go = GameObject.Find("LogComponent");
        if (go == null)
        {
            go = Util.NewGameObject(null, "LogComponent");
        }
        go.GetOrAddComponent<LogComponent>();
        go.GetOrAddComponent<FpsLogic>();
        GameObject.DontDestroyOnLoad(go);
        return go;
    }
    void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable means messages logged while the object
        // is inactive are not recorded.
        Application.logMessageReceived += HandleLog;
    }

    void OnDisable()
    {
        Application.logMessageReceived -= HandleLog;
    }

    void HandleLog(string logString, string stackTrace, LogType type)
    {
        string log = logString + "\r\n" + stackTrace;
        // The u format gives the sortable yyyy-MM-dd HH:mm:ssZ pattern of local time. The second
        // field is always the literal "tag", and the log type is not recorded.
        string str = string.Format("[{0:u}][{1}]\r\n{2}", DateTime.Now, "tag", log);
        mLogs.Add(str);
    }

    void ClearLog()
    {
        mLogs.Clear();
    }
    void OnGUI()
    {
        // The buttons sit in 180-pixel columns at x = 0, 180, 360 and 540; the log panel starts at
        // y = 180, below them.
        GUILayout.BeginArea(new Rect(0, 0, 180, 160));
        if (GUILayout.Button("Show Log", GUILayout.Width(180), GUILayout.Height(80)))
        {
            showLog = showLog ? false : true;
        }
        GUILayout.EndArea();

        GUILayout.BeginArea(new Rect(180, 0, 180, 160));
        if (GUILayout.Button("Clear Log", GUILayout.Width(180), GUILayout.Height(80)))
        {
            ClearLog();
        }
        GUILayout.EndArea();

        GUILayout.BeginArea(new Rect(360, 0, 180, 160));
        if (GUILayout.Button("Chessboard Log", GUILayout.Width(180), GUILayout.Height(80)))
        {
            Util.CallMethod("battleEntrance", "open_chessboard_log");
        }

        GUILayout.EndArea();

        GUILayout.BeginArea(new Rect(540, 0, 180, 160));
        if (GUILayout.Button("OpenGM View", GUILayout.Width(180), GUILayout.Height(80)))
        {
            Util.CallMethod("uiMgr", "openGM");
        }

        GUILayout.EndArea();

        // Returning after the buttons are drawn keeps them clickable while the log is hidden.
        if (!showLog) return;

        GUILayout.BeginArea(new Rect(0,180,Screen.width, Screen.height - 180));

        // The view is 100 pixels shorter than its area. On a screen 1080 pixels high, the area is
        // 900 and the view is 800.
        m_scroll = GUILayout.BeginScrollView(m_scroll, GUILayout.Width(Screen.width), GUILayout.Height(Screen.height - 280));

        // This style is rebuilt on every OnGUI call.
        GUIStyle style = new GUIStyle();
        style.fontSize = 20;
        GUIStyleState normal = new GUIStyleState();
        normal.textColor = Color.red;
        style.normal = normal;

        foreach (string log in mLogs)
        {
            GUILayout.Label(log, style);
        }

        GUILayout.EndScrollView();

        GUILayout.EndArea();

    }
}
