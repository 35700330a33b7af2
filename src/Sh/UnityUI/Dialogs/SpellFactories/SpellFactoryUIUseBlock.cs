/*
 * Shows one Use slot for the chosen spell and makes it draggable with the handler's callbacks. The
 * cancel button is forwarded to the action given in Init.
 */
using System;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
    public class SpellFactoryUIUseBlock : MonoBehaviour
    {
        [SerializeField] private SpellFactoryUISlot _slot;

        private Action _onCancelClick;

        public void Init(Action onCancelClick)
        {
            _onCancelClick = onCancelClick;
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show(Sh.Settings.Spell spell, ISpellFactoryUISlotHandler handler)
        {
            gameObject.SetActive(true);
            // EnableDrag must follow this call, because InitAsUseSlot turns dragging off.
            _slot.InitAsUseSlot(spell);
            _slot.EnableDrag(handler.AsSlotDragCallbacks());
        }

        public void OnCancelClick()
        {
            _onCancelClick();
        }
    }
}
