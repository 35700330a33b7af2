/*
 * ShowAdsFestivalContent is an immutable message tied to FestivalContent as extension field 103.
 * It holds three int32 values, two strings, a read-only Reward list, an optional cooldown and a
 * GuiType. It is built either from values or from a stream by the same tag loop as the messages
 * above, and WriteTo and CalcSerializedSize walk fields 1 to 8 in order under matching presence
 * tests. The rewards list is never null, falling back to a shared empty collection. The cooldown
 * has a separate flag so that 0 can be a set value.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ShowAdsFestivalContent : pb::GeneratedMessageLite<ShowAdsFestivalContent> {
    private static readonly ShowAdsFestivalContent defaultInstance;

		/// <summary>
		/// Leaves the numbers at 0, the strings null, the enum at LOTTERY and the rewards as the
		/// shared empty collection.
		/// </summary>
		private ShowAdsFestivalContent() {
          rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
        }

    /// <summary>
    /// Ext ties this message to FestivalContent as extension field 103, and ExtFieldNumber holds
    /// that number.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.ShowAdsFestivalContent> Ext;
    public const int ExtFieldNumber = 103;

    /// <summary>
    /// A null _rewards becomes the shared empty collection, and a non-null list is wrapped without
    /// copying. A null _showCooldown leaves HasShowCooldown false. For example, a _showCooldown of
    /// 0 still sets the flag and makes WriteTo emit field 7 with value 0.
    /// </summary>
    public ShowAdsFestivalContent(int _startPeriodTime,int _period,int _maxAmountInPeriod,string _adsPlacement,string _placementId,global::Sh.Settings.ShowAdsFestivalContent.Types.GuiType _guiDependency,scg::IList<global::Sh.Settings.Reward> _rewards,int? _showCooldown) {
      startPeriodTime_ = _startPeriodTime;
      period_ = _period;
      maxAmountInPeriod_ = _maxAmountInPeriod;
      adsPlacement_ = _adsPlacement;
      placementId_ = _placementId;
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      if (_showCooldown != null) {
         showCooldown_ = _showCooldown.Value;
         hasShowCooldown=true;
      }
      guiDependency_ = _guiDependency;
    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1 to 3 as varints, and 34 and 42 are the two strings. Tag 50 is
    /// the Reward list, 56 is the cooldown, and 64 (8 × 8 + 0) is the GuiType.
    /// </summary>
    public ShowAdsFestivalContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 8:
            input.ReadInt32(out startPeriodTime_);
            break;
          case 16:
            input.ReadInt32(out period_);
            break;
          case 24:
            input.ReadInt32(out maxAmountInPeriod_);
            break;
          case 34:
            input.ReadString(out adsPlacement_);
            break;
          case 42:
            input.ReadString(out placementId_);
            break;
          case 50:
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          case 56:
            // The read's return value becomes the flag, so only a present field 7 sets
            // HasShowCooldown.
            hasShowCooldown = input.ReadInt32(out showCooldown_);
            break;
          case 64:
            // Passed by ref, so a missing field 8 keeps LOTTERY from the field initializer.
            input.ReadEnum<global::Sh.Settings.ShowAdsFestivalContent.Types.GuiType>(ref guiDependency_);
            break;
        }
      }
      // Guarantees a non-null list even if ReadMessageArray gave null.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }

    static ShowAdsFestivalContent() {
      // The default passes null for showCooldown, so DefaultInstance reports HasShowCooldown as
      // false with a value of 0.
      defaultInstance = new ShowAdsFestivalContent(0, 0, 0, null, null, global::Sh.Settings.ShowAdsFestivalContent.Types.GuiType.LOTTERY, null, null);
      // Touches Festival.Descriptor only so that class's static initialization has run; the
      // comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.ShowAdsFestivalContent(input, extensionRegistry);
    }

    public static ShowAdsFestivalContent DefaultInstance {
      get { return defaultInstance; }
    }

    public override ShowAdsFestivalContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int startPeriodTime_;
    public int StartPeriodTime {
      get { return startPeriodTime_; }
    }

    private readonly int period_;
    public int Period {
      get { return period_; }
    }

    private readonly int maxAmountInPeriod_;
    public int MaxAmountInPeriod {
      get { return maxAmountInPeriod_; }
    }

    private readonly string adsPlacement_;
    public string AdsPlacement {
      get { return adsPlacement_; }
    }

    private readonly string placementId_;
    public string PlacementId {
      get { return placementId_; }
    }

		/// <summary>
		/// Starts as the shared empty collection through the initializer, which runs before every
		/// constructor body.
		/// </summary>
		private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    /// <summary>
    /// Checks only Count, which is enough because the list is never null.
    /// </summary>
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }

    private readonly bool hasShowCooldown;
    private readonly int showCooldown_;
    public bool HasShowCooldown {
      get { return hasShowCooldown; }
    }
    public int ShowCooldown {
      get { return showCooldown_; }
    }

    /// <summary>
    /// GuiType has no member with value 0, so LOTTERY serves as the default.
    /// </summary>
    private readonly global::Sh.Settings.ShowAdsFestivalContent.Types.GuiType guiDependency_ = global::Sh.Settings.ShowAdsFestivalContent.Types.GuiType.LOTTERY;
    public global::Sh.Settings.ShowAdsFestivalContent.Types.GuiType GuiDependency {
      get { return guiDependency_; }
    }

    /// <summary>
    /// Fields 1 to 5 and 8 are always written, even at 0 or their default. Rewards go out as one
    /// field 6 entry per element, and field 7 only when its flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, startPeriodTime_);
      output.WriteInt32(2, period_);
      output.WriteInt32(3, maxAmountInPeriod_);
      output.WriteString(4, adsPlacement_);
      output.WriteString(5, placementId_);
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Reward>(6, rewards_);
      }
      if (hasShowCooldown) {
        output.WriteInt32(7, showCooldown_);
      }
      output.WriteEnum(8, (int) guiDependency_, guiDependency_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Mirrors WriteTo's presence tests. For example, the default instance's three zero ints cost 2
    /// bytes each, and GuiType LOTTERY adds 2 more (tag 64, value 1).
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, startPeriodTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, period_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, maxAmountInPeriod_);
      size += pb::CodedOutputStream.ComputeStringSize(4, adsPlacement_);
      size += pb::CodedOutputStream.ComputeStringSize(5, placementId_);
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      if (hasShowCooldown) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, showCooldown_);
      }
      size += pb::CodedOutputStream.ComputeEnumSize(8, (int) GuiDependency);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Ints, strings and the enum compare by value. Rewards compare pairwise in order unless both
    /// lists are the same instance, and the cooldown value is compared only when both flags are
    /// set.
    /// </summary>
    public override bool Equals(object obj) {
      ShowAdsFestivalContent other = obj as ShowAdsFestivalContent;
      if (other == null) return false;
      if (startPeriodTime_ != other.startPeriodTime_) return false;
      if (period_ != other.period_) return false;
      if (maxAmountInPeriod_ != other.maxAmountInPeriod_) return false;
      if (adsPlacement_ != other.adsPlacement_) return false;
      if (placementId_ != other.placementId_) return false;
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int i = 0; i < rewards_.Count; i++) {
          if (!rewards_[i].Equals(other.rewards_[i])) return false;
        }
      }
      if (hasShowCooldown != other.hasShowCooldown || (hasShowCooldown && !showCooldown_.Equals(other.showCooldown_))) return false;
      if (guiDependency_ != other.guiDependency_) return false;
      return true;
    }

    /// <summary>
    /// Rewards use the list overload of PrintField, and the cooldown prints under its presence
    /// flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("startPeriodTime", true, startPeriodTime_, writer);
      PrintField("period", true, period_, writer);
      PrintField("maxAmountInPeriod", true, maxAmountInPeriod_, writer);
      PrintField("adsPlacement", true, adsPlacement_, writer);
      PrintField("placementId", true, placementId_, writer);
      PrintField<global::Sh.Settings.Reward>("rewards", rewards_, writer);
      PrintField("showCooldown", hasShowCooldown, showCooldown_, writer);
      PrintField("guiDependency", true, guiDependency_, writer);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum GuiType {
        LOTTERY = 1,
        COMMANDER_PATH = 2,
        COLLECTIONS = 3,
      }
    }
  }
  #endregion
  
}

#endregion Designer generated code
