// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// Settings section that the client only passes on; no field of it is read, so none is declared.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SpecialUnitName : pb::GeneratedMessageLite<SpecialUnitName> {
    private static readonly SpecialUnitName defaultInstance = new SpecialUnitName();



    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public SpecialUnitName() {
    }

    public SpecialUnitName(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
      return new SpecialUnitName(input, extensionRegistry);
    }

    public static SpecialUnitName DefaultInstance {
      get { return defaultInstance; }
    }

    public override SpecialUnitName DefaultInstanceForType {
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
      SpecialUnitName other = obj as SpecialUnitName;
      if (other == null) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
    }
  }
}
