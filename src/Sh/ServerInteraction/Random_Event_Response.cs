#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Sh.ServerInteraction {
  /// <summary>
  /// Immutable message for a random-event answer: an id, the random event id, an accepted flag, a
  /// list of room ids and a list of Reward messages, under field numbers 1, 2, 3, 4 and 7. An
  /// instance is built either from values or by parsing a coded stream, and both list fields are
  /// exposed read-only.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1014")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724")]
  public sealed class RandomEventResponse : pb::GeneratedMessageLite<RandomEventResponse> {
    /// <summary>
    /// Starts both list fields at the shared empty collection from ReadOnlyCollectionsCache, so
    /// Count checks on them need no null test.
    /// </summary>
    private RandomEventResponse() {
      roomIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      resolveRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
    /// <summary>Constructor to create an immutable instance with state.</summary>
    public RandomEventResponse(int _id, int _randomEventId, bool _accepted, IList<int> _roomIds, IList<global::Sh.Settings.Reward> _resolveRewards = null) {
      id_ = _id;
      randomEventId_ = _randomEventId;
      accepted_ = _accepted;
      // A null list becomes the shared empty collection. A non-null list is wrapped by
      // ReadOnlyCollection rather than copied, so later changes to the caller's list show through
      // this instance.
      roomIds_ = _roomIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new scg::ReadOnlyCollection<int>(_roomIds);
      resolveRewards_ = _resolveRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new scg::ReadOnlyCollection<global::Sh.Settings.Reward>(_resolveRewards);
    }
    /// <summary>
    /// Reads fields until ReadTag reports the end of input. Each tag is the field number shifted
    /// left by three plus the wire type, so 8, 16 and 24 are fields 1 to 3 as varints. Unrecognized
    /// tags go to ParseUnknownField, so input that carries additional fields still parses.
    /// </summary>
    public RandomEventResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // A zero tag is not a valid field key, so parsing stops with an exception.
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch(tag) {
          default:
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out randomEventId_);
            break;
          }
          case 24: {
            input.ReadBool(out accepted_);
            break;
          }
          // Field 4 is accepted in both encodings: 32 (4<<3|0) is a single varint, and 34 (4<<3|2)
          // is a packed, length-delimited run.
          case 32:
          case 34: {
            roomIds_ = input.ReadInt32Array(tag);
            break;
          }
          // 58 is field 7 (7<<3|2). Each Reward is parsed as a nested message, with
          // Reward.DefaultInstance as the prototype and the same extension registry.
          case 58: {
            resolveRewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // This constructor does not chain to the private one, so a list field absent from the input
      // is still null here. It gets the shared empty collection so that later Count calls work.
      if (roomIds_ == null) {
        roomIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      if (resolveRewards_ == null) {
        resolveRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }

      input.CheckLastTagZero();
    }

    /// <summary>
    /// Builds the default instance with zeros, false and two empty lists.
    /// </summary>
    static RandomEventResponse() {
      defaultInstance = new RandomEventResponse(0, 0, false, null, null);
      // Reading LocationResponses.Descriptor runs that class's static initialization while this
      // type is being set up; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    /// <summary>
    /// Parses a new instance by delegating to the stream constructor, which lets a default instance
    /// act as the prototype when reading nested or repeated messages.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RandomEventResponse(input, extensionRegistry);
    }
    
    private static readonly RandomEventResponse defaultInstance;
    public static RandomEventResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RandomEventResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Field number 227 belongs with the static Cmd extension, whose type parameters tie this
    /// message to BaseResponse.
    /// </summary>
    public const int CmdFieldNumber = 227;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.RandomEventResponse> Cmd;
    private readonly int id_;
    public int Id {
      get { return id_; }
    }

    private readonly int randomEventId_;
    public int RandomEventId {
      get { return randomEventId_; }
    }

    private readonly bool accepted_;
    public bool Accepted {
      get { return accepted_; }
    }

    private readonly scg::ReadOnlyCollection<int> roomIds_;
    /// <summary>
    /// Tests only Count. The constructors put the shared empty collection in place of a missing
    /// list, so an absent list reads as empty.
    /// </summary>
    public bool RoomIdsNullOrEmpty {
      get { return roomIds_.Count == 0; }
    }
    public scg::ReadOnlyCollection<int> RoomIdsList {
      get { return roomIds_; }
    }

    private readonly scg::ReadOnlyCollection<global::Sh.Settings.Reward> resolveRewards_;
    public bool ResolveRewardsNullOrEmpty {
      get { return resolveRewards_.Count == 0; }
    }
    public scg::ReadOnlyCollection<global::Sh.Settings.Reward> ResolveRewardsList {
      get { return resolveRewards_; }
    }

    /// <summary>
    /// Serializes and writes the message to the given coded output stream.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The three scalar fields are written even when they are zero or false, which matches
      // CalcSerializedSize counting them every time.
      output.WriteInt32(1, id_);
      output.WriteInt32(2, randomEventId_);
      output.WriteBool(3, accepted_);
      // An empty list is left out of the output entirely.
      if (roomIds_ != null && 0 < roomIds_.Count) {
        output.WriteInt32Array(4, roomIds_);
      }
      if (resolveRewards_ != null && 0 < resolveRewards_.Count) {
        output.WriteMessageArray(7, resolveRewards_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds up the bytes of each field as WriteTo emits them. A negative int32 is encoded as a
    /// ten-byte varint, so an id of -1 costs eleven bytes with its tag.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, randomEventId_);
      size += pb::CodedOutputStream.ComputeBoolSize(3, accepted_);
      {
        int dataSize = 0;
        foreach (int element in RoomIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one byte per element for the field 4 tag, which fits in a single byte. For example,
        // room ids 5 and 300 give 1 + 2 data bytes plus 2 tag bytes, 5 in total; an empty list
        // adds nothing.
        size += roomIds_.Count;
      }
      if (resolveRewards_ != null) {
        // Each Reward costs its tag byte, a varint length prefix and its own serialized size.
        foreach (global::Sh.Settings.Reward element in resolveRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(7, element);
        }
      }
      return size;
    }
    
    #region Equals and hash code
    /// <summary>
    /// Every instance hashes to 0, which stays consistent with the field-by-field Equals but puts
    /// all instances in one hash bucket.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      RandomEventResponse other = obj as RandomEventResponse;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (randomEventId_ != other.randomEventId_) return false;
      if (accepted_ != other.accepted_) return false;
      // Lists that are the same object, such as two uses of the shared empty collection, skip the
      // element loop.
      if (!object.ReferenceEquals(roomIds_, other.roomIds_)) {
        if (roomIds_.Count != other.roomIds_.Count) return false;
        for (int i = 0; i < roomIds_.Count; i++) {
          if (roomIds_[i] != other.roomIds_[i]) return false;
        }
      }
      if (!object.ReferenceEquals(resolveRewards_, other.resolveRewards_)) {
        if (resolveRewards_.Count != other.resolveRewards_.Count) return false;
        for (int i = 0; i < resolveRewards_.Count; i++) {
          // Rewards are compared in order, each by its own Equals.
          if (!resolveRewards_[i].Equals(other.resolveRewards_[i])) return false;
        }
      }
      return true;
    }
    #endregion
    
    #region Print
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("randomEventId", true, randomEventId_, writer);
      PrintField("accepted", true, accepted_, writer);
      PrintField("roomIds", roomIds_, writer);
      PrintField("resolveRewards", resolveRewards_, writer);
    }
    #endregion
    
  }

  /// <summary>
  /// Immutable message carrying an id (field 1) and a list of room ids (field 2). It is parsed,
  /// sized and written the same way as RandomEventResponse, and it nests the RoomState type.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1014")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724")]
  public sealed class RandomEventUpdateResponse : pb::GeneratedMessageLite<RandomEventUpdateResponse> {
    private RandomEventUpdateResponse() {
      roomIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }
    /// <summary>Constructor to create an immutable instance with state.</summary>
    public RandomEventUpdateResponse(int _id, IList<int> _roomIds) {
      id_ = _id;
      // A null list becomes the shared empty collection; otherwise the caller's list is wrapped,
      // not copied.
      roomIds_ = _roomIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new scg::ReadOnlyCollection<int>(_roomIds);
    }
    /// <summary>
    /// Uses the same parse loop as RandomEventResponse, with tag 8 as field 1 in varint form.
    /// </summary>
    public RandomEventUpdateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch(tag) {
          default:
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          // 16 (2<<3|0) reads one varint room id and 18 (2<<3|2) reads a packed run; both fill
          // field 2.
          case 16:
          case 18: {
            roomIds_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      
      // Substitutes the empty collection when field 2 never appeared, because this constructor
      // starts with roomIds_ null.
      if (roomIds_ == null) {
        roomIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }

      input.CheckLastTagZero();
    }

    /// <summary>
    /// The default instance has id 0 and an empty room list; the Descriptor read below only
    /// triggers LocationResponses' static initialization.
    /// </summary>
    static RandomEventUpdateResponse() {
      defaultInstance = new RandomEventUpdateResponse(0, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RandomEventUpdateResponse(input, extensionRegistry);
    }
    
    private static readonly RandomEventUpdateResponse defaultInstance;
    public static RandomEventUpdateResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RandomEventUpdateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Field number 228, one above RandomEventResponse's 227, for this type's Cmd extension on
    /// BaseResponse.
    /// </summary>
    public const int CmdFieldNumber = 228;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.RandomEventUpdateResponse> Cmd;
    private readonly int id_;
    public int Id {
      get { return id_; }
    }

    private readonly scg::ReadOnlyCollection<int> roomIds_;
    public bool RoomIdsNullOrEmpty {
      get { return roomIds_.Count == 0; }
    }
    public scg::ReadOnlyCollection<int> RoomIdsList {
      get { return roomIds_; }
    }

    /// <summary>
    /// Serializes and writes the message to the given coded output stream.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      // An empty list writes nothing, so the message can be the id alone: id 3 gives the two bytes
      // 8 and 3.
      if (roomIds_ != null && 0 < roomIds_.Count) {
        output.WriteInt32Array(2, roomIds_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      {
        int dataSize = 0;
        foreach (int element in RoomIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Counts one tag byte per element. For example, room ids 1, 2 and 3 add 3 data bytes and 3
        // tag bytes on top of the id's bytes.
        size += roomIds_.Count;
      }
      return size;
    }
    
    #region Equals and hash code
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      RandomEventUpdateResponse other = obj as RandomEventUpdateResponse;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      // Lists that are the same object skip the element loop; otherwise counts and then each
      // element must match in order.
      if (!object.ReferenceEquals(roomIds_, other.roomIds_)) {
        if (roomIds_.Count != other.roomIds_.Count) return false;
        for (int i = 0; i < roomIds_.Count; i++) {
          if (roomIds_[i] != other.roomIds_[i]) return false;
        }
      }
      return true;
    }
    #endregion
    
    #region Print
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("roomIds", roomIds_, writer);
    }
    #endregion
    
    #region Nested types
    /// <summary>
    /// Holds the message types nested under RandomEventUpdateResponse.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1014")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724")]
    public static class Types {
      /// <summary>
      /// Single-field message holding one room id as field 1.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1014")]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709")]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724")]
      public sealed class RoomState : pb::GeneratedMessageLite<RoomState> {
        /// <summary>
        /// Leaves roomId_ at 0; there are no list fields to initialize.
        /// </summary>
        private RoomState() {
        }
        /// <summary>Constructor to create an immutable instance with state.</summary>
        public RoomState(int _roomId) {
          roomId_ = _roomId;
        }
        /// <summary>
        /// Reads only tag 8 (field 1, varint) and hands anything else to ParseUnknownField. No
        /// fallback after the loop is needed because the only field is a scalar.
        /// </summary>
        public RoomState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            if (tag == 0) {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            switch(tag) {
              default:
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              case 8: {
                input.ReadInt32(out roomId_);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }

        static RoomState() {
          // The default instance has room id 0.
          defaultInstance = new RoomState(0);
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new RoomState(input, extensionRegistry);
        }
        
        private static readonly RoomState defaultInstance;
        public static RoomState DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override RoomState DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        private readonly int roomId_;
        public int RoomId {
          get { return roomId_; }
        }

        /// <summary>
        /// Serializes and writes the message to the given coded output stream.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, roomId_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// A room id of 0 still costs 2 bytes because WriteTo always writes the field; a negative
        /// id costs 11.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
          return size;
        }
        
        #region Equals and hash code
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Two RoomState instances are equal exactly when their room ids match.
        /// </summary>
        public override bool Equals(object obj) {
          RoomState other = obj as RoomState;
          if (other == null) return false;
          if (roomId_ != other.roomId_) return false;
          return true;
        }
        #endregion
        
        #region Print
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("roomId", true, roomId_, writer);
        }
        #endregion
      }

    }
    #endregion
  }
}
#endregion Designer generated code
