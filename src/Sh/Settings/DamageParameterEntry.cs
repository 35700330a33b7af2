/*
 * Wraps one VariableDamage value as a read-only protobuf-lite message that is carried as an
 * extension of ParameterEntry. It is built either from a caller's value or by parsing a coded
 * stream. The value is written as field 1 only when it is not null, and the size calculation
 * follows the same rule, so the two agree.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class DamageParameterEntry : pb::GeneratedMessageLite<DamageParameterEntry> {
    private static readonly DamageParameterEntry defaultInstance;

    /// <summary>
    /// Extension field number on ParameterEntry used for this message, next to 101 and 102 used by
    /// the stat and ability entries.
    /// </summary>
    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ParameterEntry, global::Sh.Settings.DamageParameterEntry> Ext;
    private readonly global::Sh.Settings.VariableDamage damageModifier_;

    private DamageParameterEntry() {
    }

    public DamageParameterEntry(
      global::Sh.Settings.VariableDamage _damageModifier)
    {
      damageModifier_ = _damageModifier;
    }

    public DamageParameterEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tag 10 is field 1 with the length-delimited wire type. Tag 0 is rejected because no
        // field can have number 0.
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 10: {
            damageModifier_ = input.ReadMessage<global::Sh.Settings.VariableDamage>(global::Sh.Settings.VariableDamage.DefaultInstance, extensionRegistry);
            break;
          }
          // An end-group tag closes an enclosing group and returns early. Other tags are handed to
          // the base class's ParseUnknownField.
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

    static DamageParameterEntry() {
      // With a null modifier, the default instance serializes to an empty byte sequence.
      defaultInstance = new DamageParameterEntry(null);
      // The descriptor is touched only so that its class is initialised; the result of the
      // comparison is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.EquipmentParameters.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DamageParameterEntry(input, extensionRegistry);
    }

    public static DamageParameterEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override DamageParameterEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.Settings.VariableDamage DamageModifier {
      get { return damageModifier_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (damageModifier_ != null) {
        output.WriteMessage(1, damageModifier_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (damageModifier_ != null) {
        // A modifier whose own size is 3 bytes adds 1 tag byte, 1 length byte and the 3 bytes, for
        // 5 in total.
        size += pb::CodedOutputStream.ComputeMessageSize(1, damageModifier_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      DamageParameterEntry other = obj as DamageParameterEntry;
      if (other == null) return false;
      // Null on both sides is equal and null on one side is not. Otherwise VariableDamage.Equals
      // decides.
      if ((damageModifier_ == null && other.damageModifier_ != null) || (damageModifier_ != null && !damageModifier_.Equals(other.damageModifier_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("damageModifier", true, damageModifier_, writer);
    }
  }
}

#endregion


#pragma warning restore 1591, 0612, 3021
