/*
 * Holds one immutable settings record for a throne room grade and moves it to and from the
 * protocol buffer wire format. The record has prices, squad size bounds, a chest id, an ether
 * range, resurrect prices and progress rewards. Values arrive through the field-by-field
 * constructor or through the stream constructor, and every field is readonly, so nothing changes
 * them afterwards. WriteTo and CalcSerializedSize go through fields 1 to 9 in the same order and
 * leave out the same empty parts. Equals compares field by field, and compares the lists element
 * by element.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopSettingsPerThroneRoomGrade : pb::GeneratedMessageLite<CoopSettingsPerThroneRoomGrade> {
    /// <summary>
    /// Built by the private constructor, so every int is 0, both lists are the cached empty
    /// collections and possibleEther_ is null.
    /// </summary>
    private static readonly CoopSettingsPerThroneRoomGrade defaultInstance = new CoopSettingsPerThroneRoomGrade();
    private readonly int throneRoomGrade_;

    private readonly int participatePriceTorch_;

    private readonly int participatePriceFood_;

    private readonly int maxUnitsInSquad_;

    private readonly sco::ReadOnlyCollection<global::Sh.Settings.ResurrectPrice> resurrectPrices_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ResurrectPrice>();

    private readonly int chestIdForTorches_;

    /// <summary>
    /// Stays null when field 7 is absent; WriteTo, CalcSerializedSize and Equals each allow for
    /// that.
    /// </summary>
    private readonly global::Sh.Settings.IntRange possibleEther_;

    private readonly int minUnitsInSquad_;

    private readonly sco::ReadOnlyCollection<global::Sh.Settings.ProgressCompleteReward> progressRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ProgressCompleteReward>();
    private CoopSettingsPerThroneRoomGrade() { }
    
    /// <summary>
    /// A null list becomes the cached empty collection. A non-null one is wrapped by
    /// ReadOnlyCollection, not copied, so later changes to the caller's list show through this
    /// message.
    /// </summary>
    public CoopSettingsPerThroneRoomGrade(int _throneRoomGrade, int _participatePriceTorch, int _participatePriceFood, int _maxUnitsInSquad, int _chestIdForTorches, global::Sh.Settings.IntRange _possibleEther, int _minUnitsInSquad, scg::IList<global::Sh.Settings.ResurrectPrice> _resurrectPrices, scg::IList<global::Sh.Settings.ProgressCompleteReward> _progressRewards) {
      throneRoomGrade_ = _throneRoomGrade;
      participatePriceTorch_ = _participatePriceTorch;
      participatePriceFood_ = _participatePriceFood;
      maxUnitsInSquad_ = _maxUnitsInSquad;
      resurrectPrices_ = null == _resurrectPrices ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ResurrectPrice>() : new sco::ReadOnlyCollection<global::Sh.Settings.ResurrectPrice>(_resurrectPrices);
      chestIdForTorches_ = _chestIdForTorches;
      possibleEther_ = _possibleEther;
      minUnitsInSquad_ = _minUnitsInSquad;
      progressRewards_ = null == _progressRewards ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ProgressCompleteReward>() : new sco::ReadOnlyCollection<global::Sh.Settings.ProgressCompleteReward>(_progressRewards);
    }

    /// <summary>
    /// Each tag is the field number times 8 plus the wire type: 8 is field 1 as a varint, and 42 is
    /// field 5 (5×8+2) as a length-delimited message. Fields may arrive in any order, and a
    /// repeated scalar tag overwrites the earlier value.
    /// </summary>
    public CoopSettingsPerThroneRoomGrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) { switch (tag) {
          case 0: {
            // Field number 0 is not valid on the wire, so parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it is embedded as a group. Any other
            // unlisted tag is passed to ParseUnknownField instead of failing the parse.
            if (pb::WireFormat.IsEndGroupTag(tag)) { input.CheckLastTagZero(); return; }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: { input.ReadInt32(out throneRoomGrade_); break; }
          case 16: { input.ReadInt32(out participatePriceTorch_); break; }
          case 24: { input.ReadInt32(out participatePriceFood_); break; }
          case 32: { input.ReadInt32(out maxUnitsInSquad_); break; }
          case 42: {
            // Tag 42 carries field 5, and the collection ReadMessageArray returns replaces the
            // field's current value.
            resurrectPrices_ = input.ReadMessageArray(tag, global::Sh.Settings.ResurrectPrice.DefaultInstance, extensionRegistry);
            break;
          }
          case 48: { input.ReadInt32(out chestIdForTorches_); break; }
          case 58: {
            possibleEther_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 64: { input.ReadInt32(out minUnitsInSquad_); break; }
          case 74: {
            progressRewards_ = input.ReadMessageArray(tag, global::Sh.Settings.ProgressCompleteReward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // If ReadMessageArray gave null, the cached empty collection goes back in, because the
      // NullOrEmpty properties read Count without a null check.
      if (resurrectPrices_ == null) {
        resurrectPrices_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ResurrectPrice>();
      }
      if (progressRewards_ == null) {
        progressRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ProgressCompleteReward>();
      }
      input.CheckLastTagZero();
    }
    
    static CoopSettingsPerThroneRoomGrade() {
      // Reading Coop.Descriptor makes the runtime initialize that holder class before this type is
      // used; the result of the comparison is thrown away.
      object.ReferenceEquals(global::Sh.Settings.Proto.Coop.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopSettingsPerThroneRoomGrade(input, extensionRegistry);
    }
    public static CoopSettingsPerThroneRoomGrade DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CoopSettingsPerThroneRoomGrade DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int ThroneRoomGrade {
      get { return throneRoomGrade_; }
    }
    
    public int ParticipatePriceTorch {
      get { return participatePriceTorch_; }
    }
    
    public int ParticipatePriceFood {
      get { return participatePriceFood_; }
    }
    
    public int MaxUnitsInSquad {
      get { return maxUnitsInSquad_; }
    }
    
    public bool ResurrectPricesNullOrEmpty {
      // Only checks Count, so it depends on the constructors swapping a null list for the empty
      // collection.
      get { return resurrectPrices_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ResurrectPrice> ResurrectPricesList {
      get { return resurrectPrices_; }
    }
    
    public int ChestIdForTorches {
      get { return chestIdForTorches_; }
    }
    
    public global::Sh.Settings.IntRange PossibleEther {
      get { return possibleEther_; }
    }
    
    public int MinUnitsInSquad {
      get { return minUnitsInSquad_; }
    }
    
    public bool ProgressRewardsNullOrEmpty {
      get { return progressRewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ProgressCompleteReward> ProgressRewardsList {
      get { return progressRewards_; }
    }
    
    /// <summary>
    /// The six int fields are written even when zero. Lists are written only when non-empty and
    /// PossibleEther only when non-null, so the default instance writes just six fields of 2 bytes
    /// each.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, throneRoomGrade_);
      output.WriteInt32(2, participatePriceTorch_);
      output.WriteInt32(3, participatePriceFood_);
      output.WriteInt32(4, maxUnitsInSquad_);
      if (resurrectPrices_ != null && resurrectPrices_.Count > 0) {
        output.WriteMessageArray(5, resurrectPrices_);
      }
      output.WriteInt32(6, chestIdForTorches_);
      if (possibleEther_ != null) {
        output.WriteMessage(7, possibleEther_);
      }
      output.WriteInt32(8, minUnitsInSquad_);
      if (progressRewards_ != null && progressRewards_.Count > 0) {
        output.WriteMessageArray(9, progressRewards_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Recomputed on every SerializedSize read. An int costs one tag byte plus its varint: grade 3
    /// adds 2 bytes and a price of 300 adds 3. A negative value adds 11, since negative int32
    /// values take ten varint bytes. Empty lists add nothing, in step with WriteTo skipping them.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, throneRoomGrade_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, participatePriceTorch_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, participatePriceFood_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, maxUnitsInSquad_);
      if (resurrectPrices_ != null) {
        foreach (global::Sh.Settings.ResurrectPrice element in resurrectPrices_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      size += pb::CodedOutputStream.ComputeInt32Size(6, chestIdForTorches_);
      if (possibleEther_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, possibleEther_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(8, minUnitsInSquad_);
      if (progressRewards_ != null) {
        foreach (global::Sh.Settings.ProgressCompleteReward element in progressRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(9, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      CoopSettingsPerThroneRoomGrade other = obj as CoopSettingsPerThroneRoomGrade;
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (throneRoomGrade_ != other.throneRoomGrade_) return false;
      if (participatePriceTorch_ != other.participatePriceTorch_) return false;
      if (participatePriceFood_ != other.participatePriceFood_) return false;
      if (maxUnitsInSquad_ != other.maxUnitsInSquad_) return false;
      // When both lists are the same object, the loop is skipped. Otherwise the counts must match
      // and items are compared by position, so the same items in another order make the messages
      // unequal.
      if (!object.ReferenceEquals(resurrectPrices_, other.resurrectPrices_)) {
        if (resurrectPrices_.Count != other.resurrectPrices_.Count) return false;
        for (int ix=0; ix < resurrectPrices_.Count; ix++) {
          if (!resurrectPrices_[ix].Equals(other.resurrectPrices_[ix])) return false;
        }
      }
      if (chestIdForTorches_ != other.chestIdForTorches_) return false;
      // object.Equals is true when both are null, false when only one is, and otherwise calls
      // IntRange.Equals.
      if (!object.Equals(possibleEther_, other.possibleEther_)) return false;
      if (minUnitsInSquad_ != other.minUnitsInSquad_) return false;
      if (!object.ReferenceEquals(progressRewards_, other.progressRewards_)) {
        if (progressRewards_.Count != other.progressRewards_.Count) return false;
        for (int ix=0; ix < progressRewards_.Count; ix++) {
          if (!progressRewards_[ix].Equals(other.progressRewards_[ix])) return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// Prints in field-number order, with the lists going through the overload that has no extra
    /// flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("throneRoomGrade", true, throneRoomGrade_, writer);
      PrintField("participatePriceTorch", true, participatePriceTorch_, writer);
      PrintField("participatePriceFood", true, participatePriceFood_, writer);
      PrintField("maxUnitsInSquad", true, maxUnitsInSquad_, writer);
      PrintField("resurrectPrices", resurrectPrices_, writer);
      PrintField("chestIdForTorches", true, chestIdForTorches_, writer);
      PrintField("possibleEther", true, possibleEther_, writer);
      PrintField("minUnitsInSquad", true, minUnitsInSquad_, writer);
      PrintField("progressRewards", progressRewards_, writer);
    }
  }
  
}
