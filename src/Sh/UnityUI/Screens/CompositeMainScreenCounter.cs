/*
 * Shows one of two counters, chosen by whether the device safe area has horizontal fields, and
 * forwards every count to both.
 */
using UnityEngine;

namespace Sh.UnityUI.Screens
{
    public class CompositeMainScreenCounter : MainScreenCounter
    {
        [SerializeField] private MainScreenCounter _usualCounter;
        [SerializeField] private MainScreenCounter _iPhoneXCounter;
        
        protected void Awake()
        {
            var hasHorizontalFields = DeviceUtils.SafeArea.HasHorizontalFields();
            _usualCounter.gameObject.SetActive(hasHorizontalFields == false);
            _iPhoneXCounter.gameObject.SetActive(hasHorizontalFields);
        }

        /// <summary>
        /// Both counters get the count, so the hidden one still holds the current value.
        /// </summary>
        public override void SetCount(int count)
        {
            _usualCounter.SetCount(count);
            _iPhoneXCounter.SetCount(count);
        }
    }
}
