/*
 * Shows one tourney pairing at a time: the player's squad against one opponent, taken from an
 * IDataProvider that holds the list of opponents and the current position in it. Init builds the
 * shared battle info panel. Init and the next and previous handlers each ask the provider for
 * fresh data and pass it to Refresh, which redraws the state banners, both squads, the defender's
 * details and the position indicator. Fake Unit objects built for the slots are cached across
 * refreshes and destroyed with the dialog; the attacker's go in one list and each defender's are
 * stored under its position. Init must run before any other handler, because it sets the panel and
 * the provider they use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

using Scripts.UnityUI.Dialogs.Clans;

using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using Sh.ServerInteraction.OfflineMode;
using static Sh.Session;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.BattleInfo;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.UnityUI.Dialogs.Heroes;
using Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui;
using Sh.UnityUI.Tooltips;
using Sh.Units;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;
using HeroMainDialog = Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;

namespace Sh.UnityUI.Dialogs.Tourney
{
	public class TourneyBattleInfoDialog : BaseDialog
	{
		/// <summary>
		/// The dialog re-reads GetData after each StepBack or StepForward, so the provider must
		/// have updated its current position by the time the step call returns.
		/// </summary>
		public interface IDataProvider
		{
			TourneyDialogBattleData GetData();

			void StepBack();

			void StepForward();

			int GetCurrentPosition();
			int GetTotalPositions();

			void AttackButtonClick();

			ITooltipCharacterInfo GetTooltipCharacterInfo();
		}

		public enum TourneyBattleState
		{
			TourneyActive = 0,
			PhaseEnding   = 1,
			BattleWin     = 2,
			BattleLose    = 3,
			TourneyEnd    = 4
		}

		[SerializeField]
		private GameObject _rewardObject;

		[SerializeField]
		private GameObject _winObject;
		[SerializeField]
		private GameObject _loseObject;
		[SerializeField]
		private GameObject _touneyEndObject;

		[SerializeField]
		private Text _rewardText;
		[SerializeField]
		private Text _attackerPosition;
		[SerializeField]
		private Text _defenderPosition;
		[SerializeField]
		private Text _defenderLevel;
		[SerializeField]
		private Text _defenderName;
		[SerializeField]
		private Text _defenderClanName;
		[SerializeField]
		private RectTransform _defenderClanIconParent;
		[SerializeField]
		private ClanEmblemView _clanEmblemPrefab;
		[SerializeField]
		private Desaturation _attackButtonDesaturation;

		[SerializeField]
		private UnitWarriorSlot _unitSlotPrefab;
		[SerializeField]
		private HeroSlotView _heroSlotPrefab;
		[SerializeField]
		private RectTransform _battleInfoBattleContainer;
		[SerializeField]
		private BattleInfoPanel _battleInfoPanelPrefab;
		[SerializeField]
		private SelectUnitPoint[] _points;

		[SerializeField]
		private RectTransform _infoRect;

		private BattleInfoPanel _battleInfoPanel;

		private readonly List<Unit> _attackerUnits = new List<Unit>();
		/// <summary>
		/// Keyed by DefenderPosition, so each opponent keeps its own units while the player steps
		/// back and forth between opponents.
		/// </summary>
		private readonly Dictionary<int, List<Unit>> _opponentsUnits = new Dictionary<int, List<Unit>>();

		private const string EmptyClanIconColor = "#C1C1C1";

		private int _selectedPointIndex;

		private IDataProvider _dataProvider;

		private UnitInfoDialog _unitInfoDialog;

		public struct TourneyDialogBattleData
		{
			public BattleSquad  Attacker;
			public int          AttackerPosition;
			public BattleSquad  Defender;
			public int          DefenderPosition;
			public int          DefenderLevel;
			public string       DefenderName;
			public ClanInfo     DefenderClan;
			public TourneyBattleState   State;
			public IntRange     Reward;
		}

		public void Init(IDataProvider dataProvider, ITourneyDialogStatePanel statePanelOrigin)
		{
			// The panel is created once here and reused by every later Refresh.
			_battleInfoPanel = Instantiate(_battleInfoPanelPrefab);
			_battleInfoPanel.transform.SetParent(_battleInfoBattleContainer, false);

			_battleInfoPanel.IsShowOnlyDefenderUnits = true;

			_dataProvider = dataProvider;

			RectTransform statePanelSafe = statePanelOrigin.CloneView(transform);

			// Moving the cloned state panel to the first sibling makes Unity UI draw it behind the
			// dialog's other children.
			statePanelSafe.SetAsFirstSibling();

			var data = _dataProvider.GetData();
			Refresh(data);
		}


		public void OnNextclick()
		{
			_dataProvider.StepForward();

			var data = _dataProvider.GetData();
			Refresh(data);
		}

		public void OnPrevClick()
		{
			_dataProvider.StepBack();

			var data = _dataProvider.GetData();
			Refresh(data);
		}

		public void OnAttackClick()
		{
			_dataProvider.AttackButtonClick();
		}


		/// <summary>
		/// Every banner is hidden first, and the state switch turns at most one back on, so a
		/// banner from the previous position never stays visible.
		/// </summary>
		private void Refresh(TourneyDialogBattleData battleData)
		{
			_rewardObject.gameObject.SetActive(false);
			_winObject.gameObject.SetActive(false);
			_loseObject.gameObject.SetActive(false);
			_touneyEndObject.gameObject.SetActive(false);

			_battleInfoPanel.Attacker.SetTitle(string.Empty);
			_battleInfoPanel.Defender.SetTitle(string.Empty);

			// The attack button looks active only in TourneyActive; PhaseEnding still shows the
			// reward but greys out the button.
			_attackButtonDesaturation.SetDesaturate(battleData.State != TourneyBattleState.TourneyActive);

			switch (battleData.State)
			{
				case TourneyBattleState.TourneyActive:
				case TourneyBattleState.PhaseEnding:
					_rewardObject.gameObject.SetActive(true);
					// For a reward range with Min 10 and Max 25 the text reads "10-25".
					_rewardText.text = string.Format("{0}-{1}", battleData.Reward.Min, battleData.Reward.Max);
					break;

				case TourneyBattleState.BattleWin:
					_winObject.gameObject.SetActive(true);
					break;

				case TourneyBattleState.BattleLose:
					_loseObject.gameObject.SetActive(true);
					break;

				case TourneyBattleState.TourneyEnd:
					_touneyEndObject.gameObject.SetActive(true);
					break;

				default:
					// An unknown state only logs, which leaves all four banners hidden.
					Logger.Error("TourneyBattleInfoDialog.Refresh");
					break;
			}

			_battleInfoPanel.HideTabs();

			// ATTACKER UNITS
			{
				List<Transform> visuals = new List<Transform>();
				if (battleData.Attacker.HasHero())
				{
					var slot = Instantiate(_heroSlotPrefab);
					DefaultHeroSlotViewModel viewModel = new DefaultHeroSlotViewModel(battleData.Attacker.GetHero(), HeroSlotGeometryType.BattleInfoPanel);
					viewModel.SetOpenFriendlyImmutableDialogOnClickHandler();
					slot.SetViewModel(viewModel);

					visuals.Add(slot.transform);
				}
				foreach (var entry in battleData.Attacker.GetUnits())
				{
					// A fake unit is built only the first time an Id is seen, so repeated
					// refreshes and duplicate Ids in the squad reuse one Unit object; new slot
					// views are still instantiated on every refresh.
					if (_attackerUnits.All(u => u.Id != entry.Id))
					{
						var unit = OfflineUnitGenerator.CreateFakeUnit(entry, battleData.Attacker.CreateScaledUnitStatsModifierContainer());
						_attackerUnits.Add(unit);
					}
					Unit foundUnit = _attackerUnits.First(u => u.Id == entry.Id);
					var visual = Instantiate(_unitSlotPrefab);
					visuals.Add(visual.transform);
					// The first click opens the unit info dialog, and later clicks reuse it until
					// Hide or OnDestroy clears the field. The dialog is given the whole cached
					// attacker list, which can hold units from every attacker squad shown so far.
					visual.InitwithClickHandler(foundUnit, false, false, (x) => {
						if (_unitInfoDialog == null)
						{
							_unitInfoDialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
						}
						_unitInfoDialog.InitOnlyView(x, false, _attackerUnits);
					});
				}
				_battleInfoPanel.Attacker.SetUnits(visuals);
			}

			_battleInfoPanel.Attacker.SetPower(battleData.Attacker.GetPower());
			_attackerPosition.text = Localization.Get("LID.TourneyParticipantDialog.Place$1", battleData.AttackerPosition);

			// DEFENDER UNITS
			{
				List<Transform> visuals = new List<Transform>();
				if (!_opponentsUnits.ContainsKey(battleData.DefenderPosition))
				{
					_opponentsUnits[battleData.DefenderPosition] = new List<Unit>();
				}

				if (battleData.Defender.HasHero())
				{
					var slot = Instantiate(_heroSlotPrefab);
					DefaultHeroSlotViewModel viewModel = new DefaultHeroSlotViewModel(battleData.Defender.GetHero(), HeroSlotGeometryType.BattleInfoPanel);
					viewModel.SetOpenEnemyImmutableDialogOnClickHandler(HeroMainDialog.DefaultHeroDialogOwnerViewModel.Create(battleData.DefenderName, battleData.DefenderClan));
					slot.SetViewModel(viewModel);

					visuals.Add(slot.transform);
				}
				foreach (var entry in battleData.Defender.GetUnits())
				{
					if (!_opponentsUnits.ContainsKey(battleData.DefenderPosition))
					{
						_opponentsUnits[battleData.DefenderPosition] = new List<Unit>();
					}
					// This uses the same caching as the attacker, but per defender position, so a
					// unit Id seen at two positions gets two separate Unit objects, each built
					// with that defender's scaled stats.
					if (_opponentsUnits[battleData.DefenderPosition].All(u => u.Id != entry.Id))
					{
						var unit = OfflineUnitGenerator.CreateFakeUnit(entry, battleData.Defender.CreateScaledUnitStatsModifierContainer());
						_opponentsUnits[battleData.DefenderPosition].Add(unit);
					}
					Unit foundUnit = _opponentsUnits[battleData.DefenderPosition].First(u => u.Id == entry.Id);
					var visual = Instantiate(_unitSlotPrefab);
					visuals.Add(visual.transform);
					// battleData is a struct captured by the closure, so a click always opens the
					// unit list of the defender position that was current when this slot was
					// built.
					visual.InitwithClickHandler(foundUnit, false, false, (x) => {
						if (_unitInfoDialog == null)
						{
							_unitInfoDialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
						}
						_unitInfoDialog.InitOnlyView(x, false, _opponentsUnits[battleData.DefenderPosition]);
					});
				}
				_battleInfoPanel.Defender.SetUnits(visuals);
			}

			_battleInfoPanel.Defender.SetPower(battleData.Defender.GetPower());
			_defenderClanName.text = battleData.DefenderClan != null ? battleData.DefenderClan.Name : Localization.Get("LID.Clans.EmptyClan");
			// Old emblem children are removed first, so exactly one emblem remains. Without a
			// clan, the emblem gets a null standard and the grey EmptyClanIconColor.
			UIUtils.DestroyChildren(_defenderClanIconParent);
			var emblemView = Instantiate(_clanEmblemPrefab, _defenderClanIconParent, false);
			emblemView.Init(battleData.DefenderClan != null ? battleData.DefenderClan.Standard : null, EmptyClanIconColor);
			_defenderLevel.text = battleData.DefenderLevel.ToString();
			_defenderName.text = battleData.DefenderName;
			_defenderPosition.text = Localization.Get("LID.TourneyParticipantDialog.Place$1", battleData.DefenderPosition);

			UpdatePoints();
		}

		/// <summary>
		/// Lights exactly one indicator point. Positions 1 and 2 map to the first two points, the
		/// last two positions map to the last two points, and every position in between maps to the
		/// middle point. For example, with 5 points and 10 positions, position 9 selects index 3
		/// and position 5 selects index 2. The checks for the first two positions run first, so
		/// with 2 positions, position 2 selects index 1.
		/// </summary>
		private void UpdatePoints()
		{
			var position = _dataProvider.GetCurrentPosition();
			var totalPositions = _dataProvider.GetTotalPositions();
			for (int i = 0; i < _points.Length; i++)
			{
				_points[i].SetSelected(false);
			}
			if (position == 1)
			{
				_points[0].SetSelected(true);
			}
			else if (position == 2)
			{
				_points[1].SetSelected(true);
			}
			else if (totalPositions - position == 1)
			{
				_points[_points.Length - 2].SetSelected(true);
			}
			else if (totalPositions - position == 0)
			{
				_points[_points.Length - 1].SetSelected(true);
			}
			else
			{
				_points[_points.Length / 2].SetSelected(true);
			}
		}

		/// <summary>
		/// The unit info dialog is closed before this dialog hides, so it does not stay open after
		/// this dialog is gone.
		/// </summary>
		public override void Hide(bool immediate = false)
		{
			DestroyUnitInfoDialog();
			base.Hide(immediate);
		}

		protected void OnDestroy()
		{
			foreach (var unit in _attackerUnits)
			{
				// Unity objects that are already destroyed compare equal to null, so they are
				// skipped instead of being destroyed again.
				if (unit == null)
				{
					continue;
				}
				Destroy(unit.gameObject);
			}

			_attackerUnits.Clear();

			foreach (var units in _opponentsUnits.Values)
			{
				foreach (var unit in units)
				{
					if (unit == null)
					{
						continue;
					}
					Destroy(unit.gameObject);
				}

				units.Clear();
			}

			_opponentsUnits.Clear();

			DestroyUnitInfoDialog();
		}

		private void DestroyUnitInfoDialog()
		{
			if (_unitInfoDialog != null)
			{
				_unitInfoDialog.Hide(true);
				_unitInfoDialog = null;
			}
		}

		public void OnCharacterInfoClick()
		{
			var context = CreateTooltipContext();

			// The tooltip opens only when the context has at least one button; the Visit button is
			// removed before it is shown.
			if (context.HasButtons())
			{
				context.HideButtonByType(CharacterTooltipContext.ButtonType.Visit);
				CharacterTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), _infoRect.position);
				tooltip.Init(context);
			}
		}

		private CharacterTooltipContext CreateTooltipContext()
		{
			var context = new CharacterTooltipContext(CharacterTooltipContext.Type.Default, _dataProvider.GetTooltipCharacterInfo());
			context.SetHideAllDialogsOnAboutClan(false);

			return context;
		}
	}
}
