/*
 * Verifies local resources and then starts the game. On entry it registers a finish callback with
 * ProcedureUpdateResProxy, shows the loading UI with the verify status at zero progress and asks
 * UpdatePackManager to verify all resources. When the proxy reports completion, it changes to
 * ProcedureStartGame. OnLeave releases the proxy and clears the stored owner.
 */
using Fsm = GameFramework.Fsm;
using System.GameProcedureStatus.Help;
using System.GameProcedureStatus.UI;
using GameFramework;
using GameFramework.Procedure;

namespace System.GameProcedureStatus
{
    [ProcedureType(typeof(ProcedureVerifyLocalRes))]
    public class ProcedureVerifyLocalRes : ProcedureBase
    {
        private Fsm.IFsm<IProcedureManager> m_ProcedureOwner;
        private string m_DownLoadFileProgressStr;
        private string m_DownLoadSurpCountStr;
        public ProcedureVerifyLocalRes()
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
            VerifyLocalRes();
        }

      
        private void VerifyLocalRes()
        {
            // The callback is registered before verification starts, so the proxy has a target for
            // its result.
            ProcedureUpdateResProxy.Instance.OnEnter(OnDownLoadFinish);

            CheckViewCtrl.Instance.UpdateLoadingProgress(Localization.Get(UpdateMultiLanguageDefine.HOTFIX_COMMON_207), 0);
            UpdatePackManager.Instance.VerifyAllRes();
        }


        private void OnDownLoadFinish()
        {
            EnterGameState();
        }

        private void EnterGameState()
        {
            // The owner is null after OnLeave, so a late finish callback does not change state.
            if (m_ProcedureOwner != null)
                ChangeState<ProcedureStartGame>(m_ProcedureOwner);
        }
        protected internal override void OnUpdate(Fsm.IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);
        }

        protected internal override void OnLeave (Fsm.IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            // Pairs with the proxy OnEnter call made in VerifyLocalRes.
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
