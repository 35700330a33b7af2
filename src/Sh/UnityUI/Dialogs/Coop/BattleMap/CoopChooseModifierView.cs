/*
 * One selectable modifier tile with an icon, a name and three frames: empty, selected and not
 * selected. SetNotSelectedPoint and SetSelectedPoint fill the tile and replace its click handler
 * with one that passes this tile's modifier to the caller's select action. The icon image is moved
 * between three holders to match the frame being shown.
 */
using System;
using Sh.ResourceLoading.Icons;
using Sh.Coop.BattleMap.Points;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public class CoopChooseModifierView : MonoBehaviour, ICoopChooseModifierView
	{
		[SerializeField] private GameObject _iconThrobber;
		[SerializeField] private Image _iconImage;
		[SerializeField] private Image _emptyFrameImage;
		[SerializeField] private Image _selectedFrameImage;
		[SerializeField] private Image _notSelectedFrameImage;
		[SerializeField] private Text _nameLabel;
		[SerializeField] private RectTransform _content;
		[SerializeField] private RectTransform _emptyIconHolder;
		[SerializeField] private RectTransform _selectedIconHolder;
		[SerializeField] private RectTransform _notSelectedIconHolder;
		[SerializeField] private Button _button;

		private Action _clickHandler;


		protected void Awake()
		{
			_iconThrobber.SetActive(true);
			_iconImage.enabled = false;

			_button.onClick.AddListener(() =>
			{
				if (_clickHandler != null)
				{
					_clickHandler();
				}
			});
		}

		public void SetNotSelectedPoint(ICoopBattleModifier modifier, Action<ICoopBattleModifier> selectModifier)
		{
			SetIcon(modifier.GetIcon());
			SetName(Localization.Get(modifier.GetNameLid()));
			SetPointSelected(false);
			_clickHandler = () =>
			{
				selectModifier(modifier);
			};
		}

		public void SetSelectedPoint(ICoopBattleModifier modifier, bool selected, Action<ICoopBattleModifier> selectModifier)
		{
			SetIcon(modifier.GetIcon());
			SetName(Localization.Get(modifier.GetNameLid()));
			// Order matters here. SetPointSelected shows the empty frame and hides the other two,
			// then SetModifierSelected swaps the empty frame for the selected or not-selected one
			// and moves the icon. Called the other way round, the empty frame would stay visible.
			SetPointSelected(true);
			SetModifierSelected(selected);
			_clickHandler = () =>
			{
				selectModifier(modifier);
			};
		}

		public void SetIcon(string iconName)
		{
			// The throbber is shown again so a reused tile hides its old icon until the new one
			// has loaded.
			_iconThrobber.SetActive(true);
			_iconImage.enabled = false;
			RawIconLoader.Load(_iconImage, iconName, () =>
			{
				_iconThrobber.SetActive(false);
				_iconImage.enabled = true;
			});
		}

		public void SetName(string modifierName)
		{
			_nameLabel.text = modifierName;
		}

		public void SetModifierSelected(bool selected)
		{
			_emptyFrameImage.gameObject.SetActive(false);
			_selectedFrameImage.gameObject.SetActive(selected);
			_notSelectedFrameImage.gameObject.SetActive(!selected);

			RectTransform iconHolder = selected ? _selectedIconHolder : _notSelectedIconHolder;
			// Reparenting only when the icon sits somewhere else skips redundant SetParent calls;
			// after a move, the anchors are reset through SetAnchorsToFullRect for the new holder.
			if (!ReferenceEquals(_iconImage.transform.parent, iconHolder))
			{
				_iconImage.transform.SetParent(iconHolder);
				_iconImage.rectTransform.SetAnchorsToFullRect();
			}
		}

		public void SetPointSelected(bool selected)
		{
			_emptyFrameImage.gameObject.SetActive(true);
			_selectedFrameImage.gameObject.SetActive(false);
			_notSelectedFrameImage.gameObject.SetActive(false);

			// With true, the icon is left where it is, and its placement is left to
			// SetModifierSelected.
			if (!selected && !ReferenceEquals(_iconImage.transform.parent, _emptyIconHolder))
			{
				_iconImage.transform.SetParent(_emptyIconHolder);
				_iconImage.rectTransform.SetAnchorsToFullRect();
			}
		}
	}
}
