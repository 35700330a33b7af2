/*
 * Keeps the location's obstacles: server entries are turned into prefab instances with an
 * ObstacleBase component, and entries that cannot be placed yet are held back for a later pass.
 * Entries go into _disabledObstacles, and ShowAvailableObstacles tries to create each one. Only
 * the ones that were created leave that list, and the pass runs again whenever a throne room
 * finishes construction. On our own normal location, an obstacle with a remove state also gets a
 * RemoveStateHolder and an obstacle activity reservation, and the reward and cleanup run when a
 * ready obstacle is selected.
 */
using System.Collections.Generic;
using Sh.Activities;
using Sh.Audio;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.Utils.Log;
using JetBrains.Annotations;
using UnityEngine;
using Resources = UnityEngine.Resources;

namespace Sh.Rooms
{
	/// Контроллер создания и перемещения новых препятствий
	public class ObstaclesManager {

		/// <summary>
		/// Components of obstacles actually created on the location; lookups by id or point scan
		/// this list in order.
		/// </summary>
		private readonly List<ObstacleBase> _obstacles;
		/// <summary>
		/// Entries still waiting to be created, either because they were just received or because
		/// they failed the bounds check or the prefab load.
		/// </summary>
		private readonly List<ObstacleEntry> _disabledObstacles;
		/// <summary>
		/// Entries created during the current pass; AddObstacleFromEntry fills it and
		/// ShowAvailableObstacles empties it.
		/// </summary>
		private readonly List<ObstacleEntry> _shownObstacles;

		public ObstaclesManager() {
			this._disabledObstacles = new List<ObstacleEntry>();
			this._shownObstacles = new List<ObstacleEntry>();
			this._obstacles = new List<ObstacleBase>();
		}

        /// Возвращает все препятствия, отображенные на локации
        public List<ObstacleBase> GetAllObstacles()
        {
            return _obstacles;
        }

		/// Поиск препятствия по его идентификатору
		/// <param name="obstacleId">Идентификатор препятствия</param>
		/// <returns>Экземпляр препятствия или null, если не найден</returns>
		[CanBeNull]
		public GameObject GetById(int obstacleId) {
			for (int i = 0; i < _obstacles.Count; i++) {
				var obstacle = _obstacles[i];
				if (obstacle.Id == obstacleId) {
					return obstacle.gameObject;
				}
			}
			return null;
		}
		
		
		public GameObject GetInScreenPosition(Vector2 screenPosition)
		{
			return GetInPosition(Game.Instance.ScreenToRoomCoordinate(screenPosition));
		}

		/// Установка списка препятствий
		/// <param name="obstacles">Список препятствий</param>
		public void SetObstacleEntries(IList<ObstacleEntry> obstacles) {
			// Appends rather than replaces, so entries still waiting from earlier calls are
			// retried in this pass too.
			_disabledObstacles.AddRange(obstacles);
			ShowAvailableObstacles();
		}

		/// Создаёт 3D-модели переданных препятствий
		private void ShowAvailableObstacles() {
			foreach (var obstacleEntry in _disabledObstacles) {
				AddObstacleFromEntry(obstacleEntry);
			}
			// Removal happens after the loop, because AddObstacleFromEntry runs while
			// _disabledObstacles is being enumerated. Entries that were not created stay and are
			// retried on the next pass.
			foreach(var shownObstacle in _shownObstacles) {
				if (_disabledObstacles.Contains(shownObstacle)) {
					_disabledObstacles.Remove(shownObstacle);
				}
			}
			_shownObstacles.Clear();
		}

		/// Определение препятствия в данной точке
		/// <param name="position">координаты в пространстве</param>
		/// <returns>GameObject препятствия или null, если в данной точке нет препятствия</returns>
		[CanBeNull]
		public GameObject GetInPosition(Vector3 position) {
			for (int i = 0; i < _obstacles.Count; i++) {
				var simpleObstacle = _obstacles[i];
				if (simpleObstacle.ContainsPoint(position)) {
					return simpleObstacle.gameObject;
				}
			}

			return null;
		}

		/// Добавление препятствия на локацию на основании входящего параметра с сервера
		public void AddObstacleFromEntry(ObstacleEntry obstacleEntry)
		{
			Obstacle obstacle = DataHelper.Obstacles.GetObstacleArticle(obstacleEntry.ObstacleId);
			int id = obstacleEntry.Id;
			// Logical cell coordinates become physical ones, with a small negative z.
			Vector3 position = new Vector3(LocationUtils.GetPhysicalX(obstacleEntry.X),LocationUtils.GetPhysicalY(obstacleEntry.Y), -0.1f);
			
			// The footprint is CellSize cells by 1 cell. An obstacle outside the location is
			// skipped and is not marked as shown.
			if (!ObstacleInBounds(position, new IntPoint(obstacle.CellSize, 1))) {
				return;
			}
			
			GameObject obstacleObject = CreateNewObstacleObject(obstacle, position);
			if(obstacleObject==null) return;

			_obstacles.Add(CreateObstacleComponent(obstacle, id, obstacleObject));
			
			if (Game.IsOurNormalLocation() && RemoveStateHolder.CanBeAppliedToEntry(obstacleEntry))
			{
				var removeStateHolder = obstacleObject.AddComponent<RemoveStateHolder>();
				// When the remove time has already passed, Init marks the holder ready at once and
				// flags the activity as released. No reservation is made then, and none is
				// released later.
				removeStateHolder.Init(obstacle, obstacleEntry.RemoveState);
				if (!removeStateHolder.IsReadyToRemove())
				{
					// This reservation is released by RemoveStateHolder.UpdateGameTime once the
					// timer runs out.
					Game.Instance.Location.ActivityManager.ReserveActivity(
						ActivityEntity.Create(obstacleObject, ActivityEntity.Type.OBSTACLE));
				}
			}

			// Only obstacles that were really created reach this line.
			_shownObstacles.Add(obstacleEntry);
		}

		private static ObstacleBase CreateObstacleComponent(Obstacle obstacleArticle, int id, GameObject obstacle) {
			ObstacleBase simpleObstacle = obstacle.AddComponent<ObstacleBase>();
			simpleObstacle.Init(obstacleArticle, id);
			return simpleObstacle;
		}

		private static GameObject CreateNewObstacleObject(Obstacle obstacle, Vector3 position) {
			GameObject go = Resources.Load<GameObject>("Prefabs/Obstacles/" + obstacle.PrefabName);
			if (go == null) {
				Utils.Log.Logger.Warning("Can't load obstacle : " + obstacle.Name);
				return null;
			}

			GameObject newObject = Object.Instantiate(go) as GameObject;
			newObject.transform.position = position;
			return newObject;
		}

		/// Финализация обработки окончания удаления препятствия
		public void OnRemoveComplete(GameObject obstacle) {

			var removeStateHolder = obstacle.GetComponent<RemoveStateHolder>();
			if (removeStateHolder == null) {
				Utils.Log.Logger.Error("Cannot find RemoveStateHolder in OnRemoveComplete");
				return;
			}

			var holder = obstacle.GetComponent<ObstacleBase>();
			RewardsManager.Give(removeStateHolder.rewards);
			RewardsManager.PlayEffects(holder.gameObject, removeStateHolder.rewards);

			Main.Instance.Audio.PlaySound(SoundIds.UI_ObstacleRemove, 1f);
			VibroHelper.Vibrate(VibroPattern.LIGHT_SHORT);
			_obstacles.Remove(holder);
			if (!Game.Instance.Location.Editor.IsActive)
			{
				SFXUtils.AddSmoke(holder.GetCenter(), 1);
			}
			
			
			// Object.Destroy only takes effect at the end of the frame, so holder and its centre
			// can still be used by the lines after it.
			ServerInteraction.Commands.RemoveObstacleCommand.CompleteRemoving(obstacle);
			Object.Destroy(obstacle);
			
			Game.Instance.Location.Happiness.Increase(IncreaseEventType.OBSTACLE_REMOVING);
			var worldPos = (Vector2)Camera.main.WorldToScreenPoint(holder.GetCenter());
			Game.Instance.TryToPlayResourceCollectEffect(null, worldPos, 10, null);
		}

		/// Проверка нахождения препятствия в границах локации
		/// <param name="position">Координаты</param>
		/// <param name="size">Размер препятствия</param>
		private static bool ObstacleInBounds(Vector3 position, IntPoint size) {
			// Converts the physical position back to logical cells so the footprint can be checked
			// against the location bounds.
			IntPoint logicalPos = new IntPoint(LocationUtils.GetLogicalX(position.x), LocationUtils.GetLogicalY(position.y));
			bool inBounds = LocationUtils.InLocationBounds(new IntQuad(logicalPos, size));
			return inBounds;
		}

		private void OnConstructionComplete(RoomBase room) {
			// Only a finished throne room triggers another pass over the waiting obstacles.
			if (room.Room.Type == Room.Types.Type.THRONE) {
				ShowAvailableObstacles();
			}
		}

		public void InitConstructionEvent() {
			// Each call adds another subscription, so calling this twice would run the pass twice
			// per event.
			Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnConstructionComplete;
		}

		public void TrySelectObstacle(GameObject selectedObstacle) {

			var removeStateHolder = selectedObstacle.GetComponent<RemoveStateHolder>();
			// A finished removal is collected right away; any other obstacle, including one
			// without a holder, is only selected.
			if (removeStateHolder && removeStateHolder.IsReadyToRemove()) {
				OnRemoveComplete(selectedObstacle);
			} else {
				Game.Instance.Location.SetState(LocationState.MainStateSelectedObstacle.Create(selectedObstacle));
			}
		}
	}
}
