// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// Settings section that the client only passes on; no field of it is read, so none is declared.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ChestDescriptionEquipment : pb::GeneratedMessageLite<ChestDescriptionEquipment> {
    private static readonly ChestDescriptionEquipment defaultInstance = new ChestDescriptionEquipment();



    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public ChestDescriptionEquipment() {
    }

    public ChestDescriptionEquipment(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChestDescriptionEquipment(input, extensionRegistry);
    }

    public static ChestDescriptionEquipment DefaultInstance {
      get { return defaultInstance; }
    }

    public override ChestDescriptionEquipment DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
    }

    public override int SerializedSize {
      get {
        int size = 0;
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ChestDescriptionEquipment other = obj as ChestDescriptionEquipment;
      if (other == null) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
    }
  }
}
