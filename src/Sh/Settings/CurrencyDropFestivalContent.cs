/*
 * Defines an immutable protocol-buffer message holding one ResourceType, four lists of per-throne
 * settings (invasion, tourney, portal, crusade) and a DescriptionLidToReplace string. Instances
 * come either from the field-wise public constructor or from the stream constructor. The stream
 * constructor walks tags, stores each recognised field and hands any other tag to
 * ParseUnknownField. Every field is readonly, so an instance never changes after construction.
 * WriteTo emits fields in ascending field-number order and CalcSerializedSize sums the same
 * fields, so the two must be changed together. The nested Types hold the per-throne entry messages
 * and the IndexedAmount pair that three of them list; field number 101 attaches the whole message
 * to FestivalContent.
 */
namespace Sh.Settings {
  using pb = global::Google.ProtocolBuffers;
  using scg = global::System.Collections.Generic;
  using System.Collections.ObjectModel;

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CurrencyDropFestivalContent : Google.ProtocolBuffers.GeneratedMessageLite<CurrencyDropFestivalContent> {
    /// <summary>
    /// Sets each of the four lists to the collection from ReadOnlyCollectionsCache.Get, so no list
    /// field is null. resourceType_ keeps its MANA initializer and descriptionLidToReplace_ stays
    /// null.
    /// </summary>
    private CurrencyDropFestivalContent() {
      invasionDropSettings_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.InvasionDropSettingsPerThrone>();
      tourneyDropSettings_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.TourneyDropSettingsPerThrone>();
      portalDropSettings_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.PortalDropSettingsPerThrone>();
      crusadeDropSettings_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.CrusadeDropSettingsPerThrone>();
    }
    /// <summary>
    /// Field-wise constructor. Each list argument is wrapped in a ReadOnlyCollection, which is a
    /// view over the caller's list rather than a copy, so later edits to that list show through
    /// this message. A null list argument is replaced by the collection from
    /// ReadOnlyCollectionsCache.Get, so the Count-based members below never see null. The resource
    /// type and the string are stored as given, and that includes a null string.
    /// </summary>
    public CurrencyDropFestivalContent(global::Sh.Settings.ResourceType _resourceType, scg::IList<global::Sh.Settings.CurrencyDropFestivalContent.Types.InvasionDropSettingsPerThrone> _invasionDropSettings, scg::IList<global::Sh.Settings.CurrencyDropFestivalContent.Types.TourneyDropSettingsPerThrone> _tourneyDropSettings, scg::IList<global::Sh.Settings.CurrencyDropFestivalContent.Types.PortalDropSettingsPerThrone> _portalDropSettings, scg::IList<global::Sh.Settings.CurrencyDropFestivalContent.Types.CrusadeDropSettingsPerThrone> _crusadeDropSettings, string _descriptionLidToReplace) {
      resourceType_ = _resourceType;
      invasionDropSettings_ = _invasionDropSettings == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.InvasionDropSettingsPerThrone>() : new ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.InvasionDropSettingsPerThrone>(_invasionDropSettings);
      tourneyDropSettings_ = _tourneyDropSettings == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.TourneyDropSettingsPerThrone>() : new ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.TourneyDropSettingsPerThrone>(_tourneyDropSettings);
      portalDropSettings_ = _portalDropSettings == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.PortalDropSettingsPerThrone>() : new ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.PortalDropSettingsPerThrone>(_portalDropSettings);
      crusadeDropSettings_ = _crusadeDropSettings == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.CrusadeDropSettingsPerThrone>() : new ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.CrusadeDropSettingsPerThrone>(_crusadeDropSettings);
      descriptionLidToReplace_ = _descriptionLidToReplace;
    }
    
    /// <summary>
    /// Parses one message from the coded input. Each loop pass reads a tag, which under protobuf
    /// encoding is (field number &lt;&lt; 3) | wire type, and dispatches on it. Because the fields
    /// are readonly, parsing has to happen inside a constructor. Field initializers run before this
    /// body, so a stream without field 1 leaves ResourceType as MANA, and a stream without field 7
    /// leaves the string null. The switch accepts fields in any order.
    /// </summary>
    public CurrencyDropFestivalContent(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Field number 0 is not valid in protobuf, so a zero tag means the input is corrupt
            // and parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            // Tag 8 is field 1 with the varint wire type (1 << 3 | 0). It holds the resource type
            // enum, which is read into the existing field by reference.
            input.ReadEnum<global::Sh.Settings.ResourceType>(ref resourceType_);
            break;
          }
          case 26: {
            // Tag 26 is field 3, length-delimited (3 << 3 | 2), and
            // InvasionDropSettingsPerThrone.DefaultInstance is passed as the element prototype.
            // Tags 34, 42 and 50 below apply the same rule to fields 4, 5 and 6 with their own
            // element types.
            invasionDropSettings_ = input.ReadMessageArray<global::Sh.Settings.CurrencyDropFestivalContent.Types.InvasionDropSettingsPerThrone>(tag, global::Sh.Settings.CurrencyDropFestivalContent.Types.InvasionDropSettingsPerThrone.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            tourneyDropSettings_ = input.ReadMessageArray<global::Sh.Settings.CurrencyDropFestivalContent.Types.TourneyDropSettingsPerThrone>(tag, global::Sh.Settings.CurrencyDropFestivalContent.Types.TourneyDropSettingsPerThrone.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            portalDropSettings_ = input.ReadMessageArray<global::Sh.Settings.CurrencyDropFestivalContent.Types.PortalDropSettingsPerThrone>(tag, global::Sh.Settings.CurrencyDropFestivalContent.Types.PortalDropSettingsPerThrone.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            crusadeDropSettings_ = input.ReadMessageArray<global::Sh.Settings.CurrencyDropFestivalContent.Types.CrusadeDropSettingsPerThrone>(tag, global::Sh.Settings.CurrencyDropFestivalContent.Types.CrusadeDropSettingsPerThrone.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            // Tag 58 is field 7, length-delimited (7 << 3 | 2): the DescriptionLidToReplace
            // string.
            input.ReadString(out descriptionLidToReplace_);
            break;
          }
          default: {
            // When this message is read as a group, the end-group tag marks its end, so control
            // returns as soon as CheckLastTagZero has run.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag is passed to ParseUnknownField rather than rejected. That includes 16
            // and 18, the encodings of field 2, which this message does not read.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      // A list field that never appeared in the stream is still null after the loop. These four
      // checks give each such field the cached collection, because the NullOrEmpty properties and
      // Equals read Count without a null test.
      if (invasionDropSettings_ == null) {
        invasionDropSettings_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.InvasionDropSettingsPerThrone>();
      }
      if (tourneyDropSettings_ == null) {
        tourneyDropSettings_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.TourneyDropSettingsPerThrone>();
      }
      if (portalDropSettings_ == null) {
        portalDropSettings_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.PortalDropSettingsPerThrone>();
      }
      if (crusadeDropSettings_ == null) {
        crusadeDropSettings_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.CrusadeDropSettingsPerThrone>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// The shared default instance holds MANA, four cached collections (the constructor maps the
    /// nulls) and a null DescriptionLidToReplace. Static field initializers run before the static
    /// constructor body below.
    /// </summary>
    private static readonly CurrencyDropFestivalContent defaultInstance = new CurrencyDropFestivalContent(global::Sh.Settings.ResourceType.MANA, null, null, null, null, null);
    static CurrencyDropFestivalContent() {
      // Reads Festival.Descriptor only so that class runs its static initialization before this
      // type is used; the result of the comparison is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
    }
    
    /// <summary>
    /// Lets code that holds any instance, such as DefaultInstance, build a fresh message from a
    /// stream by delegating to the stream constructor.
    /// </summary>
    public override global::Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new CurrencyDropFestivalContent(input, extensionRegistry);
    }
    
    public static CurrencyDropFestivalContent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CurrencyDropFestivalContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number 101, under which this message is carried inside FestivalContent. Ext
    /// has no initializer here, so it is null until something assigns it.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.CurrencyDropFestivalContent> Ext;
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Per-throne entry with a Throne number and an optional CompleteAmount. Throne has no
      /// presence flag and is always written, even when it is 0. CompleteAmount carries
      /// hasCompleteAmount, so an explicit 0 can be told apart from an absent value.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class InvasionDropSettingsPerThrone : Google.ProtocolBuffers.GeneratedMessageLite<InvasionDropSettingsPerThrone> {
        private InvasionDropSettingsPerThrone() {}
        
        /// <summary>
        /// The default instance passes 0, not null, for the nullable amount. DefaultInstance
        /// therefore reports HasCompleteAmount as true, with CompleteAmount 0.
        /// </summary>
        private static readonly InvasionDropSettingsPerThrone defaultInstance = new InvasionDropSettingsPerThrone(0, 0);
        static InvasionDropSettingsPerThrone() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
        }
        
        public override global::Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new InvasionDropSettingsPerThrone(input, extensionRegistry);
        }
        
        public static InvasionDropSettingsPerThrone DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override InvasionDropSettingsPerThrone DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        
        /// <summary>
        /// A null _completeAmount leaves hasCompleteAmount false and the amount at 0. Any non-null
        /// value, 0 included, sets the flag.
        /// </summary>
        public InvasionDropSettingsPerThrone(int _throne, System.Nullable<int> _completeAmount) {
          throne_ = _throne;
          if (_completeAmount != null) {
            completeAmount_ = _completeAmount.Value;
            hasCompleteAmount = true;
          }
        }
        
        public InvasionDropSettingsPerThrone(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              case 8: {
                // Tag 8 is field 1 as a varint: the throne number, which stays 0 when absent.
                input.ReadInt32(out throne_);
                break;
              }
              case 24: {
                // Tag 24 is field 3 as a varint (3 << 3 | 0). The presence flag takes the bool
                // that ReadInt32 returns; tag 16 for field 2 falls to the default branch.
                hasCompleteAmount = input.ReadInt32(out completeAmount_);
                break;
              }
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        
        private readonly int throne_;
        public int Throne {
          get { return throne_; }
        }
        
        private readonly bool hasCompleteAmount;
        private readonly int completeAmount_;
        public bool HasCompleteAmount {
          get { return hasCompleteAmount; }
        }
        public int CompleteAmount {
          get { return completeAmount_; }
        }
        
        /// <summary>
        /// Writes the throne as field 1 every time and the amount as field 3 only when
        /// hasCompleteAmount is set. This matches what CalcSerializedSize counts.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, throne_);
          if (hasCompleteAmount) {
            output.WriteInt32(3, completeAmount_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Sums tag-plus-varint sizes. For example, Throne 2 with CompleteAmount 300 costs 2 bytes
        /// for field 1 (one tag byte, one value byte). Field 3 costs 3 bytes (one tag byte, two
        /// value bytes, since 300 needs 9 bits), giving 5 in total. A negative int32 takes a
        /// 10-byte varint.
        /// </summary>
        private int CalcSerializedSize() {
          int calcVar_serializedSize = 0;
          calcVar_serializedSize += pb::CodedOutputStream.ComputeInt32Size(1, throne_);
          if (hasCompleteAmount) {
            calcVar_serializedSize += pb::CodedOutputStream.ComputeInt32Size(3, completeAmount_);
          }
          return calcVar_serializedSize;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Entries must have the same throne first. For the amount, the flags must match, and the
        /// values are compared only when both are flagged. Two unflagged entries are equal whatever
        /// completeAmount_ holds, while a flagged 0 differs from an unflagged one.
        /// </summary>
        public override bool Equals(object obj) {
          InvasionDropSettingsPerThrone other = obj as InvasionDropSettingsPerThrone;
          if (other == null) {
            return false;
          }
          if (throne_ != other.throne_) {
            return false;
          }
          if (hasCompleteAmount != other.hasCompleteAmount || (hasCompleteAmount && !completeAmount_.Equals(other.completeAmount_))) {
            return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          // The throne is always reported as set, while completeAmount passes its own presence
          // flag to PrintField.
          PrintField("throne", true, throne_, writer);
          PrintField("completeAmount", hasCompleteAmount, completeAmount_, writer);
        }
      }
      
      /// <summary>
      /// Plain pair of int32 Index and Amount with no presence flags. It is the element type of the
      /// lists in the tourney, portal and crusade settings. Both fields are always written, so even
      /// a 0 value costs 2 bytes.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class IndexedAmount : Google.ProtocolBuffers.GeneratedMessageLite<IndexedAmount> {
        private IndexedAmount() {}
        
        private static readonly IndexedAmount defaultInstance = new IndexedAmount(0, 0);
        static IndexedAmount() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
        }
        
        public override global::Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new IndexedAmount(input, extensionRegistry);
        }
        
        public static IndexedAmount DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override IndexedAmount DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        
        /// <summary>
        /// Stores both values as given; there is no range check, so negative index or amount values
        /// are kept.
        /// </summary>
        public IndexedAmount(int _index, int _amount) {
          index_ = _index;
          amount_ = _amount;
        }
        
        public IndexedAmount(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              case 8: {
                // Tag 8 is field 1 as a varint (index), and tag 16 below is field 2 as a varint
                // (amount). Either one stays 0 when absent.
                input.ReadInt32(out index_);
                break;
              }
              case 16: {
                input.ReadInt32(out amount_);
                break;
              }
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        
        private readonly int index_;
        public int Index {
          get { return index_; }
        }
        
        private readonly int amount_;
        public int Amount {
          get { return amount_; }
        }
        
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, index_);
          output.WriteInt32(2, amount_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// For example, Index 0 with Amount 1 costs 2 + 2 = 4 bytes. An Index of 200 makes field 1
        /// cost 3 bytes, because 200 needs two varint bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int calcVar_serializedSize = 0;
          calcVar_serializedSize += pb::CodedOutputStream.ComputeInt32Size(1, index_);
          calcVar_serializedSize += pb::CodedOutputStream.ComputeInt32Size(2, amount_);
          return calcVar_serializedSize;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Two pairs are equal only when both the index and the amount match.
        /// </summary>
        public override bool Equals(object obj) {
          IndexedAmount other = obj as IndexedAmount;
          if (other == null) {
            return false;
          }
          if (index_ != other.index_) {
            return false;
          }
          if (amount_ != other.amount_) {
            return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("index", true, index_, writer);
          PrintField("amount", true, amount_, writer);
        }
      }
      
      /// <summary>
      /// Per-throne entry with a Throne number and an AmountByPlace list of IndexedAmount. The
      /// portal and crusade entries below share this layout with a differently named list as field
      /// 2.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class TourneyDropSettingsPerThrone : Google.ProtocolBuffers.GeneratedMessageLite<TourneyDropSettingsPerThrone> {
        private TourneyDropSettingsPerThrone() {
          amountByPlace_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>();
        }
        
        private static readonly TourneyDropSettingsPerThrone defaultInstance = new TourneyDropSettingsPerThrone(0, null);
        static TourneyDropSettingsPerThrone() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
        }
        
        public override global::Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new TourneyDropSettingsPerThrone(input, extensionRegistry);
        }
        
        public static TourneyDropSettingsPerThrone DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override TourneyDropSettingsPerThrone DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        
        /// <summary>
        /// Uses the same wrapping rule as the outer constructor: a read-only view over
        /// _amountByPlace, or the cached collection when the argument is null.
        /// </summary>
        public TourneyDropSettingsPerThrone(int _throne, scg::IList<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount> _amountByPlace) {
          throne_ = _throne;
          amountByPlace_ = _amountByPlace == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>() : new ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>(_amountByPlace);
        }
        
        public TourneyDropSettingsPerThrone(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              case 8: {
                input.ReadInt32(out throne_);
                break;
              }
              case 18: {
                // Tag 18 is field 2, length-delimited (2 << 3 | 2): the IndexedAmount list, parsed
                // with IndexedAmount.DefaultInstance as the prototype.
                amountByPlace_ = input.ReadMessageArray<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>(tag, global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount.DefaultInstance, extensionRegistry);
                break;
              }
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
            }
          }
          // Gives the list a non-null value when field 2 never appeared, so Count can be read
          // safely afterwards.
          if (amountByPlace_ == null) {
            amountByPlace_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>();
          }
          input.CheckLastTagZero();
        }
        
        private readonly int throne_;
        public int Throne {
          get { return throne_; }
        }
        
        /// <summary>
        /// True when the list has no entries. WriteTo skips field 2 for an empty list, so an empty
        /// list and an absent one parse back the same way.
        /// </summary>
        public bool AmountByPlaceNullOrEmpty {
          get { return amountByPlace_.Count == 0; }
        }
        private readonly ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount> amountByPlace_;
        public ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount> AmountByPlaceList {
          get { return amountByPlace_; }
        }
        
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, throne_);
          if (amountByPlace_ != null && amountByPlace_.Count > 0) {
            output.WriteMessageArray(2, this.amountByPlace_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Each element adds ComputeMessageSize(2, element), which covers its tag, its length
        /// prefix and its body. For example, Throne 1 with one IndexedAmount(1, 50) gives 2 + (1 +
        /// 1 + 4) = 8 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int calcVar_serializedSize = 0;
          calcVar_serializedSize += pb::CodedOutputStream.ComputeInt32Size(1, throne_);
          if (amountByPlace_ != null) {
            foreach (global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount prop_elem in amountByPlace_) {
              calcVar_serializedSize += pb::CodedOutputStream.ComputeMessageSize(2, prop_elem);
            }
          }
          return calcVar_serializedSize;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Entries must have the same throne before the lists are compared.
        /// </summary>
        public override bool Equals(object obj) {
          TourneyDropSettingsPerThrone other = obj as TourneyDropSettingsPerThrone;
          if (other == null) {
            return false;
          }
          if (throne_ != other.throne_) {
            return false;
          }
          // When both sides hold the same collection object, as when both use the cached one, the
          // walk is skipped. Otherwise the counts and then each element must match in order, so
          // the same entries in a different order are unequal.
          if (amountByPlace_ != other.amountByPlace_) {
            if (amountByPlace_.Count != other.amountByPlace_.Count) {
              return false;
            }
            for (int i = 0; i < amountByPlace_.Count; i++) {
              if (!amountByPlace_[i].Equals(other.amountByPlace_[i])) {
                return false;
              }
            }
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("throne", true, throne_, writer);
          PrintField("amountByPlace", amountByPlace_, writer);
        }
      }
      
      /// <summary>
      /// Same layout and rules as TourneyDropSettingsPerThrone, with AmountByLevel as its field-2
      /// list.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class PortalDropSettingsPerThrone : Google.ProtocolBuffers.GeneratedMessageLite<PortalDropSettingsPerThrone> {
        private PortalDropSettingsPerThrone() {
          amountByLevel_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>();
        }
        
        private static readonly PortalDropSettingsPerThrone defaultInstance = new PortalDropSettingsPerThrone(0, null);
        static PortalDropSettingsPerThrone() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
        }
        
        public override global::Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new PortalDropSettingsPerThrone(input, extensionRegistry);
        }
        
        public static PortalDropSettingsPerThrone DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override PortalDropSettingsPerThrone DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        
        public PortalDropSettingsPerThrone(int _throne, scg::IList<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount> _amountByLevel) {
          throne_ = _throne;
          // A null _amountByLevel becomes the cached collection; any other list is wrapped rather
          // than copied.
          amountByLevel_ = _amountByLevel == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>() : new ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>(_amountByLevel);
        }
        
        public PortalDropSettingsPerThrone(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              case 8: {
                input.ReadInt32(out throne_);
                break;
              }
              case 18: {
                // Tag 18 (field 2, length-delimited) fills AmountByLevel; a missing field is
                // normalised after the loop.
                amountByLevel_ = input.ReadMessageArray<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>(tag, global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount.DefaultInstance, extensionRegistry);
                break;
              }
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
            }
          }
          if (amountByLevel_ == null) {
            amountByLevel_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>();
          }
          input.CheckLastTagZero();
        }
        
        private readonly int throne_;
        public int Throne {
          get { return throne_; }
        }
        
        /// <summary>
        /// Reads Count directly and relies on every completed constructor path leaving
        /// amountByLevel_ non-null.
        /// </summary>
        public bool AmountByLevelNullOrEmpty {
          get { return amountByLevel_.Count == 0; }
        }
        private readonly ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount> amountByLevel_;
        public ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount> AmountByLevelList {
          get { return amountByLevel_; }
        }
        
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, throne_);
          if (amountByLevel_ != null && amountByLevel_.Count > 0) {
            output.WriteMessageArray(2, this.amountByLevel_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// For example, Throne 3 with entries (1, 10) and (2, 20) gives 2 + 6 + 6 = 14 bytes. Each
        /// entry is 1 tag byte, 1 length byte and a 4-byte body.
        /// </summary>
        private int CalcSerializedSize() {
          int calcVar_serializedSize = 0;
          calcVar_serializedSize += pb::CodedOutputStream.ComputeInt32Size(1, throne_);
          if (amountByLevel_ != null) {
            foreach (global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount prop_elem in amountByLevel_) {
              calcVar_serializedSize += pb::CodedOutputStream.ComputeMessageSize(2, prop_elem);
            }
          }
          return calcVar_serializedSize;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          PortalDropSettingsPerThrone other = obj as PortalDropSettingsPerThrone;
          if (other == null) {
            return false;
          }
          if (throne_ != other.throne_) {
            return false;
          }
          // Skips the element walk when both hold the same collection; otherwise the lists must
          // match by count and then position by position.
          if (amountByLevel_ != other.amountByLevel_) {
            if (amountByLevel_.Count != other.amountByLevel_.Count) {
              return false;
            }
            for (int i = 0; i < amountByLevel_.Count; i++) {
              if (!amountByLevel_[i].Equals(other.amountByLevel_[i])) {
                return false;
              }
            }
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("throne", true, throne_, writer);
          PrintField("amountByLevel", amountByLevel_, writer);
        }
      }
      
      /// <summary>
      /// Same layout and rules as TourneyDropSettingsPerThrone, with AmountByWaveNum as its field-2
      /// list.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CrusadeDropSettingsPerThrone : Google.ProtocolBuffers.GeneratedMessageLite<CrusadeDropSettingsPerThrone> {
        private CrusadeDropSettingsPerThrone() {
          amountByWaveNum_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>();
        }
        
        private static readonly CrusadeDropSettingsPerThrone defaultInstance = new CrusadeDropSettingsPerThrone(0, null);
        static CrusadeDropSettingsPerThrone() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
        }
        
        public override global::Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new CrusadeDropSettingsPerThrone(input, extensionRegistry);
        }
        
        public static CrusadeDropSettingsPerThrone DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CrusadeDropSettingsPerThrone DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        
        public CrusadeDropSettingsPerThrone(int _throne, scg::IList<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount> _amountByWaveNum) {
          throne_ = _throne;
          // A null _amountByWaveNum becomes the cached collection; any other list is wrapped as a
          // live read-only view.
          amountByWaveNum_ = _amountByWaveNum == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>() : new ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>(_amountByWaveNum);
        }
        
        public CrusadeDropSettingsPerThrone(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              case 8: {
                input.ReadInt32(out throne_);
                break;
              }
              case 18: {
                // Tag 18 (field 2, length-delimited) fills AmountByWaveNum with IndexedAmount
                // elements.
                amountByWaveNum_ = input.ReadMessageArray<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>(tag, global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount.DefaultInstance, extensionRegistry);
                break;
              }
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
            }
          }
          if (amountByWaveNum_ == null) {
            amountByWaveNum_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount>();
          }
          input.CheckLastTagZero();
        }
        
        private readonly int throne_;
        public int Throne {
          get { return throne_; }
        }
        
        /// <summary>
        /// True for an empty wave list. Such a list adds nothing to the size and is not written.
        /// </summary>
        public bool AmountByWaveNumNullOrEmpty {
          get { return amountByWaveNum_.Count == 0; }
        }
        private readonly ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount> amountByWaveNum_;
        public ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount> AmountByWaveNumList {
          get { return amountByWaveNum_; }
        }
        
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, throne_);
          if (amountByWaveNum_ != null && amountByWaveNum_.Count > 0) {
            output.WriteMessageArray(2, this.amountByWaveNum_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// For example, Throne 0 with an empty list still costs 2 bytes, because field 1 is counted
        /// unconditionally and the loop adds nothing.
        /// </summary>
        private int CalcSerializedSize() {
          int calcVar_serializedSize = 0;
          calcVar_serializedSize += pb::CodedOutputStream.ComputeInt32Size(1, throne_);
          if (amountByWaveNum_ != null) {
            foreach (global::Sh.Settings.CurrencyDropFestivalContent.Types.IndexedAmount prop_elem in amountByWaveNum_) {
              calcVar_serializedSize += pb::CodedOutputStream.ComputeMessageSize(2, prop_elem);
            }
          }
          return calcVar_serializedSize;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          CrusadeDropSettingsPerThrone other = obj as CrusadeDropSettingsPerThrone;
          if (other == null) {
            return false;
          }
          if (throne_ != other.throne_) {
            return false;
          }
          // Element-wise comparison in order, after a reference shortcut and a count check.
          if (amountByWaveNum_ != other.amountByWaveNum_) {
            if (amountByWaveNum_.Count != other.amountByWaveNum_.Count) {
              return false;
            }
            for (int i = 0; i < amountByWaveNum_.Count; i++) {
              if (!amountByWaveNum_[i].Equals(other.amountByWaveNum_[i])) {
                return false;
              }
            }
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("throne", true, throne_, writer);
          PrintField("amountByWaveNum", amountByWaveNum_, writer);
        }
      }
    }
    #endregion
    
    /// <summary>
    /// This initializer is what a parsed message keeps when field 1 is absent, and what the private
    /// constructor leaves.
    /// </summary>
    private readonly ResourceType resourceType_ = global::Sh.Settings.ResourceType.MANA;
    public ResourceType ResourceType {
      get { return resourceType_; }
    }
    
    /// <summary>
    /// Like the other three NullOrEmpty members, this reads Count directly and relies on the
    /// constructors having set a non-null list.
    /// </summary>
    public bool InvasionDropSettingsNullOrEmpty {
      get { return invasionDropSettings_.Count == 0; }
    }
    private readonly ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.InvasionDropSettingsPerThrone> invasionDropSettings_;
    public ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.InvasionDropSettingsPerThrone> InvasionDropSettingsList {
      get { return invasionDropSettings_; }
    }
    
    public bool TourneyDropSettingsNullOrEmpty {
      get { return tourneyDropSettings_.Count == 0; }
    }
    private readonly ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.TourneyDropSettingsPerThrone> tourneyDropSettings_;
    public ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.TourneyDropSettingsPerThrone> TourneyDropSettingsList {
      get { return tourneyDropSettings_; }
    }
    
    public bool PortalDropSettingsNullOrEmpty {
      get { return portalDropSettings_.Count == 0; }
    }
    private readonly ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.PortalDropSettingsPerThrone> portalDropSettings_;
    public ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.PortalDropSettingsPerThrone> PortalDropSettingsList {
      get { return portalDropSettings_; }
    }
    
    public bool CrusadeDropSettingsNullOrEmpty {
      get { return crusadeDropSettings_.Count == 0; }
    }
    private readonly ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.CrusadeDropSettingsPerThrone> crusadeDropSettings_;
    public ReadOnlyCollection<global::Sh.Settings.CurrencyDropFestivalContent.Types.CrusadeDropSettingsPerThrone> CrusadeDropSettingsList {
      get { return crusadeDropSettings_; }
    }
    
    private readonly string descriptionLidToReplace_;
    public string DescriptionLidToReplace {
      get { return descriptionLidToReplace_; }
    }
    
    /// <summary>
    /// Writes fields in ascending number order. The enum (field 1) and the string (field 7) are
    /// always passed to the output, while each list field is written only when it has entries, so
    /// an empty list emits nothing.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      // The enum goes out under field 1 both as its integer value and as the typed value.
      output.WriteEnum(1, (int)resourceType_, resourceType_);
      if (invasionDropSettings_ != null && invasionDropSettings_.Count > 0) {
        output.WriteMessageArray(3, this.invasionDropSettings_);
      }
      if (tourneyDropSettings_ != null && tourneyDropSettings_.Count > 0) {
        output.WriteMessageArray(4, this.tourneyDropSettings_);
      }
      if (portalDropSettings_ != null && portalDropSettings_.Count > 0) {
        output.WriteMessageArray(5, this.portalDropSettings_);
      }
      if (crusadeDropSettings_ != null && crusadeDropSettings_.Count > 0) {
        output.WriteMessageArray(6, this.crusadeDropSettings_);
      }
      output.WriteString(7, descriptionLidToReplace_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Mirrors WriteTo. It adds the enum size from its integer value, then every element of each
    /// list through ComputeMessageSize with that list's field number (3 to 6), then the string. For
    /// example, one 5-byte InvasionDropSettingsPerThrone adds 1 tag + 1 length + 5 = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int calcVar_serializedSize = 0;
      calcVar_serializedSize += pb::CodedOutputStream.ComputeEnumSize(1, (int) ResourceType);
      if (invasionDropSettings_ != null) {
        foreach (global::Sh.Settings.CurrencyDropFestivalContent.Types.InvasionDropSettingsPerThrone prop_elem in invasionDropSettings_) {
          calcVar_serializedSize += pb::CodedOutputStream.ComputeMessageSize(3, prop_elem);
        }
      }
      if (tourneyDropSettings_ != null) {
        foreach (global::Sh.Settings.CurrencyDropFestivalContent.Types.TourneyDropSettingsPerThrone prop_elem in tourneyDropSettings_) {
          calcVar_serializedSize += pb::CodedOutputStream.ComputeMessageSize(4, prop_elem);
        }
      }
      if (portalDropSettings_ != null) {
        foreach (global::Sh.Settings.CurrencyDropFestivalContent.Types.PortalDropSettingsPerThrone prop_elem in portalDropSettings_) {
          calcVar_serializedSize += pb::CodedOutputStream.ComputeMessageSize(5, prop_elem);
        }
      }
      if (crusadeDropSettings_ != null) {
        foreach (global::Sh.Settings.CurrencyDropFestivalContent.Types.CrusadeDropSettingsPerThrone prop_elem in crusadeDropSettings_) {
          calcVar_serializedSize += pb::CodedOutputStream.ComputeMessageSize(6, prop_elem);
        }
      }
      calcVar_serializedSize += pb::CodedOutputStream.ComputeStringSize(7, descriptionLidToReplace_);
      return calcVar_serializedSize;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares fields in declaration order and returns false at the first difference.
    /// </summary>
    public override bool Equals(object obj) {
      CurrencyDropFestivalContent other = obj as CurrencyDropFestivalContent;
      if (other == null) {
        return false;
      }
      if (resourceType_ != other.resourceType_) {
        return false;
      }
      // For each list, a shared collection object skips the walk; otherwise the counts must match
      // and then each element must match in order, using the element's own Equals.
      if (invasionDropSettings_ != other.invasionDropSettings_) {
        if (invasionDropSettings_.Count != other.invasionDropSettings_.Count) {
          return false;
        }
        for (int i = 0; i < invasionDropSettings_.Count; i++) {
          if (!invasionDropSettings_[i].Equals(other.invasionDropSettings_[i])) {
            return false;
          }
        }
      }
      if (tourneyDropSettings_ != other.tourneyDropSettings_) {
        if (tourneyDropSettings_.Count != other.tourneyDropSettings_.Count) {
          return false;
        }
        for (int i = 0; i < tourneyDropSettings_.Count; i++) {
          if (!tourneyDropSettings_[i].Equals(other.tourneyDropSettings_[i])) {
            return false;
          }
        }
      }
      if (portalDropSettings_ != other.portalDropSettings_) {
        if (portalDropSettings_.Count != other.portalDropSettings_.Count) {
          return false;
        }
        for (int i = 0; i < portalDropSettings_.Count; i++) {
          if (!portalDropSettings_[i].Equals(other.portalDropSettings_[i])) {
            return false;
          }
        }
      }
      if (crusadeDropSettings_ != other.crusadeDropSettings_) {
        if (crusadeDropSettings_.Count != other.crusadeDropSettings_.Count) {
          return false;
        }
        for (int i = 0; i < crusadeDropSettings_.Count; i++) {
          if (!crusadeDropSettings_[i].Equals(other.crusadeDropSettings_[i])) {
            return false;
          }
        }
      }
      // Both operands are typed string, so != compares string values rather than references, and
      // two null strings count as equal.
      if (descriptionLidToReplace_ != other.descriptionLidToReplace_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Scalars pass true as their presence flag, and each list is handed to PrintField whole, in
      // declaration order.
      PrintField("resourceType", true, resourceType_, writer);
      PrintField("invasionDropSettings", invasionDropSettings_, writer);
      PrintField("tourneyDropSettings", tourneyDropSettings_, writer);
      PrintField("portalDropSettings", portalDropSettings_, writer);
      PrintField("crusadeDropSettings", crusadeDropSettings_, writer);
      PrintField("descriptionLidToReplace", true, descriptionLidToReplace_, writer);
    }
  }
  #endregion
  
}
