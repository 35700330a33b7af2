using UnityEngine;

namespace Sh.BattleMap
{
	public class GlobalMapIslandViewController : MonoBehaviour
	{
		public GameObject[] defaultIslandObjects;

		public GameObject[] festivalIslandObjects;

		/// <summary>
		/// Festival and default objects are toggled opposite to each other, so exactly one set is
		/// shown.
		/// </summary>
		public void SetFestivalIslandActive(bool hasFestival)
		{
			GameObject[] array = festivalIslandObjects;
			foreach (GameObject gameObject in array)
			{
				gameObject.SetActive(hasFestival);
			}
			array = defaultIslandObjects;
			foreach (GameObject gameObject2 in array)
			{
				gameObject2.SetActive(!hasFestival);
			}
		}
	}
}
