/*
 * Boots the game from a persistent MonoBehaviour. Awake starts the SDK, copies the inspector flags
 * into AppConfigMgr, forces GameComponent to be created and applies the frame rate. When
 * GameLogoVideoPlayOver arrives, the handler shows loading at full progress, unsubscribes and
 * starts a coroutine. The coroutine initializes the procedure manager, waits for the end of the
 * frame, enters the version-check procedure and creates the log component. Update then keeps the
 * frame rate and the log component's active state in step with the inspector fields.
 */
using System;
using UnityEngine;
using Config = Configs;
using GameProcedureStatus = System.GameProcedureStatus;
using GameFramework;
using GameFramework.Fsm;
using GameFramework.Procedure;
using GameFramework.Debugger;

public class Main : MonoBehaviour {

	[Header("是否Editor模式"), Tooltip("打包时请不要勾选")]
	[SerializeField]
	private bool isEditorMode = false;
    [Header("是否检测更新")]
	[SerializeField]
	private bool isCheckUpdate = false;
    [Header("是否直连公共服")]
	[SerializeField]
	private bool isPublicServer = false;

    [Header("是否打开全网络打印")]
	[SerializeField]
	public bool isNetDebugOpen = false;


    [Header("是否开启离线模式，离线模式无网络时不卡登录页面")]
	[SerializeField]
    public bool isOffline;

    [Header("帧率")]
	[SerializeField]
	public int targetFps;

    [Header("Log界面开关")]
    [SerializeField]
    public bool debug = false;

    [Header("是否每次登录重置新账号")]
    [SerializeField]
    public bool isResetAccount;

    /// <summary>
    /// These are the last applied values; Update compares them with the inspector fields so
    /// inspector changes take effect on the next frame.
    /// </summary>
    private bool curDebugState = false;
    private int curTargetFps = -1;
    private GameObject logComponent;

    private void Awake(){
		DontDestroyOnLoad (gameObject);

        GameFramework.MsgDispatcher.AddEventListener("GameLogoVideoPlayOver", OnGameLogoVideoPlayOver);

        Debug.LogWarning("开始初始化SDK");
        SDKManager.Instance.Init();
        Config.AppConfigMgr.Instance.IsEditorMode = isEditorMode;
        Config.AppConfigMgr.Instance.IsCheckUpdate = isCheckUpdate;
		Config.AppConfigMgr.Instance.IsPublicServer = isPublicServer;
		Config.AppConfigMgr.Instance.IsNetDebugOpen = isNetDebugOpen;
        Config.AppConfigMgr.Instance.IsOffline = isOffline;
        Config.AppConfigMgr.Instance.IsResetAccount = isResetAccount;

        // The discard only reads the property, to force the singleton to be created at this point.
        _ = GameFramework.GameComponent.Instance;
        SetFrameRate(targetFps);
    }

    private void SetFrameRate(int fps)
    {
        curTargetFps = fps;
        Application.targetFrameRate = fps;
    }

    private void SetLogComponentActive(bool active)
    {
        curDebugState = active;
        // The state is recorded even before the component exists, so Update will not retry.
        // StartProcedure applies the debug flag once the component is created.
        if (logComponent == null) return;
        logComponent.SetActive(active);
    }

    private void Update()
    {
        if (curTargetFps != targetFps)
        {
            SetFrameRate(targetFps);
        }
        if (curDebugState != debug)
        {
            SetLogComponentActive(debug);
        }
    }

    private void OnGameLogoVideoPlayOver(params object[] args)
    {
        LoadingViewManager.Instance.Init();
        LoadingViewManager.Instance.ShowLoading();
        LoadingViewManager.Instance.UpdateProgress(1.0f);
        Debug.LogWarning("OnGameLogoVideoPlayOver CALL BACK");
        // Unsubscribing inside the handler starts the procedure once per subscription, even if the
        // message is sent again.
        GameFramework.MsgDispatcher.RemoveEventListener("GameLogoVideoPlayOver", OnGameLogoVideoPlayOver);

        StartCoroutine(StartProcedure());
    }

    System.Collections.IEnumerator StartProcedure()
	{
        Type procedureType = typeof(GameProcedureStatus.ProcedureCheckVersion);
        ProcedureManager procedureManager = GameFramework.Utility.GetSystemModule<ProcedureManager>();
        procedureManager.Initialize(GameFramework.Utility.GetSystemModule<FsmManager>());
        // Starting the procedure waits until the end of the frame in which the manager was
        // initialized.
        yield return GameFramework.Yielders.EndOfFrame;
        procedureManager.StartProcedure(procedureType);

        logComponent = LogComponent.CreateLogComponent();
        SetLogComponentActive(debug);        
	}
	
	/// <summary>
	/// Only changes the fields. After Awake has run, the new values no longer reach AppConfigMgr
	/// through this class.
	/// </summary>
	public void SetJenkinsBuildParameter(bool editorMode, bool checkUpdate)
	{
		isEditorMode = editorMode;
		isCheckUpdate = checkUpdate;
	}

	public void GetJenkinsBuildParameter(ref bool editorMode, ref bool checkUpdate)
	{
		editorMode = isEditorMode;
		checkUpdate = isCheckUpdate;
	}
}
