/*
 * Defines a protobuf lite extension for each of 25 tutorial step message types, so that each can
 * ride inside a TutorialAction message under field numbers 101 through 125. The static constructor
 * builds every extension object and stores it in the matching type's static Ext field.
 * RegisterAllExtensions then copies those same objects into a caller's ExtensionRegistry, in the
 * same order. A parser given that registry can recognise these fields and turn each one into its
 * typed step message instead of leaving it unread. Calling RegisterAllExtensions touches Tutorial,
 * so its static constructor runs first and the registry never receives unset Ext values.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using sds = global::System.Diagnostics;
namespace Sh.Settings.Proto {
  /// <summary>
  /// DebuggerNonUserCode makes the debugger step over this class by default, so breakpoints and
  /// stepping land in callers rather than in this registration code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Tutorial {
    #region Static variables
    /// <summary>
    /// Typed as object and set to null in the static constructor; nothing in this class reads it.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
    /// <summary>
    /// The runtime runs this once, before the first access to any static member of Tutorial. Only
    /// these assignments fill the Ext fields shown here, so they hold their values only after
    /// Tutorial has been touched.
    /// </summary>
    static Tutorial() {
      // The extensions built below identify themselves by name, number and default instances
      // rather than through this field.
      Descriptor = null;
      // Each extension takes seven arguments: its full name, the TutorialAction default instance
      // as the message type it extends, null where a default value would go, the step message's
      // default instance, null where an enum map would go, its field number, and
      // FieldType.Message. The default instance is the template the parser uses to build the step
      // message. For example, a TutorialAction with field 101 set is read through this object as a
      // TutorialStartMainTutorialBattle.
      TutorialStartMainTutorialBattle.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialStartMainTutorialBattle>("Sh.Settings.TutorialStartMainTutorialBattle.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialStartMainTutorialBattle.DefaultInstance, null, 101, pbd::FieldType.Message);
      // Field numbers go up by one per line, from 101 here to 125 on the last line. Each number
      // must differ from every other extension on TutorialAction, or the parser could not tell
      // which step type a field holds.
      TutorialStartMainTutorialLocation.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialStartMainTutorialLocation>("Sh.Settings.TutorialStartMainTutorialLocation.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialStartMainTutorialLocation.DefaultInstance, null, 102, pbd::FieldType.Message);
      TutorialShowNPC.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialShowNPC>("Sh.Settings.TutorialShowNPC.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialShowNPC.DefaultInstance, null, 103, pbd::FieldType.Message);
      TutorialClickUI.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialClickUI>("Sh.Settings.TutorialClickUI.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialClickUI.DefaultInstance, null, 104, pbd::FieldType.Message);
      TutorialClickUnit.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialClickUnit>("Sh.Settings.TutorialClickUnit.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialClickUnit.DefaultInstance, null, 105, pbd::FieldType.Message);
      TutorialDragUnit.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialDragUnit>("Sh.Settings.TutorialDragUnit.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialDragUnit.DefaultInstance, null, 106, pbd::FieldType.Message);
      TutorialEquipUnit.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialEquipUnit>("Sh.Settings.TutorialEquipUnit.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialEquipUnit.DefaultInstance, null, 107, pbd::FieldType.Message);
      TutorialClickRoom.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialClickRoom>("Sh.Settings.TutorialClickRoom.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialClickRoom.DefaultInstance, null, 108, pbd::FieldType.Message);
      // The three ShowArrow steps (109 to 111) follow the same pattern as the Click steps (104,
      // 105, 108). Only the step type and number change from line to line.
      TutorialShowArrowUI.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialShowArrowUI>("Sh.Settings.TutorialShowArrowUI.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialShowArrowUI.DefaultInstance, null, 109, pbd::FieldType.Message);
      TutorialShowArrowUnit.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialShowArrowUnit>("Sh.Settings.TutorialShowArrowUnit.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialShowArrowUnit.DefaultInstance, null, 110, pbd::FieldType.Message);
      TutorialShowArrowRoom.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialShowArrowRoom>("Sh.Settings.TutorialShowArrowRoom.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialShowArrowRoom.DefaultInstance, null, 111, pbd::FieldType.Message);
      TutorialForceUpgrade.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialForceUpgrade>("Sh.Settings.TutorialForceUpgrade.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialForceUpgrade.DefaultInstance, null, 112, pbd::FieldType.Message);
      TutorialBuyShopGood.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialBuyShopGood>("Sh.Settings.TutorialBuyShopGood.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialBuyShopGood.DefaultInstance, null, 113, pbd::FieldType.Message);
      TutorialGoToPve.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialGoToPve>("Sh.Settings.TutorialGoToPve.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialGoToPve.DefaultInstance, null, 114, pbd::FieldType.Message);
      // A new step type needs a line like these with an unused number and a name string that
      // matches its type. It also needs a matching registry.Add call in RegisterAllExtensions, or
      // parsers will not recognise the new field.
      TutorialSelectCustomRoom.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialSelectCustomRoom>("Sh.Settings.TutorialSelectCustomRoom.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialSelectCustomRoom.DefaultInstance, null, 115, pbd::FieldType.Message);
      TutorialGoToAvailableBattle.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialGoToAvailableBattle>("Sh.Settings.TutorialGoToAvailableBattle.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialGoToAvailableBattle.DefaultInstance, null, 116, pbd::FieldType.Message);
      TutorialCameraTweenTo.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialCameraTweenTo>("Sh.Settings.TutorialCameraTweenTo.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialCameraTweenTo.DefaultInstance, null, 117, pbd::FieldType.Message);
      TutorialDragQueuedUnit.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialDragQueuedUnit>("Sh.Settings.TutorialDragQueuedUnit.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialDragQueuedUnit.DefaultInstance, null, 118, pbd::FieldType.Message);
      TutorialShowArrowOnLocationObject.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialShowArrowOnLocationObject>("Sh.Settings.TutorialShowArrowOnLocationObject.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialShowArrowOnLocationObject.DefaultInstance, null, 119, pbd::FieldType.Message);
      TutorialClaimQuestReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialClaimQuestReward>("Sh.Settings.TutorialClaimQuestReward.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialClaimQuestReward.DefaultInstance, null, 120, pbd::FieldType.Message);
      TutorialOpenUnitInfo.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialOpenUnitInfo>("Sh.Settings.TutorialOpenUnitInfo.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialOpenUnitInfo.DefaultInstance, null, 121, pbd::FieldType.Message);
      TutorialScrollToUiElement.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialScrollToUiElement>("Sh.Settings.TutorialScrollToUiElement.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialScrollToUiElement.DefaultInstance, null, 122, pbd::FieldType.Message);
      TutorialDialogWaitToFinish.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialDialogWaitToFinish>("Sh.Settings.TutorialDialogWaitToFinish.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialDialogWaitToFinish.DefaultInstance, null, 123, pbd::FieldType.Message);
      TutorialChangeGameState.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialChangeGameState>("Sh.Settings.TutorialChangeGameState.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialChangeGameState.DefaultInstance, null, 124, pbd::FieldType.Message);
      // Last extension, field 125. The list from 101 to 125 has no gaps.
      TutorialSwipeGlobalMap.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction,global::Sh.Settings.TutorialSwipeGlobalMap>("Sh.Settings.TutorialSwipeGlobalMap.ext", global::Sh.Settings.TutorialAction.DefaultInstance, null, global::Sh.Settings.TutorialSwipeGlobalMap.DefaultInstance, null, 125, pbd::FieldType.Message);
    }
    /// <summary>
    /// Adds each of the 25 extensions built in the static constructor to the given registry. The
    /// registry has to be passed to the parse call that reads TutorialAction bytes. Without it, a
    /// field such as 104 is not read as a TutorialClickUI. The registry argument is used without a
    /// null check, so a null registry fails at the first Add.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      // Reading Tutorial's static method has already run the static constructor, so every Ext read
      // below is the object assigned there.
      registry.Add(global::Sh.Settings.TutorialStartMainTutorialBattle.Ext);
      registry.Add(global::Sh.Settings.TutorialStartMainTutorialLocation.Ext);
      registry.Add(global::Sh.Settings.TutorialShowNPC.Ext);
      registry.Add(global::Sh.Settings.TutorialClickUI.Ext);
      registry.Add(global::Sh.Settings.TutorialClickUnit.Ext);
      registry.Add(global::Sh.Settings.TutorialDragUnit.Ext);
      registry.Add(global::Sh.Settings.TutorialEquipUnit.Ext);
      registry.Add(global::Sh.Settings.TutorialClickRoom.Ext);
      registry.Add(global::Sh.Settings.TutorialShowArrowUI.Ext);
      registry.Add(global::Sh.Settings.TutorialShowArrowUnit.Ext);
      registry.Add(global::Sh.Settings.TutorialShowArrowRoom.Ext);
      registry.Add(global::Sh.Settings.TutorialForceUpgrade.Ext);
      // The Add calls follow the same order as the assignments above, which makes it easy to check
      // that every extension is registered.
      registry.Add(global::Sh.Settings.TutorialBuyShopGood.Ext);
      registry.Add(global::Sh.Settings.TutorialGoToPve.Ext);
      registry.Add(global::Sh.Settings.TutorialSelectCustomRoom.Ext);
      registry.Add(global::Sh.Settings.TutorialGoToAvailableBattle.Ext);
      registry.Add(global::Sh.Settings.TutorialCameraTweenTo.Ext);
      registry.Add(global::Sh.Settings.TutorialDragQueuedUnit.Ext);
      registry.Add(global::Sh.Settings.TutorialShowArrowOnLocationObject.Ext);
      registry.Add(global::Sh.Settings.TutorialClaimQuestReward.Ext);
      registry.Add(global::Sh.Settings.TutorialOpenUnitInfo.Ext);
      registry.Add(global::Sh.Settings.TutorialScrollToUiElement.Ext);
      registry.Add(global::Sh.Settings.TutorialDialogWaitToFinish.Ext);
      registry.Add(global::Sh.Settings.TutorialChangeGameState.Ext);
      // Field 125, the final extension. Every assignment in the static constructor has a matching
      // Add call ending here.
      registry.Add(global::Sh.Settings.TutorialSwipeGlobalMap.Ext);
    }
  }
}
