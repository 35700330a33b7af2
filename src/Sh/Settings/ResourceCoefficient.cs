/*
 * Pairs a ResourceType with a float coefficient and converts the pair to and from the protocol
 * buffer wire format, as field 1 (enum varint) and field 2 (fixed 32-bit float). Other messages in
 * this namespace hold lists of these pairs. Parsing starts from MANA and 0f and overwrites each
 * field that appears. Writing always emits both fields, even when they hold the defaults.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResourceCoefficient : pb::GeneratedMessageLite<ResourceCoefficient> {
    /// <summary>
    /// MANA and 0f are the same values a parsed message keeps when both fields are missing.
    /// </summary>
    private static readonly ResourceCoefficient defaultInstance = new ResourceCoefficient(ResourceType.MANA, 0f);
    public static ResourceCoefficient DefaultInstance {
      get { return defaultInstance; }
    }

    public override ResourceCoefficient DefaultInstanceForType {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Reading the descriptor makes the static initialization of Proto.LocationFeature run first;
    /// the comparison result is thrown away.
    /// </summary>
    static ResourceCoefficient() {
      object.ReferenceEquals(global::Sh.Settings.Proto.LocationFeature.Descriptor, null);
    }

    private ResourceCoefficient() { }
    public ResourceCoefficient(ResourceType _type,
        float _coefficient) {
      type_ = _type;
      coefficient_ = _coefficient;
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ResourceCoefficient(input, extensionRegistry);
    }
    
    /// <summary>
    /// Tag 8 is field 1 as a varint, and tag 21 is field 2 with wire type 5 (fixed 32-bit), since 2
    /// * 8 + 5 = 21. Tag 0 throws, and an end-group tag returns early.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResourceCoefficient(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
          case 21: {
            input.ReadFloat(out coefficient_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// The initializer runs before the stream constructor's body, so type_ is MANA when ReadEnum
    /// receives it by ref.
    /// </summary>
    private readonly ResourceType type_ = ResourceType.MANA;
    public ResourceType Type {
      get { return type_; }
    }
    
    private readonly float coefficient_;
    public float Coefficient {
      get { return coefficient_; }
    }
    
    /// <summary>
    /// Both fields are written unconditionally, so even the default instance produces bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteEnum(1, (int) type_, type_);
      output.WriteFloat(2, coefficient_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// The float field always costs 5 bytes (tag plus 4). The enum costs a tag plus a varint, so a
    /// numeric value below 128 gives 2 + 5 = 7 bytes in total; a negative value takes a 10-byte
    /// varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += pb::CodedOutputStream.ComputeFloatSize(2, coefficient_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      ResourceCoefficient other = obj as ResourceCoefficient;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      // The != operator on float treats 0f and -0f as equal.
      if (coefficient_ != other.coefficient_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("coefficient", true, coefficient_, writer);
    }
  }
}
#endregion
