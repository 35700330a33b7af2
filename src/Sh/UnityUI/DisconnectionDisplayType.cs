/*
 * Names four disconnection display kinds numbered 0 to 3, so Empty is the default value.
 */
using JetBrains.Annotations;

namespace Sh.UnityUI
{
	public enum DisconnectionDisplayType
	{
		Empty,
		ServerConnector,
		ResourceLoader,
		ResourcesManifest
	}
}
