/*
 * Shows a spell's details in one of several modes. The modes are building it in a factory room,
 * upgrading it in an upgrade room, read-only info, a lottery reward, or a shop purchase. Every
 * Init method switches the same serialized widgets (warning panel, build button, price list,
 * labels) on or off to fit its mode. InitForBuild and InitForUpgrade also store a closure in
 * _onBuildClick, which OnBuildClick runs to re-check the room and then start production or an
 * upgrade. The buy button is created in Awake. While enabled, the panel hides itself whenever a
 * random-reward list response arrives.
 */
using System;
using System.Collections.ObjectModel;
using Sh.Crusade;
using Sh.Rooms.SpellFactory;
using Sh.ServerInteraction;
using Sh.ServerInteraction.OfflineMode.Generators;
using Sh.Settings;
using static Sh.Settings.LocationFeature.Types;
using static Sh.Settings.Resources.Types;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;
using Resources = Sh.Settings.Resources;
using CrusadeSpell = Sh.Settings.CrusadeSpell;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
	public class SpellFactoryInfoTooltip : BaseTooltip, IPurchaseInfoDialog, IDialogWithBottomContent
	{
		[SerializeField] private SpellFactoryUISlot _slot;
		[SerializeField] private Text _spellName;
		[SerializeField] private Text _spellGrade;
		[SerializeField] private AbilityDescription _abilityDescription;
		[SerializeField] private GameObject _warningPanel;
		[SerializeField] private Text _warningText;
		[SerializeField] private Text _usedInBattleLabel;
		[SerializeField] private Text _upgradeRoomToUnlockSpellLabel;
		[SerializeField] private RectTransform _pricesLayout;
		[SerializeField] private PriceSlotComponent _priceSlotPrefab;
		[SerializeField] private GameObject _buildLayout;
		[SerializeField] private Button _buildButton;
		[SerializeField] private Image _buildButtonImage;
		[SerializeField] private GameObject _buildTimeInfo;
		[SerializeField] private Text _buildTimeLabel;
		[SerializeField] private Text _cannotBuildLabel;
		[SerializeField] private Text _buildButtonText;
		[SerializeField] private RectTransform _background;
		[SerializeField] private Text _descriptionLabel;
		[SerializeField] private Text buyCountLabel;
		[SerializeField] private Text _buyCountDescriptionLabel;
		[SerializeField] private RectTransform _buyButtonHolder;
		[SerializeField] private GameObject _buyPanel;

		/// <summary>
		/// Null until InitForBuild or InitForUpgrade runs; the other Init methods leave whatever
		/// closure is already stored.
		/// </summary>
		private Action _onBuildClick;
		/// <summary>
		/// Created once in Awake, returned by GetPurchaseButton and priced by the crusade shop Init
		/// overload.
		/// </summary>
		private BuyShopGoodEntityButton _buyButton;

		protected override void Awake()
		{
			base.Awake();
			// Created in Awake, so it exists before any Init method that sets its price or shows
			// its holder.
			_buyButton = Main.Instance.GuiFactory.CreateGuiInParent<BuyShopGoodEntityButton>(_buyButtonHolder);
		}

		protected void Start()
		{
			// Toggle the BG anchors so that transparent BG will cover the whole screen
			Vector2 localPointInSelfBottomLeft;
			// A null camera maps screen points as for an overlay canvas. The bottom-left and
			// top-right screen corners become points in this tooltip's local space.
			RectTransformUtility.ScreenPointToLocalPointInRectangle(transform as RectTransform, Vector2.zero, null, out localPointInSelfBottomLeft);
			Vector2 localPointInSelfTopRight;
			RectTransformUtility.ScreenPointToLocalPointInRectangle(transform as RectTransform, new Vector2(Screen.width, Screen.height), null, out localPointInSelfTopRight);

			// With centred anchors the offsets act as plain positions, and padding each corner by
			// 100 units makes the background reach past every screen edge.
			_background.anchorMin = new Vector2(0.5f, 0.5f);
			_background.anchorMax = new Vector2(0.5f, 0.5f);
			_background.offsetMin = localPointInSelfBottomLeft - new Vector2(100, 100);
			_background.offsetMax = localPointInSelfTopRight + new Vector2(100, 100);
		}

		protected void OnEnable()
		{
			// The event is static, so the OnDisable unsubscribe keeps a disabled tooltip from
			// being hidden again and from staying referenced by the event.
			RandomRewardCommand.OnRewardListResponse += HideAfterPurchase;
		}

		protected void OnDisable()
		{
			RandomRewardCommand.OnRewardListResponse -= HideAfterPurchase;
		}

		private void HideAfterPurchase(ReadOnlyCollection<Reward> rewards)
		{
			Hide();
		}

		public void ShowInLeft(RectTransform targetPanel)
		{
			PositionToParent(targetPanel, -1f);
		}

		public void ShowInRight(RectTransform targetPanel)
		{
			PositionToParent(targetPanel, 1f);
		}

		public void ShowInCenter(RectTransform targetPanel)
		{
			PositionToParent(targetPanel, 0f);
		}

		/// <summary>
		/// The leftRightValue is -1, 0 or 1 from the Show methods. For a target panel 800 wide, the
		/// pin lands at x = -200, 0 or +200 in the panel's space, which is a quarter width left of
		/// centre, the centre, or a quarter width right.
		/// </summary>
		private void PositionToParent(RectTransform targetPanel, float leftRightValue)
		{
			RectTransform contentRectTransform = gameObject.GetComponent<RectTransform>();
			UIUtils.SetAnchorsToFullRect(contentRectTransform);

			Vector3 pinPosition = new Vector3(targetPanel.rect.size.x / 4 * leftRightValue, 0, 0);
			Vector3 worldPosition = targetPanel.TransformPoint(pinPosition);
			// The pin goes from the target panel's space to world space and then into this
			// tooltip's parent space, so the two can sit in different hierarchies.
			Vector3 contentPosition = transform.parent.InverseTransformPoint(worldPosition);
			Content.localPosition = contentPosition;
		}

		/// <summary>
		/// Chooses one of three layouts. A spell locked for production shows the needed room grade.
		/// A full room or one under construction shows a warning and a greyed button. Otherwise it
		/// shows prices and build time.
		/// </summary>
		public void InitForBuild(Spell spell, SpellFactoryRoom room)
		{
			_buildLayout.SetActive(true);
			_slot.InitAsBuildSlot(spell, room.IsSpellUnlockedForProduction(spell), null); 
			
			_spellName.text = spell.Name.Localize();

			int grade = room.GetSpellGrade(spell);
			_spellGrade.text = "LID.SpellFactoryDialog.Level".Localize(grade);

			AbilityEntry abilityEntry = OfflineDataGenerator.GenerateAbilityEntry(DataHelper.AbilityData.GetAbilityById(spell.AbilityId), grade);
			_abilityDescription.InitAndUseAbilityInsteadOfEntry(abilityEntry, grade);

			if(!room.IsSpellUnlockedForProduction(spell)) 
			{
				_warningPanel.SetActive(false);
				_buildButton.gameObject.SetActive(false);
				_upgradeRoomToUnlockSpellLabel.text = "LID.SpellFactory.NeedRoomGrade$".Localize(spell.FactoryRoomGrade);
				_upgradeRoomToUnlockSpellLabel.gameObject.SetActive(true);
				_pricesLayout.gameObject.SetActive(false);
			}
			else 
			{
				bool noFreeSpaceInSpells = !room.HasFreeSpaceInSpells();
				bool roomIsUnderConstruction = room.IsUnderConstruction();
				if(noFreeSpaceInSpells || roomIsUnderConstruction) 
				{
					_warningPanel.SetActive(true);
					// When both problems hold, the no-free-space message wins.
					_warningText.text = noFreeSpaceInSpells
						? room.GetNoFreeSpaceMessage()
						: "LID.SpellFactory.CannotProduceWhileUpgrade".Localize();
					_pricesLayout.gameObject.SetActive(false);
					_buildButtonImage.color = GetDisabledButtonColor();
					_cannotBuildLabel.gameObject.SetActive(true);
					_buildTimeInfo.gameObject.SetActive(false);
				}
				else
				{
					_warningPanel.SetActive(false);
					_pricesLayout.gameObject.SetActive(true);
					_cannotBuildLabel.gameObject.SetActive(false);
					_buildTimeInfo.gameObject.SetActive(true);
					_buildButtonImage.color = Color.white;

					int baseProductionTime = room.GetBaseSpellProductionTime(spell);
					int reducedTime = 0;
					if(Main.Instance.Session.Features.HasFeature(FeatureType.SPELL_PRODUCTION_TIME_REDUCTION))
					{
						TimeReductionFeatureIntegrator feature = Main.Instance.Session.Features.GetFeature<TimeReductionFeatureIntegrator>(FeatureType.SPELL_PRODUCTION_TIME_REDUCTION);
						// The reduction is floored before subtraction. With a base of 600 seconds
						// and a reduction of 0.25, reducedTime is 150 and 450 seconds are shown.
						reducedTime = (int)Mathf.Floor(baseProductionTime * feature.GetIntegratedTimeReduction());
					}

					_buildTimeLabel.text = DateUtils.FormatSeconds(baseProductionTime - reducedTime, 2);
					
					// Old price slots are removed first because the same tooltip can be
					// initialised again.
					UIUtils.DestroyChildren(_pricesLayout);
					Resources sparePrice = spell.GetGrade(grade).BuyPrice;
					foreach(ResourceValue entry in sparePrice.ValuesList)
					{
						PriceSlotComponent price = Instantiate(_priceSlotPrefab);
						// With no Game instance every price counts as affordable. Otherwise a
						// price is tinted red when the location lacks that resource.
						bool enough = Game.Instance == null || Game.Instance.Location.OurResources.HasEnoughResource(entry.Type, entry.Value); 
						price.Init(entry.Type, entry.Value, enough ? Color.white : UIUtils.HexToColor("#f0614a"));
						price.transform.SetParent(_pricesLayout, false);
					}
				}
				
				// The button stays visible in the blocked case too; only its tint and the
				// cannot-build label mark it as unusable.
				_buildButton.gameObject.SetActive(true);
				_upgradeRoomToUnlockSpellLabel.gameObject.SetActive(false);
			}

			_usedInBattleLabel.gameObject.SetActive(false);

			// The room is checked again at click time because its state can change while the
			// tooltip is open. The order here (construction, free space, unlock) decides which
			// message shows when several checks fail.
			_onBuildClick = () =>
			{
				if(room.IsUnderConstruction()) 
				{
					Main.Instance.GuiManager.ShowMessage("LID.SpellFactory.CannotProduceWhileUpgrade".Localize());
					return;
				}
				
				if(!room.HasFreeSpaceInSpells()) 
				{
					room.ShowNoFreeSpaceMessage();
					return;
				}

				if(!room.IsSpellUnlockedForProduction(spell))
				{
					Main.Instance.GuiManager.ShowMessage("LID.SpellFactory.NeedRoomGrade$".Localize(spell.FactoryRoomGrade));
					return;
				}
				
				room.StartProduction(spell.Id);
				Hide();
			};
		}

		public void HideGradeLabel()
		{
			_spellGrade.gameObject.SetActive(false);
		}

		public void HideUseInBattleLabel()
		{
			_usedInBattleLabel.gameObject.SetActive(false);
		}

		/// <summary>
		/// When the spell has a next grade, the next grade's ability text, upgrade time and price
		/// are shown. At max grade only the current ability is shown, with no button or prices.
		/// </summary>
		public void InitForUpgrade(Spell spell, SpellUpgradeFactoryRoom room)
		{
			_buildLayout.gameObject.SetActive(true);
			_slot.InitAsInfo(spell, true, false);

			_spellName.text = spell.Name.Localize();
			int grade = room.GetSpellGrade(spell);
			_spellGrade.text = "LID.SpellFactoryDialog.Level".Localize(grade);

			bool hasNextGrade = room.SpellHasNextGrade(spell);
			AbilityEntry abilityEntry = OfflineDataGenerator.GenerateAbilityEntry(DataHelper.AbilityData.GetAbilityById(spell.AbilityId), grade);
			if(hasNextGrade)
			{
				_abilityDescription.InitForUpgrade(abilityEntry, grade);
			}
			else
			{
				_abilityDescription.InitAndUseAbilityInsteadOfEntry(abilityEntry, grade);
			}

			_warningPanel.SetActive(false);
			_upgradeRoomToUnlockSpellLabel.gameObject.SetActive(false);
			_usedInBattleLabel.gameObject.SetActive(false);

			if(!hasNextGrade)
			{
				_buildButton.gameObject.SetActive(false);
				_pricesLayout.gameObject.SetActive(false);
			}
			else
			{
				_buildButton.gameObject.SetActive(true);
				_pricesLayout.gameObject.SetActive(true);

				bool isSpellUnlocked = room.IsSpellUnlockedForUpgrade(spell);
				bool isAnyUpgradingNow = room.IsUpgradingNow();
				// Either a locked spell or any upgrade already running disables the button look.
				bool cannotUpgradeNow = !isSpellUnlocked || isAnyUpgradingNow;
				
				_buildButtonImage.color = cannotUpgradeNow ? GetDisabledButtonColor() : Color.white;
				// Any Localizator is destroyed before the text is written directly. Unity's
				// Destroy only takes effect at the end of the frame.
				RemoveComponentIfExists<Localizator>(_cannotBuildLabel.gameObject);
				RemoveComponentIfExists<Localizator>(_buildButtonText.gameObject);
				_cannotBuildLabel.text = "LID.SpellUpgradeFactoryDialog.CannotUpgrade".Localize(); 
				_buildButtonText.text = "LID.SpellUpgradeFactoryDialog.Upgrade".Localize(); 
				_cannotBuildLabel.gameObject.SetActive(cannotUpgradeNow);
				// Upgrade time is still computed when it is hidden. The time reduction comes from
				// the same production-time feature used for building.
				_buildTimeInfo.gameObject.SetActive(!cannotUpgradeNow);
				
				int baseUpgradeTime = room.GetBaseSpellUpgradeTime(spell);
				int reducedTime = 0;
				if(Main.Instance.Session.Features.HasFeature(FeatureType.SPELL_PRODUCTION_TIME_REDUCTION))
				{
					TimeReductionFeatureIntegrator feature = Main.Instance.Session.Features.GetFeature<TimeReductionFeatureIntegrator>(FeatureType.SPELL_PRODUCTION_TIME_REDUCTION);
					reducedTime = (int)Mathf.Floor(baseUpgradeTime * feature.GetIntegratedTimeReduction());
				}
				_buildTimeLabel.text = DateUtils.FormatSeconds(baseUpgradeTime - reducedTime, 2);
				
				UIUtils.DestroyChildren(_pricesLayout);
				// The price comes from the next grade. For a spell at grade 3, the cost is grade
				// 4's UpgradePrice.
				Resources sparePrice = spell.GetGrade(grade + 1).UpgradePrice;
				foreach(ResourceValue entry in sparePrice.ValuesList)
				{
					PriceSlotComponent price = Instantiate(_priceSlotPrefab);
					bool enough = Game.Instance == null || Game.Instance.Location.OurResources.HasEnoughResource(entry.Type, entry.Value);
					price.Init(entry.Type, entry.Value, enough ? Color.white : UIUtils.HexToColor("#f0614a"));
					price.transform.SetParent(_pricesLayout, false);
				}
			}

			// Checks run in order: max level, unlock (with the room's own reason text), one
			// upgrade at a time, then construction. The first failure shows its message and stops.
			_onBuildClick = () =>
			{
				if(!room.SpellHasNextGrade(spell))
				{
					Main.Instance.GuiManager.ShowMessage("LID.SpellUpgradeFactoryDialog.MaximumLevel.Long".Localize());
					return;
				}
				
				if(!room.IsSpellUnlockedForUpgrade(spell)) 
				{
					string notUnlockedMessage = room.GetSpellLockedReason(spell); 
					Main.Instance.GuiManager.ShowMessage(notUnlockedMessage);
					return;
				}
				
				if(room.IsUpgradingNow())
				{
					Main.Instance.GuiManager.ShowMessage("LID.SpellUpgradeFactoryDialog.OneUpgradeAtATime".Localize());
					return;
				}
				
				if(room.IsUnderConstruction())
				{
					Main.Instance.GuiManager.ShowMessage("LID.SpellFactory.CannotUpgradeWhileUpgrade".Localize());
					return;
				}
				
				room.StartUpgrade(spell.Id);
				Hide();
			};
		}

		/// <summary>
		/// Does nothing when the object has no component of type T.
		/// </summary>
		private void RemoveComponentIfExists<T>(GameObject target) where T : MonoBehaviour
		{
			T component = target.GetComponent<T>();
			if(component != null)
				Destroy(component);
		}

		/// <summary>
		/// A light grey at half alpha, used as the image tint for a disabled button.
		/// </summary>
		private static Color GetDisabledButtonColor()
		{
			return new Color(0.9f, 0.9f, 0.9f, 0.5f);
		}

		/// <summary>
		/// Read-only mode with no button or prices; the used-in-battle label follows the flag.
		/// </summary>
		public void InitAsInfo(ISpellProvider spell, int grade, bool usedInBattle)
		{
			_slot.InitAsReadySpell(spell, null, spell.GetTotalSpellsCount(), usedInBattle, null);
			
			_spellName.text = spell.GetNameLid().Localize();
			_spellGrade.text = "LID.SpellFactoryDialog.Level".Localize(grade);

			AbilityEntry abilityEntry = OfflineDataGenerator.GenerateAbilityEntry(DataHelper.AbilityData.GetAbilityById(spell.GetAbilityId()), grade);
			_abilityDescription.InitAndUseAbilityInsteadOfEntry(abilityEntry, grade);
			_warningPanel.SetActive(false);
			_buildButton.gameObject.SetActive(false);
			_upgradeRoomToUnlockSpellLabel.gameObject.SetActive(false);
			_pricesLayout.gameObject.SetActive(false);
			_usedInBattleLabel.gameObject.SetActive(usedInBattle);
		}

		/// <summary>
		/// Like read-only info, but the description is swapped for a count line such as "x" plus
		/// the formatted count, with a fixed reward description under it.
		/// </summary>
		public void InitAsLotteryReward(ISpellProvider spell, int grade, bool usedInBattle, int count)
		{
			_slot.InitAsReadySpell(spell, null, spell.GetTotalSpellsCount(), usedInBattle, null);
			_descriptionLabel.gameObject.SetActive(false);
			buyCountLabel.gameObject.SetActive(true);
			buyCountLabel.text = string.Format("x{0}", StringUtils.FormatInt(count));
			
			_buyCountDescriptionLabel.gameObject.SetActive(true);
			_buyCountDescriptionLabel.text = "LID.SpellRewardInfo.GetDescription".Localize();

			_spellName.text = spell.GetNameLid().Localize();
			_spellGrade.text = "LID.SpellFactoryDialog.Level".Localize(grade);

			AbilityEntry abilityEntry = OfflineDataGenerator.GenerateAbilityEntry(DataHelper.AbilityData.GetAbilityById(spell.GetAbilityId()), grade);
			_abilityDescription.InitAndUseAbilityInsteadOfEntry(abilityEntry, grade);
			_warningPanel.SetActive(false);
			_buildButton.gameObject.SetActive(false);
			_upgradeRoomToUnlockSpellLabel.gameObject.SetActive(false);
			_pricesLayout.gameObject.SetActive(false);
			_usedInBattleLabel.gameObject.SetActive(usedInBattle);
		}

		/// <summary>
		/// Looks up the provider by spell id and uses the provider-based overload.
		/// </summary>
		public void InitAsInfo(Spell spell, int grade, bool usedInBattle)
		{
			InitAsInfo(DataHelper.Spells.GetSpellProvider(spell.Id), grade, usedInBattle);
		}

		/// <summary>
		/// The slot shows the crusade spell's icon with a count of 1; the used-in-battle label is
		/// always hidden.
		/// </summary>
		public void InitAsInfo(CrusadeSpell crusadeSpell, int grade)
		{
			_slot.InitAsPortalSpell(crusadeSpell.Icon, 1);
			_spellName.text = crusadeSpell.Name.Localize();
			_spellGrade.text = "LID.SpellFactoryDialog.Level".Localize(grade);

			AbilityEntry abilityEntry = OfflineDataGenerator.GenerateAbilityEntry(DataHelper.AbilityData.GetAbilityById(crusadeSpell.AbilityId), grade);
			_abilityDescription.InitAndUseAbilityInsteadOfEntry(abilityEntry, grade);
			_warningPanel.SetActive(false);
			_buildButton.gameObject.SetActive(false);
			_upgradeRoomToUnlockSpellLabel.gameObject.SetActive(false);
			_pricesLayout.gameObject.SetActive(false);
			_usedInBattleLabel.gameObject.SetActive(false);
		}

		public void OnBuildClick()
		{
			// Does nothing if neither build nor upgrade mode has set a closure.
			_onBuildClick?.Invoke();
		}
		
		/// <summary>
		/// Name, icon, ability and stored count come from the portal spell, while the buy count and
		/// ability grade come from the shop entity.
		/// </summary>
		public void Init(PortalSpellGoodEntity shopGoodEntity)
		{
			PortalSpell portalSpell = shopGoodEntity.GetSpell();
			ISpellProvider spellProvider = DataHelper.Spells.GetSpellProvider(portalSpell.Id);
			InitForPurchase(spellProvider.GetPurchaseDescriptionLid(), portalSpell.Icon, portalSpell.Name, portalSpell.AbilityId, shopGoodEntity.GetStoredSpellCount(), shopGoodEntity.GetCount(), shopGoodEntity.GetSpellAbilityGrade());
		}
		
		public void Init(CrusadeSpellShopItem crusadeShopSlot, int storedCount, int grade, bool canBuy)
		{
			ISpellProvider spellProvider = DataHelper.Spells.GetSpellProvider(crusadeShopSlot.SpellId);
			InitForPurchase(spellProvider.GetPurchaseDescriptionLid(), spellProvider.GetIcon(), spellProvider.GetNameLid(), spellProvider.GetAbilityId(), storedCount, crusadeShopSlot.GetSpellCount(), grade);
			// This must follow InitForPurchase, which always shows the buy panel; it is then
			// hidden again when canBuy is false.
			_buyButton.SetPrice(ResourceType.DIAMOND, crusadeShopSlot.GetPriceInDiamonds());
			_buyPanel.gameObject.SetActive(canBuy);
		}

		/// <summary>
		/// Purchase mode hides the grade label. The slot shows how many are already stored, and the
		/// count label shows how many one purchase gives.
		/// </summary>
		public void InitForPurchase(string purchaseLid, string iconName, string nameLid, int abilityId, int storedCount, int buyCount, int spellGrade)
		{
			_slot.InitAsPortalSpell(iconName, storedCount);
			
			_spellName.text = nameLid.Localize();
			_spellGrade.gameObject.SetActive(false);

			_descriptionLabel.gameObject.SetActive(false);
			buyCountLabel.gameObject.SetActive(true);
			buyCountLabel.text = string.Format("x{0}", StringUtils.FormatInt(buyCount));
			
			_buyCountDescriptionLabel.gameObject.SetActive(true);
			_buyCountDescriptionLabel.text = purchaseLid.Localize();

			AbilityEntry abilityEntry = OfflineDataGenerator.GenerateAbilityEntry(DataHelper.AbilityData.GetAbilityById(abilityId), spellGrade);
			_abilityDescription.InitAndUseAbilityInsteadOfEntry(abilityEntry, spellGrade);
			_warningPanel.SetActive(false);
			_buildButton.gameObject.SetActive(false);
			_upgradeRoomToUnlockSpellLabel.gameObject.SetActive(false);
			_pricesLayout.gameObject.SetActive(false);
			_usedInBattleLabel.gameObject.SetActive(false);
			_buyPanel.SetActive(true);
			_buyButtonHolder.gameObject.SetActive(true);
		}

		public void SetBackgroundColor(Color color)
		{
			_background.GetComponent<Image>().color = color;
		}

		public BuyShopGoodEntityButton GetPurchaseButton()
		{
			return _buyButton;
		}

		public void HideOnPurchase()
		{
			Hide();
		}

		public override bool ShouldBeFullScreenAligned()
		{
			return true;
		}

		/// <summary>
		/// The content is reparented next to the buy panel. Passing false keeps its local layout
		/// rather than its world position.
		/// </summary>
		public void SetCustomContent(Transform content)
		{
			content.SetParent(_buyPanel.transform.parent, false);
		}
		
		/// <summary>
		/// Hides the base member of the same signature and ignores the immediate flag, always
		/// running the parameterless Hide.
		/// </summary>
		public new void Hide(bool immediate)
		{
			Hide();
		}
	}
}
