/*
 * Shows a clan member's request for resource donations. It displays a progress bar of pieces
 * already donated and a donate button for one piece. The button is greyed out unless the donate
 * system reports that donating is possible. The view refreshes itself whenever the clan manager's
 * lock state changes, and it subscribes and unsubscribes with its own lifetime.
 */
namespace Sh.UnityUI
{
	using Clans;

	using ServerInteraction;

	using Settings;

	using UnityEngine;
	using UnityEngine.UI;

	using Log = Utils.Log.Logger;

	public class ChatCarouselItemContentClanDonateRequest : ChatCarouselItemContent<Sh.Chat.ClanRequestDonateChatMessage>
	{
		[SerializeField]
		private Text _nameLabel;
		[SerializeField]
		private Text _roleLabel;
		[SerializeField]
		private ProgressBars.ValueProgressBar _progress;
		[SerializeField]
		private Image _resourceIcon;
		[SerializeField]
		private Image _buttonResourceIcon;
		[SerializeField]
		private Text _buttonText;
		[SerializeField]
		private Button _button;
		[SerializeField]
		private RectTransform _infoButton;

		/// <summary>
		/// The subscription here and the removal in OnDestroy must stay paired, or the dispatcher
		/// keeps calling into a destroyed view.
		/// </summary>
		private void Awake()
		{
			Main.Instance.Session.ClanManager.EventDispatcher.LockStateChanged += OnLockStateChanged;
		}

		private void OnDestroy()
		{
			Main.Instance.Session.ClanManager.EventDispatcher.LockStateChanged -= OnLockStateChanged;
		}

		/// <summary>
		/// Lock state affects the CanDonate result, so the button material is recomputed.
		/// </summary>
		private void OnLockStateChanged()
		{
			RefreshContent();
		}

		protected override void RefreshContent()
		{
			_nameLabel.text = ChatMessage.GetAuthor().GetName();
			_roleLabel.text = ChatMessage.GetEvent().Initiator.RoleBeforeEvent.LocalizedName;
			DonateBidEvent donateEvent = ChatMessage.GetEvent().GetData();
			ResourceType type = donateEvent.RequestedResource;
			int donationGrade = donateEvent.DonationGrade;
			ClanDonateSettings.Types.ResourceDonateSetting setting
				= DataHelper.Clans.GetDonationSettings(type, donationGrade);
			// Progress is measured in resource amounts, not piece counts. For example, 5 pieces of
			// size 100 with 2 still missing give a total of 500 and a current value of
			// (5-2)*100=300, shown as "300/500".
			int totalPieces = setting.DonatePiecesCount * setting.DonatePieceSize;
			int currentPieces =
				(setting.DonatePiecesCount - donateEvent.LeastDonationPieces) * setting.DonatePieceSize;
			_progress.SetProgress(totalPieces, currentPieces);
			_progress.SetText(string.Format("{0}/{1}", currentPieces, totalPieces));

			Sprite sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(type);

			_resourceIcon.sprite = sprite;
			_buttonResourceIcon.sprite = sprite;
			// The button shows the amount of a single piece.
			_buttonText.text = setting.DonatePieceSize.ToString();

			// Only a Success result keeps the normal material; every other result greys out the
			// button.
			IClanDonateSystem donateSystem = Main.Instance.Session.ClanManager.GetDonateSystem();
			CanDonateResult result = donateSystem.CanDonate(ChatMessage.GetEvent());
			bool donateIsAvailable = result == CanDonateResult.Success;

			_button.GetComponent<Image>().material
				= donateIsAvailable
					  ? Main.Instance.MaterialsCollection.DefaultUIMaterial
					  : Main.Instance.MaterialsCollection.DesaturateMaterial;
		}
		
		/// <summary>
		/// The click is passed to TryDonate without checking CanDonate here.
		/// </summary>
		public void OnDonateClick()
		{
			Main.Instance.Session.ClanManager.GetDonateSystem().TryDonate(ChatMessage.GetEvent());
		}

		public void OnInfoButtonClicked()
		{
			Main.Instance.GuiManager.ShowTooltip<Scripts.UnityUI.Dialogs.Clans.ClanResoursecDonateTooltip>(GetComponentInParent<GuiBase>(), _infoButton.position).Init();
		}
	}
}
