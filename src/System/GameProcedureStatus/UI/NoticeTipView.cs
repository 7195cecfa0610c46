/*
 * Confirm/cancel notice view built the same way as the download prompt. SetInfo writes the title
 * and description texts and stores two callbacks. Start hooks each present button to a handler
 * that calls the stored callback if one is set.
 */
using UnityEngine;
using UnityEngine.UI;

namespace System.GameProcedureStatus.UI
{
    using Text = UnityEngine.UI.Text;
    public class NoticeTipView : MonoBehaviour
    {
        public Text TipTitleText;
        public Text TipDescText;

        public Button ConfirmBtn;
        public Button CancelBtn;

        public Action ConfirmCall;
        public Action CancelCall;

        /// <summary>
        /// The handlers read ConfirmCall and CancelCall at click time, so callbacks assigned after
        /// Start still take effect.
        /// </summary>
        void Start()
        {
            if (ConfirmBtn != null)
            {
                ConfirmBtn.onClick.AddListener(Confirm);
            }

            if (CancelBtn != null)
            {
                CancelBtn.onClick.AddListener(Cancel);
            }
        }

        void Confirm()
        {
            if (ConfirmCall != null)
            {
                ConfirmCall();
            }
        }

        void Cancel()
        {
            if (CancelCall != null)
            {
                CancelCall();
            }
        }

        public void SetInfo(string titleStr, string descStr, Action confirmCall, Action cancelCall)
        {
            SetMat(titleStr, descStr);
            ConfirmCall = confirmCall;
            CancelCall = cancelCall;
        }

        /// <summary>
        /// A null text component or a null string is skipped, so passing null keeps the text
        /// already shown.
        /// </summary>
        public void SetMat(string titleStr, string descStr)
        {
            if (TipTitleText != null && titleStr != null)
            {
                TipTitleText.text = titleStr;
            }

            if (TipDescText != null && descStr != null)
            {
                TipDescText.text = descStr;
            }
        }
    }
}
