// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  /// <summary>
  /// A workshop room: the craft element it makes, the running portion of work, and whether it is done.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class WorkshopRoomEntry : pb::GeneratedMessageLite<WorkshopRoomEntry> {
    /// <summary>
    /// Every argument is null here, so all three Has flags are false, CraftElementId is 0,
    /// CraftPortion is null and Completed is false.
    /// </summary>
    private static readonly WorkshopRoomEntry defaultInstance = new WorkshopRoomEntry(null, null, null);

    /// <summary>
    /// Each optional scalar pairs a Has flag with its value, so a stored 0 or false can be told
    /// apart from an absent field. The portion's flag instead follows whether the message reference
    /// is non-null.
    /// </summary>
    private readonly bool hasCraftElementId;
    private readonly int craftElementId_;
    private readonly bool hasCraftPortion;
    private readonly global::Sh.ServerInteraction.RoomProcessPortion craftPortion_;
    private readonly bool hasCompleted;
    private readonly bool completed_;

    private WorkshopRoomEntry() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public WorkshopRoomEntry(int? _craftElementId = null, global::Sh.ServerInteraction.RoomProcessPortion _craftPortion = null, bool? _completed = null) {
      if (_craftElementId != null) {
        craftElementId_ = _craftElementId.Value;
        hasCraftElementId = true;
      }
      craftPortion_ = _craftPortion;
      // Presence of the portion depends only on the reference, so passing null is the only way to
      // mark it absent.
      hasCraftPortion = _craftPortion != null;
      if (_completed != null) {
        completed_ = _completed.Value;
        hasCompleted = true;
      }
    }

    /// <summary>
    /// Fields are read until the stream reports no more tags. Each case is a wire tag, which is the
    /// field number times eight plus the wire type: 8 is field 1 as a varint, 18 is field 2
    /// length-delimited, and 24 is field 3 as a varint.
    /// </summary>
    public WorkshopRoomEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Field number 0 is never valid, so a zero tag stops parsing with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it was read as a group, so parsing returns
            // here.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag, including a field this class does not know, goes to the inherited
            // ParseUnknownField instead of failing.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // The Has flag takes the result of ReadInt32, so it is set only when the read reports
            // success.
            hasCraftElementId = input.ReadInt32(out craftElementId_);
            break;
          }
          case 18: {
            // If field 2 appears more than once, each occurrence replaces the previous message, so
            // the last one wins.
            craftPortion_ = input.ReadMessage<global::Sh.ServerInteraction.RoomProcessPortion>(global::Sh.ServerInteraction.RoomProcessPortion.DefaultInstance, extensionRegistry);
            hasCraftPortion = true;
            break;
          }
          case 24: {
            // As with field 1, the flag takes the result of ReadBool.
            hasCompleted = input.ReadBool(out completed_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// This is the field number under which this message rides as an extension of RoomEntry through
    /// Ext.
    /// </summary>
    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry, global::Sh.ServerInteraction.WorkshopRoomEntry> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new WorkshopRoomEntry(input, extensionRegistry);
    }

    public static WorkshopRoomEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override WorkshopRoomEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CraftElementIdFieldNumber = 1;
    public bool HasCraftElementId {
      get { return hasCraftElementId; }
    }
    public int CraftElementId {
      get { return craftElementId_; }
    }

    public const int CraftPortionFieldNumber = 2;
    public bool HasCraftPortion {
      get { return hasCraftPortion; }
    }
    public global::Sh.ServerInteraction.RoomProcessPortion CraftPortion {
      get { return craftPortion_; }
    }

    public const int CompletedFieldNumber = 3;
    public bool HasCompleted {
      get { return hasCompleted; }
    }
    public bool Completed {
      get { return completed_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      if (hasCraftElementId) {
        output.WriteInt32(1, craftElementId_);
      }
      // Field 2 is tested by its reference rather than by hasCraftPortion; every constructor here
      // keeps the two in step.
      if (craftPortion_ != null) {
        output.WriteMessage(2, craftPortion_);
      }
      if (hasCompleted) {
        output.WriteBool(3, completed_);
      }
    }

    public override int SerializedSize {
      get {
        // The size is the sum of each field's tagged size. Fields 1 and 3 are counted only when
        // their Has flag is set, matching WriteTo.
        int size = 0;
        if (hasCraftElementId) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, craftElementId_);
        }
        size += pb::CodedOutputStream.ComputeMessageSize(2, craftPortion_);
        if (hasCompleted) {
          size += pb::CodedOutputStream.ComputeBoolSize(3, completed_);
        }
        return size;
      }
    }

    /// <summary>
    /// Every instance returns the same hash, which stays consistent with Equals because equal
    /// objects always hash equally.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      WorkshopRoomEntry other = obj as WorkshopRoomEntry;
      if (other == null) return false;
      // Presence must match first. The values are compared only when both sides have the field, so
      // two absent fields are equal whatever value is stored.
      if (hasCraftElementId != other.hasCraftElementId || (hasCraftElementId && !craftElementId_.Equals(other.craftElementId_))) return false;
      // object.Equals treats two null portions as equal and otherwise uses the portion's own
      // Equals.
      if (!object.Equals(craftPortion_, other.craftPortion_)) return false;
      if (hasCompleted != other.hasCompleted || (hasCompleted && !completed_.Equals(other.completed_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("craftElementId", hasCraftElementId, craftElementId_, writer);
      // The portion is passed with a true presence flag, while the two scalars pass their own Has
      // flags.
      PrintField("craftPortion", true, craftPortion_, writer);
      PrintField("completed", hasCompleted, completed_, writer);
    }
  }
}
