/*
 * Three tourney response messages (601 to 603) plus TourneyResponses, which builds and registers
 * BaseResponse extension handles for 601 to 607. Each message's static constructor reads
 * TourneyResponses.Descriptor. That runs TourneyResponses' static constructor, which assigns every
 * Cmd field, and RegisterAllExtensions then adds those handles to an ExtensionRegistry. The
 * messages parse by switching on wire tags and keep nested messages as references, with null
 * meaning absent. WriteTo writes only fields that are set, except SeasonNumber, which has no
 * presence flag and is always written.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;    
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  ///   FullTourneyInfo = 601;
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FullTourneyInfoResponse : pb::GeneratedMessageLite<FullTourneyInfoResponse> {
    /// <summary>
    /// The shared default has all three nested messages null, so it serializes to zero bytes.
    /// </summary>
    private static readonly FullTourneyInfoResponse defaultInstance = new FullTourneyInfoResponse((global::Sh.ServerInteraction.TourneyState) null, (global::Sh.ServerInteraction.CurrentTourneySeasonInfo) null, (global::Sh.ServerInteraction.TourneyShopEntry) null);

    #region Constructors
    private FullTourneyInfoResponse() { }

    /// <summary>
    /// Any argument may be null, which marks that field absent for writing, sizing and equality.
    /// </summary>
    public FullTourneyInfoResponse(global::Sh.ServerInteraction.TourneyState _playerTourneyState, global::Sh.ServerInteraction.CurrentTourneySeasonInfo _currentSeasonInfo, global::Sh.ServerInteraction.TourneyShopEntry _shopEntry) {
      playerTourneyState_ = _playerTourneyState;
      currentSeasonInfo_ = _currentSeasonInfo;
      shopEntry_ = _shopEntry;
    }
    /// <summary>
    /// Field numbers are 1, 2 and 4. A field 3 on the wire falls to the default branch and is
    /// skipped as unknown.
    /// </summary>
    public FullTourneyInfoResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
        case 0: {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag stops parsing here when this message is read as a group, and
          // CheckLastTagZero is still called before returning.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
            
          } else {
            ParseUnknownField(input, extensionRegistry, tag);
          }
          break;
        }
        // Tag 10 = (1 << 3) | 2, the length-delimited player tourney state. A repeated occurrence
        // replaces the earlier value.
        case 10: {
          playerTourneyState_ = input.ReadMessage(global::Sh.ServerInteraction.TourneyState.DefaultInstance, extensionRegistry);
          break;
        }
        // Tag 18 = (2 << 3) | 2, the current season info.
        case 18: {
          currentSeasonInfo_ = input.ReadMessage(global::Sh.ServerInteraction.CurrentTourneySeasonInfo.DefaultInstance, extensionRegistry);
          break;
        }
        // Tag 34 = (4 << 3) | 2, the shop entry. Field 4, not 3, matches ShopEntryFieldNumber.
        case 34: {
          shopEntry_ = input.ReadMessage(global::Sh.ServerInteraction.TourneyShopEntry.DefaultInstance, extensionRegistry);
          break;
        }
      }
    }

    input.CheckLastTagZero();
    }
    /// <summary>
    /// When this type is first used, its static field initializer creates DefaultInstance before
    /// this body reads TourneyResponses.Descriptor. TourneyResponses' static constructor then reads
    /// FullTourneyInfoResponse.DefaultInstance and finds it already set.
    /// </summary>
    static FullTourneyInfoResponse() { 
      object.ReferenceEquals(global::Sh.ServerInteraction.TourneyResponses.Descriptor, null); 
    }

    #endregion Constructors
    #region pb::IMessageLite Members

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FullTourneyInfoResponse(input, extensionRegistry);
    }

    public static FullTourneyInfoResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override FullTourneyInfoResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #endregion

    #region Fields
    #region playerTourneyState
    /// <summary>
    /// Extension number 601 on BaseResponse. TourneyResponses passes this constant when it builds
    /// Cmd.
    /// </summary>
    public const int CmdFieldNumber = 601;
    /// <summary>
    /// Assigned by TourneyResponses' static constructor, which runs before this type's static
    /// constructor finishes.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.FullTourneyInfoResponse> Cmd;
    public const int PlayerTourneyStateFieldNumber = 1;
    private readonly global::Sh.ServerInteraction.TourneyState playerTourneyState_;
    public global::Sh.ServerInteraction.TourneyState PlayerTourneyState {
      get { return playerTourneyState_; }
    }
    #endregion

    #region currentSeasonInfo
    public const int CurrentSeasonInfoFieldNumber = 2;
    private readonly global::Sh.ServerInteraction.CurrentTourneySeasonInfo currentSeasonInfo_;
    public global::Sh.ServerInteraction.CurrentTourneySeasonInfo CurrentSeasonInfo {
      get { return currentSeasonInfo_; }
    }
    #endregion

    #region shopEntry
    /// <summary>
    /// Field number 4 is used here; no field 3 is declared in this message.
    /// </summary>
    public const int ShopEntryFieldNumber = 4;
    private readonly global::Sh.ServerInteraction.TourneyShopEntry shopEntry_;
    /// <summary>
    /// Only the shop entry gets a Has accessor. The other two nested fields are checked against
    /// null directly.
    /// </summary>
    public bool HasShopEntry {
      get { return shopEntry_ != null; }
    }
    public global::Sh.ServerInteraction.TourneyShopEntry ShopEntry {
      get { return shopEntry_; }
    }
    #endregion

    #endregion
    
    #region Methods

    /// <summary>
    /// Writes the present nested messages in field order 1, 2, 4.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (playerTourneyState_ != null) {
        output.WriteMessage(1, playerTourneyState_);
      }
      if (currentSeasonInfo_ != null) {
        output.WriteMessage(2, currentSeasonInfo_);
      }
      if (shopEntry_ != null) {
        output.WriteMessage(4, shopEntry_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each present nested message adds its tag, length prefix and body. Absent ones add nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (playerTourneyState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, playerTourneyState_);
      }
      if (currentSeasonInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, currentSeasonInfo_);
      }
      if (shopEntry_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, shopEntry_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares the three nested messages in order, treating two nulls as equal and a one-sided
    /// null as unequal.
    /// </summary>
    public override bool Equals(object obj) {
      FullTourneyInfoResponse other = obj as FullTourneyInfoResponse;
      if (other == null) return false;
      if (playerTourneyState_ == null) {
        if (other.playerTourneyState_ != null) return false;
      } else if (!playerTourneyState_.Equals(other.playerTourneyState_)) return false;
      if (currentSeasonInfo_ == null) {
        if (other.currentSeasonInfo_ != null) return false;
      } else if (!currentSeasonInfo_.Equals(other.currentSeasonInfo_)) return false;
      if (shopEntry_ == null) {
        if (other.shopEntry_ != null) return false;
      } else if (!shopEntry_.Equals(other.shopEntry_)) return false;
      return true;
    }

    /// <summary>
    /// The first two fields always print with a true flag. The shop entry prints with its real
    /// presence.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("playerTourneyState", true, playerTourneyState_, writer);
      PrintField("currentSeasonInfo", true, currentSeasonInfo_, writer);
      PrintField("shopEntry", HasShopEntry, shopEntry_, writer);
    }
    #endregion
    
  }
  /// <summary>
  ///   TourneyState = 602;
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyStateResponse : pb::GeneratedMessageLite<TourneyStateResponse> {
    /// <summary>
    /// The shared default has a null player tourney state and encodes to zero bytes.
    /// </summary>
    private static readonly TourneyStateResponse defaultInstance = new TourneyStateResponse((global::Sh.ServerInteraction.TourneyState) null);

    #region Constructors
    private TourneyStateResponse() { }

    public TourneyStateResponse(global::Sh.ServerInteraction.TourneyState _playerTourneyState) {
      playerTourneyState_ = _playerTourneyState;
    }
    public TourneyStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            
          } else {
            ParseUnknownField(input, extensionRegistry, tag);
          }
          break;
        }
        // Tag 10 is field 1 length-delimited. The nested TourneyState is built from its default
        // instance, and a later copy overwrites the earlier one.
        case 10: {
          playerTourneyState_ = input.ReadMessage(global::Sh.ServerInteraction.TourneyState.DefaultInstance, extensionRegistry);
          break;
        }
      }
    }

    input.CheckLastTagZero();
    }
    /// <summary>
    /// Touching TourneyResponses.Descriptor makes sure Cmd is assigned by the time this type is
    /// ready.
    /// </summary>
    static TourneyStateResponse() { 
      object.ReferenceEquals(global::Sh.ServerInteraction.TourneyResponses.Descriptor, null); 
    }

    #endregion Constructors
    #region pb::IMessageLite Members

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyStateResponse(input, extensionRegistry);
    }

    public static TourneyStateResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override TourneyStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #endregion

    #region Fields
    #region playerTourneyState
    /// <summary>
    /// Extension number 602 on BaseResponse.
    /// </summary>
    public const int CmdFieldNumber = 602;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TourneyStateResponse> Cmd;
    public const int PlayerTourneyStateFieldNumber = 1;
    private readonly global::Sh.ServerInteraction.TourneyState playerTourneyState_;
    public global::Sh.ServerInteraction.TourneyState PlayerTourneyState {
      get { return playerTourneyState_; }
    }
    #endregion

    #endregion
    
    #region Methods

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (playerTourneyState_ != null) {
        output.WriteMessage(1, playerTourneyState_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (playerTourneyState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, playerTourneyState_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      TourneyStateResponse other = obj as TourneyStateResponse;
      if (other == null) return false;
      if (playerTourneyState_ == null) {
        if (other.playerTourneyState_ != null) return false;
      } else if (!playerTourneyState_.Equals(other.playerTourneyState_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("playerTourneyState", true, playerTourneyState_, writer);
    }
    #endregion
    
  }
  /// <summary>
  ///   TourneySeasonTop = 603;
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneySeasonTopResponse : pb::GeneratedMessageLite<TourneySeasonTopResponse> {
    /// <summary>
    /// The default uses season 0 and no leaders, but still encodes field 1, so it is 2 bytes long.
    /// </summary>
    private static readonly TourneySeasonTopResponse defaultInstance = new TourneySeasonTopResponse(0, (global::Sh.ServerInteraction.TourneySeasonLeaders) null);

    #region Constructors
    private TourneySeasonTopResponse() { }

    /// <summary>
    /// Season number has no has-flag, so 0 is indistinguishable from unset.
    /// </summary>
    public TourneySeasonTopResponse(int _seasonNumber, global::Sh.ServerInteraction.TourneySeasonLeaders _leaders) {
      seasonNumber_ = _seasonNumber;
      leaders_ = _leaders;
    }
    public TourneySeasonTopResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            
          } else {
            ParseUnknownField(input, extensionRegistry, tag);
          }
          break;
        }
        // Tag 8 = (1 << 3) | 0, a varint. ReadInt32 writes straight into the field, and its return
        // value is ignored.
        case 8: {
          input.ReadInt32(out seasonNumber_);
          break;
        }
        case 18: {
          leaders_ = input.ReadMessage(global::Sh.ServerInteraction.TourneySeasonLeaders.DefaultInstance, extensionRegistry);
          break;
        }
      }
    }

    input.CheckLastTagZero();
    }
    static TourneySeasonTopResponse() { 
      object.ReferenceEquals(global::Sh.ServerInteraction.TourneyResponses.Descriptor, null); 
    }

    #endregion Constructors
    #region pb::IMessageLite Members

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneySeasonTopResponse(input, extensionRegistry);
    }

    public static TourneySeasonTopResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override TourneySeasonTopResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #endregion

    #region Fields
    #region seasonNumber
    public const int CmdFieldNumber = 603;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TourneySeasonTopResponse> Cmd;
    public const int SeasonNumberFieldNumber = 1;
    /// <summary>
    /// Plain int with no presence flag, so absence on the wire leaves it at 0.
    /// </summary>
    private readonly int seasonNumber_;
    public int SeasonNumber {
      get { return seasonNumber_; }
    }
    #endregion

    #region leaders
    public const int LeadersFieldNumber = 2;
    private readonly global::Sh.ServerInteraction.TourneySeasonLeaders leaders_;
    /// <summary>
    /// Presence of leaders is decided by a null check.
    /// </summary>
    public bool HasLeaders {
      get { return leaders_ != null; }
    }
    public global::Sh.ServerInteraction.TourneySeasonLeaders Leaders {
      get { return leaders_; }
    }
    #endregion

    #endregion
    
    #region Methods

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Written unconditionally, even when 0, unlike every other field in these messages.
      output.WriteInt32(1, seasonNumber_);
      if (leaders_ != null) {
        output.WriteMessage(2, leaders_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      // Always counted. Season 0 costs 2 bytes (tag plus a one-byte varint), and a negative int32
      // costs 11 (tag plus a ten-byte varint).
      size += pb::CodedOutputStream.ComputeInt32Size(1, seasonNumber_);
      if (leaders_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, leaders_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      TourneySeasonTopResponse other = obj as TourneySeasonTopResponse;
      if (other == null) return false;
      // The season number is compared directly, since it has no presence to check first.
      if (seasonNumber_ != other.seasonNumber_) return false;
      if (leaders_ == null) {
        if (other.leaders_ != null) return false;
      } else if (!leaders_.Equals(other.leaders_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("seasonNumber", true, seasonNumber_, writer);
      // Leaders print with their real presence flag. The season number always prints.
      PrintField("leaders", HasLeaders, leaders_, writer);
    }
    #endregion
    
  }

  #endregion
  
  #region Responses
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class TourneyResponses {
    /// <summary>
    /// Set to null and read only for the side effect of triggering this class's static constructor
    /// from the message types.
    /// </summary>
    internal static readonly object Descriptor;

    /// <summary>
    /// Builds the seven extension handles that attach response messages to BaseResponse. Each
    /// passes the extension name, BaseResponse's default instance, the message's default instance,
    /// its number and FieldType.Message.
    /// </summary>
    static TourneyResponses() {
      Descriptor = null;
      // Reading FullTourneyInfoResponse.DefaultInstance here may start that type's static
      // initialization, whose static constructor reads Descriptor back. The runtime does not rerun
      // a static constructor that is already in progress, so that read simply returns.
      global::Sh.ServerInteraction.FullTourneyInfoResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.FullTourneyInfoResponse>(
        "Sh.ServerInteraction.FullTourneyInfoResponse.cmd",
        global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
        null,
        global::Sh.ServerInteraction.FullTourneyInfoResponse.DefaultInstance,
        null,
        global::Sh.ServerInteraction.FullTourneyInfoResponse.CmdFieldNumber,
        pbd::FieldType.Message);
      global::Sh.ServerInteraction.TourneyStateResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TourneyStateResponse>(
        "Sh.ServerInteraction.TourneyStateResponse.cmd",
        global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
        null,
        global::Sh.ServerInteraction.TourneyStateResponse.DefaultInstance,
        null,
        global::Sh.ServerInteraction.TourneyStateResponse.CmdFieldNumber,
        pbd::FieldType.Message);
      global::Sh.ServerInteraction.TourneySeasonTopResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TourneySeasonTopResponse>(
        "Sh.ServerInteraction.TourneySeasonTopResponse.cmd",
        global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
        null,
        global::Sh.ServerInteraction.TourneySeasonTopResponse.DefaultInstance,
        null,
        global::Sh.ServerInteraction.TourneySeasonTopResponse.CmdFieldNumber,
        pbd::FieldType.Message);
      // Numbers 604 to 607 are passed as literals rather than through a CmdFieldNumber constant.
      global::Sh.ServerInteraction.TourneyCurrentSeasonResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TourneyCurrentSeasonResponse>(
        "Sh.ServerInteraction.TourneyCurrentSeasonResponse.cmd",
        global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
        null,
        global::Sh.ServerInteraction.TourneyCurrentSeasonResponse.DefaultInstance,
        null,
        604,
        pbd::FieldType.Message);
      global::Sh.ServerInteraction.TourneySeasonsHistoryResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TourneySeasonsHistoryResponse>(
        "Sh.ServerInteraction.TourneySeasonsHistoryResponse.cmd",
        global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
        null,
        global::Sh.ServerInteraction.TourneySeasonsHistoryResponse.DefaultInstance,
        null,
        605,
        pbd::FieldType.Message);
      global::Sh.ServerInteraction.TourneyBattleResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TourneyBattleResponse>(
        "Sh.ServerInteraction.TourneyBattleResponse.cmd",
        global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
        null,
        global::Sh.ServerInteraction.TourneyBattleResponse.DefaultInstance,
        null,
        606,
        pbd::FieldType.Message);
      global::Sh.ServerInteraction.TourneyShopResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TourneyShopResponse>(
        "Sh.ServerInteraction.TourneyShopResponse.cmd",
        global::Sh.ServerInteraction.BaseResponse.DefaultInstance,
        null,
        global::Sh.ServerInteraction.TourneyShopResponse.DefaultInstance,
        null,
        607,
        pbd::FieldType.Message);
    }
    
    #region Methods
    /// <summary>
    /// Calling this runs the static constructor first, so every Cmd is assigned before it is added.
    /// A registry passed into BaseResponse parsing needs these entries to read extensions 601 to
    /// 607 as typed messages.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      // Adds all seven handles, from 601 through 607, in number order.
      registry.Add(global::Sh.ServerInteraction.FullTourneyInfoResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.TourneyStateResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.TourneySeasonTopResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.TourneyCurrentSeasonResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.TourneySeasonsHistoryResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.TourneyBattleResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.TourneyShopResponse.Cmd);
    }
    #endregion
    
  }
  #endregion  
}
