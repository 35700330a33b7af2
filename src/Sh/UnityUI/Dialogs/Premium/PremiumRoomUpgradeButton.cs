/*
 * Premium bonus button for a room upgrade. Init shows the bonus percent and sets an animator flag
 * from the current premium state. A click opens a tooltip whose text and buy button depend on
 * whether premium is active.
 */
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Premium
{
    public class PremiumRoomUpgradeButton : MonoBehaviour
    {
        [SerializeField] private Text _bonusValue;
        [SerializeField] private Animator _amimator;
        
        private const string AnimationKey = "IsPremiumActive";
        
        private GuiBase _guiOwner;

        public void Init(int value, GuiBase guiOwner)
        {
            _guiOwner = guiOwner;
            _bonusValue.text = $"+ {value}%";
            _amimator.SetBool(AnimationKey, Main.Instance.Session.PremiumState.IsPremiumActive());
        }

        public void OnClick()
        {
            RectTransform rect = GetComponent<RectTransform>();
            Vector3 tooltipPosition = rect.position;
            // Moves from the pivot by half the scaled size, which is the top-left corner when the
            // pivot is centred; for example, width 200 at lossy scale 0.5 shifts x left by 50.
            tooltipPosition.x -= rect.rect.width / 2 * rect.lossyScale.x;
            tooltipPosition.y += rect.rect.height / 2 * rect.lossyScale.y;
            tooltipPosition.z = 0;

            PremiumInfoTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<PremiumInfoTooltip>(_guiOwner, tooltipPosition);
            
            bool isActive = Main.Instance.Session.PremiumState.IsPremiumActive();
            string tooltipLid = isActive ? "LID.PremiumRoomUpgrade.ActivePremiumText" : "LID.PremiumRoomUpgrade.InactivePremiumText";
        
            // The buy button is shown only when premium is inactive.
            tooltip.Init(Localization.Get(tooltipLid), !isActive);
        }
    }
}
