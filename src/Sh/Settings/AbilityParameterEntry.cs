/*
 * Holds an ability entry and an optional ability reference as a read-only protobuf-lite message
 * that is carried as an extension of ParameterEntry. Values come either from the public
 * constructor or from parsing a coded stream tag by tag, and they do not change afterwards.
 * WriteTo and CalcSerializedSize apply the same null checks in the same order. As a result,
 * SerializedSize matches the bytes written, and a null field is left off the wire.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class AbilityParameterEntry : pb::GeneratedMessageLite<AbilityParameterEntry> {
    private static readonly AbilityParameterEntry defaultInstance;

    /// <summary>
    /// Extension field number on ParameterEntry reserved for this message type.
    /// </summary>
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ParameterEntry, global::Sh.Settings.AbilityParameterEntry> Ext;
    private readonly global::Sh.Settings.AbilityEntry abilityEntry_;
    private readonly global::Sh.Settings.AbilityRef abilityEntryRandom_;

    /// <summary>
    /// If the second argument is left out, there is no random reference: HasAbilityEntryRandom
    /// reports false and field 2 is never written.
    /// </summary>
    public AbilityParameterEntry(
      global::Sh.Settings.AbilityEntry _abilityEntry,
      global::Sh.Settings.AbilityRef _abilityEntryRandom = null)
    {
      abilityEntry_ = _abilityEntry;
      abilityEntryRandom_ = _abilityEntryRandom;
    }

    public AbilityParameterEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Each tag packs the field number and wire type as (field << 3) | type. Tag 10 is field 1
        // and tag 18 is field 2, both length-delimited. Tag 0 is never valid and aborts the parse.
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 10: {
            abilityEntry_ = input.ReadMessage<global::Sh.Settings.AbilityEntry>(global::Sh.Settings.AbilityEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            abilityEntryRandom_ = input.ReadMessage<global::Sh.Settings.AbilityRef>(global::Sh.Settings.AbilityRef.DefaultInstance, extensionRegistry);
            break;
          }
          // An end-group tag ends this message when it was embedded as a group. Any other
          // unrecognised tag is passed to the base class's ParseUnknownField.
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

    static AbilityParameterEntry() {
      // Both fields are null in the default instance, so it serializes to zero bytes and both Has
      // properties are false.
      defaultInstance = new AbilityParameterEntry(null, null);
      // The shared descriptor is read only so that its class gets initialised together with this
      // one; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.EquipmentParameters.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AbilityParameterEntry(input, extensionRegistry);
    }

    public static AbilityParameterEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override AbilityParameterEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool HasAbilityEntry {
      get { return abilityEntry_ != null; }
    }
    public global::Sh.Settings.AbilityEntry AbilityEntry {
      get { return abilityEntry_; }
    }

    public bool HasAbilityEntryRandom {
      get { return abilityEntryRandom_ != null; }
    }
    public global::Sh.Settings.AbilityRef AbilityEntryRandom {
      get { return abilityEntryRandom_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (abilityEntry_ != null) {
        output.WriteMessage(1, abilityEntry_);
      }
      if (abilityEntryRandom_ != null) {
        output.WriteMessage(2, abilityEntryRandom_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (abilityEntry_ != null) {
        // Each present field costs one tag byte, a length varint and the nested size. For example,
        // a nested entry of 5 bytes adds 1 + 1 + 5 = 7.
        size += pb::CodedOutputStream.ComputeMessageSize(1, abilityEntry_);
      }
      if (abilityEntryRandom_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, abilityEntryRandom_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      AbilityParameterEntry other = obj as AbilityParameterEntry;
      if (other == null) return false;
      // Two null fields count as equal. A null on only one side makes the messages differ, and
      // present values are compared with their own Equals.
      if ((abilityEntry_ == null && other.abilityEntry_ != null) || (abilityEntry_ != null && !abilityEntry_.Equals(other.abilityEntry_))) return false;
      if ((abilityEntryRandom_ == null && other.abilityEntryRandom_ != null) || (abilityEntryRandom_ != null && !abilityEntryRandom_.Equals(other.abilityEntryRandom_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("abilityEntry", HasAbilityEntry, abilityEntry_, writer);
      PrintField("abilityEntryRandom", HasAbilityEntryRandom, abilityEntryRandom_, writer);
    }
  }
}

#endregion


#pragma warning restore 1591, 0612, 3021
