using System;
using Sh.Rooms;
using Sh.Settings;
using Sh.UI;
using Tutorial;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Tutorial
{
	/// <summary>
	/// The tutorial overlay over the GUI: the NPC with its speech bubble, the arrow (with the
	/// shadow) pointing at a UI or scene object, the info text and the drag hint. It filters the
	/// input while the tutorial needs it disabled. TutorialGuiManager creates and destroys it.
	/// </summary>
	public class TutorialViewController : MonoBehaviour
	{
		[Serializable]
		public class NpcView
		{
			public GameObject Root;
			public Image Portrait;
			public TutorialBubble Bubble;
		}

		[SerializeField] private TutorialViewInputFilter _inputFilter;
		[SerializeField] private NpcView _leftNpc;
		[SerializeField] private NpcView _rightNpc;
		[SerializeField] private SpriteStorage _npcSprites;
		[SerializeField] private RectTransform _arrow;
		[SerializeField] private GameObject _shadow;
		[SerializeField] private GameObject _infoPanel;
		[SerializeField] private Text _infoText;
		[SerializeField] private GameObject _dragAndDropEffect;

		private static TutorialViewController _instance;

		private GameObject _infoTarget;

		public event Action OnClosed;

		public bool IsDisableInputNeeded { get; private set; }

		/// <summary>
		/// The bubble of the NPC on screen, or null.
		/// </summary>
		public static TutorialBubble GetCurrentBubble()
		{
			if (_instance == null)
				return null;
			foreach (var npc in new[] { _instance._leftNpc, _instance._rightNpc })
			{
				if (npc != null && npc.Root != null && npc.Root.activeSelf)
					return npc.Bubble;
			}
			return null;
		}

		public void Init()
		{
			_instance = this;
			if (_inputFilter == null)
				_inputFilter = gameObject.AddComponent<TutorialViewInputFilter>();
			_inputFilter.Init();
			HideAll();
		}

		public void Shutdown()
		{
			HideAll();
			_inputFilter.Shutdown();
			if (_instance == this)
				_instance = null;
			if (OnClosed != null)
				OnClosed();
		}

		public void RefreshDisableInput(bool disableInput)
		{
			IsDisableInputNeeded = disableInput;
			if (disableInput)
				TutorialViewInputFilter.DisableInput();
			else
				TutorialViewInputFilter.EnableInput();
		}

		public void HideAll()
		{
			HideNpc();
			HideArrow();
			HideInfoText();
			StopDragAndDropEffect();
		}

		public void ShowNpc(string npc, string textLid, TutorialShowNPC.Types.Anchor anchor, bool skip)
		{
			HideNpc();
			NpcView view = anchor == TutorialShowNPC.Types.Anchor.LEFT ? _leftNpc : _rightNpc;
			if (view == null || view.Root == null)
				return;
			view.Root.SetActive(true);
			if (view.Portrait != null && _npcSprites != null)
				view.Portrait.sprite = _npcSprites.GetSprite(npc);
			if (view.Bubble != null)
			{
				view.Bubble.SetDialog(npc, textLid, skip);
				view.Bubble.SetTextAlign(anchor);
			}
		}

		public void HideNpc()
		{
			SetNpcActive(_leftNpc, false);
			SetNpcActive(_rightNpc, false);
		}

		/// <summary>
		/// A tutorial action hides the NPC when it takes over the screen.
		/// </summary>
		public void HideNpcFromTutorialAction()
		{
			HideNpc();
		}

		private static void SetNpcActive(NpcView view, bool active)
		{
			if (view != null && view.Root != null)
				view.Root.SetActive(active);
		}

		/// <summary>
		/// Points the arrow at the UI object of that name.
		/// </summary>
		public void FocusUi(string uiGameObjectName, ArrowOrientation orientation, bool isShadowNeeded, Vector2 offset, float arrowScale)
		{
			GameObject target = GameObject.Find(uiGameObjectName);
			if (target == null)
			{
				Utils.Log.Logger.Warning("TutorialViewController.FocusUi no object " + uiGameObjectName);
				return;
			}
			ShowArrow(target.transform.position + (Vector3)offset, orientation, isShadowNeeded, arrowScale);
		}

		/// <summary>
		/// Points the arrow at the screen point of the scene object of that name.
		/// </summary>
		public void FocusObject(string sceneGameObjectName, ArrowOrientation orientation, bool isShadowNeeded, float arrowScale, Vector3Float offset)
		{
			GameObject target = GameObject.Find(sceneGameObjectName);
			if (target == null)
			{
				Utils.Log.Logger.Warning("TutorialViewController.FocusObject no object " + sceneGameObjectName);
				return;
			}
			Vector3 position = target.transform.position;
			if (offset != null)
				position += new Vector3(offset.X, offset.Y, offset.Z);
			Camera camera = Camera.main;
			Vector3 screenPoint = camera != null ? camera.WorldToScreenPoint(position) : position;
			Camera uiCamera = UIUtils.MainCanvasCamera;
			ShowArrow(uiCamera != null ? uiCamera.ScreenToWorldPoint(screenPoint) : screenPoint, orientation, isShadowNeeded, arrowScale);
		}

		private void ShowArrow(Vector3 position, ArrowOrientation orientation, bool isShadowNeeded, float arrowScale)
		{
			if (_shadow != null)
				_shadow.SetActive(isShadowNeeded);
			if (_arrow == null)
				return;
			_arrow.gameObject.SetActive(true);
			_arrow.position = position;
			_arrow.localScale = Vector3.one * arrowScale;
			_arrow.localRotation = Quaternion.Euler(0, 0, GetArrowAngle(orientation));
		}

		/// <summary>
		/// The arrow art points down.
		/// </summary>
		private static float GetArrowAngle(ArrowOrientation orientation)
		{
			switch (orientation)
			{
				case ArrowOrientation.UP: return 180;
				case ArrowOrientation.LEFT: return -90;
				case ArrowOrientation.RIGHT: return 90;
				default: return 0;
			}
		}

		public void HideArrow()
		{
			if (_arrow != null)
				_arrow.gameObject.SetActive(false);
			if (_shadow != null)
				_shadow.SetActive(false);
		}

		public void ShowInfoText(string text, GameObject target)
		{
			_infoTarget = target;
			if (_infoPanel == null)
				return;
			_infoPanel.SetActive(true);
			if (_infoText != null)
				_infoText.text = text;
			UpdateInfoPosition();
		}

		private void HideInfoText()
		{
			_infoTarget = null;
			if (_infoPanel != null)
				_infoPanel.SetActive(false);
		}

		protected void LateUpdate()
		{
			UpdateInfoPosition();
		}

		private void UpdateInfoPosition()
		{
			if (_infoTarget == null || _infoPanel == null || Camera.main == null)
				return;
			Vector3 screenPoint = Camera.main.WorldToScreenPoint(_infoTarget.transform.position);
			Camera uiCamera = UIUtils.MainCanvasCamera;
			_infoPanel.transform.position = uiCamera != null ? uiCamera.ScreenToWorldPoint(screenPoint) : screenPoint;
		}

		/// <summary>
		/// Shows the hint of dragging the unit into the room.
		/// </summary>
		public void ShowDragAndDropEffect(Units.Unit unit, RoomBase room)
		{
			if (_dragAndDropEffect == null || unit == null || room == null)
				return;
			_dragAndDropEffect.SetActive(true);
			ShowArrow(_dragAndDropEffect.transform.position, ArrowOrientation.DOWN, false, 1);
		}

		public void StopDragAndDropEffect()
		{
			if (_dragAndDropEffect != null)
				_dragAndDropEffect.SetActive(false);
		}

		/// <summary>
		/// The tutorial battle is over: back to the location.
		/// </summary>
		public void ReturnFromBattle()
		{
			HideAll();
			Main.Instance.SceneController.Reload(ReloadReason.ReturnFromBattle);
		}
	}
}
