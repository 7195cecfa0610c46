/*
 * A MonoBehaviour whose slider and text references are updated by CheckViewCtrl to show a status
 * line, a title and a percentage progress.
 */
using FairyGUI;
using GameFramework;
using UnityEngine;
using UnityEngine.UI;

namespace System.GameProcedureStatus.UI
{
    using Text = UnityEngine.UI.Text;
    public class CheckLoadingView : MonoBehaviour
    {
        public Slider mainSlider;
        public Text ProgressLabel;
        public Text StatusLabel;
        public Text TitleLabel;
        
        public void ChangeStatus(string status)
        {
            if (StatusLabel != null)
            {
                // A null StatusLabel means the status is dropped. Otherwise "..." is always
                // appended.
                StatusLabel.text = status+"...";
            }
        }

        public void ChangeTitle(string title)
        {
            if (string.IsNullOrEmpty(title))
            {
                // A null title is replaced by an empty string before assignment.
                title = string.Empty;
            }
            if (TitleLabel != null)
            {
                TitleLabel.text = title;
            }
        }

        public void ChangeProgress(float progress, string progressStr = null)
        {
            // The slider has no null check, so the component needs mainSlider assigned.
            mainSlider.value = progress;
            if (string.IsNullOrEmpty(progressStr))
            {
                // The default label rounds up: 0.456 gives Ceil(45.6) = 46, shown as "46%", and 0
                // gives "0%".
                progressStr =  Mathf.Ceil(progress*100) + "%";
            }
            if (ProgressLabel != null)
            {
                ProgressLabel.text = progressStr;
            }
        }
    }
}
