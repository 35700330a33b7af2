/*
 * Decides, per resource type, whether a full-screen resource display should be visible.
 */
using Sh.Settings;
namespace Sh.UnityUI.Dialogs.Components
{
	public interface IFullScreenResourcesVisibility
	{
		bool ShouldBeVisibile(ResourceType resourceType);
	}
}
