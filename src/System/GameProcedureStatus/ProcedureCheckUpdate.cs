/*
 * A procedure state that starts the update check. On entry it registers a finish callback with
 * ProcedureUpdateResProxy, shows the loading UI at zero progress and asks UpdatePackManager to
 * check for updates. When the proxy reports that the download has finished, control moves to
 * ProcedureVerifyLocalRes. A "VERIFY_LOCALFILE_COMPLETE" message whose first argument is true
 * instead closes the loading UI and moves to ProcedureStartGame. OnLeave undoes every registration
 * made in OnEnter and clears the stored owner.
 */
using Fsm = GameFramework.Fsm;
using System.GameProcedureStatus.Help;
using System.GameProcedureStatus.UI;
using DG.Tweening;
using GameFramework;
using GameFramework.Procedure;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

namespace System.GameProcedureStatus
{
    [ProcedureType(typeof(ProcedureCheckUpdate))]
    public class ProcedureCheckUpdate : ProcedureBase
    {
        private Fsm.IFsm<IProcedureManager> m_ProcedureOwner;


        protected internal override void OnInit(Fsm.IFsm<IProcedureManager> procedureOwner)
        {
            base.OnInit(procedureOwner);
            // Kept so the asynchronous callbacks can call ChangeState later. OnLeave sets it back
            // to null.
            m_ProcedureOwner = procedureOwner;


        }

        protected internal override void OnEnter(Fsm.IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);
            // Subscribed before CheckUpdate starts any work and removed in OnLeave, so the handler
            // only reacts while this procedure is current.
            MsgDispatcher.AddEventListener("VERIFY_LOCALFILE_COMPLETE", VerifyLocalFileComplete);
            CheckUpdate();
        }

        protected internal override void OnUpdate (Fsm.IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);
        }


        private void CheckUpdate()
        {
            // The finish callback is registered with the proxy before the check begins, so the
            // proxy has a target for its result.
            ProcedureUpdateResProxy.Instance.OnEnter(OnDownLoadFinish);


            CheckViewCtrl.Instance.UpdateLoadingProgress(Localization.Get(UpdateMultiLanguageDefine.HOTFIX_COMMON_209), 0);
            UpdatePackManager.Instance.CheckUpdate();
        }

        private void OnDownLoadFinish()
        {
            EnterVerifyLocalResState();
        }


        /// <summary>
        /// 切换到校验本地资源状态
        /// </summary>
        private void EnterVerifyLocalResState()
        {
            // After OnLeave the owner is null, so a late callback does not switch states.
            if(m_ProcedureOwner!=null)
                ChangeState<ProcedureVerifyLocalRes>(m_ProcedureOwner);
        }
        private void EnterGameState()
        {
            if (m_ProcedureOwner != null)
                ChangeState<ProcedureStartGame>(m_ProcedureOwner);
        }

        private void VerifyLocalFileComplete(params object[] parms)
        {
            Debug.LogWarning("ProcedureCheckUpdate VerifyLocalFileComplete");
            if (parms != null && parms.Length > 0)
            {
                // The first argument must be a boxed bool. A false value leaves the loading UI
                // open and the procedure unchanged.
                var ret = (bool) (parms[0]);
                if (ret)
                {
                    CheckViewCtrl.Instance.CloseLoadingUI();
                    EnterGameState();
                }
                
            }
        }


        protected internal override void OnLeave (Fsm.IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            // Listener removal, proxy release and owner clearing all happen before base.OnLeave
            // runs.
            MsgDispatcher.RemoveEventListener("VERIFY_LOCALFILE_COMPLETE", VerifyLocalFileComplete);
            ProcedureUpdateResProxy.Instance.OnLeave();
            m_ProcedureOwner = null;
            base.OnLeave(procedureOwner, isShutdown);
        }

        protected internal override void OnDestroy (Fsm.IFsm<IProcedureManager> procedureOwner)
        {
            base.OnDestroy(procedureOwner);
        }
    }
}
