/*
 * Shows the battle modifiers currently in effect, either as a row or as a collapsible vertical
 * panel driven by a VerticalSlidingPanel. SetModifiers rebuilds one prefab view per modifier and
 * lets the caller fill each one. The Show, Hide and Toggle methods open or close the panel.
 * ShowMoreModifiers reveals an extra entry and routes the button's clicks to a handler from the
 * caller. Awake wires the slider and the button, and Start then collapses the panel.
 */
using System;
using System.Collections.Generic;
using Sh.Coop.BattleMap.Points;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public class CoopAllActiveModifiersView : MonoBehaviour, ICoopAllActiveModifiersView
	{
		[SerializeField] private CoopActiveModifierView _modifierViewPrefab;
		[SerializeField] private RectTransform _horizontalModifiersHolder;
		[SerializeField] private RectTransform _verticalModifiersHolder;
		[SerializeField] private CoopActiveModifierView _showMoreModifiers;
		[SerializeField] private GameObject _horizontalModifiers;
		[SerializeField] private GameObject _verticalModifiers;
		[SerializeField] private VerticalSlidingPanel _slider;
		[SerializeField] private Button _button;
		[SerializeField] private Image _arrowImage;

		private Action _clickHandler;


		protected void Awake()
		{
			// The arrow is mirrored horizontally when the slider reports false and goes back to
			// normal scale when it reports true.
			_slider.SetOnToggleAction((value) =>
			{
				_arrowImage.transform.localScale = value ? Vector3.one : new Vector3(-1f, 1f, 1f);
			});
			_button.onClick.AddListener(() =>
			{
				if (_clickHandler != null)
				{
					_clickHandler();
				}
			});
		}

		
		protected void Start()
		{
			_slider.HideImmediate();
		}

		public void ShowMoreModifiers(Action<ICoopActiveModifierView> prepare, Action clickHandler)
		{
			_showMoreModifiers.gameObject.SetActive(true);
			prepare(_showMoreModifiers);
			_clickHandler = clickHandler;
		}

		public void HideMoreModifiers()
		{
			_showMoreModifiers.gameObject.SetActive(false);
		}

		public void ShowVerticalModifiers()
		{
			// Checking IsHidden first makes this a no-op when the panel is already open, unlike
			// ToggleVerticalModifiers, which always flips it.
			if (_slider.IsHidden)
			{
				_slider.ToggleState();
			}
		}

		public void HideVerticalModifiers()
		{
			if (!_slider.IsHidden)
			{
				_slider.ToggleState();
			}
		}

		public void ToggleVerticalModifiers()
		{
			_slider.ToggleState();
		}

		public void SetModifiers(IList<ICoopBattleModifier> modifiers, Action<ICoopBattleModifier, ICoopActiveModifierView> prepareView)
		{
			// An empty list hides the whole view and returns before the holders are cleared.
			if (modifiers.Count == 0)
			{
				gameObject.SetActive(false);
				return;
			}
			gameObject.SetActive(true);
			
			_horizontalModifiersHolder.DestroyChildren();
			_verticalModifiersHolder.DestroyChildren();

			// One or two modifiers fit in a row with tooltips below them; three or more go into
			// the vertical panel with tooltips to the right.
			bool horizontal = modifiers.Count <= 2;
			_horizontalModifiers.SetActive(horizontal);
			_verticalModifiers.SetActive(!horizontal);

			RectTransform holder = horizontal ? _horizontalModifiersHolder : _verticalModifiersHolder;
			for (int i = 0; i < modifiers.Count; i++)
			{
				ICoopBattleModifier modifier = modifiers[i];
				CoopActiveModifierView view = Instantiate(_modifierViewPrefab, holder, false);
				if (horizontal)
				{
					view.ShowTooltipBottom();
				}
				else
				{
					view.ShowTooltipRight();
				}
				prepareView(modifier, view);
			}
		}
	}
}
