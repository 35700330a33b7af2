/*
 * Fills one portal level card from a PortalLevel: lock, background, name, completion count,
 * rewards and required mobs. Init builds reward and mob children by appending them, so Clear must
 * run before the slot is filled again, or the old children stay. Refresh only updates the
 * completion count on the same level. InitForProfile runs Init and then hides most parts, and its
 * flag turns both click handlers into no-ops.
 */
using System.Linq;
using Sh.Portal;
using Sh.Settings;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;
using PortalLevel = Sh.Portal.PortalLevel;

namespace Sh.UnityUI.Portal
{
	public class PortalLevelSlot : CarouselItem<PortalLevel>
	{
#pragma warning disable 0649
		[SerializeField] private Image _levelBackgroundImage;
		[SerializeField] private ResourceLoading.Icons.RawIconLoader _iconLoader;
		[SerializeField] private RectTransform _mobsContainer;
		[SerializeField] private PortalMobSlot _mobSlot;
		[SerializeField] private Text _waveLevelLabel;
		[SerializeField] private Text _levelCompleteCountDescriptionLabel;
		[SerializeField] private Text _levelCompleteCountLabel;
		[SerializeField] private Image _lockImage;
		[SerializeField] private RectTransform _rewardLayout;
		[SerializeField] private Image _delimiterImage;
		[SerializeField] private Button _levelCompleteButton;
		[SerializeField] private Text _rewardDescriptionLabel;
		
		[SerializeField] private GameObject _completedRewardDecorator;
#pragma warning restore 0649

		/// <summary>
		/// Set only by InitForProfile and never reset, so a profile card stays inert for the life
		/// of the component.
		/// </summary>
		private bool _isForProfile;

		public override PortalLevel Data { get; protected set; }

		public override void Init(PortalLevel data)
		{
			Data = data;

			name = Data.GameObjectName;
			_levelCompleteButton.gameObject.name = string.Format("LevelCompleteLabel{0}", Data.GameObjectName);
			_lockImage.gameObject.SetActive(!data.IsOpened);
			_levelBackgroundImage.gameObject.SetActive(false);
			// The background stays hidden until the loader's callback runs, so nothing shows while
			// the sprite is loading.
			_iconLoader.Load(_levelBackgroundImage, () => _levelBackgroundImage.gameObject.SetActive(true), data.BackgroundSprite);
			_waveLevelLabel.text = data.LevelNameLocalized;

			_levelCompleteCountLabel.text = StringUtils.FormatInt(data.CompletedCount);
			// The wins button shows only for counts from 1 up to the visibility limit; with a
			// limit of 10, a count of 5 shows it, while 0 or 11 hide it.
			_levelCompleteButton.gameObject.SetActive(data.CompletedCount > 0 && !(data.CompletedCount > DataHelper.Portal.GetLevelMaxVisibilityCompleteCount()));
			_delimiterImage.gameObject.SetActive(!data.IsLastWave);

			// Additional rewards are built and desaturated first, and the ordinary rewards are
			// appended afterwards, so only the additional ones get the completed look.
			var rewards = RewardSlotGenerator.CreateRewards(data.AdditionalRewards);
			
			if (data.IsCompleted)
			{
				foreach (var reward in rewards)
				{
					DecorateCompletedRewardSlot(reward);
				}
			}
			
			rewards.AddRange(RewardSlotGenerator.CreateRewards(data.Rewards));
				
			// The soul multiplier is applied to the combined list, so it covers both additional
			// and ordinary rewards.
			RewardSlotGenerator.AddResourceMultiplier(rewards, ResourceType.SOUL, Main.Instance.Session.TravelMap.Portal.GetCurrentSoulModifier(), false);

			// A hero soul slot is added only when a hero exists and has a SOUL bonus above zero.
			// Its label key depends on whether the level is already completed.
			if (Game.Instance.Location.Heroes.HasHero())
			{
				var heroBonus = Game.Instance.Location.Heroes.GetHero().GetHeroBattleResourceBonus();
				if (heroBonus.Count > 0)
				{
					var soulBonus = heroBonus.FirstOrDefault(b => b.Type == Settings.BattleResourceBonusEffect.Types.Type.SOUL);
					if (soulBonus != null && soulBonus.Bonus > 0)
					{
						RewardSlotGenerator.AddHeroBattleBonusSlot(rewards, ResourceType.SOUL, soulBonus.Bonus, false,
							Localization.Get(data.IsCompleted
								? "LID.BattleEnd.HeroBonus.PortalReceived"
								: "LID.BattleEnd.HeroBonus.Portal"));
					}
				}
			}

			foreach (var reward in rewards)
			{
				// The cast relies on RESOURCES_REWARD slots being ResourceRewardSlot instances.
				// Only SOUL resource slots get the tooltip click handler.
				if (reward.GetBuilder().GetRewardType() == Settings.Reward.Types.Type.RESOURCES_REWARD)
				{
					var resourceSlot = (ResourceRewardSlot) reward;

					if (resourceSlot.GetResourceType() == ResourceType.SOUL)
					{
						reward.CustomClickHandler += slot =>
						{
							Main.Instance.GuiManager.ShowTooltip<DarkSoulsTooltip>(GetComponentInParent<GuiBase>(), slot.transform.position);
						};
					}
				}

				// Every slot is moved under the reward layout, keeping local layout values rather
				// than world position.
				reward.transform.SetParent(_rewardLayout, false);
			}
			
			// One mob slot is created per required mob sprite, in list order.
			foreach (var s in data.RequiredMobSprites)
				{
					var mobSlot = Instantiate(_mobSlot);
					mobSlot.Init(s);
					mobSlot.transform.SetParent(_mobsContainer, false);
				}
		}

		/// <summary>
		/// Greys out a completed reward and, if a decorator prefab is assigned, overlays a copy
		/// stretched over the whole slot.
		/// </summary>
		private void DecorateCompletedRewardSlot(BaseRewardSlot slot)
		{
			Desaturation.SetEnabled(slot.gameObject, true);
			
			if (_completedRewardDecorator == null)
				return;
			var decoration = Instantiate(_completedRewardDecorator, slot.transform, false);
			decoration.GetComponent<RectTransform>().SetAnchorsToFullRect();
		}

		/// <summary>
		/// Removes the children Init created and resets the object name, so the slot can be filled
		/// with another level.
		/// </summary>
		public override void Clear()
		{
			name = "PortalWaveUnknown";
			_rewardLayout.DestroyChildren();
			_mobsContainer.DestroyChildren();
		}

		public void Refresh(PortalLevel data)
		{
			// Data for a different level is ignored, so a stale refresh cannot overwrite this
			// card.
			if (!Data.IsSame(data))
			{
				return;
			}

			Data = data;

			_levelCompleteCountLabel.text = StringUtils.FormatInt(Data.CompletedCount);
			_levelCompleteButton.gameObject.SetActive(Data.CompletedCount > 0 && !(Data.CompletedCount > DataHelper.Portal.GetLevelMaxVisibilityCompleteCount()));
		}

		public void InitForProfile(PortalLevel data)
		{
			// The flag is set before Init so it already holds when the visibility overrides below
			// run.
			_isForProfile = true;

			Init(data);

			_levelCompleteButton.gameObject.SetActive(false);
			_lockImage.gameObject.SetActive(false);
			_waveLevelLabel.gameObject.SetActive(true);
			_levelCompleteCountDescriptionLabel.gameObject.SetActive(false);
			_rewardLayout.gameObject.SetActive(false);
			_rewardDescriptionLabel.gameObject.SetActive(false);
			_levelCompleteCountLabel.gameObject.SetActive(false);
			_delimiterImage.gameObject.SetActive(false);
		}

		public void OnSlotClicked()
		{
			if (_isForProfile)
			{
				return;
			}

			// The level is recorded as last viewed only when the travel info actually opened.
			if (Main.Instance.Session.TravelMap.Portal.TryShowTravelInfo(Data))
			{
				Main.Instance.Session.TravelMap.LastViewedPortalLevel = Data;
			}
		}

		public void OnLevelWinsClicked()
		{
			if (_isForProfile)
			{
				return;
			}

			// The dialog loads the winners for this level number on its own.
			var dialog = Main.Instance.GuiManager.ShowDialog<PortalLevelWinsDialog>();
			dialog.Init(Data.Level);
		}
	}
}
