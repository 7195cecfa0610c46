/*
 * Download confirmation view. SetInfo writes the title, download-tip and version texts and stores
 * the confirm and cancel callbacks. Start hooks each assigned button to a handler that calls the
 * stored callback, and does nothing when that callback is null.
 */
using UnityEngine;
using UnityEngine.UI;

namespace System.GameProcedureStatus.UI
{
    using Text = UnityEngine.UI.Text;
    public class DownLoadTipView : MonoBehaviour
    {
        public Text TitleText;
        public Text DownTipText;
        public Text VersionsText;

        public Button ConfirmBtn;
        public Button CancelBtn;

        public Action ConfirmCall;
        public Action CancelCall;

        /// <summary>
        /// The handlers read the callback fields only when a button is clicked, so SetInfo may run
        /// before or after Start, and a later SetInfo call replaces the actions.
        /// </summary>
        void Start()
        {
            if (ConfirmBtn != null)
            {
                ConfirmBtn.onClick.AddListener(ConfirmDownLoad);
            }

            if (CancelBtn != null)
            {
                CancelBtn.onClick.AddListener(CancelDownLoad);
            }
        }

        void ConfirmDownLoad()
        {
            if (ConfirmCall != null)
            {
                ConfirmCall();
            }
        }

        void CancelDownLoad()
        {
            if (CancelCall != null)
            {
                CancelCall();
            }
        }

        public void SetInfo(string titleStr, string downStr, string verStr, Action confirmCall, Action cancelCall)
        {
            SetTitle(titleStr);
            SetMat(downStr, verStr);
            ConfirmCall = confirmCall;
            CancelCall = cancelCall;
        }

        public void SetTitle(string titleStr)
        {
            if (TitleText != null && titleStr != null)
            {
                TitleText.text = titleStr;
            }
        }

        /// <summary>
        /// A null component or a null string skips that label, so passing null keeps whatever text
        /// the label already shows.
        /// </summary>
        public void SetMat(string downStr, string verStr)
        {
            if (DownTipText != null && downStr != null)
            {
                DownTipText.text = downStr;
            }

            if (VersionsText != null && verStr != null)
            {
                VersionsText.text = verStr;
            }
        }
    }
}
