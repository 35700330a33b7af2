/*
 * Defines five protocol buffer lite messages, each carrying one tutorial action's parameter under
 * field number 1 and registered as an extension of TutorialAction at field numbers 121 to 125.
 * Every class follows the same cycle: a parsing constructor reads tags from an ICodedInputStream,
 * WriteTo and CalcSerializedSize emit and measure that single field, and Equals, GetHashCode and
 * PrintTo compare and print it. Each class keeps an immutable shared default instance that the
 * library uses as a factory through Create. Each static constructor reads the Tutorial descriptor
 * before the type is first used.
 */
namespace Sh.Settings {
    using Google.ProtocolBuffers;
    using pb = global::Google.ProtocolBuffers;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TutorialOpenUnitInfo : pb::GeneratedMessageLite<TutorialOpenUnitInfo> {
    /// <summary>
    /// Built through the private constructor, so unitId_ keeps its zero default; DefaultInstance
    /// and DefaultInstanceForType both hand out this one shared object.
    /// </summary>
    private static readonly TutorialOpenUnitInfo defaultInstance = new TutorialOpenUnitInfo();
        /// <summary>
        /// The five classes use 121 to 125, so any new action message needs a number not already
        /// taken on TutorialAction.
        /// </summary>
        public const int ExtFieldNumber = 121;
        public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialOpenUnitInfo> Ext;
      private int unitId_;
      private TutorialOpenUnitInfo() { }
      public TutorialOpenUnitInfo(int _unitId) {
        unitId_ = _unitId;
      }
      /// <summary>
      /// Parsing loop that runs until ReadTag reports no more tags; a field seen twice overwrites
      /// the earlier value, and a missing field leaves unitId_ at zero.
      /// </summary>
      public TutorialOpenUnitInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
        uint tag;

        while (input.ReadTag(out tag)) {
        switch(tag) {
                // Field numbers start at 1, so a zero tag can only come from corrupt or misaligned
                // input and aborts the parse.
                case 0: {
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                        // An end-group tag means this message was embedded as a group, so parsing
                        // stops here and leaves the rest of the stream to the enclosing reader.
                        if (pb::WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        }
                        // Tags this class does not know are handed to ParseUnknownField with the
                        // registry, so newer or extension fields do not fail the parse.
                        ParseUnknownField(input, extensionRegistry, tag);
                        break;
                }
                // Tag 8 is (1 << 3) | 0, field 1 with varint wire type.
                case 8: {
                input.ReadInt32(out unitId_);
                break;
              }
            }
        }
        input.CheckLastTagZero();
        }
        /// <summary>
        /// Reading Tutorial.Descriptor forces that class's static initialization before this type
        /// is used; the comparison result itself is discarded.
        /// </summary>
        static TutorialOpenUnitInfo() {
            object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
        }
        /// <summary>
        /// Lets the default instance act as a factory, so library code holding only
        /// DefaultInstanceForType can build a freshly parsed message.
        /// </summary>
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new TutorialOpenUnitInfo(input, extensionRegistry);  
        }
        public static TutorialOpenUnitInfo DefaultInstance {
        get { return defaultInstance; }
        }
        public override TutorialOpenUnitInfo DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      public int UnitId {
        get { return unitId_; }
      }
      /// <summary>
      /// Field 1 is written unconditionally, so even a zero unitId produces bytes on the wire.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        output.WriteInt32(1, unitId_);
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// For example, unitId 5 costs 1 tag byte plus 1 varint byte, giving 2; a negative id such as
      /// -1 is sign-extended to a 10-byte varint, giving 11.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
        return size;
      }
      /// <summary>
      /// A constant hash stays consistent with Equals, but every instance lands in the same hash
      /// bucket, so hashed lookups rely entirely on Equals.
      /// </summary>
      public override int GetHashCode() {
        return 0;
      }
      /// <summary>
      /// Equality compares only the single field and requires the exact same message type.
      /// </summary>
      public override bool Equals(object obj) {
        TutorialOpenUnitInfo other = obj as TutorialOpenUnitInfo;
        if (other == null) return false;
        if (unitId_ != other.unitId_) return false;
        return true;
      }
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("unitId", true, unitId_, writer);
      }
    }
  
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TutorialScrollToUiElement : pb::GeneratedMessageLite<TutorialScrollToUiElement> {
    /// <summary>
    /// The default instance holds a null name, which is also what a parse leaves when field 1 is
    /// absent.
    /// </summary>
    private static readonly TutorialScrollToUiElement defaultInstance = new TutorialScrollToUiElement(null);
        public const int ExtFieldNumber = 122;
        public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialScrollToUiElement> Ext;
      private string gameObjectName_;
      private TutorialScrollToUiElement() { }
      public TutorialScrollToUiElement(string _gameObjectName) {
        gameObjectName_ = _gameObjectName;
      }
      public TutorialScrollToUiElement(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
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
                // Tag 10 is (1 << 3) | 2, field 1 as a length-delimited string.
                case 10: {
                input.ReadString(out gameObjectName_);
                break;
              }
            }
        }
        input.CheckLastTagZero();
        }
        static TutorialScrollToUiElement() {
            object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new TutorialScrollToUiElement(input, extensionRegistry);  
        }
        public static TutorialScrollToUiElement DefaultInstance {
        get { return defaultInstance; }
        }
        public override TutorialScrollToUiElement DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      public string GameObjectName {
        get { return gameObjectName_; }
      }
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        output.WriteString(1, gameObjectName_);
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// For example, "abc" costs 1 tag byte, 1 length byte and 3 UTF-8 bytes, giving 5.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeStringSize(1, gameObjectName_);
        return size;
      }
      public override int GetHashCode() {
        return 0;
      }
      public override bool Equals(object obj) {
        TutorialScrollToUiElement other = obj as TutorialScrollToUiElement;
        if (other == null) return false;
        // String inequality compares by value, so two null names count as equal while null and an
        // empty string do not.
        if (gameObjectName_ != other.gameObjectName_) return false;
        return true;
      }
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("gameObjectName", true, gameObjectName_, writer);
      }
    }
  
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TutorialDialogWaitToFinish : pb::GeneratedMessageLite<TutorialDialogWaitToFinish> {
    /// <summary>
    /// The default instance holds PORTAL, matching the field initializer below.
    /// </summary>
    private static readonly TutorialDialogWaitToFinish defaultInstance = new TutorialDialogWaitToFinish(TutorialDialogWaitToFinish.Types.DialogType.PORTAL);
        public const int ExtFieldNumber = 123;
        public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialDialogWaitToFinish> Ext;
      /// <summary>
      /// The initializer matters because the enum has no member with value 0; a stream without
      /// field 1 therefore parses to PORTAL instead of an unnamed zero.
      /// </summary>
      private TutorialDialogWaitToFinish.Types.DialogType type_ = TutorialDialogWaitToFinish.Types.DialogType.PORTAL;
      private TutorialDialogWaitToFinish() { }
      public TutorialDialogWaitToFinish(TutorialDialogWaitToFinish.Types.DialogType _type) {
        type_ = _type;
      }
      public TutorialDialogWaitToFinish(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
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
                // Tag 8 is field 1 as a varint holding the enum's integer value.
                case 8: {
                input.ReadEnum(ref type_);
                break;
              }
            }
        }
        input.CheckLastTagZero();
        }
        static TutorialDialogWaitToFinish() {
            object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new TutorialDialogWaitToFinish(input, extensionRegistry);  
        }
        public static TutorialDialogWaitToFinish DefaultInstance {
        get { return defaultInstance; }
        }
        public override TutorialDialogWaitToFinish DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        /// <summary>
        /// These integers are the wire values, so renumbering them changes what stored or
        /// transmitted data decodes to.
        /// </summary>
        public enum DialogType {
          PORTAL = 1,
          TOURNEY = 2,
        }
      }
      #endregion
      public TutorialDialogWaitToFinish.Types.DialogType Type {
        get { return type_; }
      }
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        // The integer is what goes on the wire; the enum value is passed alongside it.
        output.WriteEnum(1, (int) type_, type_);
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      private int CalcSerializedSize() {
        int size = 0;
        // PORTAL (1) and TOURNEY (2) each fit in one varint byte, so the total is 2 bytes.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
        return size;
      }
      public override int GetHashCode() {
        return 0;
      }
      public override bool Equals(object obj) {
        TutorialDialogWaitToFinish other = obj as TutorialDialogWaitToFinish;
        if (other == null) return false;
        if (type_ != other.type_) return false;
        return true;
      }
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("type", true, type_, writer);
      }
    }
  
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TutorialChangeGameState : pb::GeneratedMessageLite<TutorialChangeGameState> {
    /// <summary>
    /// The default instance is built with TUTORIAL_GAME_STATE_DEFAULT, not with the field's zero
    /// value.
    /// </summary>
    private static readonly TutorialChangeGameState defaultInstance = new TutorialChangeGameState(TutorialGameStateId.TUTORIAL_GAME_STATE_DEFAULT);
        public const int ExtFieldNumber = 124;
        public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialChangeGameState> Ext;
      /// <summary>
      /// This field has no initializer, so parsing a stream without field 1 leaves
      /// default(TutorialGameStateId), the enum value 0, which can differ from the default
      /// instance's value.
      /// </summary>
      private TutorialGameStateId gameStateId_;
      private TutorialChangeGameState() { }
      public TutorialChangeGameState(TutorialGameStateId _gameStateId) {
        gameStateId_ = _gameStateId;
      }
      public TutorialChangeGameState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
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
                // Tag 8 is field 1 as a varint enum; the value is read by reference into
                // gameStateId_.
                case 8: {
                input.ReadEnum(ref gameStateId_);
                break;
              }
            }
        }
        input.CheckLastTagZero();
        }
        static TutorialChangeGameState() {
            object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new TutorialChangeGameState(input, extensionRegistry);  
        }
        public static TutorialChangeGameState DefaultInstance {
        get { return defaultInstance; }
        }
        public override TutorialChangeGameState DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      public TutorialGameStateId GameStateId {
        get { return gameStateId_; }
      }
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        output.WriteEnum(1, (int) gameStateId_, gameStateId_);
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      private int CalcSerializedSize() {
        int size = 0;
        // The size depends on the integer value: values up to 127 take 1 varint byte after the 1
        // tag byte.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) GameStateId);
        return size;
      }
      public override int GetHashCode() {
        return 0;
      }
      public override bool Equals(object obj) {
        TutorialChangeGameState other = obj as TutorialChangeGameState;
        if (other == null) return false;
        if (gameStateId_ != other.gameStateId_) return false;
        return true;
      }
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("gameStateId", true, gameStateId_, writer);
      }
    }
  
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TutorialSwipeGlobalMap : pb::GeneratedMessageLite<TutorialSwipeGlobalMap> {
    /// <summary>
    /// The default instance holds 0F, the same value a parse leaves when field 1 is absent.
    /// </summary>
    private static readonly TutorialSwipeGlobalMap defaultInstance = new TutorialSwipeGlobalMap(0F);
        public const int ExtFieldNumber = 125;
        public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialSwipeGlobalMap> Ext;
      private float horizontalPosition_;
      private TutorialSwipeGlobalMap() { }
      public TutorialSwipeGlobalMap(float _horizontalPosition) {
        horizontalPosition_ = _horizontalPosition;
      }
      public TutorialSwipeGlobalMap(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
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
                // Tag 13 is (1 << 3) | 5, field 1 with 32-bit fixed wire type.
                case 13: {
                input.ReadFloat(out horizontalPosition_);
                break;
              }
            }
        }
        input.CheckLastTagZero();
        }
        static TutorialSwipeGlobalMap() {
            object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new TutorialSwipeGlobalMap(input, extensionRegistry);  
        }
        public static TutorialSwipeGlobalMap DefaultInstance {
        get { return defaultInstance; }
        }
        public override TutorialSwipeGlobalMap DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      public float HorizontalPosition {
        get { return horizontalPosition_; }
      }
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        output.WriteFloat(1, horizontalPosition_);
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      private int CalcSerializedSize() {
        int size = 0;
        // A float is always 4 fixed bytes plus 1 tag byte, so this returns 5 whatever the
        // position.
        size += pb::CodedOutputStream.ComputeFloatSize(1, horizontalPosition_);
        return size;
      }
      public override int GetHashCode() {
        return 0;
      }
      public override bool Equals(object obj) {
        TutorialSwipeGlobalMap other = obj as TutorialSwipeGlobalMap;
        if (other == null) return false;
        // Float comparison means a NaN position never equals anything, including itself, while 0
        // and -0 compare equal.
        if (horizontalPosition_ != other.horizontalPosition_) return false;
        return true;
      }
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("horizontalPosition", true, horizontalPosition_, writer);
      }
    }
  
}
