/*
 * Defines three protocol buffer lite messages for lottery settings: a Lottery with an id, a
 * resource type, an icon string and a list of ThroneLotteryPrizes, each holding a grade, two spin
 * prices, a list of LotteryPrize entries and a list of integers. Each message is built either from
 * constructor arguments or by reading tags from a coded input stream, and its readonly fields are
 * set only there. WriteTo and SerializedSize walk the same fields in ascending field number, and
 * Equals and PrintTo read them back the same way. Each type's static constructor touches the
 * shared file descriptor before the type is used.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Top-level lottery message; its fields are readonly, so every value is fixed by one of the
  /// constructors and later only read through the getters.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Lottery : pb::GeneratedMessageLite<Lottery> {
    /// <summary>
    /// The default instance has id 0, resource MANA, a null dialog icon and the list from
    /// ReadOnlyCollectionsCache, because a null list argument falls back to that cache.
    /// </summary>
    private static readonly Lottery defaultInstance = new Lottery(0, ResourceType.MANA, null, null);
    private readonly int id_;
    /// <summary>
    /// This initializer matters for the stream constructor: if field 2 never arrives, ReadEnum is
    /// never called and the resource stays MANA.
    /// </summary>
    private readonly ResourceType lotteryResource_ = ResourceType.MANA;
    /// <summary>
    /// Never null once any constructor finishes; ThroneGradePrizesNullOrEmpty depends on that.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Lottery.Types.ThroneLotteryPrizes> throneGradePrizes_;
    private readonly string dialogIcon_;

    /// <summary>
    /// Leaves id at zero, resource at MANA and icon null, setting only the list so that Count stays
    /// safe to call.
    /// </summary>
    private Lottery() {
      throneGradePrizes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Lottery.Types.ThroneLotteryPrizes>();
    }

    /// <summary>
    /// A non-null list is wrapped, not copied, by ReadOnlyCollection, so later changes to the
    /// caller's list show through this message; a null list becomes the cached collection.
    /// </summary>
    public Lottery(int _id, ResourceType _lotteryResource, string _dialogIcon, scg::IList<global::Sh.Settings.Lottery.Types.ThroneLotteryPrizes> _throneGradePrizes) { 
      id_ = _id;
      lotteryResource_ = _lotteryResource;
      throneGradePrizes_ = _throneGradePrizes == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Lottery.Types.ThroneLotteryPrizes>() : new sco::ReadOnlyCollection<global::Sh.Settings.Lottery.Types.ThroneLotteryPrizes>(_throneGradePrizes);
      dialogIcon_ = _dialogIcon;
    }

    /// <summary>
    /// Reads tags until the stream ends or an end-group tag appears. Each tag is the field number
    /// shifted left three bits plus the wire type: 8 is field 1 as a varint, 16 field 2 as a
    /// varint, 26 field 3 length-delimited and 42 field 5 length-delimited. Any other tag goes to
    /// ParseUnknownField.
    /// </summary>
    public Lottery(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
          // A zero tag is never valid in the wire format, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early, after the last tag is checked.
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
            input.ReadEnum<global::Sh.Settings.ResourceType>(ref lotteryResource_);
            break;
          }
          case 26: {
            // Assigning the library's result replaces whatever collection an earlier tag 26
            // produced.
            throneGradePrizes_ = input.ReadMessageArray<global::Sh.Settings.Lottery.Types.ThroneLotteryPrizes>(tag, global::Sh.Settings.Lottery.Types.ThroneLotteryPrizes.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            input.ReadString(out dialogIcon_);
            break;
          }
        }
      }
      // Without tag 26 the list is still null at this point; putting in the cached collection
      // keeps the non-null rule that the getters rely on.
      if (throneGradePrizes_ == null) {
        throneGradePrizes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Lottery.Types.ThroneLotteryPrizes>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading the descriptor property forces the descriptor's class to run its static
    /// initialization before this type is used; the comparison result is discarded.
    /// </summary>
    static Lottery() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Lottery.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Lottery(input, extensionRegistry);
    }
    
    public static Lottery DefaultInstance {
      get { return defaultInstance;}
    }
    
    public override Lottery DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public global::Sh.Settings.ResourceType LotteryResource {
      get { return lotteryResource_; }
    }
    
    /// <summary>
    /// Checks Count alone, which works because every constructor leaves the list non-null; despite
    /// its name this property never sees null.
    /// </summary>
    public bool ThroneGradePrizesNullOrEmpty {
      get { return throneGradePrizes_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Lottery.Types.ThroneLotteryPrizes> ThroneGradePrizesList {
      get { return throneGradePrizes_; }
    }
    
    public string DialogIcon {
      get { return dialogIcon_; }
    }
    
    /// <summary>
    /// Writes fields in ascending field number: id, resource and icon every time, even at zero or
    /// null, and the prize list only when it has entries.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteEnum(2, (int) lotteryResource_, lotteryResource_);
      if (throneGradePrizes_ != null && throneGradePrizes_.Count > 0) {
        output.WriteMessageArray(3, throneGradePrizes_);
      }
      output.WriteString(5, dialogIcon_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums tag-plus-value sizes for the fields WriteTo writes. For example, id 5 costs 2 bytes
    /// (one tag byte and one varint byte), while a negative id costs 11 because a negative int32
    /// takes ten varint bytes. Each prize adds its tag, a length prefix and its own size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) lotteryResource_);
      if (throneGradePrizes_ != null) {
        foreach (global::Sh.Settings.Lottery.Types.ThroneLotteryPrizes element in throneGradePrizes_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      size += pb::CodedOutputStream.ComputeStringSize(5, dialogIcon_);
      return size;
    }
    /// <summary>
    /// Returns zero for every instance, so equal messages always have equal hashes and hashed
    /// collections decide by Equals alone.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares field by field. The lists are compared in order, element by element, unless both
    /// refer to the same collection. The icon uses string value equality, so two null icons match.
    /// </summary>
    public override bool Equals(object obj) {
      Lottery other = obj as Lottery;
      if (other == null) {
        return false;
      }
      if (id_ != other.id_) return false;
      if (lotteryResource_ != other.lotteryResource_) return false;
      if (throneGradePrizes_ != other.throneGradePrizes_) {
        if (throneGradePrizes_.Count != other.throneGradePrizes_.Count) return false;
        for(int ix=0; ix < throneGradePrizes_.Count; ix++)
          if (!throneGradePrizes_[ix].Equals(other.throneGradePrizes_[ix])) return false;
      }
      if (dialogIcon_ != other.dialogIcon_) return false;
      return true;
    }

    /// <summary>
    /// The scalar fields are always passed with true as their presence flag, so they print even at
    /// zero or null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("lotteryResource", true, lotteryResource_, writer);
      PrintField("throneGradePrizes", throneGradePrizes_, writer);
      PrintField("dialogIcon", true, dialogIcon_, writer);
    }
    
    #region Nested types
    /// <summary>
    /// Holds the nested message types used by Lottery and by its prize lists.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One prize entry. The max receive count and sort index carry has-flags, so a zero value can
      /// be told apart from a missing one; the two sub-messages count as present when they are
      /// non-null.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class LotteryPrize : pb::GeneratedMessageLite<LotteryPrize> {
        /// <summary>
        /// The literal zeros convert to non-null int? values, so the default instance reports
        /// HasMaxReceiveCount and HasSortIndex as true, with both values zero.
        /// </summary>
        private static readonly LotteryPrize defaultInstance = new LotteryPrize(0, 0, 0, null, null);
        private readonly int id_;
        private readonly bool hasMaxReceiveCount;
        private readonly int maxReceiveCount_;
        private readonly bool hasSortIndex;
        private readonly int sortIndex_;
        private readonly global::Sh.Settings.UniqueCustomizeView uniqueCustomizeView_;
        private readonly global::Sh.Settings.UniqueItemView uniqueItemView_;

        private LotteryPrize() {
        }

        /// <summary>
        /// Each nullable sets its has-flag only when it holds a value. For example, (7, null, 0,
        /// null, null) gives HasMaxReceiveCount false and HasSortIndex true with SortIndex 0.
        /// </summary>
        public LotteryPrize(int _id, int? _maxReceiveCount, int? _sortIndex, global::Sh.Settings.UniqueCustomizeView _uniqueCustomizeView, global::Sh.Settings.UniqueItemView _uniqueItemView) { 
          id_ = _id;
          if (_maxReceiveCount != null) {
            maxReceiveCount_ = _maxReceiveCount.Value;
            hasMaxReceiveCount = true;
          }
          if (_sortIndex != null) {
            sortIndex_ = _sortIndex.Value;
            hasSortIndex = true;
          }
          uniqueCustomizeView_ = _uniqueCustomizeView;
          uniqueItemView_ = _uniqueItemView;
        }

        /// <summary>
        /// Uses the same read loop as Lottery. Tag 8 is field 1, tags 40 and 56 are fields 5 and 7
        /// as varints, and tags 66 and 74 are fields 8 and 9 as length-delimited messages. Each
        /// has-flag starts false and takes the bool that ReadInt32 returns.
        /// </summary>
        public LotteryPrize(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out id_);
                break;
              }
              case 40: {
                hasMaxReceiveCount = input.ReadInt32(out maxReceiveCount_);
                break;
              }
              case 56: {
                hasSortIndex = input.ReadInt32(out sortIndex_);
                break;
              }
              case 66: {
                // A repeated tag 66 replaces the earlier sub-message through plain assignment.
                uniqueCustomizeView_ = input.ReadMessage<global::Sh.Settings.UniqueCustomizeView>(global::Sh.Settings.UniqueCustomizeView.DefaultInstance, extensionRegistry);
                break;
              }
              case 74: {
                uniqueItemView_ = input.ReadMessage<global::Sh.Settings.UniqueItemView>(global::Sh.Settings.UniqueItemView.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }

        /// <summary>
        /// Same descriptor touch as in Lottery, done for this type.
        /// </summary>
        static LotteryPrize() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Lottery.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new LotteryPrize(input, extensionRegistry);
        }
        
        public static LotteryPrize DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override LotteryPrize DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int Id {
          get { return id_; }
        }
        
        public bool HasMaxReceiveCount {
          get { return hasMaxReceiveCount; }
        }
        public int MaxReceiveCount {
          get { return maxReceiveCount_; }
        }
        
        public bool HasSortIndex {
          get { return hasSortIndex; }
        }
        public int SortIndex {
          get { return sortIndex_; }
        }
        
        /// <summary>
        /// A sub-message is present exactly when its reference is non-null.
        /// </summary>
        public bool HasUniqueCustomizeView {
          get { return uniqueCustomizeView_ != null; }
        }
        public global::Sh.Settings.UniqueCustomizeView UniqueCustomizeView {
          get { return uniqueCustomizeView_; }
        }
        
        public bool HasUniqueItemView {
          get { return uniqueItemView_ != null; }
        }
        public global::Sh.Settings.UniqueItemView UniqueItemView {
          get { return uniqueItemView_; }
        }
        
        /// <summary>
        /// Id is always written, the optional ints only when their has-flag is set, and the
        /// sub-messages only when non-null, so a value that was read as absent is written as
        /// absent.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, id_);
          if (hasMaxReceiveCount) {
            output.WriteInt32(5, maxReceiveCount_);
          }
          if (hasSortIndex) {
            output.WriteInt32(7, sortIndex_);
          }
          if (uniqueCustomizeView_ != null) {
            output.WriteMessage(8, uniqueCustomizeView_);
          }
          if (uniqueItemView_ != null) {
            output.WriteMessage(9, uniqueItemView_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Follows the same conditions as WriteTo. Example: id 1 and sort index 300 with nothing
        /// else gives 2 + 3 = 5 bytes, since 300 needs two varint bytes after its one-byte tag 56.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
          if (hasMaxReceiveCount) {
            size += pb::CodedOutputStream.ComputeInt32Size(5, maxReceiveCount_);
          }
          if (hasSortIndex) {
            size += pb::CodedOutputStream.ComputeInt32Size(7, sortIndex_);
          }
          if (uniqueCustomizeView_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(8, uniqueCustomizeView_);
          }
          if (uniqueItemView_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(9, uniqueItemView_);
          }
          return size;
        }
        /// <summary>
        /// Returns a constant zero, as in Lottery.
        /// </summary>
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        /// <summary>
        /// Has-flags must match first, and the values are compared only when present, so two
        /// messages that both lack a field are equal whatever ints they store. A sub-message that
        /// is null here but set on the other side makes them unequal; otherwise the sub-message's
        /// own Equals decides.
        /// </summary>
        public override bool Equals(object obj) {
          LotteryPrize other = obj as LotteryPrize;
          if (other == null) {
            return false;
          }
          if (id_ != other.id_) return false;
          if (hasMaxReceiveCount != other.hasMaxReceiveCount || (hasMaxReceiveCount && !maxReceiveCount_.Equals(other.maxReceiveCount_))) return false;
          if (hasSortIndex != other.hasSortIndex || (hasSortIndex && !sortIndex_.Equals(other.sortIndex_))) return false;
          if ((uniqueCustomizeView_ == null && other.uniqueCustomizeView_ != null) || (uniqueCustomizeView_ != null && !uniqueCustomizeView_.Equals(other.uniqueCustomizeView_))) return false;
          if ((uniqueItemView_ == null && other.uniqueItemView_ != null) || (uniqueItemView_ != null && !uniqueItemView_.Equals(other.uniqueItemView_))) return false;
          return true;
        }

        /// <summary>
        /// Passes each has-flag or non-null test as the presence flag, so absent values can be
        /// marked as absent.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("id", true, id_, writer);
          PrintField("maxReceiveCount", hasMaxReceiveCount, maxReceiveCount_, writer);
          PrintField("sortIndex", hasSortIndex, sortIndex_, writer);
          PrintField("uniqueCustomizeView", uniqueCustomizeView_ != null, uniqueCustomizeView_, writer);
          PrintField("uniqueItemView", uniqueItemView_ != null, uniqueItemView_, writer);
        }
        
      }
      /// <summary>
      /// Prize table for one throne grade: the two spin prices, the LotteryPrize entries and a
      /// plain list of integers.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ThroneLotteryPrizes : pb::GeneratedMessageLite<ThroneLotteryPrizes> {
        /// <summary>
        /// Both null lists become cached collections, and all three ints are zero.
        /// </summary>
        private static readonly ThroneLotteryPrizes defaultInstance = new ThroneLotteryPrizes(0, 0, 0, null, null);
        private readonly int throneGrade_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.Lottery.Types.LotteryPrize> prizes_;
        private readonly int spinResourcePrice_;
        private readonly int spinDiamondPrice_;
        private readonly sco::ReadOnlyCollection<int> topPrizes_;

        private ThroneLotteryPrizes() {
          prizes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Lottery.Types.LotteryPrize>();
          topPrizes_ = pb::ReadOnlyCollectionsCache.Get<int>();
        }

        /// <summary>
        /// Note the parameter order: both prices come before the two lists, unlike the declared
        /// fields. Non-null lists are wrapped, not copied.
        /// </summary>
        public ThroneLotteryPrizes(int _throneGrade, int _spinResourcePrice, int _spinDiamondPrice, scg::IList<global::Sh.Settings.Lottery.Types.LotteryPrize> _prizes, scg::IList<int> _topPrizes) { 
          throneGrade_ = _throneGrade;
          prizes_ = _prizes == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Lottery.Types.LotteryPrize>() : new sco::ReadOnlyCollection<global::Sh.Settings.Lottery.Types.LotteryPrize>(_prizes);
          spinResourcePrice_ = _spinResourcePrice;
          spinDiamondPrice_ = _spinDiamondPrice;
          topPrizes_ = _topPrizes == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_topPrizes);
        }

        /// <summary>
        /// Tags: 8 is the grade, 18 the prize messages, 24 and 32 the two prices, and field 5 may
        /// arrive under either 40 or 42.
        /// </summary>
        public ThroneLotteryPrizes(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out throneGrade_);
                break;
              }
              case 18: {
                prizes_ = input.ReadMessageArray<global::Sh.Settings.Lottery.Types.LotteryPrize>(tag, global::Sh.Settings.Lottery.Types.LotteryPrize.DefaultInstance, extensionRegistry);
                break;
              }
              case 24: {
                input.ReadInt32(out spinResourcePrice_);
                break;
              }
              case 32: {
                input.ReadInt32(out spinDiamondPrice_);
                break;
              }
              // Field 5 is accepted both as separate varints (tag 40) and as one packed
              // length-delimited block (tag 42); both go through ReadInt32Array, which receives
              // the tag.
              case 40:
              case 42: {
                topPrizes_ = input.ReadInt32Array(tag);
                break;
              }
            }
          }
          // Both lists fall back to cached collections when their tags never appeared.
          if (prizes_ == null) {
            prizes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Lottery.Types.LotteryPrize>();
          }
          if (topPrizes_ == null) {
            topPrizes_ = pb::ReadOnlyCollectionsCache.Get<int>();
          }
          input.CheckLastTagZero();
        }

        static ThroneLotteryPrizes() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Lottery.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ThroneLotteryPrizes(input, extensionRegistry);
        }
        
        public static ThroneLotteryPrizes DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ThroneLotteryPrizes DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int ThroneGrade {
          get { return throneGrade_; }
        }
        
        /// <summary>
        /// Safe for the same reason as in Lottery, because no constructor leaves prizes_ null.
        /// </summary>
        public bool PrizesNullOrEmpty {
          get { return prizes_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.Lottery.Types.LotteryPrize> PrizesList {
          get { return prizes_; }
        }
        
        public int SpinResourcePrice {
          get { return spinResourcePrice_; }
        }
        
        public int SpinDiamondPrice {
          get { return spinDiamondPrice_; }
        }
        
        public bool TopPrizesNullOrEmpty {
          get { return topPrizes_.Count == 0; }
        }
        public sco::ReadOnlyCollection<int> TopPrizesList {
          get { return topPrizes_; }
        }
        
        /// <summary>
        /// Grade and both prices are written every time, and each list only when it has entries.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, throneGrade_);
          if (prizes_ != null && prizes_.Count > 0) {
            output.WriteMessageArray(2, prizes_);
          }
          output.WriteInt32(3, spinResourcePrice_);
          output.WriteInt32(4, spinDiamondPrice_);
          if (topPrizes_ != null && topPrizes_.Count > 0) {
            output.WriteInt32Array(5, topPrizes_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// For the top prizes, the sum counts each element's varint plus one byte per element for
        /// its tag, which is the size of tag 40 for field 5. Example: [3, 300] gives 1 + 2 data
        /// bytes plus 2 tag bytes, 5 in all.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          {
            size += pb::CodedOutputStream.ComputeInt32Size(1, throneGrade_);
          }
          if (prizes_ != null) {
            foreach (global::Sh.Settings.Lottery.Types.LotteryPrize element in prizes_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          size += pb::CodedOutputStream.ComputeInt32Size(3, spinResourcePrice_);
          size += pb::CodedOutputStream.ComputeInt32Size(4, spinDiamondPrice_);
          {
            int dataSize = 0;
            foreach (int element in TopPrizesList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * topPrizes_.Count;
          }
          return size;
        }
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        /// <summary>
        /// Both lists are compared in order, element by element, and skipped when both refer to the
        /// same collection.
        /// </summary>
        public override bool Equals(object obj) {
          ThroneLotteryPrizes other = obj as ThroneLotteryPrizes;
          if (other == null) {
            return false;
          }
          if (throneGrade_ != other.throneGrade_) return false;
          if (prizes_ != other.prizes_) {
            if (prizes_.Count != other.prizes_.Count) return false;
            for(int ix=0; ix < prizes_.Count; ix++)
              if (!prizes_[ix].Equals(other.prizes_[ix])) return false;
          }
          if (spinResourcePrice_ != other.spinResourcePrice_) return false;
          if (spinDiamondPrice_ != other.spinDiamondPrice_) return false;
          if (topPrizes_ != other.topPrizes_) {
            if (topPrizes_.Count != other.topPrizes_.Count) return false;
            for(int ix=0; ix < topPrizes_.Count; ix++)
              if (!topPrizes_[ix].Equals(other.topPrizes_[ix])) return false;
          }
          return true;
        }

        /// <summary>
        /// The lists go through the PrintField overload that takes no presence flag.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("throneGrade", true, throneGrade_, writer);
          PrintField("prizes", prizes_, writer);
          PrintField("spinResourcePrice", true, spinResourcePrice_, writer);
          PrintField("spinDiamondPrice", true, spinDiamondPrice_, writer);
          PrintField("topPrizes", topPrizes_, writer);
        }
        
      }

    }
    #endregion

  }
  #endregion
}

#endregion
#pragma warning restore 1591
