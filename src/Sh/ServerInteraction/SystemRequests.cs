/*
 * Defines protocol-buffer request messages and binds each one to the BaseRequest message as an
 * extension, so a BaseRequest can carry one of these typed commands under its own field number.
 * The SystemRequests static constructor creates 25 extension objects for field numbers 101 to 125
 * and stores each in the Cmd field of its message class. RegisterAllExtensions copies all of them
 * into a registry, which parsing code needs in order to recognise those fields. Each message class
 * is immutable: it is built either from constructor arguments or by its stream constructor, which
 * loops over wire tags, and WriteTo writes it back out, with CalcSerializedSize giving the byte
 * count. Each message class here reads SystemRequests.Descriptor in its static constructor, so the
 * extensions exist before the message is used.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  /// <summary>
  /// Marks the type as non-user code, so debuggers step over it instead of stopping inside.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SystemRequests {
    /// <summary>
    /// Always null. Its only job is to be read by the message classes: any read of a static field
    /// of SystemRequests forces this type's static constructor to run, and that run fills every Cmd
    /// field.
    /// </summary>
    internal static readonly object Descriptor;
    /// <summary>
    /// Creates each extension object once, before the first access to any static member of
    /// SystemRequests, including RegisterAllExtensions and Descriptor. Reading each message's
    /// DefaultInstance here starts that message's own type initializer, which reads Descriptor
    /// back. The CLR lets that nested read through on the same thread, and its value is discarded.
    /// </summary>
    static SystemRequests() {
      Descriptor = null;
      #region Extensions
      // Each entry gives its name, BaseRequest's default instance as the message being extended,
      // the payload type's default instance, a field number and the wire kind. The number here,
      // 101, must equal CommandsPackRequest.CmdFieldNumber. No other entry may reuse it, and
      // neither may a field of BaseRequest itself.
      CommandsPackRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CommandsPackRequest>(
          "Sh.ServerInteraction.CommandsPackRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.CommandsPackRequest.DefaultInstance,
          null,
          101,
          pbd::FieldType.Message);
      // Numbers rise by one per entry, from 101 for CommandsPackRequest to 125 for
      // ApplyAdsMainRewardRequest. Adding a request means a new entry with the next free number, a
      // matching CmdFieldNumber constant in its class and a line in RegisterAllExtensions.
      AuthorizationRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.AuthorizationRequest>(
          "Sh.ServerInteraction.AuthorizationRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.AuthorizationRequest.DefaultInstance,
          null,
          102,
          pbd::FieldType.Message);
      // CheckAccountRequest and SetAccountDataRequest at 104 carry the same AccountData payload,
      // so the field number alone tells the two apart on the wire.
      CheckAccountRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CheckAccountRequest>(
          "Sh.ServerInteraction.CheckAccountRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.CheckAccountRequest.DefaultInstance,
          null,
          103,
          pbd::FieldType.Message);
      SetAccountDataRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SetAccountDataRequest>(
          "Sh.ServerInteraction.SetAccountDataRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.SetAccountDataRequest.DefaultInstance,
          null,
          104,
          pbd::FieldType.Message);
      LinkGameRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.LinkGameRequest>(
          "Sh.ServerInteraction.LinkGameRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.LinkGameRequest.DefaultInstance,
          null,
          105,
          pbd::FieldType.Message);
      ApplyNotificationRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ApplyNotificationRequest>(
          "Sh.ServerInteraction.ApplyNotificationRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.ApplyNotificationRequest.DefaultInstance,
          null,
          106,
          pbd::FieldType.Message);
      PlayerRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.PlayerRequest>(
          "Sh.ServerInteraction.PlayerRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.PlayerRequest.DefaultInstance,
          null,
          107,
          pbd::FieldType.Message);
      SetAdvertisingIdRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SetAdvertisingIdRequest>(
          "Sh.ServerInteraction.SetAdvertisingIdRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.SetAdvertisingIdRequest.DefaultInstance,
          null,
          108,
          pbd::FieldType.Message);
      SetOpenUdidRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SetOpenUdidRequest>(
          "Sh.ServerInteraction.SetOpenUdidRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.SetOpenUdidRequest.DefaultInstance,
          null,
          109,
          pbd::FieldType.Message);
      SetRateMeStateRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SetRateMeStateRequest>(
          "Sh.ServerInteraction.SetRateMeStateRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.SetRateMeStateRequest.DefaultInstance,
          null,
          110,
          pbd::FieldType.Message);
      GetAdminMessageRewardRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetAdminMessageRewardRequest>(
          "Sh.ServerInteraction.GetAdminMessageRewardRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.GetAdminMessageRewardRequest.DefaultInstance,
          null,
          111,
          pbd::FieldType.Message);
      SetAdminMessageReadRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SetAdminMessageReadRequest>(
          "Sh.ServerInteraction.SetAdminMessageReadRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.SetAdminMessageReadRequest.DefaultInstance,
          null,
          112,
          pbd::FieldType.Message);
      SendChatMsgRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SendChatMsgRequest>(
          "Sh.ServerInteraction.SendChatMsgRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.SendChatMsgRequest.DefaultInstance,
          null,
          113,
          pbd::FieldType.Message);
      ComplainChatMsgRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ComplainChatMsgRequest>(
          "Sh.ServerInteraction.ComplainChatMsgRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.ComplainChatMsgRequest.DefaultInstance,
          null,
          114,
          pbd::FieldType.Message);
      GetClientVersionInfoRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetClientVersionInfoRequest>(
          "Sh.ServerInteraction.GetClientVersionInfoRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.GetClientVersionInfoRequest.DefaultInstance,
          null,
          115,
          pbd::FieldType.Message);
      TestPurchaseRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.TestPurchaseRequest>(
          "Sh.ServerInteraction.TestPurchaseRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.TestPurchaseRequest.DefaultInstance,
          null,
          116,
          pbd::FieldType.Message);
      UpdatePushNotificationSettingsRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.UpdatePushNotificationSettingsRequest>(
          "Sh.ServerInteraction.UpdatePushNotificationSettingsRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.UpdatePushNotificationSettingsRequest.DefaultInstance,
          null,
          117,
          pbd::FieldType.Message);
      SetPushNotificationTokenRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SetPushNotificationTokenRequest>(
          "Sh.ServerInteraction.SetPushNotificationTokenRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.SetPushNotificationTokenRequest.DefaultInstance,
          null,
          118,
          pbd::FieldType.Message);
      BindSteamAccountRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BindSteamAccountRequest>(
          "Sh.ServerInteraction.BindSteamAccountRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.BindSteamAccountRequest.DefaultInstance,
          null,
          119,
          pbd::FieldType.Message);
      ReserveRealPurchaseGoodRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ReserveRealPurchaseGoodRequest>(
          "Sh.ServerInteraction.ReserveRealPurchaseGoodRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.ReserveRealPurchaseGoodRequest.DefaultInstance,
          null,
          120,
          pbd::FieldType.Message);
      CompleteOfferRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CompleteOfferRequest>(
          "Sh.ServerInteraction.CompleteOfferRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.CompleteOfferRequest.DefaultInstance,
          null,
          121,
          pbd::FieldType.Message);
      SelectOfferRewardRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SelectOfferRewardRequest>(
          "Sh.ServerInteraction.SelectOfferRewardRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.SelectOfferRewardRequest.DefaultInstance,
          null,
          122,
          pbd::FieldType.Message);
      SendPresentRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SendPresentRequest>(
          "Sh.ServerInteraction.SendPresentRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.SendPresentRequest.DefaultInstance,
          null,
          123,
          pbd::FieldType.Message);
      RemovePresentRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.RemovePresentRequest>(
          "Sh.ServerInteraction.RemovePresentRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.RemovePresentRequest.DefaultInstance,
          null,
          124,
          pbd::FieldType.Message);
      // Last and highest number registered here, 125.
      ApplyAdsMainRewardRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ApplyAdsMainRewardRequest>(
          "Sh.ServerInteraction.ApplyAdsMainRewardRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.ApplyAdsMainRewardRequest.DefaultInstance,
          null,
          125,
          pbd::FieldType.Message);
      #endregion

    }
    #region Extensions
    /// <summary>
    /// Adds the 25 extensions in the same order they are created. Calling this runs the
    /// SystemRequests static constructor first if it has not run yet, so no Cmd field is null when
    /// it is read here. A registry must receive these before it is passed to a parsing constructor
    /// for BaseRequest data; otherwise fields 101 to 125 have no registered type in that registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.CommandsPackRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.AuthorizationRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.CheckAccountRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.SetAccountDataRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.LinkGameRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.ApplyNotificationRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.PlayerRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.SetAdvertisingIdRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.SetOpenUdidRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.SetRateMeStateRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.GetAdminMessageRewardRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.SetAdminMessageReadRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.SendChatMsgRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.ComplainChatMsgRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.GetClientVersionInfoRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.TestPurchaseRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.UpdatePushNotificationSettingsRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.SetPushNotificationTokenRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.BindSteamAccountRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.ReserveRealPurchaseGoodRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.CompleteOfferRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.SelectOfferRewardRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.SendPresentRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.RemovePresentRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.ApplyAdsMainRewardRequest.Cmd);
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Holds a list of BaseRequest messages in field 1 and is itself registered as extension 101 of
  /// BaseRequest. One BaseRequest can therefore carry a batch of further BaseRequests, and each of
  /// those can carry any registered extension.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CommandsPackRequest : pb::GeneratedMessageLite<CommandsPackRequest> {
    /// <summary>
    /// The list constructor and a normal end of parsing both leave this non-null, using a shared
    /// empty collection when there is nothing to hold.
    /// </summary>
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BaseRequest> commands_ = null;
    /// <summary>
    /// A null list becomes the shared empty collection from ReadOnlyCollectionsCache. Any other
    /// list is wrapped by ReadOnlyCollection, not copied, so later changes the caller makes to that
    /// list show through this message.
    /// </summary>
    public CommandsPackRequest(scg::IList<global::Sh.ServerInteraction.BaseRequest> _commands) {
      commands_ = _commands == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BaseRequest>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BaseRequest>(_commands);
    }

    /// <summary>
    /// ReadTag yields each tag until the input ends. A zero tag is rejected as invalid, and an
    /// end-group tag ends this message early. Tag 10 is field 1 shifted left three bits and
    /// combined with wire type 2 (length-delimited), and it holds the commands. Any other tag goes
    /// to ParseUnknownField with the same registry.
    /// </summary>
    public CommandsPackRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Parses BaseRequest entries with BaseRequest.DefaultInstance as the prototype. The
            // registry is passed down so nested requests, including further CommandsPackRequest
            // batches, can resolve their extensions.
            commands_ = input.ReadMessageArray<global::Sh.ServerInteraction.BaseRequest>(tag, global::Sh.ServerInteraction.BaseRequest.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Input without tag 10 leaves the field null. Swapping in the shared empty collection keeps
      // CommandsNullOrEmpty and CommandsList from seeing null.
      if (commands_ == null) {
        commands_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BaseRequest>();
      }

      // Runs the library's end-of-message check on the last tag read, the same check the end-group
      // branch makes before it returns.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Built through the list constructor with null, so the default instance has an empty, non-null
    /// command list and serializes to zero bytes.
    /// </summary>
    private static readonly CommandsPackRequest defaultInstance = new CommandsPackRequest(null);
    /// <summary>
    /// Reading SystemRequests.Descriptor forces that class's static constructor to run, so Cmd is
    /// set before this class's members are used. The comparison result itself is discarded.
    /// </summary>
    static CommandsPackRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }

    /// <summary>
    /// Builds a new instance from the stream through the parsing constructor. Code that holds only
    /// an instance of this type, such as DefaultInstance, can use it to parse another one.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new CommandsPackRequest (input, extensionRegistry); }

    public static CommandsPackRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CommandsPackRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Checks only Count, so it relies on commands_ being non-null, which both constructors arrange
    /// on their normal paths.
    /// </summary>
    public bool CommandsNullOrEmpty { get { return commands_.Count == 0; } }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BaseRequest> CommandsList {
      get { return commands_; }
    }

    #region Extensions
    /// <summary>
    /// Assigned by the SystemRequests static constructor, not here, and stays null until that
    /// constructor has run.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CommandsPackRequest> Cmd;
    #endregion

    /// <summary>
    /// Must equal the number 101 passed when SystemRequests creates Cmd.
    /// </summary>
    public const int CmdFieldNumber = 101;
    /// <summary>
    /// Writes nothing for an empty list, which matches CalcSerializedSize returning 0 in that case.
    /// Otherwise every command goes out under field 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (commands_ != null && commands_.Count > 0) {
        output.WriteMessageArray(1, commands_);
      }
    }

    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Adds one field-1 entry per command: a tag byte, a length varint, then the message body. For
    /// two commands of 3 and 200 bytes, the entries are 1+1+3 = 5 and 1+2+200 = 203, for a total of
    /// 208. The size is recomputed on every call and never cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (commands_ != null) {
        foreach (global::Sh.ServerInteraction.BaseRequest element in commands_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }

    /// <summary>
    /// Returns 0 for every instance, which stays consistent with Equals whatever the fields hold.
    /// The other message classes here follow the same pattern.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Two instances sharing the same collection object are equal at once. Otherwise the lists must
    /// have the same length and pairwise equal elements in the same order, so a reordered batch
    /// compares unequal.
    /// </summary>
    public override bool Equals(object obj) {
      CommandsPackRequest other = obj as CommandsPackRequest;
      if (other == null)
        return false;
      if (commands_ != other.commands_) {
        if(commands_.Count != other.commands_.Count) return false;
        for(int ix=0; ix < commands_.Count; ix++)
          if(!commands_[ix].Equals(other.commands_[ix])) return false;
      }
      return true;
    }

    /// <summary>
    /// Prints the whole command collection under the name "commands".
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("commands", commands_, writer);
    }
  }

  /// <summary>
  /// Six scalar fields, numbered 1 to 6, carried as extension 102 of BaseRequest. The values are
  /// fixed at construction, and WriteTo emits every field, even one that equals its default.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AuthorizationRequest : pb::GeneratedMessageLite<AuthorizationRequest> {
    /// <summary>
    /// Called by the parsing constructor through this(). The field initializers below give the
    /// starting values that any field absent from the input keeps.
    /// </summary>
    private AuthorizationRequest() { }
    private readonly string account_;
    /// <summary>
    /// Starting values for fields the input omits: account type WINDOWS, platform WINDOWS_PLATFORM,
    /// a time zone of 0, and null for the three strings.
    /// </summary>
    private readonly global::Sh.ServerInteraction.AccountType accountType_ = global::Sh.ServerInteraction.AccountType.WINDOWS;
    private readonly global::Sh.ServerInteraction.PlatformType platform_ = global::Sh.ServerInteraction.PlatformType.WINDOWS_PLATFORM;
    private readonly string version_;
    private readonly int timeZone_ = 0;
    private readonly string locale_;
    public AuthorizationRequest(string _account, global::Sh.ServerInteraction.AccountType _accountType, global::Sh.ServerInteraction.PlatformType _platform, string _version, int _timeZone, string _locale) {
      account_ = _account;
      accountType_ = _accountType;
      platform_ = _platform;
      version_ = _version;
      timeZone_ = _timeZone;
      locale_ = _locale;
    }

    /// <summary>
    /// Tags map to fields as (number &lt;&lt; 3) | wire type. Tags 10, 34 and 50 are fields 1, 4
    /// and 6 as length-delimited strings; tags 16, 24 and 40 are fields 2, 3 and 5 as varints. For
    /// example, bytes 0x28 0x05 set timeZone_ to 5. A repeated tag overwrites the earlier value,
    /// because each case assigns the field again.
    /// </summary>
    public AuthorizationRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        : this() {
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
            // Readonly fields may be passed by out or ref only inside a constructor, which is what
            // lets these reads target the fields directly.
            input.ReadString(out account_);
            break;
          }
          case 16: {
            input.ReadEnum(ref accountType_);
            break;
          }
          case 24: {
            input.ReadEnum(ref platform_);
            break;
          }
          case 34: {
            input.ReadString(out version_);
            break;
          }
          case 40: {
            input.ReadInt32(out timeZone_);
            break;
          }
          case 50: {
            input.ReadString(out locale_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    /// <summary>
    /// Matches the parsing defaults: null strings, WINDOWS, WINDOWS_PLATFORM and a time zone of 0.
    /// </summary>
    private static readonly AuthorizationRequest defaultInstance = new AuthorizationRequest(null, global::Sh.ServerInteraction.AccountType.WINDOWS, global::Sh.ServerInteraction.PlatformType.WINDOWS_PLATFORM, null, 0, null);
    /// <summary>
    /// Same Descriptor read as in CommandsPackRequest, so the extension fields are set before this
    /// class is used.
    /// </summary>
    static AuthorizationRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new AuthorizationRequest (input, extensionRegistry); }

    public static AuthorizationRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override AuthorizationRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Extensions
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.AuthorizationRequest> Cmd;
    #endregion

    /// <summary>
    /// Must equal the number 102 passed when SystemRequests creates Cmd.
    /// </summary>
    public const int CmdFieldNumber = 102;
    public string Account {
      get { return account_; }
    }

    public global::Sh.ServerInteraction.AccountType AccountType {
      get { return accountType_; }
    }

    public global::Sh.ServerInteraction.PlatformType Platform {
      get { return platform_; }
    }

    public string Version {
      get { return version_; }
    }

    public int TimeZone {
      get { return timeZone_; }
    }

    public string Locale {
      get { return locale_; }
    }

    /// <summary>
    /// Writes all six fields in field-number order with no presence checks. Each enum is passed
    /// both as its int value and as the enum itself. The output must agree with CalcSerializedSize,
    /// so a field added here needs a matching line there.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteString(1, account_);
      output.WriteEnum(2, (int) accountType_, accountType_);
      output.WriteEnum(3, (int) platform_, platform_);
      output.WriteString(4, version_);
      output.WriteInt32(5, timeZone_);
      output.WriteString(6, locale_);
    }

    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Every field counts, even zeros. A time zone of 0 costs 2 bytes (tag plus one varint byte)
    /// and 180 costs 3. A negative value such as -180 costs 11, since protobuf encodes a negative
    /// int32 as a ten-byte varint. The enums are sized through the AccountType and Platform
    /// properties, which return the same fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, account_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) AccountType);
      size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Platform);
      size += pb::CodedOutputStream.ComputeStringSize(4, version_);
      size += pb::CodedOutputStream.ComputeInt32Size(5, timeZone_);
      size += pb::CodedOutputStream.ComputeStringSize(6, locale_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Strings compare by value through the string != operator, so two nulls match each other but a
    /// null does not match an empty string. All six fields must agree.
    /// </summary>
    public override bool Equals(object obj) {
      AuthorizationRequest other = obj as AuthorizationRequest;
      if (other == null)
        return false;
      if (account_ != other.account_) return false;
      if (accountType_ != other.accountType_) return false;
      if (platform_ != other.platform_) return false;
      if (version_ != other.version_) return false;
      if (timeZone_ != other.timeZone_) return false;
      if (locale_ != other.locale_) return false;
      return true;
    }

    /// <summary>
    /// Prints all six fields in field-number order, passing true as the flag argument for each.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("account", true, account_, writer);
      PrintField("accountType", true, accountType_, writer);
      PrintField("platform", true, platform_, writer);
      PrintField("version", true, version_, writer);
      PrintField("timeZone", true, timeZone_, writer);
      PrintField("locale", true, locale_, writer);
    }
  }

  /// <summary>
  /// Holds one optional AccountData message in field 1 and is carried as extension 103 of
  /// BaseRequest.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CheckAccountRequest : pb::GeneratedMessageLite<CheckAccountRequest> {
    /// <summary>
    /// Used by the parsing constructor through this(); accountData_ starts null and stays so if the
    /// input has no field 1.
    /// </summary>
    private CheckAccountRequest() { }
    private readonly global::Sh.ServerInteraction.AccountData accountData_ = null;
    public CheckAccountRequest(global::Sh.ServerInteraction.AccountData _accountData) {
      accountData_ = _accountData;
    }

    public CheckAccountRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        : this() {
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
            // Tag 10 is field 1, length-delimited. ReadMessage parses it with
            // AccountData.DefaultInstance as the prototype and passes the registry for any
            // extensions inside it. A second occurrence replaces the first.
            accountData_ = input.ReadMessage(global::Sh.ServerInteraction.AccountData.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    /// <summary>
    /// The default instance has no account data, so it writes zero bytes.
    /// </summary>
    private static readonly CheckAccountRequest defaultInstance = new CheckAccountRequest(null);
    /// <summary>
    /// Reads Descriptor so the SystemRequests static constructor has run and Cmd is set.
    /// </summary>
    static CheckAccountRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new CheckAccountRequest (input, extensionRegistry); }

    public static CheckAccountRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CheckAccountRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.ServerInteraction.AccountData AccountData {
      get { return accountData_; }
    }

    #region Extensions
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CheckAccountRequest> Cmd;
    #endregion

    /// <summary>
    /// Must equal the number 103 passed when SystemRequests creates Cmd.
    /// </summary>
    public const int CmdFieldNumber = 103;
    /// <summary>
    /// Field 1 is omitted when null, so an instance without account data writes nothing.
    /// CalcSerializedSize makes the same null check, which keeps the two in agreement.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (accountData_ != null) {
        output.WriteMessage(1, accountData_);
      }
    }

    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (accountData_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, accountData_);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Both fields null counts as equal, and only this one null counts as unequal. When this one is
    /// set, the result comes from AccountData.Equals, which also receives the case where the other
    /// field is null.
    /// </summary>
    public override bool Equals(object obj) {
      CheckAccountRequest other = obj as CheckAccountRequest;
      if (other == null)
        return false;
      if (accountData_ == null && other.accountData_ != null || accountData_ != null && !accountData_.Equals(other.accountData_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("accountData", true, accountData_, writer);
    }
  }

  /// <summary>
  /// Same layout and parsing as CheckAccountRequest, differing only in its extension number 104. On
  /// the wire, that number alone separates the two requests.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetAccountDataRequest : pb::GeneratedMessageLite<SetAccountDataRequest> {
    private SetAccountDataRequest() { }
    private readonly global::Sh.ServerInteraction.AccountData accountData_ = null;
    public SetAccountDataRequest(global::Sh.ServerInteraction.AccountData _accountData) {
      accountData_ = _accountData;
    }

    public SetAccountDataRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        : this() {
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
            // Same parse as in CheckAccountRequest; if field 1 repeats, the last message read is
            // kept.
            accountData_ = input.ReadMessage(global::Sh.ServerInteraction.AccountData.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    /// <summary>
    /// The default instance has no account data and serializes to zero bytes.
    /// </summary>
    private static readonly SetAccountDataRequest defaultInstance = new SetAccountDataRequest(null);
    /// <summary>
    /// Reads Descriptor so the SystemRequests static constructor has run and Cmd is set.
    /// </summary>
    static SetAccountDataRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new SetAccountDataRequest (input, extensionRegistry); }

    public static SetAccountDataRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override SetAccountDataRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.ServerInteraction.AccountData AccountData {
      get { return accountData_; }
    }

    #region Extensions
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SetAccountDataRequest> Cmd;
    #endregion

    /// <summary>
    /// Must equal the number 104 passed when SystemRequests creates Cmd.
    /// </summary>
    public const int CmdFieldNumber = 104;
    /// <summary>
    /// Skips field 1 when it is null, matching the null check in CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (accountData_ != null) {
        output.WriteMessage(1, accountData_);
      }
    }

    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (accountData_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, accountData_);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Same null rules as CheckAccountRequest: both null is equal, only this one null is unequal,
    /// and otherwise AccountData.Equals decides.
    /// </summary>
    public override bool Equals(object obj) {
      SetAccountDataRequest other = obj as SetAccountDataRequest;
      if (other == null)
        return false;
      if (accountData_ == null && other.accountData_ != null || accountData_ != null && !accountData_.Equals(other.accountData_)) return false;
      return true;
    }

    /// <summary>
    /// Prints the account data under the name "accountData", passing true as the flag argument.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("accountData", true, accountData_, writer);
    }
  }
  #endregion

}
