/*
 * Keeps a location progress bar in step with a spell upgrade room. It subscribes to the room's
 * change event, creates or destroys the bar depending on whether an upgrade is running, and
 * refreshes the elapsed time at most every half second of unscaled time. Init must be called
 * first, because Update does nothing until both the room and the bar are set.
 */
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Rooms.SpellFactory
{
	public class SpellUpgradeFactoryProgressBarManager : MonoBehaviour
	{
		private const       float                           UpdatePeriod = 0.5f;

		private SpellUpgradeFactoryRoom                     _room;
		private SpellFactoryProgressBar                     _progressBar;
		private float                                       _lastUpdateTime;

		public void Init(SpellUpgradeFactoryRoom room)
		{
			// Drops the handler on any previous room, so calling Init again never leaves a stale
			// subscription.
			ClearRoom();
			_room = room;
			_room.OnChanged.Add(OnChanged);
			RecreateProgresBar();
			Update();
		}

		private void ClearRoom()
		{
			if (_room != null)
			{
				_room.OnChanged.Remove(OnChanged);
				_room = null;
			}
		}

		protected void OnDestroy()
		{
			ClearRoom();
			if (_progressBar != null)
			{
				_progressBar.Destroy();
				_progressBar = null;
			}
		}

		private void OnChanged()
		{
			RecreateProgresBar();
			Update();
		}

		protected void Update()
		{
			if (_progressBar != null && _room != null)
			{
				float currentTime = Time.unscaledTime;
				if (currentTime - _lastUpdateTime < UpdatePeriod)
				{
					return;
				}
				_lastUpdateTime = currentTime;
				int    fullTime = _room.GetRealFullUpgradeTime();
				int left  = _room.GetRealLeftUpgradeTime();
				// Elapsed time is derived from the full and remaining real times; for example, a
				// full time of 120 with 45 left shows 75 spent.
				int spent = fullTime - left;
				_progressBar.SetTime(fullTime, spent);
			}
		}

		private void RecreateProgresBar()
		{
			if (!_room.IsUpgradingNow())
			{
				if (_progressBar != null)
				{
					_progressBar.Destroy();
					_progressBar = null;
				}
				return;
			}
			if (_progressBar == null)
			{
				_progressBar = SpellFactoryProgressBar.CreateForRoom(_room.Base);
			}
			_progressBar.Init(DataHelper.Spells.GetSpell(_room.GetCurrentUpgrade().SpellId).Icon, Localization.Get("LID.SpellUpgradeFactoryRoom.LocationUI.Upgrading"));
			// Zeroing the timestamp makes the next Update refresh at once instead of waiting out
			// the period.
			_lastUpdateTime = 0;
		}
	}
}
