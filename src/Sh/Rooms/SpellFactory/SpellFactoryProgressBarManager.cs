/*
 * Shows a progress bar for a spell factory room's current production and keeps it in step with the
 * room's queue. Init subscribes to the room's queue changes. Each change rebuilds or removes the
 * bar. Update refreshes the bar's timing at most every half second.
 */
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Rooms.SpellFactory
{
	public class SpellFactoryProgressBarManager : MonoBehaviour
	{
		public SpellFactoryProgressBarManager()
		{
		}

		public void Init(SpellFactoryRoom room)
		{
			// Unsubscribes from any earlier room first, so calling Init again leaves no stale
			// handler.
			this.ClearRoom();
			this._room = room;
			this._room.QueueChanged += this.OnQueueChanged;
			this.RecreateProgresBar();
			this.Update();
		}

		private void ClearRoom()
		{
			if (this._room != null)
			{
				this._room.QueueChanged -= this.OnQueueChanged;
				this._room = null;
			}
		}

		protected void OnDestroy()
		{
			this.ClearRoom();
			if (this._progressBar != null)
			{
				this._progressBar.Destroy();
				this._progressBar = null;
			}
		}

		private void OnQueueChanged(bool added, int index)
		{
			this.RecreateProgresBar();
			this.Update();
		}

		protected void Update()
		{
			if (this._progressBar == null || this._room == null)
			{
				return;
			}
			float unscaledTime = Time.unscaledTime;
			// With UpdatePeriod 0.5, a call at 10.3 after a refresh at 10.0 returns early, and the
			// next refresh happens at 10.5 or later.
			if (unscaledTime - this._lastUpdateTime < UpdatePeriod)
			{
				return;
			}
			this._lastUpdateTime = unscaledTime;
			int firstSpellRealFullProductionTime = this._room.GetFirstSpellRealFullProductionTime();
			// The elapsed time is the full time minus the time left, so a full time of 60 with 45
			// left gives 15.
			int pointerDuration = firstSpellRealFullProductionTime - this._room.GetRealLeftProductionTime();
			this._progressBar.SetTime(firstSpellRealFullProductionTime, pointerDuration);
		}

		private void RecreateProgresBar()
		{
			if (!this._room.HasProduction())
			{
				if (this._progressBar != null)
				{
					this._progressBar.Destroy();
					this._progressBar = null;
				}
				return;
			}
			if (this._progressBar == null)
			{
				this._progressBar = SpellFactoryProgressBar.CreateForRoom(this._room.Base);
			}
			// The icon comes from the spell at the head of the queue.
			this._progressBar.Init(DataHelper.Spells.GetSpell(this._room.GetQueue()[0]).Icon, Localization.Get("LID.SpellFactoryRoom.LocationUI.Producing", new object[0]));
			// Zeroing the timestamp lets the following Update refresh the bar right away instead
			// of waiting out the throttle.
			this._lastUpdateTime = 0f;
		}

		private const float UpdatePeriod = 0.5f;

		private SpellFactoryRoom _room;

		private SpellFactoryProgressBar _progressBar;

		private float _lastUpdateTime;
	}
}
