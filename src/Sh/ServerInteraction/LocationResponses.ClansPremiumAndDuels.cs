/*
 * Defines immutable protocol buffer lite messages for location responses about clans, premium
 * account state and duel bids. Each top-level message declares a Cmd extension of BaseResponse,
 * with field numbers 503 to 508. A message is built either from values passed to its public
 * constructor or by reading a coded input stream tag by tag, and no field changes after that.
 * WriteTo emits the fields, and CalcSerializedSize, exposed as SerializedSize, sums the same
 * fields. Equality compares field values, while every hash code is the constant 0.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Response carrying one clan's info, its member characters and an optional legacy rating: field
  /// 1 is the clan, field 2 the repeated members and field 3 the rating.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FullClanInfoResponse : pb::GeneratedMessageLite<FullClanInfoResponse> {
    /// <summary>
    /// The third argument 0 converts to a non-null int?, so this default instance reports
    /// HasClanWarRatingDEPRECATED as true with value 0. Its clan is null and its members are the
    /// cached collection.
    /// </summary>
    private static readonly FullClanInfoResponse defaultInstance = new FullClanInfoResponse(null, null, 0);
    
    public new static FullClanInfoResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override FullClanInfoResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 503;
    /// <summary>
    /// Extension descriptor linking this message to BaseResponse under field number 503, the value
    /// of CmdFieldNumber.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.FullClanInfoResponse> Cmd;

    static FullClanInfoResponse() {
      // Reading LocationResponses.Descriptor forces that class's static initialization to run
      // before this one finishes; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    private readonly global::Sh.ServerInteraction.ClanInfo clan_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.Character> members_;
    /// <summary>
    /// The flag records whether field 3 was supplied, because 0 is a valid rating and cannot mark
    /// absence.
    /// </summary>
    private readonly bool hasClanWarRatingDEPRECATED; private readonly int clanWarRatingDEPRECATED_;

    public FullClanInfoResponse(
      global::Sh.ServerInteraction.ClanInfo _clan, 
      scg::IList<global::Sh.ServerInteraction.Character> _members, 
      int? _clanWarRatingDEPRECATED) {
      clan_ = _clan;
      // A null list becomes the cached collection. Any other list is wrapped by ReadOnlyCollection
      // without copying, so later changes made through the caller's list show through in this
      // message.
      members_ = _members == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.Character>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.Character>(_members);
      // Only a non-null argument sets the presence flag; null leaves the flag false and the value
      // 0.
      if (_clanWarRatingDEPRECATED != null) {
        clanWarRatingDEPRECATED_ = _clanWarRatingDEPRECATED.Value;
        hasClanWarRatingDEPRECATED = true;
      }
    }
    /// <summary>
    /// Reads tags until ReadTag reports the end of input. Each tag is the field number times 8 plus
    /// the wire type.
    /// </summary>
    public FullClanInfoResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never valid in protocol buffers, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag stops parsing at once, returning before the steps that follow the
            // loop.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags not matched by a case go to ParseUnknownField, which consumes them so parsing
            // continues with the next tag.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 10 is field 1 (1*8) plus wire type 2, a length-delimited embedded ClanInfo.
          case 10: {
            clan_ = input.ReadMessage<global::Sh.ServerInteraction.ClanInfo>(global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
          // 18 is field 2 (2*8) plus wire type 2, a Character entry; the collection that
          // ReadMessageArray returns is assigned to members_.
          case 18: {
            members_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.Character.DefaultInstance, extensionRegistry);
            break;
          }
          // 24 is field 3 (3*8) plus wire type 0, a varint. The return value of ReadInt32 becomes
          // the presence flag.
          case 24: {
            hasClanWarRatingDEPRECATED = input.ReadInt32(out clanWarRatingDEPRECATED_);
            break;
          }
        }
      }
      
      // If no tag 18 was seen the field is still null, so it is replaced by the cached collection.
      // MembersNullOrEmpty and Equals dereference it without checking.
      if (members_ == null) members_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.Character>();
      
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Factory that the base type uses to parse a fresh instance from a stream; it does not read
    /// this instance's fields.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FullClanInfoResponse(input, extensionRegistry);
    }

    public bool HasClan {
      // Presence of the embedded clan is only a null check, since message fields have no separate
      // flag.
      get { return clan_ != null; }
    }
    public global::Sh.ServerInteraction.ClanInfo Clan {
      get { return clan_; }
    }

    public bool MembersNullOrEmpty {
      // Reads Count directly, so it depends on members_ holding a collection rather than null.
      get { return members_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.Character> MembersList {
      get { return members_; }
    }

    public bool HasClanWarRatingDEPRECATED {
      get { return hasClanWarRatingDEPRECATED; }
    }
    public int ClanWarRatingDEPRECATED {
      get { return clanWarRatingDEPRECATED_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      
      // A null clan writes nothing, and a reader then sees HasClan as false.
      if (clan_ != null) {
        output.WriteMessage(1, clan_);
      }
      // An empty list produces no bytes; otherwise field 2 entries are written in list order.
      if (members_ != null && members_.Count > 0) {
        output.WriteMessageArray(2, members_);
      }
      // The rating is written whenever it is flagged, even if its value is 0.
      if (hasClanWarRatingDEPRECATED) {
        output.WriteInt32(3, clanWarRatingDEPRECATED_);
      }
    }

    /// <summary>
    /// Sums each field's encoded size under the same conditions WriteTo uses. For example, a
    /// present rating of 5 adds 1 tag byte plus 1 varint byte, 2 in all, and each member adds a
    /// tag, a length prefix and its body.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      
      if (clan_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, clan_);
      }
      if (members_ != null) {
        foreach (global::Sh.ServerInteraction.Character element in members_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (hasClanWarRatingDEPRECATED) {
        // A negative rating costs 10 varint bytes plus the tag, because int32 values are
        // sign-extended to 64 bits in varint encoding.
        size += pb::CodedOutputStream.ComputeInt32Size(3, clanWarRatingDEPRECATED_);
      }
      return size;
    }

    /// <summary>
    /// Recomputed on every read; nothing is cached.
    /// </summary>
    public override int SerializedSize {
        get { return CalcSerializedSize(); }
    }
    
    public override int GetHashCode() {
      // All instances share hash 0, so a hashed collection of these messages falls back on Equals
      // for every lookup.
      return 0;
    }

    public override bool Equals(object obj) {
      FullClanInfoResponse other = obj as FullClanInfoResponse;
      if (other == null) return false;
      // Two null clans count as equal. Otherwise ClanInfo.Equals decides, and a null clan differs
      // from a non-null one.
      if ((clan_ == null && other.clan_ != null) || (clan_ != null && !clan_.Equals(other.clan_))) return false;
      // When both sides share one collection instance, such as the cached one, the element loop is
      // skipped.
      if (!ReferenceEquals(members_, other.members_)) {
        if (members_.Count != other.members_.Count) return false;
        for (int ix=0; ix < members_.Count; ix++) {
          if (!members_[ix].Equals(other.members_[ix])) return false;
        }
      }
      // Values are compared only when both sides have the rating flagged, so the stored value of
      // an absent rating never matters.
      if (hasClanWarRatingDEPRECATED != other.hasClanWarRatingDEPRECATED ||
          (hasClanWarRatingDEPRECATED && !clanWarRatingDEPRECATED_.Equals(other.clanWarRatingDEPRECATED_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clan", clan_ != null, clan_, writer);
      PrintField("members", members_, writer);
      PrintField("clanWarRating_DEPRECATED", hasClanWarRatingDEPRECATED, clanWarRatingDEPRECATED_, writer);
    }
  }
  
  /// <summary>
  /// Response holding the clans found by a search, as repeated field 1 of ClanInfo messages.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SearchForClansResponse : pb::GeneratedMessageLite<SearchForClansResponse> {
    private static readonly SearchForClansResponse defaultInstance = new SearchForClansResponse(null);
    
    public new static SearchForClansResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override SearchForClansResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 504;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.SearchForClansResponse> Cmd;

    static SearchForClansResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanInfo> clan_;

    public SearchForClansResponse(
      scg::IList<global::Sh.ServerInteraction.ClanInfo> _clan) {
      // A null argument becomes the cached collection; a supplied list is wrapped, not copied.
      clan_ = _clan == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanInfo>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanInfo>(_clan);
    }
    public SearchForClansResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 10 is field 1 with wire type 2, one ClanInfo entry of the repeated field.
          case 10: {
            clan_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // A message with no clans still gets a non-null list, which ClanNullOrEmpty and Equals read
      // directly.
      if (clan_ == null) clan_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanInfo>();
      
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SearchForClansResponse(input, extensionRegistry);
    }

    public bool ClanNullOrEmpty {
      get { return clan_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanInfo> ClanList {
      get { return clan_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      
      // No clans means zero bytes, and those parse back as the cached collection.
      if (clan_ != null && clan_.Count > 0) {
        output.WriteMessageArray(1, clan_);
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      
      if (clan_ != null) {
        foreach (global::Sh.ServerInteraction.ClanInfo element in clan_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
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
      SearchForClansResponse other = obj as SearchForClansResponse;
      if (other == null) return false;
      // Comparison is positional, so the same clans in a different order make the responses
      // unequal.
      if (!ReferenceEquals(clan_, other.clan_)) {
        if (clan_.Count != other.clan_.Count) return false;
        for (int ix=0; ix < clan_.Count; ix++) {
          if (!clan_[ix].Equals(other.clan_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clan", clan_, writer);
    }
  }
  
  /// <summary>
  /// Response wrapping a single ClanEventsView in field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanEventsResponse : pb::GeneratedMessageLite<ClanEventsResponse> {
    private static readonly ClanEventsResponse defaultInstance = new ClanEventsResponse(null);
    
    public new static ClanEventsResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanEventsResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 505;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ClanEventsResponse> Cmd;

    static ClanEventsResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    private readonly global::Sh.ServerInteraction.ClanEventsView events_;

    private ClanEventsResponse() { }
    public ClanEventsResponse(
      global::Sh.ServerInteraction.ClanEventsView _events) {
      events_ = _events;
    }
    public ClanEventsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Field 1 is the only known field; every other non-zero tag goes to the default branch.
          case 10: {
            events_ = input.ReadMessage<global::Sh.ServerInteraction.ClanEventsView>(global::Sh.ServerInteraction.ClanEventsView.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanEventsResponse(input, extensionRegistry);
    }

    public global::Sh.ServerInteraction.ClanEventsView Events {
      get { return events_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      
      if (events_ != null) {
        output.WriteMessage(1, events_);
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      
      if (events_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, events_);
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
      ClanEventsResponse other = obj as ClanEventsResponse;
      if (other == null) return false;
      // A null and a non-null events value are unequal, while two nulls are equal.
      if ((events_ == null && other.events_ != null) || (events_ != null && !events_.Equals(other.events_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Passes true as the presence flag, so events is printed even when it is null.
      PrintField("events", true, events_, writer);
    }
  }
  
  /// <summary>
  /// Response with a locale number and a ranked list of TopEntry values, each holding a clan and
  /// its change of position.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClansTopResponse : pb::GeneratedMessageLite<ClansTopResponse> {
    private static readonly ClansTopResponse defaultInstance = new ClansTopResponse(0, null);
    
    public new static ClansTopResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClansTopResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 506;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ClansTopResponse> Cmd;
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class TopEntry : pb::GeneratedMessageLite<TopEntry> {
        private static readonly TopEntry defaultInstance = new TopEntry(null, 0);
        
        public new static TopEntry DefaultInstance {
          get { return defaultInstance; }
        }

        public override TopEntry DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        /// <summary>
        /// Touches LocationResponses.Descriptor like the outer messages, so that class is
        /// initialized even when this nested type is used first.
        /// </summary>
        static TopEntry() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        private readonly global::Sh.ServerInteraction.ClanInfo clan_;
        /// <summary>
        /// There is no presence flag, so an absent field 2 and an explicit 0 read back the same.
        /// </summary>
        private readonly int positionDiff_;

        private TopEntry() { }
        public TopEntry(
          global::Sh.ServerInteraction.ClanInfo _clan, 
          int _positionDiff) {
          clan_ = _clan;
          positionDiff_ = _positionDiff;
        }
        public TopEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                clan_ = input.ReadMessage<global::Sh.ServerInteraction.ClanInfo>(global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
                break;
              }
              // 16 is field 2 (2*8) plus wire type 0. The return value of ReadInt32 is ignored
              // because there is no flag to set.
              case 16: {
                input.ReadInt32(out positionDiff_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new TopEntry(input, extensionRegistry);
        }

        public global::Sh.ServerInteraction.ClanInfo Clan {
          get { return clan_; }
        }

        public int PositionDiff {
          get { return positionDiff_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          
          if (clan_ != null) {
            output.WriteMessage(1, clan_);
          }
          // Always written, so a diff of 0 still costs 2 bytes: 1 tag byte and 1 varint byte.
          output.WriteInt32(2, positionDiff_);
        }

        private int CalcSerializedSize() {
          int size = 0;
          
          if (clan_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, clan_);
          }
          // Counted unconditionally to match WriteTo. For example, a diff of 3 adds 2 bytes, while
          // a diff of -2 adds 11 because of sign extension.
          size += pb::CodedOutputStream.ComputeInt32Size(2, positionDiff_);
          return size;
        }

        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        
        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          TopEntry other = obj as TopEntry;
          if (other == null) return false;
          if ((clan_ == null && other.clan_ != null) || (clan_ != null && !clan_.Equals(other.clan_))) return false;
          if (positionDiff_ != other.positionDiff_) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          // Both fields are printed with a true flag, including a null clan.
          PrintField("clan", true, clan_, writer);
          PrintField("positionDiff", true, positionDiff_, writer);
        }
      }
      
    }
    #endregion
    
    static ClansTopResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    /// <summary>
    /// Plain int with no presence flag, so 0 is both the default and a value that is written.
    /// </summary>
    private readonly int locale_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClansTopResponse.Types.TopEntry> entries_;

    /// <summary>
    /// This private constructor still sets entries_ to the cached collection, so an instance made
    /// through it has a non-null list.
    /// </summary>
    private ClansTopResponse() {
      entries_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClansTopResponse.Types.TopEntry>();
    }
    public ClansTopResponse(
      int _locale, 
      scg::IList<global::Sh.ServerInteraction.ClansTopResponse.Types.TopEntry> _entries) {
      locale_ = _locale;
      // A null list falls back to the cached collection; a supplied list is wrapped, not copied.
      entries_ = _entries == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClansTopResponse.Types.TopEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClansTopResponse.Types.TopEntry>(_entries);
    }
    public ClansTopResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 8 is field 1 with wire type 0, the varint locale.
          case 8: {
            input.ReadInt32(out locale_);
            break;
          }
          // 18 is field 2 with wire type 2, a TopEntry entry.
          case 18: {
            entries_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.ClansTopResponse.Types.TopEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Without any tag 18 the field is still null, so it is replaced by the cached collection
      // before EntriesNullOrEmpty or Equals can read it.
      if (entries_ == null) entries_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClansTopResponse.Types.TopEntry>();
      
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClansTopResponse(input, extensionRegistry);
    }

    public int Locale {
      get { return locale_; }
    }

    public bool EntriesNullOrEmpty {
      get { return entries_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClansTopResponse.Types.TopEntry> EntriesList {
      get { return entries_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      
      // The locale is written even when it is 0, costing 2 bytes, while an empty entries list adds
      // nothing.
      output.WriteInt32(1, locale_);
      if (entries_ != null && entries_.Count > 0) {
        output.WriteMessageArray(2, entries_);
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      
      // The locale is counted unconditionally to match WriteTo.
      size += pb::CodedOutputStream.ComputeInt32Size(1, locale_);
      if (entries_ != null) {
        foreach (global::Sh.ServerInteraction.ClansTopResponse.Types.TopEntry element in entries_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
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
      ClansTopResponse other = obj as ClansTopResponse;
      if (other == null) return false;
      // The locale is checked first, so a different locale returns false without walking the
      // entries.
      if (locale_ != other.locale_) return false;
      if (!ReferenceEquals(entries_, other.entries_)) {
        if (entries_.Count != other.entries_.Count) return false;
        for (int ix=0; ix < entries_.Count; ix++) {
          if (!entries_[ix].Equals(other.entries_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("locale", true, locale_, writer);
      PrintField("entries", entries_, writer);
    }
  }
  
  /// <summary>
  /// Response with two int32 fields, an id and an end time, both always serialized.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PremiumAccountStateResponse : pb::GeneratedMessageLite<PremiumAccountStateResponse> {
    private static readonly PremiumAccountStateResponse defaultInstance = new PremiumAccountStateResponse(0, 0);
    
    public new static PremiumAccountStateResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override PremiumAccountStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 507;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.PremiumAccountStateResponse> Cmd;

    static PremiumAccountStateResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    private readonly int id_;
    private readonly int endTime_;

    private PremiumAccountStateResponse() { }
    public PremiumAccountStateResponse(
      int _id, 
      int _endTime) {
      id_ = _id;
      endTime_ = _endTime;
    }
    public PremiumAccountStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 8 is field 1 as a varint (id); 16 below is field 2 as a varint (endTime).
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out endTime_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PremiumAccountStateResponse(input, extensionRegistry);
    }

    public int Id {
      get { return id_; }
    }

    public int EndTime {
      get { return endTime_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      
      output.WriteInt32(1, id_);
      // Both values are written even when 0. For example, id 7 and endTime 0 encode to 4 bytes, 2
      // per field.
      output.WriteInt32(2, endTime_);
    }

    private int CalcSerializedSize() {
      int size = 0;
      
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, endTime_);
      return size;
    }

    public override int SerializedSize {
        get { return CalcSerializedSize(); }
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      PremiumAccountStateResponse other = obj as PremiumAccountStateResponse;
      if (other == null) return false;
      // Equality depends only on the two integers; matching id and endTime make two responses
      // equal.
      if (id_ != other.id_) return false;
      if (endTime_ != other.endTime_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("endTime", true, endTime_, writer);
    }
  }
  
  /// <summary>
  /// Response carrying the initiator's Squad, stored in field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DuelBidInfoResponse : pb::GeneratedMessageLite<DuelBidInfoResponse> {
    private static readonly DuelBidInfoResponse defaultInstance = new DuelBidInfoResponse(null);
    
    public new static DuelBidInfoResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override DuelBidInfoResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 508;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.DuelBidInfoResponse> Cmd;

    static DuelBidInfoResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    private readonly global::Sh.ServerInteraction.Squad initiatorSquad_;

    private DuelBidInfoResponse() { }
    public DuelBidInfoResponse(
      global::Sh.ServerInteraction.Squad _initiatorSquad) {
      initiatorSquad_ = _initiatorSquad;
    }
    public DuelBidInfoResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 18 is field 2 with wire type 2. No case handles field 1, so a tag 10 reaches the
          // default branch and is skipped.
          case 18: {
            initiatorSquad_ = input.ReadMessage<global::Sh.ServerInteraction.Squad>(global::Sh.ServerInteraction.Squad.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DuelBidInfoResponse(input, extensionRegistry);
    }

    public global::Sh.ServerInteraction.Squad InitiatorSquad {
      get { return initiatorSquad_; }
    }
    /// <summary>
    /// The units of the initiator's squad; empty without a squad.
    /// </summary>
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEntry> InitiatorUnitsList {
      // A null squad yields the cached collection, so callers can enumerate the result without a
      // null check; otherwise the squad's own UnitsList is returned.
      get { return initiatorSquad_ == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEntry>() : initiatorSquad_.UnitsList; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      
      if (initiatorSquad_ != null) {
        // Field number 2 matches the parsing case for tag 18, so what is written here is read back
        // into initiatorSquad_.
        output.WriteMessage(2, initiatorSquad_);
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      
      if (initiatorSquad_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, initiatorSquad_);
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
      DuelBidInfoResponse other = obj as DuelBidInfoResponse;
      if (other == null) return false;
      // Squad comparison is delegated to Squad.Equals, and two null squads count as equal.
      if ((initiatorSquad_ == null && other.initiatorSquad_ != null) || (initiatorSquad_ != null && !initiatorSquad_.Equals(other.initiatorSquad_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Printed with a true flag, so a null squad still appears in the output.
      PrintField("initiatorSquad", true, initiatorSquad_, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
