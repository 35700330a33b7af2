#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
using System;

namespace Sh.Settings {
  
  #region Messages
  /// <summary>
  /// The debugger attribute makes the debugger step over these members. Invasion is the root
  /// message, with ints on field numbers 1, 3 and 7 and message lists on 11 and 12; all state is
  /// readonly and set only in constructors.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Invasion : pb::GeneratedMessageLite<Invasion> {
    /// <summary>
    /// The shared default is built through the value constructor with null lists, so both list
    /// fields get the cached empty collection and the ints are all 0.
    /// </summary>
    private static readonly Invasion defaultInstance = new Invasion(0, 0, 0, null, null);
    
    private readonly int id_;
    private readonly int wavePeriod_;
    private readonly int duration_;
    /// <summary>
    /// Holds the per-throne-grade entries in wire order. After any constructor finishes normally
    /// this is non-null, so the Count-based getters below can read it directly.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Invasion.Types.InvasionSettingsForThroneGrade> invasionSettingsForThroneGrade_;
    /// <summary>
    /// Holds the profile entries, with the same ordering and non-null rule as the list above.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Invasion.Types.InvasionSettingProfile> settingProfiles_;
    
    /// <summary>
    /// Leaves the three ints at 0 and points both lists at the cached empty collections.
    /// </summary>
    private Invasion() {
      invasionSettingsForThroneGrade_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Invasion.Types.InvasionSettingsForThroneGrade>();
      settingProfiles_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Invasion.Types.InvasionSettingProfile>();
    }
    
    /// <summary>
    /// Value constructor for building a message in code. The IList arguments are wrapped in
    /// ReadOnlyCollection views rather than copied, so later changes the caller makes to those
    /// lists show through this message.
    /// </summary>
    public Invasion(
        int _id,
        int _wavePeriod,
        int _duration,
        scg::IList<global::Sh.Settings.Invasion.Types.InvasionSettingsForThroneGrade> _invasionSettingsForThroneGrade,
        scg::IList<global::Sh.Settings.Invasion.Types.InvasionSettingProfile> _settingProfiles) {
      id_ = _id;
      wavePeriod_ = _wavePeriod;
      duration_ = _duration;
      // A null argument becomes the shared cached empty collection instead of a null field. Equals
      // can then short-circuit by reference when both sides hold that same empty instance.
      invasionSettingsForThroneGrade_ = _invasionSettingsForThroneGrade == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Invasion.Types.InvasionSettingsForThroneGrade>() : new sco::ReadOnlyCollection<global::Sh.Settings.Invasion.Types.InvasionSettingsForThroneGrade>(_invasionSettingsForThroneGrade);
      settingProfiles_ = _settingProfiles == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Invasion.Types.InvasionSettingProfile>() : new sco::ReadOnlyCollection<global::Sh.Settings.Invasion.Types.InvasionSettingProfile>(_settingProfiles);
    }
    
    /// <summary>
    /// Reads tags until the stream reports no more. Each tag is the field number shifted left by
    /// three bits, OR'd with the wire type. Known tags fill fields, and unknown tags are handed to
    /// ParseUnknownField. A repeated scalar tag overwrites the earlier value, so the last
    /// occurrence wins.
    /// </summary>
    public Invasion(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never a valid field tag, so it aborts parsing with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // An end-group tag (wire type 4) ends this message early: the method returns at once and
          // skips the empty-list substitution below. Any other unrecognised tag is passed to
          // ParseUnknownField with the registry.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 with varint wire type 0, since (1 << 3) | 0 = 8. Tags 24 and 56 are
          // fields 3 and 7 in the same way.
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 24: {
            input.ReadInt32(out wavePeriod_);
            break;
          }
          case 56: {
            input.ReadInt32(out duration_);
            break;
          }
          // Tag 90 is field 11 with length-delimited wire type 2, since (11 << 3) | 2 = 90. Each
          // time this tag appears, the list returned by ReadMessageArray replaces whatever the
          // field held. Tag 98 is field 12, since (12 << 3) | 2 = 98.
          case 90: {
            invasionSettingsForThroneGrade_ = input.ReadMessageArray<global::Sh.Settings.Invasion.Types.InvasionSettingsForThroneGrade>(tag, global::Sh.Settings.Invasion.Types.InvasionSettingsForThroneGrade.DefaultInstance, extensionRegistry);
            break;
          }
          case 98: {
            settingProfiles_ = input.ReadMessageArray<global::Sh.Settings.Invasion.Types.InvasionSettingProfile>(tag, global::Sh.Settings.Invasion.Types.InvasionSettingProfile.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Substitutes the cached empty list when the loop ended without seeing the list's tag. This
      // keeps the non-null rule that the NullOrEmpty getters and Equals rely on.
      if (invasionSettingsForThroneGrade_ == null) {
        invasionSettingsForThroneGrade_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Invasion.Types.InvasionSettingsForThroneGrade>();
      }
      if (settingProfiles_ == null) {
        settingProfiles_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Invasion.Types.InvasionSettingProfile>();
      }
      // Runs after the loop has consumed the whole input, checking the last tag read.
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading the Descriptor property forces the static initialization of
    /// Sh.Settings.Proto.Invasion before this type is first used. The comparison result itself is
    /// discarded.
    /// </summary>
    static Invasion() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Invasion.Descriptor, null);
    }
    /// <summary>
    /// Instance-level entry to the parsing constructor. It lets code that holds only a prototype,
    /// such as DefaultInstance, build a new message of this type from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Invasion(input, extensionRegistry);
    }
    public static Invasion DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Invasion DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public int WavePeriod {
      get { return wavePeriod_; }
    }
    
    public int Duration {
      get { return duration_; }
    }
    
    /// <summary>
    /// Tests only Count, with no null check. The constructors replace a missing list with an empty
    /// one.
    /// </summary>
    public bool InvasionSettingsForThroneGradeNullOrEmpty {
      get { return invasionSettingsForThroneGrade_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Invasion.Types.InvasionSettingsForThroneGrade> InvasionSettingsForThroneGradeList {
      get { return invasionSettingsForThroneGrade_; }
    }
    
    public bool SettingProfilesNullOrEmpty {
      get { return settingProfiles_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Invasion.Types.InvasionSettingProfile> SettingProfilesList {
      get { return settingProfiles_; }
    }
    
    /// <summary>
    /// Writes fields in ascending field-number order: 1, 3, 7, then 11 and 12. The three ints are
    /// written unconditionally, so a zero value still produces its tag. The value returned by
    /// CalcSerializedSize is not used here.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(3, wavePeriod_);
      output.WriteInt32(7, duration_);
      // Lists are emitted only when non-empty. An empty list adds nothing to the output, which
      // matches the zero that the size loop adds for it.
      if (invasionSettingsForThroneGrade_ != null && invasionSettingsForThroneGrade_.Count > 0) {
        output.WriteMessageArray(11, invasionSettingsForThroneGrade_);
      }
      if (settingProfiles_ != null && settingProfiles_.Count > 0) {
        output.WriteMessageArray(12, settingProfiles_);
      }
    }
    
    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums the encoded size of every field that WriteTo emits. For example, id 300 on field 1
    /// costs 1 tag byte plus 2 varint bytes, giving 3; a negative int32 such as -1 costs 1 plus 10,
    /// giving 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, wavePeriod_);
      size += pb::CodedOutputStream.ComputeInt32Size(7, duration_);
      // Each list element is counted separately because each one is written with its own tag and
      // length prefix. An element whose own size is 5 costs 1 tag byte, 1 length byte and 5 bytes,
      // giving 7.
      if (invasionSettingsForThroneGrade_ != null) {
        foreach (global::Sh.Settings.Invasion.Types.InvasionSettingsForThroneGrade element in invasionSettingsForThroneGrade_) {
          size += pb::CodedOutputStream.ComputeMessageSize(11, element);
        }
      }
      if (settingProfiles_ != null) {
        foreach (global::Sh.Settings.Invasion.Types.InvasionSettingProfile element in settingProfiles_) {
          size += pb::CodedOutputStream.ComputeMessageSize(12, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// Every instance returns 0. This stays consistent with Equals for any field values, but
    /// hash-based containers must then fall back on Equals for every lookup.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Returns false for null or any other type, then compares the ints and then each list in
    /// order. Lists with the same items in a different order are not equal.
    /// </summary>
    public override bool Equals(object obj) {
      Invasion other = obj as Invasion;
      if (other == null) {
        return false;
      }
      
      if (id_ != other.id_) return false;
      if (wavePeriod_ != other.wavePeriod_) return false;
      if (duration_ != other.duration_) return false;
      // If both sides hold the same collection instance, such as the shared empty list, the
      // element walk is skipped. Otherwise the counts must match before each pair is compared with
      // the element's own Equals.
      if (invasionSettingsForThroneGrade_ != other.invasionSettingsForThroneGrade_) {
        if (invasionSettingsForThroneGrade_.Count != other.invasionSettingsForThroneGrade_.Count) {
          return false;
        }
        for (int ix=0; ix < invasionSettingsForThroneGrade_.Count; ix++) {
          if (!invasionSettingsForThroneGrade_[ix].Equals(other.invasionSettingsForThroneGrade_[ix])) {
            return false;
          }
        }
      }
      if (settingProfiles_ != other.settingProfiles_) {
        if (settingProfiles_.Count != other.settingProfiles_.Count) {
          return false;
        }
        for (int ix=0; ix < settingProfiles_.Count; ix++) {
          if (!settingProfiles_[ix].Equals(other.settingProfiles_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    /// <summary>
    /// Writes each field under its wire name, in the same order as WriteTo, into the supplied
    /// StringBuilder.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("wavePeriod", true, wavePeriod_, writer);
      PrintField("duration", true, duration_, writer);
      PrintField("invasionSettingsForThroneGrade", invasionSettingsForThroneGrade_, writer);
      PrintField("settingProfiles", settingProfiles_, writer);
    }
    
    #region Nested types
    /// <summary>
    /// Static container for the nested message types that Invasion and its children reference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One row in a throne grade's list: a completed-zones count (field 1), a total point count
      /// (field 3) and a list of BonusReward (field 9).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CompletedZonesPointCount : pb::GeneratedMessageLite<CompletedZonesPointCount> {
        private static readonly CompletedZonesPointCount defaultInstance = new CompletedZonesPointCount(0, 0, null);
        
        private readonly int completedZonesCount_;
        private readonly int totalPointCount_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.Invasion.Types.BonusReward> bonusRewards_;
        
        private CompletedZonesPointCount() {
          bonusRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Invasion.Types.BonusReward>();
        }
        
        public CompletedZonesPointCount(
            int _completedZonesCount,
            int _totalPointCount,
            scg::IList<global::Sh.Settings.Invasion.Types.BonusReward> _bonusRewards) {
          completedZonesCount_ = _completedZonesCount;
          totalPointCount_ = _totalPointCount;
          // Wraps the caller's list in a view rather than copying it. A null list becomes the
          // shared empty collection.
          bonusRewards_ = _bonusRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Invasion.Types.BonusReward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Invasion.Types.BonusReward>(_bonusRewards);
        }
        
        /// <summary>
        /// Recognises tag 8 (field 1, varint), tag 24 (field 3, varint) and tag 74 (field 9,
        /// length-delimited, since (9 &lt;&lt; 3) | 2 = 74). Other tags follow the same end-group
        /// and unknown-field handling as Invasion.
        /// </summary>
        public CompletedZonesPointCount(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out completedZonesCount_);
                break;
              }
              case 24: {
                input.ReadInt32(out totalPointCount_);
                break;
              }
              // Each occurrence of tag 74 replaces the field with the list that ReadMessageArray
              // returns, using BonusReward.DefaultInstance as the prototype.
              case 74: {
                bonusRewards_ = input.ReadMessageArray<global::Sh.Settings.Invasion.Types.BonusReward>(tag, global::Sh.Settings.Invasion.Types.BonusReward.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          // Without this, a message that never carried field 9 would leave bonusRewards_ null, and
          // BonusRewardsNullOrEmpty would fail on Count.
          if (bonusRewards_ == null) {
            bonusRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Invasion.Types.BonusReward>();
          }
          input.CheckLastTagZero();
        }
        
        static CompletedZonesPointCount() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Invasion.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CompletedZonesPointCount(input, extensionRegistry);
        }
        public static CompletedZonesPointCount DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CompletedZonesPointCount DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int CompletedZonesCount {
          get { return completedZonesCount_; }
        }
        
        public int TotalPointCount {
          get { return totalPointCount_; }
        }
        
        public bool BonusRewardsNullOrEmpty {
          get { return bonusRewards_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.Invasion.Types.BonusReward> BonusRewardsList {
          get { return bonusRewards_; }
        }
        
        /// <summary>
        /// Uses field numbers 1, 3 and 9. These must match both the parsing tags above and
        /// CalcSerializedSize, or the encoded size and the bytes written would disagree.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, completedZonesCount_);
          output.WriteInt32(3, totalPointCount_);
          if (bonusRewards_ != null && bonusRewards_.Count > 0) {
            output.WriteMessageArray(9, bonusRewards_);
          }
        }
        
        public override int SerializedSize { 
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// With completedZonesCount 2, totalPointCount 150 and no bonus rewards, the size is (1+1)
        /// + (1+2) = 5 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, completedZonesCount_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, totalPointCount_);
          if (bonusRewards_ != null) {
            foreach (global::Sh.Settings.Invasion.Types.BonusReward element in bonusRewards_) {
              size += pb::CodedOutputStream.ComputeMessageSize(9, element);
            }
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Compares the two ints, then the bonus rewards element by element in order, skipping the
        /// walk when both sides hold the same list instance.
        /// </summary>
        public override bool Equals(object obj) {
          CompletedZonesPointCount other = obj as CompletedZonesPointCount;
          if (other == null) {
            return false;
          }
          
          if (completedZonesCount_ != other.completedZonesCount_) return false;
          if (totalPointCount_ != other.totalPointCount_) return false;
          if (bonusRewards_ != other.bonusRewards_) {
            if (bonusRewards_.Count != other.bonusRewards_.Count) {
              return false;
            }
            for (int ix=0; ix < bonusRewards_.Count; ix++) {
              if (!bonusRewards_[ix].Equals(other.bonusRewards_[ix])) {
                return false;
              }
            }
          }
          return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("completedZonesCount", true, completedZonesCount_, writer);
          PrintField("totalPointCount", true, totalPointCount_, writer);
          PrintField("bonusRewards", bonusRewards_, writer);
        }
      }
      
      /// <summary>
      /// A bonus tier: completedCount on field 1 and a list of Sh.Settings.Reward items on field 2.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class BonusReward : pb::GeneratedMessageLite<BonusReward> {
        private static readonly BonusReward defaultInstance = new BonusReward(0, null);
        
        private readonly int completedCount_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
        
        private BonusReward() {
          rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
        }
        
        public BonusReward(
            int _completedCount,
            scg::IList<global::Sh.Settings.Reward> _rewards) {
          completedCount_ = _completedCount;
          rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
        }
        
        /// <summary>
        /// Tag 8 is field 1 as a varint, and tag 18 is field 2 length-delimited, since (2 &lt;&lt;
        /// 3) | 2 = 18. A missing reward list is replaced with the shared empty collection after
        /// the loop.
        /// </summary>
        public BonusReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out completedCount_);
                break;
              }
              // The returned list replaces rewards_ each time tag 18 appears.
              // Sh.Settings.Reward.DefaultInstance supplies the element prototype.
              case 18: {
                rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          if (rewards_ == null) {
            rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
          }
          input.CheckLastTagZero();
        }
        
        static BonusReward() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Invasion.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new BonusReward(input, extensionRegistry);
        }
        public static BonusReward DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override BonusReward DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int CompletedCount {
          get { return completedCount_; }
        }
        
        public bool RewardsNullOrEmpty {
          get { return rewards_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
          get { return rewards_; }
        }
        
        /// <summary>
        /// Always writes completedCount, even when it is 0. The reward list is written on field 2
        /// only when it has at least one item.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, completedCount_);
          if (rewards_ != null && rewards_.Count > 0) {
            output.WriteMessageArray(2, rewards_);
          }
        }
        
        public override int SerializedSize { 
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// With completedCount 3 and one reward whose own size is 4, the size is (1+1) + (1+1+4) =
        /// 8 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, completedCount_);
          if (rewards_ != null) {
            foreach (global::Sh.Settings.Reward element in rewards_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Order matters: two reward lists with the same items in a different order make the
        /// messages unequal.
        /// </summary>
        public override bool Equals(object obj) {
          BonusReward other = obj as BonusReward;
          if (other == null) {
            return false;
          }
          
          if (completedCount_ != other.completedCount_) return false;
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
          PrintField("completedCount", true, completedCount_, writer);
          PrintField("rewards", rewards_, writer);
        }
      }
      
      /// <summary>
      /// Settings for one throne grade: the grade on field 1, the food price on field 2, and a list
      /// of CompletedZonesPointCount on field 3.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class InvasionSettingsForThroneGrade : pb::GeneratedMessageLite<InvasionSettingsForThroneGrade> {
        private static readonly InvasionSettingsForThroneGrade defaultInstance = new InvasionSettingsForThroneGrade(0, 0, null);
        
        private readonly int throneGrade_;
        private readonly int foodPrice_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.Invasion.Types.CompletedZonesPointCount> completedZonesPointCounts_;
        
        private InvasionSettingsForThroneGrade() {
          completedZonesPointCounts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Invasion.Types.CompletedZonesPointCount>();
        }
        
        public InvasionSettingsForThroneGrade(
            int _throneGrade,
            int _foodPrice,
            scg::IList<global::Sh.Settings.Invasion.Types.CompletedZonesPointCount> _completedZonesPointCounts) {
          throneGrade_ = _throneGrade;
          foodPrice_ = _foodPrice;
          completedZonesPointCounts_ = _completedZonesPointCounts == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Invasion.Types.CompletedZonesPointCount>() : new sco::ReadOnlyCollection<global::Sh.Settings.Invasion.Types.CompletedZonesPointCount>(_completedZonesPointCounts);
        }
        
        /// <summary>
        /// Tag 8 is field 1 and tag 16 is field 2, both varints, since (2 &lt;&lt; 3) | 0 = 16. Tag
        /// 26 is field 3 length-delimited, since (3 &lt;&lt; 3) | 2 = 26.
        /// </summary>
        public InvasionSettingsForThroneGrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out throneGrade_);
                break;
              }
              // A second occurrence of tag 16 overwrites the food price read earlier.
              case 16: {
                input.ReadInt32(out foodPrice_);
                break;
              }
              // The rows are kept in wire order. Nothing here sorts them or checks their values.
              case 26: {
                completedZonesPointCounts_ = input.ReadMessageArray<global::Sh.Settings.Invasion.Types.CompletedZonesPointCount>(tag, global::Sh.Settings.Invasion.Types.CompletedZonesPointCount.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          if (completedZonesPointCounts_ == null) {
            completedZonesPointCounts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Invasion.Types.CompletedZonesPointCount>();
          }
          input.CheckLastTagZero();
        }
        
        static InvasionSettingsForThroneGrade() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Invasion.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new InvasionSettingsForThroneGrade(input, extensionRegistry);
        }
        public static InvasionSettingsForThroneGrade DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override InvasionSettingsForThroneGrade DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int ThroneGrade {
          get { return throneGrade_; }
        }
        
        public int FoodPrice {
          get { return foodPrice_; }
        }
        
        public bool CompletedZonesPointCountsNullOrEmpty {
          get { return completedZonesPointCounts_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.Invasion.Types.CompletedZonesPointCount> CompletedZonesPointCountsList {
          get { return completedZonesPointCounts_; }
        }
        
        /// <summary>
        /// Writes fields 1, 2 and 3 in that order. Both ints are always written, and the list is
        /// written only when non-empty.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, throneGrade_);
          output.WriteInt32(2, foodPrice_);
          if (completedZonesPointCounts_ != null && completedZonesPointCounts_.Count > 0) {
            output.WriteMessageArray(3, completedZonesPointCounts_);
          }
        }
        
        public override int SerializedSize { 
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// With throneGrade 5, foodPrice 1000 and no rows, the size is (1+1) + (1+2) = 5 bytes,
        /// because 1000 needs two varint bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, throneGrade_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, foodPrice_);
          if (completedZonesPointCounts_ != null) {
            foreach (global::Sh.Settings.Invasion.Types.CompletedZonesPointCount element in completedZonesPointCounts_) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, element);
            }
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Checks the two ints first, then walks the row lists pairwise using
        /// CompletedZonesPointCount.Equals.
        /// </summary>
        public override bool Equals(object obj) {
          InvasionSettingsForThroneGrade other = obj as InvasionSettingsForThroneGrade;
          if (other == null) {
            return false;
          }
          
          if (throneGrade_ != other.throneGrade_) return false;
          if (foodPrice_ != other.foodPrice_) return false;
          if (completedZonesPointCounts_ != other.completedZonesPointCounts_) {
            if (completedZonesPointCounts_.Count != other.completedZonesPointCounts_.Count) {
              return false;
            }
            for (int ix=0; ix < completedZonesPointCounts_.Count; ix++) {
              if (!completedZonesPointCounts_[ix].Equals(other.completedZonesPointCounts_[ix])) {
                return false;
              }
            }
          }
          return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("throneGrade", true, throneGrade_, writer);
          PrintField("foodPrice", true, foodPrice_, writer);
          PrintField("completedZonesPointCounts", completedZonesPointCounts_, writer);
        }
      }
      
      /// <summary>
      /// A display profile with an int id on field 1 and four strings on fields 4 to 7. It has no
      /// list fields, so it has no empty-list substitution.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class InvasionSettingProfile : pb::GeneratedMessageLite<InvasionSettingProfile> {
        /// <summary>
        /// The default profile has id 0 and all four strings null, because the value constructor
        /// stores its arguments unchanged.
        /// </summary>
        private static readonly InvasionSettingProfile defaultInstance = new InvasionSettingProfile(0, null, null, null, null);
        
        private readonly int profileId_;
        private readonly string title_;
        private readonly string description_;
        private readonly string icon_;
        private readonly string info_;
        
        /// <summary>
        /// Leaves every field at its type default: 0 for the id and null for each string.
        /// </summary>
        private InvasionSettingProfile() {
        }
        
        /// <summary>
        /// Stores the arguments as given. Null strings are not replaced with empty ones.
        /// </summary>
        public InvasionSettingProfile(
            int _profileId,
            string _title,
            string _description,
            string _icon,
            string _info) {
          profileId_ = _profileId;
          title_ = _title;
          description_ = _description;
          icon_ = _icon;
          info_ = _info;
        }
        
        /// <summary>
        /// Tag 8 is field 1 as a varint. Tags 34, 42, 50 and 58 are fields 4, 5, 6 and 7
        /// length-delimited; for example, (4 &lt;&lt; 3) | 2 = 34. A string that never appears on
        /// the wire stays null.
        /// </summary>
        public InvasionSettingProfile(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out profileId_);
                break;
              }
              // Repeated tags overwrite, so only the last title in the stream is kept.
              case 34: {
                input.ReadString(out title_);
                break;
              }
              case 42: {
                input.ReadString(out description_);
                break;
              }
              case 50: {
                input.ReadString(out icon_);
                break;
              }
              case 58: {
                input.ReadString(out info_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        static InvasionSettingProfile() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Invasion.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new InvasionSettingProfile(input, extensionRegistry);
        }
        public static InvasionSettingProfile DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override InvasionSettingProfile DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int ProfileId {
          get { return profileId_; }
        }
        
        public string Title {
          get { return title_; }
        }
        
        public string Description {
          get { return description_; }
        }
        
        public string Icon {
          get { return icon_; }
        }
        
        public string Info {
          get { return info_; }
        }
        
        /// <summary>
        /// Writes the id and then the four strings in field order 4 to 7, each unconditionally.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, profileId_);
          output.WriteString(4, title_);
          output.WriteString(5, description_);
          output.WriteString(6, icon_);
          output.WriteString(7, info_);
        }
        
        public override int SerializedSize { 
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// The string title "abc" on field 4 costs 1 tag byte, 1 length byte and 3 UTF-8 bytes,
        /// giving 5.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, profileId_);
          size += pb::CodedOutputStream.ComputeStringSize(4, title_);
          size += pb::CodedOutputStream.ComputeStringSize(5, description_);
          size += pb::CodedOutputStream.ComputeStringSize(6, icon_);
          size += pb::CodedOutputStream.ComputeStringSize(7, info_);
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// String fields are compared with the C# string operator, which compares by value and
        /// treats two nulls as equal.
        /// </summary>
        public override bool Equals(object obj) {
          InvasionSettingProfile other = obj as InvasionSettingProfile;
          if (other == null) {
            return false;
          }
          
          if (profileId_ != other.profileId_) return false;
          if (title_ != other.title_) return false;
          if (description_ != other.description_) return false;
          if (icon_ != other.icon_) return false;
          if (info_ != other.info_) return false;
          return true;
        }
        /// <summary>
        /// Writes the id and the four strings under their wire names, in field order.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("profileId", true, profileId_, writer);
          PrintField("title", true, title_, writer);
          PrintField("description", true, description_, writer);
          PrintField("icon", true, icon_, writer);
          PrintField("info", true, info_, writer);
        }
      }
    }
    
    #endregion
    
  }
  
  #endregion
}

#endregion Designer generated code
