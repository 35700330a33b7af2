/*
 * Defines two replies that convert to and from the protobuf wire format. VotingsResponse holds an
 * ordered, read-only list of VotingView entries, and FestivalPointInfoResponse wraps one
 * FestivalPoint. VotingView, nested under VotingsResponse.Types, holds an id, a start time and an
 * optional result. A separate flag tracks whether the result is present, so a result of 0 can be
 * told apart from no result. The outer list is parsed from tag 10 and written as field 1 only when
 * it has elements, while each VotingView parses and writes its own three fields with the same tag
 * loop and presence rules.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class VotingsResponse : pb::GeneratedMessageLite<VotingsResponse> {

    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.VotingsResponse.Types.VotingView> votings_;
    /// <summary>
    /// Field number 527 for carrying VotingsResponse as a BaseResponse extension through Cmd.
    /// </summary>
    public const int CmdFieldNumber = 527;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.VotingsResponse> Cmd;
    /// <summary>
    /// The default instance holds the cached empty voting list.
    /// </summary>
    private static readonly VotingsResponse defaultInstance = new VotingsResponse(null);
    public VotingsResponse(scg::IList<global::Sh.ServerInteraction.VotingsResponse.Types.VotingView> _votings) {
      // A non-null list is wrapped rather than copied, so later changes through the caller's list
      // show in VotingsList.
      votings_ = _votings == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.VotingsResponse.Types.VotingView>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.VotingsResponse.Types.VotingView>(_votings);
    }

    public VotingsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: {
          // Tag 0 is invalid in protobuf and aborts parsing.
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag closes this message when it is embedded as a group.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        case 10: {
          // Tag 10 is length-delimited field 1. Each occurrence replaces votings_ with the
          // collection ReadMessageArray returns, with VotingView.DefaultInstance as element
          // prototype.
          votings_ = input.ReadMessageArray<global::Sh.ServerInteraction.VotingsResponse.Types.VotingView>(tag, global::Sh.ServerInteraction.VotingsResponse.Types.VotingView.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      // If no tag 10 was read, votings_ is still null; the empty collection lets
      // VotingsNullOrEmpty and Equals read Count.
      if (votings_ == null) {
        votings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.VotingsResponse.Types.VotingView>();
      }
      input.CheckLastTagZero();
    }
    static VotingsResponse() {
      // Reading LocationResponses.Descriptor forces that type's static initialization before this
      // type is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    #region Rest of Message definition...
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new VotingsResponse(input, extensionRegistry);
    }

    public static VotingsResponse DefaultInstance {
      get { return defaultInstance; } 
    }

    public override VotingsResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One voting entry, parsed and written as its own message inside the list.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class VotingView : pb::GeneratedMessageLite<VotingView> {
        private VotingView() {}
        private readonly int id_;
        private readonly int startTime_;
        /// <summary>
        /// result_ alone cannot show absence, because its unset value is 0, so hasResult records
        /// whether a result was given.
        /// </summary>
        private readonly bool hasResult;
        private readonly int result_;
        /// <summary>
        /// The default entry is built with a result of 0 rather than null, so its HasResult is true
        /// and it writes field 3.
        /// </summary>
        private static readonly VotingView defaultInstance = new VotingView(0, 0, (int?)0);
        /// <summary>
        /// A null _result leaves hasResult false and result_ at 0. Any value, including 0, sets the
        /// flag.
        /// </summary>
        public VotingView(int _id, int _startTime, int? _result) {
          id_ = _id;
          startTime_ = _startTime;
          if (_result != null) {
            result_ = _result.Value;
            hasResult = true;
          }
        }

        /// <summary>
        /// Tags 8, 16 and 24 are varint fields 1, 2 and 3; for example, (3 &lt;&lt; 3) | 0 = 24.
        /// </summary>
        public VotingView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            case 8: {
              input.ReadInt32(out id_);
              break;
            }
            case 16: {
              input.ReadInt32(out startTime_);
              break;
            }
            case 24: {
              // hasResult comes from ReadInt32's return value rather than from result_, so a zero
              // result is not by itself treated as absent.
              hasResult = input.ReadInt32(out result_);
              break;
            }
          }
          }
          input.CheckLastTagZero();
        }
        static VotingView() {
          // The nested type has its own static constructor, so it also forces LocationResponses'
          // initialization when used first.
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        #region Rest of Message definition...
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new VotingView(input, extensionRegistry);
        }

        public static VotingView DefaultInstance {
          get { return defaultInstance; } 
        }

        public override VotingView DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int Id {
          get { return id_; }
        }
        public int StartTime {
          get { return startTime_; }
        }
        public bool HasResult {
          get { return hasResult; }
        }
        /// <summary>
        /// Returns 0 when HasResult is false, so check HasResult first to tell the cases apart.
        /// </summary>
        public int Result {
          get { return result_; }
        }
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, id_);
          output.WriteInt32(2, startTime_);
          // Field 3 is written only when present, while id and start time are written even at 0.
          if (hasResult) {
            output.WriteInt32(3, result_);
          }
        }

        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }

        private int CalcSerializedSize() {
          int serialized = 0;
          // For example, id 12, startTime 100 and result 2 give 2 + 2 + 2 = 6 bytes, and 4 bytes
          // without a result; a negative value takes 11 bytes.
          serialized += pb::CodedOutputStream.ComputeInt32Size(1, id_);
          serialized += pb::CodedOutputStream.ComputeInt32Size(2, startTime_);
          if (hasResult) {
            serialized += pb::CodedOutputStream.ComputeInt32Size(3, result_);
          }
          
          return serialized;
        }

        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          VotingView other = obj as VotingView;
          if (other == null) return false;
          if (id_ != other.id_) return false;
          if (startTime_ != other.startTime_) return false;
          // The presence flags must match, and results are compared only when both are present, so
          // two entries without a result are equal whatever result_ holds.
          if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("id", true, id_, writer);
          PrintField("startTime", true, startTime_, writer);
          // The result is printed only when hasResult is set; id and startTime are always printed.
          PrintField("result", hasResult, result_, writer);
        }
        #endregion
      }

    }
    #endregion
    public bool VotingsNullOrEmpty {
      get { return votings_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.VotingsResponse.Types.VotingView> VotingsList {
      get { return votings_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The list is written only when it has elements, so an empty reply produces no bytes.
      if (votings_ != null && votings_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.VotingsResponse.Types.VotingView>(1, votings_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int serialized = 0;
      if (votings_ != null) {
      foreach (global::Sh.ServerInteraction.VotingsResponse.Types.VotingView element in votings_) {
        // Each VotingView adds a tag byte, a length varint and its own size, so the 6-byte entry
        // above adds 8.
        serialized += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      }
      
      return serialized;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      VotingsResponse other = obj as VotingsResponse;
      if (other == null) return false;
      {
        // Identical instances are equal at once. Otherwise the lengths must match and each entry
        // must equal the one at the same index, so order matters.
        if (votings_ != other.votings_) {
          if (votings_.Count != other.votings_.Count) {
            return false;
          }
          for (int ix = 0; ix < votings_.Count; ix++) {
            if (!votings_[ix].Equals(other.votings_[ix])) {
              return false;
            }
          }
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("votings", votings_, writer);
    }
    #endregion


  }

  /// <summary>
  /// A reply wrapping one FestivalPoint as field 1, which is written only when it is set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalPointInfoResponse : pb::GeneratedMessageLite<FestivalPointInfoResponse> {
    private FestivalPointInfoResponse() {}
    private readonly global::Sh.ServerInteraction.FestivalPoint point_;
    /// <summary>
    /// Field number 528 for carrying FestivalPointInfoResponse as a BaseResponse extension through
    /// Cmd.
    /// </summary>
    public const int CmdFieldNumber = 528;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.FestivalPointInfoResponse> Cmd;
    /// <summary>
    /// The default instance has no point, so Point is null on it and it serializes to zero bytes.
    /// </summary>
    private static readonly FestivalPointInfoResponse defaultInstance = new FestivalPointInfoResponse(null);
    public FestivalPointInfoResponse(global::Sh.ServerInteraction.FestivalPoint _point) {
      point_ = _point;
    }

    public FestivalPointInfoResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: {
          // Tag 0 cannot appear in valid input.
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
          // Tag 10 is length-delimited field 1. A repeated occurrence replaces point_ with the
          // later FestivalPoint, using FestivalPoint.DefaultInstance as prototype.
          point_ = input.ReadMessage<global::Sh.ServerInteraction.FestivalPoint>(global::Sh.ServerInteraction.FestivalPoint.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      input.CheckLastTagZero();
    }
    static FestivalPointInfoResponse() {
      // Reading LocationResponses.Descriptor runs that type's static initialization first.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    #region Rest of Message definition...
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FestivalPointInfoResponse(input, extensionRegistry);
    }

    public static FestivalPointInfoResponse DefaultInstance {
      get { return defaultInstance; } 
    }

    public override FestivalPointInfoResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.ServerInteraction.FestivalPoint Point {
      get { return point_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (point_ != null) {
        output.WriteMessage(1, point_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int serialized = 0;
      if (point_ != null) {
        // A present point adds a tag byte, a length varint and its own size; a null point adds
        // nothing, matching WriteTo.
        serialized += pb::CodedOutputStream.ComputeMessageSize(1, point_);
      }
      
      return serialized;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      FestivalPointInfoResponse other = obj as FestivalPointInfoResponse;
      if (other == null) return false;
      // Two null points are equal, and a null point never equals a set one; otherwise
      // FestivalPoint.Equals decides.
      if ((point_ == null && other.point_ != null) || (point_ != null && !point_.Equals(other.point_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("point", true, point_, writer);
    }
    #endregion
  }
  #endregion 


}

#endregion Designer generated code
