/*
 * Makes sure a hero marker has a FaceTowardsCamera, adding one in Awake when none is assigned; the
 * rotator gets no camera or mode here, so it stays idle until its own Init is called.
 */
using UnityEngine;

namespace Sh.BattleMap
{
	public class MapCoopHeroView : MonoBehaviour
	{
		[SerializeField]
		private FaceTowardsCamera _rotator;


		private void Awake()
		{
			if (_rotator == null)
			{
				_rotator = base.gameObject.AddComponent<FaceTowardsCamera>();
			}
		}


		public void Init(Camera cam)
		{
		}
	}
}
