/*
 * An immutable protocol-buffer message that holds an ordered list of AchievementEntry messages and
 * travels as an extension of BaseResponse under field number 218. An instance is built either from
 * a caller's list or by parsing a coded stream, and in both cases an absent list becomes a shared
 * empty read-only collection. WriteTo and SerializedSize both go through CalcSerializedSize, and
 * Equals compares the entries in order.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AchievementStateResponse : pb::GeneratedMessageLite<AchievementStateResponse> {
    /// <summary>
    /// The shared default is built from a null list, so it holds the cached empty collection and
    /// serializes to zero bytes.
    /// </summary>
    private static readonly AchievementStateResponse defaultInstance = new AchievementStateResponse((scg::IList<global::Sh.ServerInteraction.AchievementEntry>) null);
    static AchievementStateResponse() {
      // Reading the Descriptor property forces LocationResponses to run its static initialization;
      // the result of the comparison is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AchievementStateResponse> Cmd;
    public const int CmdFieldNumber = 218;
    public AchievementStateResponse(scg::IList<global::Sh.ServerInteraction.AchievementEntry> _achievements) {
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
      // that list show through AchievementsList.
      achievements_ = _achievements == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AchievementEntry>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.AchievementEntry>(_achievements);
    }

    public AchievementStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A tag of zero is never valid protobuf, so parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              {input.CheckLastTagZero();}
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 with wire type 2, since (1 << 3) | 2 = 10; this is the
          // length-delimited form that each embedded AchievementEntry uses.
          case 10: {
            achievements_ = input.ReadMessageArray<global::Sh.ServerInteraction.AchievementEntry>(tag, global::Sh.ServerInteraction.AchievementEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // When no field 1 was read, this keeps achievements_ non-null, which AchievementsNullOrEmpty
      // and Equals rely on.
      if (achievements_ == null) {
        achievements_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AchievementEntry>();
      }
      {input.CheckLastTagZero();}
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AchievementStateResponse(input, extensionRegistry);
    }
    public static AchievementStateResponse DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override AchievementStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.AchievementEntry> achievements_;
    public bool AchievementsNullOrEmpty {
      get { return achievements_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.AchievementEntry> AchievementsList {
      get { return achievements_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (achievements_ != null && achievements_.Count > 0) {
        output.WriteMessageArray(1, achievements_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      {
        if (achievements_ != null) {
          foreach (global::Sh.ServerInteraction.AchievementEntry element in achievements_) {
            // Each entry costs one tag byte, a varint length and its own bytes, so a 4-byte entry
            // adds 1 + 1 + 4 = 6.
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
      }
      return size;
    }

    #region Lite runtime methods
    public override int GetHashCode() {
      // Every instance hashes to 0, so any two instances that Equals calls equal also share a hash
      // code.
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      AchievementStateResponse other = obj as AchievementStateResponse;
      if (other == null) return false;
      // The same collection instance, such as the shared empty one, counts as equal without a
      // scan; otherwise the lengths are compared and then the entries, position by position.
      if (achievements_ != other.achievements_) {
        if (achievements_.Count != other.achievements_.Count) { return false; }
        for (int ix=0; ix < achievements_.Count; ix++) {
          if (!achievements_[ix].Equals(other.achievements_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("achievements", achievements_, writer);
    }
    #endregion

  }
  
}

#endregion Designer generated code
