/*
 * Unity component that forwards FixedUpdate and Update, with their delta times, to callbacks given
 * in Init; before Init or with a null callback nothing runs.
 */
using System;
using UnityEngine;

namespace Sh.Battle.DisplayController
{
	public class BattleUpdater : MonoBehaviour
	{
		private Action<float> _onFixedUpdate;
		private Action<float> _onUpdate;

		public void Init(Action<float> onFixedUpdate, Action<float> onUpdate)
		{
			_onFixedUpdate = onFixedUpdate;
			_onUpdate = onUpdate;
		}

		protected void FixedUpdate()
		{
			if (_onFixedUpdate != null)
			{
				_onFixedUpdate(Time.fixedDeltaTime);
			}
		}

		protected void Update()
		{
			if (_onUpdate != null)
			{
				_onUpdate(Time.deltaTime);
			}
		}
	}
}
