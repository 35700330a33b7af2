/*
 * Builds a clan emblem from three stacked images (frame, background and icon). Their sprites are
 * loaded from the icon resources by names made of a prefix, a numeric id and ".png", and the
 * background's sprite and tint come from clan data lookups. Init fills every layer from an emblem
 * record, or shows the tinted empty placeholder when the record is null; InitForDuel and
 * InitForBack fill only some layers. After SubscribeToPlayerClanChanges is called, the view
 * redraws itself from the player's clan whenever that clan changes, and OnDestroy removes the
 * handler.
 */
using Sh;
using Sh.Clans;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UI;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs.Clans
{
	public class ClanEmblemView : MonoBehaviour
	{
		private  const string FrameIconId = "clanEmblemFrame";
		private  const string BackgrondImageId = "clanEmblemBack";
		public const string IconId = "clanEmblemIcon";

		[SerializeField] private Image _frame;
		[SerializeField] private Image _back;
		[SerializeField] private Image _icon;
		[SerializeField] private RectTransform _content;
		[SerializeField] private Image _emptyIcon;

		private bool _subscribedToPlayerClanChanges;

		/// <summary>
		/// A null info hides the content root and shows the empty icon tinted with emptyColor.
		/// Otherwise the content root is switched back on, but _emptyIcon is left as it was.
		/// </summary>
		public void Init(ClanInfo.Types.ClanEmblem info, string emptyColor = "#FFFFFF")
		{
			if (info == null)
			{
				InitEmpty(emptyColor);
				return;
			}
			
			_content.gameObject.SetActive(true);
			
			// The name is the prefix plus the id, so a FrameId of 3 loads "clanEmblemFrame3.png".
			_frame.sprite = Main.Instance.ResourcesManager.Icons.Get(FrameIconId + info.FrameId + ".png");
			SetBack(info.BackId);
			SetIcon(info.IconId);

			// Without a color id, the icon keeps the white tint that SetIcon just applied.
			if (info.HasIconColorId)
				SetIconColor(info.IconColorId);
		}

		public void SubscribeToPlayerClanChanges()
		{
			// The flag stops the handler from being added twice, and OnDestroy reads it to decide
			// whether to unsubscribe.
			if (_subscribedToPlayerClanChanges)
				return;
			
			Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged += OnPlayerClanChanged;
			_subscribedToPlayerClanChanges = true;
		}

		protected void OnDestroy()
		{
			if (_subscribedToPlayerClanChanges)
				Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged -= OnPlayerClanChanged;
		}

		private void OnPlayerClanChanged()
		{
			// If the player is no longer in a clan, nothing is redrawn, so the previous emblem
			// stays on screen.
			if (Main.Instance.Session.ClanManager.IsPlayerInClan())
				Init(Main.Instance.Session.ClanManager.GetPlayerClan().Emblem);
		}

		public void InitEmpty(string hexColor)
		{
			Color32 color32 = UIUtils.HexToColor(hexColor);
			InitEmpty(color32);
		}

		private void InitEmpty(Color32 color32)
		{
			_content.gameObject.SetActive(false);
			_emptyIcon.gameObject.SetActive(true);
			_emptyIcon.color = color32;
		}

		public void InitForDuel()
		{
			// Fixed id 1 is used for the frame and the background; the icon layer keeps whatever
			// it showed before.
			_frame.sprite = Main.Instance.ResourcesManager.Icons.Get($"{FrameIconId}1.png");
			_back.sprite = Main.Instance.ResourcesManager.Icons.Get($"{BackgrondImageId}1.png");
		}

		public void InitForBack(int frameId, int backId)
		{
			_frame.sprite = Main.Instance.ResourcesManager.Icons.Get(FrameIconId + frameId + ".png");
			SetBack(backId);
			// The icon layer is hidden, so only the frame and the background are visible.
			_icon.gameObject.SetActive(false);
		}

		public void SetBack(int backId)
		{
			ClanEmblemBack clanEmblemBack = DataHelper.Clans.GetClanEmblemBack(backId);
			// The background sprite name comes from the emblem back record, and its tint comes
			// from the clan color that record refers to.
			_back.sprite = Main.Instance.ResourcesManager.Icons.Get(clanEmblemBack.IconName + ".png");
			_back.color = UIUtils.HexToColor(DataHelper.Clans.GetClanColor(clanEmblemBack.ClanColor).UiHexColor);
		}

		public void SetIcon(int id)
		{
			_icon.sprite = Main.Instance.ResourcesManager.Icons.Get(IconId + id + ".png");
			// Resets the tint to white so that a color from an earlier emblem does not carry over.
			_icon.color = Color.white;
		}

		public void SetIconColor(int colorId)
		{
			ClanColor clanColor = DataHelper.Clans.GetClanColor(colorId);
			// An unknown color id leaves the current tint unchanged.
			if (clanColor != null)
				_icon.color = UIUtils.HexToColor(clanColor.UiHexColor);
		}

		public Image GetFrameImage()
		{
			return _frame;
		}

		public void ResetIconColor()
		{
			_icon.color = Color.white;
		}
	}
}
