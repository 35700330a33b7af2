// source: Chat.proto
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Message with a text in field 1, a resource kind in field 2 and an optional count in field 3;
  /// only the count tracks presence, while text and resource are always written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResourceMsgBody : pb::GeneratedMessageLite<ResourceMsgBody> {
    private static readonly ResourceMsgBody defaultInstance;

    private readonly string text_;
    private readonly bool hasCount;
    private readonly global::Sh.Settings.ResourceType resource_ = global::Sh.Settings.ResourceType.MANA;
    /// <summary>
    /// A count of 1 is the value used when field 3 is absent, both on construction and after
    /// parsing.
    /// </summary>
    private readonly int count_ = 1;

    private ResourceMsgBody() { }

    /// <summary>
    /// A null _count leaves hasCount false while Count still reads 1; passing 1 explicitly reads
    /// the same but sets HasCount true.
    /// </summary>
    public ResourceMsgBody(string _text, global::Sh.Settings.ResourceType _resource, int? _count) {
      text_ = _text;
      resource_ = _resource;
      if (_count != null) {
        count_ = (int) _count;
        hasCount = true;
      }
    }

    public ResourceMsgBody(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          // Tag 10 is field 1 with wire type 2, tag 16 is (2 << 3) | 0 and tag 24 is (3 << 3) | 0.
          case 10:
            input.ReadString(out text_);
            break;
          case 16:
            // The result of ReadEnum is ignored, because field 2 has no presence flag.
            input.ReadEnum<global::Sh.Settings.ResourceType>(ref resource_);
            break;
          case 24:
            // Presence follows ReadInt32's result, so a later occurrence of field 3 both replaces
            // the value and resets the flag.
            hasCount = input.ReadInt32(out count_);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      input.CheckLastTagZero();
    }

    static ResourceMsgBody() {
      // The count argument is non-null, so DefaultInstance has HasCount true, alongside a null
      // text and MANA.
      defaultInstance = new ResourceMsgBody(null, global::Sh.Settings.ResourceType.MANA, 1);
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ResourceMsgBody(input, extensionRegistry);
    }

    public static ResourceMsgBody DefaultInstance {
      get { return defaultInstance; }
    }

    public override ResourceMsgBody DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public string Text {
      get { return text_; }
    }

    public bool HasCount {
      get { return hasCount; }
    }
    public global::Sh.Settings.ResourceType Resource {
      get { return resource_; }
    }

    public int Count {
      get { return count_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Fields 1 and 2 are written unconditionally, matching CalcSerializedSize, which counts them
      // without any check.
      output.WriteString(1, text_);
      output.WriteEnum(2, (int) resource_, resource_);
      if (hasCount) {
        output.WriteInt32(3, count_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, Text);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Resource);
      if (hasCount) {
        // A count of 5 adds one tag byte and one value byte; a negative int32 is encoded as a
        // ten-byte varint, giving 11.
        size += pb::CodedOutputStream.ComputeInt32Size(3, Count);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ResourceMsgBody other = obj as ResourceMsgBody;
      if (other == null) return false;
      // The C# string operator compares contents, so equal texts held in distinct string objects
      // still match.
      if (text_ != other.text_) return false;
      if (resource_ != other.resource_) return false;
      // Presence must match, and counts are compared only when both sides have one.
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) return false;
      return true;
    }

    public const int ExtFieldNumber = 108;
    /// <summary>
    /// Declares this type as an extension value carried in ChatMsgBody at field number 108.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.ResourceMsgBody> Ext;
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("text", true, text_, writer);
      PrintField("resource", true, resource_, writer);
      // Only the count passes its presence flag; text and resource always pass true.
      PrintField("count", hasCount, count_, writer);
    }
  }

  #endregion

}

#endregion Designer generated code
