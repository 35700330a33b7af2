/*
 * Holds an immutable protobuf-lite message that reports, for one point of a clan war, the squads
 * each clan has there: a war id, a point id, and a list of per-clan entries. Each entry pairs a
 * clan id with a list of ClanWarSquadUnits. A message is built either from values or by the stream
 * constructor, which reads tagged fields until input ends. After that nothing changes: every field
 * is readonly and the lists are exposed as ReadOnlyCollection. WriteTo and CalcSerializedSize walk
 * the same fields, in ascending field number and under the same conditions, so the reported size
 * matches the bytes written; the nested SquadsForClan repeats this pattern one level down.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using scm = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarSquadUnitsInPointResponse : Google.ProtocolBuffers.GeneratedMessageLite<ClanWarSquadUnitsInPointResponse> {
    /// <summary>
    /// Shared empty message with zero war and point ids; passing null for the list makes the
    /// constructor substitute the cached empty collection.
    /// </summary>
    private static readonly ClanWarSquadUnitsInPointResponse defaultInstance = new ClanWarSquadUnitsInPointResponse(0, 0, null);
    
    /// <summary>Field number for the "cmd" extension.</summary>
    public const int CmdFieldNumber = 707;
    /// <summary>
    /// Extension slot on BaseResponse that carries this message under field number 707; it has no
    /// initializer here, so it is null until assigned.
    /// </summary>
    public static Google.ProtocolBuffers.GeneratedExtensionLite<BaseResponse, global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse> Cmd;
    
    private ClanWarSquadUnitsInPointResponse() { 
      squadForClan_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse.Types.SquadsForClan>();
    }
    
    /// <summary>
    /// A null list becomes the shared empty collection, while a supplied list is wrapped rather
    /// than copied, so later changes to the caller's list show through SquadForClanList.
    /// </summary>
    public ClanWarSquadUnitsInPointResponse(long _clanWarId, int _pointId, scg::IList<global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse.Types.SquadsForClan> _squadForClan) {
      clanWarId_ = _clanWarId;
      pointId_ = _pointId;
      squadForClan_ = null == _squadForClan ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse.Types.SquadsForClan>() : new scm::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse.Types.SquadsForClan>(_squadForClan);
    }

    public ClanWarSquadUnitsInPointResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag is the field number shifted left three bits plus a wire type, so 8 is field 1 as
      // varint, 16 is field 2 as varint and 26 is field 3 length-delimited ((3 << 3) | 2).
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            // An end-group tag means this message was read as a group and its end has been
            // reached, so the constructor returns at once.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields with numbers this message does not declare go to ParseUnknownField instead of
            // failing the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt64(out clanWarId_);
            break;
          }
          case 16: {
            input.ReadInt32(out pointId_);
            break;
          }
          case 26: {
            // Parses the nested entries for field 3 with SquadsForClan.DefaultInstance as the
            // prototype and stores the result in the list field.
            squadForClan_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse.Types.SquadsForClan>(tag, global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse.Types.SquadsForClan.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // When field 3 never appeared, the list falls back to the shared empty collection, so
      // Count-based checks see zero instead of null.
      if (squadForClan_ == null) squadForClan_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse.Types.SquadsForClan>();
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading ClanWarsResponses.Descriptor runs that class's static initialization before this
    /// type is first used; the comparison result is discarded.
    /// </summary>
    static ClanWarSquadUnitsInPointResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {return new ClanWarSquadUnitsInPointResponse(input, extensionRegistry);}
    public static ClanWarSquadUnitsInPointResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanWarSquadUnitsInPointResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public long ClanWarId {
      get { return clanWarId_; }
    }
    private readonly long clanWarId_;
    
    public int PointId {
      get { return pointId_; }
    }
    private readonly int pointId_;

    /// <summary>
    /// Checks only Count, so it depends on a constructor having set the list field.
    /// </summary>
    public bool SquadForClanNullOrEmpty {
      get { return squadForClan_.Count == 0; }
    }
    private readonly scm::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse.Types.SquadsForClan> squadForClan_;
    public scm::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse.Types.SquadsForClan> SquadForClanList {
      get { return squadForClan_; }
    }

    /// <summary>
    /// Both ids are always written, even when zero; field 3 is omitted entirely for an empty list.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt64(1, clanWarId_);
      output.WriteInt32(2, pointId_);
      if (squadForClan_ != null && squadForClan_.Count > 0) {
        output.WriteMessageArray(3, squadForClan_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds tag plus value bytes for each field. For example, war id 0 and point id 5 cost 2 bytes
    /// each, and one nested entry of 20 bytes adds a tag byte, a one-byte length and the 20 bytes,
    /// giving 26 in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt64Size(1, clanWarId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, pointId_);
      if (squadForClan_ != null) {
        foreach (global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse.Types.SquadsForClan element in squadForClan_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// Every instance returns the same hash, so equal messages always share one and hashed
    /// collections rely on Equals to tell messages apart.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares the ids first. The same list reference counts as equal without a scan; otherwise
    /// the counts must match and the entries are compared pairwise in order.
    /// </summary>
    public override bool Equals(object obj) {
      ClanWarSquadUnitsInPointResponse other = obj as ClanWarSquadUnitsInPointResponse;
      if (other == null) return false;
      if (clanWarId_ != other.clanWarId_) return false;
      if (pointId_ != other.pointId_) return false;
      if (squadForClan_ != other.squadForClan_) {
        if (squadForClan_.Count != other.squadForClan_.Count) return false;
        for (int i = 0; i < squadForClan_.Count; ++i) {
          if (!squadForClan_[i].Equals(other.squadForClan_[i])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clanWarId", true, clanWarId_, writer);
      PrintField("pointId", true, pointId_, writer);
      PrintField("squadForClan", squadForClan_, writer);
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SquadsForClan : Google.ProtocolBuffers.GeneratedMessageLite<SquadsForClan> {
        private static readonly SquadsForClan defaultInstance = new SquadsForClan(0, null);
        
        private SquadsForClan() { 
          squads_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarSquadUnits>();
        }
        
        /// <summary>
        /// Null squads become the cached empty collection; a supplied list is wrapped without
        /// copying.
        /// </summary>
        public SquadsForClan(int _clanId, scg::IList<global::Sh.ServerInteraction.ClanWarSquadUnits> _squads) {
          clanId_ = _clanId;
          squads_ = null == _squads ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarSquadUnits>() : new scm::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquadUnits>(_squads);
        }

        public SquadsForClan(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          // Here 8 is field 1 as varint and 18 is field 2 length-delimited ((2 << 3) | 2).
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadInt32(out clanId_);
                break;
              }
              case 18: {
                squads_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarSquadUnits>(tag, global::Sh.ServerInteraction.ClanWarSquadUnits.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          // An absent field 2 leaves the squads list as the shared empty collection rather than
          // null.
          if (squads_ == null) squads_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarSquadUnits>();
          input.CheckLastTagZero();
        }
        
        static SquadsForClan() {
          object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsResponses.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {return new SquadsForClan(input, extensionRegistry);}
        public static SquadsForClan DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override SquadsForClan DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int ClanId {
          get { return clanId_; }
        }
        private readonly int clanId_;
        
        public bool SquadsNullOrEmpty {
          get { return squads_.Count == 0; }
        }
        private readonly scm::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquadUnits> squads_;
        public scm::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquadUnits> SquadsList {
          get { return squads_; }
        }

        /// <summary>
        /// The clan id is always written. Field 2 is skipped for an empty list, which matches
        /// CalcSerializedSize adding nothing for zero elements.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, clanId_);
          if (squads_ != null && squads_.Count > 0) {
            output.WriteMessageArray(2, squads_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, clanId_);
          if (squads_ != null) {
            foreach (global::Sh.ServerInteraction.ClanWarSquadUnits element in squads_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Clan ids must match; squad lists match either by reference or by equal count and
        /// pairwise-equal entries.
        /// </summary>
        public override bool Equals(object obj) {
          SquadsForClan other = obj as SquadsForClan;
          if (other == null) return false;
          if (clanId_ != other.clanId_) return false;
          if (squads_ != other.squads_) {
            if (squads_.Count != other.squads_.Count) return false;
            for (int i = 0; i < squads_.Count; ++i) {
              if (!squads_[i].Equals(other.squads_[i])) return false;
            }
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("clanId", true, clanId_, writer);
          PrintField("squads", squads_, writer);
        }
      }
      
    }
    #endregion
    
  }
  
}
