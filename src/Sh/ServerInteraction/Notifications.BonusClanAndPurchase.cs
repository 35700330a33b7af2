/*
 * Six immutable message types each attach to a Notification as an extension, under field numbers
 * 11 to 15 and 17. Their payloads are resources with a text note, clan and character data,
 * received resources, or an offer state with a payment number. Every type follows one pattern: a
 * parsing constructor reads tagged fields from an ICodedInputStream, CalcSerializedSize and
 * WriteTo handle the same fields in field-number order, Equals compares field by field, and
 * PrintTo renders the fields as text. Each static constructor builds an all-null default instance
 * and reads Notifications.Descriptor so that class is initialized first. All instance fields are
 * readonly, so a message never changes after construction.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Bonus message with a nested Resources at field 1 and a string comment at field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BonusNotification : pb::GeneratedMessageLite<BonusNotification> {
    /// <summary>
    /// Shared empty instance, built once in the static constructor with null resources and null
    /// comment; DefaultInstance and DefaultInstanceForType both return it.
    /// </summary>
    private static readonly BonusNotification defaultInstance;
    /// <summary>
    /// Extension field number under which this message sits inside a Notification; the other
    /// classes here use 12, 13, 14, 15 and 17.
    /// </summary>
    public const int ExtFieldNumber = 11;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, BonusNotification> Ext;
    
    private BonusNotification() {
    }
    
    /// <summary>
    /// Field 1 on the wire; null means absent, and WriteTo, CalcSerializedSize and Equals each
    /// check for null before using it.
    /// </summary>
    private readonly global::Sh.Settings.Resources resources_;
    /// <summary>
    /// Field 2 on the wire; unlike resources_, it is written and sized without a null check.
    /// </summary>
    private readonly string comment_;
    public BonusNotification(global::Sh.Settings.Resources _resources, string _comment) {
      resources_ = _resources;
      comment_ = _comment;
    }
    /// <summary>
    /// Reads tags until the input ends or an end-group tag appears. Each tag is (field number
    /// &lt;&lt; 3) | wire type, so field 1 length-delimited is 10 and field 2 length-delimited is
    /// 18. A field seen twice keeps only its last value, because each case assigns rather than
    /// merges. Tags of other fields go to ParseUnknownField and are stored in no field of this
    /// class.
    /// </summary>
    public BonusNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
      uint tag;
      // ReadTag returns false at the end of input, which ends the loop normally.
      while (input.ReadTag(out tag)) {
        // A zero tag is never valid in the wire format, so parsing stops with an
        // InvalidProtocolBufferException.
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        // An end-group tag means this message is being read as a group inside an outer message;
        // returning here stops at the group's end instead of reading on into the outer message's
        // fields.
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Tag 10 is field 1 (1 << 3 = 8) plus wire type 2; ReadMessage parses a nested
            // Resources, using its default instance as the template.
            resources_ = input.ReadMessage(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            // Tag 18 is field 2 (2 << 3 = 16) plus wire type 2; assigning a readonly field through
            // out is allowed because this is a constructor.
            input.ReadString(out comment_);
            break;
          }
        }
      }
      // Runs only when the loop ended at end of input, checking the tag read last.
      input.CheckLastTagZero();
      }
    
    /// <summary>
    /// Runs once, before the type is first used. Reading Notifications.Descriptor triggers that
    /// class's static initialization; the comparison result is discarded.
    /// </summary>
    static BonusNotification() {
      defaultInstance = new BonusNotification(null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    /// <summary>
    /// Gives the parsing constructor a virtual entry point, so code holding only an instance, such
    /// as DefaultInstance, can produce a freshly parsed message of the same type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BonusNotification(input, extensionRegistry);
    }
    
    public static BonusNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BonusNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.Resources Resources {
      get { return resources_; }
    }
    
    public string Comment {
      get { return comment_; }
    }
    
    /// <summary>
    /// Writes field 1 only when present, then field 2 always, with the same order and conditions as
    /// CalcSerializedSize so both agree on the byte count.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (resources_ != null) {
        output.WriteMessage(1, resources_);
      }
      output.WriteString(2, Comment);
    }
    
    /// <summary>
    /// Recomputed from the fields on every read; nothing is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each field costs its tag, a length prefix and its payload. Example: a 20-byte Resources
    /// gives 1 + 1 + 20 = 22, and the comment "hi" gives 1 + 1 + 2 = 4, so the total is 26.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (resources_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, resources_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(2, Comment);
      return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance. This stays consistent with Equals, since equal messages share
    /// a hash, but all instances fall into one bucket of a hash-based collection.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Message fields: a null field here equals only a null field on the other side, while a
    /// non-null field decides by its own Equals, including against null. Comment is compared by
    /// string value.
    /// </summary>
    public override bool Equals(object obj) {
      BonusNotification other = obj as BonusNotification;
      if (other == null) return false;
      if ((resources_ == null && other.resources_ != null) || (resources_ != null && !resources_.Equals(other.resources_))) return false;
      if (Comment != other.Comment) return false;
      return true;
    }
    
    /// <summary>
    /// Both fields are passed with the presence flag true, even when null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("resources", true, resources_, writer);
      PrintField("comment", true, Comment, writer);
    }
  }

  /// <summary>
  /// Clan invitation with a ClanInfo at field 1 and a Character at field 2, both nested messages
  /// and both optional on the wire.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class InviteToClanNotification : pb::GeneratedMessageLite<InviteToClanNotification> {
    private static readonly InviteToClanNotification defaultInstance;
    public const int ExtFieldNumber = 12;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, InviteToClanNotification> Ext;
    
    private InviteToClanNotification() {
    }
    
    /// <summary>
    /// Null when field 1 was absent; checked before every write, size computation and comparison.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ClanInfo clan_;
    private readonly global::Sh.ServerInteraction.Character character_;
    public InviteToClanNotification(global::Sh.ServerInteraction.ClanInfo _clan, global::Sh.ServerInteraction.Character _character) {
      clan_ = _clan;
      character_ = _character;
    }
    public InviteToClanNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Same tag 10 as in BonusNotification, meaning field 1 length-delimited, here parsed
            // as ClanInfo.
            clan_ = input.ReadMessage(global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            // Tag 18, field 2; a second occurrence replaces the first Character.
            character_ = input.ReadMessage(global::Sh.ServerInteraction.Character.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      }
    
    static InviteToClanNotification() {
      // The default instance has neither a clan nor a character, so HasCharacter is false on it.
      defaultInstance = new InviteToClanNotification(null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new InviteToClanNotification(input, extensionRegistry);
    }
    
    public static InviteToClanNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override InviteToClanNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.ClanInfo Clan {
      get { return clan_; }
    }
    
    /// <summary>
    /// True when field 2 holds a value. WriteTo, CalcSerializedSize and PrintTo use it where the
    /// other classes test the field against null directly.
    /// </summary>
    public bool HasCharacter {
      get { return character_ != null; }
    }
    public global::Sh.ServerInteraction.Character Character {
      get { return character_; }
    }
    
    /// <summary>
    /// Emits field 1 and then field 2, each only if present; an instance with both fields null
    /// writes zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (clan_ != null) {
        output.WriteMessage(1, clan_);
      }
      if (HasCharacter) {
        output.WriteMessage(2, character_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: a 30-byte ClanInfo and no character give 1 + 1 + 30 = 32 bytes. A nested length of
    /// 128 or more needs a 2-byte length prefix.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (clan_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, clan_);
      }
      if (HasCharacter) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, character_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares clan and then character; the first mismatch returns false.
    /// </summary>
    public override bool Equals(object obj) {
      InviteToClanNotification other = obj as InviteToClanNotification;
      if (other == null) return false;
      if ((clan_ == null && other.clan_ != null) || (clan_ != null && !clan_.Equals(other.clan_))) return false;
      if ((character_ == null && other.character_ != null) || (character_ != null && !character_.Equals(other.character_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clan", true, clan_, writer);
      PrintField("character", HasCharacter, character_, writer);
    }
  }

  /// <summary>
  /// Carries only a ClanInfo as field 1; when it is null, the message encodes to zero bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class JoinClanRequestDeclinedNotification : pb::GeneratedMessageLite<JoinClanRequestDeclinedNotification> {
    private static readonly JoinClanRequestDeclinedNotification defaultInstance;
    public const int ExtFieldNumber = 13;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, JoinClanRequestDeclinedNotification> Ext;
    
    private JoinClanRequestDeclinedNotification() {
    }
    
    private readonly global::Sh.ServerInteraction.ClanInfo clan_;
    public JoinClanRequestDeclinedNotification(global::Sh.ServerInteraction.ClanInfo _clan) {
      clan_ = _clan;
    }
    /// <summary>
    /// Only tag 10 is mapped; every other tag, including 18, goes to ParseUnknownField.
    /// </summary>
    public JoinClanRequestDeclinedNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            clan_ = input.ReadMessage(global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      }
    
    static JoinClanRequestDeclinedNotification() {
      // The single-field constructor builds the default instance with just a null clan.
      defaultInstance = new JoinClanRequestDeclinedNotification(null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new JoinClanRequestDeclinedNotification(input, extensionRegistry);
    }
    
    public static JoinClanRequestDeclinedNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override JoinClanRequestDeclinedNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.ClanInfo Clan {
      get { return clan_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (clan_ != null) {
        output.WriteMessage(1, clan_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// The size is either 0 or the full cost of field 1. For example, a 10-byte ClanInfo gives 1 +
    /// 1 + 10 = 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (clan_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, clan_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Equal exactly when the other object is this type and the clans match under the same null
    /// rule as the other classes.
    /// </summary>
    public override bool Equals(object obj) {
      JoinClanRequestDeclinedNotification other = obj as JoinClanRequestDeclinedNotification;
      if (other == null) return false;
      if ((clan_ == null && other.clan_ != null) || (clan_ != null && !clan_.Equals(other.clan_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clan", true, clan_, writer);
    }
  }

  /// <summary>
  /// Same field layout as InviteToClanNotification (ClanInfo at 1, Character at 2) under extension
  /// number 14, but with no HasCharacter; character_ is tested against null directly.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class KickedFromClanNotification : pb::GeneratedMessageLite<KickedFromClanNotification> {
    private static readonly KickedFromClanNotification defaultInstance;
    public const int ExtFieldNumber = 14;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, KickedFromClanNotification> Ext;
    
    private KickedFromClanNotification() {
    }
    
    private readonly global::Sh.ServerInteraction.ClanInfo clan_;
    private readonly global::Sh.ServerInteraction.Character character_;
    public KickedFromClanNotification(global::Sh.ServerInteraction.ClanInfo _clan, global::Sh.ServerInteraction.Character _character) {
      clan_ = _clan;
      character_ = _character;
    }
    /// <summary>
    /// Parses the same layout as InviteToClanNotification: tag 10 goes to clan_, tag 18 to
    /// character_, and anything else to ParseUnknownField.
    /// </summary>
    public KickedFromClanNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            clan_ = input.ReadMessage(global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            character_ = input.ReadMessage(global::Sh.ServerInteraction.Character.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      }
    
    static KickedFromClanNotification() {
      defaultInstance = new KickedFromClanNotification(null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new KickedFromClanNotification(input, extensionRegistry);
    }
    
    public static KickedFromClanNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override KickedFromClanNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.ClanInfo Clan {
      get { return clan_; }
    }
    
    public global::Sh.ServerInteraction.Character Character {
      get { return character_; }
    }
    
    /// <summary>
    /// Uses the same null checks as CalcSerializedSize, so the reported size matches the bytes
    /// written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (clan_ != null) {
        output.WriteMessage(1, clan_);
      }
      if (character_ != null) {
        output.WriteMessage(2, character_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (clan_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, clan_);
      }
      if (character_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, character_);
      }
      return size;
    }
    
    /// <summary>
    /// The same constant 0 as the other classes here.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      KickedFromClanNotification other = obj as KickedFromClanNotification;
      if (other == null) return false;
      if ((clan_ == null && other.clan_ != null) || (clan_ != null && !clan_.Equals(other.clan_))) return false;
      if ((character_ == null && other.character_ != null) || (character_ != null && !character_.Equals(other.character_))) return false;
      return true;
    }
    
    /// <summary>
    /// Both fields go to PrintField with presence true, even when null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clan", true, clan_, writer);
      PrintField("character", true, character_, writer);
    }
  }

  /// <summary>
  /// Pairs a Character at field 1 with the received Resources at field 2, the reverse of
  /// BonusNotification, where Resources is field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DonateWasReceivedNotification : pb::GeneratedMessageLite<DonateWasReceivedNotification> {
    private static readonly DonateWasReceivedNotification defaultInstance;
    public const int ExtFieldNumber = 15;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, DonateWasReceivedNotification> Ext;
    
    private DonateWasReceivedNotification() {
    }
    
    private readonly global::Sh.ServerInteraction.Character character_;
    private readonly global::Sh.Settings.Resources receivedResource_;
    public DonateWasReceivedNotification(global::Sh.ServerInteraction.Character _character, global::Sh.Settings.Resources _receivedResource) {
      character_ = _character;
      receivedResource_ = _receivedResource;
    }
    public DonateWasReceivedNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Tag 10 here reads a Character, not a Resources; the same tag number maps to
            // different types in different messages.
            character_ = input.ReadMessage(global::Sh.ServerInteraction.Character.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            // Tag 18 reads the received Resources.
            receivedResource_ = input.ReadMessage(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      }
    
    static DonateWasReceivedNotification() {
      // The default instance has neither a character nor resources.
      defaultInstance = new DonateWasReceivedNotification(null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DonateWasReceivedNotification(input, extensionRegistry);
    }
    
    public static DonateWasReceivedNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DonateWasReceivedNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.Character Character {
      get { return character_; }
    }
    
    public global::Sh.Settings.Resources ReceivedResource {
      get { return receivedResource_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (character_ != null) {
        output.WriteMessage(1, character_);
      }
      if (receivedResource_ != null) {
        output.WriteMessage(2, receivedResource_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: a 12-byte Character and an 8-byte Resources give (1 + 1 + 12) + (1 + 1 + 8) = 24
    /// bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (character_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, character_);
      }
      if (receivedResource_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, receivedResource_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Checks the character before the resources; either mismatch returns false.
    /// </summary>
    public override bool Equals(object obj) {
      DonateWasReceivedNotification other = obj as DonateWasReceivedNotification;
      if (other == null) return false;
      if ((character_ == null && other.character_ != null) || (character_ != null && !character_.Equals(other.character_))) return false;
      if ((receivedResource_ == null && other.receivedResource_ != null) || (receivedResource_ != null && !receivedResource_.Equals(other.receivedResource_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("character", true, character_, writer);
      PrintField("receivedResource", true, receivedResource_, writer);
    }
  }

  /// <summary>
  /// Purchased offer with an OfferState message at field 1 and an int32 payment number at field 2,
  /// under extension number 17.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OfferPurchasedNotification : pb::GeneratedMessageLite<OfferPurchasedNotification> {
    private static readonly OfferPurchasedNotification defaultInstance;
    public const int ExtFieldNumber = 17;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, OfferPurchasedNotification> Ext;
    
    private OfferPurchasedNotification() {
    }
    
    private readonly global::Sh.ServerInteraction.OfferState offerState_;
    /// <summary>
    /// A plain int, so it has no absent state; it is 0 both when the sender wrote 0 and when field
    /// 2 was missing.
    /// </summary>
    private readonly int paymentNumber_;
    public OfferPurchasedNotification(global::Sh.ServerInteraction.OfferState _offerState, int _paymentNumber) {
      offerState_ = _offerState;
      paymentNumber_ = _paymentNumber;
    }
    public OfferPurchasedNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            offerState_ = input.ReadMessage(global::Sh.ServerInteraction.OfferState.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 16 is field 2 (2 << 3) with wire type 0, a varint, unlike the length-delimited tag
          // 18 in the other classes.
          case 16: {
            // ReadInt32 fills the readonly field through out, which is allowed inside a
            // constructor.
            input.ReadInt32(out paymentNumber_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      }
    
    static OfferPurchasedNotification() {
      // Default instance: no offer state and payment number 0.
      defaultInstance = new OfferPurchasedNotification(null, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new OfferPurchasedNotification(input, extensionRegistry);
    }
    
    public static OfferPurchasedNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override OfferPurchasedNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.OfferState OfferState {
      get { return offerState_; }
    }
    
    public int PaymentNumber {
      get { return paymentNumber_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (offerState_ != null) {
        output.WriteMessage(1, offerState_);
      }
      // Always written, even when 0, so an encoded message is never shorter than the 2 bytes of
      // field 2 (a tag byte plus a single-byte 0).
      output.WriteInt32(2, PaymentNumber);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (offerState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, offerState_);
      }
      // A varint holds 7 bits per byte: 5 takes 1 byte and 300 takes 2, so field 2 costs 2 or 3
      // bytes. A negative int32 is sign-extended to 10 bytes, which makes 11 with the tag.
      size += pb::CodedOutputStream.ComputeInt32Size(2, PaymentNumber);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      OfferPurchasedNotification other = obj as OfferPurchasedNotification;
      if (other == null) return false;
      if ((offerState_ == null && other.offerState_ != null) || (offerState_ != null && !offerState_.Equals(other.offerState_))) return false;
      // Compares the payment number by value, after the offer state.
      if (PaymentNumber != other.PaymentNumber) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("offerState", true, offerState_, writer);
      // Prints the payment number with presence true, so 0 is printed too.
      PrintField("paymentNumber", true, PaymentNumber, writer);
    }
  }

  #endregion
  
}

#endregion Designer generated code
