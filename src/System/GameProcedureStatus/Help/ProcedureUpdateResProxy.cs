/*
 * Connects patch-download events to the loading screen for one update step. OnEnter stores a
 * finish callback and subscribes five handlers on MsgDispatcher; each handler unpacks its object[]
 * arguments by position and passes titles, counts, sizes or progress to CheckViewCtrl. When the
 * download state event reports true, the loading UI closes, the new AppConfig.txt and
 * ResRecord.record are moved from the resource path to the config path, and the callback runs.
 * OnLeave removes the same five handlers, so it should follow OnEnter on the one instance returned
 * by Instance.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;
using System.GameProcedureStatus.UI;
using GameFramework;

namespace System.GameProcedureStatus.Help
{
    public class ProcedureUpdateResProxy
    {
        static ProcedureUpdateResProxy _instance;
        /// <summary>
        /// Created on the first read and reused after that, so OnEnter and OnLeave act on one
        /// shared object and its stored callback.
        /// </summary>
        public static ProcedureUpdateResProxy Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ProcedureUpdateResProxy();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Set by OnEnter and replaced on each later call. If it is null, DownloadComplate simply
        /// skips the call.
        /// </summary>
        Action m_DownLoadFinishCallBack;
        /// <summary>
        /// These hold the latest text built by DownloadUpdate for the size display and the count
        /// display.
        /// </summary>
        string m_DownLoadFileProgressStr;
        string m_DownLoadSurpCountStr;

        /// <summary>
        /// Each event name registered here is also removed in OnLeave. Adding an event in one place
        /// only would leave a handler registered.
        /// </summary>
        public void OnEnter(Action finishCall)
        {
            m_DownLoadFinishCallBack = finishCall;
            MsgDispatcher.AddEventListener("PATCH_START_DOWNLOAD", DownloadStart);
            MsgDispatcher.AddEventListener("PATCH_DOWNLOAD_PROGRESS", DownloadUpdate);
            MsgDispatcher.AddEventListener("PATCH_DOWN_STATE", DownloadComplate);
            MsgDispatcher.AddEventListener("COMPARE_DIFFRES_PROGRESS", CompareDiffResProgress);
            MsgDispatcher.AddEventListener("GET_LOCALRESFILE_PROGRESS", GetLocalResFileProgress);
        }

        void DownloadComplate(params object[] parms)
        {
            if (parms != null && parms.Length > 0)
            {
                // This cast is an unbox, so the first argument must be a boxed bool. A false value
                // or an empty argument list leaves the UI open and the callback not run.
                bool complate = (bool)parms[0];
                if (complate)
                {
                    // Order matters: the files are moved before the callback, so code run by the
                    // callback finds the updated files at the config path.
                    CheckViewCtrl.Instance.CloseLoadingUI();
                    MoveConfigFile();
                    if (m_DownLoadFinishCallBack != null)
                    {
                        m_DownLoadFinishCallBack();
                    }
                }
            }
        }

        /// <summary>
        /// 将更新的配置文件拷贝到配置目录下
        /// </summary>
        void MoveConfigFile()
        {
            string source_AppConfig = GamePath.Instance.ConfigPath + "AppConfig.txt";
            string source_ResRecord = GamePath.Instance.ConfigPath + "ResRecord.record";
            string server_AppConfig = GamePath.Instance.ResourcePath + "AppConfig.txt";
            string server_ResRecord = GamePath.Instance.ResourcePath + "ResRecord.record";

            // Copying runs before deleting. In the reverse order, the downloaded files would be
            // gone before reaching the config path.
            Tools.FileManager.Instance.CopyFile(server_AppConfig, source_AppConfig);// AppConfig
            Tools.FileManager.Instance.CopyFile(server_ResRecord, source_ResRecord); // ResRecord
            Tools.FileManager.Instance.DelFile(server_AppConfig);
            Tools.FileManager.Instance.DelFile(server_ResRecord);
        }


        void DownloadStart(params object[] parms)
        {
            // Needs at least five arguments. Index 3 must unbox as int and index 4 as long, or the
            // cast throws InvalidCastException.
            if (parms != null && parms.Length > 4)
            {
                string title = (string)parms[0];  //解压、下载、解析索引文件、解析媒体文件
                string content = (string)parms[1];
                string errorText = (string)parms[2];
                int downCount = (int)parms[3];
                long totalFileSize = (long)parms[4];
                string totalFileSizeStr = GetSizeStr(totalFileSize);
                CheckViewCtrl.Instance.OpenDownLoadTips(title, content, errorText, downCount, totalFileSizeStr);
            }
        }

        void DownloadUpdate(params object[] parms)
        {
            if (parms != null && parms.Length > 2)
            {
                // Type 1 carries file counts and type 2 carries byte sizes. Any other value is
                // ignored.
                int type = (int)parms[0]; //更新类型，1更新文件数量2更新下载进度
                if (type == 1)
                {
                    //解压、下载文件总数量
                    int curCount = (int)parms[1];
                    int totalCount = (int)parms[2];
                    // curCount and totalCount are the first and second arguments passed to the
                    // localized format string.
                    m_DownLoadSurpCountStr = string.Format(Localization.Get("HOTFIX_COMMON_203"), curCount, totalCount);
                    CheckViewCtrl.Instance.UpdateLoadingTitle(m_DownLoadSurpCountStr);
                }
                else if (type == 2)
                {
                    int curSize = (int)parms[1];
                    int totalSize = (int)parms[2];
                    // Float division: 512 of 2048 gives 0.25. A totalSize of 0 gives NaN or
                    // Infinity rather than an exception. The int sizes widen to long for
                    // GetSizeStr.
                    float progress = (float)curSize / (float)totalSize;
                    m_DownLoadFileProgressStr = string.Format("{0}/{1}", GetSizeStr(curSize), GetSizeStr(totalSize));
                    CheckViewCtrl.Instance.UpdateLoadingProgress(Localization.Get("HOTFIX_COMMON_204"), progress, m_DownLoadFileProgressStr);
                }
            }
        }

        void CompareDiffResProgress(params object[] parms)
        {
            if (parms != null && parms.Length > 0)
            {
                // parms[0] must be a boxed float; a boxed double would fail the unbox.
                float progress = (float)parms[0];
                UpdateProgress(Localization.Get("HOTFIX_COMMON_205"), progress);
            }
        }

        void GetLocalResFileProgress(params object[] parms)
        {
            if (parms != null && parms.Length > 0)
            {
                float progress = (float)parms[0];
                UpdateProgress(Localization.Get("HOTFIX_COMMON_206"), progress);
            }
        }

        void UpdateProgress(string title, float progress)
        {
            // Passes null detail text, so these phases show only a title and a fraction, unlike
            // download progress, which also passes the size string.
            CheckViewCtrl.Instance.UpdateLoadingProgress(title, progress, null);
        }

        string GetSizeStr(long _size)
        {
            return Tools.StringTools.GetSizeStr(_size);
        }

        /// <summary>
        /// Removes the five handlers added in OnEnter. After this, patch events no longer reach
        /// CheckViewCtrl through this object.
        /// </summary>
        public void OnLeave()
        {
            MsgDispatcher.RemoveEventListener("PATCH_START_DOWNLOAD", DownloadStart);
            MsgDispatcher.RemoveEventListener("PATCH_DOWNLOAD_PROGRESS", DownloadUpdate);
            MsgDispatcher.RemoveEventListener("PATCH_DOWN_STATE", DownloadComplate);
            MsgDispatcher.RemoveEventListener("COMPARE_DIFFRES_PROGRESS", CompareDiffResProgress);
            MsgDispatcher.RemoveEventListener("GET_LOCALRESFILE_PROGRESS", GetLocalResFileProgress);
        }
    }
}
