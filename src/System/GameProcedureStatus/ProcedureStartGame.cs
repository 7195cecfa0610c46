/*
 * Starts the game after resources are ready. On entry it keeps the screen awake, unloads all
 * assets, initializes static data, starts loading audio and sets FairyGUI's volume and button
 * click sound. When the audio finishes loading, it unsubscribes, initializes the logic layer and
 * the preference key, starts Lua by running the "main" script and its onInit, and then, only if
 * the SDK reports a login, requests user info, closes the loading view and calls openMainHud. No
 * state change is made from here.
 */
using Fsm = GameFramework.Fsm;
using GameFramework;
using GameFramework.Lua;
using GameFramework.Procedure;
using UnityEngine;
using UnityEngine.SceneManagement;


namespace System.GameProcedureStatus
{
    [ProcedureType(typeof(ProcedureStartGame))]
    public class ProcedureStartGame : ProcedureBase
    {
        public ProcedureStartGame()
        {
        }

        protected internal override void OnInit(Fsm.IFsm<IProcedureManager> procedureOwner)
        {
            base.OnInit(procedureOwner);
        }

        protected internal override void OnEnter(Fsm.IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);
            StartGame();
        }

        protected internal override void OnUpdate(Fsm.IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);
        }



        private void StartGame()
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            // Assets loaded during the earlier procedures are released before static data is
            // initialized.
            ResourceManager.Instance.UnLoadAllAssets();
            GameWork.Data.StaticData.OnInit();
            // Subscribed before OnLoadAudios is called, so a completion raised during that call
            // still reaches the handler.
            AudioResManager.Instance.OnAudioResLoadFinishHandle += OnAudioResLoadFinish;
            AudioResManager.Instance.OnLoadAudios();


            Debug.LogWarning("ProcedureStartGame StartGame");

            FairyGUI.GRoot.inst.soundVolume = 1.0f;
            // The asset fetched by URL is cast explicitly to NAudioClip, so an item of another
            // type throws InvalidCastException.
            FairyGUI.UIConfig.buttonSound = (FairyGUI.NAudioClip)FairyGUI.UIPackage.GetItemAssetByURL("ui://public_res/click");

        }

        private void OnAudioResLoadFinish()
        {
            Debug.LogWarning("ProcedureStartGame OnAudioResLoadFinish");
            // Unsubscribing first makes the handler run once for each subscription.
            AudioResManager.Instance.OnAudioResLoadFinishHandle -= OnAudioResLoadFinish;
            OnPreLoadStart();
            // Login is read before LuaInit but acted on after it, so main.onInit runs whether or
            // not the user is logged in.
            var isLogined = TinySDK.TinySDKMgr.IsLogined();
            LuaInit();
            if (isLogined)
            {
                TinySDK.TinySDKMgr.RequestUserInfo();
                Singleton<LoadingViewManager>.Instance.CloseLoading();
                Util.CallMethod("main", "openMainHud");
            }
        }

        private void LuaInit()
        {
            LuaManager luaManager = Utility.GetSystemModule<LuaManager>();
            luaManager.InitStart();
            
            // True on the Windows editor and the Windows player, false on every other platform.
            luaManager.SetGlobalValue("IsWindows", (Application.platform == RuntimePlatform.WindowsEditor ||
                Application.platform == RuntimePlatform.WindowsPlayer) ? true : false);
            // The script must be loaded before CallMethod can find its onInit function.
            luaManager.DoFile("main");
            Util.CallMethod("main", "onInit");
        }


        private void OnPreLoadStart()
        {
            LogicManager.OnInit();
            // Preference keys are derived from Application.identifier.
            RrPlayerPrefs.InitUserKey(Application.identifier);
        }

        protected internal override void OnLeave(Fsm.IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
        }

        protected internal override void OnDestroy(Fsm.IFsm<IProcedureManager> procedureOwner)
        {
            base.OnDestroy(procedureOwner);
        }
    }
}
