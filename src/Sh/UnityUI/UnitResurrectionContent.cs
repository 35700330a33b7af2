/*
 * Controls the resurrection panel for a dead unit on the coop battle map. Init applies the dead
 * look, hides the panel when the unit cannot be resurrected, and otherwise picks a price: scrolls
 * if any are held, else the first non-scroll price. A buy click passes the battle checks and opens
 * a confirmation dialog. Confirming checks the battle and resources again, locks the dialog,
 * subscribes to OnResurrectionComplete, subtracts the price locally and sends the command. When
 * the map reports this unit's resurrection, the handler unsubscribes, closes the dialog and calls
 * the reinit callback. Restore brings back the alive look.
 */
using System.Linq;
using Sh.Checkers;
using Sh.Coop.BattleMap;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.Utils;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Resources = Sh.Settings.Resources;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI
{
    public class UnitResurrectionContent : MonoBehaviour
    {
        [SerializeField] private UnitResurrectionPriceButtons _priceButtons;
        [SerializeField] private Text _counterText;
        [SerializeField] private Color _notEnoughColor;

        [SerializeField] private Image _equipmentPanelBack;
        [SerializeField] private Color _equipmentPanelBackColorAlive;
        [SerializeField] private Color _equipmentPanelBackColorDead;

        [SerializeField] private Image _healthIcon;
        [SerializeField] private Sprite _healthIconSpriteAlive;
        [SerializeField] private Sprite _healthIconSpriteDead;

        [SerializeField] private RawImage _animationImage;
        [SerializeField] private Material _defaultAnimationMaterial;
        [SerializeField] private Color _animationImageColorDead;
        
        [SerializeField] private GameObject _shadowContainer;

        private ICoopUnitInfoView _unit;
        private ICoopBattleMap _battleMap;

        /// <summary>
        /// Called once the resurrection is confirmed, so the owner can rebuild the unit info.
        /// </summary>
        private System.Action _reinitInfoCallback;

        /// <summary>
        /// Stays null when the throne room grade has no usable price. A buy click then only logs an
        /// error.
        /// </summary>
        private ResurrectPrice _curPrice;

        /// <summary>
        /// Set when the confirmation opens, then used to lock it while the request runs and to hide
        /// it when done.
        /// </summary>
        private UnitResurrectionDialog _confirmationDialog;

        public void Init(ICoopUnitInfoView unit, ICoopBattleMap battleMap, System.Action reinitInfoCallback)
        {
            _unit = unit;
            _battleMap = battleMap;
            _reinitInfoCallback = reinitInfoCallback;

            // The dead look is applied before the resurrectable check, so it is applied even when
            // the panel is then hidden.
            _equipmentPanelBack.color = _equipmentPanelBackColorDead;
            _healthIcon.sprite = _healthIconSpriteDead;
            _healthIcon.SetNativeSize();

            _animationImage.material = Main.Instance.MaterialsCollection.DesaturateMaterial;
            _animationImage.color = _animationImageColorDead;
            
            _shadowContainer.gameObject.SetActive(false);
            
            var resurrectable = unit.IsResurrectable;
            // A unit that cannot be resurrected gets a hidden panel, and no price or counter is
            // set up.
            gameObject.SetActive(resurrectable);
            if (!resurrectable)
            {
                return;
            }

            var grade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
            // The price list depends on the throne room grade.
            var prices = DataHelper.Coop.GetResurrectPrices(grade);
            var scrolPrice = prices.FirstOrDefault(p => p.Price.Type == ResourceType.RESURRECTION_SCROLL);
            var resPrice = prices.FirstOrDefault(p => p.Price.Type != ResourceType.RESURRECTION_SCROLL);
            var counterValue = Game.Instance.Location.OurResources.Current[ResourceType.RESURRECTION_SCROLL];

            // With no scrolls held, the other resource price is used. If only a scroll price
            // exists, no price is set and an error is logged.
            if (scrolPrice != null && (counterValue > 0))
            {
                _curPrice = scrolPrice;
            }
            else if (resPrice != null)
            {
                _curPrice = resPrice;
            }

            if (_curPrice != null)
            {
                _priceButtons.Init(_curPrice.Price.Type, _curPrice.Price.Value, OnBuyButtonClick);
            }
            else
            {
                Log.Logger.Error("No valid price settings for resurrection on TR grade " + grade);
            }

            _counterText.text = string.Format("x{0}", counterValue);
            // A scroll count of zero is drawn in the not-enough color.
            _counterText.color = counterValue == 0 ? _notEnoughColor : Color.white;
        }

        /// <summary>
        /// Reverses only the visuals Init set. Panel visibility and the price buttons are left as
        /// they are.
        /// </summary>
        public void Restore()
        {
            _equipmentPanelBack.color = _equipmentPanelBackColorAlive;
            _healthIcon.sprite = _healthIconSpriteAlive;
            _healthIcon.SetNativeSize();
            
            _animationImage.material = _defaultAnimationMaterial;
            _animationImage.color = Color.white;
            
            _shadowContainer.gameObject.SetActive(true);
        }
        
        /// <summary>
        /// Returns true when resurrection is blocked, after showing the reason. A missing map and
        /// an ongoing battle both show the active battle message.
        /// </summary>
        private bool CheckBattle()
        {
            if (_battleMap == null || _battleMap.IsUnderBattleNow())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.Resurrection.Forbidden.ActiveBattle"));
                return true;
            }

            if (_battleMap.IsCoopTimeEnded())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.ActionTimeEnded"));
                return true;
            }

            return false;
        }

        private void OnBuyButtonClick()
        {
            if (_curPrice == null)
            {
                Log.Logger.Error("No resurrection price initialized");
                return;
            }

            if (CheckBattle())
            {
                return;
            }

            var dialog = Main.Instance.GuiManager.ShowDialog<UnitResurrectionDialog>();

            // The dialog shows the same price, and its button runs TryConfirmResurrection.
            dialog.Init(_curPrice.Price.Type, _curPrice.Price.Value, TryConfirmResurrection);

            _confirmationDialog = dialog;
        }
        
        private void TryConfirmResurrection()
        {
            // Checked again because the battle state can change while the dialog is open.
            if (CheckBattle())
            {
                return;
            }
            
            DoConfirmResurrection();
        }

        private void DoConfirmResurrection()
        {
            // While the map is finishing, the dialog just closes, with no charge and no command.
            if (_battleMap.IsFinishing())
            {
                // NOTE: exiting from battle scene. Not relevant now.
                _confirmationDialog.Hide(false);
                return;
            }
            
            // The single price is wrapped in a Resources set so it can become a
            // ResourcesCollection for the checker.
            var prices = new Resources(new System.Collections.Generic.List<Resources.Types.ResourceValue>
            {
                _curPrice.Price
            });
            var resCollection = ResourcesCollection.CreateFromData(prices);
            
            var checker = CheckerCaseFactory.CreateForHasEnoughResources(resCollection);
            // When resources are short, this method is handed to the checker as its callback and
            // nothing is charged or sent.
            if (!ComplexChecker.CheckAndShowDialog(checker, DoConfirmResurrection))
            {
                return;
            }
            
            // Locking makes the dialog modal and disables its buttons before the command goes out.
            // The handler is subscribed before the command is sent and the map is pinged.
            _confirmationDialog.Lock();
            _battleMap.OnResurrectionComplete += HandleResurrection;
            
            // The price is subtracted locally right away, without waiting for the server.
            Game.Instance.Location.OurResources.DeltaResources(resCollection.Invert());
            CoopCommands.SendResurrectUnit(_unit.GetId(), _curPrice.PriceId);
            _battleMap.TryForcePing();
        }

        private void HandleResurrection(ICoopUnit unit)
        {
            // The event fires for any unit, so unmatched ids are ignored.
            if (_unit.GetId() != unit.GetId())
            {
                return;
            }

            OnUnitUpdated();
        }

        private void OnUnitUpdated()
        {
            // Unsubscribes first, so later events for this unit do not run the handler again.
            Dispose();

            // With no dialog stored, the method logs an error and stops, and the reinit callback
            // is not called.
            if (_confirmationDialog == null)
            {
                Log.Logger.Error("UnitResurrectionContent not disposed correctly (SH-17189)");
                return;
            }

            _confirmationDialog.Hide(false);
            _reinitInfoCallback();
        }

        private void OnDestroy()
        {
            // Unsubscribes when the panel is destroyed, so the map does not keep calling into it.
            // Removing a handler that was never added does nothing.
            Dispose();
        }

        private void Dispose()
        {
            if (_battleMap != null)
            {
                _battleMap.OnResurrectionComplete -= HandleResurrection;
            }
        }
    }
}
