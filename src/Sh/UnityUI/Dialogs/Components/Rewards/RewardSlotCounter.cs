/*
 * Counter badge on a reward slot: showing it sets the text and activates its object, and hiding it
 * deactivates the object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Components.Rewards
{
    public class RewardSlotCounter : MonoBehaviour
    {
        [SerializeField]
        private SlotCounterType _type;

        [SerializeField]
        private Text _text;


        public void Display(string value)
        {
            _text.text = value;
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// RewardSlotCollection matches this type to pick a counter prefab.
        /// </summary>
        public SlotCounterType GetCounterType()
        {
            return _type;
        }
    }
}
