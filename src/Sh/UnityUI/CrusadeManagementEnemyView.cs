/*
 * Shows one crusade opponent: player info, a hero slot and unit slots, and the reward slots for
 * that battle. Init prepares the interactive view, with the go-to-battle, go-to-current and passed
 * states worked out from the battle number. InitForAnimation prepares a static copy for the win
 * animation, with rewards shown as not yet received and the checkmark hidden until
 * EnablePassedCheckmark. While enabled, it follows the session's active crusade unit count to
 * desaturate the battle button. Replay and statistics need a nonzero ReplayId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Battle;
using Sh.Clans;
using Sh.Crusade;
using Sh.Rewards;
using Sh.ServerInteraction;
using Sh.UI;
using Sh.UnityUI.BattleStatistic;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.UnityUI.Dialogs.Heroes;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;
using HeroMainDialog = Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;

namespace Sh.UnityUI
{
	public class CrusadeManagementEnemyView : MonoBehaviour
	{
		[SerializeField]
		private CrusadeManagementPlayerInfo _playerInfo;

		[SerializeField]
		private CrusadeManagementSquadUnitSlot _unitSlotPrefab;

		[SerializeField]
		private HeroSlotView _heroSlotPrefab;

		[SerializeField]
		private ShiftingGridLayoutGroup _unitsContainer;

		[SerializeField]
		private Button _goToBattleButton;

		[SerializeField]
		private GameObject _goToCurrentContainer;

		[SerializeField]
		private GameObject _battlePassedContent;

		[SerializeField]
		private GameObject _battlePassedCheckmark;

		[SerializeField]
		private Color _defaultTextColor;

		[SerializeField]
		private Color _specialTextColor;

		[SerializeField]
		private Text _rewardsText;

		[SerializeField]
		private RectTransform _rewardsContainer;

		[SerializeField]
		private GameObject _goldFramePrefab;

		[SerializeField]
		private Button _statisticsButton;

		[SerializeField]
		private Button _replayButton;

		private CrusadeEntityManager _crusade;
		private CrusadeOpponentWrapper _currentOpponent;
		private UnitsPool _unitsPool;
		private BattleUnitsPool _battleUnitsPool;
		private CrusadeManagementSlotCallbacks<CrusadeManagementSquadUnitSlot> _slotCallbacks;

		private HeroSlotView _heroSlot;
		private List<CrusadeManagementSquadUnitSlot> _unitSlots;

		/// <summary>
		/// The subscription goes to the session's active crusade, not the _crusade field, and
		/// OnDisable removes it again.
		/// </summary>
		private void OnEnable()
		{
			Main.Instance.Session.CrusadeManager.Active.Units.ActiveUnitsCountChanged += OnUnitCountChanged;
		}

		private void OnDisable()
		{
			Main.Instance.Session.CrusadeManager.Active.Units.ActiveUnitsCountChanged -= OnUnitCountChanged;
		}

		public void Init(CrusadeEntityManager activeCrusade, int enemyIndex, CrusadeOpponentWrapper opponent, UnitsPool unitsPool, BattleUnitsPool battleUnitsPool)
		{
			_crusade = activeCrusade;
			_currentOpponent = opponent;
			_unitsPool = unitsPool;
			_battleUnitsPool = battleUnitsPool;

			InitOpponentInfo();
			InitUnits();
			// The same passed rule as the point markers: past this battle, or on it with the
			// opponent beaten.
			bool passed = _crusade.BattleNum > enemyIndex || (_crusade.BattleNum == enemyIndex && opponent.IsBeaten());
			InitRewards(opponent, passed);

			_goToCurrentContainer.SetActive(enemyIndex > _crusade.BattleNum);
			_goToBattleButton.gameObject.SetActive(enemyIndex == _crusade.BattleNum && !opponent.IsBeaten());
			_battlePassedContent.SetActive(passed);

			// The button's state is set once here, because the event only fires on later changes.
			OnUnitCountChanged(_crusade.Units.GetActiveCrusadeUnitCount());
		}

		public void InitForAnimation(CrusadeEntityManager activeCrusade, CrusadeOpponentWrapper opponent)
		{
			_crusade = activeCrusade;
			_currentOpponent = opponent;

			InitOpponentInfo();
			InitUnits();
			// The copy shows its rewards as not yet received, since these are the icons that fly
			// away during the win animation.
			InitRewards(opponent, false);

			_goToCurrentContainer.SetActive(false);
			_goToBattleButton.gameObject.SetActive(false);
			_battlePassedContent.SetActive(true);
			_battlePassedCheckmark.SetActive(false);

			_statisticsButton.gameObject.SetActive(false);
			_replayButton.gameObject.SetActive(false);
		}

		private void InitOpponentInfo()
		{
			// An opponent without a clan gets an empty clan object, so the player info always has
			// a name and emblem to read.
			IClanDataFull clan = _currentOpponent.Clan == null ? ClanDataFull.CreateEmptyFullClan() : new ClanDataFull(_currentOpponent.Clan, new List<Character>());
			_playerInfo.Init(_currentOpponent.Name, _currentOpponent.Level, clan, _currentOpponent.Power);
		}

		private void InitUnits()
		{
			if (_slotCallbacks == null)
			{
				_slotCallbacks = new CrusadeManagementSlotCallbacks<CrusadeManagementSquadUnitSlot>(OnItemClick, null, null, null);
			}

			if (_currentOpponent.Hero != null)
			{
				if (_heroSlot == null)
				{
					_heroSlot = Instantiate(_heroSlotPrefab, _unitsContainer.transform, false);
				}

				_heroSlot.SetViewModel(new DefaultHeroSlotViewModel(_currentOpponent.Hero, HeroSlotGeometryType.CrusadeManagementEnemy)
					.SetBackgroundType(HeroSlotIconBackgroundType.Enemy)
					.SetDesaturated(_currentOpponent.IsBeaten())
					.SetHasWhiteNameColor(true)
					.SetOpenEnemyImmutableDialogOnClickHandler(HeroMainDialog.DefaultHeroDialogOwnerViewModel.Create(_currentOpponent.Name, _currentOpponent.Clan)));

				// Placing the hero first keeps it ahead of the unit slots, which are also children
				// of the container.
				_heroSlot.transform.SetAsFirstSibling();
			}
			else if (_heroSlot != null)
			{
				Destroy(_heroSlot.gameObject);
				_heroSlot = null;
			}

			bool needLayoutRebuild = false;
			if (_unitSlots == null)
			{
				_unitSlots = new List<CrusadeManagementSquadUnitSlot>();
			}

			// Slots are reused: extras are trimmed from the end, and missing ones are added until
			// the count matches the opponent's units.
			while (_unitSlots.Count > _currentOpponent.Units.Count)
			{
				Destroy(_unitSlots[_unitSlots.Count - 1].gameObject);
				_unitSlots.RemoveAt(_unitSlots.Count - 1);
			}

			while (_unitSlots.Count < _currentOpponent.Units.Count)
			{
				CrusadeManagementSquadUnitSlot newSlot = Instantiate(_unitSlotPrefab, _unitsContainer.transform, false);
				_unitSlots.Add(newSlot);
				needLayoutRebuild = true;
			}

			// The layout is rebuilt straight away only when slots were added.
			if (needLayoutRebuild)
			{
				LayoutRebuilder.ForceRebuildLayoutImmediate(_unitsContainer.GetComponent<RectTransform>());
			}

			for (int i = 0; i < _unitSlots.Count; ++i)
			{
				CrusadeManagementSquadUnitSlot unitSlot = _unitSlots[i];
				unitSlot.SetDraggable(false);
				unitSlot.Init(0, _currentOpponent.Units[i], _currentOpponent.Hero, false, true, _slotCallbacks);
			}

			// Counts every slot, including the hero. For example, a hero plus 5 units gives 6,
			// which selects 3; a hero plus 6 units gives 7, which selects 4.
			int slotsCountInLastRow = _unitSlots.Count + (_heroSlot != null ? 1 : 0);
			_unitsContainer.constraintCount = slotsCountInLastRow < 7 ? 3 : 4;
		}

		private void InitRewards(CrusadeOpponentWrapper opponent, bool passed)
		{
			_rewardsText.text = passed ? Localization.Get("LID.Crusade.Management.RewadsEarned") : Localization.Get("LID.Crusade.Management.Rewads");

			// The gold treatment marks top or special rewards only while they are still to be won.
			bool isSpecial = (opponent.IsSpecialReward || opponent.IsTopReward) && !passed;

			_rewardsText.color = isSpecial ? _specialTextColor : _defaultTextColor;
			_rewardsContainer.DestroyChildren();

			ChestContentLogicContext context = new ChestContentLogicContext
			{
				SkipResrictionsCheck = true
			};

			RewardsInfoData rewardData = ChestContentInfoDialogLogic.ProcessPack(opponent.Reward, false, context);
			List<BaseChestReward> rewardsList = new List<BaseChestReward>(rewardData.definitelyRewards);
			rewardsList.AddRange(rewardData.probablyRewards);
			// The comparison is negated, so rewards are sorted by descending crusade sort weight.
			rewardsList.Sort((rev1, rev2) => -rev1.GetCrusadeSortWeight().CompareTo(rev2.GetCrusadeSortWeight()));

			foreach (BaseChestReward reward in rewardsList)
			{
				BaseRewardSlot slot = reward.CreateRewardSlot(SlotVisualOptions.CrusadeBattle);
				// Rewards that produce no slot are skipped and add nothing to the container.
				if (slot == null) continue;
				slot.transform.SetParent(_rewardsContainer);
				slot.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

				if (isSpecial)
				{
					GameObject newSlotFrame = Instantiate(_goldFramePrefab);
					newSlotFrame.transform.SetParent(slot.transform);
					newSlotFrame.transform.SetAsFirstSibling();
					newSlotFrame.transform.localPosition = Vector3.zero;
					newSlotFrame.transform.localScale = Vector3.one;
					newSlotFrame.SetActive(true);
				}

				slot.SetReceived(passed);
				if (passed)
				{
					slot.SetSemiTransparent();
				}
			}

			// With more than four slots the container is anchored and pivoted at its left edge.
			// Otherwise it stays centred.
			if (_rewardsContainer.childCount > 4)
			{
				_rewardsContainer.pivot = new Vector2(0f, 0.5f);
				_rewardsContainer.anchorMin = _rewardsContainer.anchorMax = new Vector2(0f, 0.5f);
			}
			else
			{
				_rewardsContainer.pivot = new Vector2(0.5f, 0.5f);
				_rewardsContainer.anchorMin = _rewardsContainer.anchorMax = new Vector2(0.5f, 0.5f);

			}
			_rewardsContainer.anchoredPosition = Vector2.zero;
		}

		private void OnUnitCountChanged(int unitCount)
		{
			Desaturation.SetDesaturated(_goToBattleButton.gameObject, unitCount <= 0);
		}

		private void OnItemClick(CrusadeManagementSquadUnitSlot unitSlot)
		{
			// The crusade style is popped while the unit dialog is open and pushed back when that
			// dialog closes.
			Main.Instance.GuiManager.Styles.PopStyle(StyleType.Crusade);

			UnitInfoDialog unitInfoDialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
			unitInfoDialog.AddCloseCallback(() =>
			{
				Main.Instance.GuiManager.Styles.PushStyle(StyleType.Crusade);
			});
			unitInfoDialog.InitForCrusade(unitSlot.Unit, unitSlot.Hero, _currentOpponent.Units, _unitsPool, _battleUnitsPool, _crusade);
		}

		public IEnumerable<GameObject> GetRewardItems()
		{
			// The children are copied into a list because callers reparent them, which would
			// disturb a live enumeration of the container.
			List<GameObject> items = new List<GameObject>();
			foreach (Transform rt in _rewardsContainer.transform)
			{
				items.Add(rt.gameObject);
			}
			return items;
		}

		public void EnablePassedCheckmark()
		{
			_battlePassedCheckmark.SetActive(true);
		}

		public void ShowReplay()
		{
			// A ReplayId of 0 means there is no replay, so the standard message is shown instead
			// of a request.
			if (_currentOpponent.ReplayId == 0)
			{
				BattleCommands.ShowDefaultNoReplayMessage();
				return;
			}

			// The management UI stays disabled while the replay is requested. Only the not-found
			// path here turns it back on.
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<CrusadeManagementDialog>(d => d.EnableUi(false));
			BattleCommands.SendGetReplayWithCustomErrorHandler(_currentOpponent.ReplayId, OnReplayNotExists);
		}

		private void OnReplayNotExists()
		{
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<CrusadeManagementDialog>(d => d.EnableUi(true));
			BattleCommands.ShowDefaultNoReplayMessage();
		}

		public void ShowStatistics()
		{
			if (_currentOpponent.ReplayId == 0)
			{
				BattleCommands.ShowDefaultNoReplayMessage();
				return;
			}
			BattleStatisticDialog dialog = Main.Instance.GuiManager.ShowDialog<BattleStatisticDialog>();
			dialog.Init(_currentOpponent.ReplayId, true);
			dialog.HideHomeButton();
		}
	}
}
