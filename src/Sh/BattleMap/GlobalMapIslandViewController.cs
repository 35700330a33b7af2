/*
 * Switches an island between two sets of objects: festival objects get hasFestival and default
 * objects get its opposite, so one set shows while the other hides.
 */
using UnityEngine;

namespace Sh.BattleMap
{
	public class GlobalMapIslandViewController : MonoBehaviour
	{
		public GameObject[] defaultIslandObjects;

		public GameObject[] festivalIslandObjects;

		public void SetFestivalIslandActive(bool hasFestival)
		{
			foreach (GameObject festivalObject in festivalIslandObjects)
			{
				festivalObject.SetActive(hasFestival);
			}
			foreach (GameObject defaultObject in defaultIslandObjects)
			{
				defaultObject.SetActive(!hasFestival);
			}
		}
	}
}
