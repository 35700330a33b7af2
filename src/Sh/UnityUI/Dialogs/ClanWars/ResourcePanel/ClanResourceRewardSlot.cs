/*
 * Displays one clan-resource reward chest and opens its details when clicked. Init stores the
 * chest and its state, then derives the cost text, icon, chains, desaturation, frame choice and
 * transparency from that state. OnClick reads the stored fields to open the chest info dialog, so
 * Init must run first.
 */
using Sh.Clans;
using Sh.Clans.ClanResource;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars.ResourcePanel
{
    public class ClanResourceRewardSlot : MonoBehaviour
    {
        [SerializeField] private Image _normalFrame;
        [SerializeField] private GameObject _selectedFrame;
        [SerializeField] private GameObject _chains;
        [SerializeField] private Image _chestIcon;
        [SerializeField] private Text _resourceValue;

        private const float TransparentAlpha = 0.6f;
        private const float HalfTransparentAlpha = 0.8f;
        
        private ClanResourceRewardChest _resourceRewardChest;
        private ClanResourceRewardChestState _state;

        public void OnClick()
        {
            IClanResourceManager manager = Main.Instance.Session.ClanManager.GetClanResourceManager();

            // Only a locked chest reports a shortfall: for example, with 500 required and 320
            // held, it passes 180. Every other state passes 0.
            int requirementResource = _state == ClanResourceRewardChestState.NotEnoughResources ? _resourceRewardChest.GetRequiredClanResources() - manager.GetCurrentResourceValue() : 0;

            Main.Instance.GuiManager.ShowDialog<ChestContentInfoDialog>().InitClanResourceChest(_resourceRewardChest, _state, requirementResource);
        }

        public void Init(ClanResourceRewardChest resourceRewardChest, ClanResourceRewardChestState state)
        {
            _state = state;
            _resourceRewardChest = resourceRewardChest;
            
            _resourceValue.text = StringUtils.FormatInt(resourceRewardChest.GetRequiredClanResources());
            
            _chestIcon.sprite = resourceRewardChest.GetSprite();
            _chestIcon.preserveAspect = true;
            _chestIcon.SetNativeSize();
            
            // Chains appear only on a chest that is still locked, and desaturation applies only to
            // EarnedHigherChest.
            _chains.SetActive(state == ClanResourceRewardChestState.NotEnoughResources);
            Desaturation.SetEnabled(_chestIcon.gameObject, state == ClanResourceRewardChestState.EarnedHigherChest);
            
            // The normal frame and the selected frame are mutually exclusive, and the selected
            // frame is shown only for Earned.
            _normalFrame.gameObject.SetActive(state != ClanResourceRewardChestState.Earned);
            _selectedFrame.SetActive(state == ClanResourceRewardChestState.Earned);

            // The icon drops to 0.6 alpha only for EarnedHigherChest, and stays opaque otherwise.
            _chestIcon.color = new Color(1f, 1f, 1f, state == ClanResourceRewardChestState.EarnedHigherChest ? TransparentAlpha : 1);

            // The frame and the cost text share one alpha, so they fade together.
            Color frameColor = new Color(1f, 1f, 1f, GetFrameColorAlpha(state));
            
            _normalFrame.color = frameColor;
            _resourceValue.color = frameColor;
        }

        /// <summary>
        /// The alpha mapping is NotEnoughResources 0.8, Earned 1 and EarnedHigherChest 0.6. Any
        /// other state logs an error and falls back to opaque.
        /// </summary>
        private static float GetFrameColorAlpha(ClanResourceRewardChestState state)
        {
            switch (state)
            {
                case ClanResourceRewardChestState.NotEnoughResources: return HalfTransparentAlpha;
                case ClanResourceRewardChestState.Earned: return 1f;
                case ClanResourceRewardChestState.EarnedHigherChest: return TransparentAlpha;
                default:
                    Sh.Utils.Log.Logger.Error("GetFrameColorAlpha unknown ClanResourceRewardChestState");
                    return 1.0f;
            }
        }
    }
}
