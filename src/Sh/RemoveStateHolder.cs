using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
	public class RemoveStateHolder : TimeDependedBehaviour, global::Location.Obstacles.IObstacleStateHolder
	{
		public int SecondsLeft { get; private set; }
		
		private int _endTime;

		private int _startTime;
		
		private bool _readyToRemove = false;

		public IList<Reward> rewards;

		private ObjectTimeProgress _progress;

		[UsedImplicitly]
		private bool _activityAlreadyReleased = false;

		/// <summary>
		/// time is the removal start in server seconds. With start 1000 and RemoveTime 60, the end
		/// is 1060, and at server time 1030 the bar shows 30.
		/// </summary>
		public void Init(Obstacle article, int time)
		{
			_startTime = time;
			_endTime = _startTime + article.RemoveTime;

			// _progress is created in Awake, which runs during AddComponent, before Init is
			// called.
			_progress.Init(article.RemoveTime, _endTime - GameTime.ServerTime, GetWidth());
			_progress.SetFinishText(Localization.Get("LID.Obstacle.Remove"));

			UpdateGameTime();
		}

		private float GetWidth()
		{
			var behaviour = GetComponent<ObstacleBase>();
			return behaviour.GetWidthInMeters();
		}

		public void Init(Obstacle article, ObstacleEntry.Types.RemoveState obstacleRemoveState) {
			_endTime = obstacleRemoveState.StartRemoveTime + article.RemoveTime;
			int remainingTimeInfo = _endTime - GameTime.ServerTime;

			//Это состояние возможно, когда локация была выгружена из памяти (проще говоря, в случае захода в комнату короля).
			//true означает, что таймер, связанный с Activity, некорректен и его нужно удалить
			if (remainingTimeInfo <= 0) {
				// The timer had already run out at load, so UpdateGameTime must not release an
				// activity.
				_activityAlreadyReleased = true;
			}

			Init(article, obstacleRemoveState.StartRemoveTime);
			SetRewards(obstacleRemoveState.RewardsList);
		}

		protected override void Awake() {
			base.Awake();
			_progress = gameObject.AddComponent<ObjectTimeProgress>();
		}

		public override void UpdateGameTime() {
			// Once ready, the activity release and OnTimeCompleted never run again.
			if (_readyToRemove) {
				return;
			}
			
			int time = _endTime - GameTime.ServerTime;
			//преимущество тут, может я слишком мелочен, но в таймер локации валятся только объекты, которым
			//реально нужно обновление. Как и в этом случае это обрабатывается раз в секунду, так что и тут
			//сделаем раз в секунду
			if (SecondsLeft == time) {
				return;
			}
			SecondsLeft = time;
			
			// Completion fires only once the count is negative. With an end of 1060, that happens
			// at server time 1061.
			if (SecondsLeft < 0) {
				if(!_activityAlreadyReleased)
					Game.Instance.Location.ActivityManager.ReleaseActivity(Sh.Activities.ActivityEntity.Create(gameObject, Sh.Activities.ActivityEntity.Type.OBSTACLE));
				
				OnTimeCompleted();
			}
		}

		public void OnTimeCompleted() {
			// Requires a Renderer in the children.
			GetComponentInChildren<Renderer>().material.SetFloat("_EnableOutline", 1f);

			_readyToRemove = true;
		}

		public void Load(ObstacleEntry obstacleEntry) {

			Init(DataHelper.Obstacles.GetObstacleArticle(obstacleEntry.ObstacleId), obstacleEntry.RemoveState.StartRemoveTime);
		}

		public static bool CanBeAppliedToEntry(ObstacleEntry entry) {
			return entry.HasRemoveState;
		}

		public void SetRewards(IList<Reward> rewards) {
			// A null or empty list keeps the earlier rewards.
			if (rewards == null || rewards.Count == 0) {
				return;
			}

			this.rewards = rewards;
		}

		public bool IsReadyToRemove() {
			return _readyToRemove;
		}

		protected override void OnDestroy() {
			base.OnDestroy();
			_progress.Destroy();
			Destroy(_progress);
		}
	}
}
