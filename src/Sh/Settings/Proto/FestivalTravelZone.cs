/*
 * Supplies the static Descriptor that the travel zone message classes read in their static
 * constructors; it is set to null, and RegisterAllExtensions adds nothing to the registry.
 */
namespace Sh.Settings.Proto {
	using pb = global::Google.ProtocolBuffers;
	using pbc = global::Google.ProtocolBuffers.Collections;
	using pbd = global::Google.ProtocolBuffers.Descriptors;
	using scg = global::System.Collections.Generic;
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public static class FestivalTravelZone {
		#region Extension registration
		#region Static variables
		internal static readonly object Descriptor;
		#endregion
		static FestivalTravelZone() {
			Descriptor = null;
		}
		#region Extensions
		public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
		}
		#endregion
		#endregion
	}
}
