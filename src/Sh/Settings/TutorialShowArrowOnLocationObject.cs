/*
 * Describes an arrow placed on a named location object: a UI name, an arrow orientation and an
 * optional Vector3Float offset, carried as an immutable protocol-buffer lite message and exposed
 * as extension 119 of TutorialAction. The stream constructor fills the fields from tags 10, 16 and
 * 26, and WriteTo and CalcSerializedSize emit the same fields as numbers 1, 2 and 3. The offset is
 * the only field treated as optional: a null offset is left out of the output, is reported by
 * HasOffset, and is handled separately in Equals and PrintTo.
 */
using System.Text;
using System.Diagnostics;
using Google.ProtocolBuffers;
using Sh.Settings.Proto;

namespace Sh.Settings {

  [DebuggerNonUserCodeAttribute()]
  public sealed class TutorialShowArrowOnLocationObject : GeneratedMessageLite<TutorialShowArrowOnLocationObject> {
    private static readonly TutorialShowArrowOnLocationObject defaultInstance;

    string nameUI_;
    /// <summary>
    /// The DOWN initializer matters to the stream constructor, because a stream without field 2
    /// leaves the orientation at DOWN.
    /// </summary>
    ArrowOrientation orientation_ = ArrowOrientation.DOWN;
    /// <summary>
    /// Null means no offset was given.
    /// </summary>
    Vector3Float offset_;

    private TutorialShowArrowOnLocationObject() { }

    #region Constructors
    public TutorialShowArrowOnLocationObject(string _nameUI, ArrowOrientation _orientation, Vector3Float _offset) {
      nameUI_ = _nameUI;
      orientation_ = _orientation;
      offset_ = _offset;
    }
    /// <summary>
    /// Tags are field number shifted left by three plus the wire type: 10 = (1 &lt;&lt; 3) | 2 for
    /// the length-delimited name, 16 = (2 &lt;&lt; 3) | 0 for the varint orientation, and 26 = (3
    /// &lt;&lt; 3) | 2 for the embedded offset message.
    /// </summary>
    public TutorialShowArrowOnLocationObject(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
     uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
               throw InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            input.ReadString(out nameUI_);
            break;
          }
          case 16: {
            input.ReadEnum(ref orientation_);
            break;
          }
          case 26: {
            // Because the result is assigned, a repeated field 3 replaces the earlier offset
            // instead of merging with it.
            offset_ = input.ReadMessage<Vector3Float>(Vector3Float.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }
    static TutorialShowArrowOnLocationObject() {
      // The default instance has no name, orientation DOWN and no offset.
      defaultInstance = new TutorialShowArrowOnLocationObject(null, ArrowOrientation.DOWN, null);
      // Reading Proto.Tutorial.Descriptor only forces Tutorial's static initialization; the comparison
      // result is discarded.
      object.ReferenceEquals(Proto.Tutorial.Descriptor, null);
    }
    #endregion

    public override IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new TutorialShowArrowOnLocationObject(input, extensionRegistry);
    }

    public static TutorialShowArrowOnLocationObject DefaultInstance {
      get { return defaultInstance; }
    }

    public override TutorialShowArrowOnLocationObject DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 119;
    public static GeneratedExtensionLite<global::Sh.Settings.TutorialAction, TutorialShowArrowOnLocationObject> Ext;
    #region Properties

    public string NameUI {
      get { return nameUI_; }
    }
    public ArrowOrientation Orientation {
      get { return orientation_; }
    }
    public bool HasOffset {
      get { return offset_ != null; }
    }
    public Vector3Float Offset {
      get { return offset_; }
    }
    #endregion

    public override void WriteTo(ICodedOutputStream output) {
      CalcSerializedSize();
      // The name and orientation are always written, while field 3 is written only when an offset
      // exists.
      output.WriteString(1, nameUI_);
      output.WriteEnum(2, (int) orientation_, orientation_);
      if (offset_ != null) {
        output.WriteMessage(3, offset_);
      }
    }

    public override int SerializedSize { get {
      return CalcSerializedSize();
    }}

    private int CalcSerializedSize() {
      int size = 0;
      // For example, the name "Ok" costs one tag byte, one length byte and two UTF-8 bytes, giving
      // 4.
      size += CodedOutputStream.ComputeStringSize(1, NameUI);
      size += CodedOutputStream.ComputeEnumSize(2, (int) Orientation);
      if (offset_ != null) {
        size += CodedOutputStream.ComputeMessageSize(3, Offset);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      TutorialShowArrowOnLocationObject other = obj as TutorialShowArrowOnLocationObject;
      if (other == null) {
        return false;
      }
      // For strings, the != operator compares contents, not references.
      if (nameUI_ != other.nameUI_) return false;
      if (orientation_ != other.orientation_) return false;
      // Two missing offsets count as equal, and a present offset is compared through
      // Vector3Float.Equals.
      if (offset_ == null && other.offset_ != null || offset_ != null && !offset_.Equals(other.offset_)) return false;
      return true;
    }

    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("nameUI", true, nameUI_, writer);
      PrintField("orientation", true, orientation_, writer);
      // Passes whether an offset is set, while the name and orientation always pass true.
      PrintField("offset", offset_ != null ? true : false, offset_, writer);
    }
  }
}
