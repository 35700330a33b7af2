/*
 * Holds an offer id, a count and a CompareType as an immutable protocol-buffer message attached to
 * Restriction as extension field 130. The value constructor and the stream-parsing constructor,
 * which Create calls, fill the readonly fields. WriteTo writes all three fields on every call,
 * even when they are zero, and CalcSerializedSize counts the same three.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OfferPurchaseCountRestriction : pbc::GeneratedMessageLite<OfferPurchaseCountRestriction> {
    /// <summary>
    /// Uses the private constructor, so the default instance has offerId 0, count 0 and compareType
    /// EQUAL.
    /// </summary>
    private static readonly OfferPurchaseCountRestriction defaultInstance = new OfferPurchaseCountRestriction();
    public const int ExtFieldNumber = 130;
    public static pbc::GeneratedExtensionLite<Restriction, OfferPurchaseCountRestriction> Ext;

    private OfferPurchaseCountRestriction() { }
      private readonly int offerId_;
      private readonly int count_;
      /// <summary>
      /// The initializer runs before every constructor body, so parsed input without field 3 keeps
      /// EQUAL.
      /// </summary>
      private readonly CompareType compareType_ = global::Sh.Settings.CompareType.EQUAL;
      public OfferPurchaseCountRestriction(int _offerId, int _count, CompareType _compareType) {
        offerId_ = _offerId;
        count_ = _count;
        compareType_ = _compareType;
      }

    public OfferPurchaseCountRestriction(pbc::ICodedInputStream input, pbc::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tags are the field number shifted left by three plus wire type 0 for varints: 8, 16 and 24
      // are fields 1, 2 and 3, and a repeated integer field overwrites the earlier value.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is being read as a group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out this.offerId_);
            break;
          }
          case 16: {
            input.ReadInt32(out this.count_);
            break;
          }
          case 24: {
            input.ReadEnum(ref this.compareType_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }
    #region Static variables
    static OfferPurchaseCountRestriction () {
      // Reading the descriptor forces static initialization of Sh.Settings.Proto.Restriction
      // before this class is first used; the result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }
    #endregion
    
    public override pbc::IMessageLite Create(pbc::ICodedInputStream input, pbc::ExtensionRegistry extensionRegistry) {
      return new OfferPurchaseCountRestriction(input, extensionRegistry);
    }
    
    public static OfferPurchaseCountRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override OfferPurchaseCountRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Properties
    public int OfferId {
      get { return offerId_; }
    }
    public int Count {
      get { return count_; }
    }
    public CompareType CompareType {
      get { return compareType_; }
    }
    #endregion
    #region Methods
    public override void WriteTo(pbc::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, this.offerId_);
      output.WriteInt32(2, this.count_);
      output.WriteEnum(3, (int) compareType_,compareType_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Helper method to avoid code duplication in
    /// GetSerializedSize() and WriteTo(CodedOutputStream).
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        // Each Int32 size includes the one-byte tag: offerId 5 costs 2 bytes, 300 costs 3, and a
        // negative value takes a ten-byte varint, 11 bytes in all.
        size += pbc::CodedOutputStream.ComputeInt32Size(1, offerId_);
      }
      {
        size += pbc::CodedOutputStream.ComputeInt32Size(2, count_);
      }
      {
        size += pbc::CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      }
      return size;
    }
    
    public override int GetHashCode() {
      // A constant hash keeps equal instances hashing alike, consistent with the field-by-field
      // Equals below.
      return 0;
    }
    
    public override bool Equals(object obj) {
      var other = obj as OfferPurchaseCountRestriction;
      if (other == null)
      {
        return false;
      }
      if (this.offerId_ != other.offerId_) return false;
      if (this.count_ != other.count_) return false;
      if (this.compareType_ != other.compareType_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The true flag prints each field unconditionally, matching WriteTo.
      PrintField("offerId", true, this.offerId_, writer);
      PrintField("count", true, this.count_, writer);
      PrintField("compareType", true, this.compareType_, writer);
    }
  #endregion
  }
  #endregion
}
#endregion
