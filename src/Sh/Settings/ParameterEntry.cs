/*
 * Describes one parameter by a type code and an optional integer id. It is the only message here
 * that accepts extensions, and the stat, ability and damage entries are typed as extensions of it.
 * A separate flag tracks whether the id is present, so an id of 0 can be told apart from no id.
 * Serialization writes the type, then the id if present, then the extensions. CalcSerializedSize
 * adds the same parts, including ExtensionsSerializedSize.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ParameterEntry : pb::ExtendableMessageLite<ParameterEntry> {
    private static readonly ParameterEntry defaultInstance;

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      public enum Type {
        UNKNOWN_PARAMETER = 0,
        STAT_PARAMETER = 1,
        ABILITY_PARAMETER = 2,
        DAMAGE_PARAMETER = 3,
        TIME_REDUCTION_PARAMETER = 4,
      }
    }
    #endregion

    /// <summary>
    /// Stays UNKNOWN_PARAMETER (0) when the stream carries no field 1.
    /// </summary>
    private readonly ParameterEntry.Types.Type type_ = ParameterEntry.Types.Type.UNKNOWN_PARAMETER;
    private readonly bool hasId;
    private readonly int id_ = 0;

    private ParameterEntry() {
    }

    /// <summary>
    /// A null id leaves hasId false, so field 2 is neither written nor counted in the size.
    /// </summary>
    public ParameterEntry(
      ParameterEntry.Types.Type _type,
      int? _id = null)
    {
      type_ = _type;
      if (_id != null) {
        id_ = _id.Value;
        hasId = true;
      }
    }

    public ParameterEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tag 8 is field 1 and tag 16 is field 2, both varints. Tag 0 is invalid and aborts the
        // parse.
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadEnum<ParameterEntry.Types.Type>(ref type_);
            break;
          }
          case 16: {
            // The return value of ReadInt32 becomes the presence flag, so an id of 0 read from the
            // stream still counts as present.
            hasId = input.ReadInt32(out id_);
            break;
          }
          default: {
            // An end-group tag returns at once. Any other tag, extension fields included, is
            // passed to ParseUnknownField together with the registry.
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

    static ParameterEntry() {
      // Passing null leaves Id absent on the default instance.
      defaultInstance = new ParameterEntry(ParameterEntry.Types.Type.UNKNOWN_PARAMETER, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.EquipmentParameters.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ParameterEntry(input, extensionRegistry);
    }

    public static ParameterEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override ParameterEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public ParameterEntry.Types.Type Type {
      get { return type_; }
    }

    public bool HasId {
      get { return hasId; }
    }
    public int Id {
      get { return id_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The extension writer is created before the regular fields are written but is used only
      // after them, so extension fields follow fields 1 and 2 in the output.
      ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      // The type is written every time, even when it is UNKNOWN_PARAMETER.
      output.WriteEnum(1, (int) type_, type_);
      if (hasId) {
        output.WriteInt32(2, id_);
      }
      // 536870912 is one above the largest valid protobuf field number, so this bound lets every
      // stored extension be written.
      extensionWriter.WriteUntil(536870912, output);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      // STAT_PARAMETER costs 1 tag byte plus 1 value byte, which is 2.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      if (hasId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, id_);
      }
      size += ExtensionsSerializedSize;
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ParameterEntry other = obj as ParameterEntry;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;
      // The base-class comparison must also pass, which brings in the state kept by
      // ExtendableMessageLite.
      if (!base.Equals(other)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("id", hasId, id_, writer);
      base.PrintTo(writer);
    }
  }
}

#endregion


#pragma warning restore 1591, 0612, 3021
