/*
 * Carries optional per-opponent changes as protocol buffer fields: six scalar values, each paired
 * with a presence flag, and three repeated message lists. Both constructors fill the same readonly
 * fields. The presence flags then decide what WriteTo emits, what CalcSerializedSize counts and
 * which scalars Equals compares. Scalars are written only when flagged and lists only when
 * non-empty, in ascending field order 1, 2 and then 10 to 16. Lists passed in are wrapped rather
 * than copied, and an absent list becomes the shared empty collection from
 * ReadOnlyCollectionsCache.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OpponentChanges : pb::GeneratedMessageLite<OpponentChanges> {
    /// <summary>
    /// Each has flag records whether its paired value was supplied or read. When the flag is false
    /// the value stays 0, so a zero means nothing without checking the flag.
    /// </summary>
    private readonly bool hasRatingDelta;
    private readonly int ratingDelta_;
    private readonly bool hasSoulModifier;
    private readonly float soulModifier_;
    /// <summary>
    /// The three lists are read-only wrappers. After a constructor finishes normally, each holds at
    /// least an empty collection rather than null.
    /// </summary>
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.Reward> rewards_;
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<BonusBattleRewards> bonusRewards_;
    private readonly bool hasTourneyScore;
    private readonly int tourneyScore_;
    private readonly bool hasClanResourceChanges;
    private readonly int clanResourceChanges_;
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<BattleBonus> clanResourceChangesBonus_;
    private readonly bool hasOpponentId;
    private readonly int opponentId_;
    private readonly bool hasEtherModifier;
    private readonly float etherModifier_;
    /// <summary>
    /// A null nullable argument leaves its field absent, while any value, including 0, marks it
    /// present. For example, passing 0 for _ratingDelta gives HasRatingDelta true and RatingDelta
    /// 0.
    /// </summary>
    public OpponentChanges(
	int? _ratingDelta,
	float? _soulModifier,
	global::System.Collections.Generic.IList<Sh.Settings.Reward> _rewards,
	global::System.Collections.Generic.IList<BonusBattleRewards> _bonusRewards,
	int? _tourneyScore,
	int? _clanResourceChanges,
	global::System.Collections.Generic.IList<BattleBonus> _clanResourceChangesBonus,
	int? _opponentId,
	float? _etherModifier) {
      if (_ratingDelta != null) {
        this.ratingDelta_ = _ratingDelta.Value;
        hasRatingDelta = true;
      }
      if (_soulModifier != null) {
        this.soulModifier_ = _soulModifier.Value;
        hasSoulModifier = true;
      }
      // ReadOnlyCollection wraps _rewards without copying, so later changes the caller makes to
      // that list show through this message. A null list becomes the shared cached empty
      // collection.
      rewards_ = (null == _rewards) ? pb::ReadOnlyCollectionsCache.Get<Sh.Settings.Reward>() : new System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.Reward>(_rewards);
      bonusRewards_ = (null == _bonusRewards) ? pb::ReadOnlyCollectionsCache.Get<BonusBattleRewards>() : new System.Collections.ObjectModel.ReadOnlyCollection<BonusBattleRewards>(_bonusRewards);
      if (_tourneyScore != null) {
        this.tourneyScore_ = _tourneyScore.Value;
        hasTourneyScore = true;
      }
      if (_clanResourceChanges != null) {
        this.clanResourceChanges_ = _clanResourceChanges.Value;
        hasClanResourceChanges = true;
      }
      clanResourceChangesBonus_ = (null == _clanResourceChangesBonus) ? pb::ReadOnlyCollectionsCache.Get<BattleBonus>() : new System.Collections.ObjectModel.ReadOnlyCollection<BattleBonus>(_clanResourceChangesBonus);
      if (_opponentId != null) {
        this.opponentId_ = _opponentId.Value;
        hasOpponentId = true;
      }
      if (_etherModifier != null) {
        this.etherModifier_ = _etherModifier.Value;
        hasEtherModifier = true;
      }
    }
    /// <summary>
    /// Emits only present scalars and non-empty lists, in ascending field number. Each list element
    /// goes out as its own length-delimited message under the list's field number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasRatingDelta) {
        output.WriteInt32(1, ratingDelta_);
      }
      if (hasSoulModifier) {
        output.WriteFloat(2, soulModifier_);
      }
      if ((null != rewards_) && (rewards_.Count > 0)) {
        output.WriteMessageArray<Sh.Settings.Reward>(10, rewards_);
      }
      if ((null != bonusRewards_) && (bonusRewards_.Count > 0)) {
        output.WriteMessageArray<BonusBattleRewards>(11, bonusRewards_);
      }
      if (hasTourneyScore) {
        output.WriteInt32(12, tourneyScore_);
      }
      if (hasClanResourceChanges) {
        output.WriteInt32(13, clanResourceChanges_);
      }
      if ((null != clanResourceChangesBonus_) && (clanResourceChangesBonus_.Count > 0)) {
        output.WriteMessageArray<BattleBonus>(14, clanResourceChangesBonus_);
      }
      if (hasOpponentId) {
        output.WriteInt32(15, opponentId_);
      }
      if (hasEtherModifier) {
        output.WriteFloat(16, etherModifier_);
      }
    }
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. So 21 is field 2 as fixed 32-bit
    /// (2*8+5), 82 is field 10 length-delimited (10*8+2), and 133 is field 16 fixed 32-bit
    /// (16*8+5). Each scalar case stores the value and sets its presence flag from the bool the
    /// read returns.
    /// </summary>
    public OpponentChanges(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // This return comes before the empty-list fallback below, so on this path any list
            // whose tag was not seen stays null.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }

            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            hasRatingDelta = input.ReadInt32(out ratingDelta_);
            break;
          }
          case 21: {
            hasSoulModifier = input.ReadFloat(out soulModifier_);
            break;
          }
          case 82: {
            // Stores the collection ReadMessageArray returns, with Reward.DefaultInstance as the
            // prototype used to parse each element.
            rewards_ = input.ReadMessageArray<Sh.Settings.Reward>(tag, Sh.Settings.Reward.DefaultInstance, extensionRegistry); 
            break;
          }
          case 90: {
            bonusRewards_ = input.ReadMessageArray<BonusBattleRewards>(tag, BonusBattleRewards.DefaultInstance, extensionRegistry); 
            break;
          }
          case 96: {
            hasTourneyScore = input.ReadInt32(out tourneyScore_);
            break;
          }
          case 104: {
            hasClanResourceChanges = input.ReadInt32(out clanResourceChanges_);
            break;
          }
          case 114: {
            clanResourceChangesBonus_ = input.ReadMessageArray<BattleBonus>(tag, BattleBonus.DefaultInstance, extensionRegistry); 
            break;
          }
          case 120: {
            hasOpponentId = input.ReadInt32(out opponentId_);
            break;
          }
          case 133: {
            hasEtherModifier = input.ReadFloat(out etherModifier_);
            break;
          }
        } /// switch
      } /// while
      // Lists whose tags never appeared get the cached empty collection, so after a normal parse
      // the list properties and Equals can read Count without a null check.
      if((null == rewards_)) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<Sh.Settings.Reward>();
      }
      if((null == bonusRewards_)) {
        bonusRewards_ = pb::ReadOnlyCollectionsCache.Get<BonusBattleRewards>();
      }
      if((null == clanResourceChangesBonus_)) {
        clanResourceChangesBonus_ = pb::ReadOnlyCollectionsCache.Get<BattleBonus>();
      }
      input.CheckLastTagZero();
    }
    private static readonly OpponentChanges defaultInstance;
    static OpponentChanges() {
      // Each 0 and 0f literal converts to a non-null int? or float?. As a result every Has
      // property of the default instance is true with value 0, and its three lists are the cached
      // empty collections. WriteTo on it therefore emits all six scalar fields.
      defaultInstance = new OpponentChanges(0, 0f, null, null, 0, 0, null, 0, 0f);
      object.ReferenceEquals(Battle.Descriptor, null);
    }
    public static OpponentChanges DefaultInstance {
      get { return defaultInstance; }
    }

    public override OpponentChanges DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new OpponentChanges(input, extensionRegistry);
    }
    public bool HasRatingDelta {
      get { return hasRatingDelta; }
    }
    public int RatingDelta {
      get { return ratingDelta_; }
    }
    
    public bool HasSoulModifier {
      get { return hasSoulModifier; }
    }
    public float SoulModifier {
      get { return soulModifier_; }
    }
    
    /// <summary>
    /// Checks for null as well as Count, since the end-group path of the parsing constructor can
    /// leave the list null.
    /// </summary>
    public bool RewardsNullOrEmpty {
      get { return (null == rewards_) || (rewards_.Count == 0); }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    public bool BonusRewardsNullOrEmpty {
      get { return (null == bonusRewards_) || (bonusRewards_.Count == 0); }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<BonusBattleRewards> BonusRewardsList {
      get { return bonusRewards_; }
    }
    
    public bool HasTourneyScore {
      get { return hasTourneyScore; }
    }
    public int TourneyScore {
      get { return tourneyScore_; }
    }
    
    public bool HasClanResourceChanges {
      get { return hasClanResourceChanges; }
    }
    public int ClanResourceChanges {
      get { return clanResourceChanges_; }
    }
    
    public bool ClanResourceChangesBonusNullOrEmpty {
      get { return (null == clanResourceChangesBonus_) || (clanResourceChangesBonus_.Count == 0); }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<BattleBonus> ClanResourceChangesBonusList {
      get { return clanResourceChangesBonus_; }
    }
    
    public bool HasOpponentId {
      get { return hasOpponentId; }
    }
    public int OpponentId {
      get { return opponentId_; }
    }
    
    public bool HasEtherModifier {
      get { return hasEtherModifier; }
    }
    public float EtherModifier {
      get { return etherModifier_; }
    }
    
    /// <summary>
    /// Scalars are compared only when both sides have them, so two messages lacking a field are
    /// equal whatever value that field stores. Here float.Equals is used, which treats two NaN
    /// values as equal.
    /// </summary>
    public override bool Equals(object obj) {
      OpponentChanges other = obj as OpponentChanges;
      if (other == null) return false;
      if(hasRatingDelta != other.hasRatingDelta || (hasRatingDelta && !ratingDelta_.Equals(other.ratingDelta_))) return false;
      if(hasSoulModifier != other.hasSoulModifier || (hasSoulModifier && !soulModifier_.Equals(other.soulModifier_))) return false;
      // The reference check lets two uses of the same instance, such as the shared empty
      // collection, pass without looping. Otherwise counts and then elements are compared in
      // order, so the same rewards in a different order make the messages unequal.
      if(rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int i = 0; i < rewards_.Count; i++) if (!rewards_[i].Equals(other.rewards_[i])) return false;
      }
      if(bonusRewards_ != other.bonusRewards_) {
        if (bonusRewards_.Count != other.bonusRewards_.Count) return false;
        for (int i = 0; i < bonusRewards_.Count; i++) if (!bonusRewards_[i].Equals(other.bonusRewards_[i])) return false;
      }
      if(hasTourneyScore != other.hasTourneyScore || (hasTourneyScore && !tourneyScore_.Equals(other.tourneyScore_))) return false;
      if(hasClanResourceChanges != other.hasClanResourceChanges || (hasClanResourceChanges && !clanResourceChanges_.Equals(other.clanResourceChanges_))) return false;
      if(clanResourceChangesBonus_ != other.clanResourceChangesBonus_) {
        if (clanResourceChangesBonus_.Count != other.clanResourceChangesBonus_.Count) return false;
        for (int i = 0; i < clanResourceChangesBonus_.Count; i++) if (!clanResourceChangesBonus_[i].Equals(other.clanResourceChangesBonus_[i])) return false;
      }
      if(hasOpponentId != other.hasOpponentId || (hasOpponentId && !opponentId_.Equals(other.opponentId_))) return false;
      if(hasEtherModifier != other.hasEtherModifier || (hasEtherModifier && !etherModifier_.Equals(other.etherModifier_))) return false;
      return true;
    }
    
    public override int GetHashCode() { return 0; }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("ratingDelta", hasRatingDelta, ratingDelta_, writer);
      PrintField("soulModifier", hasSoulModifier, soulModifier_, writer);
      PrintField("rewards", rewards_, writer);
      PrintField("bonusRewards", bonusRewards_, writer);
      PrintField("tourneyScore", hasTourneyScore, tourneyScore_, writer);
      PrintField("clanResourceChanges", hasClanResourceChanges, clanResourceChanges_, writer);
      PrintField("clanResourceChangesBonus", clanResourceChangesBonus_, writer);
      PrintField("opponentId", hasOpponentId, opponentId_, writer);
      PrintField("etherModifier", hasEtherModifier, etherModifier_, writer);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds tag bytes plus payload for each present scalar and each list element, so the total
    /// stays in step with WriteTo; empty lists add nothing. For example, with ratingDelta 3 and
    /// etherModifier 2f set, field 1 costs 1 tag byte plus 1 varint byte. Field 16 costs 2 tag
    /// bytes, because its tag 133 is over 127, plus 4 payload bytes, for 8 bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int __size__ = 0;
      if (hasRatingDelta) {
        __size__ += pb::CodedOutputStream.ComputeInt32Size(1, ratingDelta_);
      }
      if (hasSoulModifier) {
        __size__ += pb::CodedOutputStream.ComputeFloatSize(2, soulModifier_);
      }
      if ((null != rewards_)) {
        // ComputeMessageSize includes the tag and length prefix of each element, so n elements
        // cost n tags, not one shared tag.
        foreach (Sh.Settings.Reward element in rewards_) {
          __size__ += pb::CodedOutputStream.ComputeMessageSize(10, element);
        }
      }
      if ((null != bonusRewards_)) {
        foreach (BonusBattleRewards element in bonusRewards_) {
          __size__ += pb::CodedOutputStream.ComputeMessageSize(11, element);
        }
      }
      if (hasTourneyScore) {
        __size__ += pb::CodedOutputStream.ComputeInt32Size(12, tourneyScore_);
      }
      if (hasClanResourceChanges) {
        __size__ += pb::CodedOutputStream.ComputeInt32Size(13, clanResourceChanges_);
      }
      if ((null != clanResourceChangesBonus_)) {
        foreach (BattleBonus element in clanResourceChangesBonus_) {
          __size__ += pb::CodedOutputStream.ComputeMessageSize(14, element);
        }
      }
      if (hasOpponentId) {
        __size__ += pb::CodedOutputStream.ComputeInt32Size(15, opponentId_);
      }
      if (hasEtherModifier) {
        __size__ += pb::CodedOutputStream.ComputeFloatSize(16, etherModifier_);
      }
      return __size__;
    }
  }

  #endregion
  
}
