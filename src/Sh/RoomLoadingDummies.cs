/*
 * Lazily created singleton that builds placeholder room objects for a cell width from the
 * location's dummy prefab, copying the prefab's lightmap index and scale-offset onto the first
 * child renderer of the active, renamed copy.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Logger = Sh.Utils.Log.Logger;

namespace Sh {
	class RoomLoadingDummies {

		private static RoomLoadingDummies instance;

		private RoomLoadingDummies() {}

		public static RoomLoadingDummies getInstance() {
			if (instance == null) {
				instance = new RoomLoadingDummies();
			}
			return instance;
		}

		public GameObject CreateDummy(int cellsWidth) {
			if (Game.Instance == null) {
				Logger.Error("CreateDummy no game " + cellsWidth);
				// Without a Game an empty object is returned, so callers still get a non-null
				// result.
				return new GameObject("roomDummy_fake");
			}
			GameObject dummyPrefab = Game.Instance.GetLocationView().GetSettings().GetRoomDummyPrefab(cellsWidth);
			GameObject newInst = Object.Instantiate(dummyPrefab);

			newInst.GetComponentInChildren<Renderer>().lightmapIndex = dummyPrefab.GetComponentInChildren<Renderer>().lightmapIndex;
			newInst.GetComponentInChildren<Renderer>().lightmapScaleOffset = dummyPrefab.GetComponentInChildren<Renderer>().lightmapScaleOffset;

			newInst.SetActive(true);
			newInst.name = "RoomDummy_" + cellsWidth;
			return newInst;
		}
	}
}
