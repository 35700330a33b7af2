namespace Sh.Battle.Visualizers
{
	/// <summary>
	/// A visualizer for a turn that shows nothing: it is complete at once. The factories hand out
	/// the two shared instances, the one that logs a warning on entry and the silent one.
	/// </summary>
	public class EmptyVisualizer : IBattleVisualizer
	{
		public static readonly EmptyVisualizer SilentInstance = new EmptyVisualizerSilent();
		public static readonly EmptyVisualizer WithWarningInstance = new EmptyVisualizerWithWarning();

		public virtual void OnEnter()
		{
		}

		public void Update(float dt)
		{
		}

		public bool IsComplete()
		{
			return true;
		}

		public void OnExit()
		{
		}
	}
}
