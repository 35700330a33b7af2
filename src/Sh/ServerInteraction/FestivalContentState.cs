/*
 * Holds a message with one optional enum field and support for extensions. The field's presence is
 * tracked by a separate flag, because an enum default cannot be told apart from an unset field.
 * The stream constructor sets that flag only when the enum read succeeds. WriteTo and
 * CalcSerializedSize add the extension data after field 1.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalContentState : pb::ExtendableMessageLite<FestivalContentState> {
    /// <summary>
    /// A null type leaves hasType false and type_ at the enum's default value.
    /// </summary>
    private static readonly FestivalContentState defaultInstance = new FestivalContentState((global::Sh.Settings.FestivalContentType?) null);

    /// <summary>
    /// The comparison result is discarded. Reading Festival.Descriptor forces Festival's static
    /// initialization first.
    /// </summary>
    static FestivalContentState() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
    }

    /// <summary>
    /// Only a non-null argument marks the type as present.
    /// </summary>
    public FestivalContentState(global::Sh.Settings.FestivalContentType? _type) {
      if (_type != null) {
        type_ = _type.Value;
        hasType = true;
      }
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FestivalContentState(input, extensionRegistry);
    }
    /// <summary>
    /// Tag 8 is field 1 as a varint. Other tags go to unknown-field handling, which for this
    /// extendable type can include registered extensions.
    /// </summary>
    public FestivalContentState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            // hasType is set only when ReadEnum reports success, so a value it rejects leaves the
            // field absent.
            if (input.ReadEnum(ref type_)) {
              hasType = true;
            }
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public static FestivalContentState DefaultInstance { get { return defaultInstance; } }
    public override FestivalContentState DefaultInstanceForType { get { return DefaultInstance; } }

    public bool HasType {
      get { return hasType; }
    }
    /// <summary>
    /// The only presence record for type_. Type returns the enum default whenever this is false.
    /// </summary>
    private readonly bool hasType;
    private readonly global::Sh.Settings.FestivalContentType type_;
    public global::Sh.Settings.FestivalContentType Type {
      get { return type_; }
    }

    /// <summary>
    /// The extension writer is created before field 1 is written. WriteUntil with 536870912 (2^29,
    /// one above the largest legal field number) then writes every remaining extension.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<FestivalContentState>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      if (hasType) {
        output.WriteEnum(1, (int) type_, type_);
      }
      extensionWriter.WriteUntil(536870912, output);
    }

    public override int SerializedSize { get { return CalcSerializedSize(); } }
    /// <summary>
    /// Example: type value 2 gives 1 tag + 1 value = 2 bytes, plus whatever the extensions need.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      size += ExtensionsSerializedSize;
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Presence must match, the values are compared only when both are present, and then the base
    /// comparison runs.
    /// </summary>
    public override bool Equals(object obj) {
      FestivalContentState other = obj as FestivalContentState;
      if (other == null) return false;
      return
          hasType == other.hasType &&
          (!hasType || type_.Equals(other.type_)) &&
          base.Equals(other);
    }

    /// <summary>
    /// Type is printed only when present, followed by the base class's output.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("type", hasType, type_, writer);
      base.PrintTo(writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
