/*
 * Shows the spell upgrade factory as a grid of its spells, each styled by lock, running-upgrade or
 * max-grade state, plus either an under-upgrade block or a status message. Init stores the room
 * and subscribes to OnChanged, so each room change hides any open tooltip and rebuilds everything
 * through Refresh. Clear, called from OnDestroy, unsubscribes. While an upgrade runs, Update
 * refreshes the progress bar and force price every frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ResourceLoading.Icons;
using Sh.Rooms.SpellFactory;
using Sh.ServerInteraction.OfflineMode.Generators;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.SpellFactories {
	public class SpellUpgradeFactoryDialog : BaseDialog {
		[Serializable]
		public class UnderUpgradeBlock {
			public Text Name;
			public Text Level;

			public AbilityDescription AbilityDescription;
			public Text ForcePrice;
			public ValueProgressBar ProgressBar;
			public SpellUpgradeFactoryUISlot Slot;
		}

		[SerializeField] Image _donaldImage;
		[SerializeField] Text _caption;

		[Space]
		[SerializeField] SpellUpgradeFactoryUISlot _slotPrefab;
		[SerializeField] RectTransform _spellsParent;

		[Space]
		[SerializeField] GameObject _hasProduction;
		[SerializeField] GameObject _noProduction;
		[SerializeField] Text _noProductionText;

		[Space]
		[SerializeField] UnderUpgradeBlock _underUpgradeBlock;

		[SerializeField] RawIconLoader _iconLoader;

		SpellUpgradeFactoryRoom _room;
		SpellFactoryInfoTooltip _currentTooltip;

		protected void Awake() {
			_iconLoader.Load(_donaldImage, delegate { _donaldImage.gameObject.SetActive(true); }, "DonaldSmall");
		}

		protected void OnDestroy() {
			Clear();
		}

		public void Init(SpellUpgradeFactoryRoom room)
		{
			_room = room;
			_room.OnChanged.Add(OnSomethingChanged);
			Refresh();
		}

		/// <summary>
		/// Comparison for List.Sort that puts lower FactoryRoomGrade first and breaks ties by
		/// ascending Id, so a spell with grade 1 and id 9 sorts before one with grade 2 and id 5.
		/// SpellUpgradeRoomUpgradeDialog also uses it.
		/// </summary>
		public static int SortSpells(Spell a, Spell b)
		{
			int gradeA = a.FactoryRoomGrade;
			int gradeB = b.FactoryRoomGrade;
			if (gradeA != gradeB)
			{
				return gradeA < gradeB ? -1 : 1;
			}

			return a.Id - b.Id;
		}

		void Refresh()
		{
			// Refresh runs again on every room change, so old slots are removed first to avoid
			// duplicates.
			_spellsParent.DestroyChildren();

			List<Spell> spells = DataHelper.Spells.GetSpellsForUpgradeFactory(_room.BaseArticle.Id);
			spells.Sort(SortSpells);
			foreach (Spell spell in spells)
			{
				SpellUpgradeFactoryUISlot uiSlot = Instantiate(_slotPrefab);

				SpellUpgradeFactoryUISlot.ViewType viewType;
				string text;
				bool showCounter = false;
				// The checks run in order and only the first match counts. A spell locked in the
				// production room therefore shows transparent with no counter, even while an
				// upgrade is running.
				if (!_room.IsSpellUnlockedInProductionRoom(spell))
				{
					viewType = SpellUpgradeFactoryUISlot.ViewType.Transparent;
					text = null;
				}
				else if (_room.IsUpgradingNow() && spell.Id != _room.GetCurrentUpgrade().SpellId)
				{
					viewType = SpellUpgradeFactoryUISlot.ViewType.Desaturated;
					text = null;
					showCounter = true;
				}
				else if (!_room.SpellHasNextGrade(spell))
				{
					viewType = SpellUpgradeFactoryUISlot.ViewType.Normal;
					text = Localization.Get("LID.SpellUpgradeFactoryDialog.MaximumLevel.Short");
					showCounter = true;
				}
				else if (!_room.IsSpellUnlockedForUpgrade(spell))
				{
					viewType = SpellUpgradeFactoryUISlot.ViewType.Desaturated;
					text = _room.GetSpellLockedReason(spell);
					showCounter = true;
				}
				else
				{
					viewType = SpellUpgradeFactoryUISlot.ViewType.Normal;
					text = null;
					showCounter = true;
				}

				Spell spellCopy = spell;
				uiSlot.Init(spell, viewType, text, delegate { OnSpellClick(spellCopy); }, showCounter, _room.GetSpellGrade(spell));
				uiSlot.transform.SetParent(_spellsParent, false);
			}

			_caption.text = _room.IsUpgradingNow() ? Localization.Get("LID.SpellUpgradeFactoryDialog.UnderUpgrade") : Localization.Get(_room.BaseArticle.Name);

			_hasProduction.SetActive(_room.IsUpgradingNow());
			_noProduction.SetActive(!_room.IsUpgradingNow());
			if (_room.IsUpgradingNow())
			{
				// The block shows the spell's current grade from the room, and the ability
				// description is generated for that grade.
				Spell production = DataHelper.Spells.GetSpell(_room.GetCurrentUpgrade().SpellId);
				int grade = _room.GetSpellGrade(production);

				var ability = DataHelper.AbilityData.GetAbilityById(production.AbilityId);
				AbilityEntry description = OfflineDataGenerator.GenerateAbilityEntry(ability, grade, GeneratorStrategy.Random);
				_underUpgradeBlock.AbilityDescription.InitForUpgrade(description, grade);
				_underUpgradeBlock.Name.text = Localization.Get(production.Name);
				_underUpgradeBlock.Level.text = Localization.Get("LID.SpellUpgradeFactoryDialog.UnderUpgradeShortLevel", grade);
				_underUpgradeBlock.Slot.Init(production, SpellUpgradeFactoryUISlot.ViewType.Normal, null, null, false, 0);
				UpdateProgressBar();
			}
			else
			{
				// These flags summarize all spells. The first is set by any spell that can be
				// upgraded now, the second by a spell that has a next grade but is not unlocked
				// for upgrade, the third by a spell still locked in the production room. Maxed
				// spells set none of them.
				bool haveSpellsForAll = false;
				bool haveSpellsForNone = false;
				bool needRoomUpgrade = false;
				foreach (Spell spell in spells)
				{
					if (!_room.IsSpellUnlockedInProductionRoom(spell))
					{
						needRoomUpgrade = true;
						continue;
					}

					if (!_room.SpellHasNextGrade(spell))
					{
						continue;
					}

					if (_room.IsSpellUnlockedForUpgrade(spell))
					{
						haveSpellsForAll = true;
					}
					else
					{
						haveSpellsForNone = true;
					}
				}
				
				string message;
				// The message follows a priority order. An upgradable spell wins, then spells
				// blocked for upgrade, then the locked reason of a spell locked in the production
				// room. Only when none of these apply are all spells at maximum.
				if (haveSpellsForAll)
				{
					message = Localization.Get("LID.SpellUpgradeFactoryDialog.ChooseSpell");
				}
				else if (haveSpellsForNone)
				{
					message = Localization.Get("LID.SpellUpgradeFactoryDialog.UpgradeRoom");
				}
				else if (needRoomUpgrade)
				{
					// This list is unsorted, so the reason comes from the first locked spell in
					// the data helper's order.
					Spell shortestSpell = DataHelper.Spells.GetSpellsForUpgradeFactory(_room.BaseArticle.Id).FirstOrDefault(spell => !_room.IsSpellUnlockedInProductionRoom(spell));
					message = _room.GetSpellLockedReason(shortestSpell);
				}
				else
				{
					message = Localization.Get("LID.SpellUpgradeFactoryDialog.AllAtMaximum");
				}

				_noProductionText.text = message;
			}
		}

		void UpdateProgressBar()
		{
			_underUpgradeBlock.ForcePrice.text = _room.GetDiamondsToForce().FormatInt();
			int fullTime = _room.GetRealFullUpgradeTime();
			// The bar shows elapsed time: with a full time of 100 and 30 left, it shows 70 of 100.
			_underUpgradeBlock.ProgressBar.SetProgress(fullTime, fullTime - _room.GetRealLeftUpgradeTime());
		}

		void OnSpellClick(Spell spell)
		{
			bool showWarning = false;
			string warningMessage = null;
			// Locked and maxed spells only get a message. Any other spell opens the upgrade
			// tooltip, which is kept so a room change can hide it.
			if (!_room.IsSpellUnlockedInProductionRoom(spell))
			{
				showWarning = true;
				warningMessage = _room.GetSpellLockedReason(spell);
			}
			else if (!_room.SpellHasNextGrade(spell))
			{
				showWarning = true;
				warningMessage = Localization.Get("LID.SpellUpgradeFactoryDialog.MaximumLevel.Long");
			}

			if (showWarning)
			{
				Main.Instance.GuiManager.ShowMessage(warningMessage);
				return;
			}

			_currentTooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryInfoTooltip>(this, Vector3.zero);
			_currentTooltip.InitForUpgrade(spell, _room);
			_currentTooltip.ShowInCenter(this.GetComponent<RectTransform>());
		}

		void Clear()
		{
			if (_room != null)
			{
				_room.OnChanged.Remove(OnSomethingChanged);
				_room = null;
			}
		}

		void OnSomethingChanged()
		{
			if (_currentTooltip != null)
			{
				// The tooltip is hidden only if its game object still exists, and the reference is
				// cleared either way before the rebuild.
				if (_currentTooltip.gameObject != null)
				{
					_currentTooltip.Hide();
				}

				_currentTooltip = null;
			}

			Refresh();
		}

		public void OnForceUpgradeClick()
		{
			_room.ForceUpgrade();
		}

		protected void Update()
		{
			if (_room.IsUpgradingNow())
			{
				UpdateProgressBar();
			}
		}
	}
}
