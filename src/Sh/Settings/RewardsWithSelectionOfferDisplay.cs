/*
 * Defines an immutable protobuf message holding one string, exposed as an extension of
 * `OfferDisplay` under field number 103 through `Ext`. Instances come from the string constructor
 * or from the stream-parsing constructor, and `WriteTo` and `CalcSerializedSize` emit and measure
 * that single field under number 1.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RewardsWithSelectionOfferDisplay : pb::GeneratedMessageLite<RewardsWithSelectionOfferDisplay> {
    /// <summary>
    /// The cast to `string` selects the public one-argument constructor rather than the private
    /// parameterless one. The resulting default holds a null string.
    /// </summary>
    private static readonly RewardsWithSelectionOfferDisplay defaultInstance = new RewardsWithSelectionOfferDisplay((string)null);

    public const int ExtFieldNumber = 103;
    /// <summary>
    /// Typed handle linking `OfferDisplay` to this message for extension lookups; field
    /// `ExtFieldNumber` is its number inside `OfferDisplay`.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.OfferDisplay, global::Sh.Settings.RewardsWithSelectionOfferDisplay> Ext;

    // @@protoc_insertion_point(static_constructor)
    static RewardsWithSelectionOfferDisplay() {
      // Touches `Offer.Descriptor` only to trigger its static initialization first.
      object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
    }

    private RewardsWithSelectionOfferDisplay() {
    }

    public RewardsWithSelectionOfferDisplay(string _selectionDescriptionLid) {
        this.selectionDescriptionLid_ = _selectionDescriptionLid;
    }
    /// <summary>
    /// Loops over tags until the stream or an enclosing group ends. Tag 10 is field 1
    /// length-delimited, and any other tag is consumed by `ParseUnknownField`.
    /// </summary>
    public RewardsWithSelectionOfferDisplay(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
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
          case 10: {
            // A repeated field 1 overwrites the earlier string.
            input.ReadString(out selectionDescriptionLid_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RewardsWithSelectionOfferDisplay(input, extensionRegistry);
    }

    public static RewardsWithSelectionOfferDisplay DefaultInstance {
      get { return defaultInstance; }
    }

    public override RewardsWithSelectionOfferDisplay DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Extension registration

    #endregion
    #region Accessors

    private readonly string selectionDescriptionLid_;
    public string SelectionDescriptionLid {
      get { return selectionDescriptionLid_; }
    }

    #endregion

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteString(1, selectionDescriptionLid_);
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      // For example, "abc" takes one tag byte, one length byte and three content bytes, which is
      // 5.
      size += pb::CodedOutputStream.ComputeStringSize(1, selectionDescriptionLid_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      global::Sh.Settings.RewardsWithSelectionOfferDisplay other = obj as global::Sh.Settings.RewardsWithSelectionOfferDisplay;
      if (other == null) {
        return false;
      }

      // Compares the two strings by value, null-safe; `GetHashCode` returns a constant 0, so the
      // pair stays consistent.
      if (this.selectionDescriptionLid_ != other.selectionDescriptionLid_) return false;


      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("selectionDescriptionLid", true, selectionDescriptionLid_, writer);
    }
  }

}
