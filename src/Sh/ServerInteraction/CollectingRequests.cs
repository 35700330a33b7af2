/*
 * Defines seven immutable protocol-buffer request messages, each carried inside a BaseRequest as
 * an extension identified by its CmdFieldNumber. Every class follows one pattern: a public
 * constructor takes the field values directly, while a stream constructor decodes the wire format
 * tag by tag, skipping unknown fields and stopping at an end-group tag or the end of input.
 * WriteTo writes every field unconditionally, with no presence check, so a zero or empty value
 * still goes on the wire, and SerializedSize recomputes the byte count on each call. Each static
 * constructor touches LocationRequests.Descriptor so that type is initialised before the message
 * is used.
 */
#region Designer generated code




#pragma warning disable 1591, 0612
#region Messages

namespace Sh.ServerInteraction {
  /// <summary>
  /// Request holding a single unit id; once constructed, the value cannot change because the field
  /// is readonly and exposed only through a getter.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DeportationUnitRequest : Google.ProtocolBuffers.GeneratedMessageLite<DeportationUnitRequest> {
      /// <summary>
      /// Shared empty instance built through the private constructor, so unitId_ keeps its default
      /// of 0; DefaultInstance and DefaultInstanceForType both return this same object.
      /// </summary>
      private static readonly DeportationUnitRequest defaultInstance = new DeportationUnitRequest();
    /// <summary>
    /// Field number under which this message sits as an extension of BaseRequest; each message
    /// class here uses a different number (234, 238–242, 244) so the extensions do not clash.
    /// </summary>
    public const int CmdFieldNumber = 234;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest
        , global::Sh.ServerInteraction.DeportationUnitRequest> Cmd;
    static DeportationUnitRequest() {
      // The comparison result is discarded; the expression exists only to read
      // LocationRequests.Descriptor, which forces that type's static initialisation before any
      // member of this class is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private DeportationUnitRequest() { }
    
    /// <summary>
    /// Readonly, yet the stream constructor can still assign it through an out argument, because C#
    /// allows writes to readonly fields inside constructors.
    /// </summary>
    private readonly int unitId_;

    public DeportationUnitRequest(int _unitId) {
      this.unitId_ = _unitId;
    }
    /// <summary>
    /// Decodes a message from the stream; fields absent from the input keep their defaults, so an
    /// empty payload produces a unitId of 0.
    /// </summary>
    public DeportationUnitRequest(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false at the end of input, which ends the loop normally; each tag packs
      // the field number and wire type as (field << 3) | wiretype.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A tag of 0 is never valid in the wire format, so it raises an exception instead of
          // being treated as a field.
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group, so decoding stops here
            // and hands control back to the enclosing parser.
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unrecognised fields are passed to ParseUnknownField so their bytes are consumed and
            // the next ReadTag lands on a real tag boundary.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is (1 << 3) | 0, i.e. field 1 encoded as a varint, which matches the field
          // number WriteTo uses for unitId_.
          case 8: {
            input.ReadInt32(out unitId_);
            break;
          }
        }
      }

      // Checks the last tag read after the stream has been consumed.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Factory used through the IMessageLite interface: an existing instance, typically
    /// DefaultInstance, parses a new message from the stream without the caller knowing the
    /// concrete type.
    /// </summary>
    public override global::Google.ProtocolBuffers.IMessageLite Create(
        global::Google.ProtocolBuffers.ICodedInputStream input,
        global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new DeportationUnitRequest(input, extensionRegistry);
    }
    
    public static DeportationUnitRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DeportationUnitRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public int UnitId {
      get { return unitId_; }
    }
    
    /// <summary>
    /// Writes field 1 even when unitId_ is 0, so the encoded form is never empty; the result of the
    /// size call is not used here.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, unitId_);
    }
    
    public override int SerializedSize {
      get {return CalcSerializedSize();}
    }
    /// <summary>
    /// Adds the tag byte and the varint length of the value; for unitId 5 that is 1 + 1 = 2 bytes,
    /// while a negative value takes the full 10-byte varint, giving 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, unitId_);
      return size;
    }
    /// <summary>
    /// Returns 0 for every instance; that is still consistent with Equals, since equal instances
    /// always share the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Null or a different type returns false; otherwise equality depends only on the stored unit
    /// id.
    /// </summary>
    public override bool Equals(object obj) {
      DeportationUnitRequest other = obj as DeportationUnitRequest;
      if (other == null) return false;
       if(unitId_ != other.unitId_) return false;

      return true;
    }

    /// <summary>
    /// Appends the field under its wire-schema name, so the printed form matches the message
    /// definition rather than the C# property name.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
    }
  }
  
  /// <summary>
  /// Request carrying two integers, an achievement id and a level, encoded as fields 1 and 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClaimAchievementRewardRequest : Google.ProtocolBuffers.GeneratedMessageLite<ClaimAchievementRewardRequest> {
      private static readonly ClaimAchievementRewardRequest defaultInstance = new ClaimAchievementRewardRequest();
    public const int CmdFieldNumber = 238;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest
        , global::Sh.ServerInteraction.ClaimAchievementRewardRequest> Cmd;
    static ClaimAchievementRewardRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private ClaimAchievementRewardRequest() { }
    
    private readonly int id_;
    private readonly int level_;

    /// <summary>
    /// Both values are fixed at construction; there is no way to change just one of them later.
    /// </summary>
    public ClaimAchievementRewardRequest(int _id, int _level) {
      this.id_ = _id;
      this.level_ = _level;
    }
    public ClaimAchievementRewardRequest(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
          // Tag 8 is field 1 as a varint; if the stream repeats a field, each later read
          // overwrites the earlier one, so the last value wins.
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          // Tag 16 is (2 << 3) | 0, field 2 as a varint; the switch accepts fields 1 and 2 in
          // either order.
          case 16: {
            input.ReadInt32(out level_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    public override global::Google.ProtocolBuffers.IMessageLite Create(
        global::Google.ProtocolBuffers.ICodedInputStream input,
        global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ClaimAchievementRewardRequest(input, extensionRegistry);
    }
    
    public static ClaimAchievementRewardRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClaimAchievementRewardRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public int Id {
      get { return id_; }
    }
    
    
    public int Level {
      get { return level_; }
    }
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(2, level_);
    }
    
    public override int SerializedSize {
      get {return CalcSerializedSize();}
    }
    private int CalcSerializedSize() {
      int size = 0;
      // The total is the sum of both fields; with id 3 and level 12, each field costs a tag byte
      // plus a value byte, so the result is 4.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, id_);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, level_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ClaimAchievementRewardRequest other = obj as ClaimAchievementRewardRequest;
      if (other == null) return false;
       // Both fields must match; checking id first only short-circuits, it does not change the
       // outcome.
       if(id_ != other.id_) return false;
       if(level_ != other.level_) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("level", true, level_, writer);
    }
  }
  
  /// <summary>
  /// Request pairing an integer happiness value with a free-text reason string.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClientHappinessStateRequest : Google.ProtocolBuffers.GeneratedMessageLite<ClientHappinessStateRequest> {
      private static readonly ClientHappinessStateRequest defaultInstance = new ClientHappinessStateRequest();
    public const int CmdFieldNumber = 239;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest
        , global::Sh.ServerInteraction.ClientHappinessStateRequest> Cmd;
    static ClientHappinessStateRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private ClientHappinessStateRequest() { }
    
    private readonly int happiness_;
    private readonly string reason_;

    /// <summary>
    /// The reason is stored as given, including null; nothing here checks it.
    /// </summary>
    public ClientHappinessStateRequest(int _happiness, string _reason) {
      this.happiness_ = _happiness;
      this.reason_ = _reason;
    }
    public ClientHappinessStateRequest(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            input.ReadInt32(out happiness_);
            break;
          }
          // Tag 18 is (2 << 3) | 2, field 2 as a length-delimited value, which is how strings are
          // encoded; the length prefix tells the reader how many UTF-8 bytes follow.
          case 18: {
            input.ReadString(out reason_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    public override global::Google.ProtocolBuffers.IMessageLite Create(
        global::Google.ProtocolBuffers.ICodedInputStream input,
        global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ClientHappinessStateRequest(input, extensionRegistry);
    }
    
    public static ClientHappinessStateRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClientHappinessStateRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public int Happiness {
      get { return happiness_; }
    }
    
    
    public string Reason {
      get { return reason_; }
    }
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, happiness_);
      output.WriteString(2, reason_);
    }
    
    public override int SerializedSize {
      get {return CalcSerializedSize();}
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, happiness_);
      // A string field costs a tag byte, a varint length prefix and its UTF-8 bytes; with
      // happiness 1 and reason "ok" the total is 2 + (1 + 1 + 2) = 6.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, reason_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ClientHappinessStateRequest other = obj as ClientHappinessStateRequest;
      if (other == null) return false;
       if(happiness_ != other.happiness_) return false;
       // Both operands are typed as string, so != compares contents ordinally rather than
       // references, and two null reasons count as equal.
       if(reason_ != other.reason_) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("happiness", true, happiness_, writer);
      PrintField("reason", true, reason_, writer);
    }
  }
  
  /// <summary>
  /// Request carrying one level number, encoded the same way as the unit id in
  /// DeportationUnitRequest but registered under its own CmdFieldNumber.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClaimLevelRewardRequest : Google.ProtocolBuffers.GeneratedMessageLite<ClaimLevelRewardRequest> {
      private static readonly ClaimLevelRewardRequest defaultInstance = new ClaimLevelRewardRequest();
    public const int CmdFieldNumber = 240;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest
        , global::Sh.ServerInteraction.ClaimLevelRewardRequest> Cmd;
    static ClaimLevelRewardRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private ClaimLevelRewardRequest() { }
    
    private readonly int level_;

    public ClaimLevelRewardRequest(int _level) {
      this.level_ = _level;
    }
    public ClaimLevelRewardRequest(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            // Field 1 as a varint; a value that does not fit in 32 bits is handled by ReadInt32
            // rather than here.
            input.ReadInt32(out level_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    public override global::Google.ProtocolBuffers.IMessageLite Create(
        global::Google.ProtocolBuffers.ICodedInputStream input,
        global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ClaimLevelRewardRequest(input, extensionRegistry);
    }
    
    public static ClaimLevelRewardRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClaimLevelRewardRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public int Level {
      get { return level_; }
    }
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      // Writes level_ even when it is 0, so a parsed default and an explicit zero produce
      // identical bytes and cannot be told apart.
      output.WriteInt32(1, level_);
    }
    
    public override int SerializedSize {
      get {return CalcSerializedSize();}
    }
    private int CalcSerializedSize() {
      int size = 0;
      // For level 1 the size is 2 bytes; for level -1 it grows to 11, because negative int32
      // values are sign-extended to a 10-byte varint.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, level_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ClaimLevelRewardRequest other = obj as ClaimLevelRewardRequest;
      if (other == null) return false;
       if(level_ != other.level_) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("level", true, level_, writer);
    }
  }
  
  /// <summary>
  /// Request carrying a single name string; unlike the other messages here, it can also be built
  /// through a nested Builder.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetCharacterNameRequest : Google.ProtocolBuffers.GeneratedMessageLite<SetCharacterNameRequest> {
      private static readonly SetCharacterNameRequest defaultInstance = new SetCharacterNameRequest();
    public const int CmdFieldNumber = 241;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest
        , global::Sh.ServerInteraction.SetCharacterNameRequest> Cmd;
    static SetCharacterNameRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private SetCharacterNameRequest() { }
    
    private readonly string name_;

    public SetCharacterNameRequest(string _name) {
      this.name_ = _name;
    }
    public SetCharacterNameRequest(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
          // Tag 10 is (1 << 3) | 2, field 1 as a length-delimited string.
          case 10: {
            input.ReadString(out name_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    public override global::Google.ProtocolBuffers.IMessageLite Create(
        global::Google.ProtocolBuffers.ICodedInputStream input,
        global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new SetCharacterNameRequest(input, extensionRegistry);
    }
    
    public static SetCharacterNameRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SetCharacterNameRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public string Name {
      get { return name_; }
    }
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      // The name goes out as field 1, the same number the parser expects under tag 10, so a
      // written message parses back to an equal one.
      output.WriteString(1, name_);
    }
    
    public override int SerializedSize {
      get {return CalcSerializedSize();}
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, name_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      SetCharacterNameRequest other = obj as SetCharacterNameRequest;
      if (other == null) return false;
       if(name_ != other.name_) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("name", true, name_, writer);
    }

    /// <summary>
    /// Each call returns a fresh builder with no name set; the static method hides any inherited
    /// CreateBuilder, as the new modifier shows.
    /// </summary>
    public static new Builder CreateBuilder() {
      return new Builder();
    }

    /// <summary>
    /// Mutable holder that collects the name before the immutable message exists; SetName returns
    /// the builder itself so calls can be chained.
    /// </summary>
    public new sealed class Builder {
      private string name_;

      public Builder SetName(string value) {
        name_ = value;
        return this;
      }

      /// <summary>
      /// Each call creates a new message from the current name; an unset name is passed as null,
      /// and later SetName calls do not affect messages already built.
      /// </summary>
      public SetCharacterNameRequest Build() {
        return new SetCharacterNameRequest(name_);
      }
    }
  }
  
  /// <summary>
  /// Request recording progress through a tutorial as a tutorial id plus the id of the current
  /// step.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetTutorialStepRequest : Google.ProtocolBuffers.GeneratedMessageLite<SetTutorialStepRequest> {
      private static readonly SetTutorialStepRequest defaultInstance = new SetTutorialStepRequest();
    public const int CmdFieldNumber = 242;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest
        , global::Sh.ServerInteraction.SetTutorialStepRequest> Cmd;
    static SetTutorialStepRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private SetTutorialStepRequest() { }
    
    private readonly int tutorialId_;
    private readonly int currentStepId_;

    /// <summary>
    /// Takes the tutorial id first, matching field 1, and the step id second, matching field 2.
    /// </summary>
    public SetTutorialStepRequest(int _tutorialId, int _currentStepId) {
      this.tutorialId_ = _tutorialId;
      this.currentStepId_ = _currentStepId;
    }
    public SetTutorialStepRequest(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            input.ReadInt32(out tutorialId_);
            break;
          }
          // Field 2 as a varint; a message missing this tag leaves currentStepId_ at 0.
          case 16: {
            input.ReadInt32(out currentStepId_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    public override global::Google.ProtocolBuffers.IMessageLite Create(
        global::Google.ProtocolBuffers.ICodedInputStream input,
        global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new SetTutorialStepRequest(input, extensionRegistry);
    }
    
    public static SetTutorialStepRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SetTutorialStepRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public int TutorialId {
      get { return tutorialId_; }
    }
    
    
    public int CurrentStepId {
      get { return currentStepId_; }
    }
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      // Fields are written in ascending field-number order; the parser relies only on the tags, so
      // the order matters for byte-for-byte comparison, not for decoding.
      output.WriteInt32(1, tutorialId_);
      output.WriteInt32(2, currentStepId_);
    }
    
    public override int SerializedSize {
      get {return CalcSerializedSize();}
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, tutorialId_);
      // With tutorialId 2 and currentStepId 300 the size is 2 + 3 = 5, since 300 needs a two-byte
      // varint.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, currentStepId_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      SetTutorialStepRequest other = obj as SetTutorialStepRequest;
      if (other == null) return false;
       if(tutorialId_ != other.tutorialId_) return false;
       // Two requests for the same tutorial at different steps compare unequal.
       if(currentStepId_ != other.currentStepId_) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("tutorialId", true, tutorialId_, writer);
      PrintField("currentStepId", true, currentStepId_, writer);
    }
  }
  
  /// <summary>
  /// Request carrying a locale string, the only data this message holds.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TopEntriesRequest : Google.ProtocolBuffers.GeneratedMessageLite<TopEntriesRequest> {
      private static readonly TopEntriesRequest defaultInstance = new TopEntriesRequest();
    /// <summary>
    /// Field number 244; there is no 243 among the extensions registered here.
    /// </summary>
    public const int CmdFieldNumber = 244;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest
        , global::Sh.ServerInteraction.TopEntriesRequest> Cmd;
    static TopEntriesRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private TopEntriesRequest() { }
    
    private readonly string locale_;

    public TopEntriesRequest(string _locale) {
      this.locale_ = _locale;
    }
    public TopEntriesRequest(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
          // Field 1 as a length-delimited string, read into locale_ in place of the null left by
          // the default.
          case 10: {
            input.ReadString(out locale_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    public override global::Google.ProtocolBuffers.IMessageLite Create(
        global::Google.ProtocolBuffers.ICodedInputStream input,
        global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new TopEntriesRequest(input, extensionRegistry);
    }
    
    public static TopEntriesRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TopEntriesRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public string Locale {
      get { return locale_; }
    }
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      // The locale goes out as field 1, which the parser reads back under tag 10.
      output.WriteString(1, locale_);
    }
    
    public override int SerializedSize {
      get {return CalcSerializedSize();}
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, locale_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      TopEntriesRequest other = obj as TopEntriesRequest;
      if (other == null) return false;
       // Locales are compared ordinally, so strings that differ only in letter case are treated as
       // different.
       if(locale_ != other.locale_) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("locale", true, locale_, writer);
    }
  }
}
#endregion


#pragma warning restore 1591, 0612
#endregion Designer generated code
