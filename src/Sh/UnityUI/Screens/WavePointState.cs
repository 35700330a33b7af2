/*
 * Four states that IWavePointView.SetState can give a wave point.
 */
namespace Sh.UnityUI.Screens
{
	public enum WavePointState
	{
		Unavailable,
		Next,
		Current,
		Passed
	}
}
