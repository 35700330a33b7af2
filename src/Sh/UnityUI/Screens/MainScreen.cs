using System;
using System.Collections.Generic;
using Sh.Rooms;
using Sh.Settings;
using Sh.UnityUI.ProgressBars;
using Sh.UnityUI.Screens.Components;
using Sh.UnityUI.Screens.MainScreenComponents;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Unit = Sh.Units.Unit;

namespace Sh.UnityUI.Screens
{
	/// <summary>
	/// The screen over our location: the buttons that the location states enable with their
	/// actions, the context buttons of a selected room, the resource bars, the room and unit
	/// info panels, the builders' counter and the chat panel (in the gui's universal chat holder).
	/// </summary>
	public class MainScreen : BaseScreen
	{
		/// <summary>
		/// One button of the screen, found by its type.
		/// </summary>
		[Serializable]
		public struct ContextButton
		{
			public ButtonType type;
			public Button button;
			public Image icon;
			public Text cost;
		}

		[SerializeField] private ContextButton[] _buttons = new ContextButton[0];
		[SerializeField] private ContextButtonsHolder _contextButtonsHolder;
		[SerializeField] private RectTransform _resourcesHolder;
		[SerializeField] private GameObject _roomInfoPanel;
		[SerializeField] private Text _roomInfoLabel;
		[SerializeField] private GameObject _unitInfoPanel;
		[SerializeField] private Text _unitInfoLabel;
		[SerializeField] private UnitsOnLocationInfo _unitsOnLocationInfo;
		[SerializeField] private WorkersPanel _workersPanel;
		[SerializeField] private SwitchToEditorUI _switchToEditorUI;

		private readonly HashSet<ButtonType> _enabledButtons = new HashSet<ButtonType>();
		private FullScreenResources _resources;
		private int _hideRequests;

		protected void Start()
		{
			_resources = Main.Instance.AddResourceProgressBarsTo(_resourcesHolder != null ? _resourcesHolder : transform, Game.Instance.Location.OurResources, ShouldHaveHorizontalScreenSafeFields());
			RefreshWorkers();
			Main.Instance.GuiManager.Chat.AddChatToUniversalChatHolder();
		}

		protected void OnDestroy()
		{
			Main.Instance.GuiManager.Chat.DestroyChatsOnSpecialTransform();
		}

		public override bool ShouldBeCached()
		{
			return true;
		}

		/// <summary>
		/// Back on the main screen asks to leave the game.
		/// </summary>
		public override void HandleBack()
		{
			Main.Instance.GuiManager.HandleBackAsExitGame();
		}

		public ContextButton? GetContextButton(ButtonType type)
		{
			foreach (var contextButton in _buttons)
			{
				if (contextButton.type == type && contextButton.button != null)
					return contextButton;
			}

			return null;
		}

		/// <summary>
		/// Shows the button; a click runs the actions in their order. The icon, when given, replaces
		/// the button's own.
		/// </summary>
		public void EnableButton(ButtonType type, List<Action> actions, Sprite icon = null)
		{
			ContextButton? found = GetContextButton(type);
			if (found == null)
				return;
			ContextButton contextButton = found.Value;
			contextButton.button.onClick.RemoveAllListeners();
			contextButton.button.onClick.AddListener(() =>
			{
				foreach (var action in actions)
					action();
			});
			if (icon != null && contextButton.icon != null)
				contextButton.icon.sprite = icon;
			contextButton.button.gameObject.SetActive(true);
			_enabledButtons.Add(type);
			RefreshButton(contextButton);
		}

		public void DisableButton(ButtonType type)
		{
			ContextButton? found = GetContextButton(type);
			_enabledButtons.Remove(type);
			if (found == null)
				return;
			found.Value.button.onClick.RemoveAllListeners();
			found.Value.button.gameObject.SetActive(false);
		}

		public void SetCost(ButtonType type, ResourceType resourceType, int value)
		{
			ContextButton? found = GetContextButton(type);
			if (found != null && found.Value.cost != null)
				found.Value.cost.text = value.ToString();
		}

		/// <summary>
		/// The current main state enables its buttons anew, the conditional ones (offers, captcha,
		/// server stop) as their conditions now hold; under a tutorial only the buttons it allows
		/// can be pressed.
		/// </summary>
		public void TryRefreshMainButtons()
		{
			var state = Game.LocationExists() ? Game.Instance.Location.GetState() as LocationState.MainStateBase : null;
			if (state != null)
				state.RefreshMainButtons();
		}

		protected void OnEnable()
		{
			Main.Instance.Session.Offers.OfferChanged.Add(TryRefreshMainButtons);
		}

		protected void OnDisable()
		{
			Main.Instance.Session.Offers.OfferChanged.Remove(TryRefreshMainButtons);
		}

		private static void RefreshButton(ContextButton contextButton)
		{
			contextButton.button.interactable = Main.Instance.Session.Tutorial.IsButtonActive(contextButton.type);
		}

		public void AddContextButton(MainScreenContextButton button)
		{
			if (_contextButtonsHolder != null)
				_contextButtonsHolder.AddCustomContextButton(button);
		}

		public void ClearContextButtons()
		{
			if (_contextButtonsHolder != null)
				_contextButtonsHolder.ClearCustomContextButtons();
		}

		public void ShowRoomInfo(RoomBase room)
		{
			if (_roomInfoLabel != null)
				_roomInfoLabel.text = Localization.Get(room.Room.Name);
			if (_roomInfoPanel != null)
				_roomInfoPanel.SetActive(true);
			if (_contextButtonsHolder != null)
				_contextButtonsHolder.Show();
		}

		public void HideRoomInfo()
		{
			if (_roomInfoPanel != null)
				_roomInfoPanel.SetActive(false);
			if (_contextButtonsHolder != null)
				_contextButtonsHolder.Hide();
		}

		public void ShowUnitInfo(Unit unit)
		{
			if (_unitInfoLabel != null)
				_unitInfoLabel.text = unit.UnitName;
			if (_unitInfoPanel != null)
				_unitInfoPanel.SetActive(true);
		}

		public void HideUnitInfo()
		{
			if (_unitInfoPanel != null)
				_unitInfoPanel.SetActive(false);
		}

		public void SetUnitOnLocationInfoVisible(bool visible)
		{
			if (_unitsOnLocationInfo != null)
				_unitsOnLocationInfo.gameObject.SetActive(visible);
		}

		/// <summary>
		/// The count of units on the location and the builders' counter (free of all).
		/// </summary>
		public void RefreshWorkers()
		{
			if (_unitsOnLocationInfo != null)
				_unitsOnLocationInfo.Refresh();
			if (_workersPanel != null)
				_workersPanel.Refresh();
		}

		public ResourceProgressBar GetProgressBar(ResourceType type)
		{
			return _resources != null ? _resources.GetProgressBar(type) : null;
		}

		public void SetResourcesVisible(bool visible)
		{
			if (_resources != null)
				_resources.SetVisible(visible);
		}

		public void ForceUpdateResources()
		{
			if (_resources != null)
				_resources.ForceUpdateResources();
		}

		/// <summary>
		/// The screen stays hidden until every request is unlocked.
		/// </summary>
		public LockRequest TemporaryHide()
		{
			_hideRequests++;
			gameObject.SetActive(false);
			return new LockRequest(() =>
			{
				_hideRequests--;
				if (_hideRequests == 0 && this != null)
					gameObject.SetActive(true);
			});
		}

		/// <summary>
		/// The hold progress shown where the location is touched, before it switches to the editor.
		/// </summary>
		public void ShowSwitchToEditorButton(float fullTime, Vector2 position)
		{
			if (_switchToEditorUI == null)
				return;
			_switchToEditorUI.transform.position = position;
			_switchToEditorUI.gameObject.SetActive(true);
			_switchToEditorUI.Init(fullTime);
		}

		public void HideSwitchToEditorButton()
		{
			if (_switchToEditorUI != null)
				_switchToEditorUI.gameObject.SetActive(false);
		}
	}
}
