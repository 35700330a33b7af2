/*
 * Defines four top-level protocol buffer lite response messages, plus one nested message, that a
 * BaseResponse can carry as extensions numbered 604 to 607: the current tourney season, a history
 * of finished seasons with their leaders, a battle result and a shop entry. Every field is
 * readonly, so a message is fixed once one of its constructors has run, either from given values
 * or from a coded input stream. Each stream constructor loops over tags, keeps the fields it
 * knows, hands the rest to ParseUnknownField and throws on tag 0. WriteTo emits only what
 * CalcSerializedSize counts, and SerializedSize recomputes that count on every read.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Response wrapping a single optional CurrentTourneySeasonInfo in field 1; a null value means
  /// the field is absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyCurrentSeasonResponse : pb::GeneratedMessageLite<TourneyCurrentSeasonResponse> {
    /// <summary>
    /// Passing null selects the one-argument constructor, so the default instance has no season
    /// info and serializes to zero bytes.
    /// </summary>
    private static readonly TourneyCurrentSeasonResponse defaultInstance = new TourneyCurrentSeasonResponse(null);    
    /// <summary>
    /// Extension number under which Cmd attaches this message to a BaseResponse; the four responses
    /// here use 604 through 607 in order.
    /// </summary>
    public const int CmdFieldNumber = 604;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TourneyCurrentSeasonResponse> Cmd;
    private readonly global::Sh.ServerInteraction.CurrentTourneySeasonInfo currentSeasonInfo_;

    private TourneyCurrentSeasonResponse() {}

    public TourneyCurrentSeasonResponse(global::Sh.ServerInteraction.CurrentTourneySeasonInfo _currentSeasonInfo) {
      currentSeasonInfo_ = _currentSeasonInfo;
    }

    /// <summary>
    /// Reads until ReadTag reports no more input. Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3
    /// | 2), a length-delimited nested message.
    /// </summary>
    public TourneyCurrentSeasonResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // C# matches switch cases by value, so this default sitting before case 10 does not
          // shadow it.
          default: {
            // An end-group tag means this message was read as a group body, so its fields stop
            // here and parsing returns at once.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unrecognized fields go to the base class instead of failing, so input carrying extra
            // fields still parses.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // DefaultInstance is passed as the prototype whose Create override builds the nested
            // message from the same stream.
            currentSeasonInfo_ = input.ReadMessage<global::Sh.ServerInteraction.CurrentTourneySeasonInfo>(global::Sh.ServerInteraction.CurrentTourneySeasonInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading TourneyResponses.Descriptor runs that type's static initialization before this
    /// message is first used; the comparison result itself is thrown away.
    /// </summary>
    static TourneyCurrentSeasonResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.TourneyResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyCurrentSeasonResponse(input, extensionRegistry);
    }

    public static TourneyCurrentSeasonResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override TourneyCurrentSeasonResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.CurrentTourneySeasonInfo CurrentSeasonInfo {
      get { return currentSeasonInfo_; }
    }
    
    /// <summary>
    /// With a null season info nothing is written, which agrees with CalcSerializedSize returning
    /// 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (currentSeasonInfo_ != null) {
        output.WriteMessage(1, currentSeasonInfo_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// ComputeMessageSize counts the tag, the length varint and the body; a 5-byte body in field 1
    /// costs 1 + 1 + 5 = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (currentSeasonInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, currentSeasonInfo_);
      }
      return size;
    }

    /// <summary>
    /// A constant hash stays consistent with Equals whatever the field holds, at the cost of every
    /// instance hashing alike.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Two nulls count as equal; otherwise equality is delegated to the nested message's Equals.
    /// </summary>
    public override bool Equals(object obj) {
      TourneyCurrentSeasonResponse other = obj as TourneyCurrentSeasonResponse;
      if (other == null) return false;
      if (currentSeasonInfo_ == null) {
        if (other.currentSeasonInfo_ != null) return false;
      } else {  if (!currentSeasonInfo_.Equals(other.currentSeasonInfo_)) return false;  }
      return true;
    }

    /// <summary>
    /// The true flag prints the field even when it is null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("currentSeasonInfo", true, currentSeasonInfo_, writer);
    }
  }
  
  /// <summary>
  /// Response listing finished seasons, each as a TourneyWithLeaders entry in repeated field 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneySeasonsHistoryResponse : pb::GeneratedMessageLite<TourneySeasonsHistoryResponse> {
    private static readonly TourneySeasonsHistoryResponse defaultInstance = new TourneySeasonsHistoryResponse(null);    
    public const int CmdFieldNumber = 605;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TourneySeasonsHistoryResponse> Cmd;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TourneySeasonsHistoryResponse.Types.TourneyWithLeaders> finishedTourneys_;

    public TourneySeasonsHistoryResponse(scg::IList<global::Sh.ServerInteraction.TourneySeasonsHistoryResponse.Types.TourneyWithLeaders> _finishedTourneys) {
      // A null argument becomes the collection from ReadOnlyCollectionsCache; a non-null list is
      // wrapped, not copied, so later changes the caller makes to that list show through this
      // message.
      finishedTourneys_ = _finishedTourneys == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TourneySeasonsHistoryResponse.Types.TourneyWithLeaders>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TourneySeasonsHistoryResponse.Types.TourneyWithLeaders>(_finishedTourneys);
    }

    public TourneySeasonsHistoryResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 26 is field 3 with wire type 2 (3 << 3 | 2); ReadMessageArray is given the tag so
          // it can read the repeated entries.
          case 26: {
            finishedTourneys_ = input.ReadMessageArray<global::Sh.ServerInteraction.TourneySeasonsHistoryResponse.Types.TourneyWithLeaders>(tag, global::Sh.ServerInteraction.TourneySeasonsHistoryResponse.Types.TourneyWithLeaders.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // When the loop runs to the end of input and field 3 never appeared, the cached collection
      // is used instead of null.
      if (finishedTourneys_ == null) {
        finishedTourneys_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TourneySeasonsHistoryResponse.Types.TourneyWithLeaders>();
      }
      input.CheckLastTagZero();
    }
    
    static TourneySeasonsHistoryResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.TourneyResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneySeasonsHistoryResponse(input, extensionRegistry);
    }

    public static TourneySeasonsHistoryResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override TourneySeasonsHistoryResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class TourneyWithLeaders : pb::GeneratedMessageLite<TourneyWithLeaders> {
        /// <summary>
        /// The 0 literal picks the (int, TourneySeasonLeaders) constructor, so the default entry
        /// has season 0 and no leaders.
        /// </summary>
        private static readonly TourneyWithLeaders defaultInstance = new TourneyWithLeaders(0, null);        
        private readonly int seasonNumber_;
        private readonly global::Sh.ServerInteraction.TourneySeasonLeaders top3_;

        private TourneyWithLeaders() {}

        public TourneyWithLeaders(int _seasonNumber, global::Sh.ServerInteraction.TourneySeasonLeaders _top3) {
          seasonNumber_ = _seasonNumber;
          top3_ = _top3;
        }

        /// <summary>
        /// Tag 8 is field 1 as a varint (1 &lt;&lt; 3 | 0) and tag 18 is field 2 as a
        /// length-delimited message (2 &lt;&lt; 3 | 2).
        /// </summary>
        public TourneyWithLeaders(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 8: {
                // Reading through out into a readonly field is allowed here only because this is a
                // constructor.
                input.ReadInt32(out seasonNumber_);
                break;
              }
              case 18: {
                top3_ = input.ReadMessage<global::Sh.ServerInteraction.TourneySeasonLeaders>(global::Sh.ServerInteraction.TourneySeasonLeaders.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        static TourneyWithLeaders() {
          object.ReferenceEquals(global::Sh.ServerInteraction.TourneyResponses.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new TourneyWithLeaders(input, extensionRegistry);
        }

        public static TourneyWithLeaders DefaultInstance {
          get { return defaultInstance; }
        }

        public override TourneyWithLeaders DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int SeasonNumber {
          get { return seasonNumber_; }
        }
        
        /// <summary>
        /// Only the leaders have a presence test; a season number of 0 cannot be told apart from
        /// one that was never sent.
        /// </summary>
        public bool HasTop3 {
          get { return top3_ != null; }
        }
        public global::Sh.ServerInteraction.TourneySeasonLeaders Top3 {
          get { return top3_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          // The season number is written unconditionally, so even 0 costs bytes on the wire.
          output.WriteInt32(1, SeasonNumber);
          if (top3_ != null) {
            output.WriteMessage(2, top3_);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          // Season 5 costs 2 bytes (tag 8, then varint 5); a negative int32 is sign-extended to a
          // 10-byte varint, 11 bytes in all.
          size += pb::CodedOutputStream.ComputeInt32Size(1, SeasonNumber);
          if (top3_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, top3_);
          }
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          TourneyWithLeaders other = obj as TourneyWithLeaders;
          if (other == null) return false;
          if (!SeasonNumber.Equals(other.SeasonNumber)) return false;
          if (top3_ == null) {
            if (other.top3_ != null) return false;
          } else {  if (!top3_.Equals(other.top3_)) return false;  }
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("seasonNumber", true, seasonNumber_, writer);
          // Leaders are printed only when present, while the season number is always printed.
          PrintField("top3", top3_ != null, top3_, writer);
        }
      }
      
    }
    #endregion
    
    /// <summary>
    /// True for both a null and an empty list, so callers need only this one test.
    /// </summary>
    public bool FinishedTourneysNullOrEmpty {
      get { return finishedTourneys_ == null || finishedTourneys_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TourneySeasonsHistoryResponse.Types.TourneyWithLeaders> FinishedTourneysList {
      get { return finishedTourneys_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // An empty list writes nothing, matching the zero that CalcSerializedSize gives for it.
      if (finishedTourneys_ != null && finishedTourneys_.Count > 0) {
        output.WriteMessageArray(3, finishedTourneys_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Each entry carries its own tag and length prefix; three entries with 4-byte bodies total 3 ×
    /// (1 + 1 + 4) = 18 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (finishedTourneys_ != null) {
        foreach (global::Sh.ServerInteraction.TourneySeasonsHistoryResponse.Types.TourneyWithLeaders element in finishedTourneys_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      TourneySeasonsHistoryResponse other = obj as TourneySeasonsHistoryResponse;
      if (other == null) return false;
      // Returns false unless both lists are the same reference or have equal counts, then compares
      // entries pairwise in order, so [A, B] does not equal [B, A].
      if (finishedTourneys_ != other.finishedTourneys_
          && (finishedTourneys_ == null || other.finishedTourneys_ == null || finishedTourneys_.Count != other.finishedTourneys_.Count)) return false;
      for (int i = 0; i < finishedTourneys_.Count; ++i) {
        if (!finishedTourneys_[i].Equals(other.finishedTourneys_[i]))
          return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // This overload of PrintField takes the whole collection rather than a presence flag.
      PrintField("finishedTourneys", finishedTourneys_, writer);
    }
  }
  
  /// <summary>
  /// Response wrapping one BattleResult in field 1; a null value means the field is absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyBattleResponse : pb::GeneratedMessageLite<TourneyBattleResponse> {
    /// <summary>
    /// Passing null selects the one-argument constructor, so the default instance carries no battle
    /// result.
    /// </summary>
    private static readonly TourneyBattleResponse defaultInstance = new TourneyBattleResponse(null);    
    public const int CmdFieldNumber = 606;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TourneyBattleResponse> Cmd;
    private readonly global::Sh.ServerInteraction.BattleResult battleResult_;

    private TourneyBattleResponse() {}

    public TourneyBattleResponse(global::Sh.ServerInteraction.BattleResult _battleResult) {
      battleResult_ = _battleResult;
    }

    public TourneyBattleResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is field 1, a length-delimited nested message, built through BattleResult's
          // default instance.
          case 10: {
            battleResult_ = input.ReadMessage<global::Sh.ServerInteraction.BattleResult>(global::Sh.ServerInteraction.BattleResult.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static TourneyBattleResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.TourneyResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyBattleResponse(input, extensionRegistry);
    }

    public static TourneyBattleResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override TourneyBattleResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.BattleResult BattleResult {
      get { return battleResult_; }
    }
    
    /// <summary>
    /// Writes the result as field 1 only when it is set; the default instance therefore writes
    /// nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (battleResult_ != null) {
        output.WriteMessage(1, battleResult_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (battleResult_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, battleResult_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Two null results count as equal; otherwise equality is delegated to BattleResult.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      TourneyBattleResponse other = obj as TourneyBattleResponse;
      if (other == null) return false;
      if (battleResult_ == null) {
        if (other.battleResult_ != null) return false;
      } else {  if (!battleResult_.Equals(other.battleResult_)) return false;  }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("battleResult", true, battleResult_, writer);
    }
  }
  
  /// <summary>
  /// Response wrapping one optional TourneyShopEntry, carried in field 3 rather than field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyShopResponse : pb::GeneratedMessageLite<TourneyShopResponse> {
    private static readonly TourneyShopResponse defaultInstance = new TourneyShopResponse(null);    
    public const int CmdFieldNumber = 607;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TourneyShopResponse> Cmd;
    private readonly global::Sh.ServerInteraction.TourneyShopEntry shopEntry_;

    public TourneyShopResponse(global::Sh.ServerInteraction.TourneyShopEntry _shopEntry) {
      shopEntry_ = _shopEntry;
    }

    public TourneyShopResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 26 is field 3 with wire type 2; data in fields 1 or 2 is not read here and goes to
          // ParseUnknownField instead.
          case 26: {
            shopEntry_ = input.ReadMessage<global::Sh.ServerInteraction.TourneyShopEntry>(global::Sh.ServerInteraction.TourneyShopEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static TourneyShopResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.TourneyResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyShopResponse(input, extensionRegistry);
    }

    public static TourneyShopResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override TourneyShopResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Presence is simply a non-null entry, and the default instance reports false.
    /// </summary>
    public bool HasShopEntry {
      get { return shopEntry_ != null; }
    }
    public global::Sh.ServerInteraction.TourneyShopEntry ShopEntry {
      get { return shopEntry_; }
    }
    
    /// <summary>
    /// The entry is written under field number 3, the same number the parser accepts, so a
    /// write-then-read round trip keeps it.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (shopEntry_ != null) {
        output.WriteMessage(3, shopEntry_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (shopEntry_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, shopEntry_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      TourneyShopResponse other = obj as TourneyShopResponse;
      if (other == null) return false;
      if (shopEntry_ == null) {
        if (other.shopEntry_ != null) return false;
      } else {  if (!shopEntry_.Equals(other.shopEntry_)) return false;  }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Unlike the current-season and battle responses, an absent shop entry is left out of the
      // printed text.
      PrintField("shopEntry", shopEntry_ != null, shopEntry_, writer);
    }
  }
  
  #endregion
  
}
