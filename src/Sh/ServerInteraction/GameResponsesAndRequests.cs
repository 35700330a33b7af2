// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  /// <summary>
  /// Wishes that units newly have.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class NewWishesResponse : pb::GeneratedMessageLite<NewWishesResponse> {
    /// <summary>
    /// The shared default has an empty entry list; DefaultInstance and DefaultInstanceForType both
    /// hand out this one object.
    /// </summary>
    private static readonly NewWishesResponse defaultInstance = new NewWishesResponse(null);

    /// <summary>
    /// Never null once a public constructor has finished, because a missing or null list becomes
    /// the shared empty collection; that is why Count is read below without a null check.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.WishEntry> wishEntries_;

    private NewWishesResponse() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public NewWishesResponse(scg::IList<global::Sh.ServerInteraction.WishEntry> _wishEntries = null) {
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
      // that list show through this message.
      wishEntries_ = _wishEntries == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.WishEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.WishEntry>(_wishEntries);
    }

    /// <summary>
    /// Reads tag after tag until the stream has none left; each tag packs the field number and wire
    /// type as (field &lt;&lt; 3) | type.
    /// </summary>
    public NewWishesResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 can never be a real field, since field numbers start at 1, so it ends parsing
          // with an exception instead of being skipped.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it was read as a group inside another
            // message, so parsing returns here.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unknown fields are skipped, so a message carrying extra fields still parses. This
            // default branch comes before the known case, but the order of case labels in a C#
            // switch does not change which one matches.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 10 is field 1 with wire type 2, length-delimited: (1 << 3) | 2 = 10, which is how each
          // embedded WishEntry arrives.
          case 10: {
            // WishEntry.DefaultInstance serves as the prototype that parses each entry in the run.
            wishEntries_ = input.ReadMessageArray<global::Sh.ServerInteraction.WishEntry>(tag, global::Sh.ServerInteraction.WishEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // This is reached when no field 1 arrived, for example in an empty message; the shared empty
      // collection keeps Count usable.
      if (wishEntries_ == null) {
        wishEntries_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.WishEntry>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// The extension number under which this message travels inside a BaseResponse; it has to stay
    /// unique among BaseResponse extensions.
    /// </summary>
    public const int CmdFieldNumber = 214;
    /// <summary>
    /// The extension descriptor that callers pass to BaseResponse.GetExtension to pull this message
    /// out of a reply.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.NewWishesResponse> Cmd;

    /// <summary>
    /// Lets a prototype such as DefaultInstance parse a new message of its own type from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new NewWishesResponse(input, extensionRegistry);
    }

    public static NewWishesResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override NewWishesResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int WishEntriesFieldNumber = 1;
    /// <summary>
    /// A read-only view; callers cannot add or remove entries through it.
    /// </summary>
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.WishEntry> WishEntriesList {
      get { return wishEntries_; }
    }
    public int WishEntriesCount {
      get { return wishEntries_.Count; }
    }
    /// <summary>
    /// Since the list is never null, this only tests for an empty list.
    /// </summary>
    public bool WishEntriesNullOrEmpty {
      get { return wishEntries_.Count == 0; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // An empty list writes nothing at all, so it reads back the same as a missing field.
      if (wishEntries_.Count > 0) {
        output.WriteMessageArray(1, wishEntries_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        // Each entry costs its tag byte, a length prefix and its body; for example, an entry with
        // a 3-byte body adds 1 + 1 + 3 = 5.
        foreach (global::Sh.ServerInteraction.WishEntry element in wishEntries_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
        return size;
      }
    }

    /// <summary>
    /// Every instance returns 0, which stays consistent with Equals whatever the fields hold.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      NewWishesResponse other = obj as NewWishesResponse;
      if (other == null) return false;
      // Lists are equal only entry for entry in the same order, so [a, b] and [b, a] differ.
      if (wishEntries_.Count != other.wishEntries_.Count) return false;
      for (int i = 0; i < wishEntries_.Count; i++) {
        if (!object.Equals(wishEntries_[i], other.wishEntries_[i])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("wishEntries", wishEntries_, writer);
    }
  }

  /// <summary>
  /// Tells the client that its quests changed; it carries no field the client reads.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QuestChangesResponse : pb::GeneratedMessageLite<QuestChangesResponse> {
    /// <summary>
    /// Has no fields, so every instance equals this one and serializes to zero bytes.
    /// </summary>
    private static readonly QuestChangesResponse defaultInstance = new QuestChangesResponse();



    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public QuestChangesResponse() {
    }

    /// <summary>
    /// With no known fields, every tag except 0 and an end-group tag falls to the default branch
    /// and is skipped.
    /// </summary>
    public QuestChangesResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// ProcessQuestChangesResponse in QuestCommand reacts to the reply arriving and does not read
    /// this message through GetExtension.
    /// </summary>
    public const int CmdFieldNumber = 213;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.QuestChangesResponse> Cmd;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new QuestChangesResponse(input, extensionRegistry);
    }

    public static QuestChangesResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override QuestChangesResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
    }

    /// <summary>
    /// Always 0, because there is nothing to write.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = 0;
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Any two instances are equal, since there is no field to compare; only null or another type
    /// gives false.
    /// </summary>
    public override bool Equals(object obj) {
      QuestChangesResponse other = obj as QuestChangesResponse;
      if (other == null) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
    }
  }

  /// <summary>
  /// Announces when the server is going to stop.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ServerStopPlannedResponse : pb::GeneratedMessageLite<ServerStopPlannedResponse> {
    /// <summary>
    /// The default carries a stop time of 0.
    /// </summary>
    private static readonly ServerStopPlannedResponse defaultInstance = new ServerStopPlannedResponse(0);

    /// <summary>
    /// Readonly, yet the parsing constructor sets it through out, which C# allows inside a
    /// constructor.
    /// </summary>
    private readonly int stopTime_;

    private ServerStopPlannedResponse() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public ServerStopPlannedResponse(int _stopTime) {
      stopTime_ = _stopTime;
    }

    public ServerStopPlannedResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
          // 8 is field 1 as a varint: (1 << 3) | 0 = 8.
          case 8: {
            // If field 1 appears more than once, the last value read wins, because each read
            // overwrites the field.
            input.ReadInt32(out stopTime_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public const int CmdFieldNumber = 112;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ServerStopPlannedResponse> Cmd;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ServerStopPlannedResponse(input, extensionRegistry);
    }

    public static ServerStopPlannedResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override ServerStopPlannedResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int StopTimeFieldNumber = 1;
    /// <summary>
    /// Reads 0 both when 0 was sent and when field 1 was absent; with no Has flag, the message
    /// cannot tell these apart.
    /// </summary>
    public int StopTime {
      get { return stopTime_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // A stop time of 0 still costs 2 bytes: the tag and one varint byte.
      output.WriteInt32(1, stopTime_);
    }

    public override int SerializedSize {
      get {
        int size = 0;
        // For example, 300 needs two varint bytes, giving 1 + 2 = 3; a negative value is
        // sign-extended to 10 varint bytes, giving 11 in all.
        size += pb::CodedOutputStream.ComputeInt32Size(1, stopTime_);
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ServerStopPlannedResponse other = obj as ServerStopPlannedResponse;
      if (other == null) return false;
      // object.Equals on the boxed ints compares their values, so two messages with the same stop
      // time are equal.
      if (!object.Equals(stopTime_, other.stopTime_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("stopTime", true, stopTime_, writer);
    }
  }

  /// <summary>
  /// Whether and when the client asks the player to rate the game.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RateMeStateResponse : pb::GeneratedMessageLite<RateMeStateResponse> {
    /// <summary>
    /// The default has no state, so State returns null on it.
    /// </summary>
    private static readonly RateMeStateResponse defaultInstance = new RateMeStateResponse(null);

    /// <summary>
    /// Null means field 1 was never set or received.
    /// </summary>
    private readonly global::Sh.ServerInteraction.RateMeState state_;

    private RateMeStateResponse() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public RateMeStateResponse(global::Sh.ServerInteraction.RateMeState _state = null) {
      state_ = _state;
    }

    public RateMeStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
          // Field 1 holds one embedded RateMeState; if it appears twice, the later one replaces
          // the earlier one because the result is assigned.
          case 10: {
            state_ = input.ReadMessage<global::Sh.ServerInteraction.RateMeState>(global::Sh.ServerInteraction.RateMeState.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public const int CmdFieldNumber = 113;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.RateMeStateResponse> Cmd;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RateMeStateResponse(input, extensionRegistry);
    }

    public static RateMeStateResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override RateMeStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int StateFieldNumber = 1;
    public global::Sh.ServerInteraction.RateMeState State {
      // May be null, so callers have to check it before reading its fields.
      get { return state_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      if (state_ != null) {
        output.WriteMessage(1, state_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeMessageSize(1, state_);
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      RateMeStateResponse other = obj as RateMeStateResponse;
      if (other == null) return false;
      // Two null states compare equal, and null against a set state gives false; otherwise
      // RateMeState.Equals decides.
      if (!object.Equals(state_, other.state_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("state", true, state_, writer);
    }
  }

  /// <summary>
  /// Messages from the game's administration.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class AdminMessagesResponse : pb::GeneratedMessageLite<AdminMessagesResponse> {
    /// <summary>
    /// The default holds the shared empty message collection.
    /// </summary>
    private static readonly AdminMessagesResponse defaultInstance = new AdminMessagesResponse(null);

    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.AdminMessage> messages_;

    private AdminMessagesResponse() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public AdminMessagesResponse(scg::IList<global::Sh.ServerInteraction.AdminMessage> _messages = null) {
      // An empty list passed in stays wrapped while null takes the cached empty collection; both
      // report Count 0.
      messages_ = _messages == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AdminMessage>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.AdminMessage>(_messages);
    }

    public AdminMessagesResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
          case 10: {
            // Each AdminMessage arrives with tag 10 and its own length prefix, and
            // AdminMessage.DefaultInstance parses each one.
            messages_ = input.ReadMessageArray<global::Sh.ServerInteraction.AdminMessage>(tag, global::Sh.ServerInteraction.AdminMessage.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // No field 1 in the stream leaves the list unset until this point, so the cache fills it
      // before any Count call.
      if (messages_ == null) {
        messages_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AdminMessage>();
      }
      input.CheckLastTagZero();
    }

    public const int CmdFieldNumber = 114;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AdminMessagesResponse> Cmd;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AdminMessagesResponse(input, extensionRegistry);
    }

    public static AdminMessagesResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override AdminMessagesResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int MessagesFieldNumber = 1;
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.AdminMessage> MessagesList {
      get { return messages_; }
    }
    public int MessagesCount {
      get { return messages_.Count; }
    }
    /// <summary>
    /// True both for a missing field and for an empty list, since the two cannot be told apart
    /// after parsing.
    /// </summary>
    public bool MessagesNullOrEmpty {
      get { return messages_.Count == 0; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The guard keeps an empty list off the wire, which matches SerializedSize summing to 0 for
      // it.
      if (messages_.Count > 0) {
        output.WriteMessageArray(1, messages_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        // The sum runs over the same elements, in the same order, that WriteMessageArray writes.
        foreach (global::Sh.ServerInteraction.AdminMessage element in messages_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      AdminMessagesResponse other = obj as AdminMessagesResponse;
      if (other == null) return false;
      // Counts are compared first so the loop never indexes past the end of the other list.
      if (messages_.Count != other.messages_.Count) return false;
      for (int i = 0; i < messages_.Count; i++) {
        if (!object.Equals(messages_[i], other.messages_[i])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("messages", messages_, writer);
    }
  }

  /// <summary>
  /// New chat messages.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ChatMessagesResponse : pb::GeneratedMessageLite<ChatMessagesResponse> {
    /// <summary>
    /// The default holds the shared empty chat message collection.
    /// </summary>
    private static readonly ChatMessagesResponse defaultInstance = new ChatMessagesResponse(null);

    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ChatMsg> messages_;

    private ChatMessagesResponse() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public ChatMessagesResponse(scg::IList<global::Sh.ServerInteraction.ChatMsg> _messages = null) {
      // Null gives the cached empty collection; any other list, even an empty one, is wrapped as
      // given.
      messages_ = _messages == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ChatMsg>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ChatMsg>(_messages);
    }

    public ChatMessagesResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
          case 10: {
            // 10 again means field 1, length-delimited; each ChatMsg is parsed with
            // ChatMsg.DefaultInstance as the prototype.
            messages_ = input.ReadMessageArray<global::Sh.ServerInteraction.ChatMsg>(tag, global::Sh.ServerInteraction.ChatMsg.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // A message with no chat messages reaches this point with the field unset and gets the empty
      // collection.
      if (messages_ == null) {
        messages_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ChatMsg>();
      }
      input.CheckLastTagZero();
    }

    public const int CmdFieldNumber = 115;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ChatMessagesResponse> Cmd;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChatMessagesResponse(input, extensionRegistry);
    }

    public static ChatMessagesResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override ChatMessagesResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int MessagesFieldNumber = 1;
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ChatMsg> MessagesList {
      get { return messages_; }
    }
    public int MessagesCount {
      get { return messages_.Count; }
    }
    public bool MessagesNullOrEmpty {
      // Because the list is always set, this is the same as MessagesCount == 0.
      get { return messages_.Count == 0; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Nothing is written for an empty list; two messages of 4 and 10 body bytes would write 1 +
      // 1 + 4 and 1 + 1 + 10, 18 bytes in all.
      if (messages_.Count > 0) {
        output.WriteMessageArray(1, messages_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        // Kept in step with WriteTo, so a size taken here equals the bytes that WriteTo writes.
        foreach (global::Sh.ServerInteraction.ChatMsg element in messages_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ChatMessagesResponse other = obj as ChatMessagesResponse;
      if (other == null) return false;
      // Two replies with the same messages in a different order are not equal.
      if (messages_.Count != other.messages_.Count) return false;
      for (int i = 0; i < messages_.Count; i++) {
        if (!object.Equals(messages_[i], other.messages_[i])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("messages", messages_, writer);
    }
  }

  /// <summary>
  /// The status of each chat the player is in.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ChatStatusResponse : pb::GeneratedMessageLite<ChatStatusResponse> {
    /// <summary>
    /// The default holds the shared empty status collection.
    /// </summary>
    private static readonly ChatStatusResponse defaultInstance = new ChatStatusResponse(null);

    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ChatStatus> status_;

    private ChatStatusResponse() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public ChatStatusResponse(scg::IList<global::Sh.ServerInteraction.ChatStatus> _status = null) {
      // Null gives the cached empty collection, so StatusCount is 0 without any entries.
      status_ = _status == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ChatStatus>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ChatStatus>(_status);
    }

    public ChatStatusResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
          case 10: {
            // Field 1 carries one ChatStatus per length-delimited entry under tag 10.
            status_ = input.ReadMessageArray<global::Sh.ServerInteraction.ChatStatus>(tag, global::Sh.ServerInteraction.ChatStatus.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Fills the field when no status entry arrived, keeping the never-null rule that the members
      // below rely on.
      if (status_ == null) {
        status_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ChatStatus>();
      }
      input.CheckLastTagZero();
    }

    public const int CmdFieldNumber = 116;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ChatStatusResponse> Cmd;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChatStatusResponse(input, extensionRegistry);
    }

    public static ChatStatusResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override ChatStatusResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int StatusFieldNumber = 1;
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ChatStatus> StatusList {
      get { return status_; }
    }
    public int StatusCount {
      get { return status_.Count; }
    }
    public bool StatusNullOrEmpty {
      // Only an emptiness test, since the list is never null.
      get { return status_.Count == 0; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // An empty list writes no bytes, so an empty reply serializes to zero bytes.
      if (status_.Count > 0) {
        output.WriteMessageArray(1, status_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        // Each entry adds its tag byte, a varint length and its body.
        foreach (global::Sh.ServerInteraction.ChatStatus element in status_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ChatStatusResponse other = obj as ChatStatusResponse;
      if (other == null) return false;
      // Count first, then entry by entry in order, with object.Equals handling each pair.
      if (status_.Count != other.status_.Count) return false;
      for (int i = 0; i < status_.Count; i++) {
        if (!object.Equals(status_[i], other.status_[i])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("status", status_, writer);
    }
  }

  /// <summary>
  /// Asks for a revenge (or a scouting of it) on the player who attacked in the given battle.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RevengeBattleRequest : pb::GeneratedMessageLite<RevengeBattleRequest> {
    /// <summary>
    /// Built with the private constructor, so both fields of the default read 0.
    /// </summary>
    private static readonly RevengeBattleRequest defaultInstance = new RevengeBattleRequest();

    /// <summary>
    /// Field 1, written as an int32 varint.
    /// </summary>
    private readonly int battleStartTime_;
    /// <summary>
    /// Field 2, written as an int32 varint.
    /// </summary>
    private readonly int playerId_;

    private RevengeBattleRequest() {
    }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public RevengeBattleRequest(int _battleStartTime, int _playerId) {
      // Both values are required by this constructor, so a request always carries a start time and
      // a player id.
      battleStartTime_ = _battleStartTime;
      playerId_ = _playerId;
    }

    public RevengeBattleRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
          // 8 is field 1 as a varint: (1 << 3) | 0.
          case 8: {
            input.ReadInt32(out battleStartTime_);
            break;
          }
          // 16 is field 2 as a varint: (2 << 3) | 0 = 16.
          case 16: {
            input.ReadInt32(out playerId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// This extends BaseRequest, not BaseResponse, so its number only has to be unique among
    /// request extensions.
    /// </summary>
    public const int CmdFieldNumber = 406;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.RevengeBattleRequest> Cmd;

    /// <summary>
    /// Cmd is assigned by BattleRequests' static constructor, which touching its Descriptor runs.
    /// </summary>
    static RevengeBattleRequest() {
      // The comparison's result is discarded; only the read of Descriptor matters.
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RevengeBattleRequest(input, extensionRegistry);
    }

    public static RevengeBattleRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override RevengeBattleRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int BattleStartTimeFieldNumber = 1;
    public int BattleStartTime {
      get { return battleStartTime_; }
    }

    public const int PlayerIdFieldNumber = 2;
    public int PlayerId {
      get { return playerId_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Both fields are always written, field 1 before field 2, so even two zeros cost 4 bytes.
      output.WriteInt32(1, battleStartTime_);
      output.WriteInt32(2, playerId_);
    }

    public override int SerializedSize {
      get {
        int size = 0;
        // For example, a start time of 150 and player 7 give (1 + 2) + (1 + 1) = 5 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, battleStartTime_);
        size += pb::CodedOutputStream.ComputeInt32Size(2, playerId_);
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      RevengeBattleRequest other = obj as RevengeBattleRequest;
      if (other == null) return false;
      // Each field is compared directly as an int.
      if (battleStartTime_ != other.battleStartTime_) return false;
      if (playerId_ != other.playerId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
    }
  }

  /// <summary>
  /// Reports the use of a player ability: the battle object, its ability and the battle time of use.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UsePlayerAbilityRequest : pb::GeneratedMessageLite<UsePlayerAbilityRequest> {
    /// <summary>
    /// Built with the private constructor, so both ids and the use time of the default are 0.
    /// </summary>
    private static readonly UsePlayerAbilityRequest defaultInstance = new UsePlayerAbilityRequest();

    private readonly int objectId_;
    private readonly int objectAbilityId_;
    /// <summary>
    /// A float, so it travels as a fixed 4-byte value rather than a varint.
    /// </summary>
    private readonly float useTime_;

    private UsePlayerAbilityRequest() {
    }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public UsePlayerAbilityRequest(int _objectId, int _objectAbilityId, float _useTime) {
      objectId_ = _objectId;
      objectAbilityId_ = _objectAbilityId;
      useTime_ = _useTime;
    }

    public UsePlayerAbilityRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
          // 8 is field 1 as a varint, carrying the object id.
          case 8: {
            input.ReadInt32(out objectId_);
            break;
          }
          // 16 is field 2 as a varint, carrying the ability id.
          case 16: {
            input.ReadInt32(out objectAbilityId_);
            break;
          }
          // 29 is (3 << 3) | 5, field 3 with wire type 5, a fixed 32-bit value, which is how
          // floats are sent.
          case 29: {
            input.ReadFloat(out useTime_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public const int CmdFieldNumber = 407;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.UsePlayerAbilityRequest> Cmd;

    /// <summary>
    /// Cmd is assigned by BattleRequests' static constructor, which touching its Descriptor runs.
    /// </summary>
    static UsePlayerAbilityRequest() {
      // The result of the comparison is discarded; reading Descriptor is what triggers
      // BattleRequests' static constructor.
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UsePlayerAbilityRequest(input, extensionRegistry);
    }

    public static UsePlayerAbilityRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override UsePlayerAbilityRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ObjectIdFieldNumber = 1;
    public int ObjectId {
      get { return objectId_; }
    }

    public const int ObjectAbilityIdFieldNumber = 2;
    public int ObjectAbilityId {
      get { return objectAbilityId_; }
    }

    public const int UseTimeFieldNumber = 3;
    public float UseTime {
      get { return useTime_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // All three fields are written every time, in field order 1, 2, 3.
      output.WriteInt32(1, objectId_);
      output.WriteInt32(2, objectAbilityId_);
      // A float always takes 4 bytes after its 1-byte tag, whatever its value.
      output.WriteFloat(3, useTime_);
    }

    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, objectId_);
        size += pb::CodedOutputStream.ComputeInt32Size(2, objectAbilityId_);
        // For example, object 5, ability 2 and any use time give 2 + 2 + 5 = 9 bytes.
        size += pb::CodedOutputStream.ComputeFloatSize(3, useTime_);
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      UsePlayerAbilityRequest other = obj as UsePlayerAbilityRequest;
      if (other == null) return false;
      if (objectId_ != other.objectId_) return false;
      if (objectAbilityId_ != other.objectAbilityId_) return false;
      // float.Equals, unlike ==, treats NaN as equal to NaN, so two requests with NaN use times
      // are equal; 0.0 and -0.0 also compare equal.
      if (!useTime_.Equals(other.useTime_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
    }
  }
}
