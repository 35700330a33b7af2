/*
 * Defines two immutable protocol-buffer-lite messages. CrusadeShortState holds counters, flags,
 * timestamps, an optional price and a nested CrusadePeriodState. CrusadePeriodState holds a start
 * time, an end time and an ordered list of TopEntry leaders. Each message is built either from
 * values through its public constructor or by reading tagged fields from an ICodedInputStream, and
 * its fields are readonly after that. WriteTo and CalcSerializedSize apply the same field order
 * and presence rules. Optional scalars carry a separate presence flag, which decides whether they
 * are serialized, compared and printed.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadeShortState : pb::GeneratedMessageLite<CrusadeShortState> {
    /// <summary>
    /// The literal 0 and false given here for the nullable parameters are non-null values. The
    /// default instance therefore marks prevPeriodStartTime, battleCount, battleWinCount,
    /// isPromoAvailable and fakeTopRewardsPeriodEnd as present, each holding zero or false, while
    /// price and currentPeriod stay null.
    /// </summary>
    private static readonly CrusadeShortState defaultInstance = new CrusadeShortState(0, 0, false, false, null, 0, 0, null, 0, 0, 0, false, 0);

    private CrusadeShortState() {
    }

    /// <summary>
    /// Parameters follow neither the field numbers nor the field order of the class. For example,
    /// price is the eighth argument but field 2, so callers must match this positional order
    /// exactly. Non-nullable arguments are always stored as given.
    /// </summary>
    public CrusadeShortState(
        int _attempt,
        int _resetTime,
        bool _hasActiveCrusade,
        bool _enabled,
        global::Sh.ServerInteraction.CrusadePeriodState _currentPeriod,
        int _nextAttempt,
        int _throne,
        global::Sh.Settings.Resources.Types.ResourceValue _price,
        int? _prevPeriodStartTime,
        int? _battleCount,
        int? _battleWinCount,
        bool? _isPromoAvailable,
        int? _fakeTopRewardsPeriodEnd
    ) {
      attempt_ = _attempt;
      price_ = _price;
      resetTime_ = _resetTime;
      hasActiveCrusade_ = _hasActiveCrusade;
      enabled_ = _enabled;
      currentPeriod_ = _currentPeriod;
      // A null argument leaves both the value at 0 and the presence flag false, so WriteTo omits
      // the field and Equals ignores its value.
      if (_prevPeriodStartTime != null) {
        prevPeriodStartTime_ = _prevPeriodStartTime.Value;
        hasPrevPeriodStartTime = true;
      }
      if (_battleCount != null) {
        battleCount_ = _battleCount.Value;
        hasBattleCount = true;
      }
      if (_battleWinCount != null) {
        battleWinCount_ = _battleWinCount.Value;
        hasBattleWinCount = true;
      }
      if (_isPromoAvailable != null) {
        isPromoAvailable_ = _isPromoAvailable.Value;
        hasIsPromoAvailable = true;
      }
      nextAttempt_ = _nextAttempt;
      throne_ = _throne;
      if (_fakeTopRewardsPeriodEnd != null) {
        fakeTopRewardsPeriodEnd_ = _fakeTopRewardsPeriodEnd.Value;
        hasFakeTopRewardsPeriodEnd = true;
      }
    }

    /// <summary>
    /// Reads tags until the stream reports no more. Each tag is the field number shifted left by
    /// three, with the wire type in the low three bits. For example, 8 is field 1 as a varint, 18
    /// is field 2 length-delimited, and 104 is field 13 as a varint.
    /// </summary>
    public CrusadeShortState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never a valid field key in the wire format, so parsing stops with an
          // exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early. Any other tag not listed in this switch is
            // passed to ParseUnknownField rather than rejected.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out attempt_);
            break;
          }
          case 18: {
            // A second occurrence of field 2 replaces the earlier price; it is not merged into it.
            price_ = input.ReadMessage(global::Sh.Settings.Resources.Types.ResourceValue.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            input.ReadInt32(out resetTime_);
            break;
          }
          case 32: {
            input.ReadBool(out hasActiveCrusade_);
            break;
          }
          case 40: {
            input.ReadBool(out enabled_);
            break;
          }
          case 50: {
            currentPeriod_ = input.ReadMessage(global::Sh.ServerInteraction.CrusadePeriodState.DefaultInstance, extensionRegistry);
            break;
          }
          case 56: {
            // ReadInt32 returns whether a value was read, so a presence flag becomes true only for
            // optional fields that actually appear in the stream. Absent fields keep 0 and stay
            // unflagged.
            hasPrevPeriodStartTime = input.ReadInt32(out prevPeriodStartTime_);
            break;
          }
          case 64: {
            hasBattleCount = input.ReadInt32(out battleCount_);
            break;
          }
          case 72: {
            hasBattleWinCount = input.ReadInt32(out battleWinCount_);
            break;
          }
          case 80: {
            hasIsPromoAvailable = input.ReadBool(out isPromoAvailable_);
            break;
          }
          case 88: {
            input.ReadInt32(out nextAttempt_);
            break;
          }
          case 96: {
            input.ReadInt32(out throne_);
            break;
          }
          case 104: {
            hasFakeTopRewardsPeriodEnd = input.ReadInt32(out fakeTopRewardsPeriodEnd_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading Crusade.Descriptor triggers that type's static initialization before this message
    /// type is first used. The comparison result itself is discarded.
    /// </summary>
    static CrusadeShortState() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Crusade.Descriptor, null);
    }

    /// <summary>
    /// Lets code that holds only an instance, such as DefaultInstance, parse a fresh message of
    /// this type from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CrusadeShortState(input, extensionRegistry);
    }

    public static CrusadeShortState DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override CrusadeShortState DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int attempt_;
    public int Attempt {
      get { return attempt_; }
    }

    private readonly global::Sh.Settings.Resources.Types.ResourceValue price_;
    /// <summary>
    /// Message-typed fields track presence by null instead of a separate flag.
    /// </summary>
    public bool HasPrice {
       get { return price_ != null; }
     }
    public global::Sh.Settings.Resources.Types.ResourceValue Price {
      get { return price_; }
    }

    private readonly int resetTime_;
    public int ResetTime {
      get { return resetTime_; }
    }

    private readonly bool hasActiveCrusade_;
    public bool HasActiveCrusade {
      get { return hasActiveCrusade_; }
    }

    private readonly bool enabled_;
    public bool Enabled {
      get { return enabled_; }
    }

    private readonly global::Sh.ServerInteraction.CrusadePeriodState currentPeriod_;
    public global::Sh.ServerInteraction.CrusadePeriodState CurrentPeriod {
      get { return currentPeriod_; }
    }

    /// <summary>
    /// Each optional scalar pairs a presence flag with its value. The value reads as 0 or false
    /// when the flag is false, so check the Has property to tell an absent field from a real zero.
    /// </summary>
    private readonly bool hasPrevPeriodStartTime;
    private readonly int prevPeriodStartTime_;
    public bool HasPrevPeriodStartTime {
      get { return hasPrevPeriodStartTime; }
    }
    public int PrevPeriodStartTime {
      get { return prevPeriodStartTime_; }
    }

    private readonly bool hasBattleCount;
    private readonly int battleCount_;
    public bool HasBattleCount {
      get { return hasBattleCount; }
    }
    public int BattleCount {
      get { return battleCount_; }
    }

    private readonly bool hasBattleWinCount;
    private readonly int battleWinCount_;
    public bool HasBattleWinCount {
      get { return hasBattleWinCount; }
    }
    public int BattleWinCount {
      get { return battleWinCount_; }
    }

    private readonly bool hasIsPromoAvailable;
    private readonly bool isPromoAvailable_;
    public bool HasIsPromoAvailable {
      get { return hasIsPromoAvailable; }
    }
    public bool IsPromoAvailable {
      get { return isPromoAvailable_; }
    }

    private readonly int nextAttempt_;
    public int NextAttempt {
      get { return nextAttempt_; }
    }

    private readonly int throne_;
    public int Throne {
      get { return throne_; }
    }

    private readonly bool hasFakeTopRewardsPeriodEnd;
    private readonly int fakeTopRewardsPeriodEnd_;
    public bool HasFakeTopRewardsPeriodEnd {
      get { return hasFakeTopRewardsPeriodEnd; }
    }
    public int FakeTopRewardsPeriodEnd {
      get { return fakeTopRewardsPeriodEnd_; }
    }

    /// <summary>
    /// Plain scalars are written even when they are zero or false. Price and currentPeriod are
    /// written only when non-null, and flagged scalars only when their flag is set. Fields go out
    /// in ascending field-number order, 1 through 13.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, attempt_);
      if (price_ != null) {
        output.WriteMessage(2, price_);
      }
      output.WriteInt32(3, resetTime_);
      output.WriteBool(4, hasActiveCrusade_);
      output.WriteBool(5, enabled_);
      if (currentPeriod_ != null) {
        output.WriteMessage(6, currentPeriod_);
      }
      if (hasPrevPeriodStartTime) {
        output.WriteInt32(7, prevPeriodStartTime_);
      }
      if (hasBattleCount) {
        output.WriteInt32(8, battleCount_);
      }
      if (hasBattleWinCount) {
        output.WriteInt32(9, battleWinCount_);
      }
      if(hasIsPromoAvailable) {
        output.WriteBool(10, isPromoAvailable_);
      }
      output.WriteInt32(11, nextAttempt_);
      output.WriteInt32(12, throne_);
      if (hasFakeTopRewardsPeriodEnd) {
        output.WriteInt32(13, fakeTopRewardsPeriodEnd_);
      }
    }

    /// <summary>
    /// Recomputed from the fields on every access; no size is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each int32 costs one tag byte plus its varint. An attempt of 300 adds 1 + 2 = 3 bytes, while
    /// -1 is sign-extended to ten varint bytes and adds 11. This method must cover the same fields
    /// under the same conditions as WriteTo, or the reported size will not match the bytes written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, attempt_);
      if (price_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, price_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(3, resetTime_);
      size += pb::CodedOutputStream.ComputeBoolSize(4, hasActiveCrusade_);
      size += pb::CodedOutputStream.ComputeBoolSize(5, enabled_);
      if (currentPeriod_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, currentPeriod_);
      }
      if (hasPrevPeriodStartTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, prevPeriodStartTime_);
      }
      if (hasBattleCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, battleCount_);
      }
      if (hasBattleWinCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, battleWinCount_);
      }
      if(hasIsPromoAvailable) {
       size += pb::CodedOutputStream.ComputeBoolSize(10, isPromoAvailable_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(11, nextAttempt_);
      size += pb::CodedOutputStream.ComputeInt32Size(12, throne_);
      if (hasFakeTopRewardsPeriodEnd) {
        size += pb::CodedOutputStream.ComputeInt32Size(13, fakeTopRewardsPeriodEnd_);
      }
      return size;
    }

    /// <summary>
    /// A constant hash keeps equal messages hashing equally whatever Equals compares, but every
    /// instance shares the same hash value.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Optional fields compare presence first and their values only when present. Two messages that
    /// both lack battleCount are equal on that field whatever value is stored, but an absent
    /// battleCount never equals a present 0. Nested messages match when both are null or when
    /// Equals on the left one returns true.
    /// </summary>
    public override bool Equals(object obj) {
      CrusadeShortState other = obj as CrusadeShortState;
      if (other  == null) {
        return false;
      }

      return attempt_ == other.attempt_ &&
        ((price_ == null && other.price_ == null) || (price_ != null && price_.Equals(other.price_))) &&
        resetTime_ == other.resetTime_ &&
        hasActiveCrusade_ == other.hasActiveCrusade_ &&
        enabled_ == other.enabled_ &&
        ((currentPeriod_ == null && other.currentPeriod_ == null) || (currentPeriod_ != null && currentPeriod_.Equals(other.currentPeriod_))) &&
        hasPrevPeriodStartTime == other.hasPrevPeriodStartTime &&
        (!hasPrevPeriodStartTime || prevPeriodStartTime_.Equals(other.prevPeriodStartTime_)) &&
        hasBattleCount == other.hasBattleCount &&
        (!hasBattleCount || battleCount_.Equals(other.battleCount_)) &&
        hasBattleWinCount == other.hasBattleWinCount &&
        (!hasBattleWinCount || battleWinCount_.Equals(other.battleWinCount_)) &&
        hasIsPromoAvailable == other.hasIsPromoAvailable &&
        (!hasIsPromoAvailable || isPromoAvailable_.Equals(other.isPromoAvailable_)) &&
        nextAttempt_ == other.nextAttempt_ &&
        throne_ == other.throne_ &&
        hasFakeTopRewardsPeriodEnd == other.hasFakeTopRewardsPeriodEnd &&
        (!hasFakeTopRewardsPeriodEnd || fakeTopRewardsPeriodEnd_.Equals(other.fakeTopRewardsPeriodEnd_));
    }

    /// <summary>
    /// The boolean passed to PrintField decides whether that field is printed. Scalars without a
    /// presence flag always pass true, so they print even when zero.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("attempt", true, attempt_, writer);
      PrintField("price", price_ != null, price_, writer);
      PrintField("resetTime", true, resetTime_, writer);
      PrintField("hasActiveCrusade", true, hasActiveCrusade_, writer);
      PrintField("enabled", true, enabled_, writer);
      PrintField("currentPeriod", true, currentPeriod_, writer);
      PrintField("prevPeriodStartTime", hasPrevPeriodStartTime, prevPeriodStartTime_, writer);
      PrintField("battleCount", hasBattleCount, battleCount_, writer);
      PrintField("battleWinCount", hasBattleWinCount, battleWinCount_, writer);
      PrintField("isPromoAvailable", hasIsPromoAvailable, isPromoAvailable_, writer);
      PrintField("nextAttempt", true, nextAttempt_, writer);
      PrintField("throne", true, throne_, writer);
      PrintField("fakeTopRewardsPeriodEnd", hasFakeTopRewardsPeriodEnd, fakeTopRewardsPeriodEnd_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadePeriodState : pb::GeneratedMessageLite<CrusadePeriodState> {
    /// <summary>
    /// A null list argument becomes the shared cached empty collection, so the default has zero
    /// times and no leaders.
    /// </summary>
    private static readonly CrusadePeriodState defaultInstance = new CrusadePeriodState(0, 0, null);

    /// <summary>
    /// Even this constructor installs the cached empty collection, keeping leadersTop3_ non-null
    /// for Count and Equals.
    /// </summary>
    private CrusadePeriodState() {
      leadersTop3_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TopEntry>();
    }

    /// <summary>
    /// ReadOnlyCollection wraps a non-null list without copying it. Later changes the caller makes
    /// to that list therefore show through this message.
    /// </summary>
    public CrusadePeriodState(
        int _startTime,
        int _endTime,
        scg::IList<global::Sh.ServerInteraction.TopEntry> _leadersTop3
    ) {
      startTime_ = _startTime;
      endTime_ = _endTime;
      leadersTop3_ = _leadersTop3 == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TopEntry>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TopEntry>(
          _leadersTop3);
    }

    /// <summary>
    /// Fields 1 and 2 are varints under tags 8 and 16. Field 3, the leader list, is
    /// length-delimited under tag 26.
    /// </summary>
    public CrusadePeriodState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out startTime_);
            break;
          }
          case 16: {
            input.ReadInt32(out endTime_);
            break;
          }
          case 26: {
            leadersTop3_ = input.ReadMessageArray<global::Sh.ServerInteraction.TopEntry>(tag, global::Sh.ServerInteraction.TopEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // If no leader entries were read, the field is still null here. Replacing it with the cached
      // empty collection keeps Count, Equals and LeadersTop3NullOrEmpty from dereferencing null.
      if (leadersTop3_ == null) {
        leadersTop3_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TopEntry>();
      }
      input.CheckLastTagZero();
    }

    static CrusadePeriodState() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Crusade.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CrusadePeriodState(input, extensionRegistry);
    }

    public static CrusadePeriodState DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override CrusadePeriodState DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int startTime_;
    public int StartTime {
      get { return startTime_; }
    }

    private readonly int endTime_;
    public int EndTime {
      get { return endTime_; }
    }

    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TopEntry> leadersTop3_;
    /// <summary>
    /// Checks only Count, relying on the constructors never leaving the list null.
    /// </summary>
    public bool LeadersTop3NullOrEmpty {
      get { return leadersTop3_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TopEntry> LeadersTop3List {
      get {
        return leadersTop3_;
      }
    }

    /// <summary>
    /// The leader list is written only when it has entries, so an empty list adds no bytes and no
    /// tag.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, startTime_);
      output.WriteInt32(2, endTime_);
      if (leadersTop3_ != null && leadersTop3_.Count > 0) {
        output.WriteMessageArray(3, leadersTop3_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each leader adds its own tag, length prefix and encoded body. For example, three entries add
    /// three separate ComputeMessageSize results, and an empty list adds nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, startTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, endTime_);
      if (leadersTop3_ != null) {
        foreach(global::Sh.ServerInteraction.TopEntry element in LeadersTop3List) { 
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Reference-equal lists, such as two uses of the same cached empty collection, skip the
    /// element checks. Otherwise the lists must match in length and position by position, so the
    /// same leaders in a different order compare unequal.
    /// </summary>
    public override bool Equals(object obj) {
      CrusadePeriodState other = obj as CrusadePeriodState;
      if (other  == null) {
        return false;
      }

      if (startTime_ != other.startTime_) return false;
      if (endTime_ != other.endTime_) return false;
      if(leadersTop3_ != other.leadersTop3_) {
        if(leadersTop3_.Count != other.leadersTop3_.Count) return false;
        for(int ix=0; ix<leadersTop3_.Count; ix++) {
          if(!leadersTop3_[ix].Equals(other.leadersTop3_[ix])) return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Uses the list overload of PrintField, which takes no presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("startTime", true, startTime_, writer);
      PrintField("endTime", true, endTime_, writer);
      PrintField("leadersTop3", leadersTop3_, writer);
    }
  }

  #endregion
}

#endregion Designer generated code
