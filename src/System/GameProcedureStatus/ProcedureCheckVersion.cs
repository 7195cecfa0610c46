/*
 * Decides at startup how local resources are prepared. In editor mode it goes straight to
 * ProcedureStartGame. Otherwise, if AppConfig.txt or ResRecord.record is missing from the config
 * path, it loads both from "appconfig/", saves them, copies StreamingAssets res.zip into the
 * resource path and unzips it. If both files exist, it applies the config and waits for
 * "IS_NEED_UNZIP" to choose between that same rewrite and going straight on. Each asynchronous
 * step is an IEnumerator in m_TickYield that OnUpdate advances once per frame, and each callback
 * either replaces it with the next step or clears it. The path ends in EnterUpdateState, which
 * picks ProcedureCheckUpdate or ProcedureStartGame.
 */
using Fsm = GameFramework.Fsm;
using System.Collections;
using Configs;
using System.GameProcedureStatus.UI;
using DG.Tweening;
using GameFramework;
using System.GameProcedureStatus.Help;
using GameFramework.Procedure;
using Tools;
using UnityEngine;
using UnityEngine.UI;


namespace System.GameProcedureStatus
{
    [ProcedureType(typeof(ProcedureCheckVersion))]
    public class ProcedureCheckVersion : ProcedureBase
    {
        /// <summary>
        /// The enumerator of the step in progress, advanced by hand in OnUpdate. It is null when
        /// nothing is loading.
        /// </summary>
        private IEnumerator m_TickYield;
        private Fsm.IFsm<IProcedureManager> m_ProcedureOwner;
        public ProcedureCheckVersion()
        {
        }

        protected internal override void OnInit(Fsm.IFsm<IProcedureManager> procedureOwner)
        {
            base.OnInit(procedureOwner);
            m_ProcedureOwner = procedureOwner;
        }

        protected internal override void OnEnter(Fsm.IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);

            CheckRes();
        }

        protected internal override void OnUpdate(Fsm.IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);
            // The return value of MoveNext is ignored. A step stops being pumped only when a
            // callback, OnWriteFile or OnLeave clears or replaces the field.
            if (this.m_TickYield != null) { this.m_TickYield.MoveNext(); }
        }



        private void CheckRes()
        {

            var isEditorMode = AppConfigMgr.Instance.IsEditorMode;
            // The editor-asset flag is copied to ResourceManager before any load in this procedure
            // is issued.
            ResourceManager.Instance.IsEditorAsset = isEditorMode;
            Debug.LogWarning("ProcedureCheckUpdate CheckRes");
            if (isEditorMode)//执行编辑器模式
            {
                EnterGameState();
                
            }
            else
            {

                string config_path = GamePath.Instance.ConfigPath + "AppConfig.txt";
                string record_path = GamePath.Instance.ConfigPath + "ResRecord.record";

                Debug.LogWarning("ProcedureCheckUpdate CheckRes  config_path >>>> " +config_path);
                Debug.LogWarning("ProcedureCheckUpdate CheckRes  record_path >>>> " + record_path);

                bool isconfig = FileManager.Instance.IsFileExists(config_path);
                bool isrecord = FileManager.Instance.IsFileExists(record_path);

                Debug.LogWarning("ProcedureCheckUpdate CheckRes  is_config >>>> " + isconfig);
                Debug.LogWarning("ProcedureCheckUpdate CheckRes  is_record >>>> " + isrecord);
                // If either file is absent, both are fetched and saved again before unzipping.
                if (!isconfig || !isrecord)
                { 
                    WriteConfig();
                }
                else
                {
                    // The listener is registered before the config load starts. The sender of this
                    // message is outside this class.
                    MsgDispatcher.AddEventListener("IS_NEED_UNZIP", IsUnZip);
                    Action<byte[]> callback = (bs) => {
                        Debug.LogWarning("GlobalEventType.IS_NEED_UNZIP IsUnZip  >>>> ");
                        this.m_TickYield = null;
                        InitAppConfig(bs);
                    };
                    // Reads from the "appconfig/" resource path, not from config_path, even though
                    // the saved copy exists.
                    m_TickYield = ResourceManager.Instance.WWWLoadBytes("appconfig/AppConfig.txt", callback);
                }
            }

        }

        private void InitAppConfig(byte[] bs)
        {
            Debug.LogWarning("WWWLoadBytes >> InitAppConfig>>>>>>>>>>>>> 1");
            // The bytes are decrypted to text, parsed into an AppConfig and then applied. A later
            // step depends on this order, because EnterUpdateState reads IsCheckUpdate from the
            // applied config.
            string str = FileManager.Instance.ReadEncryptText(bs);
            Debug.LogWarning("WWWLoadBytes >> InitAppConfig>>>>>>>>>>>>> 2  ");
            AppConfig config = AppConfigMgr.Instance.Str2Config(str);
            Debug.LogWarning("WWWLoadBytes >> InitAppConfig>>>>>>>>>>>>>3 ");
            AppConfigMgr.Instance.LoadAppConfig(config);
            Debug.LogWarning("WWWLoadBytes >> InitAppConfig>>>>>>>>>>>>>4 ");

        }


        private void IsUnZip(params object[] parms)
        {
            Debug.LogWarning("ProcedureCheckUpdate EnterUpdateState  >>>>>>  IsUnZip ");
            if (parms != null && parms.Length > 0)
            {
                // The first argument must be a boxed bool. True rewrites the config and unzips,
                // false skips straight to EnterUpdateState.
                var ret = (bool)(parms[0]);
                if (ret)
                {
                    WriteConfig();
                }
                else
                {
                    EnterUpdateState();
                }
            }
        }

        private void WriteConfig()
        {
            // Starts the chain AppConfig, then LoadAppConfig, then the ResRecord load, then
            // LoadResRecord, then UnZipRes, then OnWriteFile.
            m_TickYield =  ResourceManager.Instance.WWWLoadBytes("appconfig/AppConfig.txt", LoadAppConfig);
        }

        private void LoadAppConfig(byte[] bs)
        {
            string config_path = GamePath.Instance.ConfigPath + "AppConfig.txt";
            Debug.LogWarning("WWWLoadBytes >> LoadAppConfig >>>>>>>>>>>>> " +(bs !=null));
            // On null bytes the chain stops here: nothing is saved and no later step is started.
            if (bs != null)
            {
                Debug.LogWarning("WWWLoadBytes >> LoadAppConfig??????? >>>>>>>>>>>>> " + (bs != null));
                // The config is applied before its bytes are saved to config_path.
                InitAppConfig(bs);
                FileManager.Instance.SaveBytes(config_path, bs);
                // Replaces m_TickYield, so the next OnUpdate pumps the ResRecord load instead of
                // the enumerator that delivered bs.
                this.m_TickYield = ResourceManager.Instance.WWWLoadBytes("appconfig/ResRecord.record", LoadResRecord);
            }
        }


        private void LoadResRecord(byte[] bs)
        {
            string record_path = GamePath.Instance.ConfigPath + "ResRecord.record";
 
            if (bs != null)
            {
                // Cleared before the save, and UnZipRes then installs the file-copy enumerator.
                this.m_TickYield = null;
                FileManager.Instance.SaveBytes(record_path, bs);
                WriteConfigEnd();
            }
                
        }

        private void WriteConfigEnd()
        {
            
            UnZipRes();
        }

        private void UnZipRes()
        {
            // Both listeners are registered before OnWriteFile starts and removed together in
            // UnzipComplete.
            MsgDispatcher.AddEventListener("UNZIP_PROGRESSBAR_UI", UpdateUnzipProgress);
            MsgDispatcher.AddEventListener("UNZIP_COMPLETE", UnzipComplete);
            m_TickYield = OnWriteFile();
        }

        private void UpdateUnzipProgress(params object[] parms)
        {
            if (parms != null && parms.Length > 0)
            {
                // Expects a boxed float. CheckLoadingView shows it as Ceil(p*100) percent, so
                // 0.456 is shown as "46%".
                var curProgress = (float)(parms[0]);
                CheckViewCtrl.Instance.UpdateLoadingProgress(Localization.Get(UpdateMultiLanguageDefine.HOTFIX_COMMON_208), curProgress);
                
            }
        }

        private void UnzipComplete(params object[] parms)
        {
            Debug.LogWarning("ProcedureCheckUpdate EnterUpdateState  >>>>>>  UnzipComplete ");
            MsgDispatcher.RemoveEventListener("UNZIP_PROGRESSBAR_UI", UpdateUnzipProgress);
            MsgDispatcher.RemoveEventListener("UNZIP_COMPLETE", UnzipComplete);

            EnterUpdateState();
        }


        private IEnumerator OnWriteFile()
        {
            // outpath is both the folder where res.zip is written and the root it is extracted
            // into.
            string outpath = GamePath.Instance.ResourcePath;
            string path = GamePath.Instance.StreamingAssetsPath + "/res.zip";
            string write_zipPath = outpath + "res.zip";
            string platformFolderPath = outpath + GamePath.Instance.PlatformFolder;
            // The platform folder is deleted and created again empty, so no earlier files remain
            // beside the new extraction.
            if (FileManager.Instance.IsDirectoryExists(platformFolderPath))
            {
                FileManager.Instance.DelFolder(platformFolderPath);

            }
            System.IO.Directory.CreateDirectory(platformFolderPath);

            var channelWWW = new WWW(path);
            // Because MoveNext is called by hand, yielding the WWW does not wait for it. The while
            // loop below polls isDone once per frame and updates the progress bar.
            yield return channelWWW;
            while (!channelWWW.isDone)
            {
                var currentProgress = channelWWW.progress;

                CheckViewCtrl.Instance.UpdateLoadingProgress(Localization.Get(UpdateMultiLanguageDefine.HOTFIX_COMMON_212), currentProgress);
                yield return null;
            }

            // On a WWW error or null bytes the method only logs, and no unzip is started.
            if (String.IsNullOrEmpty(channelWWW.error))
            {
                var channelBytes = channelWWW.bytes;
                if (channelBytes != null)
                {
                    // Any earlier copy is deleted before the downloaded bytes are written.
                    if (System.IO.File.Exists(write_zipPath))
                    {
                        System.IO.File.Delete(write_zipPath);
                    }

                    System.IO.File.WriteAllBytes(write_zipPath, channelBytes);

                    ZipHelper.Instance.SetUnZipPath(write_zipPath, outpath);
                    ZipHelper.Instance.UnZip();
                    
                }
                else
                {
                    Util.Log("channel res.zip file is null bytes!");
                }
            }
            else
            {
                Util.Log("WWW加载res.zip失败：" + channelWWW.error);
            }
            // Clearing m_TickYield ends the per-frame pumping once the copy is done.
            channelWWW.Dispose();
            m_TickYield = null;
        }

        private void EnterGameState()
        {
            Debug.LogWarning("ProcedureCheckUpdate EnterGameState >>>>>>>>>>>>>" + (m_ProcedureOwner == null).ToString());
            if (m_ProcedureOwner != null)
                ChangeState<ProcedureStartGame>(m_ProcedureOwner);
        }


        private void EnterUpdateState()
        {
            // The applied AppConfig decides whether the update check runs.
            var isUpdate = AppConfigMgr.Instance.IsCheckUpdate;
            Debug.LogWarning("ProcedureCheckUpdate EnterUpdateState  >>>>>>  "+ isUpdate);
            if (isUpdate)
            {
                if(m_ProcedureOwner != null)
                    ChangeState<ProcedureCheckUpdate>(m_ProcedureOwner);
            }
            else
            {
                // The state change is requested before the loading UI is closed.
                EnterGameState();
                CheckViewCtrl.Instance.CloseLoadingUI();
            }

        }

        protected internal override void OnLeave(Fsm.IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            // Stops OnUpdate from pumping, and the null owner keeps pending callbacks from
            // changing state.
            m_TickYield = null;
            m_ProcedureOwner = null;
            base.OnLeave(procedureOwner, isShutdown);
        }

        protected internal override void OnDestroy(Fsm.IFsm<IProcedureManager> procedureOwner)
        {
            base.OnDestroy(procedureOwner);
        }
    }
}
