/*
 * Defines RewardVisualizer, an immutable protocol buffer message that pairs an integer id and a
 * description with a kind from a three-value enum, plus an empty descriptor holder. Values come
 * from the public constructor or from a tag loop over a coded input stream. WriteTo and
 * CalcSerializedSize cover the same three fields in number order, and every field is included in
 * every case.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RewardVisualizer : pb::GeneratedMessageLite<RewardVisualizer> {
    private RewardVisualizer() {
    }

    private static readonly RewardVisualizer defaultInstance;

    static RewardVisualizer() {
      // The default has id 0, kind SIMPLE_RARE_EQUIPMENT and a null description. 0 is not a member
      // of the enum, so the default kind is named explicitly.
      defaultInstance = new RewardVisualizer(0, RewardVisualizer.Types.Type.SIMPLE_RARE_EQUIPMENT, null);
      object.ReferenceEquals(global::Sh.Settings.RewardDescription.Descriptor, null);
    }

    private readonly int id_;
    private readonly string description_;
    /// <summary>
    /// The initializer matters for parsing: the stream constructor sets type_ only when tag 16
    /// appears, so an absent kind reads as SIMPLE_RARE_EQUIPMENT (1) rather than 0.
    /// </summary>
    private readonly global::Sh.Settings.RewardVisualizer.Types.Type type_ = global::Sh.Settings.RewardVisualizer.Types.Type.SIMPLE_RARE_EQUIPMENT;
    public RewardVisualizer(int _id, global::Sh.Settings.RewardVisualizer.Types.Type _type, string _description) {
      id_ = _id;
      type_ = _type;
      description_ = _description;
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new RewardVisualizer(input, extensionRegistry); }
    /// <summary>
    /// Tag 8 = (1 &lt;&lt; 3) | 0 is the varint id, 16 = (2 &lt;&lt; 3) | 0 is the varint kind, and
    /// 26 = (3 &lt;&lt; 3) | 2 is the length-delimited description. Tag 0 throws, and an end-group
    /// tag stops parsing.
    /// </summary>
    public RewardVisualizer(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) 
           {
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
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadEnum<global::Sh.Settings.RewardVisualizer.Types.Type>(ref type_);
            break;
          }
          case 26: {
            input.ReadString(out description_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public static RewardVisualizer DefaultInstance {
      get { return defaultInstance; }
    }

    public override RewardVisualizer DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Properties
    public int Id {
      get { return id_; }
    }

    public global::Sh.Settings.RewardVisualizer.Types.Type Type {
      get { return type_; }
    }

    public string Description {
      get { return description_; }
    }

    #endregion
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, Id);
      // The kind is written as its number; for example, SIMPLE_RESOURCES goes out as 3.
      output.WriteEnum(2, (int) Type, Type);
      output.WriteString(3, Description);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// The id costs 1 tag byte plus its varint, so id 5 takes 2 bytes, while a negative id takes 10
    /// value bytes. The kind adds 2 bytes for any of the three members, and the description adds
    /// its tag, length prefix and UTF-8 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Type);
      size += pb::CodedOutputStream.ComputeStringSize(3, Description);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Equal when id, kind and description all match; the description is compared by content.
    /// </summary>
    public override bool Equals(object obj) {
      RewardVisualizer other = obj as RewardVisualizer;
      if (other == null) return false;
      if (Id != other.Id) return false;
      if (Type != other.Type) return false;
      if (Description != other.Description) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("type", true, type_, writer);
      PrintField("description", true, description_, writer);
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Numbered from 1, so no member has the value 0.
      /// </summary>
      public enum Type {
        SIMPLE_RARE_EQUIPMENT = 1,
        SIMPLE_RARE_GEMSTONE = 2,
        SIMPLE_RESOURCES = 3,
      }

    }
    #endregion
  }

  #region Descriptor
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class RewardTypes {
    #region Extensions
    internal static readonly object Descriptor;
    static RewardTypes() {
      Descriptor = null;
    }
    /// <summary>
    /// Declares no extensions and adds nothing to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion
}
