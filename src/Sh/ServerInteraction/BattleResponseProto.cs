/*
 * Defines the battle message BattleResultResponse and the static class BattleResponses.
 * BattleResponses builds one extension object per response type, each attaching a message to
 * BaseResponse under a field number from 401 to 412. Its static constructor stores each extension
 * in the Cmd field of the matching message class. RegisterAllExtensions adds all twelve to a
 * registry, and that registry is passed on when a BaseResponse is parsed. BattleResultResponse is
 * immutable, its attacker-changes list is never null after construction, and its size, write,
 * equality and print methods walk its three fields in field-number order.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class BattleResponses {
    /// <summary>
    /// Set to null and never read for its value. BattleResultResponse reads it only to make this
    /// static constructor run first.
    /// </summary>
    internal static readonly object Descriptor;
    /// <summary>
    /// Runs once, on first access to this class. Each extension combines a full name,
    /// BaseResponse's default instance as the containing message, the attached message's default
    /// instance and a field number. Field numbers must stay unique among BaseResponse's extensions
    /// and should agree with each class's CmdFieldNumber, as 401 does for BattleResultResponse.
    /// </summary>
    static BattleResponses() {
      Descriptor = null;
      // Reading BattleResultResponse.DefaultInstance here can start that class's static
      // constructor, which reads Descriptor back. Because this constructor is already running on
      // the same thread, that read returns at once without recursion. The default instance is
      // ready because its field initializer runs before the static constructor body.
      global::Sh.ServerInteraction.BattleResultResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.BattleResultResponse>(
          "Sh.ServerInteraction.BattleResultResponse.cmd",
          global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
          null,
          global::Sh.ServerInteraction.BattleResultResponse.DefaultInstance,
          null,
          401,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.BattleReplayResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.BattleReplayResponse>(
          "Sh.ServerInteraction.BattleReplayResponse.cmd",
          global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
          null,
          global::Sh.ServerInteraction.BattleReplayResponse.DefaultInstance,
          null,
          402,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.AttackResultResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AttackResultResponse>(
          "Sh.ServerInteraction.AttackResultResponse.cmd",
          global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
          null,
          global::Sh.ServerInteraction.AttackResultResponse.DefaultInstance,
          null,
          403,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.AttackFailResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AttackFailResponse>(
          "Sh.ServerInteraction.AttackFailResponse.cmd",
          global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
          null,
          global::Sh.ServerInteraction.AttackFailResponse.DefaultInstance,
          null,
          404,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.ScoutPlayerResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ScoutPlayerResponse>(
          "Sh.ServerInteraction.ScoutPlayerResponse.cmd",
          global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
          null,
          global::Sh.ServerInteraction.ScoutPlayerResponse.DefaultInstance,
          null,
          405,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.BattleHistoryResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.BattleHistoryResponse>(
          "Sh.ServerInteraction.BattleHistoryResponse.cmd",
          global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
          null,
          global::Sh.ServerInteraction.BattleHistoryResponse.DefaultInstance,
          null,
          406,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.PvpPointInfoResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.PvpPointInfoResponse>(
          "Sh.ServerInteraction.PvpPointInfoResponse.cmd",
          global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
          null,
          global::Sh.ServerInteraction.PvpPointInfoResponse.DefaultInstance,
          null,
          407,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.NewDefendsResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.NewDefendsResponse>(
          "Sh.ServerInteraction.NewDefendsResponse.cmd",
          global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
          null,
          global::Sh.ServerInteraction.NewDefendsResponse.DefaultInstance,
          null,
          408,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.BattleStatisticResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.BattleStatisticResponse>(
          "Sh.ServerInteraction.BattleStatisticResponse.cmd",
          global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
          null,
          global::Sh.ServerInteraction.BattleStatisticResponse.DefaultInstance,
          null,
          409,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.GetValidationReplayIdsResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.GetValidationReplayIdsResponse>(
          "Sh.ServerInteraction.GetValidationReplayIdsResponse.cmd",
          global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
          null,
          global::Sh.ServerInteraction.GetValidationReplayIdsResponse.DefaultInstance,
          null,
          410,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.GetInitialStateFromReplayResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.GetInitialStateFromReplayResponse>(
          "Sh.ServerInteraction.GetInitialStateFromReplayResponse.cmd",
          global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
          null,
          global::Sh.ServerInteraction.GetInitialStateFromReplayResponse.DefaultInstance,
          null,
          411,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.ValidateBattleResultResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ValidateBattleResultResponse>(
          "Sh.ServerInteraction.ValidateBattleResultResponse.cmd",
          global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
          null,
          global::Sh.ServerInteraction.ValidateBattleResultResponse.DefaultInstance,
          null,
          412,
          pb::Descriptors.FieldType.Message);
    }

    /// <summary>
    /// Calling this static method runs the static constructor first, so every Cmd read here is
    /// already assigned. Pass the filled registry to BaseResponse's parsing constructor, which
    /// hands it to ParseUnknownField for fields it does not handle itself, such as 401 to 412.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.BattleResultResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.BattleReplayResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.AttackResultResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.AttackFailResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ScoutPlayerResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.BattleHistoryResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.PvpPointInfoResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.NewDefendsResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.BattleStatisticResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.GetValidationReplayIdsResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.GetInitialStateFromReplayResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ValidateBattleResultResponse.Cmd);
    }
  }

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleResultResponse : pb::GeneratedMessageLite<BattleResultResponse> {
    /// <summary>
    /// The default has an empty list and no deprecated change. Because null is passed for the bool?,
    /// HasAdsAvailable is false and AdsAvailable is false.
    /// </summary>
    private static readonly BattleResultResponse defaultInstance = new BattleResultResponse(null, null, null);
    /// <summary>
    /// Reading BattleResponses.Descriptor runs that class's static constructor, which assigns Cmd.
    /// So even a first read of Cmd runs this constructor and finds Cmd set.
    /// </summary>
    static BattleResultResponse() { object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null); }

    /// <summary>
    /// The same number is passed for this extension in BattleResponses. Inside a BaseResponse this
    /// message travels as field 401 with tag (401 &lt;&lt; 3) | 2 = 3210.
    /// </summary>
    public const int CmdFieldNumber = 401;
    /// <summary>
    /// Public and writable, and null until the BattleResponses static constructor assigns it.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,
        global::Sh.ServerInteraction.BattleResultResponse> Cmd;

    /// <summary>
    /// Field 1 signals absence by null rather than by a flag. adsAvailable needs hasAdsAvailable
    /// because a bool has no null state.
    /// </summary>
    private readonly global::Sh.ServerInteraction.OpponentChanges attackerChangesDEPRECATED_;
    private readonly bool hasAdsAvailable;
    private readonly bool adsAvailable_;
    /// <summary>
    /// Never null once either constructor finishes, which is why Count is read elsewhere without a
    /// null check.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.OpponentChanges> attackersChanges_;

    /// <summary>
    /// A null list becomes the cached empty collection from ReadOnlyCollectionsCache. A non-null
    /// list is wrapped, not copied, because ReadOnlyCollection is a view over the list, so later
    /// changes the caller makes to that list show through in this message.
    /// </summary>
    public BattleResultResponse(
        global::Sh.ServerInteraction.OpponentChanges _attackerChangesDEPRECATED,
        bool? _adsAvailable,
        scg::IList<global::Sh.ServerInteraction.OpponentChanges> _attackersChanges) {
      attackerChangesDEPRECATED_ = _attackerChangesDEPRECATED;
      if (_adsAvailable != null) {
        adsAvailable_ = _adsAvailable.Value;
        hasAdsAvailable = true;
      }
      attackersChanges_ = _attackersChanges == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.OpponentChanges>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.OpponentChanges>(_attackersChanges);
    }

    /// <summary>
    /// Tags decode as (field &lt;&lt; 3) | wire type: 10 and 26 are fields 1 and 3 as
    /// length-delimited messages, and 16 is field 2 as a varint. This class takes no extensions of
    /// its own, but unknown tags still go to ParseUnknownField.
    /// </summary>
    public BattleResultResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // A repeated field 1 replaces the earlier message rather than merging with it.
          attackerChangesDEPRECATED_ = input.ReadMessage(global::Sh.ServerInteraction.OpponentChanges.DefaultInstance, extensionRegistry);
          break;
        }
        case 16: {
          hasAdsAvailable = input.ReadBool(out adsAvailable_);
          break;
        }
        case 26: {
          // The collection returned by ReadMessageArray is assigned directly and replaces any
          // collection assigned earlier in this loop.
          attackersChanges_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.OpponentChanges.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      // When field 3 never appeared, this falls back to the cached empty collection so the list is
      // non-null, as in the value constructor.
      if (attackersChanges_ == null) {
        attackersChanges_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.OpponentChanges>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.BattleResultResponse(input, extensionRegistry);
    }

    public static global::Sh.ServerInteraction.BattleResultResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override global::Sh.ServerInteraction.BattleResultResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool HasAttackerChangesDEPRECATED {
      get { return attackerChangesDEPRECATED_ != null; }
    }
    public global::Sh.ServerInteraction.OpponentChanges AttackerChangesDEPRECATED {
      get { return attackerChangesDEPRECATED_; }
    }
    
    public bool HasAdsAvailable {
      get { return hasAdsAvailable; }
    }
    public bool AdsAvailable {
      get { return adsAvailable_; }
    }
    
    /// <summary>
    /// Reads Count directly, because both constructors ensure the list is not null.
    /// </summary>
    public bool AttackersChangesNullOrEmpty {
      get { return attackersChanges_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.OpponentChanges> AttackersChangesList {
      get { return attackersChanges_; }
    }

    /// <summary>
    /// The first listed attacker's changes, or the single changes of older data.
    /// </summary>
    public bool HasAttackerChanges {
      get { return AttackerChanges != null; }
    }
    public global::Sh.ServerInteraction.OpponentChanges AttackerChanges {
      // Example: with a list of two entries, entry 0 is returned and field 1 is ignored. With an
      // empty list and field 1 set, field 1 is returned. With neither, the result is null and
      // HasAttackerChanges is false.
      get { return attackersChanges_.Count > 0 ? attackersChanges_[0] : attackerChangesDEPRECATED_; }
    }
    
    /// <summary>
    /// Writes in field-number order and skips an empty list, which matches the size calculation,
    /// where an empty list adds 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (attackerChangesDEPRECATED_ != null) {
        output.WriteMessage(1, attackerChangesDEPRECATED_);
      }
      if (hasAdsAvailable) {
        output.WriteBool(2, adsAvailable_);
      }
      if (attackersChanges_ != null && attackersChanges_.Count > 0) {
        output.WriteMessageArray(3, attackersChanges_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each list element is counted with its own tag and length prefix, because a repeated message
    /// field writes its elements one by one. Example: no field 1, adsAvailable true and one element
    /// of size 5 give 2 (tag 16 plus one value byte) + 1 (tag 26) + 1 (length) + 5 = 9 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (attackerChangesDEPRECATED_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, attackerChangesDEPRECATED_);
      }
      if (hasAdsAvailable) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, adsAvailable_);
      }
      if (attackersChanges_ != null) {
        foreach (global::Sh.ServerInteraction.OpponentChanges element in attackersChanges_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Field 1 is compared by null state and then by OpponentChanges.Equals. The lists must have
    /// the same length and equal elements in the same order, and the element loop is skipped when
    /// both messages hold the same collection instance.
    /// </summary>
    public override bool Equals(object obj) {
      BattleResultResponse other = obj as global::Sh.ServerInteraction.BattleResultResponse;
      if (other == null) return false;
      if (attackerChangesDEPRECATED_ == null && other.attackerChangesDEPRECATED_ != null || attackerChangesDEPRECATED_ != null && !attackerChangesDEPRECATED_.Equals(other.attackerChangesDEPRECATED_)) return false;
      if (hasAdsAvailable != other.hasAdsAvailable || (hasAdsAvailable && !adsAvailable_.Equals(other.adsAvailable_))) return false;
      if (attackersChanges_ != other.attackersChanges_) {
        if (attackersChanges_.Count != other.attackersChanges_.Count) return false;
        for (int i = 0; i < attackersChanges_.Count; i++) {
          if (!attackersChanges_[i].Equals(other.attackersChanges_[i])) return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// Field names follow the wire names, including attackerChanges_DEPRECATED for field 1, and the
    /// list is passed without a presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("attackerChanges_DEPRECATED", attackerChangesDEPRECATED_ != null, attackerChangesDEPRECATED_, writer);
      PrintField("adsAvailable", hasAdsAvailable, adsAvailable_, writer);
      PrintField("attackersChanges", attackersChanges_, writer);
    }
  }
  #endregion
  
}
