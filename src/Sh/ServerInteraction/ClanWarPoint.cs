/*
 * Holds one clan-war point as an immutable protocol-buffer lite message, built either from
 * explicit values or by decoding a coded input stream, and encoded back through WriteTo. Decoding
 * walks tags until the stream ends, stores each known field, and passes unknown ones to
 * ParseUnknownField. Repeated fields end up as read-only collections, with a shared empty one
 * standing in when none arrived. SerializedSize and WriteTo follow the same field order and
 * presence rules: the three integers and the lead message are written unconditionally, while the
 * nested messages and lists are written only when present. Equals compares every field by value.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarPoint : pb::GeneratedMessageLite<ClanWarPoint> {
    /// <summary>
    /// Seeds only the two lists with the cached empty collections; the integer, nested-message and
    /// string fields keep their default zero or null.
    /// </summary>
    private ClanWarPoint() { modifiersLIDs_ = pb::ReadOnlyCollectionsCache.Get<string>(); battleModifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>(); }
    
    /// <summary>
    /// Shared empty instance: zero integers, null nested messages and null lead message. The null
    /// checks in the main constructor turn its list arguments into the cached empty lists rather
    /// than leaving them null.
    /// </summary>
    private static readonly ClanWarPoint defaultInstance = new ClanWarPoint(0, 0, 0, (global::Sh.ServerInteraction.PointVisualSettings) null, (global::Sh.ServerInteraction.PointRestrictions) null, (global::Sh.ServerInteraction.ClanWarPointBattleState) null, (scg::IList<string>) null, (string) null, (scg::IList<global::Sh.Settings.BattleModifier>) null);

    static ClanWarPoint() {
      // Reading ClanWars.Descriptor forces that type's static initialization to run before this
      // class is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWars.Descriptor, null);
    }

    /// <summary>
    /// Each list argument is wrapped in a new ReadOnlyCollection, which views the caller's list
    /// rather than copying it, so later changes to that list show through. A null list becomes the
    /// cached empty collection.
    /// </summary>
    public ClanWarPoint(int _id, int _activityResource, int _maxSlotsCount, global::Sh.ServerInteraction.PointVisualSettings _visualSettings, global::Sh.ServerInteraction.PointRestrictions _restrictions, global::Sh.ServerInteraction.ClanWarPointBattleState _battleState, scg::IList<string> _modifiersLIDs, string _clanLeadMessage, scg::IList<global::Sh.Settings.BattleModifier> _battleModifiers) {
      id_ = _id;
      activityResource_ = _activityResource;
      maxSlotsCount_ = _maxSlotsCount;
      visualSettings_ = _visualSettings;
      restrictions_ = _restrictions;
      battleState_ = _battleState;
      modifiersLIDs_ = _modifiersLIDs == null ? pb::ReadOnlyCollectionsCache.Get<string>() : new sco::ReadOnlyCollection<string> (_modifiersLIDs);
      clanLeadMessage_ = _clanLeadMessage;
      battleModifiers_ = _battleModifiers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>() : new sco::ReadOnlyCollection<global::Sh.Settings.BattleModifier> (_battleModifiers);
    }
    
    public static ClanWarPoint DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanWarPoint DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {return new ClanWarPoint(input, extensionRegistry);}
    
    #region Constructors
    public ClanWarPoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag is the field number shifted left three bits plus the wire type. So 8, 16 and 24
      // are fields 1 to 3 as varints, and 34 through 74 are fields 4 to 9 as length-delimited
      // data. A later occurrence of a field overwrites what an earlier one stored.
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0:
            // A zero tag is never valid on the wire, so decoding stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              // An end-group tag ends this message inside an enclosing group. Returning here skips
              // the empty-list fallbacks below, so on this path only the list fields can stay
              // null, which the NullOrEmpty properties and the list checks in WriteTo allow for.
              input.CheckLastTagZero();
              return;
            }
            // Unknown field numbers are handed to the base class instead of being rejected, so
            // extra fields do not stop the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out activityResource_);
            break;
          }
          case 24: {
            input.ReadInt32(out maxSlotsCount_);
            break;
          }
          case 34: {
            // Nested messages are decoded with the type's default instance as the prototype.
            visualSettings_ = input.ReadMessage<global::Sh.ServerInteraction.PointVisualSettings>(global::Sh.ServerInteraction.PointVisualSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            restrictions_ = input.ReadMessage<global::Sh.ServerInteraction.PointRestrictions>(global::Sh.ServerInteraction.PointRestrictions.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            battleState_ = input.ReadMessage<global::Sh.ServerInteraction.ClanWarPointBattleState>(global::Sh.ServerInteraction.ClanWarPointBattleState.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            // Reads the repeated string field starting at this tag and replaces any list stored
            // before.
            modifiersLIDs_ = input.ReadStringArray(tag);
            break;
          }
          case 66: {
            input.ReadString(out clanLeadMessage_);
            break;
          }
          case 74: {
            battleModifiers_ = input.ReadMessageArray<global::Sh.Settings.BattleModifier>(tag, global::Sh.Settings.BattleModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Fields that never appeared leave the lists null, so they are swapped for the shared empty
      // collection to match the other constructors.
      if (modifiersLIDs_ == null) {
        modifiersLIDs_ = pb::ReadOnlyCollectionsCache.Get<string>();
      }
      if (battleModifiers_ == null) {
        battleModifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>();
      }
      // Confirms the last tag read was zero, meaning the stream was read to its end rather than
      // stopped at an end-group marker.
      input.CheckLastTagZero();
    }
    #endregion

    #region Fields
    private readonly int id_;
    private readonly int activityResource_;
    private readonly int maxSlotsCount_;
    private readonly global::Sh.ServerInteraction.PointVisualSettings visualSettings_;
    private readonly global::Sh.ServerInteraction.PointRestrictions restrictions_;
    private readonly global::Sh.ServerInteraction.ClanWarPointBattleState battleState_;
    private readonly sco::ReadOnlyCollection<string> modifiersLIDs_;
    private readonly string clanLeadMessage_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.BattleModifier> battleModifiers_;
    #endregion

    #region Properties
    
    public int Id {
      get { return id_; }
    }
    
    public int ActivityResource
    {
      get { return activityResource_; }
    }
    
    public int MaxSlotsCount
    {
      get { return maxSlotsCount_; }
    }
    
    public global::Sh.ServerInteraction.PointVisualSettings VisualSettings
    {
      get { return visualSettings_; }
    }
    
    public global::Sh.ServerInteraction.PointRestrictions Restrictions
    {
      get { return restrictions_; }
    }
    
    /// <summary>
    /// A battle state is optional; null means none was set or decoded.
    /// </summary>
    public bool HasBattleState {
      get { return battleState_ != null; }
    }
    public global::Sh.ServerInteraction.ClanWarPointBattleState BattleState {
      get { return battleState_; }
    }
    
    /// <summary>
    /// Also true when the list is null, which only the end-group return path of the decoding
    /// constructor can leave behind.
    /// </summary>
    public bool ModifiersLIDsNullOrEmpty
    {
      get { return (modifiersLIDs_ == null || modifiersLIDs_.Count == 0); }
    }
    
    public sco::ReadOnlyCollection<string> ModifiersLIDsList {
      get { return modifiersLIDs_; }
    }
    
    public string ClanLeadMessage
    {
      get { return clanLeadMessage_; }
    }
    
    public bool BattleModifiersNullOrEmpty
    {
      get { return (battleModifiers_ == null || battleModifiers_.Count == 0); }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.BattleModifier> BattleModifiersList {
      get { return battleModifiers_; }
    }

    #endregion
    /// <summary>
    /// Writes fields in number order. Fields 1, 2, 3 and 8 are always emitted, even at their
    /// defaults, while nested messages are skipped when null and lists when empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(2, activityResource_);
      output.WriteInt32(3, maxSlotsCount_);
      if (visualSettings_ != null) {
        output.WriteMessage(4, visualSettings_);
      }
      if (restrictions_ != null) {
        output.WriteMessage(5, restrictions_);
      }
      if (battleState_ != null) {
        output.WriteMessage(6, battleState_);
      }
      if (modifiersLIDs_ != null && modifiersLIDs_.Count > 0) {
        output.WriteStringArray(7, modifiersLIDs_);
      }

      output.WriteString(8, clanLeadMessage_);
      if (battleModifiers_ != null && battleModifiers_.Count > 0) {
        output.WriteMessageArray(9, battleModifiers_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums tag-plus-payload sizes in the same order and with the same presence rules as WriteTo.
    /// For example, an id of 0 costs 2 bytes, one tag byte and one value byte, while a negative
    /// int32 takes ten value bytes as a sign-extended varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, activityResource_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, maxSlotsCount_);
      if (visualSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, visualSettings_);
      }
      if (restrictions_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, restrictions_);
      }
      if (battleState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, battleState_);
      }
      {
        // Each repeated string costs its length prefix plus its UTF-8 bytes, plus a one-byte tag
        // because field 7's tag, 58, fits in one byte. For ["ab", "c"] that is 3 + 2 = 5 data
        // bytes plus 2 tag bytes, 7 in all.
        int dataSize = 0;
        foreach (string element in ModifiersLIDsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * modifiersLIDs_.Count;
      }
      size += pb::CodedOutputStream.ComputeStringSize(8, clanLeadMessage_);
      // Each modifier is sized as its own tagged, length-prefixed message, matching one record per
      // element in WriteTo.
      if (battleModifiers_ != null) {
        foreach (global::Sh.Settings.BattleModifier element in battleModifiers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(9, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      // Every instance hashes to 0. This stays consistent with Equals but puts all instances in
      // one bucket of a hash-based collection, leaving Equals to tell them apart.
      return 0;
    }

    public override bool Equals(object obj) {
      ClanWarPoint other = obj as ClanWarPoint;
      if (other == null)
        return false;
      
      if (id_ != other.id_) return false;
      if (activityResource_ != other.activityResource_) return false;
      if (maxSlotsCount_ != other.maxSlotsCount_) return false;
      if ((visualSettings_ == null && other.visualSettings_ != null) || (visualSettings_ != null && !visualSettings_.Equals(other.visualSettings_))) return false;
      if ((restrictions_ == null && other.restrictions_ != null) || (restrictions_ != null && !restrictions_.Equals(other.restrictions_))) return false;
      if ((battleState_ == null && other.battleState_ != null) || (battleState_ != null && !battleState_.Equals(other.battleState_))) return false;
      // Lists are compared element by element unless both fields hold the same collection object,
      // as the shared empty collection does for two empty lists.
      if(modifiersLIDs_ != other.modifiersLIDs_) {
        if(modifiersLIDs_.Count != other.modifiersLIDs_.Count) {
          return false;
        }
        for(int ix=0; ix < modifiersLIDs_.Count; ix++) {
          // String != compares contents in C#, not references.
          if(modifiersLIDs_[ix] != other.modifiersLIDs_[ix]) {
            return false;
          }
        }
      }
      if (clanLeadMessage_ != other.clanLeadMessage_) return false;
      if(battleModifiers_ != other.battleModifiers_) {
        if(battleModifiers_.Count != other.battleModifiers_.Count) {
          return false;
        }
        for(int ix=0; ix < battleModifiers_.Count; ix++) {
          // Modifiers are compared in order through their own Equals.
          if(!battleModifiers_[ix].Equals(other.battleModifiers_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("activityResource", true, activityResource_, writer);
      PrintField("maxSlotsCount", true, maxSlotsCount_, writer);
      PrintField("visualSettings", true, visualSettings_, writer);
      PrintField("restrictions", true, restrictions_, writer);
      // Battle state is printed only when present, while the other single fields pass true. Lists
      // use the overload that takes the collection alone.
      PrintField("battleState", HasBattleState, battleState_, writer);
      PrintField("modifiersLIDs", modifiersLIDs_, writer);
      PrintField("clanLeadMessage", true, clanLeadMessage_, writer);
      PrintField("battleModifiers", battleModifiers_, writer);
    }
  }
  
}
