namespace Sh.UnityUI.Portal
{
	/// <summary>
	/// Tells that the portal resources for a good are lacking; its text is in the prefab.
	/// </summary>
	public class PortalNotEnoughResourcesDialog : BaseDialog
	{
	}
}
