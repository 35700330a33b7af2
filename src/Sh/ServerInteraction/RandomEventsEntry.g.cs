#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RandomEventsEntry : pb::GeneratedMessageLite<RandomEventsEntry> {
    private static readonly RandomEventsEntry defaultInstance;

    private readonly int lastEventStartTime_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventEntry> events_;

    private RandomEventsEntry() {
      this.events_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventEntry>();
    }

    public RandomEventsEntry(
      int _lastEventStartTime,
      scg::IList<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventEntry> _events) {
      this.lastEventStartTime_ = _lastEventStartTime;
      this.events_ = _events == null
        ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventEntry>()
        : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventEntry>(_events);
    }

    public RandomEventsEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadInt32(out lastEventStartTime_);
            break;
          case 18:
            events_ = input.ReadMessageArray<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventEntry>(tag, global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventEntry.DefaultInstance, extensionRegistry);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      if (events_ == null) {
        events_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventEntry>();
      }
      input.CheckLastTagZero();
    }

    static RandomEventsEntry() {
      defaultInstance = new RandomEventsEntry(0, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RandomEventsEntry(input, extensionRegistry);
    }

    public static RandomEventsEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override RandomEventsEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class RandomEventRoomEntry : pb::GeneratedMessageLite<RandomEventRoomEntry> {
        private static readonly RandomEventRoomEntry defaultInstance;

        private readonly int id_;
        private readonly int eventTime_;
        private readonly bool propagated_;
        private RandomEventRoomEntry() { }

        public RandomEventRoomEntry(
          int _id,
          int _eventTime,
          bool _propagated) {
          this.id_ = _id;
          this.eventTime_ = _eventTime;
          this.propagated_ = _propagated;
        }

        public RandomEventRoomEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              case 8:
                input.ReadInt32(out id_);
                break;
              case 16:
                input.ReadInt32(out eventTime_);
                break;
              case 24:
                input.ReadBool(out propagated_);
                break;
              default:
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
            }
          }
          input.CheckLastTagZero();
        }

        static RandomEventRoomEntry() {
          defaultInstance = new RandomEventRoomEntry(0, 0, false);
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new RandomEventRoomEntry(input, extensionRegistry);
        }

        public static RandomEventRoomEntry DefaultInstance {
          get { return defaultInstance; }
        }

        public override RandomEventRoomEntry DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int Id {
          get { return id_; }
        }

        public int EventTime {
          get { return eventTime_; }
        }

        public bool Propagated {
          get { return propagated_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, id_);
          output.WriteInt32(2, eventTime_);
          output.WriteBool(3, Propagated);
        }

        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
          size += pb::CodedOutputStream.ComputeInt32Size(2, EventTime);
          size += pb::CodedOutputStream.ComputeBoolSize(3, Propagated);
          return size;
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          RandomEventRoomEntry other = obj as RandomEventRoomEntry;
          if (other == null) return false;
          if (Id != other.Id) return false;
          if (EventTime != other.EventTime) return false;
          if (Propagated != other.Propagated) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("id", true, Id, writer);
          PrintField("eventTime", true, EventTime, writer);
          PrintField("propagated", true, Propagated, writer);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class RandomEventEntry : pb::GeneratedMessageLite<RandomEventEntry> {
        private static readonly RandomEventEntry defaultInstance;

        private readonly int id_;
        private readonly int eventId_;
        private readonly int lastHealthDecrementTime_;
        private readonly int lastResourcesDecrementTime_;
        private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventRoomEntry> rooms_;

        private RandomEventEntry() {
          this.rooms_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventRoomEntry>();
        }

        public RandomEventEntry(
          int _id,
          int _eventId,
          int _lastHealthDecrementTime,
          int _lastResourcesDecrementTime,
          scg::IList<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventRoomEntry> _rooms) {
          this.id_ = _id;
          this.eventId_ = _eventId;
          this.lastHealthDecrementTime_ = _lastHealthDecrementTime;
          this.lastResourcesDecrementTime_ = _lastResourcesDecrementTime;
          this.rooms_ = _rooms == null
            ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventRoomEntry>()
            : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventRoomEntry>(_rooms);
        }

        public RandomEventEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              case 8:
                input.ReadInt32(out id_);
                break;
              case 16:
                input.ReadInt32(out eventId_);
                break;
              case 24:
                input.ReadInt32(out lastHealthDecrementTime_);
                break;
              case 32:
                input.ReadInt32(out lastResourcesDecrementTime_);
                break;
              case 42:
                rooms_ = input.ReadMessageArray<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventRoomEntry>(tag, global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventRoomEntry.DefaultInstance, extensionRegistry);
                break;
              default:
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
            }
          }
          if (rooms_ == null) {
            rooms_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventRoomEntry>();
          }
          input.CheckLastTagZero();
        }

        static RandomEventEntry() {
          defaultInstance = new RandomEventEntry(0, 0, 0, 0, null);
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new RandomEventEntry(input, extensionRegistry);
        }

        public static RandomEventEntry DefaultInstance {
          get { return defaultInstance; }
        }

        public override RandomEventEntry DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int Id {
          get { return id_; }
        }

        public int EventId {
          get { return eventId_; }
        }

        public int LastHealthDecrementTime {
          get { return lastHealthDecrementTime_; }
        }

        public int LastResourcesDecrementTime {
          get { return lastResourcesDecrementTime_; }
        }

        public bool RoomsNullOrEmpty => rooms_.Count == 0;
        public sco::ReadOnlyCollection<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventRoomEntry> RoomsList => rooms_;

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, id_);
          output.WriteInt32(2, eventId_);
          output.WriteInt32(3, lastHealthDecrementTime_);
          output.WriteInt32(4, lastResourcesDecrementTime_);
          if (rooms_ != null && rooms_.Count > 0) {
            output.WriteMessageArray(5, rooms_);
          }
        }

        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
          size += pb::CodedOutputStream.ComputeInt32Size(2, EventId);
          size += pb::CodedOutputStream.ComputeInt32Size(3, LastHealthDecrementTime);
          size += pb::CodedOutputStream.ComputeInt32Size(4, LastResourcesDecrementTime);
          if (rooms_ != null) {
            foreach(var message in rooms_) {
              size += pb::CodedOutputStream.ComputeMessageSize(5, message);
            }
          }
          return size;
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          RandomEventEntry other = obj as RandomEventEntry;
          if (other == null) return false;
          if (Id != other.Id) return false;
          if (EventId != other.EventId) return false;
          if (LastHealthDecrementTime != other.LastHealthDecrementTime) return false;
          if (LastResourcesDecrementTime != other.LastResourcesDecrementTime) return false;
          if (!object.ReferenceEquals(rooms_, other.rooms_)) {
            if(rooms_.Count != other.rooms_.Count) return false;
            for (int ix = 0; ix < rooms_.Count; ix++)
              if (!rooms_[ix].Equals(other.rooms_[ix])) return false;
          }
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("id", true, Id, writer);
          PrintField("eventId", true, EventId, writer);
          PrintField("lastHealthDecrementTime", true, LastHealthDecrementTime, writer);
          PrintField("lastResourcesDecrementTime", true, LastResourcesDecrementTime, writer);
          PrintField("rooms", rooms_, writer);
        }
      }

    }
    #endregion

    public int LastEventStartTime => lastEventStartTime_;
    public bool EventsNullOrEmpty => events_.Count == 0;
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.RandomEventsEntry.Types.RandomEventEntry> EventsList => events_;

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, lastEventStartTime_);
      if (events_ != null && events_.Count > 0) {
        output.WriteMessageArray(2, events_);
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, LastEventStartTime);
      if (events_ != null) {
        foreach(var message in events_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, message);
        }
      }
      return size;
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      RandomEventsEntry other = obj as RandomEventsEntry;
      if (other == null) return false;
      if (LastEventStartTime != other.LastEventStartTime) return false;
      if (!object.ReferenceEquals(events_, other.events_)) {
        if(events_.Count != other.events_.Count) return false;
        for (int ix = 0; ix < events_.Count; ix++)
          if (!events_[ix].Equals(other.events_[ix])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("lastEventStartTime", true, LastEventStartTime, writer);
      PrintField("events", events_, writer);
    }
  }

}

#endregion
#pragma warning restore 1591, 0612
