/*
 * Panel that slides a unit list in and out and passes settings on to its page control. ShowUnits
 * and HideUnits tween the content vertically and raise their events only when the shown state
 * really changes. Refresh reselects by the preferred stat only while the units are shown.
 */
using System;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;
using Sh.UI;
using static Sh.Settings.Room.Types;
using Sh.Units;

namespace Sh.UnityUI
{
	public class UnitManagementPanel : MonoBehaviour
	{
		[SerializeField]
		private PageControlUnits _pageControl;
		[SerializeField]
		private Text _roomDescription;
		[SerializeField]
		private RectTransform _content;
		[SerializeField]
		private RectTransform _customRoomDescriptionContent;

		private bool _isUnitsShown;
		/// <summary>
		/// Stays null until SetPreferedUnitStat is called, and in that case Refresh passes null to
		/// SelectByStat.
		/// </summary>
		private UnitStat? _preferedUnitStat;

		public Action OnShowUnits;
		public Action OnHideUnits;

		public void SetPreferedUnitStat(UnitStat stat, bool forProdiuction)
		{
			_preferedUnitStat = stat;
			_pageControl.IsForProduction = forProdiuction;
			_pageControl.SetPreferredStat(stat);
		}

		public void SetRoomDescription(string text)
		{
			this._roomDescription.text = text;
		}

		public void ShowUnits()
		{
			// Repeated calls are ignored, so the tween and OnShowUnits fire once for each change.
			if (_isUnitsShown)
			{
				return;
			}
			_isUnitsShown = true;

			// Moves the content to local y 229 over 0.75 seconds and keeps x; HideUnits moves it
			// to y -460 instead.
			var tween = TweenPosition.Begin(_content.gameObject, 0.75f, new Vector3(_content.localPosition.x, 229));
			tween.method = UITweener.Method.EaseOut;

			if (OnShowUnits != null)
			{
				OnShowUnits();
			}
		}

		public void HideUnits()
		{
			if (!_isUnitsShown)
			{
				return;
			}
			_isUnitsShown = false;

			var tween = TweenPosition.Begin(_content.gameObject, 0.75f, new Vector3(_content.localPosition.x, -460));
			tween.method = UITweener.Method.EaseOut;

			if (OnHideUnits != null)
			{
				OnHideUnits();
			}
		}

		public void Refresh()
		{
			if (_isUnitsShown)
			{
				_pageControl.SelectByStat(_preferedUnitStat, true);
			}
		}

		public void DeselectUnit()
		{
			_pageControl.DeselectUnit();
		}

		public void SetSelectedUnit(int unitId)
		{
			_pageControl.SetSelectedUnit(unitId);
		}

			public void SetUnitDropAction(Func<DragItemBase, DragItemBase, bool> dropAction)
		{
			_pageControl.OnDropUnitCallback = dropAction;
		}

		public void SetCustomRoomDescriptionContent(GameObject content)
		{
			// Any earlier custom content is destroyed first, so only the new object remains;
			// SetParent with false keeps its local layout instead of its world position.
			UIUtils.DestroyChildren(_customRoomDescriptionContent.transform);
			content.transform.SetParent(_customRoomDescriptionContent.transform, false);
		}
	}
}
