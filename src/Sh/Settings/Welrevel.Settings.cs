namespace Sh.Settings {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class RewardElement : Google.ProtocolBuffers.GeneratedMessageLite<RewardElement> {
    /// <summary>
    /// The shared default passes weight 0 and hideInInfo false rather than null, so HasWeight and
    /// HasHideInInfo are true on it. Its serialized form is those two fields only: 2 bytes each
    /// (one tag byte plus one value byte), 4 bytes in total.
    /// </summary>
    private static readonly RewardElement defaultInstance = new RewardElement((int)0, (global::Sh.Settings.RewardPackRef) null, (global::Sh.Settings.RewardPack) null, (global::Sh.Settings.Reward) null, (global::System.Collections.Generic.IList<global::Sh.Settings.Restriction>) null, (bool?) false);


    /// <summary>
    /// A null weight or hideInInfo leaves the matching has-flag false and the value at 0 or false.
    /// Message fields are stored as given, and a null one counts as absent.
    /// </summary>
    public RewardElement(int? _weight, global::Sh.Settings.RewardPackRef _packRef, global::Sh.Settings.RewardPack _pack, global::Sh.Settings.Reward _reward, global::System.Collections.Generic.IList<global::Sh.Settings.Restriction> _restrictions = null, bool? _hideInInfo = null) {
      if (_weight != null) {
        this.weight_ = _weight.Value;
        hasWeight = true;
      }
      this.packRef_ = _packRef;
      this.pack_ = _pack;
      this.reward_ = _reward;
      // A null list becomes the library's cached empty collection, so restrictions_ is not null
      // here. A non-null list is wrapped in a ReadOnlyCollection, which is a view over the
      // caller's list rather than a copy.
      this.restrictions_ = _restrictions == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions);
      if (_hideInInfo != null) {
        this.hideInInfo_ = _hideInInfo.Value;
        hasHideInInfo = true;
      }
    }
    
    public RewardElement(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false at the end of the input, which ends the loop. Each tag is the field
      // number shifted left three bits, combined with the wire type.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Field numbers start at 1, so a zero tag cannot be valid and parsing stops with an
          // exception.
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message inside an enclosing group and returns at once.
            // Any other unlisted tag goes to the base class's ParseUnknownField.
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 with the varint type: (1 << 3) | 0. ReadInt32's result sets
          // hasWeight, so HasWeight reports whether the field was on the wire.
          case 8: {
            hasWeight = input.ReadInt32(out weight_);
            break;
          }
          // Tag 18 is field 2, length-delimited: (2 << 3) | 2. Fields 3 and 4 follow the same
          // pattern as tags 26 and 34.
          case 18: {
            packRef_ = input.ReadMessage<global::Sh.Settings.RewardPackRef>(global::Sh.Settings.RewardPackRef.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            pack_ = input.ReadMessage<global::Sh.Settings.RewardPack>(global::Sh.Settings.RewardPack.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            reward_ = input.ReadMessage<global::Sh.Settings.Reward>(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            // Tag 42 is field 5, length-delimited, which holds the repeated Restriction entries.
            restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          case 48: {
            // Tag 48 is field 6 with the varint type: (6 << 3) | 0.
            hasHideInInfo = input.ReadBool(out hideInInfo_);
            break;
          }
        }
      }
      
      // If field 5 never appeared, the empty cached collection is used, so RestrictionsList and
      // the Count checks below get a collection rather than null.
      if (restrictions_ == null) {
        restrictions_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      input.CheckLastTagZero();
    }
    
    
    static RewardElement() {
      // Reading the Descriptor property runs the static initializer of Proto.Reward before this
      // type is used. The comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Reward.Descriptor, null);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new RewardElement(input, extensionRegistry);
    }

    public static RewardElement DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RewardElement DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region field RewardElement.weight
    
    /// <summary>
    /// Presence for weight is tracked separately from its value, so an explicit 0 and an absent
    /// weight can be told apart.
    /// </summary>
    private readonly bool hasWeight;
    private readonly int weight_;
    public bool HasWeight {
      get { return hasWeight; }
    }
    
    public int Weight {
      get { return weight_; }
    }
    #endregion
    
    #region field RewardElement.packRef
    
    private readonly global::Sh.Settings.RewardPackRef packRef_;
    /// <summary>
    /// Message-typed fields have no flag; presence is simply whether the reference is non-null.
    /// </summary>
    public bool HasPackRef {
      get { return !(packRef_ == null); }
    }
    
    public global::Sh.Settings.RewardPackRef PackRef {
      get { return packRef_; }
    }
    #endregion
    
    #region field RewardElement.pack
    
    private readonly global::Sh.Settings.RewardPack pack_;
    public bool HasPack {
      get { return !(pack_ == null); }
    }
    
    public global::Sh.Settings.RewardPack Pack {
      get { return pack_; }
    }
    #endregion
    
    #region field RewardElement.reward
    
    private readonly global::Sh.Settings.Reward reward_;
    public bool HasReward {
      get { return !(reward_ == null); }
    }
    
    public global::Sh.Settings.Reward Reward {
      get { return reward_; }
    }
    #endregion
    
    #region field RewardElement.restrictions
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    
    /// <summary>
    /// Only Count is checked, so a caller can treat the list as empty without a null test.
    /// </summary>
    public bool RestrictionsNullOrEmpty {
      get { return restrictions_.Count == 0; }
    }
    
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }
    #endregion
    
    #region field RewardElement.hideInInfo
    
    private readonly bool hasHideInInfo;
    private readonly bool hideInInfo_;
    public bool HasHideInInfo {
      get { return hasHideInInfo; }
    }
    
    public bool HideInInfo {
      get { return hideInInfo_; }
    }
    #endregion
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      // The computed size is discarded. Fields are written in field-number order, and absent ones
      // are skipped, matching CalcSerializedSize.
      CalcSerializedSize();
      if (hasWeight) {
        output.WriteInt32(1, weight_);
      }
      if (packRef_ != null) {
        output.WriteMessage(2, packRef_);
      }
      if (pack_ != null) {
        output.WriteMessage(3, pack_);
      }
      if (reward_ != null) {
        output.WriteMessage(4, reward_);
      }
      // An empty restriction list writes nothing, the same as if the field had never been set.
      if (restrictions_ != null && restrictions_.Count > 0) {
        output.WriteMessageArray(5, restrictions_);
      }
      if (hasHideInInfo) {
        output.WriteBool(6, hideInInfo_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// The size is recomputed on every call, with no caching. Each present field adds its tag plus
    /// its payload. For example, weight 300 adds 3 bytes: one tag byte and a two-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size_ = 0;
      if (hasWeight) {
        size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, weight_);
      }
      if (packRef_ != null) {
        size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, packRef_);
      }
      if (pack_ != null) {
        size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(3, pack_);
      }
      if (reward_ != null) {
        size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(4, reward_);
      }
      // Each element is sized separately, with its own field-5 tag and length prefix.
      if (restrictions_ != null) { foreach (global::Sh.Settings.Restriction element in restrictions_) {
        size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(5, element);
      }
      }
      if (hasHideInInfo) {
        size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(6, hideInInfo_);
      }
      return size_;
    }
    
    public override int GetHashCode() {
      // Every instance hashes to 0 whatever its content, which keeps the hash consistent with
      // Equals.
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      RewardElement other = obj as RewardElement;
      if (other == null)
        return false;
      // Has-flags must match. Values are compared only when the flag is set, so two absent weights
      // are equal even if their stored values differ.
      if (hasWeight != other.hasWeight || (hasWeight && !weight_.Equals(other.weight_))) return false;
      if ((packRef_ == null && other.packRef_ != null) || (packRef_ != null && !packRef_.Equals(other.packRef_))) return false;
      if ((pack_ == null && other.pack_ != null) || (pack_ != null && !pack_.Equals(other.pack_))) return false;
      if ((reward_ == null && other.reward_ != null) || (reward_ != null && !reward_.Equals(other.reward_))) return false;
      // Identical references, such as two copies of the cached empty collection, skip the loop.
      // Otherwise the lists must match in length and element by element, in order.
      if (restrictions_ != other.restrictions_) {
        if (restrictions_.Count != other.restrictions_.Count) return false;
        for (int ix = 0; ix < restrictions_.Count; ix++) {
          if (!restrictions_[ix].Equals(other.restrictions_[ix])) return false;
        }
      }
      if (hasHideInInfo != other.hasHideInInfo || (hasHideInInfo && !hideInInfo_.Equals(other.hideInInfo_))) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Each PrintField call takes a presence test, so absent scalar and message fields can be
      // told apart from set ones.
      PrintField("weight", hasWeight, weight_, writer);
      PrintField("packRef", packRef_ != null, packRef_, writer);
      PrintField("pack", pack_ != null, pack_, writer);
      PrintField("reward", reward_ != null, reward_, writer);
      PrintField("restrictions", restrictions_, writer);
      PrintField("hideInInfo", hasHideInInfo, hideInInfo_, writer);
    }
    }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ReusableRewardPack : Google.ProtocolBuffers.GeneratedMessageLite<ReusableRewardPack> {
    /// <summary>
    /// Unlike RewardElement, id has no has-flag, so the default's id 0 is indistinguishable from an
    /// explicit 0.
    /// </summary>
    private static readonly ReusableRewardPack defaultInstance = new ReusableRewardPack(0, (global::Sh.Settings.RewardPack) null);

    private ReusableRewardPack() { }

    public ReusableRewardPack(int _id, global::Sh.Settings.RewardPack _rewardPack) {
      this.id_ = _id;
      this.rewardPack_ = _rewardPack;
    }
    
    public ReusableRewardPack(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // The read result is ignored, because id carries no presence flag.
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            rewardPack_ = input.ReadMessage<global::Sh.Settings.RewardPack>(global::Sh.Settings.RewardPack.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // The end of input falls through to here. An end-group tag has already returned from the
      // loop above.
      input.CheckLastTagZero();
    }
    
    
    static ReusableRewardPack() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Reward.Descriptor, null);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ReusableRewardPack(input, extensionRegistry);
    }

    public static ReusableRewardPack DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ReusableRewardPack DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region field ReusableRewardPack.id
    
    private readonly int id_;
    public int Id {
      get { return id_; }
    }
    #endregion
    
    #region field ReusableRewardPack.rewardPack
    
    private readonly global::Sh.Settings.RewardPack rewardPack_;
    public global::Sh.Settings.RewardPack RewardPack {
      get { return rewardPack_; }
    }
    #endregion
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      // Id is always written, even when it is 0, and costs 2 bytes in that case.
      output.WriteInt32(1, id_);
      if (rewardPack_ != null) {
        output.WriteMessage(2, rewardPack_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size_ = 0;
      // The id field is always counted: id 0 adds 2 bytes and id 300 adds 3. A negative id takes a
      // ten-byte varint, so 11 bytes.
      size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, id_);
      if (rewardPack_ != null) {
        size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, rewardPack_);
      }
      return size_;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ReusableRewardPack other = obj as ReusableRewardPack;
      if (other == null)
        return false;
      // Ids are compared directly, since there is no presence flag. Then rewardPack is compared
      // with the same null-aware rule as in RewardElement.
      if (id_ != other.id_) return false;
      if ((rewardPack_ == null && other.rewardPack_ != null) || (rewardPack_ != null && !rewardPack_.Equals(other.rewardPack_))) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Both fields are passed as present, even when rewardPack_ is null.
      PrintField("id", true, id_, writer);
      PrintField("rewardPack", true, rewardPack_, writer);
    }
    }
}
