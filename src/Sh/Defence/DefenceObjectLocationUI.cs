/*
 * Builds an anchored UI element that follows a given transform and can show a progress bar for a
 * defence object.
 */
using Sh;
using Sh.Defence;
using Sh.UnityUI.LocationObjectsElements;
using Sh.UnityUI.ProgressBars;
using UnityEngine;

namespace Sh.Defence
{
    public class DefenceObjectLocationUI : MonoBehaviour
    {
        [SerializeField] private ValueProgressBar _progressBar;

        public static DefenceObjectLocationUI Create(Transform transform, bool showProgressbar)
        {
            // The GUI factory creates the element; GetComponent then yields this component on it.
            var anchoredUiObject = Main.Instance.GuiFactory.CreateAnchoredUiObject<DefenceObjectLocationUI>();
            var result = anchoredUiObject.GetComponent();
            // Hiding the bar keeps the element alive, so SetValues can still be called on it.
            result._progressBar.gameObject.SetActive(showProgressbar);
            // Anchors to the passed transform with zero offset and a (1,1) size argument.
            anchoredUiObject.GetAnchoredUiObject().Init(transform, Vector3.zero, new Vector2(1, 1));
            return result;
        }

        public void SetValues(int fullTime, int completeTime)
        {
            _progressBar.SetProgress(fullTime, completeTime);
        }
    }
}
