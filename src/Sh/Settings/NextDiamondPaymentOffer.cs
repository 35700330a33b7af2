/*
 * An immutable protobuf-lite message holding a diamond amount and a list of integers, registered
 * through Ext as extension 104 of Sh.Settings.Offer. The stream constructor, reached through
 * Create, decodes it; WriteTo encodes it, and CalcSerializedSize sums the bytes of the same two
 * fields. The fields are set only in constructors, and the list is never null once a constructor
 * returns.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class NextDiamondPaymentOffer : pb::GeneratedMessageLite<NextDiamondPaymentOffer> {
    private static readonly NextDiamondPaymentOffer defaultInstance;
    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Offer,
        global::Sh.Settings.NextDiamondPaymentOffer> Ext;
    private readonly int diamondsAmount_;
    private readonly sco::ReadOnlyCollection<int> offersToInactivate_;

    /// <summary>
    /// Leaves diamondsAmount_ at 0 and the list at the shared empty collection.
    /// </summary>
    private NextDiamondPaymentOffer() {
      offersToInactivate_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }

    public NextDiamondPaymentOffer(
        int _diamondsAmount,
        scg::IList<int> _offersToInactivate) {
      diamondsAmount_ = _diamondsAmount;
      // A null list becomes the cached empty collection, so later Count calls need no null check.
      // A non-null list is wrapped rather than copied, so later changes to the caller's list show
      // through.
      offersToInactivate_ = _offersToInactivate == null
          ? pb::ReadOnlyCollectionsCache.Get<int>()
          : new sco::ReadOnlyCollection<int>(_offersToInactivate);
    }

    public NextDiamondPaymentOffer(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads until the stream ends or an end-group tag appears. Tag 32 is field 4 as a varint
      // (4<<3|0), 40 is field 5 as a varint and 42 is field 5 length-delimited (5<<3|2), so both
      // list encodings are accepted.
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
            // Tags other than these are passed to ParseUnknownField instead of failing.
            ParseUnknownField(input, extensionRegistry, tag);

            break;
          }
          case 32: {
            input.ReadInt32(out diamondsAmount_);
            break;
          }
          case 40:
          case 42: {
            // Each occurrence of field 5 assigns a new collection, replacing any earlier one.
            offersToInactivate_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      // Covers a stream with no field 5, keeping the list non-null.
      if(offersToInactivate_ == null)
      {
          offersToInactivate_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    static NextDiamondPaymentOffer() {
      defaultInstance = new NextDiamondPaymentOffer(0, null);
      // Reading the descriptor forces Sh.Settings.Proto.Offer's static initializer to run.
      object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
    }

    public override pb::IMessageLite Create(
        pb::ICodedInputStream input,
        pb::ExtensionRegistry extension_registry) {
      return new NextDiamondPaymentOffer(input, extension_registry);
    }

    public static NextDiamondPaymentOffer DefaultInstance {
      get { return defaultInstance; }
    }

    public override NextDiamondPaymentOffer DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int DiamondsAmount {
      get { return diamondsAmount_; }
    }

    public bool OffersToInactivateNullOrEmpty {
      get { return offersToInactivate_.Count == 0; }
    }

    public sco::ReadOnlyCollection<int> OffersToInactivateList {
      get { return offersToInactivate_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output)
    {
      CalcSerializedSize();
      // Field 4 is written even when it is zero; field 5 is written only when the list has
      // elements.
      output.WriteInt32(4, diamondsAmount_);
      if(offersToInactivate_ != null && offersToInactivate_.Count > 0) {
        output.WriteInt32Array(5, offersToInactivate_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize ();
      }
    }
    /// <summary>
    /// Example: amount 5 and list {1, 300}. Field 4 takes 2 bytes (tag plus a one-byte varint), and
    /// the elements take 1 + 2 bytes. One byte is then added per element, for 2 more, giving 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(4, diamondsAmount_);
        int dataSize_ = 0;
        foreach (int element in OffersToInactivateList)
        {
            dataSize_ += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize_;
        size += offersToInactivate_.Count;
      return size;
    }

    public override int GetHashCode() {
        int hash = 0;
        return hash;
    }

    public override bool Equals(object obj) {
        NextDiamondPaymentOffer other = obj as NextDiamondPaymentOffer;
        if (other == null) return false;
        if (diamondsAmount_ != other.diamondsAmount_) return false;
        // When both instances share one collection, such as the cached empty one, the element loop
        // is skipped. Otherwise the lengths are compared first, then the elements in order.
        if (offersToInactivate_ != other.offersToInactivate_) {
          if(offersToInactivate_.Count != other.offersToInactivate_.Count) return false;
          for (int ix = 0; ix < offersToInactivate_.Count; ix++) {
            if (offersToInactivate_[ix] != other.offersToInactivate_[ix]) return false;
          }
        }
        return true;
    }

    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("diamondsAmount", true, diamondsAmount_, writer);
      PrintField("offersToInactivate", offersToInactivate_, writer);
    }
  }
}
