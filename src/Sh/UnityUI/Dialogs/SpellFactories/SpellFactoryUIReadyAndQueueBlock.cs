/*
 * Sits above the ready-spells panel and the queue block for one room and chooses which of them to
 * show. Each refresh first runs ManageVisibility, which swaps between the holder of both blocks
 * and a placeholder shown when the room has nothing produced or queued. Init passes the same slot
 * handler to both children. The animation and troubled-state calls are forwarded unchanged.
 */
using Sh.Rooms.SpellFactory;
using Sh.Settings;
using Sh.Utils.Log;
using System.Linq;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
    public class SpellFactoryUIReadyAndQueueBlock : MonoBehaviour
    {
        [SerializeField]
        SpellFactoryUIReadySpells _readySpells;

        [SerializeField]
        SpellFactoryUIQueueBlock _queueBlock;

        [SerializeField]
        GameObject _readyAndQueueBlocksHolder;

        [SerializeField]
        GameObject _noReadyAndNoQueueBlock;

        SpellFactoryRoom _room;

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void RefreshReady(SpellFactoryRoom room)
        {
            ManageVisibility(room);

            _readySpells.Refresh(room);

            if (room.GetReadySpells().Any())
            {
                _readySpells.Show();
            }
            else
            {
                _readySpells.Hide();
            }
        }

        /// <summary>
        /// The queue block is shown when production is running, and also when only ready spells
        /// exist and the location lacks the additional production slots feature. That case lets its
        /// premium block appear. Otherwise it is hidden without a refresh.
        /// </summary>
        public void RefreshQueue(SpellFactoryRoom room)
        {
            ManageVisibility(room);

            if (room.HasProduction())
            {
                _queueBlock.Refresh(room);
                _queueBlock.Show();
            }
            else if (room.GetReadySpells().Any() && !Main.Instance.Session.Features.HasFeature(Settings.LocationFeature.Types.FeatureType.ADDITIONAL_SPELL_PRODUCTION_SLOTS))
            {
                _queueBlock.Refresh(room);
                _queueBlock.Show();
            }
            else
            {
                _queueBlock.Hide();
            }
        }

        /// <summary>
        /// Either production or at least one ready spell counts as content. Both checks are made
        /// again on every refresh.
        /// </summary>
        void ManageVisibility(SpellFactoryRoom room)
        {
            bool isHasSomething = room.HasProduction() || room.GetReadySpells().Any();
            _readyAndQueueBlocksHolder.SetActive(isHasSomething);
            _noReadyAndNoQueueBlock.SetActive(!isHasSomething);
        }

        public void Init(ISpellFactoryUISlotHandler slotHandler)
        {
            _readySpells.Init(slotHandler);
            _queueBlock.Init(slotHandler);
        }

        public void PlayNewItemAnimation(int queueIndex)
        {
            _queueBlock.PlayNewItemAnimation(queueIndex);
        }

        public void PlayTroubledAnimationOnReadySpells()
        {
            _readySpells.PlayTroubledAnimation();
        }

        public void SetReadySpellsTroubled(bool value)
        {
            _readySpells.SetSlotsTroubled(value);
        }

        public void PlaySelectAnimationOnReadySpell(int spellId)
        {
            _readySpells.PlaySelectAnimation(spellId);
        }
    }
}
