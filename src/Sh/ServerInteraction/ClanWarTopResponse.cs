/*
 * Holds an immutable protobuf-lite message for a clan war ranking: a list of ClanWarTopEntry
 * records (field 1) and a locale number (field 2). Each entry pairs an optional ClanInfo with a
 * rating and a position change. Both types are built from values or parsed from a coded stream one
 * tag at a time. They are written back with WriteTo in field-number order, and CalcSerializedSize
 * mirrors the same fields and conditions so the reported size matches the written bytes.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using scm = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarTopResponse : Google.ProtocolBuffers.GeneratedMessageLite<ClanWarTopResponse> {
    /// <summary>
    /// The default has locale 0 and, through the null argument, the shared empty entry list.
    /// </summary>
    private static readonly ClanWarTopResponse defaultInstance = new ClanWarTopResponse(0, null);
    
    /// <summary>Field number for the "cmd" extension.</summary>
    public const int CmdFieldNumber = 706;
    /// <summary>
    /// BaseResponse extension slot for this message under field number 706; without an initializer
    /// it is null until assigned.
    /// </summary>
    public static Google.ProtocolBuffers.GeneratedExtensionLite<BaseResponse, global::Sh.ServerInteraction.ClanWarTopResponse> Cmd;
    
    private ClanWarTopResponse() { 
      topEntries_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarTopResponse.Types.ClanWarTopEntry>();
    }
    
    /// <summary>
    /// Takes the locale first even though it is field 2. The entry list is wrapped rather than
    /// copied, and null becomes the cached empty collection.
    /// </summary>
    public ClanWarTopResponse(int _locale, scg::IList<global::Sh.ServerInteraction.ClanWarTopResponse.Types.ClanWarTopEntry> _topEntries) {
      topEntries_ = null == _topEntries ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarTopResponse.Types.ClanWarTopEntry>() : new scm::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarTopResponse.Types.ClanWarTopEntry>(_topEntries);
      locale_ = _locale;
    }

    public ClanWarTopResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 length-delimited ((1 << 3) | 2), holding the repeated entries; tag
          // 16 below is field 2 as varint, holding the locale.
          case 10: {
            topEntries_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarTopResponse.Types.ClanWarTopEntry>(tag, global::Sh.ServerInteraction.ClanWarTopResponse.Types.ClanWarTopEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadInt32(out locale_);
            break;
          }
        }
      }
      // A missing field 1 leaves the entry list as the shared empty collection, not null.
      if (topEntries_ == null) topEntries_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarTopResponse.Types.ClanWarTopEntry>();
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Touches ClanWarsResponses.Descriptor so that class's static initialization runs first; the
    /// result is discarded.
    /// </summary>
    static ClanWarTopResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {return new ClanWarTopResponse(input, extensionRegistry);}
    public static ClanWarTopResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanWarTopResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool TopEntriesNullOrEmpty {
      get { return topEntries_.Count == 0; }
    }
    private readonly scm::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarTopResponse.Types.ClanWarTopEntry> topEntries_;
    public scm::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarTopResponse.Types.ClanWarTopEntry> TopEntriesList {
      get { return topEntries_; }
    }

    public int Locale {
      get { return locale_; }
    }
    private readonly int locale_;
    
    /// <summary>
    /// Entries go out first as field 1 and only when there are any. The locale is written every
    /// time, so a default message still encodes two bytes: one tag byte and one byte for locale 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (topEntries_ != null && topEntries_.Count > 0) {
        output.WriteMessageArray(1, topEntries_);
      }
      output.WriteInt32(2, locale_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (topEntries_ != null) {
        foreach (global::Sh.ServerInteraction.ClanWarTopResponse.Types.ClanWarTopEntry element in topEntries_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      size += pb::CodedOutputStream.ComputeInt32Size(2, locale_);
      return size;
    }
    
    /// <summary>
    /// Constant hash for every instance; Equals does all the distinguishing.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// The list comparison succeeds at once on the same reference; otherwise it checks the count
    /// and then each entry in order. The locale is compared last.
    /// </summary>
    public override bool Equals(object obj) {
      ClanWarTopResponse other = obj as ClanWarTopResponse;
      if (other == null) return false;
      if (topEntries_ != other.topEntries_) {
        if (topEntries_.Count != other.topEntries_.Count) return false;
        for (int i = 0; i < topEntries_.Count; ++i) {
          if (!topEntries_[i].Equals(other.topEntries_[i])) return false;
        }
      }
      if (locale_ != other.locale_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("topEntries", topEntries_, writer);
      PrintField("locale", true, locale_, writer);
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ClanWarTopEntry : Google.ProtocolBuffers.GeneratedMessageLite<ClanWarTopEntry> {
        /// <summary>
        /// The default entry has no clan and a zero rating and position change.
        /// </summary>
        private static readonly ClanWarTopEntry defaultInstance = new ClanWarTopEntry(null, 0, 0);
        
        private ClanWarTopEntry() { 
        }
        
        /// <summary>
        /// Stores the ClanInfo reference as given; a null clan is allowed and means field 1 is left
        /// out when writing.
        /// </summary>
        public ClanWarTopEntry(global::Sh.ServerInteraction.ClanInfo _clan, int _rating, int _positionDiff) {
          clan_ = _clan;
          rating_ = _rating;
          positionDiff_ = _positionDiff;
        }

        public ClanWarTopEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              // Tag 10 reads the embedded ClanInfo (field 1, length-delimited); tags 16 and 24 are
              // fields 2 and 3 as varints.
              case 10: {
                clan_ = input.ReadMessage(global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
                break;
              }
              case 16: {
                input.ReadInt32(out rating_);
                break;
              }
              case 24: {
                input.ReadInt32(out positionDiff_);
                break;
              }
            }
          }
          
          // No fallback follows the loop: an absent clan stays null, and WriteTo,
          // CalcSerializedSize and Equals each check for that.
          input.CheckLastTagZero();
        }
        
        static ClanWarTopEntry() {
          object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsResponses.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {return new ClanWarTopEntry(input, extensionRegistry);}
        public static ClanWarTopEntry DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ClanWarTopEntry DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public global::Sh.ServerInteraction.ClanInfo Clan {
          get { return clan_; }
        }
        private readonly global::Sh.ServerInteraction.ClanInfo clan_;
        
        public int Rating {
          get { return rating_; }
        }
        private readonly int rating_;

        public int PositionDiff {
          get { return positionDiff_; }
        }
        private readonly int positionDiff_;
        
        /// <summary>
        /// The clan is written only when set; rating and position change are always written, even
        /// as zero.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (clan_ != null) {
            output.WriteMessage(1, clan_);
          }
          output.WriteInt32(2, rating_);
          output.WriteInt32(3, positionDiff_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          if (clan_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, clan_);
          }
          size += pb::CodedOutputStream.ComputeInt32Size(2, rating_);
          // As an int32 varint, a negative change such as -1 takes ten bytes plus the one-byte
          // tag, while a value like 3 takes one byte plus the tag.
          size += pb::CodedOutputStream.ComputeInt32Size(3, positionDiff_);
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          ClanWarTopEntry other = obj as ClanWarTopEntry;
          if (other == null) return false;
          // Both clans null counts as a match, and only this side null as a mismatch; when this
          // clan is set, ClanInfo.Equals decides.
          if (clan_ == null && other.clan_ != null || clan_ != null && !clan_.Equals(other.clan_)) return false;
          if (rating_ != other.rating_) return false;
          if (positionDiff_ != other.positionDiff_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("clan", true, clan_, writer);
          PrintField("rating", true, rating_, writer);
          PrintField("positionDiff", true, positionDiff_, writer);
        }
      }
      
    }
    #endregion
    
  }
  
}
