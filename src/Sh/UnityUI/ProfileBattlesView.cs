/*
 * Renders the battles section of a profile from IProfileBattlesData. It shows PvP success counts,
 * slots for top spells and portraits for top fighters (each with an empty-state label), an
 * aggression icon loaded asynchronously, and an efficiency bar with a marker placed at the edge of
 * the fill. The info button is hidden while taking screenshots. When clicked, it opens a tooltip
 * that explains efficiency using the kills-and-deaths history length from the profile settings.
 */
using Sh.ResourceLoading.Icons;
using Sh.UnityUI.Dialogs.SpellFactories;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ProfileBattlesView : ProfileView<IProfileBattlesData>
	{
		[Header("PVP")]
		[SerializeField] private Text _successfulPvpAttacksLabel;
		[SerializeField] private Text _successfulPvpDefencesLabel;

		[Header("Aggression")]
		[SerializeField] private Image _aggressionImage;
		[SerializeField] private Text _aggressionDescriptionLabel;

		[Header("Spells")]
		[SerializeField] private RectTransform _topSpellsTransform;
		[SerializeField] private SpellFactoryUISlot _spellSlotPrefab;
		[SerializeField] private Text _topSpellsEmptyLabel;
		
		[Header("Fighters")]
		[SerializeField] private RectTransform _topFightersTransform;
		[SerializeField] private Image _fighterPrefab;
		[SerializeField] private Text _topFightersEmptyLabel;

		[Header("Efficiency")]
		[SerializeField] private GameObject _infoButton;
		[SerializeField] private RectTransform _efficiencyInfoTransform;
		[SerializeField] private Image _efficiencyProgressImage;
		[SerializeField] private RectTransform _progress;
		[SerializeField] private RectTransform _background;

		public override void SetScreenshotItemsState(bool isActive)
		{
			_infoButton.gameObject.SetActive(isActive);
		}

		protected override IProfileBattlesData GetData(ProfileData data)
		{
			return data.Battles;
		}

		protected override void Init()
		{
			InitPvpActivity();
			InitSpells();
			InitFighters();
			InitAggression();
			InitEfficiency();
		}

		private void InitPvpActivity()
		{
			_successfulPvpAttacksLabel.text = Localization.Get("LID.Profile.Battles.SuccessfulPvpAttacksCount", StringUtils.FormatInt(Data.SuccessfulPvpAttacksCount));
			_successfulPvpDefencesLabel.text = Localization.Get("LID.Profile.Battles.SuccessfulPvpDefencesCount", StringUtils.FormatInt(Data.SuccessfulPvpDefencesCount));
		}

		private void InitSpells()
		{
			// Each call adds new slots under the container without removing any that are already
			// there.
			foreach (var spell in Data.TopSpells)
			{
				var spellSlot = Instantiate(_spellSlotPrefab, _topSpellsTransform, false);
				spellSlot.InitAsInfo(DataHelper.Spells.GetSpell(spell), false, false);
			}
			// The empty label is shown only when the list has no spells.
			_topSpellsEmptyLabel.gameObject.SetActive(Data.TopSpells.Count == 0);
		}

		private void InitFighters()
		{
			foreach (var fighter in Data.TopFighters)
			{
				// Copies take the prefab's active state, so each portrait is activated explicitly.
				var battlerPortret = Instantiate(_fighterPrefab, _topFightersTransform, false);
				battlerPortret.gameObject.SetActive(true);

				// Fighter entries are battle class names, used directly as keys for sprite lookup.
				battlerPortret.sprite = Main.Instance.SpriteStorages.BattleClasses.GetSprite(fighter);
			}
			_topFightersEmptyLabel.gameObject.SetActive(Data.TopFighters.Count == 0);
		}

		private void InitAggression()
		{
			// The callback reveals the image and sizes it to the loaded sprite only after loading
			// completes; the description text is set right away.
			RawIconLoader.Load(_aggressionImage, Data.AggressionIcon, () => {
				_aggressionImage.gameObject.SetActive(true);
				_aggressionImage.SetNativeSize();
			});
			_aggressionDescriptionLabel.text = Data.AggressionLocalizedName;
		}

		private void InitEfficiency()
		{
			// The fraction of the bar to fill, for example 75 / 100 = 0.75.
			var efficiency = (float) Data.CurrentEfficiency / Data.TotalEfficiency;
			// The fill is drawn by scaling X, so the fill's pivot decides which side it grows
			// from.
			_progress.transform.localScale = new Vector3(efficiency, 1, 1);
			var backgroundRect = (RectTransform) _background.transform;
			// Places the marker at the end of the fill, taking the background's anchored X as its
			// centre. Example: centre 0, width 200 and efficiency 0.75 give 0 + 150 − 100 = 50.
			var efIndicatorShift = backgroundRect.anchoredPosition.x + (backgroundRect.rect.width * efficiency) - backgroundRect.rect.width / 2;
			var efficiencyProgressPosition = (RectTransform) _efficiencyProgressImage.transform;
			Vector3 efficiencyProgressLocalPosition = efficiencyProgressPosition.anchoredPosition;
			// Only X changes; Y and Z keep their current values.
			_efficiencyProgressImage.GetComponent<RectTransform>().anchoredPosition = new Vector3(efIndicatorShift, efficiencyProgressLocalPosition.y, efficiencyProgressLocalPosition.z);
		}

		public void OnEfficiencyInfoClicked()
		{
			var historyMaxLength = DataHelper.Profile.KillsAndDeathsHistoryMaxLength;
			// The tooltip is shown in the enclosing GUI, anchored at the info area's world
			// position, with the arrow pointing down.
			var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), _efficiencyInfoTransform.position);
			tooltip.Init(Localization.Get("LID.Profile.Battles.Efficiency.Descr", historyMaxLength), SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
		}
	}
}
