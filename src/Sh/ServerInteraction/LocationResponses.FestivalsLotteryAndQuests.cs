/*
 * Defines four read-only protocol buffer lite messages, plus one nested entry type, that are read
 * from and written to the wire as replies carried inside BaseResponse through the Cmd extensions
 * numbered 519 to 522. Each message has a value constructor for building replies and a stream
 * constructor that loops over tags, stores known fields, hands other tags to ParseUnknownField and
 * checks how the input ended. The value constructors, and a stream read that ends normally,
 * replace any absent list with a shared empty collection; the NullOrEmpty properties and Equals
 * rely on this when they read Count. WriteTo and SerializedSize walk the same fields in
 * field-number order, so the size reported matches what is written.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class FestivalStateResponse : pb::GeneratedMessageLite<FestivalStateResponse> {
    /// <summary>
    /// Built with three nulls, so every list here is the shared empty collection from
    /// ReadOnlyCollectionsCache; DefaultInstance and DefaultInstanceForType both return this one
    /// object.
    /// </summary>
    private static readonly FestivalStateResponse defaultInstance = new FestivalStateResponse(null, null, null);
    public static FestivalStateResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override FestivalStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>Field number for the "cmd" extension.</summary>
    public const int CmdFieldNumber = 519;
    /// <summary>
    /// Extension handle that ties this message to BaseResponse under CmdFieldNumber 519.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,
        global::Sh.ServerInteraction.FestivalStateResponse> Cmd;
    
    #region Constructors
    
    /// <summary>
    /// ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to that
    /// list show through this message; a null argument becomes the shared empty collection instead.
    /// </summary>
    public FestivalStateResponse(scg::IList<global::Sh.ServerInteraction.FestivalAdsEntry> _adsStates, scg::IList<global::Sh.ServerInteraction.FestivalEntry> _festivals, scg::IList<global::Sh.ServerInteraction.DisabledFestivalEntry> _disabledFestivals) {
      adsStates_ = _adsStates == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalAdsEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalAdsEntry>(_adsStates);
      festivals_ = _festivals == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalEntry>(_festivals);
      disabledFestivals_ = _disabledFestivals == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.DisabledFestivalEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.DisabledFestivalEntry>(_disabledFestivals);
    }
    /// <summary>
    /// Reads tags until the stream reports none are left. Each tag is the field number shifted left
    /// three bits, ORed with the wire type, and the switch matches whole tags.
    /// </summary>
    public FestivalStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 would mean field number 0, which the wire format never allows, so the read stops
          // with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message at once, after CheckLastTagZero, and skips the
            // empty-list fill-in below.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag not matched by a case, whether an unknown field number or an unexpected wire
            // type for a known one, is handed to ParseUnknownField.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 18 is field 2 with wire type 2, length-delimited: (2 << 3) | 2. The array read assigns
          // the field, replacing whatever it held.
          case 18: {
            adsStates_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.FestivalAdsEntry.DefaultInstance, extensionRegistry);
            break;
          }
          // 26 is field 3 with wire type 2: (3 << 3) | 2.
          case 26: {
            festivals_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.FestivalEntry.DefaultInstance, extensionRegistry);
            break;
          }
          // 34 is field 4 with wire type 2: (4 << 3) | 2.
          case 34: {
            disabledFestivals_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.DisabledFestivalEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // A list whose tag never appeared is still null here; the shared empty collection takes its
      // place so Count can be read safely afterwards.
      if (adsStates_ == null) {
        adsStates_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalAdsEntry>();
      }
      if (festivals_ == null) {
        festivals_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalEntry>();
      }
      if (disabledFestivals_ == null) {
        disabledFestivals_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.DisabledFestivalEntry>();
      }
      // Called after the loop ends so the stream can confirm the last tag read was zero, meaning
      // the input ended cleanly.
      input.CheckLastTagZero();
    }
    
    #endregion
    
    
    /// <summary>
    /// Reads LocationResponses.Descriptor only so that class's static initialization runs before
    /// this type is used; the comparison result is thrown away.
    /// </summary>
    static FestivalStateResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    /// <summary>
    /// Builds a new message from the stream through the parsing constructor; the reading calls in
    /// this document pass DefaultInstance as the prototype.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FestivalStateResponse(input, extensionRegistry);
    }
    
    private sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalAdsEntry> adsStates_;
    /// <summary>
    /// Tests only Count, so it relies on adsStates_ having been set to a collection, empty or not.
    /// </summary>
    public bool AdsStatesNullOrEmpty {
        get { return adsStates_.Count == 0; }
    }
    /// <summary>
    /// Returns the stored collection itself, not a copy.
    /// </summary>
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalAdsEntry> AdsStatesList {
      get { return adsStates_; }
    }

    private sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalEntry> festivals_;
    public bool FestivalsNullOrEmpty {
        get { return festivals_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalEntry> FestivalsList {
      get { return festivals_; }
    }

    private sco::ReadOnlyCollection<global::Sh.ServerInteraction.DisabledFestivalEntry> disabledFestivals_;
    public bool DisabledFestivalsNullOrEmpty {
        get { return disabledFestivals_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.DisabledFestivalEntry> DisabledFestivalsList {
      get { return disabledFestivals_; }
    }

    /// <summary>
    /// Each foreach enters its body only when the list has at least one element, writes the whole
    /// list once under its field number and then breaks. An empty list writes nothing. Fields go
    /// out in the order 2, 3, 4.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (adsStates_ != null)
        foreach (global::Sh.ServerInteraction.FestivalAdsEntry element in AdsStatesList) {
          output.WriteMessageArray(2, AdsStatesList);
          break;
        }
      if (festivals_ != null)
        foreach (global::Sh.ServerInteraction.FestivalEntry element in FestivalsList) {
          output.WriteMessageArray(3, FestivalsList);
          break;
        }
      if (disabledFestivals_ != null)
        foreach (global::Sh.ServerInteraction.DisabledFestivalEntry element in DisabledFestivalsList) {
          output.WriteMessageArray(4, DisabledFestivalsList);
          break;
        }
    }
    
    /// <summary>
    /// Recomputed on every read; nothing is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each element adds its tag, its length prefix and its body. Example: two ads entries with
    /// bodies of 3 and 200 bytes give 1+1+3 = 5 and 1+2+200 = 203, since 200 needs a two-byte
    /// varint, for 208 in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (adsStates_ != null)
        foreach (global::Sh.ServerInteraction.FestivalAdsEntry element in AdsStatesList)
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      if (festivals_ != null)
        foreach (global::Sh.ServerInteraction.FestivalEntry element in FestivalsList)
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      if (disabledFestivals_ != null)
        foreach (global::Sh.ServerInteraction.DisabledFestivalEntry element in DisabledFestivalsList)
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      return size;
    }
    /// <summary>
    /// Every instance returns 0. This agrees with Equals, but all instances fall into the same hash
    /// bucket.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Lists that are the same object are skipped. Otherwise counts must match, and then elements
    /// are compared pairwise by index, so the same entries in a different order are unequal.
    /// </summary>
    public override bool Equals(object obj) {
      FestivalStateResponse other = obj as FestivalStateResponse;
      if (other == null) return false;
      if (adsStates_ != other.adsStates_) {
        if (adsStates_.Count != other.adsStates_.Count) return false;
        for (int ix = 0; ix < adsStates_.Count; ix++)
          if (!adsStates_[ix].Equals(other.adsStates_[ix])) return false;
      }
      if (festivals_ != other.festivals_) {
        if (festivals_.Count != other.festivals_.Count) return false;
        for (int ix = 0; ix < festivals_.Count; ix++)
          if (!festivals_[ix].Equals(other.festivals_[ix])) return false;
      }
      if (disabledFestivals_ != other.disabledFestivals_) {
        if (disabledFestivals_.Count != other.disabledFestivals_.Count) return false;
        for (int ix = 0; ix < disabledFestivals_.Count; ix++)
          if (!disabledFestivals_[ix].Equals(other.disabledFestivals_[ix])) return false;
      }
      return true;
    }

    /// <summary>
    /// Repeated fields use the PrintField overload without a presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("adsStates", adsStates_, writer);
      PrintField("festivals", festivals_, writer);
      PrintField("disabledFestivals", disabledFestivals_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SpinLotteryRewardResponse : pb::GeneratedMessageLite<SpinLotteryRewardResponse> {
    private SpinLotteryRewardResponse() { }
    /// <summary>
    /// Both ids are 0 and reward is null, so the default instance has no reward.
    /// </summary>
    private static readonly SpinLotteryRewardResponse defaultInstance = new SpinLotteryRewardResponse(0, 0, null);
    public static SpinLotteryRewardResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override SpinLotteryRewardResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>Field number for the "cmd" extension.</summary>
    public const int CmdFieldNumber = 520;
    /// <summary>
    /// Extension handle under CmdFieldNumber 520.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,
        global::Sh.ServerInteraction.SpinLotteryRewardResponse> Cmd;
    
    #region Constructors
    
    /// <summary>
    /// A null reward is stored as is and means absent: WriteTo, the size code and Equals all test
    /// it for null.
    /// </summary>
    public SpinLotteryRewardResponse(int _lotteryId, int _prizeId, global::Sh.Settings.Reward _reward) {
      lotteryId_ = _lotteryId;
      prizeId_ = _prizeId;
      reward_ = _reward;
    }
    /// <summary>
    /// Tags handled: 8 is field 1 as a varint, 16 is field 2 as a varint, and 26 is field 3 as a
    /// length-delimited message. Fields that never appear keep 0 or null.
    /// </summary>
    public SpinLotteryRewardResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // ReadInt32 fills the field through its out parameter. Its return value is not kept,
            // because these ints have no presence flag.
            input.ReadInt32(out lotteryId_);
            break;
          }
          case 16: {
            input.ReadInt32(out prizeId_);
            break;
          }
          case 26: {
            // A repeated tag 26 replaces the earlier reward rather than merging with it.
            reward_ = input.ReadMessage(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Confirms the loop stopped at a clean end of input.
      input.CheckLastTagZero();
    }
    
    #endregion
    
    
    static SpinLotteryRewardResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SpinLotteryRewardResponse(input, extensionRegistry);
    }
    
    private int lotteryId_;
    public int LotteryId {
      get { return lotteryId_; }
    }
    
    private int prizeId_;
    public int PrizeId {
      get { return prizeId_; }
    }
    
    private global::Sh.Settings.Reward reward_;
    public global::Sh.Settings.Reward Reward {
      get { return reward_; }
    }
    
    /// <summary>
    /// Both ints are written even when they are 0. The reward is written only when non-null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, lotteryId_);
      output.WriteInt32(2, prizeId_);
      if (reward_ != null) {
        output.WriteMessage(3, reward_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: lotteryId 7 and prizeId 300 with no reward give 1+1 for field 1 and 1+2 for field
    /// 2, 5 bytes in total. A negative int32 is encoded as a ten-byte varint, so it costs 11 bytes
    /// with its tag.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, lotteryId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, prizeId_);
      if (reward_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, reward_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// The XOR rejects the case where exactly one reward is null. When both are null, the next
    /// check is skipped and the messages can still be equal.
    /// </summary>
    public override bool Equals(object obj) {
      SpinLotteryRewardResponse other = obj as SpinLotteryRewardResponse;
      if (other == null) return false;
      if (lotteryId_ != other.lotteryId_) return false;
      if (prizeId_ != other.prizeId_) return false;
      if (reward_ == null ^ other.reward_ == null) return false;
      if (reward_ != null && !reward_.Equals(other.reward_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("lotteryId", true, lotteryId_, writer);
      PrintField("prizeId", true, prizeId_, writer);
      PrintField("reward", true, reward_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class LotteryStateResponse : pb::GeneratedMessageLite<LotteryStateResponse> {
    /// <summary>
    /// Leaves prizes_ as the shared empty collection, so Count is safe even on this path.
    /// </summary>
    private LotteryStateResponse() {
      prizes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LotteryStateResponse.Types.LotteryPrizeEntry>();
    }
    /// <summary>
    /// lotteryId and throneGrade are 0 and the prize list is empty.
    /// </summary>
    private static readonly LotteryStateResponse defaultInstance = new LotteryStateResponse(0, 0, null);
    public static LotteryStateResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override LotteryStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>Field number for the "cmd" extension.</summary>
    public const int CmdFieldNumber = 521;
    /// <summary>
    /// Extension handle under CmdFieldNumber 521.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,
        global::Sh.ServerInteraction.LotteryStateResponse> Cmd;
    
    #region Nested types
    /// <summary>
    /// Holds LotteryPrizeEntry, the element type of the prize list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class LotteryPrizeEntry : pb::GeneratedMessageLite<LotteryPrizeEntry> {
        /// <summary>
        /// Leaves every field at its default: prizeId 0, both messages null and hasGivenCount
        /// false.
        /// </summary>
        private LotteryPrizeEntry() { }
        /// <summary>
        /// The count is passed as (int?)0, not null, so the default entry has HasGivenCount true
        /// with GivenCount 0.
        /// </summary>
        private static readonly LotteryPrizeEntry defaultInstance = new LotteryPrizeEntry(0, null, null, (global::System.Nullable<int>) 0);
        public static LotteryPrizeEntry DefaultInstance {
          get { return defaultInstance; }
        }

        public override LotteryPrizeEntry DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        
        #region Constructors
        
        /// <summary>
        /// A null _givenCount leaves hasGivenCount false and givenCount_ at 0. Null message
        /// arguments mean those fields are absent, and HasGeneratedReward and HasEquipmentTemplate
        /// report that.
        /// </summary>
        public LotteryPrizeEntry(int _prizeId, global::Sh.Settings.Reward _generatedReward, global::Sh.Settings.EquipmentTemplate _equipmentTemplate, int? _givenCount) {
          prizeId_ = _prizeId;
          generatedReward_ = _generatedReward;
          equipmentTemplate_ = _equipmentTemplate;
          if (_givenCount != null) {
            givenCount_ = _givenCount.Value;
            hasGivenCount = true;
          }
        }
        /// <summary>
        /// Tags handled: 8 is field 1 as a varint, 18 is field 2 as a message, 26 is field 3 as a
        /// message, and 32 is field 4 as a varint.
        /// </summary>
        public LotteryPrizeEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out prizeId_);
                break;
              }
              case 18: {
                generatedReward_ = input.ReadMessage(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                break;
              }
              case 26: {
                equipmentTemplate_ = input.ReadMessage(global::Sh.Settings.EquipmentTemplate.DefaultInstance, extensionRegistry);
                break;
              }
              case 32: {
                // Presence is taken from ReadInt32's return value, so HasGivenCount is set only
                // when a value was actually read.
                hasGivenCount = input.ReadInt32(out givenCount_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        
        #endregion
        
        
        static LotteryPrizeEntry() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new LotteryPrizeEntry(input, extensionRegistry);
        }
        
        private int prizeId_;
        public int PrizeId {
          get { return prizeId_; }
        }
        
        private global::Sh.Settings.Reward generatedReward_;
        /// <summary>
        /// Presence is not stored for the message fields; it is derived from whether they are null.
        /// </summary>
        public bool HasGeneratedReward {
          get { return generatedReward_ != null; }
        }
        public global::Sh.Settings.Reward GeneratedReward {
          get { return generatedReward_; }
        }
        
        private global::Sh.Settings.EquipmentTemplate equipmentTemplate_;
        public bool HasEquipmentTemplate {
          get { return equipmentTemplate_ != null; }
        }
        public global::Sh.Settings.EquipmentTemplate EquipmentTemplate {
          get { return equipmentTemplate_; }
        }
        
        /// <summary>
        /// A separate flag lets an explicit 0 be told apart from a count that was never set.
        /// </summary>
        private bool hasGivenCount;
        private int givenCount_;
        public bool HasGivenCount {
          get { return hasGivenCount; }
        }
        public int GivenCount {
          get { return givenCount_; }
        }
        
        /// <summary>
        /// prizeId is always written. Each other field is written only when present, in field order
        /// 1 to 4.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = CalcSerializedSize();
          output.WriteInt32(1, prizeId_);
          if (generatedReward_ != null) {
            output.WriteMessage(2, generatedReward_);
          }
          if (equipmentTemplate_ != null) {
            output.WriteMessage(3, equipmentTemplate_);
          }
          if (hasGivenCount) {
            output.WriteInt32(4, givenCount_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Example: prizeId 1 and givenCount 2, with neither message set, give 2 + 2 = 4 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, prizeId_);
          if (generatedReward_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, generatedReward_);
          }
          if (equipmentTemplate_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, equipmentTemplate_);
          }
          if (hasGivenCount) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, givenCount_);
          }
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// givenCount_ is compared only when both sides have it, so two entries without a count are
        /// equal whatever their stored counts hold.
        /// </summary>
        public override bool Equals(object obj) {
          LotteryPrizeEntry other = obj as LotteryPrizeEntry;
          if (other == null) return false;
          if (prizeId_ != other.prizeId_) return false;
          if (generatedReward_ == null ^ other.generatedReward_ == null) return false;
          if (generatedReward_ != null && !generatedReward_.Equals(other.generatedReward_)) return false;
          if (equipmentTemplate_ == null ^ other.equipmentTemplate_ == null) return false;
          if (equipmentTemplate_ != null && !equipmentTemplate_.Equals(other.equipmentTemplate_)) return false;
          if (hasGivenCount != other.hasGivenCount || (hasGivenCount && !givenCount_.Equals(other.givenCount_))) return false;
          return true;
        }

        /// <summary>
        /// The second argument tells PrintField whether the field is present.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("prizeId", true, prizeId_, writer);
          PrintField("generatedReward", generatedReward_ != null, generatedReward_, writer);
          PrintField("equipmentTemplate", equipmentTemplate_ != null, equipmentTemplate_, writer);
          PrintField("givenCount", hasGivenCount, givenCount_, writer);
        }
      }
    } 
    #endregion
    
    #region Constructors
    
    /// <summary>
    /// The arguments run lotteryId, throneGrade, prizes, while the field numbers run 1 for
    /// lotteryId, 2 for prizes and 3 for throneGrade, so callers must not pass them in field order.
    /// </summary>
    public LotteryStateResponse(int _lotteryId, int _throneGrade, scg::IList<global::Sh.ServerInteraction.LotteryStateResponse.Types.LotteryPrizeEntry> _prizes) {
      lotteryId_ = _lotteryId;
      prizes_ = _prizes == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LotteryStateResponse.Types.LotteryPrizeEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.LotteryStateResponse.Types.LotteryPrizeEntry>(_prizes);
      throneGrade_ = _throneGrade;
    }
    /// <summary>
    /// Tags handled: 8 is field 1 as a varint, 18 is field 2 as a length-delimited prize entry, and
    /// 24 is field 3 as a varint.
    /// </summary>
    public LotteryStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out lotteryId_);
            break;
          }
          case 18: {
            // The array read assigns prizes_, replacing any earlier value.
            prizes_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.LotteryStateResponse.Types.LotteryPrizeEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            input.ReadInt32(out throneGrade_);
            break;
          }
        }
      }
      
      // When no prize tag was read, the list becomes the shared empty collection.
      if (prizes_ == null) {
        prizes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LotteryStateResponse.Types.LotteryPrizeEntry>();
      }
      input.CheckLastTagZero();
    }
    
    #endregion
    
    
    static LotteryStateResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    /// <summary>
    /// Builds a new message from the stream through the parsing constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new LotteryStateResponse(input, extensionRegistry);
    }
    
    private int lotteryId_;
    public int LotteryId {
      get { return lotteryId_; }
    }
    
    private sco::ReadOnlyCollection<global::Sh.ServerInteraction.LotteryStateResponse.Types.LotteryPrizeEntry> prizes_;
    /// <summary>
    /// Tests only Count, relying on prizes_ having been set by a constructor.
    /// </summary>
    public bool PrizesNullOrEmpty {
        get { return prizes_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.LotteryStateResponse.Types.LotteryPrizeEntry> PrizesList {
      get { return prizes_; }
    }

    private int throneGrade_;
    public int ThroneGrade {
      get { return throneGrade_; }
    }
    
    /// <summary>
    /// Output follows field order: lotteryId, then the prizes if there are any, then throneGrade.
    /// Both ints are written even when 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, lotteryId_);
      if (prizes_ != null)
        foreach (global::Sh.ServerInteraction.LotteryStateResponse.Types.LotteryPrizeEntry element in PrizesList) {
          output.WriteMessageArray(2, PrizesList);
          break;
        }
      output.WriteInt32(3, throneGrade_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: lotteryId 4, one prize whose body is 6 bytes, and throneGrade 2 give 2 + (1+1+6) +
    /// 2 = 12 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, lotteryId_);
      if (prizes_ != null)
        foreach (global::Sh.ServerInteraction.LotteryStateResponse.Types.LotteryPrizeEntry element in PrizesList)
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      size += pb::CodedOutputStream.ComputeInt32Size(3, throneGrade_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Prizes are compared in order, element by element, unless both sides share the same
    /// collection object.
    /// </summary>
    public override bool Equals(object obj) {
      LotteryStateResponse other = obj as LotteryStateResponse;
      if (other == null) return false;
      if (lotteryId_ != other.lotteryId_) return false;
      if (prizes_ != other.prizes_) {
        if (prizes_.Count != other.prizes_.Count) return false;
        for (int ix = 0; ix < prizes_.Count; ix++)
          if (!prizes_[ix].Equals(other.prizes_[ix])) return false;
      }
      if (throneGrade_ != other.throneGrade_) return false;
      return true;
    }

    /// <summary>
    /// Both ints are always printed; the prize list uses the overload without a presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("lotteryId", true, lotteryId_, writer);
      PrintField("prizes", prizes_, writer);
      PrintField("throneGrade", true, throneGrade_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ClaimQuestPointsRewardResultResponse : pb::GeneratedMessageLite<ClaimQuestPointsRewardResultResponse> {
    /// <summary>
    /// Built with null, so the default instance holds the shared empty reward list.
    /// </summary>
    private static readonly ClaimQuestPointsRewardResultResponse defaultInstance = new ClaimQuestPointsRewardResultResponse(null);
    public static ClaimQuestPointsRewardResultResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClaimQuestPointsRewardResultResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>Field number for the "cmd" extension.</summary>
    public const int CmdFieldNumber = 522;
    /// <summary>
    /// Extension handle under CmdFieldNumber 522.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,
        global::Sh.ServerInteraction.ClaimQuestPointsRewardResultResponse> Cmd;
    
    #region Constructors
    
    /// <summary>
    /// Wraps the caller's list without copying it; null becomes the shared empty collection.
    /// </summary>
    public ClaimQuestPointsRewardResultResponse(scg::IList<global::Sh.Settings.Reward> _rewards) {
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }
    /// <summary>
    /// The only known tag is 10, which is field 1 with wire type 2: (1 &lt;&lt; 3) | 2.
    /// </summary>
    public ClaimQuestPointsRewardResultResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            rewards_ = input.ReadMessageArray(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // If no reward tag was read, the list becomes the shared empty collection.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }
    
    #endregion
    
    
    static ClaimQuestPointsRewardResultResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClaimQuestPointsRewardResultResponse(input, extensionRegistry);
    }
    
    private sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    /// <summary>
    /// Tests only Count, relying on rewards_ having been set by a constructor.
    /// </summary>
    public bool RewardsNullOrEmpty {
        get { return rewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }

    /// <summary>
    /// Writes the whole list once under field 1, and only when it has at least one element.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (rewards_ != null)
        foreach (global::Sh.Settings.Reward element in RewardsList) {
          output.WriteMessageArray(1, RewardsList);
          break;
        }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each reward adds its tag byte, its length prefix and its body. Example: three rewards of 4
    /// bytes each give 3 × (1+1+4) = 18.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (rewards_ != null)
        foreach (global::Sh.Settings.Reward element in RewardsList)
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Rewards must match in count and order unless both sides share the same collection object.
    /// </summary>
    public override bool Equals(object obj) {
      ClaimQuestPointsRewardResultResponse other = obj as ClaimQuestPointsRewardResultResponse;
      if (other == null) return false;
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int ix = 0; ix < rewards_.Count; ix++)
          if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewards", rewards_, writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
