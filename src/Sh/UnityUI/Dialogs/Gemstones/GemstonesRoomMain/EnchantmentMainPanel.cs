/*
 * The gemstone room's start panel. It hides the info tooltip and has no info or back button, shows
 * a countdown while a diffuse runs, and its Show methods raise OnPanelSelected with the panel type
 * to open.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Sh.Rooms.Gemstomes;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Tourney;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones.GemstonesRoomMain
{
    public class EnchantmentMainPanel : BaseEnchantmentPanel
    {
        #region Unity inspector fields

        [SerializeField] private GameObject _progressBarRoot;
        [SerializeField] private ProgressBars.ValueProgressBar _craftPieceProcessingProgressBar;

        #endregion

        #region public fields

        internal override EnchantmentPanelType Type => EnchantmentPanelType.Main;
        internal event Action<EnchantmentPanelType> OnPanelSelected;

        #endregion
        

        /// <summary>
        /// The progress bar starts hidden and is shown only when the room has active diffuse
        /// elements.
        /// </summary>
        internal override void Init(GemstonesRoom gemstonesRoom)
        {
            _progressBarRoot.SetActive(false);
            if (gemstonesRoom.HasActiveDiffuseElements())
            {
                StartCoroutine(InitProgressBar(gemstonesRoom));
            }
        }
        
        public override bool HasInfoAndBackButton()
        {
            return false;
        }

        public override void PrepareInfoTooltip(SimpleTooltipWithHeaderLeftAligned tooltip)
        {
            tooltip.Hide();
        }

        /// <summary>
        /// Re-reads the remaining seconds from the room each second instead of counting down
        /// locally, and passes elapsed time as progress. For example, a 600-second diffuse with 150
        /// seconds left shows 450 of 600. The bar hides once nothing is left, or at once if nothing
        /// was left at the start.
        /// </summary>
        private IEnumerator InitProgressBar(GemstonesRoom gemstonesRoom)
        {
            _progressBarRoot.SetActive(true);
            int maxDuration = gemstonesRoom.GetRealDiffuseFullDuration();
            int leftSeconds = gemstonesRoom.GetRealDiffuseSecondsLeft();

            while (leftSeconds > 0)
            {
                _craftPieceProcessingProgressBar.SetProgress(maxDuration, maxDuration - leftSeconds);
                _craftPieceProcessingProgressBar.SetText(DateUtils.FormatSeconds(leftSeconds, 2));
                yield return new WaitForSeconds(1f);
                leftSeconds = gemstonesRoom.GetRealDiffuseSecondsLeft();
            }

            _progressBarRoot.SetActive(false);
        }

        /// <summary>
        /// Each Show method only raises OnPanelSelected, which does nothing when no handler is
        /// subscribed.
        /// </summary>
        public void ShowUpgradeEquipment()
        {
            OnPanelSelected?.Invoke(EnchantmentPanelType.UpgradeEquipment);
        }

        public void ShowUpgradeGemstone()
        {
            OnPanelSelected?.Invoke(EnchantmentPanelType.UpgradeGemstone);
        }

        public void ShowModificationGemstone()
        {
            OnPanelSelected?.Invoke(EnchantmentPanelType.ModificationGemstone);
        }

        public void ShowCraftPiecesProcessing()
        {
            OnPanelSelected?.Invoke(EnchantmentPanelType.CraftPieceProcessing);
        }


    }
}
