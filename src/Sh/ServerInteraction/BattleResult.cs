/*
 * Holds one battle's outcome as an immutable lite protocol-buffers message and converts it to and
 * from the wire format. An instance comes from the field-by-field constructor, from the stream
 * constructor that decodes tagged fields, or from Builder, which copies a prototype and replaces
 * only the attackers' changes list. The constructors swap a null repeated field for a cached empty
 * read-only collection, so the list properties and equality can read Count directly.
 * CalcSerializedSize and WriteTo visit fields in the same order (1, 2, 5, then 10 to 14) and leave
 * out absent messages and empty lists.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  ///* Сообщение о результате битвы, которое отправляется клиенту.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleResult : pb::GeneratedMessageLite<BattleResult> {

    /// <summary>
    /// Shared empty message built by the static constructor: every message field is null, the
    /// result is WIN and every list is empty.
    /// </summary>
    private static readonly BattleResult defaultInstance;
    
      private readonly global::Sh.ServerInteraction.BattleInitialState initialState_;
      /// <summary>
      /// The initializer runs before any constructor body, so a decoded message with no field-2 tag
      /// keeps WIN.
      /// </summary>
      private readonly global::Sh.Settings.BattleResultType result_ = global::Sh.Settings.BattleResultType.WIN;
      private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ObjectTurn> turns_;
      private readonly global::Sh.ServerInteraction.OpponentChanges attackerChangesDEPRECATED_;
      private readonly global::Sh.ServerInteraction.OpponentChanges defenderChanges_;
      private readonly global::Sh.ServerInteraction.ClientBattleStatistic stats_;
      private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth> unitsHealth_;
      /// <summary>
      /// The list that replaced the single attackerChangesDEPRECATED_ message; Builder can swap
      /// only this field.
      /// </summary>
      private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.OpponentChanges> attackersChanges_;
      /// <summary>
      /// Only sets the three lists to empty collections, so the message fields stay null and the
      /// result stays WIN.
      /// </summary>
      private BattleResult() {
        turns_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ObjectTurn>();
        unitsHealth_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>();
        attackersChanges_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.OpponentChanges>();
      }
      
      /// <summary>
      /// ReadOnlyCollection wraps the given lists without copying them, so later changes to a
      /// caller's list show through this message.
      /// </summary>
      public BattleResult(global::Sh.ServerInteraction.BattleInitialState _initialState, global::Sh.Settings.BattleResultType _result, scg::IList<global::Sh.ServerInteraction.ObjectTurn> _turns, global::Sh.ServerInteraction.OpponentChanges _attackerChangesDEPRECATED, global::Sh.ServerInteraction.OpponentChanges _defenderChanges, global::Sh.ServerInteraction.ClientBattleStatistic _stats, scg::IList<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth> _unitsHealth, scg::IList<global::Sh.ServerInteraction.OpponentChanges> _attackersChanges) {
        initialState_ = _initialState;
        result_ = _result;
        turns_ = _turns == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ObjectTurn>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ObjectTurn>(_turns);
        attackerChangesDEPRECATED_ = _attackerChangesDEPRECATED;
        defenderChanges_ = _defenderChanges;
        stats_ = _stats;
        unitsHealth_ = _unitsHealth == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>(_unitsHealth);
        attackersChanges_ = _attackersChanges == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.OpponentChanges>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.OpponentChanges>(_attackersChanges);
      }
      

    /// <summary>
    /// Runs once, before the type is first used, so DefaultInstance is always ready.
    /// </summary>
    static BattleResult() {
      defaultInstance = new BattleResult(null, global::Sh.Settings.BattleResultType.WIN, null, null, null, null, null, null);
      // Reading Battle.Descriptor makes Battle's static initialization run first; the comparison's
      // result is thrown away.
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    /// <summary>
    /// Lets the base class decode a new instance from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleResult(input, extensionRegistry);
    }

    public static BattleResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override BattleResult DefaultInstanceForType {
      get { return DefaultInstance; }
    }



    #region Reflection and WriteTo

    /// <summary>
    /// Decodes fields until ReadTag returns false. Each tag is (field number &lt;&lt; 3) | wire
    /// type, so 42 = (5 &lt;&lt; 3) | 2 means field 5, length-delimited.
    /// </summary>
    public BattleResult(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 never appears in valid wire data, so decoding stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is nested as a group; the method returns
            // straight away.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unknown tags are skipped through the base class, so data with newer fields still
            // decodes.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            initialState_ = input.ReadMessage<global::Sh.ServerInteraction.BattleInitialState>(global::Sh.ServerInteraction.BattleInitialState.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            // 16 = (2 << 3) | 0, field 2 as a varint; the read overwrites the WIN default.
            input.ReadEnum(ref result_);
            break;
          }
          case 42: {
            // Fields 5, 13 and 14 are repeated messages and are read together with their tag.
            turns_ = input.ReadMessageArray<global::Sh.ServerInteraction.ObjectTurn>(tag, global::Sh.ServerInteraction.ObjectTurn.DefaultInstance, extensionRegistry);
            break;
          }
          case 82: {
            attackerChangesDEPRECATED_ = input.ReadMessage<global::Sh.ServerInteraction.OpponentChanges>(global::Sh.ServerInteraction.OpponentChanges.DefaultInstance, extensionRegistry);
            break;
          }
          case 90: {
            defenderChanges_ = input.ReadMessage<global::Sh.ServerInteraction.OpponentChanges>(global::Sh.ServerInteraction.OpponentChanges.DefaultInstance, extensionRegistry);
            break;
          }
          case 98: {
            stats_ = input.ReadMessage<global::Sh.ServerInteraction.ClientBattleStatistic>(global::Sh.ServerInteraction.ClientBattleStatistic.DefaultInstance, extensionRegistry);
            break;
          }
          case 106: {
            unitsHealth_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>(tag, global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth.DefaultInstance, extensionRegistry);
            break;
          }
          case 114: {
            attackersChanges_ = input.ReadMessageArray<global::Sh.ServerInteraction.OpponentChanges>(tag, global::Sh.ServerInteraction.OpponentChanges.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // When a repeated field never appeared in the input, it gets the empty collection, so Count
      // can be read without a null check.
      if (turns_ == null) {
        turns_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ObjectTurn>();
      }
      if (unitsHealth_ == null) {
        unitsHealth_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>();
      }
      if (attackersChanges_ == null) {
        attackersChanges_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.OpponentChanges>();
      }
      // Checks the stream's last tag once the loop has ended.
      input.CheckLastTagZero();
    }
    

    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds each field's tagged, length-prefixed size. Field 2 is always counted, even when it
    /// holds WIN. A repeated field adds one entry per element, so an empty list adds 0, which
    /// matches WriteTo skipping it.
    /// </summary>
    private int CalcSerializedSize()
    {
        int size = 0;
          if (initialState_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, InitialState);
          }
          size += pb::CodedOutputStream.ComputeEnumSize(2, (int) this.Result);
          if (turns_ != null) {
            foreach (global::Sh.ServerInteraction.ObjectTurn element in turns_) {
              size += pb::CodedOutputStream.ComputeMessageSize(5, element);
            }
          }
          if (attackerChangesDEPRECATED_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(10, AttackerChangesDEPRECATED);
          }
          if (defenderChanges_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(11, DefenderChanges);
          }
          if (stats_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(12, Stats);
          }
          if (unitsHealth_ != null) {
            foreach (global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth element in unitsHealth_) {
              size += pb::CodedOutputStream.ComputeMessageSize(13, element);
            }
          }
          if (attackersChanges_ != null) {
            foreach (global::Sh.ServerInteraction.OpponentChanges element in attackersChanges_) {
              size += pb::CodedOutputStream.ComputeMessageSize(14, element);
            }
          }
        return size;
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The computed size is not used here.
      CalcSerializedSize();
        if (initialState_ != null) {
          output.WriteMessage(1, InitialState);
        }
        // The result is always written, even when it equals the default WIN.
        output.WriteEnum(2, (int) this.result_, this.result_);
        // Empty lists are skipped, so a decoded copy falls back to the cached empty collection.
        if ((this.turns_ != null) && (this.turns_.Count > 0)) {
          output.WriteMessageArray(5, this.turns_);
        }
        if (attackerChangesDEPRECATED_ != null) {
          output.WriteMessage(10, AttackerChangesDEPRECATED);
        }
        if (defenderChanges_ != null) {
          output.WriteMessage(11, DefenderChanges);
        }
        if (stats_ != null) {
          output.WriteMessage(12, Stats);
        }
        if ((this.unitsHealth_ != null) && (this.unitsHealth_.Count > 0)) {
          output.WriteMessageArray(13, this.unitsHealth_);
        }
        if ((this.attackersChanges_ != null) && (this.attackersChanges_.Count > 0)) {
          output.WriteMessageArray(14, this.attackersChanges_);
        }
    }

    #endregion

    public global::Sh.ServerInteraction.BattleInitialState InitialState {
      get { return initialState_; }
    }
    
    public global::Sh.Settings.BattleResultType Result {
      get { return result_; }
    }
    
    /// <summary>
    /// Checks only Count: the constructors never leave this list null.
    /// </summary>
    public bool TurnsNullOrEmpty {
      get { return turns_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ObjectTurn> TurnsList {
      get { return turns_; }
    }
    
    public bool HasAttackerChangesDEPRECATED {
      get { return attackerChangesDEPRECATED_ != null; }
    }
    public global::Sh.ServerInteraction.OpponentChanges AttackerChangesDEPRECATED {
      get { return attackerChangesDEPRECATED_; }
    }
    
    public bool HasDefenderChanges {
      get { return defenderChanges_ != null; }
    }
    public global::Sh.ServerInteraction.OpponentChanges DefenderChanges {
      get { return defenderChanges_; }
    }
    
    public bool HasStats {
      get { return stats_ != null; }
    }
    public global::Sh.ServerInteraction.ClientBattleStatistic Stats {
      get { return stats_; }
    }
    
    public bool UnitsHealthNullOrEmpty {
      get { return unitsHealth_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth> UnitsHealthList {
      get { return unitsHealth_; }
    }
    
    public bool AttackersChangesNullOrEmpty {
      get { return attackersChanges_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.OpponentChanges> AttackersChangesList {
      get { return attackersChanges_; }
    }

    /// <summary>
    /// Returns a Builder that keeps a reference to this message; the message itself never changes.
    /// </summary>
    public Builder ToBuilder() {
      return new Builder(this);
    }

    /// <summary>
    /// Copies a result so that the attacker's changes can be replaced before building again.
    /// </summary>
    public new sealed class Builder {
      private readonly BattleResult prototype_;
      /// <summary>
      /// Starts as the prototype's list and is replaced as a whole by SetAttackerChanges.
      /// </summary>
      private global::System.Collections.Generic.IList<global::Sh.ServerInteraction.OpponentChanges> attackersChanges_;

      internal Builder(BattleResult prototype) {
        prototype_ = prototype;
        attackersChanges_ = prototype.attackersChanges_;
      }

      /// <summary>
      /// The given changes become the only attacker's changes.
      /// </summary>
      public Builder SetAttackerChanges(global::Sh.ServerInteraction.OpponentChanges value) {
        // Puts a new one-element list in place of the whole list, so earlier entries, including
        // those copied from the prototype, are dropped.
        attackersChanges_ = new global::System.Collections.Generic.List<global::Sh.ServerInteraction.OpponentChanges> { value };
        return this;
      }

      /// <summary>
      /// Copies every other field from the prototype; Build can be called more than once, and each
      /// call makes a new message.
      /// </summary>
      public BattleResult Build() {
        return new BattleResult(prototype_.initialState_, prototype_.result_, prototype_.turns_, prototype_.attackerChangesDEPRECATED_,
            prototype_.defenderChanges_, prototype_.stats_, prototype_.unitsHealth_, attackersChanges_);
      }
    }
    
    /// <summary>
    /// A constant, so equal messages always share a hash code.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares message fields with their own Equals, treating two nulls as equal, and lists
    /// element by element in order; lists that differ only in order are not equal.
    /// </summary>
    public override bool Equals(object obj) {
      BattleResult other = obj as BattleResult;
      if (other == null) return false;
      
      if (initialState_ == null && other.initialState_ != null) return false;
      else if (initialState_ != null && !initialState_.Equals(other.initialState_)) return false;
      
      if (result_ != other.result_) return false;
      // Two references to the same collection, such as the shared empty one, are equal without
      // checking elements.
      if (turns_ != other.turns_) {
        if (turns_.Count != other.turns_.Count) return false;
        for (int ix=0; ix < turns_.Count; ix++)
          if (!turns_[ix].Equals(other.turns_[ix])) return false;
      }
      
      if (attackerChangesDEPRECATED_ == null && other.attackerChangesDEPRECATED_ != null) return false;
      else if (attackerChangesDEPRECATED_ != null && !attackerChangesDEPRECATED_.Equals(other.attackerChangesDEPRECATED_)) return false;
      
      if (defenderChanges_ == null && other.defenderChanges_ != null) return false;
      else if (defenderChanges_ != null && !defenderChanges_.Equals(other.defenderChanges_)) return false;
      
      if (stats_ == null && other.stats_ != null) return false;
      else if (stats_ != null && !stats_.Equals(other.stats_)) return false;
      
      if (unitsHealth_ != other.unitsHealth_) {
        if (unitsHealth_.Count != other.unitsHealth_.Count) return false;
        for (int ix=0; ix < unitsHealth_.Count; ix++)
          if (!unitsHealth_[ix].Equals(other.unitsHealth_[ix])) return false;
      }
      if (attackersChanges_ != other.attackersChanges_) {
        if (attackersChanges_.Count != other.attackersChanges_.Count) return false;
        for (int ix=0; ix < attackersChanges_.Count; ix++)
          if (!attackersChanges_[ix].Equals(other.attackersChanges_[ix])) return false;
      }
      return true;
    }

    /// <summary>
    /// initialState and result are always printed; the other single messages only when present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("initialState", true, initialState_, writer);
      PrintField("result", true, result_, writer);
      PrintField("turns", turns_, writer);
      PrintField("attackerChanges_DEPRECATED", attackerChangesDEPRECATED_ != null, attackerChangesDEPRECATED_, writer);
      PrintField("defenderChanges", defenderChanges_ != null, defenderChanges_, writer);
      PrintField("stats", stats_ != null, stats_, writer);
      PrintField("unitsHealth", unitsHealth_, writer);
      PrintField("attackersChanges", attackersChanges_, writer);
    }
  }
  #endregion
  
}
