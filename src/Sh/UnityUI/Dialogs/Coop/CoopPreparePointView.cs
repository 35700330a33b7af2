/*
 * Presents one participant's prepare point. It has a travel button whose sprite, glow frame,
 * desaturation and transparency come from a CoopPrepareButtonSettings value, plus a description
 * and an alternate leave panel with an info tooltip. Awake wires both buttons once, and the
 * listeners read _clickHandler and _prepareLeaveInfo at click time, so the Set methods can change
 * behaviour later without rewiring. Call SetPrepareTravelButtonVisible before
 * SetPrepareTravelButton, since the glow frame is shown only while the button is already active.
 */
using System;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
	/// <summary>
	/// An immutable description of the travel button. The factories fix the colour and state for
	/// each case, and those without a handler get EmptyAction so the click listener always has
	/// something to call.
	/// </summary>
	public struct CoopPrepareButtonSettings
	{
		public static CoopPrepareButtonSettings CreateOrange(string text, Action clickHandler) => new CoopPrepareButtonSettings(text, clickHandler, CoopPrepareButtonColor.Orange, CoopPrepareButtonState.Normal);
		public static CoopPrepareButtonSettings CreateGreen(string text, Action clickHandler) => new CoopPrepareButtonSettings(text, clickHandler, CoopPrepareButtonColor.Green, CoopPrepareButtonState.Normal);
		public static CoopPrepareButtonSettings CreateDesaturated(string text) => new CoopPrepareButtonSettings(text, EmptyAction, CoopPrepareButtonColor.Green, CoopPrepareButtonState.Desaturated);
		/// <summary>
		/// The local participant's unavailable button is drawn semitransparent and anyone else's
		/// desaturated; both ignore clicks.
		/// </summary>
		public static CoopPrepareButtonSettings CreateNotAvailable(Sh.Coop.BattleMap.ICoopParticipant participant, string text) =>
			participant.GetId() == Game.Id ? new CoopPrepareButtonSettings(text, EmptyAction, CoopPrepareButtonColor.Green, CoopPrepareButtonState.Semitransparent)
				: new CoopPrepareButtonSettings(text, EmptyAction, CoopPrepareButtonColor.Green, CoopPrepareButtonState.Desaturated);
		public static CoopPrepareButtonSettings CreateGlow(string text, Action clickHandler) => new CoopPrepareButtonSettings(text, clickHandler, CoopPrepareButtonColor.Green, CoopPrepareButtonState.Glow);
		private static readonly Action EmptyAction = () => { };

		public readonly string Text;
		public readonly Action ClickHandler;
		public readonly CoopPrepareButtonColor Color;
		public readonly CoopPrepareButtonState State;

		public CoopPrepareButtonSettings(string text, Action clickHandler, CoopPrepareButtonColor color, CoopPrepareButtonState state)
		{
			Text = text;
			ClickHandler = clickHandler;
			Color = color;
			State = state;
		}
	}

	public class CoopPreparePointView : MonoBehaviour, ICoopPreparePointView
	{
		public static readonly Color WhiteColor = Color.white;
		public static readonly Color SemitransparentColor = new Color(1f, 1f, 1f, 0.6f);

		[SerializeField] private Button _button;
		[SerializeField] private Image _buttonImage;
		[SerializeField] private Sprite _greenButtonSprite;
		[SerializeField] private Sprite _orangeButtonSprite;
		[SerializeField] private GameObject _buttonFrame;
		[SerializeField] private Text _buttonLabel;
		[SerializeField] private Text _descriptionLabel;
		[SerializeField] private GameObject _leaderImage;
		[SerializeField] private GameObject _activeContent;
		[SerializeField] private GameObject _leaveContent;
		[SerializeField] private Text _leaveDescriptionLabel;
		[SerializeField] private Button _leaveInfoButton;
		[SerializeField] private RectTransform _leaveTooltipHolder;

		private Action _clickHandler;
		private Action<SimpleTooltip.ISimpleTooltipContent> _prepareLeaveInfo;

		protected void Awake()
		{
			_button.onClick.AddListener(() => _clickHandler());
			_leaveInfoButton.onClick.AddListener(() =>
			{
				if (_prepareLeaveInfo != null)
				{
					// The tooltip opens under the enclosing GuiBase at the holder's position, and
					// then the stored callback fills its content.
					var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), _leaveTooltipHolder.position);
					var content = tooltip.Init(SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Gray);
					_prepareLeaveInfo(content);
				}
			});
		}

		/// <summary>
		/// Uses Unity's overloaded equality, so a destroyed view reports true even while a
		/// reference to it is still held.
		/// </summary>
		public bool IsNull() => this == null;

		public void SetPrepareTravelButtonVisible(bool visible)
		{
			_button.gameObject.SetActive(visible);
			_descriptionLabel.gameObject.SetActive(visible);
			_leaderImage.SetActive(visible);
			// Hiding also drops the glow frame, but showing does not restore it; only
			// SetPrepareTravelButton turns it back on.
			if (!visible)
			{
				_buttonFrame.SetActive(false);
			}
		}

		public void SetPrepareTravelButton(CoopPrepareButtonSettings settings, string description)
		{
			_clickHandler = settings.ClickHandler;
			_buttonLabel.text = settings.Text;
			// Any colour other than Green uses the orange sprite.
			_buttonImage.sprite = settings.Color == CoopPrepareButtonColor.Green ? _greenButtonSprite : _orangeButtonSprite;
			// Glow settings light the frame only if the button object is active. Desaturated greys
			// the button through Desaturation, Semitransparent sets the image alpha to 0.6, and
			// any other state leaves the image full white.
			_buttonFrame.SetActive(_button.gameObject.activeSelf && settings.State == CoopPrepareButtonState.Glow);
			Desaturation.SetEnabled(_button.gameObject, settings.State == CoopPrepareButtonState.Desaturated);
			_buttonImage.color = settings.State == CoopPrepareButtonState.Semitransparent ? SemitransparentColor : WhiteColor;
			_descriptionLabel.text = description;
		}

		public void SetLeaveInfo(string text, Action<SimpleTooltip.ISimpleTooltipContent> prepareTooltip)
		{
			_leaveDescriptionLabel.text = text;
			_prepareLeaveInfo = prepareTooltip;
		}

		public void SetLeave(bool leave)
		{
			_leaveContent.SetActive(leave);
			_activeContent.SetActive(!leave);
		}

		public string GetButtonText() => _buttonLabel != null ? _buttonLabel.text : string.Empty;

		public void SetClickHandler(Action clickHandler)
		{
			_clickHandler = clickHandler;
		}
	}
}
