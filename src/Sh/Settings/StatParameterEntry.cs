/*
 * Holds one StatValueModifier as an immutable protobuf-lite message that is carried as an
 * extension of ParameterEntry. It is created from a given modifier or by parsing a coded stream. A
 * null modifier is left off the wire, and WriteTo and CalcSerializedSize use the same null check,
 * so the bytes written match SerializedSize.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class StatParameterEntry : pb::GeneratedMessageLite<StatParameterEntry> {
    private static readonly StatParameterEntry defaultInstance;

    /// <summary>
    /// Extension field number on ParameterEntry for this message, next to 102 and 103 used by the
    /// ability and damage entries.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ParameterEntry, global::Sh.Settings.StatParameterEntry> Ext;
    private readonly global::Sh.Settings.StatValueModifier statsModifier_;

    private StatParameterEntry() {
    }

    public StatParameterEntry(
      global::Sh.Settings.StatValueModifier _statsModifier)
    {
      statsModifier_ = _statsModifier;
    }

    public StatParameterEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 10 is field 1 with the length-delimited wire type. Tag 0 can never name a field
          // and aborts the parse.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 10: {
            statsModifier_ = input.ReadMessage<global::Sh.Settings.StatValueModifier>(global::Sh.Settings.StatValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          default: {
            // An end-group tag returns at once. Anything else goes to the base class's
            // ParseUnknownField.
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

    static StatParameterEntry() {
      // A null modifier makes the default instance serialize to zero bytes.
      defaultInstance = new StatParameterEntry(null);
      // The descriptor is read only so that its class is initialised; the comparison result is
      // ignored.
      object.ReferenceEquals(global::Sh.Settings.Proto.EquipmentParameters.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new StatParameterEntry(input, extensionRegistry);
    }

    public static StatParameterEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override StatParameterEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.Settings.StatValueModifier StatsModifier {
      get { return statsModifier_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (statsModifier_ != null) {
        output.WriteMessage(1, statsModifier_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (statsModifier_ != null) {
        // The nested size is prefixed by one tag byte and a length varint. For example, a 3-byte
        // modifier adds 1 + 1 + 3 = 5.
        size += pb::CodedOutputStream.ComputeMessageSize(1, statsModifier_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      StatParameterEntry other = obj as StatParameterEntry;
      if (other == null) return false;
      // Null on both sides is equal and null on one side is not. Otherwise the modifiers' own
      // Equals decides.
      if ((statsModifier_ == null && other.statsModifier_ != null) || (statsModifier_ != null && !statsModifier_.Equals(other.statsModifier_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("statsModifier", true, statsModifier_, writer);
    }
  }
}

#endregion


#pragma warning restore 1591, 0612, 3021
