/*
 * Defines five immutable protobuf-lite notification messages, each carried as an extension of
 * Notification under its own field number, 34 to 38. Each class is built either from plain values,
 * where null lists become cached empty read-only collections, or by a parsing constructor that
 * reads wire tags from an ICodedInputStream until the stream ends or an end-group tag appears.
 * WriteTo and CalcSerializedSize walk the same fields in field-number order and skip absent or
 * empty ones. Equals compares field by field, and PrintTo produces a text dump through the base
 * class helper.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  /// Holds optional recovered resources as field 1, two lists of RecoveredSpell as fields 2 and 3,
  /// and a list of int units as field 4. Resources may be null, while the three lists are not null
  /// after the value constructor or a parse that reaches the end of input.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LossRecoveryNotification : pb::GeneratedMessageLite<LossRecoveryNotification> {
    /// <summary>
    /// Built with all nulls, so the default instance has no resources and three empty lists.
    /// </summary>
    private static readonly LossRecoveryNotification defaultInstance = new LossRecoveryNotification(null, null, null, null);
    private readonly global::Sh.Settings.Resources resources_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.RecoveredSpell> spells_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.RecoveredSpell> portalSpells_;
    private readonly sco::ReadOnlyCollection<int> units_;
    /// <summary>
    /// ReadOnlyCollection wraps the given list rather than copying it, so later changes to a
    /// caller's list show through this message.
    /// </summary>
    public LossRecoveryNotification(global::Sh.Settings.Resources _resources, scg::IList<global::Sh.ServerInteraction.RecoveredSpell> _spells, scg::IList<global::Sh.ServerInteraction.RecoveredSpell> _portalSpells, scg::IList<int> _units) {
      resources_ = _resources;
      // A null argument maps to the shared empty collection from ReadOnlyCollectionsCache, so the
      // NullOrEmpty properties and Equals can read Count without a null check.
      spells_ = _spells == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RecoveredSpell>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.RecoveredSpell>(_spells);
      portalSpells_ = _portalSpells == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RecoveredSpell>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.RecoveredSpell>(_portalSpells);
      units_ = _units == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_units);
    }
    /// <summary>
    /// Each tag packs the field number and wire type as (field &lt;&lt; 3) | type, so 10, 18 and 26
    /// are fields 1, 2 and 3 sent as length-delimited messages. Tags not listed go to
    /// ParseUnknownField.
    /// </summary>
    public LossRecoveryNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag is never valid in the protobuf wire format, so it is rejected instead of
          // skipped.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group, so reading stops at
            // that point.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            resources_ = input.ReadMessage(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            spells_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.RecoveredSpell.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            portalSpells_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.RecoveredSpell.DefaultInstance, extensionRegistry);
            break;
          }
          // Field 4 is accepted both as tag 32, one varint per element, and as tag 34, a packed
          // length-delimited block, as the wire format allows for repeated scalars.
          case 32:
          case 34: {
            units_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      
      // Fields missing from the input leave these lists null. They are replaced with cached empty
      // collections so parsed instances keep the same non-null list rule as built ones.
      if (spells_ == null) {
        spells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RecoveredSpell>();
      }
      if (portalSpells_ == null) {
        portalSpells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RecoveredSpell>();
      }
      if (units_ == null) {
        units_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Field number of this message within Notification's extensions. Ext is the matching extension
    /// typed from Notification to this class.
    /// </summary>
    public const int ExtFieldNumber = 34;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.LossRecoveryNotification> Ext;
    /// <summary>
    /// Reading Notifications.Descriptor forces that type's static initialization before this class
    /// is used. The comparison result itself is discarded.
    /// </summary>
    static LossRecoveryNotification() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    /// <summary>
    /// Factory called on an existing instance, such as the default one, to parse a new message of
    /// this type from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {return new LossRecoveryNotification(input, extensionRegistry);}
    
    public static LossRecoveryNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override LossRecoveryNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// resources_ is null both when it was passed as null and when field 1 was missing from the
    /// input.
    /// </summary>
    public bool HasResources {
      get { return resources_ != null; }
    }
    public global::Sh.Settings.Resources Resources {
      get { return resources_; }
    }
    
    /// <summary>
    /// Only checks Count. The constructors keep the list non-null, so despite the name no null test
    /// is made.
    /// </summary>
    public bool SpellsNullOrEmpty {
      get { return spells_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.RecoveredSpell> SpellsList {
      get { return spells_; }
    }
    
    public bool PortalSpellsNullOrEmpty {
      get { return portalSpells_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.RecoveredSpell> PortalSpellsList {
      get { return portalSpells_; }
    }
    
    public bool UnitsNullOrEmpty {
      get { return units_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> UnitsList {
      get { return units_; }
    }
    
    /// <summary>
    /// Fields are written in field-number order, and absent or empty ones are left out, matching
    /// what CalcSerializedSize counts.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (resources_ != null) {
        output.WriteMessage(1, resources_);
      }
      if (spells_ != null && spells_.Count > 0) {
        output.WriteMessageArray(2, spells_);
      }
      if (portalSpells_ != null && portalSpells_.Count > 0) {
        output.WriteMessageArray(3, portalSpells_);
      }
      if (units_ != null && units_.Count > 0) {
        output.WriteInt32Array(4, units_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
  
    /// <summary>
    /// Sums each field's encoded size with its tag included. Repeated messages add one tagged entry
    /// per element, so an empty list contributes nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (resources_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, resources_);
      }
      if (spells_ != null) {
        foreach (global::Sh.ServerInteraction.RecoveredSpell element in spells_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (portalSpells_ != null) {
        foreach (global::Sh.ServerInteraction.RecoveredSpell element in portalSpells_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      {
        // The total matches an unpacked encoding: the varint size of each value plus one tag byte
        // per element, since tag 32 fits in one byte. For units [5, 300], dataSize is 1 + 2 = 3
        // and the tags add 2, giving 5. A negative value takes 10 bytes as an int32 varint.
        int dataSize = 0;
        foreach (int element in UnitsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * units_.Count;
      }
      return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance, which keeps it consistent with Equals whatever the field
    /// values are.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares fields in declaration order and returns on the first difference. Null or an object
    /// of another type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      LossRecoveryNotification other = obj as LossRecoveryNotification;
      if (other == null) {
        return false;
      }
      // Null resources equal only null; otherwise the nested message's Equals decides.
      if (resources_ == null ? other.resources_ != null : !resources_.Equals(other.resources_)) { return false; }
      // When both refer to the same collection, the loop is skipped. Otherwise the lists are equal
      // only with the same length and pairwise equal elements in the same order, so [a, b] and [b,
      // a] differ.
      if (spells_ != other.spells_) {
        if (spells_.Count != other.spells_.Count) {
          return false;
        }
        for (int ix=0; ix < spells_.Count; ix++) {
          if (!spells_[ix].Equals(other.spells_[ix])) {
            return false;
          }
        }
      }
      if (portalSpells_ != other.portalSpells_) {
        if (portalSpells_.Count != other.portalSpells_.Count) {
          return false;
        }
        for (int ix=0; ix < portalSpells_.Count; ix++) {
          if (!portalSpells_[ix].Equals(other.portalSpells_[ix])) {
            return false;
          }
        }
      }
      // Units compare by value with !=, since they are plain ints.
      if (units_ != other.units_) {
        if (units_.Count != other.units_.Count) {
          return false;
        }
        for (int ix=0; ix < units_.Count; ix++) {
          if (units_[ix] != other.units_[ix]) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The second argument tells PrintField whether resources is present.
      PrintField("resources", resources_ != null, resources_, writer);
      PrintField("spells", spells_, writer);
      PrintField("portalSpells", portalSpells_, writer);
      PrintField("units", units_, writer);
    }
  }
  
  /// <summary>
  /// Reports a festival place and festival id, both always serialized, plus an optional reward time
  /// whose presence is tracked separately from its value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalTopAwardNotification : pb::GeneratedMessageLite<FestivalTopAwardNotification> {
    /// <summary>
    /// The third argument 0 converts to a non-null int?, so the default instance reports
    /// HasApplyRewardsTime as true with a value of 0.
    /// </summary>
    private static readonly FestivalTopAwardNotification defaultInstance = new FestivalTopAwardNotification(0, 0, 0);
    private readonly int place_;
    private readonly int festivalId_;
    /// <summary>
    /// Marks whether applyRewardsTime_ holds a value, so a stored 0 can mean either "absent" or
    /// "set to 0".
    /// </summary>
    private readonly bool hasApplyRewardsTime;
    private readonly int applyRewardsTime_;
    private FestivalTopAwardNotification() {
    }
    /// <summary>
    /// A null _applyRewardsTime leaves the flag false and the value 0. Any non-null value,
    /// including 0, sets the flag.
    /// </summary>
    public FestivalTopAwardNotification(int _place, int _festivalId, int? _applyRewardsTime) {
      place_ = _place;
      festivalId_ = _festivalId;
      if (_applyRewardsTime != null) {
        applyRewardsTime_ = _applyRewardsTime.Value;
        hasApplyRewardsTime = true;
      }
    }
    /// <summary>
    /// Tags 8, 16 and 24 are fields 1, 2 and 3 with varint wire type. Fields missing from the input
    /// keep 0.
    /// </summary>
    public FestivalTopAwardNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out place_);
            break;
          }
          case 16: {
            input.ReadInt32(out festivalId_);
            break;
          }
          case 24: {
            // The flag takes ReadInt32's boolean result, so presence is recorded only through this
            // tag.
            hasApplyRewardsTime = input.ReadInt32(out applyRewardsTime_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    public const int ExtFieldNumber = 35;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.FestivalTopAwardNotification> Ext;
    static FestivalTopAwardNotification() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {return new FestivalTopAwardNotification(input, extensionRegistry);}
    
    public static FestivalTopAwardNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FestivalTopAwardNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public int Place {
      get { return place_; }
    }
    
    
    public int FestivalId {
      get { return festivalId_; }
    }
    
    public bool HasApplyRewardsTime {
      get { return hasApplyRewardsTime; }
    }
    public int ApplyRewardsTime {
      get { return applyRewardsTime_; }
    }
    
    /// <summary>
    /// Place and festival id are written even when 0, so they always appear on the wire. The reward
    /// time is written only when its flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, place_);
      output.WriteInt32(2, festivalId_);
      if (hasApplyRewardsTime) {
        output.WriteInt32(3, applyRewardsTime_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
  
    /// <summary>
    /// For example, place 3 and festivalId 120 take 2 bytes each (one tag byte plus one value
    /// byte). A reward time of 1000 adds 1 + 2 bytes, for 7 in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, place_);
      }
      {
        size += pb::CodedOutputStream.ComputeInt32Size(2, festivalId_);
      }
      if (hasApplyRewardsTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, applyRewardsTime_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      FestivalTopAwardNotification other = obj as FestivalTopAwardNotification;
      if (other == null) {
        return false;
      }
      if (place_ != other.place_) { return false; }
      if (festivalId_ != other.festivalId_) { return false; }
      // The reward time is compared only when both instances have the flag set. Instances whose
      // flags differ are unequal even if both stored values are 0.
      if (hasApplyRewardsTime != other.hasApplyRewardsTime || 
          (hasApplyRewardsTime && !applyRewardsTime_.Equals(other.applyRewardsTime_))) { return false; }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Place and festival id pass true as the presence flag, while the reward time passes its
      // tracked flag.
      PrintField("place", true, place_, writer);
      PrintField("festivalId", true, festivalId_, writer);
      PrintField("applyRewardsTime", hasApplyRewardsTime, applyRewardsTime_, writer);
    }
  }

  /// <summary>
  /// Carries a list of Settings.Reward messages as field 1. The list is not null after the value
  /// constructor or a parse that reaches the end of input.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BackToCrusadeNotification : pb::GeneratedMessageLite<BackToCrusadeNotification> {
    private static readonly BackToCrusadeNotification defaultInstance = new BackToCrusadeNotification(null);
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    public BackToCrusadeNotification(scg::IList<global::Sh.Settings.Reward> _rewards) {
      // A null list maps to the cached empty collection; otherwise the given list is wrapped, not
      // copied.
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }
    public BackToCrusadeNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 10 is field 1 sent as a length-delimited message.
            rewards_ = input.ReadMessageArray(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Missing rewards become the cached empty list, so RewardsNullOrEmpty and Equals can read
      // Count directly.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }
    public const int ExtFieldNumber = 36;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.BackToCrusadeNotification> Ext;
    static BackToCrusadeNotification() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {return new BackToCrusadeNotification(input, extensionRegistry);}
    
    public static BackToCrusadeNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BackToCrusadeNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    /// <summary>
    /// An empty list writes nothing, so an instance with no rewards serializes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(1, rewards_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
  
    private int CalcSerializedSize() {
      int size = 0;
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      BackToCrusadeNotification other = obj as BackToCrusadeNotification;
      if (other == null) {
        return false;
      }
      // Same collection reference skips the loop. Otherwise equality needs the same count and
      // pairwise equal rewards in the same order.
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) {
          return false;
        }
        for (int ix=0; ix < rewards_.Count; ix++) {
          if (!rewards_[ix].Equals(other.rewards_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewards", rewards_, writer);
    }
  }

  /// <summary>
  /// Holds a single int presentId as field 1, which is always written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PresentPurchasedNotification : pb::GeneratedMessageLite<PresentPurchasedNotification> {
    private static readonly PresentPurchasedNotification defaultInstance = new PresentPurchasedNotification(0);
    private readonly int presentId_;
    private PresentPurchasedNotification() {
    }
    public PresentPurchasedNotification(int _presentId) {
      presentId_ = _presentId;
    }
    /// <summary>
    /// Only tag 8 (field 1, varint) is read. A missing field leaves presentId at 0, the same as the
    /// default instance.
    /// </summary>
    public PresentPurchasedNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out presentId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    public const int ExtFieldNumber = 37;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.PresentPurchasedNotification> Ext;
    static PresentPurchasedNotification() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {return new PresentPurchasedNotification(input, extensionRegistry);}
    
    public static PresentPurchasedNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PresentPurchasedNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public int PresentId {
      get { return presentId_; }
    }
    
    /// <summary>
    /// Written even when 0, so a presentId of 0 costs 2 bytes (tag and value), while 200 takes 3
    /// because its varint needs two bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, presentId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
  
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, presentId_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      PresentPurchasedNotification other = obj as PresentPurchasedNotification;
      if (other == null) {
        return false;
      }
      // The only field, so equality reduces to comparing present ids.
      if (presentId_ != other.presentId_) { return false; }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("presentId", true, presentId_, writer);
    }
  }

  /// <summary>
  /// Wraps one ReceievedPresentEntry as field 1, which may be null, as it is in the default
  /// instance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PresentReceivedNotification : pb::GeneratedMessageLite<PresentReceivedNotification> {
    private static readonly PresentReceivedNotification defaultInstance = new PresentReceivedNotification(null);
    private readonly global::Sh.ServerInteraction.ReceievedPresentEntry present_;
    private PresentReceivedNotification() {
    }
    /// <summary>
    /// Stores the given entry reference directly.
    /// </summary>
    public PresentReceivedNotification(global::Sh.ServerInteraction.ReceievedPresentEntry _present) {
      present_ = _present;
    }
    public PresentReceivedNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is field 1 sent as a length-delimited message. When it is absent, present_
          // stays null.
          case 10: {
            present_ = input.ReadMessage(global::Sh.ServerInteraction.ReceievedPresentEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    public const int ExtFieldNumber = 38;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.PresentReceivedNotification> Ext;
    static PresentReceivedNotification() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {return new PresentReceivedNotification(input, extensionRegistry);}
    
    public static PresentReceivedNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PresentReceivedNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public global::Sh.ServerInteraction.ReceievedPresentEntry Present {
      get { return present_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is left out entirely when null, so the default instance serializes to zero bytes.
      if (present_ != null) {
        output.WriteMessage(1, present_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
  
    private int CalcSerializedSize() {
      int size = 0;
      if (present_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, present_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      PresentReceivedNotification other = obj as PresentReceivedNotification;
      if (other == null) {
        return false;
      }
      // A null present equals only null; otherwise the entry's own Equals decides.
      if (present_ == null ? other.present_ != null : !present_.Equals(other.present_)) { return false; }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The presence flag is passed as true whether or not present_ is null.
      PrintField("present", true, present_, writer);
    }
  }

  #endregion
}
