/*
 * Immutable protocol-buffer message for crusade battle changes: a next-battle index (field 2) plus
 * six repeated fields of unit states, spells and battle replays (fields 1 and 3–7). Instances come
 * from a list-taking constructor, which wraps each list read-only, or from a stream-parsing
 * constructor that dispatches on wire tags; a null or missing list becomes a cached empty
 * collection. WriteTo emits fields in number order and skips empty lists. CalcSerializedSize sums
 * per-element sizes the same way, and Equals compares every field in that order.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class  CrusadeBattleChanges : pb::GeneratedMessageLite<CrusadeBattleChanges> {
    /// <summary>
    /// Index 0 with every list null, so the constructor fills each list with the cached empty
    /// collection; this is the prototype handed to Create and to nested parsing.
    /// </summary>
    private static readonly  CrusadeBattleChanges defaultInstance = new CrusadeBattleChanges(0, null, null, null, null, null, null);
    /// <summary>
    /// The list-taking and stream-parsing constructors replace an absent list with a shared cached
    /// empty collection, so the getters and NullOrEmpty checks below can read Count directly.
    /// </summary>
    private readonly sco::ReadOnlyCollection<  CrusadeUnitState> currentOpponentUnits_;
    private readonly sco::ReadOnlyCollection<  CrusadeUnitState> activeUnits_;
    private readonly sco::ReadOnlyCollection<  CrusadeUnitState> reserveUnits_;
    private readonly sco::ReadOnlyCollection<  CrusadeSpell> activeSpells_;
    private readonly sco::ReadOnlyCollection<  CrusadeSpell> reserveSpells_;
    private readonly sco::ReadOnlyCollection<  CrusadeBattleReplay> battleReplays_;
    
    #region Constructors
    private  CrusadeBattleChanges() { 
      currentOpponentUnits_ = pb::ReadOnlyCollectionsCache.Get<  CrusadeUnitState>();
      activeUnits_ = pb::ReadOnlyCollectionsCache.Get<  CrusadeUnitState>();
      reserveUnits_ = pb::ReadOnlyCollectionsCache.Get<  CrusadeUnitState>();
      activeSpells_ = pb::ReadOnlyCollectionsCache.Get<  CrusadeSpell>();
      reserveSpells_ = pb::ReadOnlyCollectionsCache.Get<  CrusadeSpell>();
      battleReplays_ = pb::ReadOnlyCollectionsCache.Get<  CrusadeBattleReplay>();
    }
    
    /// <summary>
    /// ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to that
    /// list show through this message.
    /// </summary>
    public  CrusadeBattleChanges(int _nextBattleIndex, scg::IList<  CrusadeUnitState> _currentOpponentUnits, scg::IList<  CrusadeUnitState> _activeUnits, scg::IList<  CrusadeUnitState> _reserveUnits, scg::IList<  CrusadeSpell> _activeSpells, scg::IList<  CrusadeSpell> _reserveSpells, scg::IList<  CrusadeBattleReplay> _battleReplays) {
      this.currentOpponentUnits_ = _currentOpponentUnits == null ? pb::ReadOnlyCollectionsCache.Get<  CrusadeUnitState>() : new sco::ReadOnlyCollection<  CrusadeUnitState>(_currentOpponentUnits);
      this.nextBattleIndex_ = _nextBattleIndex;
      this.activeUnits_ = _activeUnits == null ? pb::ReadOnlyCollectionsCache.Get<  CrusadeUnitState>() : new sco::ReadOnlyCollection<  CrusadeUnitState>(_activeUnits);
      this.reserveUnits_ = _reserveUnits == null ? pb::ReadOnlyCollectionsCache.Get<  CrusadeUnitState>() : new sco::ReadOnlyCollection<  CrusadeUnitState>(_reserveUnits);
      this.activeSpells_ = _activeSpells == null ? pb::ReadOnlyCollectionsCache.Get<  CrusadeSpell>() : new sco::ReadOnlyCollection<  CrusadeSpell>(_activeSpells);
      this.reserveSpells_ = _reserveSpells == null ? pb::ReadOnlyCollectionsCache.Get<  CrusadeSpell>() : new sco::ReadOnlyCollection<  CrusadeSpell>(_reserveSpells);
      this.battleReplays_ = _battleReplays == null ? pb::ReadOnlyCollectionsCache.Get<  CrusadeBattleReplay>() : new sco::ReadOnlyCollection<  CrusadeBattleReplay>(_battleReplays);
    }
    
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type. For example, 26 = 3 &lt;&lt; 3 | 2 is
    /// field 3 as a length-delimited message, and 16 = 2 &lt;&lt; 3 | 0 is field 2 as a varint.
    /// Tags that match no case fall to the default branch and go through ParseUnknownField.
    /// </summary>
    public  CrusadeBattleChanges(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Field number 0 is never valid, so a zero tag means corrupt input.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is parsed as part of an enclosing group;
            // it returns before the empty-list fill below.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            
            break;
          }
          case 10: {
            currentOpponentUnits_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.  CrusadeUnitState.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadInt32(out nextBattleIndex_);
            break;
          }
          case 26: {
            activeUnits_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.  CrusadeUnitState.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            reserveUnits_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.  CrusadeUnitState.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            activeSpells_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.  CrusadeSpell.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            reserveSpells_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.  CrusadeSpell.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            battleReplays_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.  CrusadeBattleReplay.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Any repeated field whose tag never appeared is still null after the loop; it gets the
      // shared empty collection so consumers never see null.
      if (currentOpponentUnits_ == null) {
        currentOpponentUnits_ = pb::ReadOnlyCollectionsCache.Get<  CrusadeUnitState>();
      }
      if (activeUnits_ == null) {
        activeUnits_ = pb::ReadOnlyCollectionsCache.Get<  CrusadeUnitState>();
      }
      if (reserveUnits_ == null) {
        reserveUnits_ = pb::ReadOnlyCollectionsCache.Get<  CrusadeUnitState>();
      }
      if (activeSpells_ == null) {
        activeSpells_ = pb::ReadOnlyCollectionsCache.Get<  CrusadeSpell>();
      }
      if (reserveSpells_ == null) {
        reserveSpells_ = pb::ReadOnlyCollectionsCache.Get<  CrusadeSpell>();
      }
      if (battleReplays_ == null) {
        battleReplays_ = pb::ReadOnlyCollectionsCache.Get<  CrusadeBattleReplay>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// The comparison result is discarded; the only effect is touching the Crusade descriptor so
    /// its static setup runs before this type is used.
    /// </summary>
    static CrusadeBattleChanges() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Crusade.Descriptor, null);
    }
    /// <summary>
    /// Factory used when parsing through the default instance; it delegates to the stream
    /// constructor.
    /// </summary>
    public override  pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new  CrusadeBattleChanges(input, extensionRegistry);
    }
    
    #endregion
    #region Instance members
    public static   CrusadeBattleChanges DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override   CrusadeBattleChanges DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// The check relies on the constructors having replaced null with an empty collection, so only
    /// Count is tested.
    /// </summary>
    public bool CurrentOpponentUnitsNullOrEmpty {
      get { return currentOpponentUnits_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.  CrusadeUnitState> CurrentOpponentUnitsList {
      get { return currentOpponentUnits_; }
    }
    
    /// <summary>
    /// Field 2. It stays 0 when the stream carries no tag 16.
    /// </summary>
    private int nextBattleIndex_;
    public int NextBattleIndex {
      get { return nextBattleIndex_; }
    }
    
    public bool ActiveUnitsNullOrEmpty {
      get { return activeUnits_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.  CrusadeUnitState> ActiveUnitsList {
      get { return activeUnits_; }
    }
    
    public bool ReserveUnitsNullOrEmpty {
      get { return reserveUnits_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.  CrusadeUnitState> ReserveUnitsList {
      get { return reserveUnits_; }
    }
    
    public bool ActiveSpellsNullOrEmpty {
      get { return activeSpells_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.  CrusadeSpell> ActiveSpellsList {
      get { return activeSpells_; }
    }
    
    public bool ReserveSpellsNullOrEmpty {
      get { return reserveSpells_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.  CrusadeSpell> ReserveSpellsList {
      get { return reserveSpells_; }
    }
    
    public bool BattleReplaysNullOrEmpty {
      get { return battleReplays_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.  CrusadeBattleReplay> BattleReplaysList {
      get { return battleReplays_; }
    }
    
    /// <summary>
    /// Fields are written in ascending number order, matching CalcSerializedSize. Empty lists
    /// produce no bytes, but field 2 is always written, even when it is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (currentOpponentUnits_ != null && currentOpponentUnits_.Count > 0) {
        output.WriteMessageArray(1, currentOpponentUnits_);
      }
      output.WriteInt32(2, nextBattleIndex_);
      if (activeUnits_ != null && activeUnits_.Count > 0) {
        output.WriteMessageArray(3, activeUnits_);
      }
      if (reserveUnits_ != null && reserveUnits_.Count > 0) {
        output.WriteMessageArray(4, reserveUnits_);
      }
      if (activeSpells_ != null && activeSpells_.Count > 0) {
        output.WriteMessageArray(5, activeSpells_);
      }
      if (reserveSpells_ != null && reserveSpells_.Count > 0) {
        output.WriteMessageArray(6, reserveSpells_);
      }
      if (battleReplays_ != null && battleReplays_.Count > 0) {
        output.WriteMessageArray(7, battleReplays_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each ComputeMessageSize call counts the tag, the length prefix and the element body. For the
    /// default instance only field 2 contributes: 1 tag byte plus 1 varint byte for 0, so the total
    /// is 2. A negative index takes the full 10-byte varint form.
    /// </summary>
    private int CalcSerializedSize() {
      
      int serialized_size = 0;
      if (currentOpponentUnits_ != null) {
        foreach (CrusadeUnitState element in currentOpponentUnits_) {
          serialized_size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      serialized_size += pb::CodedOutputStream.ComputeInt32Size(2, nextBattleIndex_);
      if (activeUnits_ != null) {
        foreach (CrusadeUnitState element in activeUnits_) {
          serialized_size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (reserveUnits_ != null) {
        foreach (CrusadeUnitState element in reserveUnits_) {
          serialized_size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (activeSpells_ != null) {
        foreach (CrusadeSpell element in activeSpells_) {
          serialized_size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      if (reserveSpells_ != null) {
        foreach (CrusadeSpell element in reserveSpells_) {
          serialized_size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      if (battleReplays_ != null) {
        foreach (CrusadeBattleReplay element in battleReplays_) {
          serialized_size += pb::CodedOutputStream.ComputeMessageSize(7, element);
        }
      }
      
      return serialized_size;
    }
    /// <summary>
    /// A constant hash stays consistent with Equals, because equal messages always share a hash.
    /// The cost is that every instance collides in the same bucket of a hash table.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// The reference check returns quickly when both sides share the same collection, such as the
    /// cached empty one. Otherwise elements are compared pairwise by position, so the same elements
    /// in a different order count as unequal.
    /// </summary>
    private static bool ListsEqual<T>(sco::ReadOnlyCollection<T> left, sco::ReadOnlyCollection<T> right) {
      if (object.ReferenceEquals(left, right)) return true;
      if (left.Count != right.Count) return false;
      for (int i = 0; i < left.Count; i++) {
        if (!left[i].Equals(right[i])) return false;
      }
      return true;
    }
    
    /// <summary>
    /// Any object that is not a CrusadeBattleChanges, including null, is unequal. The remaining
    /// checks cover all seven fields and stop at the first difference.
    /// </summary>
    public override bool Equals(object obj) {
      CrusadeBattleChanges other = obj as CrusadeBattleChanges;
      if (other == null) return false;
      if (!ListsEqual(currentOpponentUnits_, other.currentOpponentUnits_)) return false;
      if (nextBattleIndex_ != other.nextBattleIndex_) return false;
      if (!ListsEqual(activeUnits_, other.activeUnits_)) return false;
      if (!ListsEqual(reserveUnits_, other.reserveUnits_)) return false;
      if (!ListsEqual(activeSpells_, other.activeSpells_)) return false;
      if (!ListsEqual(reserveSpells_, other.reserveSpells_)) return false;
      if (!ListsEqual(battleReplays_, other.battleReplays_)) return false;
      return true;
    }
    
    /// <summary>
    /// Prints fields in field-number order under their protocol field names.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("currentOpponentUnits", currentOpponentUnits_, writer);
      PrintField("nextBattleIndex", true, nextBattleIndex_, writer);
      PrintField("activeUnits", activeUnits_, writer);
      PrintField("reserveUnits", reserveUnits_, writer);
      PrintField("activeSpells", activeSpells_, writer);
      PrintField("reserveSpells", reserveSpells_, writer);
      PrintField("battleReplays", battleReplays_, writer);
    }
    #endregion
    
  }
  
  #endregion
  
}
