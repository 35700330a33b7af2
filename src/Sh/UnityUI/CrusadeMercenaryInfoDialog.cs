/*
 * Shows a crusade mercenary's details from the shop and lets the player hire it. Init builds a
 * battle unit, renders it through the portraits camera into a temporary 512×512 render texture,
 * and fills in name, full health, power, the fighter class slot, parameters and abilities. Init
 * then shows either a bought label or the diamond price with a buy button. Buy checks diamonds for
 * paid items, hides the dialog, marks the parent shop as purchasing and refreshes its mercenary
 * list when the purchase completes. OnDestroy removes the unit, detaches and releases the texture,
 * disables the camera and re-docks the parent's resources panel.
 */
using Sh;
using Sh.Battle;
using Sh.Battle.Visualizers;
using Sh.Checkers;
using Sh.Crusade;
using Sh.Data.Mobs;
using static Sh.ServerInteraction.BattleObject.Types;
using Sh.Settings;
using Sh.UI;
using Sh.Units.Power;
using Sh.Units.Stats;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    public class CrusadeMercenaryInfoDialog : BaseDialog {
        [SerializeField] private RawImage _animationImage;
        [SerializeField] private AbilityDescription _abilityPrefab;
        [SerializeField] private RectTransform _abilitiesContainer;
        [SerializeField] private BaseProgressBar _progressBar;
        [SerializeField] private UnitParametersBlockBuilder _parametersBlockBuilder;
        [SerializeField] private GameObject _parametersContainer;
        [SerializeField] private GameObject _classesContainer;
        [SerializeField] private ClassesSlot _classesSlotPrefab;
        [SerializeField] private Text _powerLabel;
        [SerializeField] private Text _nameLabel;
        [SerializeField] private ScrollRect _statScroll;
        [SerializeField] private PriceView _buyPrice;
        [SerializeField] private Button _buyButton;
        [SerializeField] private GameObject _hireLabel;
        [SerializeField] private GameObject _isBoughtLabel;

        private CrusadeEntityManager _crusade;
        private CrusadeMercenaryShopItem _shopItem;
        private CrusadeShopDialog _parentDialog;
        private BattleUnit _unit;

        public void Init(CrusadeEntityManager crusade, CrusadeMercenaryShopItem shopItem, CrusadeShopDialog parentDialog) {
            _crusade = crusade;
            _shopItem = shopItem;
            _parentDialog = parentDialog;
            // The unit is created with an empty ability list and no side; OnDestroy destroys its
            // game object.
            _unit = UnitCreateVisualizer.CreateUnit(_shopItem.SlotId, _shopItem.MercenaryEntry.Unit, new List<ObjectAbility>(), Side.SIDE_NONE, true, false, false, false);
            _animationImage.texture = CreateAnimationTexture();
            _nameLabel.text = Localization.Get(_shopItem.MercenaryEntry.Unit.Name);
            var stats = UnitStats.CreateFromBattleUnit(_shopItem.MercenaryEntry.Unit, DataHelper.StatData, DataHelper.Gemstones);
            // The bar starts full: current and maximum are both the base health with modifiers,
            // rounded by ExactInt.
            var initHp = stats.GetBaseWithModifiers(UnitStat.HEALTH).ExactInt();
            _progressBar.SetProgress(initHp, initHp);
            var mobSettings = DataHelper.GetMobSettings(_shopItem.MercenaryEntry.Unit.SourceId);
            // Uses the stored power at index MobLevel - 1 when the settings have it, so a level 3
            // unit reads entry 2. Otherwise it calculates power from the unit itself.
            var power = mobSettings.HasPowerForLevel(_shopItem.MercenaryEntry.Unit.MobLevel - 1) ?
                mobSettings.GetPowerAtLevel(_shopItem.MercenaryEntry.Unit.MobLevel - 1) : 
                new BattleUnitPowerCalculator(_shopItem.MercenaryEntry.Unit, DataHelper.BattleDataProvider).Calculate();
            _powerLabel.text = power.ToString();
            InitializeClasses(stats);
            InitializeParameters(stats);
            var abilityController = new MercenaryInfoAbilityController(stats, _shopItem.MercenaryEntry.AbilitiesList);
            abilityController.InitView(Main.Instance.AbilityDescriptionFactories.GetMercenaryFactory(), _abilitiesContainer);
            // Forces the abilities layout to rebuild now, so the container has its final size
            // within this frame.
            LayoutRebuilder.ForceRebuildLayoutImmediate(_abilitiesContainer);

            if (_shopItem.IsBought) {
                _isBoughtLabel.SetActive(true);
                _buyButton.gameObject.SetActive(false);
            } else {
                _buyButton.gameObject.SetActive(true);
                var priceInDiamonds = _shopItem.GetPriceInDiamonds();

                // A free mercenary hides the hire label but still shows the buy button and a zero
                // price.
                if (priceInDiamonds == 0) {
                    _hireLabel.SetActive(false);
                }

                _buyPrice.Init(crusade, ResourceType.DIAMOND, priceInDiamonds, true);
            }

            CheckScrollState();
        }

        private void InitializeClasses(UnitStats unitStats) {
            _classesContainer.transform.DestroyChildren();
            var slot = Instantiate(_classesSlotPrefab, _classesContainer.transform, false);
            // The class slot shows only the base FIGHTER value, converted by ExactInt.
            var lvl = unitStats.GetBase(UnitStat.FIGHTER).ExactInt();
            slot.Init(null, UnitStat.FIGHTER, lvl, 0);
        }

        private void InitializeParameters(UnitStats unitStats) {
            _parametersContainer.transform.DestroyChildren();

            var buildResult = _parametersBlockBuilder.Build(unitStats, new List<EquipmentEntry>(), _shopItem.MercenaryEntry.Unit.DefaultItemsList, _shopItem.MercenaryEntry.AbilitiesList,
                new List<VariableDamage>().AsReadOnly());

            foreach (var slot in buildResult) {
                slot.transform.SetParent(_parametersContainer.transform, false);
            }
        }

        private RenderTexture CreateAnimationTexture() {
            var camera = Main.Instance.SceneController.PortraitsCamera;
            camera.clearFlags = CameraClearFlags.SolidColor;
            // Moving the unit to the Portraits layer and forcing an animation update make it ready
            // for the portraits camera to draw.
            _unit.gameObject.layer = LayerMask.NameToLayer("Portraits");
            _unit.SkeletonAnimation.ForceUpdateAnimation();
            _unit.transform.localScale = new Vector3(0.7f, 0.7f);
            _unit.transform.localPosition += new Vector3(-0.25f, -1.3f);
            // The same temporary texture becomes the active render texture, the camera target and
            // the RawImage texture. OnDestroy releases it through the RawImage.
            var renderTexture = RenderTexture.GetTemporary(512, 512);
            RenderTexture.active = renderTexture;
            camera.targetTexture = RenderTexture.active;
            camera.enabled = true;
            camera.orthographicSize = 1.35f;
            return camera.targetTexture;
        }

        public void Buy() {
            var priceInDiamonds = _shopItem.GetPriceInDiamonds();

            // Free items skip the resource check. The empty callback means the check dialog offers
            // no retry of the purchase.
            if (priceInDiamonds > 0) {
                var checkerCase = CheckerCaseFactory.CreateForHasEnoughResources(_crusade,
                    new ResourcesCollection(ResourceType.DIAMOND, _shopItem.GetPriceInDiamonds()), null);
                if (!ComplexChecker.CheckAndShowDialog(checkerCase, () => { })) {
                    return;
                }
            }

            // The dialog hides before the purchase request. The parent shows its purchase state
            // until the completion callback clears it and reloads the mercenary list.
            Hide();

            if (_parentDialog != null) {
                _parentDialog.SetPurchaseState(true);
            }

            _crusade.Shop.BuyMercenary(_shopItem, () => {
                // Unity's null check skips the refresh if the parent shop was destroyed before the
                // purchase completed.
                if (_parentDialog != null) {
                    _parentDialog.SetPurchaseState(false);
                    _parentDialog.ShowMercenaries();
                }
            });
        }

        private void OnDestroy() {
            if (_unit != null) {
                Destroy(_unit.gameObject);
            }

            // Detaching the target and disabling the camera before releasing the texture stops the
            // camera from rendering into a released texture.
            var camera = Main.Instance.SceneController.PortraitsCamera;

            if (camera != null) {
                camera.targetTexture = null;
                camera.enabled = false;
                RenderTexture.active = null;

                var renderTexture = _animationImage.texture as RenderTexture;

                if (renderTexture != null) {
                    RenderTexture.ReleaseTemporary(renderTexture);
                    RenderTexture.active = null;
                    renderTexture.Release();
                }
            }

            // Hands the resources panel back to the parent shop once this info dialog is gone.
            if (_parentDialog != null) {
                _parentDialog.DockResourcesPanelToDialog();
            }
        }

        private void CheckScrollState() {
            StartCoroutine(CheckScrollStateOnFrameEnd());
        }

        private IEnumerator CheckScrollStateOnFrameEnd() {
            // Waiting for the end of the frame lets layout settle. Scrolling is then enabled only
            // when the content is taller than the viewport.
            yield return new WaitForEndOfFrame();
            _statScroll.enabled = _statScroll.viewport.rect.height < _statScroll.content.rect.height;
        }
    }
}
