/*
 * Lets the player compose a clan emblem from a background, an icon and, when the icon offers
 * colours, an icon colour, with a live preview. Init fetches the back and icon lists and recreates
 * the preview from the clan's saved emblem. It builds the list items only on the first call, then
 * replays the saved choices through the same handlers that clicks use. Click handlers and
 * scroll-position handlers both update the counter text, the preview and the current ids, but only
 * click handlers move the scroll views. Save writes a new emblem from the current ids and returns
 * to the first page of the previous context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Clans;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs.Clans
{
	public class SelectClanEmblemPage : AbstractClanPage
	{
		[SerializeField]
		private ScrollRect _backsScroll;

		[SerializeField]
		private RectTransform _backsTopSeparator;

		[SerializeField]
		private RectTransform _backBottomSeparator;

		[SerializeField]
		private EmblemBackItem _emblemBackPrefab;

		[SerializeField]
		private RectTransform _backsContainer;

		[SerializeField]
		private Text _backsCounter;

		[SerializeField]
		private ScrollRect _iconsScroll;

		[SerializeField]
		private Text _iconsCounter;

		[SerializeField]
		private RectTransform _iconsTopSeparator;

		[SerializeField]
		private RectTransform _iconsBottomSeparator;

		[SerializeField]
		private EmblemIconItem _emblemIconPrefab;

		[SerializeField]
		private RectTransform _iconsContainer;

		[SerializeField]
		private ClanEmblemView _emblemPrafab;

		[SerializeField]
		private IconEmblemColorItem _buttonColorPrefab;

		[SerializeField]
		private RectTransform _colorButtonsContainer;

		[SerializeField]
		private RectTransform _resultEmblemContainer;

		[SerializeField]
		private Text _noColorsLabel;

		/// <summary>
		/// Preview instance; InitResultEmblem destroys and recreates it on every Init, and every
		/// selection handler writes into it.
		/// </summary>
		private ClanEmblemView _resultEmblem;

		/// <summary>
		/// Colour buttons for the icon currently shown; InitColors rebuilds them so OnSelectColor
		/// can highlight the chosen one.
		/// </summary>
		[NotNull]
		private readonly List<IconEmblemColorItem> _colors = new List<IconEmblemColorItem>();

		/// <summary>
		/// Current selections read by OnSaveButtonClick; InitResultEmblem seeds all three from the
		/// clan's saved emblem.
		/// </summary>
		private int _currentBackId;

		private int _currentIconId;

		/// <summary>
		/// A value of 0 is treated as no colour chosen: OnSaveButtonClick falls back to the icon's
		/// first colour when this is not above 0.
		/// </summary>
		private int _currentIconColorId;

		private IList<ClanEmblemBack> _backs;

		private IList<ClanEmblemIcon> _icons;

		/// <summary>
		/// Normalized positions last set by ScrollToBack and ScrollToIcon; the scroll-changed
		/// handlers ignore events within 0.0001 of them, so a scroll the code set does not
		/// re-select an item.
		/// </summary>
		private float _lastBacksScrollPosition;

		private float _lastIconsScrollPosition;

		/// <summary>
		/// Frame id given to every back item and written into the saved emblem.
		/// </summary>
		private const int DefaultFrameId = 1;

		/// <summary>
		/// Guards the one-time creation of back and icon items; later Init calls reuse those items
		/// while refetching _backs and _icons.
		/// </summary>
		private bool _inited;

		protected override void Init()
		{
			_backs = DataHelper.Clans.GetEmblemBacks();
			_icons = DataHelper.Clans.GetEmblemIcons();

			// Must run before the selection calls below, because they write into the preview and
			// because it seeds _currentIconColorId, which lets OnIconSelected keep the saved
			// colour when the icon offers it.
			InitResultEmblem();
			
			if(!_inited)
			{
				InitAvailableBacks();
				InitAvailableIcons();
				_inited = true;
			}
			OnBackSelected(_context.ClanInfo.Emblem.BackId);
			
			OnIconSelected(_context.ClanInfo.Emblem.IconId);

			// OnIconSelected may already have applied a fallback colour; the saved colour is
			// re-applied only when the emblem carries one.
			if(_context.ClanInfo.Emblem.HasIconColorId)
			{
				OnSelectColor(_context.ClanInfo.Emblem.IconColorId);
			}
		}
		
		protected override void ClearPage()
		{
		}

		private void InitAvailableIcons()
		{
			foreach(var icon in _icons)
			{
				// Each icon item is shown in the icon's first colour, or 0 when the icon has no
				// colours.
				var color = icon.ClanColorsNullOrEmpty ? 0 : icon.ClanColorsList.First();
				
				var item = Instantiate(_emblemIconPrefab);
				item.Init(icon.Id, OnIconSelected, color);
				item.transform.SetParent(_iconsContainer, false);
			}

			// Items were appended after the separators, so the separators are moved back to the
			// two ends of the container to bracket the items.
			_iconsTopSeparator.SetAsFirstSibling();
			_iconsBottomSeparator.SetAsLastSibling();
		}

		/// <summary>
		/// Example: with colour 5 chosen, an icon offering [2, 5] keeps 5, while an icon offering
		/// [2, 3] switches to 2; an icon with no colours clears the preview's icon colour.
		/// </summary>
		private void OnIconSelected(int iconId)
		{
			ScrollToIcon(iconId);
			// First throws InvalidOperationException when no icon has this id.
			var icon = DataHelper.Clans.GetEmblemIcons().First(item => item.Id == iconId);
			_resultEmblem.SetIcon(iconId);
			// The buttons are rebuilt before OnSelectColor runs so the new buttons can be
			// highlighted.
			InitColors(icon);
			if(!icon.ClanColorsNullOrEmpty)
			{
				// A colour the icon does not offer (0 means nothing is chosen yet) falls back to the
				// icon's first colour; a colour picked earlier that the icon offers is kept.
				if(!icon.ClanColorsList.Contains(_currentIconColorId))
				{
					_currentIconColorId = icon.ClanColorsList.First();
				}
				OnSelectColor(_currentIconColorId);
			}
			else
			{
				_resultEmblem.ResetIconColor();
			}
			_currentIconId = iconId;
		}

		/// <summary>
		/// Shows either the colour buttons or the no-colours label, destroys the previous buttons,
		/// then creates one button per colour that calls OnSelectColor.
		/// </summary>
		private void InitColors(ClanEmblemIcon icon)
		{
			var hasColors = !icon.ClanColorsNullOrEmpty;
			_colorButtonsContainer.gameObject.SetActive(hasColors);
			_noColorsLabel.gameObject.SetActive(!hasColors);
			ClearColors();
			foreach(var color in icon.ClanColorsList)
			{
				var item = Instantiate(_buttonColorPrefab);
				item.Init(color, OnSelectColor);
				item.transform.SetParent(_colorButtonsContainer, false);
				_colors.Add(item);
			}
			
		}

		/// <summary>
		/// Highlights only the button whose id matches; with no match no button is highlighted, yet
		/// the preview and current id still take the value.
		/// </summary>
		private void OnSelectColor(int colorId)
		{
			foreach(var color in _colors)
			{
				color.Select(color.GetColorId() == colorId);
			}
			_resultEmblem.SetIconColor(colorId);
			_currentIconColorId = colorId;
		}

		private void ClearColors()
		{
			// Each child is detached before Destroy because Unity destroys objects at the end of
			// the frame; without the detach childCount would never fall and the loop would not
			// end.
			while(_colorButtonsContainer.childCount > 0)
			{
				var child = _colorButtonsContainer.GetChild(0);
				child.SetParent(null);
				Destroy(child.gameObject);
			}
			_colors.Clear();
		}

		/// <summary>
		/// Finds the 1-based position of the icon by counting until a match; if the id is absent
		/// the count ends at the list size. Example: 5 icons, id at third place, gives counter
		/// "3/5" and position 1 - 2/4 = 0.5, where 1 is the top of the vertical scroll.
		/// </summary>
		private void ScrollToIcon(int iconId, bool changePosition = true)
		{
			var index = 0;
			foreach(var icon in _icons)
			{
				index++;
				
				if(icon.Id != iconId)
				{
					continue;
				}
				
				break;
			}
			
			_iconsCounter.text = $"{index}/{_icons.Count}";
		
			if(changePosition)
			{
				_lastIconsScrollPosition = 1f - ((float)index - 1) / (_icons.Count - 1);
				_iconsScroll.verticalNormalizedPosition = _lastIconsScrollPosition;
			}
		}
		
		/// <summary>
		/// Creates the preview from the saved emblem and resets the current ids to it, discarding
		/// any earlier unsaved choice.
		/// </summary>
		private void InitResultEmblem()
		{
			if(_resultEmblem != null)
			{
				Destroy(_resultEmblem.gameObject);
			}
			_resultEmblem = Instantiate(_emblemPrafab);
			_resultEmblem.Init(_context.ClanInfo.Emblem, "#FFFFFF");
			_resultEmblem.transform.SetParent(_resultEmblemContainer, false);
			_currentBackId = _context.ClanInfo.Emblem.BackId;
			_currentIconId = _context.ClanInfo.Emblem.IconId;
			_currentIconColorId = _context.ClanInfo.Emblem.IconColorId;
		}

		/// <summary>
		/// Back items all share DefaultFrameId and report clicks to OnBackSelected.
		/// </summary>
		private void InitAvailableBacks()
		{
			foreach(var back in _backs)
			{
				var item = Instantiate(_emblemBackPrefab);
				item.Init(DefaultFrameId, back.Id, OnBackSelected);
				item.transform.SetParent(_backsContainer, false);
			}

			_backsTopSeparator.SetAsFirstSibling();
			_backBottomSeparator.SetAsLastSibling();
		}

		private void OnBackSelected(int backId)
		{
			ScrollToBack(backId);
			_resultEmblem.SetBack(backId);
			_currentBackId = backId;
		}

		/// <summary>
		/// Same as OnBackSelected but leaves the scroll position alone, since the user is already
		/// dragging it.
		/// </summary>
		private void SelectBackByScroll(int backId)
		{
			ScrollToBack(backId, false);
			_resultEmblem.SetBack(backId);
			_currentBackId = backId;
		}

		/// <summary>
		/// Same position and counter arithmetic as ScrollToIcon, applied to the backs list.
		/// </summary>
		private void ScrollToBack(int backId, bool changePosition = true)
		{
			var index = 0;
			foreach(var back in _backs)
			{
				index++;
				
				if(back.Id != backId)
				{
					continue;
				}
				
				break;
			}
			
			_backsCounter.text = $"{index}/{_backs.Count}";

			if(changePosition)
			{
				_lastBacksScrollPosition = 1f - ((float)index - 1) / (_backs.Count - 1);
				_backsScroll.verticalNormalizedPosition = _lastBacksScrollPosition;
			}
		}

		public void OnCancelClick()
		{
			// Leaves the clan emblem untouched; the next Init reseeds the preview and current ids
			// from it.
			_context.Dialog.SetPages(_context.BackContext, _context.BackContext.Pages.Values.First());
		}

		public void OnSaveButtonClick()
		{
			// The colour is null when the current icon has no colours, otherwise the current
			// colour if above 0, else the icon's first colour.
			var value = new ClanInfo.Types.ClanEmblem(DefaultFrameId, _currentBackId, _currentIconId, DataHelper.Clans.GetEmblemIcon(_currentIconId).ClanColorsNullOrEmpty ? null : (int?)(_currentIconColorId > 0 ? _currentIconColorId : DataHelper.Clans.GetEmblemIcon(_currentIconId).ClanColorsList[0]));
			_context.ClanInfo.SetEmblem(value);
			_context.Dialog.SetPages(_context.BackContext, _context.BackContext.Pages.Values.First());
		}

		public void OnBacksScrollValueChanged(Vector2 normalizedPosition)
		{
			if(Mathf.Abs(normalizedPosition.y - _lastBacksScrollPosition) < 0.0001f)
			{
				return;
			}
			// Inverse of the ScrollToBack mapping. Example: 5 backs and y = 0.6 give round(0.4 *
			// 4) = 2, the third back; the clamps keep an elastic overscroll beyond 0..1 inside the
			// list.
			var index = Mathf.RoundToInt((1f - normalizedPosition.y) * (_backs.Count - 1));
			index = Math.Min(index, _backs.Count - 1);
			index = Math.Max(index, 0);
			SelectBackByScroll(_backs[index].Id);
		}

		public void OnIconsScrollValueChanged(Vector2 normalizedPosition)
		{
			if(Mathf.Abs(normalizedPosition.y - _lastIconsScrollPosition) < 0.0001f)
			{
				return;
			}
			// Same mapping as the backs handler, applied to icons.
			var index = Mathf.RoundToInt((1f - normalizedPosition.y) * (_icons.Count - 1));
			index = Math.Min(index, _icons.Count - 1);
			index = Math.Max(index, 0);
			SelecIconByScroll(_icons[index].Id);
		}

		/// <summary>
		/// Mirrors OnIconSelected without moving the scroll view, so colour fallback and preview
		/// updates match a click.
		/// </summary>
		private void SelecIconByScroll(int iconId)
		{
			ScrollToIcon(iconId, false);
			var icon = DataHelper.Clans.GetEmblemIcons().First(item => item.Id == iconId);
			InitColors(icon);
			_resultEmblem.SetIcon(iconId);
			if(!icon.ClanColorsNullOrEmpty)
			{
				if(!icon.ClanColorsList.Contains(_currentIconColorId))
				{
					_currentIconColorId = icon.ClanColorsList.First();
				}
				OnSelectColor(_currentIconColorId);
			}
			else
			{
				_resultEmblem.ResetIconColor();
			}
			_currentIconId = iconId;
		}
	}
}
