/*
 * Defines three read-only protocol buffer lite messages for co-op settings: Coop, ResurrectPrice
 * and ProgressCompleteReward. Each can be built from field values or parsed from a coded input
 * stream. Parsing uses a loop that reads tags, sends known field numbers into readonly fields and
 * passes unknown ones to ParseUnknownField. Serialization mirrors parsing: CalcSerializedSize sums
 * per-field sizes and WriteTo emits the same fields under the same numbers. Repeated fields are
 * kept as read-only collections, with a shared cached empty collection for absent lists. Each
 * static constructor reads Proto.Coop.Descriptor so that class is initialized first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Coop message: field 3 is the repeated per-throne-room-grade settings, field 5 the re-invite
  /// time, field 9 the icon id string and field 10 the repeated ether modifiers.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Coop : pb::GeneratedMessageLite<Coop> {
    /// <summary>
    /// Points both list fields at the cached empty collections; the scalar fields keep their CLR
    /// defaults, 0 and null.
    /// </summary>
    private Coop() {
      settingsPerThroneRoomGrade_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CoopSettingsPerThroneRoomGrade>();
      etherModifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EtherModifier>();
    }

    /// <summary>
    /// Built with zero and nulls, so both lists become the cached empty collections, ReInviteTime
    /// is 0 and the icon id is null.
    /// </summary>
    private static readonly Coop defaultInstance = new Coop(0, null, null, null);

    static Coop() {
      // Reading the static field forces the Proto.Coop type initializer to run before this class
      // is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Coop.Descriptor, null);
    }

    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.CoopSettingsPerThroneRoomGrade> settingsPerThroneRoomGrade_;

    private readonly int reInviteTime_;

    private readonly string coopNotAvailableByThroneGradIconId_;

    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.EtherModifier> etherModifiers_;

    /// <summary>
    /// A null list becomes the shared empty collection. ReadOnlyCollection wraps a non-null list
    /// without copying it, so later changes to the caller's list stay visible through this message.
    /// </summary>
    public Coop(int _reInviteTime, scg::IList<global::Sh.Settings.CoopSettingsPerThroneRoomGrade> _settingsPerThroneRoomGrade, string _coopNotAvailableByThroneGradIconId, scg::IList<global::Sh.Settings.EtherModifier> _etherModifiers) {
      this.settingsPerThroneRoomGrade_ = _settingsPerThroneRoomGrade == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CoopSettingsPerThroneRoomGrade>() : new pbc::ReadOnlyCollection<global::Sh.Settings.CoopSettingsPerThroneRoomGrade>(_settingsPerThroneRoomGrade);
      this.reInviteTime_ = _reInviteTime;
      this.coopNotAvailableByThroneGradIconId_ = _coopNotAvailableByThroneGradIconId;
      this.etherModifiers_ = _etherModifiers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EtherModifier>() : new pbc::ReadOnlyCollection<global::Sh.Settings.EtherModifier>(_etherModifiers);
    }

    /// <summary>
    /// Reads fields until ReadTag returns false. Each tag is field number * 8 + wire type, so 26 is
    /// field 3 length-delimited, 40 is field 5 varint, and 74 and 82 are fields 9 and 10, both
    /// length-delimited.
    /// </summary>
    public Coop(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 never encodes a valid field in the protobuf wire format, so it is rejected.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group. The method
            // returns at once and skips the list defaults that follow the loop.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unlisted field numbers, and listed numbers with an unexpected wire type (for example
            // field 5 sent as tag 42), are handed to ParseUnknownField.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 26: {
            settingsPerThroneRoomGrade_ = input.ReadMessageArray<global::Sh.Settings.CoopSettingsPerThroneRoomGrade>(tag, global::Sh.Settings.CoopSettingsPerThroneRoomGrade.DefaultInstance, extensionRegistry);
            break;
          }
          case 40: {
            input.ReadInt32(out reInviteTime_);
            break;
          }
          case 74: {
            input.ReadString(out coopNotAvailableByThroneGradIconId_);
            break;
          }
          case 82: {
            etherModifiers_ = input.ReadMessageArray<global::Sh.Settings.EtherModifier>(tag, global::Sh.Settings.EtherModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // This constructor does not run the private one, so a list missing from the input is still
      // null here. Replacing it keeps the Count-based properties below from dereferencing null.
      if (settingsPerThroneRoomGrade_ == null) {
        settingsPerThroneRoomGrade_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CoopSettingsPerThroneRoomGrade>();
      }
      if (etherModifiers_ == null) {
        etherModifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EtherModifier>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Coop(input, extensionRegistry);
    }

    public static Coop DefaultInstance {
      get { return defaultInstance; }
    }

    public override Coop DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Reads Count without a null check and relies on the constructors having filled the list.
    /// </summary>
    public bool SettingsPerThroneRoomGradeNullOrEmpty {
      get { return settingsPerThroneRoomGrade_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.CoopSettingsPerThroneRoomGrade> SettingsPerThroneRoomGradeList {
      get { return settingsPerThroneRoomGrade_; }
    }

    public int ReInviteTime {
      get { return reInviteTime_; }
    }

    public string CoopNotAvailableByThroneGradIconId {
      get { return coopNotAvailableByThroneGradIconId_; }
    }

    public bool EtherModifiersNullOrEmpty {
      get { return etherModifiers_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.EtherModifier> EtherModifiersList {
      get { return etherModifiers_; }
    }

    /// <summary>
    /// Repeated fields are written only when non-empty. ReInviteTime and the icon id are written
    /// every time, even when the value is 0. Fields go out in ascending number order: 3, 5, 9, 10.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (settingsPerThroneRoomGrade_ != null && settingsPerThroneRoomGrade_.Count > 0) {
        output.WriteMessageArray(3, settingsPerThroneRoomGrade_);
      }
      output.WriteInt32(5, ReInviteTime);
      output.WriteString(9, CoopNotAvailableByThroneGradIconId);
      if (etherModifiers_ != null && etherModifiers_.Count > 0) {
        output.WriteMessageArray(10, etherModifiers_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each int32 costs one tag byte plus its varint; for example, ReInviteTime 300 encodes as 0xAC
    /// 0x02, giving 3 bytes. A negative value takes 10 varint bytes. Each list element adds its own
    /// tag, length prefix and body, and an empty list adds 0, which matches WriteTo skipping it.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (settingsPerThroneRoomGrade_ != null) {
        foreach (global::Sh.Settings.CoopSettingsPerThroneRoomGrade element in settingsPerThroneRoomGrade_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      size += pb::CodedOutputStream.ComputeInt32Size(5, ReInviteTime);
      size += pb::CodedOutputStream.ComputeStringSize(9, CoopNotAvailableByThroneGradIconId);
      if (etherModifiers_ != null) {
        foreach (global::Sh.Settings.EtherModifier element in etherModifiers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(10, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Lists are compared element by element and in order. When both sides hold the same collection
    /// instance, such as the shared empty one, the loop is skipped.
    /// </summary>
    public override bool Equals(object obj) {
      Coop other = obj as Coop;
      if (other == null) return false;
      if (settingsPerThroneRoomGrade_ != other.settingsPerThroneRoomGrade_) {
        if(settingsPerThroneRoomGrade_.Count != other.settingsPerThroneRoomGrade_.Count) return false;
        for(int ix=0; ix < settingsPerThroneRoomGrade_.Count; ix++) {
          if(!settingsPerThroneRoomGrade_[ix].Equals(other.settingsPerThroneRoomGrade_[ix])) return false;
        }
      }
      if(ReInviteTime != other.ReInviteTime) return false;
      // Both operands are typed string, so the overloaded == compares contents rather than
      // references.
      if(CoopNotAvailableByThroneGradIconId != other.CoopNotAvailableByThroneGradIconId) return false;
      if (etherModifiers_ != other.etherModifiers_) {
        if(etherModifiers_.Count != other.etherModifiers_.Count) return false;
        for(int ix=0; ix < etherModifiers_.Count; ix++) {
          if(!etherModifiers_[ix].Equals(other.etherModifiers_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<global::Sh.Settings.CoopSettingsPerThroneRoomGrade>("settingsPerThroneRoomGrade", settingsPerThroneRoomGrade_, writer);
      PrintField("reInviteTime", true, ReInviteTime, writer);
      PrintField("coopNotAvailableByThroneGradIconId", true, CoopNotAvailableByThroneGradIconId, writer);
      PrintField<global::Sh.Settings.EtherModifier>("etherModifiers", etherModifiers_, writer);
    }
  }
  /// <summary>
  /// ResurrectPrice message: field 1 is the int32 price id and field 2 is an embedded
  /// ResourceValue, which may be null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResurrectPrice : pb::GeneratedMessageLite<ResurrectPrice> {
    private ResurrectPrice() {
    }

    /// <summary>
    /// The default has price id 0 and a null price.
    /// </summary>
    private static readonly ResurrectPrice defaultInstance = new ResurrectPrice(0, null);

    static ResurrectPrice() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Coop.Descriptor, null);
    }

    private readonly int priceId_;

    private readonly global::Sh.Settings.Resources.Types.ResourceValue price_;

    public ResurrectPrice(int _priceId, global::Sh.Settings.Resources.Types.ResourceValue _price) {
      this.priceId_ = _priceId;
      this.price_ = _price;
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint and tag 18 is field 2 length-delimited. A later occurrence of
    /// tag 18 replaces the earlier price rather than merging with it.
    /// </summary>
    public ResurrectPrice(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out priceId_);
            break;
          }
          case 18: {
            price_ = input.ReadMessage<global::Sh.Settings.Resources.Types.ResourceValue>(global::Sh.Settings.Resources.Types.ResourceValue.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ResurrectPrice(input, extensionRegistry);
    }

    public static ResurrectPrice DefaultInstance {
      get { return defaultInstance; }
    }

    public override ResurrectPrice DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int PriceId {
      get { return priceId_; }
    }

    public global::Sh.Settings.Resources.Types.ResourceValue Price {
      get { return price_; }
    }

    /// <summary>
    /// PriceId is written every time, while Price is written only when present. A null price
    /// therefore goes out as absent and parses back as null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, PriceId);
      if (price_ != null) {
        output.WriteMessage(2, Price);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Example: PriceId 5 with no price gives 1 tag byte plus 1 varint byte, for a total of 2
    /// bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, PriceId);
      if (price_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Price);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      ResurrectPrice other = obj as ResurrectPrice;
      if (other == null) return false;
      if(PriceId != other.PriceId) return false;
      // Two null prices count as equal; otherwise a non-null Price decides through its own Equals.
      if ((Price == null && other.Price != null) || Price != null && !Price.Equals(other.Price)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("priceId", true, PriceId, writer);
      PrintField("price", true, Price, writer);
    }
  }
  /// <summary>
  /// ProgressCompleteReward message: field 1 is the int32 progress percent and field 2 the repeated
  /// Reward messages. The percent is stored exactly as given, with no range check.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ProgressCompleteReward : pb::GeneratedMessageLite<ProgressCompleteReward> {
    private ProgressCompleteReward() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }

    private static readonly ProgressCompleteReward defaultInstance = new ProgressCompleteReward(0, null);

    static ProgressCompleteReward() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Coop.Descriptor, null);
    }

    private readonly int progressPercent_;

    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;

    /// <summary>
    /// Uses the same list handling as Coop: null becomes the cached empty collection, and any other
    /// list is wrapped rather than copied.
    /// </summary>
    public ProgressCompleteReward(int _progressPercent, scg::IList<global::Sh.Settings.Reward> _rewards) {
      this.progressPercent_ = _progressPercent;
      this.rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint and tag 18 is field 2 length-delimited, read as a message
    /// array.
    /// </summary>
    public ProgressCompleteReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out progressPercent_);
            break;
          }
          case 18: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Input without any rewards leaves the field null at this point, so it falls back to the
      // cached empty collection.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ProgressCompleteReward(input, extensionRegistry);
    }

    public static ProgressCompleteReward DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProgressCompleteReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int ProgressPercent {
      get { return progressPercent_; }
    }

    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }

    /// <summary>
    /// ProgressPercent is written every time; rewards are written only when the list is non-empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, ProgressPercent);
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(2, rewards_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Example: percent 50 with no rewards gives 2 bytes, and each reward then adds its tag, length
    /// prefix and encoded body.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, ProgressPercent);
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Order matters, so the same rewards listed in a different order make two messages unequal.
    /// </summary>
    public override bool Equals(object obj) {
      ProgressCompleteReward other = obj as ProgressCompleteReward;
      if (other == null) return false;
      if(ProgressPercent != other.ProgressPercent) return false;
      if (rewards_ != other.rewards_) {
        if(rewards_.Count != other.rewards_.Count) return false;
        for(int ix=0; ix < rewards_.Count; ix++) {
          if(!rewards_[ix].Equals(other.rewards_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("progressPercent", true, ProgressPercent, writer);
      PrintField<global::Sh.Settings.Reward>("rewards", rewards_, writer);
    }
  }

  #endregion

}

#endregion Designer generated code
