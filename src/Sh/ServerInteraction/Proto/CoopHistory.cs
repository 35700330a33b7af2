/*
 * Creates the four extensions of CoopHistoryEntry, numbered 100 to 103, in its static constructor
 * and lets callers add them to an ExtensionRegistry. The message classes read Descriptor only so
 * that this static constructor runs before their Ext fields are needed.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System.Diagnostics;

namespace Sh.ServerInteraction.Proto {
	[DebuggerNonUserCode]
	public static class CoopHistory
	{
		static CoopHistory()
		{
			CoopHistory.Descriptor = null;
			// Each extension names the containing message's default instance, the payload's
			// default instance and a field number; 100 here matches
			// CoopBattlePointHistoryEntry.ExtFieldNumber.
			CoopBattlePointHistoryEntry.Ext = new GeneratedExtensionLite<CoopHistoryEntry, CoopBattlePointHistoryEntry>("Sh.ServerInteraction.CoopBattlePointHistoryEntry.ext", CoopHistoryEntry.DefaultInstance, null, CoopBattlePointHistoryEntry.DefaultInstance, null, 100, FieldType.Message);
			ResurrectUnitHistoryEntry.Ext = new GeneratedExtensionLite<CoopHistoryEntry, ResurrectUnitHistoryEntry>("Sh.ServerInteraction.ResurrectUnitHistoryEntry.ext", CoopHistoryEntry.DefaultInstance, null, ResurrectUnitHistoryEntry.DefaultInstance, null, 101, FieldType.Message);
			CoopPointWithUnitsHistoryEntry.Ext = new GeneratedExtensionLite<CoopHistoryEntry, CoopPointWithUnitsHistoryEntry>("Sh.ServerInteraction.CoopPointWithUnitsHistoryEntry.ext", CoopHistoryEntry.DefaultInstance, null, CoopPointWithUnitsHistoryEntry.DefaultInstance, null, 102, FieldType.Message);
			CoopChooseModifiersPointHistoryEntry.Ext = new GeneratedExtensionLite<CoopHistoryEntry, CoopChooseModifiersPointHistoryEntry>("Sh.ServerInteraction.CoopChooseModifiersPointHistoryEntry.ext", CoopHistoryEntry.DefaultInstance, null, CoopChooseModifiersPointHistoryEntry.DefaultInstance, null, 103, FieldType.Message);
		}

		/// <summary>
		/// Calling this method also triggers the static constructor, so the Ext fields are already
		/// assigned when added. A registry filled this way lets the stream constructors recognize
		/// these extensions.
		/// </summary>
		public static void RegisterAllExtensions(ExtensionRegistry registry)
		{
			registry.Add(CoopBattlePointHistoryEntry.Ext);
			registry.Add(ResurrectUnitHistoryEntry.Ext);
			registry.Add(CoopPointWithUnitsHistoryEntry.Ext);
			registry.Add(CoopChooseModifiersPointHistoryEntry.Ext);
		}

		/// <summary>
		/// Always null; only the act of reading it matters.
		/// </summary>
		internal static readonly object Descriptor;
	}
}
