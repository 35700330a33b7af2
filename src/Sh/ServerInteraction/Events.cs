/*
 * Defines four lite protocol-buffer messages for clan events: a donation bid with a nested list of
 * received donations, a duel bid, a duel-bid cancellation and a duel result. Each one is carried
 * as an extension of BaseClanEvent under its own field number. No setters exist, so field values
 * are set only in constructors, either from arguments or by reading tags from an
 * ICodedInputStream. WriteTo emits fields in field-number order using the same presence rules that
 * CalcSerializedSize uses to size them, so the two must be changed together when a field is added.
 * Message fields mark presence by null, DuelResultEvent's optional scalars by separate has-flags,
 * and required scalars not at all, so they are always written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DonateBidEvent : pb::GeneratedMessageLite<DonateBidEvent> {
    /// <summary>
    /// Shared empty prototype with a null initiator, zero integers and MANA as the resource.
    /// Because null is passed for the list, it holds the cached empty donation collection.
    /// DefaultInstance and DefaultInstanceForType both return it.
    /// </summary>
    private static readonly DonateBidEvent defaultInstance = new DonateBidEvent(null, 0, 0, Sh.Settings.ResourceType.MANA, 0, null);

    /// <summary>
    /// Field number under which BaseClanEvent carries this message as an extension. DuelBidEvent,
    /// DuelBidCanceledEvent and DuelResultEvent use 16, 17 and 18, so each event type has a
    /// distinct number.
    /// </summary>
    public const int EventFieldNumber = 15;
    /// <summary>
    /// Extension handle through which a BaseClanEvent carries this message under EventFieldNumber.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.DonateBidEvent> Event;

    // required .Sh.ServerInteraction.ClanMemberRoleToken initiator = 1;
    private ClanMemberRoleToken initiator_;

    private DonateBidEvent() {
      // Starts with the cached empty collection rather than null, so the Count-based members work
      // on an instance built this way.
      receivedDonations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.DonateBidEvent.Types.ReceivedDonation>();
    }

    // required int32 bidDieTime = 2;
    private int bidDieTime_;

    // required int32 donationGrade = 3;

    private int donationGrade_;

    // required .Sh.Settings.ResourceType requestedResource = 4;
    private Sh.Settings.ResourceType requestedResource_ = Sh.Settings.ResourceType.MANA;

    // required int32 leastDonationPieces = 5;
    private int leastDonationPieces_;

    // repeated .Sh.ServerInteraction.DonateBidEvent.ReceivedDonation receivedDonations = 6;
    private sco::ReadOnlyCollection<global::Sh.ServerInteraction.DonateBidEvent.Types.ReceivedDonation> receivedDonations_;

    /// <summary>
    /// Builds a message directly from values. A null initiator stays null, which makes WriteTo and
    /// CalcSerializedSize leave out field 1.
    /// </summary>
    public DonateBidEvent(ClanMemberRoleToken _initiator, int _bidDieTime, int _donationGrade, Sh.Settings.ResourceType _requestedResource, int _leastDonationPieces, scg::IList<global::Sh.ServerInteraction.DonateBidEvent.Types.ReceivedDonation> _receivedDonations) {
      initiator_ = _initiator;
      bidDieTime_ = _bidDieTime;
      donationGrade_ = _donationGrade;
      requestedResource_ = _requestedResource;
      leastDonationPieces_ = _leastDonationPieces;
      // A null list maps to the cached empty collection. Otherwise the caller's list is wrapped in
      // a ReadOnlyCollection, which is a view rather than a copy, so later changes to that list
      // show through this message.
      receivedDonations_ = _receivedDonations == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.DonateBidEvent.Types.ReceivedDonation>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.DonateBidEvent.Types.ReceivedDonation>(_receivedDonations);
    }

    /// <summary>
    /// Parses by reading tags until ReadTag reports no more. Each case value is a full protobuf
    /// tag, the field number shifted left three bits plus the wire type: 10 is field 1
    /// length-delimited, 16, 24, 32 and 40 are fields 2 to 5 as varints, and 50 is field 6
    /// length-delimited. Fields absent from the input keep their initial values, so
    /// requestedResource_ stays MANA through its field initializer.
    /// </summary>
    public DonateBidEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A zero tag encodes no valid field number, so parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group, and the
            // constructor returns here without running the steps after the loop.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags whose field number or wire type is not handled below go to ParseUnknownField
            // instead of raising an error.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Reads a length-prefixed ClanMemberRoleToken, using its DefaultInstance as the
            // prototype. A later occurrence of tag 10 replaces the earlier value.
            initiator_ = input.ReadMessage<global::Sh.ServerInteraction.ClanMemberRoleToken>(global::Sh.ServerInteraction.ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadInt32(ref bidDieTime_);
            break;
          }
          case 24: {
            input.ReadInt32(ref donationGrade_);
            break;
          }
          case 32: {
            // The enum arrives as a varint and is read into requestedResource_ by reference.
            input.ReadEnum(ref requestedResource_);
            break;
          }
          case 40: {
            input.ReadInt32(ref leastDonationPieces_);
            break;
          }
          case 50: {
            // Reads the repeated ReceivedDonation entries starting at this tag, with
            // ReceivedDonation.DefaultInstance as the prototype. The result is assigned over
            // receivedDonations_.
            receivedDonations_ = input.ReadMessageArray<global::Sh.ServerInteraction.DonateBidEvent.Types.ReceivedDonation>(tag, global::Sh.ServerInteraction.DonateBidEvent.Types.ReceivedDonation.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // When no field 6 was read, the list falls back to the cached empty collection, matching
      // what the other constructors produce for an empty list.
      if (receivedDonations_ == null) {
        receivedDonations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.DonateBidEvent.Types.ReceivedDonation>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Factory override that parses a new DonateBidEvent. Code holding only a prototype such as
    /// DefaultInstance can create parsed messages through it.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DonateBidEvent(input, extensionRegistry);
    }

    /// <summary>
    /// Reading ClanEvents.Descriptor forces that class's static initialization to run the first
    /// time DonateBidEvent is used. The comparison result itself is discarded.
    /// </summary>
    static DonateBidEvent() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanEvents.Descriptor, null);
    }

    public static DonateBidEvent DefaultInstance {
      get { return defaultInstance; }
    }

    public override DonateBidEvent DefaultInstanceForType {
      get { return defaultInstance; }
    }

    public ClanMemberRoleToken Initiator {
      get { return initiator_; }
    }

    public int BidDieTime {
      get { return bidDieTime_; }
    }

    public int DonationGrade {
      get { return donationGrade_; }
    }

    public global::Sh.Settings.ResourceType RequestedResource {
      get { return requestedResource_; }
    }

    public int LeastDonationPieces {
      get { return leastDonationPieces_; }
    }

    /// <summary>
    /// Tests Count only: true whenever the list has no entries, including the cached empty
    /// collection.
    /// </summary>
    public bool ReceivedDonationsNullOrEmpty {
      get { return receivedDonations_.Count == 0; }
    }

    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.DonateBidEvent.Types.ReceivedDonation>
        ReceivedDonationsList {
      get { return receivedDonations_; }
    }

    /// <summary>
    /// Required scalars are written every time, even when zero. Field 1 is skipped for a null
    /// initiator, and field 6 appears only when the list has entries.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (initiator_ != null) {
        output.WriteMessage(1, initiator_);
      }
      output.WriteInt32(2, bidDieTime_);
      output.WriteInt32(3, donationGrade_);
      // The enum is passed both as its numeric wire value and as the typed value.
      output.WriteEnum(4, (int) requestedResource_, requestedResource_);
      output.WriteInt32(5, leastDonationPieces_);
      // An empty list writes nothing for field 6, and a reader then rebuilds it as the cached
      // empty collection.
      if (receivedDonations_ != null) {
        if (receivedDonations_.Count > 0) {
          output.WriteMessageArray(6, receivedDonations_);
        }
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    ///   Calculates the serialized size.
    /// </summary>
    /// <returns>The wire format serialized size, in bytes.</returns>
    private int CalcSerializedSize() {
      // Adds the tag-inclusive size of each field under the same conditions WriteTo uses. Each
      // ReceivedDonation adds its own tag, length prefix and body, and an empty list contributes
      // 0. The sum is recomputed on every SerializedSize read.
      var ret = 0;
      if (initiator_ != null) {
        ret += pb::CodedOutputStream.ComputeMessageSize(1, initiator_);
      }
      ret += pb::CodedOutputStream.ComputeInt32Size(2, bidDieTime_);
      ret += pb::CodedOutputStream.ComputeInt32Size(3, donationGrade_);
      ret += pb::CodedOutputStream.ComputeEnumSize(4, (int) RequestedResource);
      ret += pb::CodedOutputStream.ComputeInt32Size(5, leastDonationPieces_);
      if (receivedDonations_ != null) {
        foreach (var element in receivedDonations_) {
          ret += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      return ret;
    }

    /// <summary>
    ///   Gets hash code for this instance.
    /// </summary>
    /// <returns>The hash code.</returns>
    public override int GetHashCode() {
      // Every instance hashes to 0, so hash codes stay consistent with Equals whichever fields
      // differ.
      return 0;
    }

    /// <summary>
    ///   Determines whether the specified object instance is equal to this one.
    /// </summary>
    /// <param name="obj">The object instance to compare with this one.</param>
    /// <returns>True if objects are equal, otherwise false.</returns>
    public override bool Equals(object obj) {
      // Compares field by field and returns at the first difference. A null argument, or one of
      // another type, fails the as-cast and gives false.
      var other = obj as DonateBidEvent;
      if (other == null) {
        return false;
      }
      // Two null initiators count as equal; otherwise the initiators' own Equals decides.
      if (initiator_ == null && other.initiator_ != null || initiator_ != null && !initiator_.Equals(other.initiator_)) {
        return false;
      }
      if (bidDieTime_ != other.bidDieTime_) {
        return false;
      }
      if (donationGrade_ != other.donationGrade_) {
        return false;
      }
      if (requestedResource_ != other.requestedResource_) {
        return false;
      }
      if (leastDonationPieces_ != other.leastDonationPieces_) {
        return false;
      }
      // A shared collection reference skips the element checks. Otherwise the lists must match in
      // length and element by element in order, so the same donations in a different order make
      // the events unequal.
      if (receivedDonations_ != other.receivedDonations_) {
        if (receivedDonations_.Count != other.receivedDonations_.Count) {
          return false;
        }
        for (var i = 0; i < receivedDonations_.Count; i++) {
          if (!receivedDonations_[i].Equals(other.receivedDonations_[i])) {
            return false;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Appends each field by name to writer. The true flag marks required fields as present, while
    /// the list overload takes the collection itself.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("initiator", true, initiator_, writer);
      PrintField("bidDieTime", true, bidDieTime_, writer);
      PrintField("donationGrade", true, donationGrade_, writer);
      PrintField("requestedResource", true, requestedResource_, writer);
      PrintField("leastDonationPieces", true, leastDonationPieces_, writer);
      PrintField("receivedDonations", receivedDonations_, writer);
    }

    #region Nested types

    /// <summary>
    /// Holds the types nested under DonateBidEvent in the schema; ReceivedDonation is the only one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Messages

      /// <summary>
      /// One entry of the received-donations list: two required integers, player then pieces.
      /// Neither has presence tracking, so zero values are still written.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ReceivedDonation : pb::GeneratedMessageLite<ReceivedDonation> {
        /// <summary>
        /// Prototype with both values zero, returned by DefaultInstance and passed to
        /// ReadMessageArray by the enclosing parser.
        /// </summary>
        private static readonly ReceivedDonation defaultInstance =
            new ReceivedDonation(0, 0);

        // required int32 donatedPlayer = 1;
        private int donatedPlayer_;

        private ReceivedDonation() { }

        // required int32 donatedPieces = 2;
        private int donatedPieces_;

        public ReceivedDonation(int _donatedPlayer, int _donatedPieces) {
          donatedPlayer_ = _donatedPlayer;
          donatedPieces_ = _donatedPieces;
        }

        /// <summary>
        /// Reads tag 8 (field 1, varint) into donatedPlayer_ and tag 16 (field 2, varint) into
        /// donatedPieces_. Other tags get the same zero-tag, end-group and unknown-field handling
        /// as the enclosing message.
        /// </summary>
        public ReceivedDonation(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(ref donatedPlayer_);
                break;
              }
              case 16: {
                input.ReadInt32(ref donatedPieces_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }

        /// <summary>
        /// Factory override that parses a new entry from the stream when reached through a
        /// prototype.
        /// </summary>
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ReceivedDonation(input, extensionRegistry);
        }

        /// <summary>
        /// Touches ClanEvents.Descriptor as the outer type does, so the nested type also triggers
        /// ClanEvents initialization if it is used first.
        /// </summary>
        static ReceivedDonation() {
          object.ReferenceEquals(global::Sh.ServerInteraction.ClanEvents.Descriptor, null);
        }

        public static ReceivedDonation DefaultInstance {
          get { return defaultInstance; }
        }

        public override ReceivedDonation DefaultInstanceForType {
          get { return defaultInstance; }
        }

        public int DonatedPlayer {
          get { return donatedPlayer_; }
        }

        public int DonatedPieces {
          get { return donatedPieces_; }
        }

        /// <summary>
        /// Both fields are written every time, field 1 then field 2.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, donatedPlayer_);
          output.WriteInt32(2, donatedPieces_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        /// <summary>
        ///   Calculates the serialized size.
        /// </summary>
        /// <returns>The wire format serialized size, in bytes.</returns>
        private int CalcSerializedSize() {
          // Example: donatedPlayer 3 and donatedPieces 150 give 1 tag byte plus 1 varint byte for
          // field 1. Field 2 takes 1 tag byte plus 2 varint bytes because 150 is at least 128, for
          // 5 bytes in all. A negative int32 is sign-extended to a 10-byte varint, so
          // donatedPieces -1 alone takes 11 bytes.
          var ret = 0;
          ret += pb::CodedOutputStream.ComputeInt32Size(1, donatedPlayer_);
          ret += pb::CodedOutputStream.ComputeInt32Size(2, donatedPieces_);
          return ret;
        }

        /// <summary>
        ///   Gets hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode() {
          // Constant hash, as in the outer message, consistent with Equals for any field values.
          return 0;
        }

        /// <summary>
        ///   Determines whether the specified object instance is equal to this one.
        /// </summary>
        /// <param name="obj">The object instance to compare with this one.</param>
        /// <returns>True if objects are equal, otherwise false.</returns>
        public override bool Equals(object obj) {
          // Equal only when both integers match; there are no nested or optional fields to
          // consider.
          var other = obj as ReceivedDonation;
          if (other == null) {
            return false;
          }
          if (donatedPlayer_ != other.donatedPlayer_) {
            return false;
          }
          if (donatedPieces_ != other.donatedPieces_) {
            return false;
          }
          return true;
        }

        /// <summary>
        /// Both fields are flagged as present because neither is optional.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("donatedPlayer", true, donatedPlayer_, writer);
          PrintField("donatedPieces", true, donatedPieces_, writer);
        }
      }

      #endregion
    }

    #endregion
  }

  /// <summary>
  /// Duel bid with a required initiator and battle version, plus an optional acceptor whose
  /// presence is expressed by null rather than by a flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DuelBidEvent : pb::GeneratedMessageLite<DuelBidEvent> {
    /// <summary>
    /// Default prototype with no initiator, version 0 and no acceptor, so HasAcceptor is false on
    /// it.
    /// </summary>
    private static readonly DuelBidEvent defaultInstance = new DuelBidEvent(null, 0, null);

    public const int EventFieldNumber = 16;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.DuelBidEvent> Event;

    // required .Sh.ServerInteraction.ClanMemberRoleToken initiator = 1;
    private ClanMemberRoleToken initiator_;

    private DuelBidEvent() { }

    // required int32 battleVersion = 2;
    private int battleVersion_;

    // optional .Sh.ServerInteraction.ClanMemberRoleToken acceptor = 3;
    private ClanMemberRoleToken acceptor_;

    /// <summary>
    /// Passing null for _acceptor leaves the acceptor absent, which drops field 3 from the output.
    /// </summary>
    public DuelBidEvent(ClanMemberRoleToken _initiator, int _battleVersion, ClanMemberRoleToken _acceptor) {
      initiator_ = _initiator;
      battleVersion_ = _battleVersion;
      acceptor_ = _acceptor;
    }

    /// <summary>
    /// Tag 10 is field 1, 16 is field 2 as a varint and 26 is field 3 length-delimited. If the
    /// acceptor never appears it stays null and HasAcceptor reports false.
    /// </summary>
    public DuelBidEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            initiator_ = input.ReadMessage<global::Sh.ServerInteraction.ClanMemberRoleToken>(global::Sh.ServerInteraction.ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadInt32(ref battleVersion_);
            break;
          }
          case 26: {
            acceptor_ = input.ReadMessage<global::Sh.ServerInteraction.ClanMemberRoleToken>(global::Sh.ServerInteraction.ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DuelBidEvent(input, extensionRegistry);
    }

    /// <summary>
    /// Triggers ClanEvents static initialization the first time this type is used.
    /// </summary>
    static DuelBidEvent() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanEvents.Descriptor, null);
    }

    public static DuelBidEvent DefaultInstance {
      get { return defaultInstance; }
    }

    public override DuelBidEvent DefaultInstanceForType {
      get { return defaultInstance; }
    }

    public ClanMemberRoleToken Initiator {
      get { return initiator_; }
    }

    public int BattleVersion {
      get { return battleVersion_; }
    }

    /// <summary>
    /// Presence test for the optional acceptor; the Acceptor getter returns null when this is
    /// false.
    /// </summary>
    public bool HasAcceptor {
      get { return acceptor_ != null; }
    }

    public ClanMemberRoleToken Acceptor {
      get { return acceptor_; }
    }

    /// <summary>
    /// battleVersion_ is always written, even as 0. Initiator and acceptor are written only when
    /// non-null, the same conditions CalcSerializedSize applies.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (initiator_ != null) {
        output.WriteMessage(1, initiator_);
      }
      output.WriteInt32(2, battleVersion_);
      if (acceptor_ != null) {
        output.WriteMessage(3, acceptor_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    ///   Calculates the serialized size.
    /// </summary>
    /// <returns>The wire format serialized size, in bytes.</returns>
    private int CalcSerializedSize() {
      // Example: with no initiator, battle version 5 and no acceptor, the size is 1 tag byte plus
      // 1 varint byte, 2 bytes in all.
      var ret = 0;
      if (initiator_ != null) {
        ret += pb::CodedOutputStream.ComputeMessageSize(1, initiator_);
      }
      ret += pb::CodedOutputStream.ComputeInt32Size(2, battleVersion_);
      if (acceptor_ != null) {
        ret += pb::CodedOutputStream.ComputeMessageSize(3, acceptor_);
      }
      return ret;
    }

    /// <summary>
    ///   Gets hash code for this instance.
    /// </summary>
    /// <returns>The hash code.</returns>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    ///   Determines whether the specified object instance is equal to this one.
    /// </summary>
    /// <param name="obj">The object instance to compare with this one.</param>
    /// <returns>True if objects are equal, otherwise false.</returns>
    public override bool Equals(object obj) {
      // Initiator and acceptor use the same null-aware rule: both null is equal, one null is
      // unequal, and otherwise the token's Equals decides.
      var other = obj as DuelBidEvent;
      if (other == null) {
        return false;
      }
      if (initiator_ == null && other.initiator_ != null || initiator_ != null && !initiator_.Equals(other.initiator_)) {
        return false;
      }
      if (battleVersion_ != other.battleVersion_) {
        return false;
      }
      if (acceptor_ == null && other.acceptor_ != null || acceptor_ != null && !acceptor_.Equals(other.acceptor_)) {
        return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("initiator", true, initiator_, writer);
      PrintField("battleVersion", true, battleVersion_, writer);
      // Unlike the required fields, the acceptor is marked present only when it is non-null.
      PrintField("acceptor", acceptor_ != null, acceptor_, writer);
    }
  }

  /// <summary>
  /// Cancellation of a duel bid that carries only the initiator. With a null initiator the message
  /// serializes to zero bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DuelBidCanceledEvent : pb::GeneratedMessageLite<DuelBidCanceledEvent> {
    private static readonly DuelBidCanceledEvent defaultInstance = new DuelBidCanceledEvent(null);

    public const int EventFieldNumber = 17;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.DuelBidCanceledEvent> Event;

    // required .Sh.ServerInteraction.ClanMemberRoleToken initiator = 1;
    private ClanMemberRoleToken initiator_;

    private DuelBidCanceledEvent() { }

    public DuelBidCanceledEvent(ClanMemberRoleToken _initiator) {
      initiator_ = _initiator;
    }

    /// <summary>
    /// Only tag 10 (field 1, length-delimited) is recognized. Every other tag gets the shared
    /// zero-tag, end-group and unknown-field handling.
    /// </summary>
    public DuelBidCanceledEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            initiator_ = input.ReadMessage<global::Sh.ServerInteraction.ClanMemberRoleToken>(global::Sh.ServerInteraction.ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DuelBidCanceledEvent(input, extensionRegistry);
    }

    /// <summary>
    /// Same ClanEvents initialization trigger as the other event types.
    /// </summary>
    static DuelBidCanceledEvent() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanEvents.Descriptor, null);
    }

    public static DuelBidCanceledEvent DefaultInstance {
      get { return defaultInstance; }
    }

    public override DuelBidCanceledEvent DefaultInstanceForType {
      get { return defaultInstance; }
    }

    public ClanMemberRoleToken Initiator {
      get { return initiator_; }
    }

    /// <summary>
    /// Writes field 1 only for a non-null initiator; otherwise nothing is written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (initiator_ != null) {
        output.WriteMessage(1, initiator_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    ///   Calculates the serialized size.
    /// </summary>
    /// <returns>The wire format serialized size, in bytes.</returns>
    private int CalcSerializedSize() {
      var ret = 0;
      if (initiator_ != null) {
        ret += pb::CodedOutputStream.ComputeMessageSize(1, initiator_);
      }
      return ret;
    }

    /// <summary>
    ///   Gets hash code for this instance.
    /// </summary>
    /// <returns>The hash code.</returns>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    ///   Determines whether the specified object instance is equal to this one.
    /// </summary>
    /// <param name="obj">The object instance to compare with this one.</param>
    /// <returns>True if objects are equal, otherwise false.</returns>
    public override bool Equals(object obj) {
      // Equality reduces to the null-aware initiator comparison.
      var other = obj as DuelBidCanceledEvent;
      if (other == null) {
        return false;
      }
      if (initiator_ == null && other.initiator_ != null || initiator_ != null && !initiator_.Equals(other.initiator_)) {
        return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("initiator", true, initiator_, writer);
    }
  }

  /// <summary>
  /// Duel outcome with a replay id, both participants and who won. Two optional scalars have
  /// separate presence flags, so an explicit 0 or false can be told apart from an absent field.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DuelResultEvent : pb::GeneratedMessageLite<DuelResultEvent> {
    /// <summary>
    /// Passing null for both optional fields leaves them absent on the default instance. It
    /// therefore writes neither field 2 nor 6, and Equals treats it as equal to a parsed message
    /// that lacks them.
    /// </summary>
    private static readonly DuelResultEvent defaultInstance = new DuelResultEvent(0L, null, null, false, null, null);

    public const int EventFieldNumber = 18;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.DuelResultEvent> Event;

    // required int64 replayId = 1;
    private long replayId_;

    /// <summary>
    /// Presence flag for battleVersion_. The constructor sets it when a value is supplied, and the
    /// parser sets it from the read result.
    /// </summary>
    private bool hasBattleVersion;

    // optional int32 battleVersion = 2;
    private int battleVersion_;

    // required .Sh.ServerInteraction.ClanMemberRoleToken initiator = 3;
    private ClanMemberRoleToken initiator_;

    // required .Sh.ServerInteraction.ClanMemberRoleToken acceptor = 4;
    private ClanMemberRoleToken acceptor_;

    private DuelResultEvent() { }

    // required bool acceptorWin = 5;
    private bool acceptorWin_;

    // optional bool supportedByClient = 6;
    private bool hasSupportedByClient;

    /// <summary>
    /// Holds the value of optional field 6; it is meaningful only while hasSupportedByClient is
    /// true.
    /// </summary>
    private bool supportedByClient_;

    /// <summary>
    /// Nullable parameters map onto the has-flags: null leaves the field absent, while any supplied
    /// value, even 0 or false, marks it present. For example, _battleVersion 0 sets
    /// hasBattleVersion and later writes field 2 as 2 bytes, whereas null writes nothing for it.
    /// </summary>
    public DuelResultEvent(long _replayId, ClanMemberRoleToken _initiator, ClanMemberRoleToken _acceptor, bool _acceptorWin, int? _battleVersion, bool? _supportedByClient) {
      replayId_ = _replayId;
      if (_battleVersion != null) {
        battleVersion_ = _battleVersion ?? 0;
        hasBattleVersion = true;
      }
      initiator_ = _initiator;
      acceptor_ = _acceptor;
      acceptorWin_ = _acceptorWin;
      if (_supportedByClient != null) {
        supportedByClient_ = _supportedByClient ?? false;
        hasSupportedByClient = true;
      }
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint int64 and 16 is field 2. Tags 26 and 34 are fields 3 and 4 as
    /// length-delimited tokens, and 40 and 48 are fields 5 and 6 as varint bools.
    /// </summary>
    public DuelResultEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt64(ref replayId_);
            break;
          }
          case 16: {
            // The boolean returned by ReadInt32 becomes the presence flag, so the field counts as
            // present only when the read reports success.
            hasBattleVersion = input.ReadInt32(ref battleVersion_);
            break;
          }
          case 26: {
            initiator_ = input.ReadMessage<global::Sh.ServerInteraction.ClanMemberRoleToken>(global::Sh.ServerInteraction.ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            acceptor_ = input.ReadMessage<global::Sh.ServerInteraction.ClanMemberRoleToken>(global::Sh.ServerInteraction.ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
          case 40: {
            input.ReadBool(ref acceptorWin_);
            break;
          }
          case 48: {
            // Same pattern for the optional bool: presence comes from the read's result.
            hasSupportedByClient = input.ReadBool(ref supportedByClient_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DuelResultEvent(input, extensionRegistry);
    }

    static DuelResultEvent() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanEvents.Descriptor, null);
    }

    public static DuelResultEvent DefaultInstance {
      get { return defaultInstance; }
    }

    public override DuelResultEvent DefaultInstanceForType {
      get { return defaultInstance; }
    }

    public long ReplayId {
      get { return replayId_; }
    }

    /// <summary>
    /// True when battleVersion was supplied or read. When false, BattleVersion returns the unset
    /// value 0.
    /// </summary>
    public bool HasBattleVersion {
      get { return hasBattleVersion; }
    }

    public int BattleVersion {
      get { return battleVersion_; }
    }

    public ClanMemberRoleToken Initiator {
      get { return initiator_; }
    }

    public ClanMemberRoleToken Acceptor {
      get { return acceptor_; }
    }

    public bool AcceptorWin {
      get { return acceptorWin_; }
    }

    public bool HasSupportedByClient {
      get { return hasSupportedByClient; }
    }

    public bool SupportedByClient {
      get { return supportedByClient_; }
    }

    /// <summary>
    /// replayId and acceptorWin are written every time, and the two tokens only when non-null.
    /// Fields 2 and 6 are written only when their has-flags are set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt64(1, replayId_);
      if (hasBattleVersion) {
        output.WriteInt32(2, battleVersion_);
      }
      if (initiator_ != null) {
        output.WriteMessage(3, initiator_);
      }
      if (acceptor_ != null) {
        output.WriteMessage(4, acceptor_);
      }
      output.WriteBool(5, acceptorWin_);
      if (hasSupportedByClient) {
        output.WriteBool(6, supportedByClient_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    ///   Calculates the serialized size.
    /// </summary>
    /// <returns>The wire format serialized size, in bytes.</returns>
    private int CalcSerializedSize() {
      // Mirrors WriteTo's conditions. Example: replayId 1, both optional fields absent, both
      // tokens null and acceptorWin false give 2 bytes for field 1 plus 2 bytes for field 5, 4
      // bytes in all.
      var ret = 0;
      ret += pb::CodedOutputStream.ComputeInt64Size(1, replayId_);
      if (hasBattleVersion) {
        ret += pb::CodedOutputStream.ComputeInt32Size(2, battleVersion_);
      }
      if (initiator_ != null) {
        ret += pb::CodedOutputStream.ComputeMessageSize(3, initiator_);
      }
      if (acceptor_ != null) {
        ret += pb::CodedOutputStream.ComputeMessageSize(4, acceptor_);
      }
      ret += pb::CodedOutputStream.ComputeBoolSize(5, acceptorWin_);
      if (hasSupportedByClient) {
        ret += pb::CodedOutputStream.ComputeBoolSize(6, supportedByClient_);
      }
      return ret;
    }

    /// <summary>
    ///   Gets hash code for this instance.
    /// </summary>
    /// <returns>The hash code.</returns>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    ///   Determines whether the specified object instance is equal to this one.
    /// </summary>
    /// <param name="obj">The object instance to compare with this one.</param>
    /// <returns>True if objects are equal, otherwise false.</returns>
    public override bool Equals(object obj) {
      var other = obj as DuelResultEvent;
      if (other == null) {
        return false;
      }
      if (replayId_ != other.replayId_) {
        return false;
      }
      // Presence must match first, and values are compared only when both sides have the field. So
      // absent versus present-with-0 is unequal, while two absent fields match whatever values
      // they store.
      if (hasBattleVersion != other.hasBattleVersion || (hasBattleVersion && !battleVersion_.Equals(other.battleVersion_))) {
        return false;
      }
      if (initiator_ == null && other.initiator_ != null || initiator_ != null && !initiator_.Equals(other.initiator_)) {
        return false;
      }
      if (acceptor_ == null && other.acceptor_ != null || acceptor_ != null && !acceptor_.Equals(other.acceptor_)) {
        return false;
      }
      if (acceptorWin_ != other.acceptorWin_) {
        return false;
      }
      // Same presence-then-value rule for supportedByClient.
      if (hasSupportedByClient != other.hasSupportedByClient || (hasSupportedByClient && !supportedByClient_.Equals(other.supportedByClient_))) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// The has-flags decide whether the optional fields are marked present. Initiator and acceptor
    /// are always passed as present, even when null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("replayId", true, replayId_, writer);
      PrintField("battleVersion", hasBattleVersion, battleVersion_, writer);
      PrintField("initiator", true, initiator_, writer);
      PrintField("acceptor", true, acceptor_, writer);
      PrintField("acceptorWin", true, acceptorWin_, writer);
      PrintField("supportedByClient", hasSupportedByClient, supportedByClient_, writer);
    }
  }

  #endregion
}

#endregion Designer generated code
