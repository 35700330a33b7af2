/*
 * Describes one festival travel zone as a lite protocol buffer message. It carries an integer zone
 * id, optional reset and enemy generation sub-messages, and two read-only lists of attack prices
 * and visual rewards. Instances come from the field constructor or from parsing a coded stream,
 * where the nested messages are read against their types' default instances. After construction
 * the list fields are non-null, while a sub-message field stays null when it is absent. WriteTo
 * and SerializedSize share CalcSerializedSize, and the written fields 1 to 5 correspond to the
 * tags 8, 18, 26, 34 and 42 that the parser reads.
 */
using pb = global::Google.ProtocolBuffers;
using scom = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalTravelZone : pb::GeneratedMessageLite<FestivalTravelZone> {
    /// <summary>
    /// Leaves the zone id at 0 and both sub-messages null, and takes both lists from
    /// ReadOnlyCollectionsCache.
    /// </summary>
    private FestivalTravelZone() {
      attackPrices_ = pb::ReadOnlyCollectionsCache.Get<ValueByThrone>();
      visualRewardsSet_ = pb::ReadOnlyCollectionsCache.Get<VisualReward>();
    }
    /// <summary>
    /// The default instance has zone id 0 and no sub-messages, and because its list arguments are
    /// null it uses cached collections.
    /// </summary>
    private static readonly FestivalTravelZone defaultInstance = new FestivalTravelZone(0, null, null, null, null);

    static FestivalTravelZone() {
      // Touching the descriptor makes Sh.Settings.Proto.FestivalTravelZone initialize first; the
      // result of the comparison is ignored.
      object.ReferenceEquals(global::Sh.Settings.Proto.FestivalTravelZone.Descriptor, null);
    }

    public static FestivalTravelZone DefaultInstance {
      get { return defaultInstance; }
    }
    public override FestivalTravelZone DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int festivalZoneId_;
    private readonly ResetZoneSettings resetSettings_;
    private readonly EnemyGenerationSettings enemySettings_;
    private readonly scom::ReadOnlyCollection<ValueByThrone> attackPrices_;
    private readonly scom::ReadOnlyCollection<VisualReward> visualRewardsSet_;
    /// <summary>
    /// Sub-message arguments are stored as given, null included. List arguments are wrapped without
    /// copying, and a null list becomes a cached collection.
    /// </summary>
    public FestivalTravelZone(int _festivalZoneId, ResetZoneSettings _resetSettings, EnemyGenerationSettings _enemySettings, scg::IList<ValueByThrone> _attackPrices, scg::IList<VisualReward> _visualRewardsSet) {
      festivalZoneId_ = _festivalZoneId;
      resetSettings_ = _resetSettings;
      enemySettings_ = _enemySettings;
      attackPrices_ = _attackPrices == null ? pb::ReadOnlyCollectionsCache.Get<ValueByThrone>() : new scom::ReadOnlyCollection<ValueByThrone>(_attackPrices);
      visualRewardsSet_ = _visualRewardsSet == null ? pb::ReadOnlyCollectionsCache.Get<VisualReward>() : new scom::ReadOnlyCollection<VisualReward>(_visualRewardsSet);
    }
    
    public FestivalTravelZone(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tags decode as field << 3 | wire type: 8 is field 1 as a varint, and 18, 26, 34 and 42 are
      // fields 2 to 5, each length-delimited.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag returns early when the zone is read as a group; other unknown tags
            // are handed to ParseUnknownField and skipped.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Reading straight into the readonly field is allowed because this runs inside a
            // constructor.
            input.ReadInt32(out festivalZoneId_);
            break;
          }
          case 18: {
            resetSettings_ = input.ReadMessage<ResetZoneSettings>(ResetZoneSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            enemySettings_ = input.ReadMessage<EnemyGenerationSettings>(EnemyGenerationSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            attackPrices_ = input.ReadMessageArray<ValueByThrone>(tag, ValueByThrone.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            visualRewardsSet_ = input.ReadMessageArray<VisualReward>(tag, VisualReward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Only the lists are filled in when they are absent, so ResetSettings and EnemySettings can
      // return null and callers must check them.
      if (attackPrices_ == null) {
        attackPrices_ = pb::ReadOnlyCollectionsCache.Get<ValueByThrone>();
      }
      if (visualRewardsSet_ == null) {
        visualRewardsSet_ = pb::ReadOnlyCollectionsCache.Get<VisualReward>();
      }
      input.CheckLastTagZero();
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FestivalTravelZone(input, extensionRegistry);
    }
    
    public int FestivalZoneId {
      get { return festivalZoneId_; }
    }
    
    public ResetZoneSettings ResetSettings {
      get { return resetSettings_; }
    }
    
    public EnemyGenerationSettings EnemySettings {
      get { return enemySettings_; }
    }
    
    /// <summary>
    /// Count alone is enough because the list field is never null after either constructor.
    /// </summary>
    public bool AttackPricesNullOrEmpty {
      get { return attackPrices_.Count == 0; }
    }
    public scom::ReadOnlyCollection<ValueByThrone> AttackPricesList {
      get { return attackPrices_; }
    }
    
    public bool VisualRewardsSetNullOrEmpty {
      get { return visualRewardsSet_.Count == 0; }
    }
    public scom::ReadOnlyCollection<VisualReward> VisualRewardsSetList {
      get { return visualRewardsSet_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      // The zone id is written even when it is 0, so the output always carries field 1.
      // Sub-messages are written only when set, and lists only when non-empty.
      output.WriteInt32(1, festivalZoneId_);
      if (resetSettings_ != null) {
        output.WriteMessage(2, resetSettings_);
      }
      if (enemySettings_ != null) {
        output.WriteMessage(3, enemySettings_);
      }
      if (attackPrices_ != null && attackPrices_.Count > 0) {
        output.WriteMessageArray(4, attackPrices_);
      }
      if (visualRewardsSet_ != null && visualRewardsSet_.Count > 0) {
        output.WriteMessageArray(5, visualRewardsSet_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // The id is always counted, matching WriteTo; for id 0 that is one tag byte plus one varint
      // byte, which makes 2 bytes.
      size += pb::CodedOutputStream.ComputeInt32Size(1, festivalZoneId_);
      if (resetSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, resetSettings_);
      }
      if (enemySettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, enemySettings_);
      }
      // Each list element is framed separately with its own tag and length prefix, so n prices add
      // n framed entries.
      if (attackPrices_ != null) {
        foreach (ValueByThrone element in attackPrices_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (visualRewardsSet_ != null) {
        foreach (VisualReward element in visualRewardsSet_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      FestivalTravelZone other = obj as FestivalTravelZone;
      if (other == null) return false;
      if (festivalZoneId_ != other.festivalZoneId_) return false;
      // A null sub-message matches only a null one; a non-null one defers to that message's
      // Equals.
      if ((resetSettings_ == null && other.resetSettings_ != null) ||
          (resetSettings_ != null && !resetSettings_.Equals(other.resetSettings_))) return false;
      if ((enemySettings_ == null && other.enemySettings_ != null) ||
          (enemySettings_ != null && !enemySettings_.Equals(other.enemySettings_))) return false;
      // When the references are shared the check is skipped. Otherwise the lengths and then the
      // elements are compared in order, so the same entries in a different order are unequal.
      if (attackPrices_ != other.attackPrices_) {
        if (attackPrices_.Count != other.attackPrices_.Count) return false;
        for (int ix = 0; ix < attackPrices_.Count; ix++) if (!attackPrices_[ix].Equals(other.attackPrices_[ix])) return false;
      }
      if (visualRewardsSet_ != other.visualRewardsSet_) {
        if (visualRewardsSet_.Count != other.visualRewardsSet_.Count) return false;
        for (int ix = 0; ix < visualRewardsSet_.Count; ix++) if (!visualRewardsSet_[ix].Equals(other.visualRewardsSet_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("festivalZoneId", true, festivalZoneId_, writer);
      PrintField("resetSettings", true, resetSettings_, writer);
      PrintField("enemySettings", true, enemySettings_, writer);
      PrintField("attackPrices", attackPrices_, writer);
      PrintField("visualRewardsSet", visualRewardsSet_, writer);
    }
  }
  
  #endregion
  
}
