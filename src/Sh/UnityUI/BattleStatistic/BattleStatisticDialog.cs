/*
 * Shows the statistics screen for one battle, in two steps. The first Init clears both player
 * panels, shows the loading indicator and requests the statistics for a replay id. It also records
 * which side the local player fought on. The second Init fills the dialog once the initial state
 * and the statistics are available. It sets a clan-war layout, hands each side's entry to a player
 * panel and builds the spell slots. Because the second Init reads the side flag, the first Init
 * should run before it, or the flag keeps its default of true.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ServerInteraction;
using static Sh.ServerInteraction.AttackLogCommand;
using Sh.Settings;
using Sh.Units.Power;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.BattleStatistic
{
	public class BattleStatisticDialog : BaseDialog
	{
		[SerializeField] private BattleStatisticPlayerView _attacker;
		[SerializeField] private BattleStatisticPlayerView _defender;

		[SerializeField] private IconWithTooltip _spellSlot;
		[SerializeField] private RectTransform _spellContainer;
		[SerializeField] private ScrollRect _spellScroll;
		[SerializeField] private RectTransform _infoButtonTransform;
		[SerializeField] private Text _spellsText;

		[SerializeField] private Button _homeButton;
		[SerializeField] private GameObject _throbber;
		[SerializeField] private GameObject _emptyStatisticMessage;

		[SerializeField] private LayoutGroup _buttonsLayout;
		[SerializeField] private GameObject[] _scrollLimiters;

		/// <summary>
		/// Set by the first Init. It decides whether the local player's own entry or the defender
		/// entry goes into the _attacker panel.
		/// </summary>
		private bool _isIAmAttacker = true;

		#region Show

		internal void Init(long replayId, bool isIAmAttacker = true)
		{
			_isIAmAttacker = isIAmAttacker;

			_attacker.ResetPlayerInfo();
			_defender.ResetPlayerInfo();
			_throbber.SetActive(true);
			_spellsText.gameObject.SetActive(false);
			_emptyStatisticMessage.SetActive(false);

			BattleHistory.GetBattleStatistic(replayId);
		}

		internal void Init(BattleInitialState initialState, ClientBattleStatistic data)
		{
			_throbber.SetActive(false);

			// If either input is missing, the dialog shows only the empty-statistics message. Both
			// panels keep the blank state left by ResetPlayerInfo.
			if (initialState == null || data == null)
			{
				_emptyStatisticMessage.SetActive(true);
				return;
			}

			// Clan battles turn on every scroll limiter and centre the buttons. All other battle
			// types turn the limiters off and align the buttons to the right.
			var isClanWarLayout = initialState.BattleType == BattleType.CLAN_BATTLE_TYPE;
			foreach (var scrollLimiter in _scrollLimiters)
			{
				scrollLimiter.SetActive(isClanWarLayout);
			}

			_buttonsLayout.childAlignment = isClanWarLayout ? TextAnchor.MiddleCenter : TextAnchor.MiddleRight;
			
			_emptyStatisticMessage.SetActive(false);
			// The _attacker panel always gets the local player's side and the _defender panel the
			// other side. The isAttacker flag tells each panel which battle role its side had.
			var attacker = data.GetAttackerStatsForId(Game.Id);

			_attacker.Init(initialState, _isIAmAttacker ? attacker : data.Defender, _isIAmAttacker);
			_defender.Init(initialState, _isIAmAttacker ? data.Defender : attacker, !_isIAmAttacker);

			// Spells always come from the entry looked up by Game.Id, whichever role the local
			// player had.
			InitSpells(attacker.SpellUsagesList);
		}

		public void HideHomeButton()
		{
			_homeButton.gameObject.SetActive(false);
		}

		/// <summary>
		/// Builds one slot per distinct AbilityId and counts the uses of each. For example, usages
		/// 5, 5, 7 give two slots: ability 5 shows "x2" and ability 7 shows no count. The spells
		/// header appears only when the list is not empty. Scrolling turns on only above eight
		/// distinct slots.
		/// </summary>
		private void InitSpells(ReadOnlyCollection<ClientBattleStatistic.Types.BattleStatisticSpellUsage> spellsList)
		{
			_spellsText.gameObject.SetActive(spellsList.Count > 0);

			var spellObjects = new Dictionary<int, IconWithTooltip>();
			var spellCounter = new Dictionary<int, int>();
			foreach (var usage in spellsList)
			{
				if (!spellObjects.ContainsKey(usage.AbilityId))
				{
					var spellObject = CreateSpellObject(usage);
					spellObjects.Add(usage.AbilityId, spellObject);
					spellCounter.Add(usage.AbilityId, 0);
				}

				spellCounter[usage.AbilityId]++;
			}

			foreach (var pair in spellObjects)
			{
				pair.Value.SetCount(spellCounter[pair.Key] > 1 ? $"x{spellCounter[pair.Key]}" : string.Empty);
			}

			_spellScroll.enabled = spellObjects.Count > 8;
		}

		/// <summary>
		/// The source type picks the lookup table: portal and crusade-purchased spells have their
		/// own tables, and every other source uses the general spell table. The slot is parented
		/// without keeping its world position, and its scale is reset to one.
		/// </summary>
		private IconWithTooltip CreateSpellObject(ClientBattleStatistic.Types.BattleStatisticSpellUsage spellUsage)
		{
			var spellObject = Instantiate(_spellSlot);

			string spellIcon, spellName;
			switch (spellUsage.SourceType)
			{
				case BattleObject.Types.AbilitySourceType.PORTAL:
					var portalSpell = DataHelper.Spells.GetPortalSpellByAbilityId(spellUsage.AbilityId);
					spellIcon = portalSpell.Icon;
					spellName = portalSpell.Name;
					break;
				case BattleObject.Types.AbilitySourceType.CRUSADE_PURCHASED:
					var crusadeSpell = DataHelper.Spells.GetCrusadeSpellByAbilityId(spellUsage.AbilityId);
					spellIcon = crusadeSpell.Icon;
					spellName = crusadeSpell.Name;
					break;
				default:
					var spell = DataHelper.Spells.GetSpellByAbilityId(spellUsage.AbilityId);
					spellIcon = spell.Icon;
					spellName = spell.Name;
					break;
			}

			spellObject.Init(spellIcon, spellName, true);

			spellObject.transform.SetParent(_spellContainer, false);
			spellObject.transform.localScale = Vector3.one;

			return spellObject;
		}

		#endregion

		/// <summary>
		/// Returning false means a click outside the dialog does not close it.
		/// </summary>
		public override bool ShouldBeClosedByClickOutside()
		{
			return false;
		}

		public void OnBackButtonClick()
		{
			Hide(false);
		}

		/// <summary>
		/// Hides the dialog first, then reloads the scene with the return-from-battle reason.
		/// </summary>
		public void OnHomeButtonClick()
		{
			Hide(false);
			Main.Instance.SceneController.Reload(ReloadReason.ReturnFromBattle);
		}

		public void OnInfoButtonClick()
		{
			Main.Instance.GuiManager.ShowTooltip<BattleStatisticTooltip>(this, _infoButtonTransform.position);
		}

		public void OnAttackerPowerInfoClick()
		{
			// The tooltip is anchored at this panel's power button. The text calls it the local
			// player's power, since this panel always shows the local side.
			var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), _attacker.PowerButtonPosition);
			tooltip.Init(Localization.Get("LID.YourPowerHint"), SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
		}

		public void OnDefenderPowerInfoClick()
		{
			var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), _defender.PowerButtonPosition);
			tooltip.Init(Localization.Get("LID.EnemiesPowerHint"), SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
		}
	}
}
