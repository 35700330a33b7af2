/*
 * Shows a resource reward as an icon with a counter. It supports several setups: a plain amount, a
 * min-max range, a soul modifier offer, a multiplier, and a hero-framed variant. The icon offsets
 * captured in Awake are the baseline that EnableCounter and the soul modifier setup shift from, so
 * Awake must run before either of them. Rarity is looked up per resource type and drives the
 * background, including when the quest state changes. Clicking opens a resource info dialog with
 * the stored type and value.
 */
using Sh.Data;
using Sh.Quests;
using Sh.ResourceLoading.Icons;
using Sh.Rewards;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ResourceRewardSlot : BaseRewardSlot
	{
		[SerializeField]
		private Image _icon;

		[SerializeField]
		private Text _multiplier;

		[SerializeField]
		private RectTransform _glow;

		[Header("Hero")]
		[SerializeField]
		private RectTransform _heroFrame;

		[SerializeField]
		private Image _heroSlotIcon;

		[SerializeField]
		private RectTransform _heroButtonRect;

		private int _resourceValue;
		private Rarity? _resourceRarity;
		private ResourceType _resourceType;

		/// <summary>
		/// These are the baseline icon offsets. Every later adjustment is computed from them, so
		/// repeated calls don't accumulate shifts.
		/// </summary>
		private Vector2 _originalIconOffsetMin;
		private Vector2 _originalIconOffsetMax;

		protected void Awake()
		{
			_originalIconOffsetMin = _icon.rectTransform.offsetMin;
			_originalIconOffsetMax = _icon.rectTransform.offsetMax;
		}

		public void Init(ResourceType type, int value)
		{
			_resourceValue = value;
			Init(type, counterText: StringUtils.FormatInt(value));
			GenerateBackground();
		}

		/// <summary>
		/// Equal bounds show a single number. Unequal bounds, such as 5 and 10, show both formatted
		/// values joined by a hyphen. _resourceValue is left untouched, so the click dialog uses
		/// whatever value was stored earlier.
		/// </summary>
		public void InitRange(ResourceType type, int countMin, int countMax)
		{
			var counterText = (countMin == countMax)
				? StringUtils.FormatInt(countMin)
				: $"{StringUtils.FormatInt(countMin)}-{StringUtils.FormatInt(countMax)}";
			Init(type, counterText);
			GenerateBackground();
		}
		
		private void GenerateBackground()
		{
			// Reads _resourceRarity, so the private Init must set the type and rarity before this
			// runs.
			GenerateBackground(SlotColorType.Resources, _resourceRarity);
		}

		private void Init(ResourceType type, string counterText)
		{
			_resourceType = type;
			// The rarity may be null. It is passed through unchanged to the background and to
			// RewardRarity.
			_resourceRarity = DataHelper.GetResourceRarity(_resourceType);
			_icon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(type);
			EnableCounter(GetDefaultCounterType(), counterText);
		}

		public void InitAsOfferSoulModifier(float multiplier)
		{
			// Rarity is not refreshed here, so the background uses whatever _resourceRarity
			// already held.
			_resourceType = ResourceType.SOUL;

			_multiplier.gameObject.SetActive(true);

			// The {0:0.#} format keeps at most one decimal place, so 2 shows as "2" and 1.5 shows
			// as "1.5".
			_multiplier.text = Localization.Get("LID.Portal.Soul.Modifier.Reward.Title", string.Format("{0:0.#}", multiplier));

			GenerateBackground();
			
			if (_icon != null)
			{
				// Both edges move down by 15, so the icon shifts lower without changing its
				// height.
				_icon.rectTransform.offsetMin = new Vector2(_originalIconOffsetMin.x, _originalIconOffsetMin.y - 15f);
				_icon.rectTransform.offsetMax = new Vector2(_originalIconOffsetMax.x, _originalIconOffsetMax.y - 15f);
			} 
		}
		
		/// <summary>
		/// Sets only the type, the value, the counter and the multiplier label. The icon, rarity
		/// and background are left unchanged here, which is why the multiplier subclass sets the
		/// icon afterwards.
		/// </summary>
		public virtual void InitAsMultiplier(ResourceType type, int resourceValue, float multiplier)
		{
			_resourceType = type;
			_resourceValue = resourceValue;

			_multiplier.gameObject.SetActive(true);
			EnableCounter(GetDefaultCounterType(), StringUtils.FormatInt(resourceValue));

			_multiplier.text = Localization.Get("LID.Portal.Soul.Modifier.Reward.Title", string.Format("{0:0.#}", multiplier));
		}
		
		protected void SetIcon(Sprite sprite)
		{
			_icon.sprite = sprite;
		}
		
		public void InitAsHeroSoulMultiplier(ResourceType type, int resourceValue)
		{
			 _resourceType = type;
			 _resourceValue = resourceValue;

			// This variant hides the normal background and glow. It draws the icon in
			// _heroSlotIcon inside the hero frame instead of in _icon.
			_background.gameObject.SetActive(false);
			_glow.gameObject.SetActive(false);
			_resourceRarity = DataHelper.GetResourceRarity(_resourceType);
			_heroSlotIcon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(type);
			_multiplier.gameObject.SetActive(false);

			_heroFrame.gameObject.SetActive(true);
			_heroSlotIcon.gameObject.SetActive(true);
			_heroButtonRect.gameObject.SetActive(true);

			EnableCounter(GetDefaultCounterType(), StringUtils.FormatInt(resourceValue));
		}

		public override void SetReceived(bool value)
		{
			base.SetReceived(value);

			if (_glow != null)
			{
				// A negative min and a positive max push the glow outside the slot rect: 21 units
				// per side when received, and 29 otherwise.
				_glow.offsetMin = value ? new Vector2(-21f, -21f) : new Vector2(-29f, -29);
				_glow.offsetMax = value ? new Vector2(21f, 21f) : new Vector2(29f, 29);
			}

			if (_multiplier != null)
			{
				// Received slots move the multiplier label 20 units down.
				_multiplier.GetComponent<RectTransform>().anchoredPosition = value ? new Vector2(0f, -20f) : new Vector2(0f, 0f);
			 }
		}

		protected override void VisualizeQuestState(RewardCollectState state)
		{
			// The quest state replaces the colour type, but the resource rarity is kept.
			GenerateBackground(state, _resourceRarity);
		}

		public ResourceType GetResourceType()
		{
			return _resourceType;
		}
		
		public int GetResourceValue()
		{
			return _resourceValue;
		}
		
		public void SetResourceValue(int value)
		{
			_resourceValue = value;
			// Only the stored number and the counter change; the type, icon and rarity stay as
			// they were set.
			EnableCounter(GetDefaultCounterType(), StringUtils.FormatInt(value));
		}
		
		protected override void HandleClick()
		{
			var infoProvider = new ResourceRewardInfoProvider(_resourceType, _resourceValue, true);
			Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>().Init(infoProvider);
		}
		
		private static SlotCounterType GetDefaultCounterType()
		{
			return SlotCounterType.FullBottomGolden;
		}
		
		public void LoadCustomIcon(string iconName)
		{
			// The completion callback is empty, so nothing runs after the load finishes.
			RawIconLoader.Load(_icon, iconName, () =>
			{
			});
		}
		
		protected override void EnableCounter(SlotCounterType counterType, string text)
		{
			base.EnableCounter(counterType, text);
			
			// Options may substitute a different counter type, and the icon layout follows the
			// substituted type rather than the requested one.
			SlotCounterType normalizedCounterType = Options.GetOverriddenCounterType(counterType);
			if (normalizedCounterType.IsOnTopOfSlot() || normalizedCounterType == SlotCounterType.None)
			{
				// When the counter is on top or absent, the bottom edge moves down 10 and the top
				// edge moves down 18, so the icon sits lower and 8 units shorter. Any other
				// counter type restores the Awake baseline.
				_icon.rectTransform.offsetMin = new Vector2(_originalIconOffsetMin.x, _originalIconOffsetMin.y - 10f);
				_icon.rectTransform.offsetMax = new Vector2(_originalIconOffsetMax.x, _originalIconOffsetMax.y - 18f);
			}
			else
			{
				_icon.rectTransform.offsetMin = _originalIconOffsetMin;
				_icon.rectTransform.offsetMax = _originalIconOffsetMax;
			}
		}

		/// <summary>
		/// This is null on a fresh slot that was set up only by InitAsOfferSoulModifier or
		/// InitAsMultiplier, since neither of them looks up the rarity.
		/// </summary>
		protected override Rarity? RewardRarity => _resourceRarity;
		public override void SetNameVisible(bool visible) { }
	}
}
