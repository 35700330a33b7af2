/*
 * Logs a warning each time the empty visualizer is entered.
 */
using Sh.Utils.Log;

namespace Sh.Battle.Visualizers
{
    public class EmptyVisualizerWithWarning : EmptyVisualizer
    {
        public override void OnEnter()
        {
            Logger.Warning("entering empty visualizer");
        }
    }
}
