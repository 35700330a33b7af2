/*
 * Immutable protocol-buffer lite message with two string fields, numbered 1 and 2, that declares
 * extension number 102 on OfferDisplay through ExtFieldNumber and the Ext extension field. An
 * instance is built either from two strings or from a coded stream, and the library reaches the
 * stream constructor by calling Create on the default instance. WriteTo and CalcSerializedSize
 * emit and measure the same two fields under the same numbers, so the declared size matches the
 * written bytes. Equals and PrintTo cover both fields.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BossEquipmentOfferDisplay : pb::GeneratedMessageLite<BossEquipmentOfferDisplay> {
    /// <summary>
    /// Both fields are null here, and no setters exist, so this shared instance never changes.
    /// </summary>
    private static readonly BossEquipmentOfferDisplay defaultInstance = new BossEquipmentOfferDisplay((string) null, (string) null);
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.OfferDisplay, global::Sh.Settings.BossEquipmentOfferDisplay> Ext;

    #region Constructors
    private BossEquipmentOfferDisplay() {
    }

    public BossEquipmentOfferDisplay(
        string _equipmentViewLid,
        string _equipmentViewDescriptionLid) {
      equipmentViewLid_ = _equipmentViewLid;
      equipmentViewDescriptionLid_ = _equipmentViewDescriptionLid;
    }
    /// <summary>
    /// Each tag is field number times 8 plus wire type: 10 is field 1 and 18 is field 2, both
    /// length-delimited strings. If a field appears twice, the later read overwrites the earlier
    /// one.
    /// </summary>
    public BossEquipmentOfferDisplay(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // A zero tag can never start a field, so the stream is rejected.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it was read as a group, so parsing returns
            // and the enclosing reader continues.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags this type does not know are passed on here, so parsing goes on past them.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            input.ReadString(out equipmentViewLid_);
            break;
          }
          case 18: {
            input.ReadString(out equipmentViewDescriptionLid_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading Offer.Descriptor runs that class's static initialization before this type is used,
    /// and the comparison result is discarded.
    /// </summary>
    static BossEquipmentOfferDisplay() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
    }
    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BossEquipmentOfferDisplay(input, extensionRegistry);
    }

    public static BossEquipmentOfferDisplay DefaultInstance {
      get { return defaultInstance; }
    }

    public override BossEquipmentOfferDisplay DefaultInstanceForType {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return DefaultInstance; }
    }

    #region Fields
    private readonly string equipmentViewLid_;
    public string EquipmentViewLid {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return equipmentViewLid_; }
    }

    private readonly string equipmentViewDescriptionLid_;
    public string EquipmentViewDescriptionLid {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return equipmentViewDescriptionLid_; }
    }
    #endregion

    #region WireFormat
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, equipmentViewLid_);
      output.WriteString(2, equipmentViewDescriptionLid_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, equipmentViewLid_);
      size += pb::CodedOutputStream.ComputeStringSize(2, equipmentViewDescriptionLid_);
      return size;
    }
    #endregion

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// The strings are compared by value with the string operators, and two nulls count as equal.
    /// </summary>
    public override bool Equals(object obj) {
      BossEquipmentOfferDisplay other = obj as BossEquipmentOfferDisplay;
      if (other == null) {
        return false;
      }
      if (equipmentViewLid_ != other.equipmentViewLid_) return false;
      if (equipmentViewDescriptionLid_ != other.equipmentViewDescriptionLid_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("equipmentViewLid", true, equipmentViewLid_, writer);
      PrintField("equipmentViewDescriptionLid", true, equipmentViewDescriptionLid_, writer);
    }
  }

  #endregion

}

#endregion Designer generated code
