/*
 * Keeps a read-only list of LeaderboardCounter messages and serializes it as repeated field 1. The
 * list is fixed once a constructor finishes. The list constructor wraps the caller's list. The
 * stream constructor reads tag after tag, assigns the counters when it sees tag 10, and hands
 * other tags to the base class. WriteTo and CalcSerializedSize both skip an empty list, so an
 * empty message encodes to zero bytes. The Cmd field is typed as an extension of BaseResponse with
 * field number 234.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LeaderboardCountersResponse : global::Google.ProtocolBuffers.GeneratedMessageLite<LeaderboardCountersResponse> {
    /// <summary>
    /// Passing null yields the cached empty collection, so the default message has no counters.
    /// </summary>
    private static readonly LeaderboardCountersResponse defaultInstance = new LeaderboardCountersResponse((global::System.Collections.Generic.IList<global::Sh.ServerInteraction.LeaderboardCounter>)null);
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.LeaderboardCounter> leaderboardCounters_;
    
    public const int CmdFieldNumber = 234;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.LeaderboardCountersResponse> Cmd = null;
    
    static LeaderboardCountersResponse() {
      // Reads a static member of LocationResponses, which runs that class's static initializer
      // first; the result is thrown away.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    public LeaderboardCountersResponse(global::System.Collections.Generic.IList<global::Sh.ServerInteraction.LeaderboardCounter> _leaderboardCounters) {
      if (_leaderboardCounters != null) {
        // Wraps rather than copies, so LeaderboardCountersList reflects later edits made to the
        // caller's list.
        leaderboardCounters_ = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.LeaderboardCounter>(_leaderboardCounters);
      } else {
        leaderboardCounters_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LeaderboardCounter>();
      }
    }
    
    public LeaderboardCountersResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false at end of input, which is the normal way out of the loop.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A zero tag is invalid in the wire format and aborts parsing.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              // An end-group tag finishes an embedded group, so parsing of this message stops
              // here.
              input.CheckLastTagZero();
              return;
            }
            // Unknown tags are skipped through the base class so the rest of the message still
            // parses.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Tag 10 means field 1, wire type 2 (1 << 3 | 2): length-delimited counter messages.
            leaderboardCounters_ = input.ReadMessageArray<global::Sh.ServerInteraction.LeaderboardCounter>(tag, global::Sh.ServerInteraction.LeaderboardCounter.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Without any tag 10 the field would stay null; the cached empty collection takes its place.
      if (leaderboardCounters_ == null) {
        leaderboardCounters_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LeaderboardCounter>();
      }
      input.CheckLastTagZero();
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      // Factory override that runs the parsing constructor on the given stream.
      return new LeaderboardCountersResponse(input, extensionRegistry);
    }
    
    public static LeaderboardCountersResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override LeaderboardCountersResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool LeaderboardCountersNullOrEmpty {
      // Counts entries only; this reads the field directly, so it needs a constructor to have set
      // it.
      get { return leaderboardCounters_.Count == 0;}
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.LeaderboardCounter> LeaderboardCountersList {
      get { return leaderboardCounters_; }
    }
    
    #region Serialization
    #region SerializeTo
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Counters are written only when present; an empty list encodes to nothing.
      if (leaderboardCounters_ != null && leaderboardCounters_.Count > 0) {
        output.WriteMessageArray(1, leaderboardCounters_);
      }
    }
    #endregion
    
    #region Size calculators
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // The total is recomputed on each SerializedSize call by summing one ComputeMessageSize term
      // per counter.
      if (leaderboardCounters_ != null) {
        foreach (global::Sh.ServerInteraction.LeaderboardCounter element in leaderboardCounters_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    #endregion
    
    #endregion
    
    public override int GetHashCode() {
      // Returns a constant 0 for every instance, which stays consistent with the content-based
      // Equals.
      return 0;
    }
    public override bool Equals(object obj) {
      LeaderboardCountersResponse other = obj as LeaderboardCountersResponse;
      if (other == null) {
        return false;
      }
      // If both hold the same collection object the entries are not walked; otherwise the count
      // and each positioned counter must match.
      if(!object.ReferenceEquals(leaderboardCounters_, other.leaderboardCounters_)) {
        if (leaderboardCounters_.Count != other.leaderboardCounters_.Count) {
          return false;
        }
        for (int ix=0; ix < leaderboardCounters_.Count; ix++) {
          if (!leaderboardCounters_[ix].Equals(other.leaderboardCounters_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("leaderboardCounters", leaderboardCounters_, writer);
    }
  }
  
}
