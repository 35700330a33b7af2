using Sh.CommanderPath;
using Sh.Lottery;
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;
using GlobalReward = Sh.ServerInteraction.CollectionsEntry.Types.GlobalReward;

namespace Sh.UnityUI
{
	/// <summary>
	/// Dialog for a unique equipment prize: its title (the view's title format around the item's
	/// name), its picture or video and an optional hint tooltip. Decorators add the bottom
	/// content (purchase, received label) through SetCustomContent.
	/// </summary>
	public class UniqueItemDialog : BaseDialog, IDialogWithBottomContent
	{
		[SerializeField] private Text _titleText;
		[SerializeField] private Image _image;
		[SerializeField] private UiVideoPlayer _videoPlayer;
		[SerializeField] private GameObject _titleTooltipButton;
		[SerializeField] private GameObject _tooltipButton;
		[SerializeField] private GameObject _buttonsContainer;
		[SerializeField] private RectTransform _customContentHolder;

		private string _tooltipLid;

		public void Init(CommanderPathController.CommanderPathNodeWrapper node)
		{
			InternalInit(node.GetUniqueItemView(), node.GetLocalizedName());
		}

		public void Init(Reward reward, UniqueItemView uniqueView)
		{
			InternalInit(uniqueView, global::Sh.Rewards.RewardsHelper.GetLocalizedName(reward));
		}

		/// <summary>
		/// A collection's full reward: the granted reward when there is one, else its preview
		/// template.
		/// </summary>
		public void Init(GlobalReward reward, UniqueItemView uniqueView)
		{
			string name = reward.HasReward
				? global::Sh.Rewards.RewardsHelper.GetLocalizedName(reward.Reward)
				: Localization.Get(DataHelper.EquipmentData.GetEquipmentTier(reward.RewardPreview.TierId).Name);
			InternalInit(uniqueView, name);
		}

		public void Init(ILotteryPrize prize)
		{
			InternalInit(prize.GetUniqueItemView(), prize.GetName());
		}

		private void InternalInit(UniqueItemView uniqueView, string localizedName)
		{
			_titleText.text = string.IsNullOrEmpty(uniqueView.TitleFormat)
				? localizedName
				: Localization.Get(uniqueView.TitleFormat, localizedName);
			_tooltipLid = uniqueView.TooltipLid;
			bool hasTooltip = !string.IsNullOrEmpty(_tooltipLid);
			_titleTooltipButton.SetActive(hasTooltip && uniqueView.TooltipButtonInTitle);
			_tooltipButton.SetActive(hasTooltip && !uniqueView.TooltipButtonInTitle);
			if (!string.IsNullOrEmpty(uniqueView.Video))
			{
				_image.gameObject.SetActive(false);
				_videoPlayer.LoadAndPlay(uniqueView.Video);
			}
			else if (!string.IsNullOrEmpty(uniqueView.Image))
			{
				RawIconLoader.Load(_image, uniqueView.Image, null);
			}

			// Custom content stays hidden until a decorator calls SetCustomContent.
			_customContentHolder.gameObject.SetActive(false);
			_buttonsContainer.SetActive(false);
		}

		public void SetCustomContent(Transform content)
		{
			_customContentHolder.gameObject.SetActive(true);
			content.SetParent(_customContentHolder.transform, false);
			_buttonsContainer.SetActive(true);
		}

		public void ShowTooltip(Transform buttonTransform)
		{
			SimpleTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(this, buttonTransform.position);
			tooltip.Init(Localization.Get(_tooltipLid), SimpleTooltip.ArrowPointing.Up, SimpleTooltip.Background.Gray);
		}
	}
}
