/*
 * Defines an immutable protocol-buffer-lite message for a clan war, holding an id, lists of points
 * and clans, and up to three optional sub-messages for the editor, in-battle and finished phases,
 * each a nested message class of the same shape. Each class is built either from values, where
 * null lists become shared empty read-only collections, or by reading tagged fields from a coded
 * input stream until the stream ends or an end-group tag appears. Writing walks the same fields in
 * field-number order and skips empty lists and null sub-messages. SerializedSize adds up the same
 * per-field sizes, so it matches what WriteTo emits. Equals compares field by field, and lists are
 * compared element by element in order.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarState : pb::GeneratedMessageLite<ClanWarState> {
    /// <summary>
    /// Shared empty message created by the static constructor with id 0 and every list and
    /// sub-message absent.
    /// </summary>
    private static readonly ClanWarState defaultInstance;
    
    /// <summary>
    /// Field 1 on the wire, read under tag 8 (varint). WriteTo emits it on every call, even when it
    /// is 0, unlike every other field here.
    /// </summary>
    private readonly long clanWarId_;
    /// <summary>
    /// Null inputs are replaced by the shared empty collection, so WriteTo, Equals and
    /// PointsNullOrEmpty use Count without a null test.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarPoint> points_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanInfo> clans_;
    /// <summary>
    /// Fields 4, 5 and 6 in the lines below; null stands for an absent sub-message, and the Has
    /// properties test exactly that.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ClanWarState.Types.ClanWarEditorState editorState_;
    private readonly global::Sh.ServerInteraction.ClanWarState.Types.ClanWarInBattleState battleState_;
    private readonly global::Sh.ServerInteraction.ClanWarState.Types.ClanWarFinishedState finishedState_;
    
    /// <summary>
    /// Leaves the id at 0 and the sub-messages null, and gives both lists the shared empty
    /// collection.
    /// </summary>
    private ClanWarState() {
      points_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarPoint>();
      clans_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanInfo>();
    }
    
    /// <summary>
    /// A non-null list is wrapped in a ReadOnlyCollection, which is a view over the caller's list
    /// rather than a copy, so later changes to that list show through this message.
    /// </summary>
    public ClanWarState(long _clanWarId, scg::IList<global::Sh.ServerInteraction.ClanWarPoint> _points, scg::IList<global::Sh.ServerInteraction.ClanInfo> _clans, global::Sh.ServerInteraction.ClanWarState.Types.ClanWarEditorState _editorState, global::Sh.ServerInteraction.ClanWarState.Types.ClanWarInBattleState _battleState, global::Sh.ServerInteraction.ClanWarState.Types.ClanWarFinishedState _finishedState) {
      clanWarId_ = _clanWarId;
      points_ = _points == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarPoint>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarPoint>(_points);
      clans_ = _clans == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanInfo>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanInfo>(_clans);
      editorState_ = _editorState;
      battleState_ = _battleState;
      finishedState_ = _finishedState;
    }
    
    /// <summary>
    /// Reads keys until ReadTag returns false. Each key is (field number &lt;&lt; 3) | wire type,
    /// so 8 is field 1 as a varint, and 18 is field 2 length-delimited; for example 50 = (6
    /// &lt;&lt; 3) | 2 is field 6.
    /// </summary>
    public ClanWarState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A key of 0 can never encode a field, so it aborts the parse with an exception.
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          // The default section comes before the numbered cases, but C# picks a section by label
          // and not by order, so it runs only for tags no case lists.
          default:
            // An end-group key closes this message when it is embedded as a group, and the
            // constructor returns at once.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Other unlisted tags go to ParseUnknownField instead of failing the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 8:
            // The value goes straight into the readonly field, which C# allows only inside a
            // constructor.
            input.ReadInt64(out clanWarId_);
            break;
          case 18:
            // Each element is parsed with ClanWarPoint.DefaultInstance as its prototype, and the
            // returned collection replaces whatever points_ held.
            points_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarPoint>(tag, global::Sh.ServerInteraction.ClanWarPoint.DefaultInstance, extensionRegistry);
            break;
          case 26:
            clans_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanInfo>(tag, global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
            break;
          case 34:
            // The sub-message's DefaultInstance is passed as the prototype to parse from.
            editorState_ = input.ReadMessage<global::Sh.ServerInteraction.ClanWarState.Types.ClanWarEditorState>(global::Sh.ServerInteraction.ClanWarState.Types.ClanWarEditorState.DefaultInstance, extensionRegistry);
            break;
          case 42:
            battleState_ = input.ReadMessage<global::Sh.ServerInteraction.ClanWarState.Types.ClanWarInBattleState>(global::Sh.ServerInteraction.ClanWarState.Types.ClanWarInBattleState.DefaultInstance, extensionRegistry);
            break;
          case 50:
            finishedState_ = input.ReadMessage<global::Sh.ServerInteraction.ClanWarState.Types.ClanWarFinishedState>(global::Sh.ServerInteraction.ClanWarState.Types.ClanWarFinishedState.DefaultInstance, extensionRegistry);
            break;
        }
      }
      // Still null only when the stream held no field-2 entries. The shared empty collection keeps
      // the Count calls elsewhere working.
      if (points_ == null) {
        points_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarPoint>();
      }
      if (clans_ == null) {
        clans_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanInfo>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Runs once, before first use of the type, and builds the default from the value constructor
    /// with nothing set.
    /// </summary>
    static ClanWarState() {
      defaultInstance = new ClanWarState(0L, null, null, null, null, null);
      // Reading ClanWars.Descriptor forces that type's static initialization before this one is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWars.Descriptor, null);
    }
    
    /// <summary>
    /// Factory the base class can call to parse a new instance; the receiver's own field values
    /// play no part in the result.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanWarState(input, extensionRegistry);
    }
    
    public static ClanWarState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanWarState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public long ClanWarId {
      get { return clanWarId_; }
    }
    
    /// <summary>
    /// Tests Count only and depends on points_ holding a collection rather than null.
    /// </summary>
    public bool PointsNullOrEmpty {
      get { return points_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarPoint> PointsList {
      get { return points_; }
    }
    
    public bool ClansNullOrEmpty {
      get { return clans_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanInfo> ClansList {
      get { return clans_; }
    }
    
    /// <summary>
    /// Presence is modelled by null, so on the default instance this and the other two Has
    /// properties are false.
    /// </summary>
    public bool HasEditorState {
      get { return editorState_ != null; }
    }
    public global::Sh.ServerInteraction.ClanWarState.Types.ClanWarEditorState EditorState {
      get { return editorState_; }
    }
    
    public bool HasBattleState {
      get { return battleState_ != null; }
    }
    public global::Sh.ServerInteraction.ClanWarState.Types.ClanWarInBattleState BattleState {
      get { return battleState_; }
    }
    
    public bool HasFinishedState {
      get { return finishedState_ != null; }
    }
    public global::Sh.ServerInteraction.ClanWarState.Types.ClanWarFinishedState FinishedState {
      get { return finishedState_; }
    }
    
    /// <summary>
    /// Emits fields in ascending number order. For example, id 7 with one point and only a battle
    /// state writes fields 1, 2 and 5.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt64(1, clanWarId_);
      // Empty lists write nothing, which matches CalcSerializedSize adding nothing for them.
      if (points_.Count > 0) {
        output.WriteMessageArray(2, points_);
      }
      if (clans_.Count > 0) {
        output.WriteMessageArray(3, clans_);
      }
      // Absent sub-messages are skipped, so the parsing constructor leaves them null when it reads
      // this output back.
      if (editorState_ != null) {
        output.WriteMessage(4, editorState_);
      }
      if (battleState_ != null) {
        output.WriteMessage(5, battleState_);
      }
      if (finishedState_ != null) {
        output.WriteMessage(6, finishedState_);
      }
    }
    
    /// <summary>
    /// Recomputed on every read, walking all nested elements each time.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each entry costs its key plus its payload. For example, ComputeInt64Size(1, 300) is 1 key
    /// byte plus 2 varint bytes, which is 3, and a point whose own size is 10 adds 1 key byte, 1
    /// length byte and 10, which is 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt64Size(1, clanWarId_);
      // Zero iterations for an empty list, which agrees with the Count > 0 guard in WriteTo.
      foreach (global::Sh.ServerInteraction.ClanWarPoint element in PointsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::Sh.ServerInteraction.ClanInfo element in ClansList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      if (editorState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, EditorState);
      }
      if (battleState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, BattleState);
      }
      if (finishedState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, FinishedState);
      }
      return size;
    }
    
    /// <summary>
    /// Every instance returns the same value, so any two objects Equals calls equal also hash
    /// equal, whatever their fields hold.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// The as cast makes a null or other-typed argument unequal. After that come the id, then each
    /// list by count and element order, then each sub-message.
    /// </summary>
    public override bool Equals(object obj) {
      ClanWarState other = obj as ClanWarState;
      if (other == null) return false;
      if (ClanWarId != other.ClanWarId) return false;
      // Counts are compared first, so the loop below never indexes past the end of the other list.
      if(points_.Count != other.points_.Count) return false;
      for (int i = 0; i < points_.Count; i++) {
        if (!points_[i].Equals(other.points_[i])) return false;
      }
      if(clans_.Count != other.clans_.Count) return false;
      for (int i = 0; i < clans_.Count; i++) {
        if (!clans_[i].Equals(other.clans_[i])) return false;
      }
      // Two nulls count as equal and one null as unequal; otherwise the nested Equals decides.
      if (editorState_ == null ? other.editorState_ != null : !editorState_.Equals(other.editorState_)) return false;
      if (battleState_ == null ? other.battleState_ != null : !battleState_.Equals(other.battleState_)) return false;
      if (finishedState_ == null ? other.finishedState_ != null : !finishedState_.Equals(other.finishedState_)) return false;
      return true;
    }
    
    /// <summary>
    /// The boolean argument tells PrintField whether the field is present. The id is always passed
    /// as present, and sub-messages only when non-null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clanWarId", true, clanWarId_, writer);
      PrintField("points", points_, writer);
      PrintField("clans", clans_, writer);
      PrintField("editorState", editorState_ != null, editorState_, writer);
      PrintField("battleState", battleState_ != null, battleState_, writer);
      PrintField("finishedState", finishedState_ != null, finishedState_, writer);
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ClanWarEditorState : pb::GeneratedMessageLite<ClanWarEditorState> {
        private static readonly ClanWarEditorState defaultInstance;
        
        private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquad> squads_;
        private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.Character> clanWarParticipants_;
        
        /// <summary>
        /// Null lists become the shared empty collection, and non-null ones are wrapped as
        /// read-only views.
        /// </summary>
        public ClanWarEditorState(scg::IList<global::Sh.ServerInteraction.ClanWarSquad> _squads, scg::IList<global::Sh.ServerInteraction.Character> _clanWarParticipants) {
          squads_ = _squads == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarSquad>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquad>(_squads);
          clanWarParticipants_ = _clanWarParticipants == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.Character>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.Character>(_clanWarParticipants);
        }
        
        /// <summary>
        /// Same key loop as the outer parser; 10 = (1 &lt;&lt; 3) | 2 and 18 = (2 &lt;&lt; 3) | 2.
        /// </summary>
        public ClanWarEditorState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 10:
                squads_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarSquad>(tag, global::Sh.ServerInteraction.ClanWarSquad.DefaultInstance, extensionRegistry);
                break;
              case 18:
                clanWarParticipants_ = input.ReadMessageArray<global::Sh.ServerInteraction.Character>(tag, global::Sh.ServerInteraction.Character.DefaultInstance, extensionRegistry);
                break;
            }
          }
          // Null here means no entries were read for that field, so the shared empty collection
          // takes its place.
          if (squads_ == null) {
            squads_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarSquad>();
          }
          if (clanWarParticipants_ == null) {
            clanWarParticipants_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.Character>();
          }
          input.CheckLastTagZero();
        }
        
        static ClanWarEditorState() {
          // Both lists are empty, so this default serializes to zero bytes.
          defaultInstance = new ClanWarEditorState(null, null);
          // Forces ClanWars' static initialization the same way as the outer class does.
          object.ReferenceEquals(global::Sh.ServerInteraction.ClanWars.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ClanWarEditorState(input, extensionRegistry);
        }
        
        public static ClanWarEditorState DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ClanWarEditorState DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public bool SquadsNullOrEmpty {
          get { return squads_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquad> SquadsList {
          get { return squads_; }
        }
        
        public bool ClanWarParticipantsNullOrEmpty {
          get { return clanWarParticipants_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.ServerInteraction.Character> ClanWarParticipantsList {
          get { return clanWarParticipants_; }
        }
        
        /// <summary>
        /// An instance with both lists empty writes nothing at all.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (squads_.Count > 0) {
            output.WriteMessageArray(1, squads_);
          }
          if (clanWarParticipants_.Count > 0) {
            output.WriteMessageArray(2, clanWarParticipants_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// For example, two squads of own sizes 5 and 8 give (1 + 1 + 5) + (1 + 1 + 8) = 17.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          foreach (global::Sh.ServerInteraction.ClanWarSquad element in SquadsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
          foreach (global::Sh.ServerInteraction.Character element in ClanWarParticipantsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          return size;
        }
        
        /// <summary>
        /// Constant for all instances, which keeps it in line with Equals.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Order-sensitive, so the same squads in a different order are not equal.
        /// </summary>
        public override bool Equals(object obj) {
          ClanWarEditorState other = obj as ClanWarEditorState;
          if (other == null) return false;
          if(squads_.Count != other.squads_.Count) return false;
          for (int i = 0; i < squads_.Count; i++) {
            if (!squads_[i].Equals(other.squads_[i])) return false;
          }
          if(clanWarParticipants_.Count != other.clanWarParticipants_.Count) return false;
          for (int i = 0; i < clanWarParticipants_.Count; i++) {
            if (!clanWarParticipants_[i].Equals(other.clanWarParticipants_[i])) return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("squads", squads_, writer);
          PrintField("clanWarParticipants", clanWarParticipants_, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ClanWarInBattleState : pb::GeneratedMessageLite<ClanWarInBattleState> {
        private static readonly ClanWarInBattleState defaultInstance;
        
        private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquad> squads_;
        private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarBattle> battles_;
        private readonly global::Sh.ServerInteraction.ClanSquadsInfo clanSquadsInfo_;
        
        /// <summary>
        /// Gives both lists the shared empty collection and leaves the info null.
        /// </summary>
        private ClanWarInBattleState() {
          squads_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarSquad>();
          battles_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarBattle>();
        }
        
        /// <summary>
        /// The parameter order, with info first and then the lists, differs from field-number
        /// order.
        /// </summary>
        public ClanWarInBattleState(global::Sh.ServerInteraction.ClanSquadsInfo _clanSquadsInfo, scg::IList<global::Sh.ServerInteraction.ClanWarSquad> _squads, scg::IList<global::Sh.ServerInteraction.ClanWarBattle> _battles) {
          squads_ = _squads == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarSquad>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquad>(_squads);
          battles_ = _battles == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarBattle>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarBattle>(_battles);
          clanSquadsInfo_ = _clanSquadsInfo;
        }
        
        /// <summary>
        /// Same key loop as the other parsers; 34 = (4 &lt;&lt; 3) | 2 carries the info
        /// sub-message.
        /// </summary>
        public ClanWarInBattleState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 10:
                squads_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarSquad>(tag, global::Sh.ServerInteraction.ClanWarSquad.DefaultInstance, extensionRegistry);
                break;
              case 18:
                battles_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarBattle>(tag, global::Sh.ServerInteraction.ClanWarBattle.DefaultInstance, extensionRegistry);
                break;
              case 34:
                clanSquadsInfo_ = input.ReadMessage<global::Sh.ServerInteraction.ClanSquadsInfo>(global::Sh.ServerInteraction.ClanSquadsInfo.DefaultInstance, extensionRegistry);
                break;
            }
          }
          // The lists get empty fallbacks, but clanSquadsInfo_ stays null when its field is
          // absent.
          if (squads_ == null) {
            squads_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarSquad>();
          }
          if (battles_ == null) {
            battles_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarBattle>();
          }
          input.CheckLastTagZero();
        }
        
        static ClanWarInBattleState() {
          // Builds the default with no squads, no battles and no info.
          defaultInstance = new ClanWarInBattleState(null, null, null);
          object.ReferenceEquals(global::Sh.ServerInteraction.ClanWars.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ClanWarInBattleState(input, extensionRegistry);
        }
        
        public static ClanWarInBattleState DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ClanWarInBattleState DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public bool SquadsNullOrEmpty {
          get { return squads_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquad> SquadsList {
          get { return squads_; }
        }
        
        public bool BattlesNullOrEmpty {
          get { return battles_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarBattle> BattlesList {
          get { return battles_; }
        }
        
        /// <summary>
        /// No Has property exists for this field, so callers test the result for null.
        /// </summary>
        public global::Sh.ServerInteraction.ClanSquadsInfo ClanSquadsInfo {
          get { return clanSquadsInfo_; }
        }
        
        /// <summary>
        /// The info is written under field number 4, matching the tag 34 the parser reads.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (squads_.Count > 0) {
            output.WriteMessageArray(1, squads_);
          }
          if (battles_.Count > 0) {
            output.WriteMessageArray(2, battles_);
          }
          if (clanSquadsInfo_ != null) {
            output.WriteMessage(4, clanSquadsInfo_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Adds a field-4 size only when the info is present, as WriteTo does.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          foreach (global::Sh.ServerInteraction.ClanWarSquad element in SquadsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
          foreach (global::Sh.ServerInteraction.ClanWarBattle element in BattlesList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          if (clanSquadsInfo_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(4, ClanSquadsInfo);
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Lists are compared by count and then in order; the info uses the same null-aware
        /// comparison as the outer class.
        /// </summary>
        public override bool Equals(object obj) {
          ClanWarInBattleState other = obj as ClanWarInBattleState;
          if (other == null) return false;
          if(squads_.Count != other.squads_.Count) return false;
          for (int i = 0; i < squads_.Count; i++) {
            if (!squads_[i].Equals(other.squads_[i])) return false;
          }
          if(battles_.Count != other.battles_.Count) return false;
          for (int i = 0; i < battles_.Count; i++) {
            if (!battles_[i].Equals(other.battles_[i])) return false;
          }
          if (clanSquadsInfo_ == null ? other.clanSquadsInfo_ != null : !clanSquadsInfo_.Equals(other.clanSquadsInfo_)) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("squads", squads_, writer);
          PrintField("battles", battles_, writer);
          PrintField("clanSquadsInfo", true, clanSquadsInfo_, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ClanWarFinishedState : pb::GeneratedMessageLite<ClanWarFinishedState> {
        private static readonly ClanWarFinishedState defaultInstance;
        
        private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarBattle> battles_;
        private readonly global::Sh.ServerInteraction.ClanWarScoresResult result_;
        /// <summary>
        /// Separate presence flag, because the int alone cannot tell an absent value from 0.
        /// </summary>
        private readonly bool hasMySquadPointId;
        private readonly int mySquadPointId_;
        
        /// <summary>
        /// Gives battles the shared empty collection and leaves the result null and the flag false.
        /// </summary>
        private ClanWarFinishedState() {
          battles_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarBattle>();
        }
        
        /// <summary>
        /// A null id leaves the flag false and the value 0. For example, passing 5 makes
        /// HasMySquadPointId true and MySquadPointId 5.
        /// </summary>
        public ClanWarFinishedState(global::Sh.ServerInteraction.ClanWarScoresResult _result, scg::IList<global::Sh.ServerInteraction.ClanWarBattle> _battles, int? _mySquadPointId) {
          battles_ = _battles == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarBattle>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarBattle>(_battles);
          result_ = _result;
          if (_mySquadPointId != null) {
            mySquadPointId_ = _mySquadPointId.Value;
            hasMySquadPointId = true;
          }
        }
        
        /// <summary>
        /// Same key loop as the other parsers.
        /// </summary>
        public ClanWarFinishedState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 10:
                battles_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarBattle>(tag, global::Sh.ServerInteraction.ClanWarBattle.DefaultInstance, extensionRegistry);
                break;
              case 18:
                result_ = input.ReadMessage<global::Sh.ServerInteraction.ClanWarScoresResult>(global::Sh.ServerInteraction.ClanWarScoresResult.DefaultInstance, extensionRegistry);
                break;
              // 24 = (3 << 3) | 0 is a varint; the flag takes the boolean that ReadInt32 returns.
              case 24:
                hasMySquadPointId = input.ReadInt32(out mySquadPointId_);
                break;
            }
          }
          // Only the list gets a fallback, so result_ stays null when field 2 is absent.
          if (battles_ == null) {
            battles_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarBattle>();
          }
          input.CheckLastTagZero();
        }
        
        /// <summary>
        /// Builds the shared default and then touches ClanWars.Descriptor as the sibling classes
        /// do.
        /// </summary>
        static ClanWarFinishedState() {
          defaultInstance = new ClanWarFinishedState(null, null, 0);
          object.ReferenceEquals(global::Sh.ServerInteraction.ClanWars.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ClanWarFinishedState(input, extensionRegistry);
        }
        
        public static ClanWarFinishedState DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ClanWarFinishedState DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public bool BattlesNullOrEmpty {
          get { return battles_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarBattle> BattlesList {
          get { return battles_; }
        }
        
        public global::Sh.ServerInteraction.ClanWarScoresResult Result {
          get { return result_; }
        }
        
        public bool HasMySquadPointId {
          get { return hasMySquadPointId; }
        }
        /// <summary>
        /// Gives 0 when the id is absent, so check HasMySquadPointId to tell absent from a real 0.
        /// </summary>
        public int MySquadPointId {
          get { return mySquadPointId_; }
        }
        
        /// <summary>
        /// Field 3 is written whenever the flag is set, even when the value is 0.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (battles_.Count > 0) {
            output.WriteMessageArray(1, battles_);
          }
          if (result_ != null) {
            output.WriteMessage(2, result_);
          }
          if (hasMySquadPointId) {
            output.WriteInt32(3, mySquadPointId_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// For example, ComputeInt32Size(3, 5) is 1 key byte plus 1 varint byte, which is 2;
        /// negative values are sign-extended and take 10 varint bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          foreach (global::Sh.ServerInteraction.ClanWarBattle element in BattlesList) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
          if (result_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, Result);
          }
          if (hasMySquadPointId) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, mySquadPointId_);
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// The flags are compared first, and the values only when both are set, so two absent ids
        /// are equal even if their stored ints differ.
        /// </summary>
        public override bool Equals(object obj) {
          ClanWarFinishedState other = obj as ClanWarFinishedState;
          if (other == null) return false;
          if(battles_.Count != other.battles_.Count) return false;
          for (int i = 0; i < battles_.Count; i++) {
            if (!battles_[i].Equals(other.battles_[i])) return false;
          }
          if (result_ == null ? other.result_ != null : !result_.Equals(other.result_)) return false;
          if (hasMySquadPointId != other.hasMySquadPointId || (hasMySquadPointId && !mySquadPointId_.Equals(other.mySquadPointId_))) return false;
          return true;
        }
        
        /// <summary>
        /// The presence flag decides whether mySquadPointId counts as set when printed.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("battles", battles_, writer);
          PrintField("result", true, result_, writer);
          PrintField("mySquadPointId", hasMySquadPointId, mySquadPointId_, writer);
        }
      }
      
    }
    #endregion
    
  }
}
