/*
 * Shows the pre-battle screen for a travel target: the player's barracks squad and spells, the
 * enemy squad, rewards and food price, with attack and duel buttons. Each public Init method picks
 * an ITravelInfoController variant and then runs InternalInit, which builds the shared
 * BattleInfoPanel that later steps write into; mode-specific extras run after it. Enemy data is
 * either shown at once or requested with ShowEnemyInfo as the callback, and until it arrives
 * attacking goes no further than the worker check. Resource and construction events keep the price
 * current and are unsubscribed in OnDestroy, which also destroys the controller. Attacking runs a
 * cached checker case before handing travel to the controller.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ClientCore.Scripts.Rewards;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.TravelInfo;
using Sh.Checkers;
using Sh.Heroes;
using Sh.Portal;
using Sh.ResourceLoading.Icons;
using Sh.Rooms;
using Sh.Rooms.SpellFactory;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Tutorial;
using Sh.Units;
using Sh.Units.Power;
using Sh.Units.Stats;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Sh.UnityUI.BattleInfo;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Slots.Enemy;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using EnemySlot = Sh.UnityUI.Dialogs.Components.Slots.Enemy.EnemySlot;
using Sh.UnityUI.Dialogs.TravelInfo;
using Sh.UnityUI.GuiSystem;
using PortalLevel = Sh.Portal.PortalLevel;

namespace Sh.UnityUI.Dialogs
{
	public class TravelInfoDialog : BaseDialog
	{
		[SerializeField] private Text _title;
		[SerializeField] private RectTransform _contentTransform;
		[SerializeField] private Button _attackButton;
		[SerializeField] private Button _duelButton;
		[SerializeField] private RectTransform _warningBack;
		[SerializeField] private Text _warningLabel;
		[SerializeField] private EnemySlot _enemySlotPrefab;
		[SerializeField] private Text _rewardsDescriptionLabel;
		[SerializeField] private RectTransform _rewardsContainer;
		[SerializeField] private PriceView _price;
		[SerializeField] private UnitWarriorSlot _unitSlotPrefab;
		[SerializeField] private HeroSlotView _heroSlotPrefab;
		[SerializeField] private RectTransform _battleInfoBattleContainer;
		[SerializeField] private BattleInfoPanel _battleInfoPanelPrefab;
		[SerializeField] private IconWithTooltip _spellSlot;
		[SerializeField] private RectTransform _headerContainer;
		[SerializeField] private RectTransform _enemyThrobber;
		[SerializeField] private GameObject _bossChestAnimation;

		/// <summary>
		/// Set by whichever Init method was called; it supplies the title, price, rewards and enemy
		/// data, and is destroyed in OnDestroy.
		/// </summary>
		private ITravelInfoController _infoController;
		private RoomBase _barracks;
		/// <summary>
		/// Built by the first GoToBattle call that passes the guards and reused afterwards, so its
		/// unit stats, price and reward resources are those captured at that moment.
		/// </summary>
		private CheckerCase _goToPveCheckerCase;
		/// <summary>
		/// Set by Hide; GoToBattle checks it so a battle cannot start from a dialog that is already
		/// being hidden.
		/// </summary>
		private bool _destoryed;
		private BattleInfoPanel _battleInfoPanel;
		private FullScreenResources _resources;

		private void Start()
		{
			// Adds resource bars for the location's own resources, honouring horizontal safe
			// fields, shifts their grid to an anchored x of -36 and shows the diamonds button.
			_resources = Main.Instance.AddResourceProgressBarsTo(transform, Game.Instance.Location.OurResources,
				ShouldHaveHorizontalScreenSafeFields());
			_resources.SetGridAnchoredPositionX(-36);
			_resources.SetDiamondsButtonVisible(true);
		}

		public void InitSimple(TravelPoint point, int zoneId)
		{
			_infoController = new SimpleTravelInfoController(point, zoneId);
			InternalInit();
		}

		public void InitInvasion(TravelPoint point, int zoneId)
		{
			_infoController = new InvasionTravelInfoController(point, zoneId);
			InternalInit();
		}

		public void InitPortal(PortalLevel portalLevel)
		{
			_infoController = new PortalTravelInfoController(portalLevel);
			InternalInit();
			// Runs after InternalInit, so when the portal has spells with positive counts they
			// replace the spell-factory spells set there.
			CreatePortallSpells();
			// Shrinks the rewards label to three quarters, truncated to int: a size of 25 becomes
			// 18 (18.75 cut down).
			_rewardsDescriptionLabel.fontSize = (int)(_rewardsDescriptionLabel.fontSize * 0.75f);
		}

		public void InitFestival(TravelPoint point, int zoneId)
		{
			_infoController = new FestivalTravelInfoController(point, zoneId);
			InternalInit();
		}

		public void InitDuel(DuelBidInfoResponse duelInfo, System.Action startBattle)
		{
			_infoController = new DuelTravelInfoController(duelInfo, startBattle);
			// InternalInit must run first because it creates _battleInfoPanel, which the initiator
			// squad below is written into.
			InternalInit();
			_rewardsDescriptionLabel.gameObject.SetActive(false);
			List<Transform> instances = new List<Transform>();
			// The duel initiator's squad fills the defender side: an optional hero slot first,
			// then one slot per unit. It is set after InternalInit and follows any defender units
			// set there.
			if (duelInfo.InitiatorSquad.HasHero)
			{
				var heroSlot = Instantiate(_heroSlotPrefab);
				heroSlot.SetViewModel(new DefaultHeroSlotViewModel(HeroData.CreateFromServerData(duelInfo.InitiatorSquad.Hero),
					HeroSlotGeometryType.BattleInfoPanel));
				instances.Add(heroSlot.transform);
			}
			foreach (UnitEntry entry in duelInfo.InitiatorSquad.UnitsList)
			{
				var item = Instantiate(_unitSlotPrefab);
				instances.Add(item.transform);
				item.InitDuel(entry);
			}
			_battleInfoPanel.Defender.SetUnits(instances);
			// Duel mode swaps the attack button for the duel button.
			_attackButton.gameObject.SetActive(false);
			_duelButton.gameObject.SetActive(true);
		}

		private void InternalInit()
		{
			// Both subscriptions are undone in OnDestroy, but only when Game.IsOurNormalLocation()
			// holds there.
			Game.Instance.Location.LocationOwnerResources.OnResourceChanged += OnResourcesChanged;
			Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnRoomConstructionComplete;

			_title.text = _infoController.GetLocalizedTitle();

			_barracks = Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.BARRACKS);

			// The panel is created before units, spells and enemies, because each of them is
			// written into it.
			_battleInfoPanel = Instantiate(_battleInfoPanelPrefab);
			_battleInfoPanel.transform.SetParent(_battleInfoBattleContainer, false);

			_battleInfoPanel.IsShowOnlyDefenderUnits = true;

			_battleInfoPanel.Attacker.SetTitle(Localization.Get("LID.YourSquad:"));
			_battleInfoPanel.Defender.SetTitle(Localization.Get("LID.TravelInfo.EnemySquad"));
			_battleInfoPanel.SetTabsPosition(_contentTransform);
			// The spells and defences tabs are shown only when the A/B test flag enables them.
			if (Main.Instance.Session.ABTesting.IsSpellsAndDefencesTabsEnabled())
			{
				_battleInfoPanel.ShowTabs();
			}
			else
			{
				_battleInfoPanel.HideTabs();
			}

			CreateUnits(_barracks);
			CreateSpells(Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.SPELL_FACTORY));

			// With no workers in the barracks, a warning is shown and the attack button gets the
			// desaturate material. Clicking still reaches AttackButtonClick, which repeats the
			// warning.
			if (_barracks.GetWorkers().Any())
			{
				_warningBack.gameObject.SetActive(false);
			}
			else
			{
				_warningBack.gameObject.SetActive(true);
				_warningLabel.text = Localization.Get("LID.Barracks.GoToBattleFailed.NoWorkers");
				_attackButton.image.material = Main.Instance.MaterialsCollection.DesaturateMaterial;
			}

			_battleInfoPanel.RefreshViews();

			CreateRewards();

			// Only the FOOD entry of the travel price is shown, so the controller's price is
			// expected to contain FOOD. The view is then resized to the price's real width.
			_price.Init(ResourceType.FOOD, _infoController.GetTravelPrice()[ResourceType.FOOD], true, true);
			RectTransform csf = _price.GetComponent<RectTransform>();
			csf.sizeDelta = new Vector2(_price.GetRealWidth(), csf.sizeDelta.y);

			// If the controller already holds enemy data it is shown now. Otherwise the defender
			// side shows loading, the throbber and a desaturated attack button until
			// RequestEnemyInfo calls ShowEnemyInfo back.
			if (_infoController.EnemyInfoInitialized())
			{
				ShowEnemyInfo();
			}
			else
			{
				_battleInfoPanel.Defender.SetLoading();
				_infoController.RequestEnemyInfo(ShowEnemyInfo);
				_enemyThrobber.gameObject.SetActive(true);
				_battleInfoPanel.HideEnemyPower();
				Desaturation.SetDesaturated(_attackButton.gameObject, true);
			}
		}

		private void ShowEnemyInfo()
		{
			// Reverses each loading step from InternalInit: hides the throbber, fills the defender
			// slots, shows enemy power and restores the attack button's colour.
			_enemyThrobber.gameObject.SetActive(false);
			CreateEnemies();
			ShowOpponentInfo();
			_battleInfoPanel.ShowEnemyPower();
			Desaturation.SetDesaturated(_attackButton.gameObject, false);
		}

		private void ShowOpponentInfo()
		{
			// For a PvP enemy the header is hidden and the panel takes the opponent details from
			// the controller itself.
			if (_infoController.ContainsPvpEnemy())
			{
				_headerContainer.gameObject.SetActive(false);
				_battleInfoPanel.SetOpponent(_infoController);
			}
		}

		private void OnRoomConstructionComplete(RoomBase room)
		{
			// Only completion of a THRONE room refreshes the price; other rooms are ignored.
			if (room.Room.Type == Room.Types.Type.THRONE)
			{
				_price.Init(ResourceType.FOOD, _infoController.GetTravelPrice()[ResourceType.FOOD], true, true);
			}
		}

		private void OnResourcesChanged(ResourceType resource)
		{
			// Any resource change re-inits the food price, whichever resource changed.
			_price.Init(ResourceType.FOOD, _infoController.GetTravelPrice()[ResourceType.FOOD], true, true);
		}

		/// <summary>
		/// Lays out one slot per worker place of the barracks at its maximum grade, so places the
		/// current grade lacks are shown too. Units fill places in list order and the rest stay
		/// empty. Example: current grade 3 places, max grade 5, 2 units: places 0–1 show units,
		/// place 2 is empty with the flag false, places 3–4 are empty with the flag true. Each
		/// empty place's message names the barrack level for its one-based slot number.
		/// </summary>
		private void CreateUnits(RoomBase barracks)
		{
			IList<Unit> unitsInBarracks = Game.Instance.Location.Units.GetUnitsInBarracks();

			Room barrackInfo = barracks.Room;
			Room lvl4BarrackInfo = DataHelper.GetRoomMaxGrade(barrackInfo);
			// Attacker power comes from the units in the barracks, not from the slots laid out
			// below.
			int playerPowerFromBarrack = PowerHelper.FromUnitsWithHeroFromLocation(unitsInBarracks, false);

			List<Transform> instances = new List<Transform>();

			// An existing hero takes the first slot, ahead of the units.
			if (Game.Instance.Location.Heroes.HasHero())
			{
				var heroSlot = Instantiate(_heroSlotPrefab);
				heroSlot.SetViewModel(new DefaultHeroSlotViewModel(Game.Instance.Location.Heroes.GetHero(),
					HeroSlotGeometryType.BattleInfoPanel));
				instances.Add(heroSlot.transform);
			}

			for (int i = 0; i < lvl4BarrackInfo.MaxWorkers; i++)
			{
				UnitWarriorSlot item = Instantiate(_unitSlotPrefab);

				if (unitsInBarracks.Count > i)
				{
					item.InitWithUnit(unitsInBarracks[i]);
				}
				else
				{
					string message = Localization.Get("LID.TravelInfo.BarrackLevelRestriction",
						DataHelper.GetBarrackLevelForSlot(i + 1, barrackInfo));
					item.InitEmpty(barrackInfo.MaxWorkers <= i, message, OnEmptyClick);
				}

				instances.Add(item.transform);
			}

			_battleInfoPanel.Attacker.SetUnits(instances);
			_battleInfoPanel.Attacker.SetPower(playerPowerFromBarrack);
		}

		private void CreateSpells(RoomBase spellFactory)
		{
			// Without a spell factory the attacker's spells are set to null and nothing is
			// created.
			if (spellFactory == null)
			{
				_battleInfoPanel.Attacker.SetSpells(null);
				return;
			}

			List<Transform> instances = new List<Transform>();
			// Creates one tooltip icon per spell-factory slot, looked up by its spell id.
			IEnumerable<SpellSlot> spells = spellFactory.GetComponent<SpellFactoryRoom>().GetSlots();
			foreach (SpellSlot slot in spells)
			{
				Spell temp = DataHelper.Spells.GetSpell(slot.SpellId);
				IconWithTooltip baseSlot = Instantiate(_spellSlot);
				baseSlot.Init(temp.Icon, temp.Name);
				instances.Add(baseSlot.transform);
			}

			_battleInfoPanel.Attacker.SetSpells(instances);
		}

		private void CreatePortallSpells()
		{
			List<Transform> instances = new List<Transform>();
			Dictionary<int, int> spells = Main.Instance.Session.TravelMap.Portal.GetPortalSpells();
			foreach (KeyValuePair<int, int> pair in spells)
			{
				// Spells with a count of zero or less are skipped.
				if (pair.Value <= 0)
				{
					continue;
				}
				PortalSpell data = DataHelper.Portal.GetSpell(pair.Key);
				IconWithTooltip baseSlot = Instantiate(_spellSlot);
				baseSlot.Init(data.Icon, data.Name);
				baseSlot.SetCount(pair.Value);
				instances.Add(baseSlot.transform);
			}

			// If no portal spell has a positive count, the attacker spells from CreateSpells stay
			// in place.
			if (instances.Count > 0)
				_battleInfoPanel.Attacker.SetSpells(instances);
		}

		private void OnEmptyClick()
		{
			Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Window.TravelInfo.AddWarriorNotification"));
		}

		private void CreateRewards()
		{
			// Resource reward slots the controller marks as skipped are destroyed; every other
			// slot moves into the rewards container in order.
			IList<BaseRewardSlot> rewards = _infoController.GenerateRewardSlots();
			foreach (BaseRewardSlot rewardSlot in rewards)
			{
				var resourceReward = rewardSlot as ResourceRewardSlot;
				if (resourceReward != null && _infoController.IsSkipResourcesRewardNeeded(resourceReward.GetResourceType()))
				{
					Destroy(rewardSlot.gameObject);
				}
				else
				{
					rewardSlot.transform.SetParent(_rewardsContainer, false);
				}
			}

			if (_infoController.NeedShowAnimatedChest())
			{
				// The animated boss chest is scaled to 0.85 and later moved to the front of the
				// container.
				var chestIcon = Instantiate(_bossChestAnimation, _rewardsContainer, false);
				chestIcon.transform.localScale = new Vector3(0.85f, 0.85f);
				var button = chestIcon.GetComponent<Button>();
				// A fresh click event drops any listeners that came with the prefab, so a click
				// only opens the boss rewards dialog with the controller's boss reward list.
				button.onClick = new Button.ButtonClickedEvent();
				button.onClick.AddListener(() =>
				{
					var dialog = Main.Instance.GuiManager.ShowDialog<TravelPointBossRewardsDialog>();
					dialog.Init(_infoController.GetBossRewardsList());
				});

				chestIcon.transform.SetAsFirstSibling();
			}

			// The rewards caption is shown only if the container has at least one child, the chest
			// included.
			_rewardsDescriptionLabel.gameObject.SetActive(_rewardsContainer.childCount > 0);
		}

		private void CreateEnemies()
		{
			// The controller builds the enemy slots from these three prefabs. The panel takes
			// transforms, so the returned objects are converted one by one.
			var generateSlotSettings = new GenerateSlotSettings()
			{
				MobPrefab = _enemySlotPrefab,
				UnitWarriorSlotPrefab = _unitSlotPrefab,
				HeroSlotPrefab = _heroSlotPrefab
			};
			IList<GameObject> instances = _infoController.GenerateEnemiesSlots(generateSlotSettings);

			var transforms = new List<Transform>();
			foreach (var instance in instances)
			{
				transforms.Add(instance.transform);
			}

			_battleInfoPanel.Defender.SetUnits(transforms);
			_battleInfoPanel.Defender.SetPower(_infoController.CalculateEnemiesPower());
		}

		private ResourcesCollection GetResourcesFromReward()
		{
			// Gathers resource values from RESOURCES_REWARD entries only; other reward types add
			// nothing. Values are appended as found, so two rewards of the same resource both
			// appear in the list passed to ResourcesCollection.CreateFromData.
			var resources = new List<Settings.Resources.Types.ResourceValue>();
			foreach (Reward reward in _infoController.GetRewardsList())
			{
				if (reward.Type == Reward.Types.Type.RESOURCES_REWARD)
				{
					ResourcesReward resourcesReward = reward.GetExtension(ResourcesReward.Ext);
					resources.AddRange(resourcesReward.Resources.ValuesList);
				}
			}

			return ResourcesCollection.CreateFromData(new Settings.Resources(resources));
		}

		public void AttackButtonClick()
		{
			// A null or empty worker list stops the attack with a warning. When the controller
			// asks for it, the dialog also hides immediately and a guide to the barracks is
			// scheduled.
			if (_barracks.GetWorkers() == null || !_barracks.GetWorkers().Any())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Barracks.GoToBattleFailed.NoWorkers"),
					ColorUtils.Warning);
				if (_infoController.NeedShowEmptyRoomNavigations())
				{
					Hide(true);
					ShowNavigationToBarracks();
				}

				return;
			}

			// Before enemy data arrives a click does nothing.
			if (!_infoController.EnemyInfoInitialized())
			{
				return;
			}

			GoToBattle();
		}

		private void ShowNavigationToBarracks()
		{
			// Schedules a subtutorial of arrows pointing at BackButton, then HomeButton, then the
			// barracks room, with substeps between them.
			var builder = TutorialStepBuilder.Create();
			builder.AddActionShowArrowOnUi("BackButton", ArrowOrientation.DOWN);
			builder.AddSubstep();
			builder.AddActionShowArrowOnUi("HomeButton", ArrowOrientation.DOWN);
			builder.AddSubstep();
			RoomBase barracks = Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.BARRACKS);
			builder.AddActionShowArrowOnRoom(barracks.Id);
			Main.Instance.Session.Tutorial.ScheduleSubtutorial(builder.Build());
		}

		public override void Hide(bool immediate = false)
		{
			base.Hide(immediate);
			// The flag is set after the base hide, so a later GoToBattle call returns without
			// starting travel.
			_destoryed = true;
		}

		private void GoToBattle()
		{
			// Returns early when the captcha check fails.
			if (!Main.Instance.Session.Captcha.CheckForBattleDebuff())
			{
				return;
			}

			if (_destoryed)
			{
				return;
			}
			// The checker case is created once, from current barracks unit stats, worker capacity,
			// travel price, reward resources and the controller's close and restore callbacks.
			if (_goToPveCheckerCase == null)
			{
				List<UnitStats> unitsInBarracks = Game.Instance.Location.Units.GetUnitsInBarracks().Select(item => item.GetStats()).ToList();
				_goToPveCheckerCase = CheckerCaseFactory.CreateForGoToPve(
					unitsInBarracks,
					_barracks.Room.MaxWorkers,
					_infoController.GetTravelPrice(),
					GetResourcesFromReward(),
						_infoController.CheckerCloseDialogCallback, _infoController.CheckerRestoreDialogCallback,
						_infoController.ShowWarningsAboutSquadAndSpells());
			}

			// GoToBattle passes itself as the callback to ComplexChecker. When the check does not
			// pass right away, the method returns here.
			if (!ComplexChecker.CheckAndShowDialog((_goToPveCheckerCase), GoToBattle))
			{
				return;
			}
			
			// Both buttons are switched off before GoToTravel, so travel cannot be started twice
			// from this dialog.
			_attackButton.enabled = false;
			_attackButton.interactable = false;

			_duelButton.enabled = false;
			_duelButton.interactable = false;
			_infoController.GoToTravel();
		}

		private void OnDestroy()
		{
			// Event unsubscription happens only when Game.IsOurNormalLocation() is true; the
			// controller is destroyed in every case.
			if (Game.IsOurNormalLocation())
			{
				Game.Instance.Location.LocationOwnerResources.OnResourceChanged -= OnResourcesChanged;
				Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnRoomConstructionComplete;
			}

			_infoController.Destroy();
		}
	}
}
