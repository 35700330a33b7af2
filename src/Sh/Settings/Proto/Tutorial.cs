using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using sds = global::System.Diagnostics;
namespace Sh.Settings.Proto {
  /// <summary>
  /// Tells the debugger to step over this class, so stepping does not stop inside extension setup.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Tutorial {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    /// <summary>
    /// The runtime runs this once, before the first use of Tutorial, and guards it against
    /// concurrent first access. All twenty-five extensions are therefore created together.
    /// </summary>
    static Tutorial() {
      // The lite runtime keeps no reflection descriptors, so this is left null. Nothing in this
      // file reads it.
      Descriptor = null;
      // Each step type is stored inside a TutorialAction as an extension field under its own
      // number, 101 through 125 here with no gaps or repeats. The number, not the name, is what
      // ends up in saved settings: an action holding a TutorialShowNPC step is written under field
      // 103. Renumbering an entry, or giving two types one number, makes existing data read back
      // as the wrong step type or not at all.
      TutorialStartMainTutorialBattle.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialStartMainTutorialBattle>("Sh.Settings.TutorialStartMainTutorialBattle.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialStartMainTutorialBattle.DefaultInstance, null, 101, pbd::FieldType.Message);
      TutorialStartMainTutorialLocation.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialStartMainTutorialLocation>("Sh.Settings.TutorialStartMainTutorialLocation.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialStartMainTutorialLocation.DefaultInstance, null, 102, pbd::FieldType.Message);
      TutorialShowNPC.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialShowNPC>("Sh.Settings.TutorialShowNPC.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialShowNPC.DefaultInstance, null, 103, pbd::FieldType.Message);
      TutorialClickUI.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialClickUI>("Sh.Settings.TutorialClickUI.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialClickUI.DefaultInstance, null, 104, pbd::FieldType.Message);
      TutorialClickUnit.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialClickUnit>("Sh.Settings.TutorialClickUnit.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialClickUnit.DefaultInstance, null, 105, pbd::FieldType.Message);
      TutorialDragUnit.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialDragUnit>("Sh.Settings.TutorialDragUnit.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialDragUnit.DefaultInstance, null, 106, pbd::FieldType.Message);
      TutorialEquipUnit.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialEquipUnit>("Sh.Settings.TutorialEquipUnit.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialEquipUnit.DefaultInstance, null, 107, pbd::FieldType.Message);
      TutorialClickRoom.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialClickRoom>("Sh.Settings.TutorialClickRoom.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialClickRoom.DefaultInstance, null, 108, pbd::FieldType.Message);
      TutorialShowArrowUI.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialShowArrowUI>("Sh.Settings.TutorialShowArrowUI.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialShowArrowUI.DefaultInstance, null, 109, pbd::FieldType.Message);
      TutorialShowArrowUnit.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialShowArrowUnit>("Sh.Settings.TutorialShowArrowUnit.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialShowArrowUnit.DefaultInstance, null, 110, pbd::FieldType.Message);
      TutorialShowArrowRoom.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialShowArrowRoom>("Sh.Settings.TutorialShowArrowRoom.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialShowArrowRoom.DefaultInstance, null, 111, pbd::FieldType.Message);
      TutorialForceUpgrade.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialForceUpgrade>("Sh.Settings.TutorialForceUpgrade.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialForceUpgrade.DefaultInstance, null, 112, pbd::FieldType.Message);
      TutorialBuyShopGood.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialBuyShopGood>("Sh.Settings.TutorialBuyShopGood.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialBuyShopGood.DefaultInstance, null, 113, pbd::FieldType.Message);
      TutorialGoToPve.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialGoToPve>("Sh.Settings.TutorialGoToPve.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialGoToPve.DefaultInstance, null, 114, pbd::FieldType.Message);
      TutorialSelectCustomRoom.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialSelectCustomRoom>("Sh.Settings.TutorialSelectCustomRoom.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialSelectCustomRoom.DefaultInstance, null, 115, pbd::FieldType.Message);
      TutorialGoToAvailableBattle.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialGoToAvailableBattle>("Sh.Settings.TutorialGoToAvailableBattle.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialGoToAvailableBattle.DefaultInstance, null, 116, pbd::FieldType.Message);
      TutorialCameraTweenTo.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialCameraTweenTo>("Sh.Settings.TutorialCameraTweenTo.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialCameraTweenTo.DefaultInstance, null, 117, pbd::FieldType.Message);
      TutorialDragQueuedUnit.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialDragQueuedUnit>("Sh.Settings.TutorialDragQueuedUnit.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialDragQueuedUnit.DefaultInstance, null, 118, pbd::FieldType.Message);
      TutorialShowArrowOnLocationObject.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialShowArrowOnLocationObject>("Sh.Settings.TutorialShowArrowOnLocationObject.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialShowArrowOnLocationObject.DefaultInstance, null, 119, pbd::FieldType.Message);
      TutorialClaimQuestReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialClaimQuestReward>("Sh.Settings.TutorialClaimQuestReward.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialClaimQuestReward.DefaultInstance, null, 120, pbd::FieldType.Message);
      TutorialOpenUnitInfo.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialOpenUnitInfo>("Sh.Settings.TutorialOpenUnitInfo.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialOpenUnitInfo.DefaultInstance, null, 121, pbd::FieldType.Message);
      TutorialScrollToUiElement.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialScrollToUiElement>("Sh.Settings.TutorialScrollToUiElement.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialScrollToUiElement.DefaultInstance, null, 122, pbd::FieldType.Message);
      TutorialDialogWaitToFinish.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialDialogWaitToFinish>("Sh.Settings.TutorialDialogWaitToFinish.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialDialogWaitToFinish.DefaultInstance, null, 123, pbd::FieldType.Message);
      TutorialChangeGameState.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialChangeGameState>("Sh.Settings.TutorialChangeGameState.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialChangeGameState.DefaultInstance, null, 124, pbd::FieldType.Message);
      // This is the highest number in use. A new step type needs a number not taken by any
      // extension of TutorialAction, for example 126, plus a line in RegisterAllExtensions.
      TutorialSwipeGlobalMap.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Proto.TutorialAction,global::Sh.Settings.Proto.TutorialSwipeGlobalMap>("Sh.Settings.TutorialSwipeGlobalMap.ext", Sh.Settings.Proto.TutorialAction.DefaultInstance, null, global::Sh.Settings.Proto.TutorialSwipeGlobalMap.DefaultInstance, null, 125, pbd::FieldType.Message);
    }
    /// <summary>
    /// Parsing a TutorialAction only recognises these step types if the registry filled here is
    /// passed to the parse call. Without it, the step data is kept as unknown fields and none of
    /// the Ext accessors return it. Every Ext assigned in the static constructor needs a matching
    /// Add here, or that step type silently stays unreadable.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      // These Ext fields belong to the step classes but are assigned only in this class's static
      // constructor. C# runs that constructor before this method's body, so each Add here receives
      // an initialised extension object.
      registry.Add(global::Sh.Settings.Proto.TutorialStartMainTutorialBattle.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialStartMainTutorialLocation.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialShowNPC.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialClickUI.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialClickUnit.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialDragUnit.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialEquipUnit.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialClickRoom.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialShowArrowUI.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialShowArrowUnit.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialShowArrowRoom.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialForceUpgrade.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialBuyShopGood.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialGoToPve.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialSelectCustomRoom.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialGoToAvailableBattle.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialCameraTweenTo.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialDragQueuedUnit.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialShowArrowOnLocationObject.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialClaimQuestReward.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialOpenUnitInfo.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialScrollToUiElement.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialDialogWaitToFinish.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialChangeGameState.Ext);
      registry.Add(global::Sh.Settings.Proto.TutorialSwipeGlobalMap.Ext);
    }
  }
}
