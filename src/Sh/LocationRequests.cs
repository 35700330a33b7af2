/*
 * Defines eight immutable request messages for the protobuf-lite runtime. Each one is tied to
 * BaseRequest through a typed extension handle, and the eight carry the distinct field numbers 303
 * through 310. An instance is built in one of two ways: from constructor arguments, or by the
 * stream constructor, which loops over wire tags, stores known fields into readonly backing fields
 * and passes anything else to ParseUnknownField. Output goes through WriteTo, while SerializedSize
 * delegates to a private CalcSerializedSize that must count exactly what WriteTo emits. Each
 * static constructor reads LocationRequests.Descriptor so that class's static setup runs before
 * the message is used.
 */
namespace Sh {
  namespace ServerInteraction {

  /// <summary>
  /// Holds a single string as field 1 and sends it as a length-delimited value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SearchForClansRequest : Google.ProtocolBuffers.GeneratedMessageLite<SearchForClansRequest> {
    /// <summary>
    /// Shared default whose pattern is null. DefaultInstance and DefaultInstanceForType both return
    /// this one object.
    /// </summary>
    private static readonly SearchForClansRequest defaultInstance = new SearchForClansRequest((string) null);
    /// <summary>
    /// Extension field number of this request inside BaseRequest. The request types here use 303 to
    /// 310 in turn, and protobuf requires every extension number of one container message to be
    /// distinct.
    /// </summary>
    public const int CmdFieldNumber = 303;
    /// <summary>
    /// Typed extension handle with BaseRequest as the containing message and this class as the
    /// extension value.
    /// </summary>
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.SearchForClansRequest> Cmd;
    /// <summary>
    /// Reading a static member of LocationRequests forces that class's static initialization before
    /// this type is first used. The ReferenceEquals result is thrown away, so the comparison exists
    /// only for that side effect.
    /// </summary>
    static SearchForClansRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private SearchForClansRequest() {
    }
    
    /// <summary>
    /// Stores the pattern exactly as passed. There is no check, so a null or empty pattern is kept.
    /// </summary>
    public SearchForClansRequest(string _pattern) {
      pattern_ = _pattern;
    }
    
    /// <summary>
    /// Each tag packs the field number and wire type as (field &lt;&lt; 3) | type, so the switch
    /// matches whole tags. Because every case overwrites its field, a field that appears twice
    /// keeps its last value.
    /// </summary>
    public SearchForClansRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Field number 0 is not valid in the protobuf wire format, so a zero tag aborts parsing
          // with an exception.
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes the enclosing group, so the loop returns early instead of
            // reading fields that belong to the outer message.
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Every other tag goes here and never reaches pattern_. That includes field 1 with an
            // unexpected wire type, which for a varint is tag 8 rather than 10.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 with wire type 2: (1 << 3) | 2 = 10, the length-prefixed form used
          // for strings.
          case 10: {
            input.ReadString(out pattern_);
            break;
          }
        }
      }
      // Reached once ReadTag reports that no further tag is available for this message.
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Factory called through the base class. It always parses a fresh instance and takes nothing
    /// from the current one's values.
    /// </summary>
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new SearchForClansRequest(input, extensionRegistry);
    }
    
    /// <summary>
    /// Static access point for the shared default. Every call returns the same object.
    /// </summary>
    public static SearchForClansRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override SearchForClansRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// The field is readonly, so the pattern cannot change after construction. The stream
    /// constructor fills it through an out argument, which C# allows only inside a constructor.
    /// </summary>
    private readonly string pattern_;
    public string Pattern {
      get { return pattern_; }
    }
    
    /// <summary>
    /// Writes field 1 whatever the pattern holds, so an empty string still costs one tag byte and
    /// one length byte.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteString(1, pattern_);
    }
    
    /// <summary>
    /// Recomputed on every read with nothing cached, so each access walks all fields again.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds tag and payload bytes for each field. For the pattern "abc" that is 1 tag byte + 1
    /// length byte + 3 UTF-8 bytes = 5.
    /// </summary>
    private int CalcSerializedSize() {
      int num_bytes = 0;
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, pattern_);
      return num_bytes;
    }
    
    /// <summary>
    /// Every instance hashes to 0, so objects that Equals treats as equal always share a hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Returns false for null or for a different type. The string != operator compares contents, so
    /// two requests with the same text are equal even when they hold distinct string objects, and
    /// two null patterns also match.
    /// </summary>
    public override bool Equals(object obj) {
      SearchForClansRequest other = obj as SearchForClansRequest;
      if (other == null) return false;
      if (pattern_ != other.pattern_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // "pattern" is the label that appears in printed text. It is a separate string from the
      // Pattern property name.
      PrintField("pattern", true, pattern_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangeClanMemberRoleRequest : Google.ProtocolBuffers.GeneratedMessageLite<ChangeClanMemberRoleRequest> {
    /// <summary>
    /// Default holds member id 0 with both roles set to NO_ROLE.
    /// </summary>
    private static readonly ChangeClanMemberRoleRequest defaultInstance = new ChangeClanMemberRoleRequest(0, global::Sh.ServerInteraction.ClanMemberRole.NO_ROLE, global::Sh.ServerInteraction.ClanMemberRole.NO_ROLE);
    public const int CmdFieldNumber = 304;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.ChangeClanMemberRoleRequest> Cmd;
    static ChangeClanMemberRoleRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private ChangeClanMemberRoleRequest() {
    }
    
    /// <summary>
    /// Stores the three values as given. Nothing checks that the two roles differ or that the id is
    /// positive.
    /// </summary>
    public ChangeClanMemberRoleRequest(int _memberId, global::Sh.ServerInteraction.ClanMemberRole _sourceRole, global::Sh.ServerInteraction.ClanMemberRole _newRole) {
      memberId_ = _memberId;
      sourceRole_ = _sourceRole;
      newRole_ = _newRole;
    }
    
    /// <summary>
    /// Tags 8, 16 and 24 are fields 1, 2 and 3 with wire type 0 (varint): 1 &lt;&lt; 3 = 8, 2
    /// &lt;&lt; 3 = 16 and 3 &lt;&lt; 3 = 24.
    /// </summary>
    public ChangeClanMemberRoleRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // memberId_ is overwritten each time tag 8 appears, so the last occurrence wins.
            input.ReadInt32(out memberId_);
            break;
          }
          case 16: {
            // The enum is read through a ref to a readonly field, which C# permits only within a
            // constructor. Before this runs, the field holds the enum's default value.
            input.ReadEnum<global::Sh.ServerInteraction.ClanMemberRole>(ref sourceRole_);
            break;
          }
          case 24: {
            input.ReadEnum<global::Sh.ServerInteraction.ClanMemberRole>(ref newRole_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ChangeClanMemberRoleRequest(input, extensionRegistry);
    }
    
    public static ChangeClanMemberRoleRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override ChangeClanMemberRoleRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int memberId_;
    public int MemberId {
      get { return memberId_; }
    }
    
    private readonly global::Sh.ServerInteraction.ClanMemberRole sourceRole_;
    public global::Sh.ServerInteraction.ClanMemberRole SourceRole {
      get { return sourceRole_; }
    }
    
    private readonly global::Sh.ServerInteraction.ClanMemberRole newRole_;
    public global::Sh.ServerInteraction.ClanMemberRole NewRole {
      get { return newRole_; }
    }
    
    /// <summary>
    /// Fields go out in number order 1, 2, 3, matching the tag cases in the stream constructor so
    /// this output parses back through it. Each role is written as its integer value.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, memberId_);
      output.WriteEnum(2, (int) sourceRole_, sourceRole_);
      output.WriteEnum(3, (int) newRole_, newRole_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Int32 size example: memberId 5 takes 1 tag byte + 1 varint byte = 2. A value of 300 takes 1
    /// + 2 = 3. Any negative id is sign-extended to 10 varint bytes, giving 11 in total.
    /// </summary>
    private int CalcSerializedSize() {
      int num_bytes = 0;
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, memberId_);
      // Reads the SourceRole and NewRole properties rather than the fields; both return the same
      // stored values.
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(2, (int) SourceRole);
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(3, (int) NewRole);
      return num_bytes;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares the id, the source role and the new role in that order, and returns false at the
    /// first difference.
    /// </summary>
    public override bool Equals(object obj) {
      ChangeClanMemberRoleRequest other = obj as ChangeClanMemberRoleRequest;
      if (other == null) return false;
      if (!memberId_.Equals(other.memberId_)) return false;
      if (!sourceRole_.Equals(other.sourceRole_)) return false;
      if (!newRole_.Equals(other.newRole_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("memberId", true, memberId_, writer);
      PrintField("sourceRole", true, sourceRole_, writer);
      PrintField("newRole", true, newRole_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SendClanMessageRequest : Google.ProtocolBuffers.GeneratedMessageLite<SendClanMessageRequest> {
    /// <summary>
    /// Default has no message body, and WriteTo then emits nothing, so its serialized size is 0.
    /// </summary>
    private static readonly SendClanMessageRequest defaultInstance = new SendClanMessageRequest((global::Sh.ServerInteraction.ChatMsgBody) null);
    public const int CmdFieldNumber = 305;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.SendClanMessageRequest> Cmd;
    static SendClanMessageRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private SendClanMessageRequest() {
    }
    
    public SendClanMessageRequest(global::Sh.ServerInteraction.ChatMsgBody _msg) {
      msg_ = _msg;
    }
    
    /// <summary>
    /// Tag 10 is field 1, length-delimited, and carries an embedded ChatMsgBody.
    /// </summary>
    public SendClanMessageRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Each occurrence parses a fresh ChatMsgBody from the DefaultInstance prototype and
            // assigns it. A repeated field 1 therefore replaces the earlier body rather than
            // merging into it.
            msg_ = input.ReadMessage<global::Sh.ServerInteraction.ChatMsgBody>(global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new SendClanMessageRequest(input, extensionRegistry);
    }
    
    public static SendClanMessageRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override SendClanMessageRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly global::Sh.ServerInteraction.ChatMsgBody msg_;
    public global::Sh.ServerInteraction.ChatMsgBody Msg {
      get { return msg_; }
    }
    
    /// <summary>
    /// Unlike the scalar fields of the other requests, the body here is optional: a null msg_
    /// writes no bytes at all.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (msg_ != null) {
        output.WriteMessage(1, msg_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// The null test must match the one in WriteTo. Otherwise the size would count a field that is
    /// never written.
    /// </summary>
    private int CalcSerializedSize() {
      int num_bytes = 0;
      if (msg_ != null) {
        // The message size covers the tag, the length prefix and the body's own serialized bytes.
        num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, msg_);
      }
      return num_bytes;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      SendClanMessageRequest other = obj as SendClanMessageRequest;
      if (other == null) return false;
      // Null-aware check: two null bodies count as equal and a null body against a set one is
      // unequal. When this body is set, the result comes from ChatMsgBody.Equals.
      if (msg_ == null && other.msg_ != null || msg_ != null && !msg_.Equals(other.msg_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // A null body is passed on to PrintField unchanged.
      PrintField("msg", true, msg_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetClansTopRequest : Google.ProtocolBuffers.GeneratedMessageLite<GetClansTopRequest> {
    /// <summary>
    /// Default holds locale 0.
    /// </summary>
    private static readonly GetClansTopRequest defaultInstance = new GetClansTopRequest(0);
    public const int CmdFieldNumber = 306;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.GetClansTopRequest> Cmd;
    static GetClansTopRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private GetClansTopRequest() {
    }
    
    public GetClansTopRequest(int _locale) {
      locale_ = _locale;
    }
    
    public GetClansTopRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 as a varint holding the locale integer.
          case 8: {
            input.ReadInt32(out locale_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new GetClansTopRequest(input, extensionRegistry);
    }
    
    public static GetClansTopRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override GetClansTopRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int locale_;
    public int Locale {
      get { return locale_; }
    }
    
    /// <summary>
    /// The locale is always written, so the default 0 still produces 2 bytes: tag 8 followed by
    /// value 0.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, locale_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int num_bytes = 0;
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, locale_);
      return num_bytes;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      GetClansTopRequest other = obj as GetClansTopRequest;
      if (other == null) return false;
      // Plain integer comparison, so locale 0 on both sides counts as equal.
      if (!locale_.Equals(other.locale_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("locale", true, locale_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SendClanDonateBidRequest : Google.ProtocolBuffers.GeneratedMessageLite<SendClanDonateBidRequest> {
    /// <summary>
    /// Default resource is MANA, the same value the field initializer below sets.
    /// </summary>
    private static readonly SendClanDonateBidRequest defaultInstance = new SendClanDonateBidRequest(global::Sh.Settings.ResourceType.MANA);
    public const int CmdFieldNumber = 307;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.SendClanDonateBidRequest> Cmd;
    static SendClanDonateBidRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private SendClanDonateBidRequest() {
    }
    
    public SendClanDonateBidRequest(global::Sh.Settings.ResourceType _resourceType) {
      resourceType_ = _resourceType;
    }
    
    public SendClanDonateBidRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 as a varint, decoded into the ResourceType enum.
          case 8: {
            input.ReadEnum<global::Sh.Settings.ResourceType>(ref resourceType_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new SendClanDonateBidRequest(input, extensionRegistry);
    }
    
    public static SendClanDonateBidRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override SendClanDonateBidRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// The initializer runs before either constructor body, so a stream that never contains tag 8
    /// leaves MANA in place.
    /// </summary>
    private readonly global::Sh.Settings.ResourceType resourceType_ = global::Sh.Settings.ResourceType.MANA;
    public global::Sh.Settings.ResourceType ResourceType {
      get { return resourceType_; }
    }
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = CalcSerializedSize();
      // The cast integer is what becomes the varint on the wire.
      output.WriteEnum(1, (int) resourceType_, resourceType_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Enum size is computed from the integer value, the same count an int32 of that number would
    /// take.
    /// </summary>
    private int CalcSerializedSize() {
      int num_bytes = 0;
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) ResourceType);
      return num_bytes;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      SendClanDonateBidRequest other = obj as SendClanDonateBidRequest;
      if (other == null) return false;
      if (!resourceType_.Equals(other.resourceType_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("resourceType", true, resourceType_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanDonateRequest : Google.ProtocolBuffers.GeneratedMessageLite<ClanDonateRequest> {
    /// <summary>
    /// Default: target member 0, resource MANA, amount 0.
    /// </summary>
    private static readonly ClanDonateRequest defaultInstance = new ClanDonateRequest(0, global::Sh.Settings.ResourceType.MANA, 0);
    public const int CmdFieldNumber = 308;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.ClanDonateRequest> Cmd;
    static ClanDonateRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private ClanDonateRequest() {
    }
    
    /// <summary>
    /// Arguments are stored unchecked. A zero or negative amount is kept as given, and as an int32
    /// a negative amount costs 10 varint bytes on the wire.
    /// </summary>
    public ClanDonateRequest(int _targetMemberId, global::Sh.Settings.ResourceType _donatedResource, int _donatedAmount) {
      targetMemberId_ = _targetMemberId;
      donatedResource_ = _donatedResource;
      donatedAmount_ = _donatedAmount;
    }
    
    public ClanDonateRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tags 8, 16 and 24 carry the target id, the resource enum and the amount, each as a
          // varint in fields 1 to 3.
          case 8: {
            input.ReadInt32(out targetMemberId_);
            break;
          }
          case 16: {
            input.ReadEnum<global::Sh.Settings.ResourceType>(ref donatedResource_);
            break;
          }
          case 24: {
            input.ReadInt32(out donatedAmount_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ClanDonateRequest(input, extensionRegistry);
    }
    
    public static ClanDonateRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override ClanDonateRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int targetMemberId_;
    public int TargetMemberId {
      get { return targetMemberId_; }
    }
    
    /// <summary>
    /// Starts as MANA, so a parse that never sees tag 16 ends with MANA here.
    /// </summary>
    private readonly global::Sh.Settings.ResourceType donatedResource_ = global::Sh.Settings.ResourceType.MANA;
    public global::Sh.Settings.ResourceType DonatedResource {
      get { return donatedResource_; }
    }
    
    private readonly int donatedAmount_;
    public int DonatedAmount {
      get { return donatedAmount_; }
    }
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, targetMemberId_);
      output.WriteEnum(2, (int) donatedResource_, donatedResource_);
      output.WriteInt32(3, donatedAmount_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: target 7, a resource whose integer value is 1, and amount 250 give (1+1) + (1+1) +
    /// (1+2) = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int num_bytes = 0;
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, targetMemberId_);
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(2, (int) DonatedResource);
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, donatedAmount_);
      return num_bytes;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// All three fields must match. The resource is compared as an enum value, not by name.
    /// </summary>
    public override bool Equals(object obj) {
      ClanDonateRequest other = obj as ClanDonateRequest;
      if (other == null) return false;
      if (!targetMemberId_.Equals(other.targetMemberId_)) return false;
      if (!donatedResource_.Equals(other.donatedResource_)) return false;
      if (!donatedAmount_.Equals(other.donatedAmount_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("targetMemberId", true, targetMemberId_, writer);
      PrintField("donatedResource", true, donatedResource_, writer);
      PrintField("donatedAmount", true, donatedAmount_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetAnimalNameRequest : Google.ProtocolBuffers.GeneratedMessageLite<SetAnimalNameRequest> {
    /// <summary>
    /// Default holds animal id 0 and a null name.
    /// </summary>
    private static readonly SetAnimalNameRequest defaultInstance = new SetAnimalNameRequest(0, (string) null);
    public const int CmdFieldNumber = 309;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.SetAnimalNameRequest> Cmd;
    static SetAnimalNameRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private SetAnimalNameRequest() {
    }
    
    public SetAnimalNameRequest(int _animalId, string _name) {
      animalId_ = _animalId;
      name_ = _name;
    }
    
    public SetAnimalNameRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is the id as a varint in field 1. Tag 18 is field 2, (2 << 3) | 2, a
          // length-delimited string.
          case 8: {
            input.ReadInt32(out animalId_);
            break;
          }
          case 18: {
            input.ReadString(out name_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new SetAnimalNameRequest(input, extensionRegistry);
    }
    
    public static SetAnimalNameRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override SetAnimalNameRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int animalId_;
    public int AnimalId {
      get { return animalId_; }
    }
    
    private readonly string name_;
    public string Name {
      get { return name_; }
    }
    
    /// <summary>
    /// Writes the id and then the name, in field-number order, and writes both unconditionally.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, animalId_);
      output.WriteString(2, name_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int num_bytes = 0;
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, animalId_);
      // Example: id 3 and name "abcd" give 2 bytes for field 1 plus 1 tag + 1 length + 4 text
      // bytes, 8 bytes in total.
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, name_);
      return num_bytes;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      SetAnimalNameRequest other = obj as SetAnimalNameRequest;
      if (other == null) return false;
      if (!animalId_.Equals(other.animalId_)) return false;
      // String inequality compares contents, not references.
      if (name_ != other.name_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("animalId", true, animalId_, writer);
      PrintField("name", true, name_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuyRelativeResourceRequest : Google.ProtocolBuffers.GeneratedMessageLite<BuyRelativeResourceRequest> {
    /// <summary>
    /// Default: good id 0, percentage TEN, resources 0.
    /// </summary>
    private static readonly BuyRelativeResourceRequest defaultInstance = new BuyRelativeResourceRequest(0, global::Sh.Settings.RelativeResourceGood.Types.Percentage.TEN, 0);
    public const int CmdFieldNumber = 310;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.BuyRelativeResourceRequest> Cmd;
    static BuyRelativeResourceRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private BuyRelativeResourceRequest() {
    }
    
    /// <summary>
    /// The three values are kept exactly as passed; nothing here ties resources to the percentage.
    /// </summary>
    public BuyRelativeResourceRequest(int _shopGoodId, global::Sh.Settings.RelativeResourceGood.Types.Percentage _percents, int _resources) {
      shopGoodId_ = _shopGoodId;
      percents_ = _percents;
      resources_ = _resources;
    }
    
    public BuyRelativeResourceRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out shopGoodId_);
            break;
          }
          // Tag 16 is field 2 as a varint, decoded into the Percentage enum nested under
          // RelativeResourceGood.Types.
          case 16: {
            input.ReadEnum<global::Sh.Settings.RelativeResourceGood.Types.Percentage>(ref percents_);
            break;
          }
          case 24: {
            input.ReadInt32(out resources_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new BuyRelativeResourceRequest(input, extensionRegistry);
    }
    
    public static BuyRelativeResourceRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override BuyRelativeResourceRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int shopGoodId_;
    public int ShopGoodId {
      get { return shopGoodId_; }
    }
    
    /// <summary>
    /// Initialized to TEN, so a parse without tag 16 ends with TEN.
    /// </summary>
    private readonly global::Sh.Settings.RelativeResourceGood.Types.Percentage percents_ = global::Sh.Settings.RelativeResourceGood.Types.Percentage.TEN;
    public global::Sh.Settings.RelativeResourceGood.Types.Percentage Percents {
      get { return percents_; }
    }
    
    private readonly int resources_;
    public int Resources {
      get { return resources_; }
    }
    
    /// <summary>
    /// Field order 1, 2, 3 matches the tag cases in the stream constructor, so this output reads
    /// back through it.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, shopGoodId_);
      output.WriteEnum(2, (int) percents_, percents_);
      output.WriteInt32(3, resources_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: good id 12, a percentage whose integer value is 2, and resources 1000 give (1+1) +
    /// (1+1) + (1+2) = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int num_bytes = 0;
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, shopGoodId_);
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(2, (int) Percents);
      num_bytes += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, resources_);
      return num_bytes;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// The request is equal only when the good id, the percentage and the resource count all match.
    /// </summary>
    public override bool Equals(object obj) {
      BuyRelativeResourceRequest other = obj as BuyRelativeResourceRequest;
      if (other == null) return false;
      if (!shopGoodId_.Equals(other.shopGoodId_)) return false;
      if (!percents_.Equals(other.percents_)) return false;
      if (!resources_.Equals(other.resources_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopGoodId", true, shopGoodId_, writer);
      PrintField("percents", true, percents_, writer);
      PrintField("resources", true, resources_, writer);
    }
  }

}
}
