/*
 * Names three reasons for a tutorial to stop, numbered 0 to 2, with DestroyLocation as the default
 * value.
 */
namespace Sh.Tutorial
{
	public enum StopTutorialReason
	{
		DestroyLocation,
		VeryImportantDialog,
		EndTutorial
	}
}
