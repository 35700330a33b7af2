/*
 * Holds one cell of the queue grid and lazily creates its spell slot view and line view from
 * prefabs the first time each is needed. After that, both are reused and only toggled active.
 * _queueIndex records which queue position the cell shows, with -1 meaning empty.
 * SpellFactoryUIQueueBlock relies on this for PlayNewItemAnimation.
 */
using Sh.Rooms.SpellFactory;
using Sh.Settings;
using Sh.Utils.Log;
using System;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
    public class SpellFactoryUIQueueSlot : MonoBehaviour
    {
        [SerializeField]
        SpellFactoryUISlot _slotPrefab;

        [SerializeField]
        SpellFactoryUIQueueLine _linePrefab;

        SpellFactoryUISlot _slot;
        SpellFactoryUIQueueLine _line;
        int _queueIndex = -1;

        /// <summary>
        /// Logs and returns if this cell never received a spell, because the slot view only exists
        /// after the first InitWithSpell.
        /// </summary>
        public void SetProgressBarValue(float progress, string text)
        {
            if (_slot == null)
            {
                Logger.Error("SpellFactoryUIQueueSlot.SetProgressBarValue no slot");
                return;
            }

            _slot.SetProgressBarValue(progress, text);
        }

        /// <summary>
        /// Hides the slot view rather than destroying it, so a later InitWithSpell can reuse it.
        /// Resetting the index keeps an empty cell from matching a queue position.
        /// </summary>
        public void InitEmpty()
        {
            if (_slot != null)
            {
                _slot.gameObject.SetActive(false);
            }
            _queueIndex = -1;
        }

        public void InitWithSpell(Spell spell, SpellFactoryRoom room, bool showProgressbar, Action action, int queueIndex)
        {
            if (_slot == null)
            {
                _slot = Instantiate(_slotPrefab);
                _slot.AlignToParent(transform);
            }

            _slot.gameObject.SetActive(true);
            _slot.InitAsQueueItem(spell, showProgressbar, action);
            _queueIndex = queueIndex;
        }

        public void HideLine()
        {
            if (_line != null)
            {
                _line.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// On first use, the line is parented without keeping world position, centred on the cell
        /// and moved to the first sibling. In Unity UI this draws it behind the slot view.
        /// </summary>
        public void ShowLine(SpellFactoryUIQueueLine.CornerType left, SpellFactoryUIQueueLine.CornerType right)
        {
            if (_line == null)
            {
                _line = Instantiate(_linePrefab);
                _line.transform.SetParent(transform, false);
                _line.transform.localPosition = Vector3.zero;
                _line.transform.SetAsFirstSibling();
            }

            _line.gameObject.SetActive(true);
            _line.Init(left, right);
        }

        public void PlaySelectedAnimation()
        {
            if (_slot != null)
            {
                _slot.PlaySelectedAnimation();
            }
            else
            {
                Logger.Error("SpellFactoryUIQueueSlot.PlaySelectedAnimation no slot");
            }
        }

        public int GetQueueIndex()
        {
            return _queueIndex;
        }
    }
}
