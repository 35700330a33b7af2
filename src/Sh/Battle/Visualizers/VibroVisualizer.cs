/*
 * Triggers a vibration with the stored pattern when entered and reports completion immediately;
 * exit and update do nothing.
 */
using Sh.Settings;
using UnityEngine;

namespace Sh.Battle.Visualizers
{
	internal sealed class VibroVisualizer : IBattleVisualizer
	{
		private readonly VibroPattern _vibroPattern;

		internal VibroVisualizer(VibroPattern vibroPattern)
		{
			_vibroPattern = vibroPattern;
		}

		public bool IsComplete()
		{
			return true;
		}

		public void OnEnter()
		{
			VibroHelper.Vibrate(_vibroPattern);
		}
		
		public void OnExit() { }
		public void Update(float dt) { }
	}
}
