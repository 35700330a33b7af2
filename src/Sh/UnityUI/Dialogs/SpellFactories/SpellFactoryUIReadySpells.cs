/*
 * Fills a panel of ready spells for a room, one slot per id in a sorted list. Grouped spells take
 * one slot showing their stack count, and other spells take one slot per unit. The troubled
 * highlight has two sources: a one-second timed animation, and a persistent state set from
 * outside. The outside state wins, and setting it cancels any pending timer.
 */
using Sh.Rooms.SpellFactory;
using Sh.Settings;
using Sh.UI;
using Sh.Utils.Log;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
    public class SpellFactoryUIReadySpells : MonoBehaviour
    {
        [SerializeField]
        SpellFactoryUISlot _slotPrefab;

        [SerializeField]
        Transform _slotsParent;

        ISpellFactoryUISlotHandler _slotHandler;
        IEnumerator _stopTroubledAnimationAfterTimeCoroutine;
        bool _slotsTroubledFromOutside = false;

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Example: stacks {id 7, count 3, not grouped} and {id 2, count 4, grouped} give ids [7,
        /// 7, 7, 2], sorted to [2, 7, 7, 7]. Slot 0 shows 2 with count 4, and slots 1 to 3 show 7
        /// with count 1.
        /// </summary>
        public void Refresh(SpellFactoryRoom room)
        {
            List<ISpellStack> unfoldedSpells = room.GetReadySpells().ToList();

            List<int> spellIds = new List<int>();
            foreach (ISpellStack info in unfoldedSpells)
            {
                Spell spell = DataHelper.Spells.GetSpell(info.SpellId);
                int count = spell.IsGrouped ? 1 : info.Count;
                for (int i = 0; i < count; i++)
                {
                    spellIds.Add(spell.Id);
                }
            }

            spellIds.Sort((a, b) => a - b);

            UIUtils.EnsureChildrenCount(_slotsParent.transform, _slotPrefab, spellIds.Count);

            for (int i = 0; i < spellIds.Count; i++)
            {
                int spellId = spellIds[i];
                SpellFactoryUISlot slot = _slotsParent.transform.GetChild(i).GetComponent<SpellFactoryUISlot>();

                Spell spell = DataHelper.Spells.GetSpell(spellId);

                // A grouped spell's displayed count comes from the first ready stack with that id.
                int count = spell.IsGrouped ? unfoldedSpells.First(ss => ss.SpellId == spellId).Count : 1;

                slot.InitAsReadySpell(spell, () =>
                {
                    _slotHandler.ClickOnReadySpell(spell, slot);
                },
                count,
                false,
                _slotHandler.TryDropSomethingOnSomething);

                slot.EnableDrag(_slotHandler.AsSlotDragCallbacks());
            }
        }

        public void Init(ISpellFactoryUISlotHandler slotHandler)
        {
            _slotHandler = slotHandler;
        }

        /// <summary>
        /// Does nothing while the outside troubled state is set, so a timed animation cannot clear
        /// it after one second.
        /// </summary>
        public void PlayTroubledAnimation()
        {
            if (_slotsTroubledFromOutside)
            {
                return;
            }

            SetSlotsTroubledInternal(true);
            _stopTroubledAnimationAfterTimeCoroutine = StopTroubledAnimationAfterTime();
            StartCoroutine(_stopTroubledAnimationAfterTimeCoroutine);
        }

        IEnumerator StopTroubledAnimationAfterTime()
        {
            yield return new WaitForSeconds(1);
            SetSlotsTroubledInternal(false);
            _stopTroubledAnimationAfterTimeCoroutine = null;
        }

        /// <summary>
        /// The pending timer is stopped first; otherwise it would fire later and switch off the
        /// state being set here.
        /// </summary>
        public void SetSlotsTroubled(bool value)
        {
            StopTroubledAnimation();
            _slotsTroubledFromOutside = value;
            SetSlotsTroubledInternal(value);
        }

        void SetSlotsTroubledInternal(bool value)
        {
            for (int i = 0; i < _slotsParent.childCount; i++)
            {
                SpellFactoryUISlot slot = _slotsParent.GetChild(i).GetComponent<SpellFactoryUISlot>();
                slot.SetTroubledAnimation(value);
            }
        }

        void StopTroubledAnimation()
        {
            if (_stopTroubledAnimationAfterTimeCoroutine != null)
            {
                StopCoroutine(_stopTroubledAnimationAfterTimeCoroutine);
                _stopTroubledAnimationAfterTimeCoroutine = null;
            }
        }

        /// <summary>
        /// Searches from the last child backward and animates only the first match found. With
        /// sorted ids, that is the last slot of a run of duplicates.
        /// </summary>
        public void PlaySelectAnimation(int spellId)
        {
            for (int i = _slotsParent.childCount - 1; i >= 0; i--)
            {
                SpellFactoryUISlot slot = _slotsParent.GetChild(i).GetComponent<SpellFactoryUISlot>();
                if (slot.SpellId == spellId)
                {
                    slot.PlaySelectedAnimation();
                    break;
                }
            }
        }
    }
}
