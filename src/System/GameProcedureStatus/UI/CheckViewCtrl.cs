/*
 * A lazily created singleton that owns three pre-game views: loading progress, download tip and
 * notice tip. Each view is instantiated from a prefab under "prefabs/" the first time it is
 * opened, parented to the UIManager root and fitted to full screen. While a view is open it is
 * reused, and closing it destroys its GameObject and clears the field so the next open builds a
 * new one. Every public method opens its view before setting it, and if the prefab fails to load
 * the field stays null and the setters do nothing.
 */
using System;
using System.GameProcedureStatus.Help;
using GameFramework;
using GameFramework.UI;
using UnityEngine;

namespace System.GameProcedureStatus.UI
{
    public class CheckViewCtrl
    {
        /// <summary>
        /// Created on the first access to Instance and kept for the rest of the run.
        /// </summary>
        static CheckViewCtrl _instance;

        /// <summary>
        /// Each view field is null while its view is closed. A non-null value means the view
        /// exists, and the open methods return early.
        /// </summary>
        private CheckLoadingView m_CheckLoadingView;
        private DownLoadTipView m_DownLoadTipView;
        private NoticeTipView m_NoticeTipView;

        public static CheckViewCtrl Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CheckViewCtrl();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 更新加载UI
        /// </summary>
        /// <param name="loadDesc"></param>
        /// <param name="progress"></param>
        /// <param name="progressStr"></param>
        public void UpdateLoadingProgress(string loadDesc, float progress, string progressStr = null)
        {
            // Opening is a no-op while the view exists, so repeated progress updates reuse one
            // instance.
            OpenCheckLoadingUI();
            UpdateCheckLoadingUI(loadDesc, progress, progressStr);

        }

        /// <summary>
        /// 更新加载标题
        /// </summary>
        /// <param name="titleStr"></param>
        public void UpdateLoadingTitle(string titleStr)
        {
            OpenCheckLoadingUI();
            UpdateCheckLoadingTitle(titleStr);
        }


        public void CloseLoadingUI()
        {
            CloseCheckLoadingUI();
        }

        /// <summary>
        /// 打开下载提示UI
        /// </summary>
        /// <param name="titleStr"></param>
        /// <param name="resVer"></param>
        /// <param name="localVer"></param>
        /// <param name="fileCount"></param>
        /// <param name="fileSizeStr"></param>
        public void OpenDownLoadTips(string titleStr, string resVer, string localVer, int fileCount,string fileSizeStr)
        {
            // The tip is built before its text and buttons are set.
            OpenDownLoadTipUI();
            SetDownLoadTipUI(titleStr, resVer, localVer, fileCount, fileSizeStr);
        }
        /// <summary>
        /// 关闭下载提示UI
        /// </summary>
        public void CloseDownLoadTips()
        {
            CloseDownLoadTipUI();
        }


        public void OpenNoticeTips(string title, string desc, Action confirmAction = null, Action cancelAction = null)
        {

            OpenNoticeTipUI();
            SetNoticeTipUI(title, desc, confirmAction, cancelAction);
        }


        public void CloseNoticeTips()
        {
            CloseNoticeTipUI();
        }



        #region 加载UI

        private void OpenCheckLoadingUI()
        {

            if (m_CheckLoadingView != null)
            {
                return;
            }

            string uiFormAssetName = "prefabs/CheckUpdateView";

             // If the load returns null, nothing is created. Because the field stays null, the
             // next update call tries the load again.
             GameObject uiFormPrefab = ResourceManager.Instance.ResourceLoad<GameObject>(uiFormAssetName);
            if (uiFormPrefab != null)
            {

                GameObject go = GlobalUnityEngineAPI.Instantiate<GameObject>(uiFormPrefab);

                    // The view is parented and fitted before its component is looked up.
                    this.RestRect(go);


                CheckLoadingView uiForm = go.GetComponent<CheckLoadingView>();
                // Adds the component if the prefab lacks one. An added component starts with no
                // references assigned.
                if (uiForm == null) uiForm = go.AddComponent<CheckLoadingView>(); 

                m_CheckLoadingView = uiForm;
                
            }
        }


        private void UpdateCheckLoadingUI(string loadDesc, float progress, string progressStr)
        {
            if (m_CheckLoadingView != null)
            {
                m_CheckLoadingView.ChangeStatus(loadDesc);
                m_CheckLoadingView.ChangeProgress(progress, progressStr);
            }
        }

        private void UpdateCheckLoadingTitle(string titleStr)
        {
            if (m_CheckLoadingView != null)
            {
                m_CheckLoadingView.ChangeTitle(titleStr);
            }
        }

        private void CloseCheckLoadingUI()
        {
            if (m_CheckLoadingView != null)
            {
                // The whole GameObject is destroyed, and the field is cleared so a later open
                // instantiates a new view.
                GlobalUnityEngineAPI.Destroy(m_CheckLoadingView.gameObject);
                m_CheckLoadingView = null;
            }
        }

        #endregion

        #region 下载提示UI


        private void OpenDownLoadTipUI()
        {

            if (m_DownLoadTipView != null)
            {
                return;
            }

            string uiFormAssetName = "prefabs/DownLoadTipView";

            GameObject uiFormPrefab = ResourceManager.Instance.ResourceLoad<GameObject>(uiFormAssetName);
            if (uiFormPrefab != null)
            {

                GameObject go = GlobalUnityEngineAPI.Instantiate<GameObject>(uiFormPrefab);

                this.RestRect(go);


                DownLoadTipView uiForm = go.GetComponent<DownLoadTipView>();
                if (uiForm == null) uiForm = go.AddComponent<DownLoadTipView>();

                m_DownLoadTipView = uiForm;

            }
        }

        private void CloseDownLoadTipUI()
        {
            if (m_DownLoadTipView != null)
            {
                GlobalUnityEngineAPI.Destroy(m_DownLoadTipView.gameObject);
                m_DownLoadTipView = null;
            }
        }

        private void SetDownLoadTipUI(string titleStr, string resVer, string localVer, int fileCount, string fileSizeStr)
        {
            if (m_DownLoadTipView != null)
            {

                // The file count and size text are passed as format arguments 0 and 1 of the
                // localized template.
                var infoStr =
                    string.Format(Localization.Get(UpdateMultiLanguageDefine.HOTFIX_COMMON_201), fileCount, fileSizeStr);

                var extraInfoStr 
                    = string.Format(Localization.Get(UpdateMultiLanguageDefine.HOTFIX_COMMON_213), localVer);

                var extraInfoStr_1
                    = string.Format(Localization.Get(UpdateMultiLanguageDefine.HOTFIX_COMMON_214), resVer);

                // The result is two lines: the local version first, then the resource version.
                extraInfoStr =extraInfoStr+ "\n"+extraInfoStr_1;

                // Confirm sends "USER_ENTER_DOWNLOAD_RES" and then closes the tip. Cancel closes
                // the tip and then quits the application.
                this.m_DownLoadTipView.SetInfo(titleStr, infoStr, extraInfoStr, () =>
                {
                    MsgDispatcher.SendMessage("USER_ENTER_DOWNLOAD_RES");
                    this.CloseDownLoadTipUI();
                }, () =>
                {
                    this.CloseDownLoadTipUI();
                    Application.Quit(); 
                });
            }
        }

        #endregion


        #region 通知提示UI


        private void OpenNoticeTipUI()
        {

            if (m_NoticeTipView != null)
            {
                return;
            }

            string uiFormAssetName = "prefabs/NoticeTipView";

            GameObject uiFormPrefab = ResourceManager.Instance.ResourceLoad<GameObject>(uiFormAssetName);
            if (uiFormPrefab != null)
            {

                GameObject go = GlobalUnityEngineAPI.Instantiate<GameObject>(uiFormPrefab);

                this.RestRect(go);


                NoticeTipView uiForm = go.GetComponent<NoticeTipView>();
                if (uiForm == null) uiForm = go.AddComponent<NoticeTipView>();

                m_NoticeTipView = uiForm;

            }
        }

        private void CloseNoticeTipUI()
        {
            if (m_NoticeTipView != null)
            {
                GlobalUnityEngineAPI.Destroy(m_NoticeTipView.gameObject);
                m_NoticeTipView = null;
            }
        }

        private void SetNoticeTipUI(string title, string desc, Action confirmAction, Action cancelAction)
        {
            if (m_NoticeTipView != null)
            {
                // The wrapper closes the view, which nulls the field, before running the caller's
                // action. A callback that opens another notice therefore gets a new instance.
                Action comAction = () => {
                    this.CloseNoticeTipUI();
                    if (confirmAction != null)
                    {
                        confirmAction();
                    }
                };

                // A null caller action is allowed. In that case the button only closes the notice.
                Action cancleAction = () => {
                    this.CloseNoticeTipUI();
                    if (cancelAction != null)
                    {
                        cancelAction();
                    }
                };
                this.m_NoticeTipView.SetInfo(title, desc, comAction, cancleAction);
            }
        }

        #endregion
        /// <summary>
        /// 调整界面尺寸
        /// </summary>
        /// <param name="view_obj"></param>
        private void RestRect(GameObject view_obj)
        {
            // Requires the UIManager module and a non-null UIRoot. Every opened view is parented
            // to that root.
            GameFramework.UI.UIManager ui = Utility.GetSystemModule<GameFramework.UI.UIManager>();
            GameObject ui_root = ui.UIRoot;
            view_obj.transform.SetParent(ui_root.transform);
            // The scale is reset to one after reparenting, because SetParent keeps the world
            // transform by default.
            view_obj.transform.localScale = Vector3.one;

            // 全屏适配
            RectTransform rect = view_obj.GetComponent<RectTransform>();
            GameFramework.Util.FullFitRect(rect);
        }
    }
}
