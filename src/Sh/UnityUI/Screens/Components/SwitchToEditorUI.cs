/*
 * Drains a timer image from full to empty over a set duration, measured from Init.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens.Components
{
    public class SwitchToEditorUI : MonoBehaviour
    {
        [SerializeField] private Image _timerImage;
    
        private float _startTime;
        private float _fullTime;
    
        public void Init(float fullTime)
        {
            _startTime = GameTime.MillisecondsFromStart;
            _fullTime = fullTime;
        }

        /// <summary>
        /// Fill is 1 minus elapsed time over full time: with fullTime 2000 and 500 elapsed, it
        /// shows 0.75. Image clamps the fill to the 0 to 1 range once the time runs out.
        /// </summary>
        public void Update()
        {
            var lefSeconds = GameTime.MillisecondsFromStart - _startTime;
        
            _timerImage.fillAmount = 1 - lefSeconds/_fullTime;
        }
    }
}
