/*
 * An empty visualizer whose entry step is overridden to do nothing.
 */
namespace Sh.Battle.Visualizers {
    public class EmptyVisualizerSilent : EmptyVisualizer {
        public EmptyVisualizerSilent() : base() { }

        public override void OnEnter() {}
    }
}
