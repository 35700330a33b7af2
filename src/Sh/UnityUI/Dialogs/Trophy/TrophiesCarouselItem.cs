/*
 * Shows one trophy in the carousel. Init binds a TrophyData, loads its icon behind a throbber and
 * sets up dragging. It also subscribes UpdateView to the data's OnUpdated event, so name colors,
 * gradient, glow, lock and pedestal marks follow the data. Selected toggles the outline and
 * recolors the name, while every UpdateView call resets it to false. InitForProfile reuses the
 * same item read-only: it disables child buttons and drag items and sends clicks through one slot
 * button. Clear detaches the handler that Init attached.
 */
using System;
using Facebook.Unity;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Trophy
{
	public class TrophiesCarouselItem : CarouselItem<TrophyData>
	{
		#region Fields

		[SerializeField]
		private Text _name;

		[SerializeField]
		private Outline _nameOutline;

		[SerializeField]
		private Image _gradient;

		[SerializeField]
		private Image _icon;

		[SerializeField]
		private GameObject _throbber;

		[SerializeField]
		private Image _glowIcon;

		[SerializeField]
		private Image _outline;

		[SerializeField]
		private GameObject _info;

		[SerializeField]
		private Text _infoText;

		[SerializeField]
		private Image _lockIcon;

		[SerializeField]
		private Image _acceptIcon;

		[SerializeField]
		private TrophiesDraggbleItem _draggbleItem;

		[SerializeField]
		private Desaturation _desaturation;

		private bool _isSelected;

		[SerializeField]
		private FontColor _defaultColor;
		[SerializeField]
		private FontColor _selectItemColor;
		[SerializeField]
		private FontColor _inactiveColor;

		[SerializeField]
		private Button _slotButton;

		#endregion

		#region Properties

		private Desaturation Desaturation
		{
			get { return _desaturation; }
		}

		public override TrophyData Data { get; protected set; }

		/// <summary>
		/// Setting this reads Data.State, so Data must be bound first. Locked trophies keep the
		/// inactive colors whether selected or not; only the outline shows the selection.
		/// </summary>
		public bool Selected
		{
			get { return _isSelected; }
			set
			{
				_isSelected = value;
				_outline.gameObject.SetActive(_isSelected);
				if (Data.State == TrophyData.TrophyDataState.Locked)
				{
					_name.color = _inactiveColor.Color;
					_nameOutline.effectColor = _inactiveColor.OutlineColor;
				}
				else
				{
					_name.color = _isSelected ? _selectItemColor.Color : _defaultColor.Color;
					_nameOutline.effectColor = _isSelected ? _selectItemColor.OutlineColor : _defaultColor.OutlineColor;
				}
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Init runs first so the item is fully bound before its controls are disabled. The
		/// searches include inactive children, so hidden buttons and drag items are turned off too.
		/// _slotButton is re-enabled afterwards because the button loop may have disabled it.
		/// Listeners are removed before adding, so repeated calls leave one handler, and that
		/// handler passes the current Data rather than the argument.
		/// </summary>
		public void InitForProfile(TrophyData data, Action<TrophyData> onClick)
		{
			Init(data);
			var uiElements = GetComponentsInChildren<Button>(true);
			foreach (var uiElement in uiElements)
			{
				uiElement.enabled = false;
			}

			var dragItems = GetComponentsInChildren<DragItemBase>(true);
			foreach (var dragItem in dragItems)
			{
				dragItem.enabled = false;
			}

			_slotButton.enabled = true;
			_slotButton.onClick.RemoveAllListeners();
			_slotButton.onClick.AddListener(() =>
			{
				if (onClick != null) onClick(Data);
			});
		}

		#endregion

		#region Public Methods

		public override void Init(TrophyData data)
		{
			Data = data;
			Data.OnUpdated += UpdateView;

			_icon.gameObject.SetActive(false);
			_throbber.gameObject.SetActive(true);

			// An existing loader is reused, so repeated Init calls do not add another component.
			var rawIconLoader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
			
			_icon.gameObject.SetActive(false);

			// The icon stays hidden and the throbber visible until the loader's callback runs.
			rawIconLoader.Load(_icon, () =>
			{
				_icon.gameObject.SetActive(true);
				_throbber.SetActive(false);
			}, Data.IconName);

			UpdateInfo();

			// Locked trophies are made non-draggable.
			if (_draggbleItem != null)
			{
				_draggbleItem.SetDraggable(Data.State != TrophyData.TrophyDataState.Locked);
				_draggbleItem.SetTrophyData(Data);
			}
			UpdateView(Data);
		}

		private void UpdateInfo()
		{
			if (_info == null)
			{
				return;
			}

			// States other than New, Locked and Unlocked leave _info as it was.
			if (Data.State == TrophyData.TrophyDataState.New)
			{
				_info.gameObject.SetActive(true);
				_infoText.text = Localization.Get("LID.Trophy.NewTrophy");
			}
			else if (Data.State == TrophyData.TrophyDataState.Locked || Data.State == TrophyData.TrophyDataState.Unlocked)
			{
				_info.gameObject.SetActive(false);
			}
		}

		public override void Clear()
		{
			if (Data != null)
			{
				Data.OnUpdated -= UpdateView;
			}
		}

		public void OnClick()
		{
			if (Data != null)
			{
				Data.ClickHandler(this);
				UpdateInfo();
			}
		}

		private void UpdateView(TrophyData data)
		{
			if (Data.State == TrophyData.TrophyDataState.Locked)
			{
				_name.color = _inactiveColor.Color;
				_nameOutline.effectColor = _inactiveColor.OutlineColor;
			}
			else
			{
				_name.color = _defaultColor.Color;
				_nameOutline.effectColor = _defaultColor.OutlineColor;
			}
			_name.text = Data.Name;
			_gradient.color = Data.GradientColor;
			_glowIcon.color = Data.GlowColor;
			_glowIcon.gameObject.SetActive(Data.IsOnPedestal);

			_lockIcon.gameObject.SetActive(Data.State == TrophyData.TrophyDataState.Locked);
			Desaturation.SetDesaturate(Data.State == TrophyData.TrophyDataState.Locked);
			_acceptIcon.gameObject.SetActive(Data.IsOnPedestal);
			Selected = false;
		}

		#endregion

		[Serializable]
		private struct FontColor
		{
			public Color Color;
			public Color OutlineColor;
		}

	}
}
