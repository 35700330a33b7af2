/*
 * Defines two read-only lite protocol-buffer messages: PvpPointInfo, and RatingDelta, which
 * PvpPointInfo carries as field 3. An instance is filled once, either from explicit values passed
 * to the public constructor or by reading tags from an ICodedInputStream. Its fields are readonly
 * after that. WriteTo and CalcSerializedSize walk the same fields under the same conditions, so
 * the computed size matches the bytes written. Optional integers carry a separate has-flag, nested
 * messages count as absent when null, and the repeated bonus list is exposed as a
 * ReadOnlyCollection.
 */
namespace Sh.ServerInteraction {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PvpPointInfo : global::Google.ProtocolBuffers.GeneratedMessageLite<PvpPointInfo> {
    /// <summary>
    /// Leaves every field at its initializer and replaces only the bonus list, with the shared
    /// empty read-only collection, so Count can be read on it.
    /// </summary>
    private PvpPointInfo() {
      clanResourceBonus_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleBonus>();
    }
    /// <summary>
    /// Shared empty message returned by DefaultInstance. Its null optional integers leave all three
    /// has-flags false, and its null list becomes the shared empty collection.
    /// </summary>
    private static readonly PvpPointInfo defaultInstance = new PvpPointInfo(0, null, null, null, null, 0, null, 0, 0, null);
    static PvpPointInfo() {
      // The comparison result is discarded. Reading Battle.Descriptor only forces Battle's static
      // initialisation to run before this type is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }
    /// <summary>
    /// A null optional integer leaves its value at 0 and its has-flag false. Any value, even 0,
    /// sets the flag, so that value is serialised. Message arguments are stored as given, and null
    /// means absent.
    /// </summary>
    public PvpPointInfo(int _pvpPointId, global::Sh.ServerInteraction.CharacterWithClanInfo _characterWithClanInfo, global::Sh.ServerInteraction.RatingDelta _ratingDelta, global::Sh.Settings.Resources _winRewards, global::Sh.Settings.Resources _attackPrice, int? _openTime, global::Sh.ServerInteraction.CopiedLocationChanges _locationChanges, int? _clanResourceDelta, int? _power, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.BattleBonus> _clanResourceBonus) {
      this.pvpPointId_ = _pvpPointId;
      this.characterWithClanInfo_ = _characterWithClanInfo;
      this.ratingDelta_ = _ratingDelta;
      this.winRewards_ = _winRewards;
      this.attackPrice_ = _attackPrice;
      if (_openTime != null) {
        this.openTime_ = _openTime.Value;
        hasOpenTime = true;
      }
      this.locationChanges_ = _locationChanges;
      if (_clanResourceDelta != null) {
        this.clanResourceDelta_ = _clanResourceDelta.Value;
        hasClanResourceDelta = true;
      }
      if (_power != null) {
        this.power_ = _power.Value;
        hasPower = true;
      }
      // A null list becomes the shared empty collection. Any other list is wrapped, not copied, so
      // later changes to the caller's list show through this message.
      this.clanResourceBonus_ = _clanResourceBonus == null ? global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleBonus>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BattleBonus>(_clanResourceBonus);
    }
    /// <summary>
    /// Reads tags until the stream ends or an end-group tag appears. A tag is the field number
    /// shifted left three bits plus the wire type. For example, 8 is field 1 as a varint, 18 is
    /// field 2 length-delimited, and 82 is field 10 length-delimited.
    /// </summary>
    public PvpPointInfo(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Field numbers start at 1, so a zero tag cannot be valid and aborts the parse.
        if (tag == 0) {
          throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
        }
        if (tag == 8) {
          input.ReadInt32(out pvpPointId_);
        } else if (tag == 18) {
          characterWithClanInfo_ = input.ReadMessage<global::Sh.ServerInteraction.CharacterWithClanInfo>(global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
        } else if (tag == 26) {
          ratingDelta_ = input.ReadMessage<global::Sh.ServerInteraction.RatingDelta>(global::Sh.ServerInteraction.RatingDelta.DefaultInstance, extensionRegistry);
        } else if (tag == 34) {
          winRewards_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
        } else if (tag == 42) {
          attackPrice_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
        } else if (tag == 48) {
          // Unlike PvpPointId, the optional integers take their has-flag from the read result, so
          // an explicit 0 on the wire still counts as set.
          hasOpenTime = input.ReadInt32(out openTime_);
        } else if (tag == 58) {
          locationChanges_ = input.ReadMessage<global::Sh.ServerInteraction.CopiedLocationChanges>(global::Sh.ServerInteraction.CopiedLocationChanges.DefaultInstance, extensionRegistry);
        } else if (tag == 64) {
          hasClanResourceDelta = input.ReadInt32(out clanResourceDelta_);
        } else if (tag == 72) {
          hasPower = input.ReadInt32(out power_);
        } else if (tag == 82) {
          // Elements are parsed with BattleBonus.DefaultInstance as the prototype, and the result
          // is assigned to the list field.
          clanResourceBonus_ = input.ReadMessageArray<global::Sh.ServerInteraction.BattleBonus>(tag, global::Sh.ServerInteraction.BattleBonus.DefaultInstance, extensionRegistry);
        } else if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        } else {
          // Any other tag goes to ParseUnknownField instead of being read into a known field.
          // Examples are 10 (field 1 sent length-delimited) and any field numbered 11 or above.
          ParseUnknownField(input, extensionRegistry, tag);
        }
      }
      // If no tag 82 was seen, the field is still null at this point, so it is set to the shared
      // empty collection before the Count-based members use it.
      if (clanResourceBonus_ == null) {
        clanResourceBonus_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleBonus>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Lets the runtime create an instance by running the parsing constructor with the given stream
    /// and registry.
    /// </summary>
    public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new PvpPointInfo(input, extensionRegistry);
    }
    public static PvpPointInfo DefaultInstance {
      get { return defaultInstance; }
    }
    public override PvpPointInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    private readonly int pvpPointId_ = default(int);
    public int PvpPointId {
      get { return pvpPointId_; }
    }
    private readonly global::Sh.ServerInteraction.CharacterWithClanInfo characterWithClanInfo_ = null;
    public global::Sh.ServerInteraction.CharacterWithClanInfo CharacterWithClanInfo {
      get { return characterWithClanInfo_; }
    }
    private readonly global::Sh.ServerInteraction.RatingDelta ratingDelta_ = null;
    public global::Sh.ServerInteraction.RatingDelta RatingDelta {
      get { return ratingDelta_; }
    }
    private readonly global::Sh.Settings.Resources winRewards_ = null;
    public global::Sh.Settings.Resources WinRewards {
      get { return winRewards_; }
    }
    private readonly global::Sh.Settings.Resources attackPrice_ = null;
    public global::Sh.Settings.Resources AttackPrice {
      get { return attackPrice_; }
    }
    private readonly bool hasOpenTime;
    private readonly int openTime_ = default(int);
    public bool HasOpenTime {
      get { return hasOpenTime; }
    }
    /// <summary>
    /// Returns 0 when the field was absent. Use HasOpenTime to tell that apart from a real 0.
    /// ClanResourceDelta and Power work the same way.
    /// </summary>
    public int OpenTime {
      get { return openTime_; }
    }
    /// <summary>
    /// Presence is derived from null rather than from a stored flag. The other nested messages have
    /// no Has property.
    /// </summary>
    public bool HasLocationChanges {
      get { return locationChanges_ != null; }
    }
    private readonly global::Sh.ServerInteraction.CopiedLocationChanges locationChanges_ = null;
    public global::Sh.ServerInteraction.CopiedLocationChanges LocationChanges {
      get { return locationChanges_; }
    }
    private readonly bool hasClanResourceDelta;
    private readonly int clanResourceDelta_ = default(int);
    public bool HasClanResourceDelta {
      get { return hasClanResourceDelta; }
    }
    public int ClanResourceDelta {
      get { return clanResourceDelta_; }
    }
    private readonly bool hasPower;
    private readonly int power_ = default(int);
    public bool HasPower {
      get { return hasPower; }
    }
    public int Power {
      get { return power_; }
    }
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BattleBonus> clanResourceBonus_;
    /// <summary>
    /// True when the list has no elements, read through Count.
    /// </summary>
    public bool ClanResourceBonusNullOrEmpty {
      get { return clanResourceBonus_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BattleBonus> ClanResourceBonusList {
      get { return clanResourceBonus_; }
    }
    /// <summary>
    /// Writes fields in number order 1 to 10. Field 1 is always written, even when it is 0. Nested
    /// messages are skipped when null, and optional integers are skipped when their has-flag is
    /// false.
    /// </summary>
    public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, PvpPointId);
      if (characterWithClanInfo_ != null) {
        output.WriteMessage(2, characterWithClanInfo_);
      }
      if (ratingDelta_ != null) {
        output.WriteMessage(3, ratingDelta_);
      }
      if (winRewards_ != null) {
        output.WriteMessage(4, winRewards_);
      }
      if (attackPrice_ != null) {
        output.WriteMessage(5, attackPrice_);
      }
      if (hasOpenTime) {
        output.WriteInt32(6, openTime_);
      }
      if (locationChanges_ != null) {
        output.WriteMessage(7, locationChanges_);
      }
      if (hasClanResourceDelta) {
        output.WriteInt32(8, clanResourceDelta_);
      }
      if (hasPower) {
        output.WriteInt32(9, power_);
      }
      // An empty list writes nothing. This matches the size loop, which adds nothing when there
      // are no elements.
      if (clanResourceBonus_ != null && clanResourceBonus_.Count > 0) {
        output.WriteMessageArray(10, clanResourceBonus_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds tag and payload bytes for the same fields under the same conditions WriteTo uses. For
    /// example, PvpPointId 5 costs 2 bytes: one tag byte and one varint byte. A negative int32 such
    /// as -1 costs 11 bytes, because it is sign-extended to a ten-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, PvpPointId);
      if (characterWithClanInfo_ != null) {
        size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, characterWithClanInfo_);
      }
      if (ratingDelta_ != null) {
        size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(3, ratingDelta_);
      }
      if (winRewards_ != null) {
        size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(4, winRewards_);
      }
      if (attackPrice_ != null) {
        size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(5, attackPrice_);
      }
      if (hasOpenTime) {
        size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, openTime_);
      }
      if (locationChanges_ != null) {
        size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(7, locationChanges_);
      }
      if (hasClanResourceDelta) {
        size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(8, clanResourceDelta_);
      }
      if (hasPower) {
        size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(9, power_);
      }
      // Each element is counted with its own tag-10 header, so three bonuses add three tag bytes
      // plus each element's length prefix and body.
      if (clanResourceBonus_ != null) {
        foreach (global::Sh.ServerInteraction.BattleBonus element in clanResourceBonus_) {
          size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(10, element);
        }
      }
      return size;
    }
    /// <summary>
    /// Every instance hashes to 0. Equal messages therefore always hash equal, but all instances
    /// fall into one bucket of a hash-based collection.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares fields in number order and stops at the first difference. A nested message matches
    /// only when both sides are null, or both are non-null and Equals returns true.
    /// </summary>
    public override bool Equals(object obj) {
      PvpPointInfo other = obj as PvpPointInfo;
      if (other == null) {
        return false;
      }
      if (PvpPointId != other.PvpPointId) {
        return false;
      }
      if ((characterWithClanInfo_ == null) != (other.characterWithClanInfo_ == null)) return false;
      if (characterWithClanInfo_ != null && !characterWithClanInfo_.Equals(other.characterWithClanInfo_)) {
        return false;
      }
      if ((ratingDelta_ == null) != (other.ratingDelta_ == null)) return false;
      if (ratingDelta_ != null && !ratingDelta_.Equals(other.ratingDelta_)) {
        return false;
      }
      if ((winRewards_ == null) != (other.winRewards_ == null)) return false;
      if (winRewards_ != null && !winRewards_.Equals(other.winRewards_)) {
        return false;
      }
      if ((attackPrice_ == null) != (other.attackPrice_ == null)) return false;
      if (attackPrice_ != null && !attackPrice_.Equals(other.attackPrice_)) {
        return false;
      }
      // When neither side has an open time, the stored values are ignored. When both sides have
      // one, 0 against 7 counts as a difference.
      if (hasOpenTime != other.hasOpenTime || (hasOpenTime && !openTime_.Equals(other.openTime_))) {
        return false;
      }
      if ((locationChanges_ == null) != (other.locationChanges_ == null)) return false;
      if (locationChanges_ != null && !locationChanges_.Equals(other.locationChanges_)) {
        return false;
      }
      if (hasClanResourceDelta != other.hasClanResourceDelta || (hasClanResourceDelta && !clanResourceDelta_.Equals(other.clanResourceDelta_))) {
        return false;
      }
      if (hasPower != other.hasPower || (hasPower && !power_.Equals(other.power_))) {
        return false;
      }
      // The same collection instance on both sides, such as the shared empty one, counts as equal
      // without a walk. Otherwise the lengths are compared, then the elements in order.
      if (clanResourceBonus_ != other.clanResourceBonus_) {
        if (clanResourceBonus_.Count != other.clanResourceBonus_.Count) {
          return false;
        }
        for (int ix=0; ix < clanResourceBonus_.Count; ix++) {
          if (!clanResourceBonus_[ix].Equals(other.clanResourceBonus_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    /// <summary>
    /// The boolean passed before each value is that field's presence. It is constant true for
    /// PvpPointId and four of the nested messages.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pvpPointId", true, PvpPointId, writer);
      PrintField("characterWithClanInfo", true, characterWithClanInfo_, writer);
      PrintField("ratingDelta", true, ratingDelta_, writer);
      PrintField("winRewards", true, winRewards_, writer);
      PrintField("attackPrice", true, attackPrice_, writer);
      PrintField("openTime", hasOpenTime, openTime_, writer);
      PrintField("locationChanges", locationChanges_ != null, locationChanges_, writer);
      PrintField("clanResourceDelta", hasClanResourceDelta, clanResourceDelta_, writer);
      PrintField("power", hasPower, power_, writer);
      PrintField("clanResourceBonus", clanResourceBonus_, writer);
    }
  }
  
  /// <summary>
  /// Pair of rating changes with no optional fields. Both values are always written and compared,
  /// so a zero delta cannot be told apart from one missing on the wire.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RatingDelta : global::Google.ProtocolBuffers.GeneratedMessageLite<RatingDelta> {
    private RatingDelta() {
    }
    /// <summary>
    /// Shared instance with both deltas 0. PvpPointInfo's parser passes it as the prototype when it
    /// reads field 3.
    /// </summary>
    private static readonly RatingDelta defaultInstance = new RatingDelta(0, 0);
    static RatingDelta() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }
    public RatingDelta(int _winDelta, int _loseDelta) {
      this.winDelta_ = _winDelta;
      this.loseDelta_ = _loseDelta;
    }
    /// <summary>
    /// Tag 8 is field 1 and tag 16 is field 2, both varints. A field missing from the stream leaves
    /// its delta at 0.
    /// </summary>
    public RatingDelta(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
        }
        if (tag == 8) {
          input.ReadInt32(out winDelta_);
        } else if (tag == 16) {
          input.ReadInt32(out loseDelta_);
        } else if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        } else {
          ParseUnknownField(input, extensionRegistry, tag);
        }
      }
      input.CheckLastTagZero();
    }
    public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new RatingDelta(input, extensionRegistry);
    }
    public static RatingDelta DefaultInstance {
      get { return defaultInstance; }
    }
    public override RatingDelta DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    private readonly int winDelta_ = default(int);
    public int WinDelta {
      get { return winDelta_; }
    }
    private readonly int loseDelta_ = default(int);
    public int LoseDelta {
      get { return loseDelta_; }
    }
    public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, WinDelta);
      output.WriteInt32(2, LoseDelta);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// With WinDelta 10 and LoseDelta -5, the size is 2 + 11 = 13 bytes, because the negative value
    /// takes a ten-byte varint. The default instance costs 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, WinDelta);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, LoseDelta);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Only the two deltas need comparing, since this message has no has-flags or nested messages.
    /// </summary>
    public override bool Equals(object obj) {
      RatingDelta other = obj as RatingDelta;
      if (other == null) {
        return false;
      }
      if (WinDelta != other.WinDelta) {
        return false;
      }
      if (LoseDelta != other.LoseDelta) {
        return false;
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("winDelta", true, WinDelta, writer);
      PrintField("loseDelta", true, LoseDelta, writer);
    }
  }
  
}
