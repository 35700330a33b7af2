/*
 * Defines an immutable message with three fields, an end time, a chat type and a configured replay
 * cooldown, each paired with a flag recording whether it was set, along with a nested Builder that
 * fills them. The static Ext field also registers this message as extension 102 of ChatStatus.
 * Parsing runs through the static ParseFrom overloads into a Builder, whose MergeFrom reads tags
 * and sets each field together with its flag, and then builds the result. The Builder shares its
 * message until the first change, when PrepareBuilder copies it. Size, hash, equality and writing
 * consider only fields whose flag is set, and IsInitialized requires all three flags.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReplayMsgCooldownStatus : pb::GeneratedMessageLite<ReplayMsgCooldownStatus, ReplayMsgCooldownStatus.Builder> {
    /// <summary>
    /// Shared instance with no fields set; builders start from it, and MergeFrom treats a reference
    /// to it as nothing to merge.
    /// </summary>
    private static readonly ReplayMsgCooldownStatus defaultInstance = new ReplayMsgCooldownStatus().MakeReadOnly();
    /// <summary>
    /// Names are sorted for the ordinal binary search in MergeFrom, so they run alphabetically
    /// rather than by field number; with the parallel tag array this puts endTime at index 2 with
    /// tag 8, which is why WriteTo passes field_names[2] for field 1.
    /// </summary>
    private static readonly string[] _replayMsgCooldownStatusFieldNames = new string[] { "chatType", "configSendReplayCooldown", "endTime" };
    /// <summary>
    /// Each tag is the field number shifted left three bits with wire type 0 (varint): chatType 2
    /// &lt;&lt; 3 = 16, configSendReplayCooldown 3 &lt;&lt; 3 = 24, endTime 1 &lt;&lt; 3 = 8.
    /// </summary>
    private static readonly uint[] _replayMsgCooldownStatusFieldTags = new uint[] { 16, 24, 8 };
    public const int ExtFieldNumber = 102;
    /// <summary>
    /// Extension descriptor that attaches this message to ChatStatus under field number 102; the
    /// static constructor fills it once both default instances exist.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatStatus, global::Sh.ServerInteraction.ReplayMsgCooldownStatus> Ext;
    public const int EndTimeFieldNumber = 1;
    /// <summary>
    /// Each has-flag records whether its value was set; when a flag is false, its value field keeps
    /// its default.
    /// </summary>
    private bool hasEndTime;
    private int endTime_;
    public const int ChatTypeFieldNumber = 2;
    private bool hasChatType;
    /// <summary>
    /// GLOBAL is the value reported while the field is unset and the value ClearChatType restores.
    /// </summary>
    private global::Sh.ServerInteraction.ChatType chatType_ = global::Sh.ServerInteraction.ChatType.GLOBAL;
    public const int ConfigSendReplayCooldownFieldNumber = 3;
    private bool hasConfigSendReplayCooldown;
    private int configSendReplayCooldown_;
    /// <summary>
    /// -1 means the size has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;

    private ReplayMsgCooldownStatus() { }

    static ReplayMsgCooldownStatus() {
      // Reading Chat.Descriptor makes the Chat class run its static initialization before Ext is
      // created.
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
      // Static field initializers run before the static constructor body, so defaultInstance is
      // already set when it is passed here.
      Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.ChatStatus, global::Sh.ServerInteraction.ReplayMsgCooldownStatus>("Sh.ServerInteraction.ReplayMsgCooldownStatus.ext", global::Sh.ServerInteraction.ChatStatus.DefaultInstance, null, global::Sh.ServerInteraction.ReplayMsgCooldownStatus.DefaultInstance, null, ExtFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    public static ReplayMsgCooldownStatus DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ReplayMsgCooldownStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ReplayMsgCooldownStatus ThisMessage {
      get { return this; }
    }
    
    public bool HasEndTime {
      get { return hasEndTime; }
    }
    /// <summary>
    /// Returns 0 while HasEndTime is false; check the flag to tell an unset field from a real zero.
    /// </summary>
    public int EndTime {
      get { return endTime_; }
    }
    
    public bool HasChatType {
      get { return hasChatType; }
    }
    public global::Sh.ServerInteraction.ChatType ChatType {
      get { return chatType_; }
    }
    
    public bool HasConfigSendReplayCooldown {
      get { return hasConfigSendReplayCooldown; }
    }
    public int ConfigSendReplayCooldown {
      get { return configSendReplayCooldown_; }
    }
    
    /// <summary>
    /// All three fields must be set; a message missing any one of them reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasEndTime) return false;
        if (!hasChatType) return false;
        if (!hasConfigSendReplayCooldown) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize caches the size before any bytes are written.
      int size = SerializedSize;
      string[] field_names = _replayMsgCooldownStatusFieldNames;
      // Fields are written in field-number order 1, 2, 3, and only those whose flag is set.
      if (hasEndTime) {
        output.WriteInt32(1, field_names[2], EndTime);
      }
      if (hasChatType) {
        // The enum goes on the wire as its integer value.
        output.WriteEnum(2, field_names[0], (int) ChatType, ChatType);
      }
      if (hasConfigSendReplayCooldown) {
        output.WriteInt32(3, field_names[1], ConfigSendReplayCooldown);
      }
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasEndTime) {
        // Each field adds a one-byte tag plus its varint: an EndTime of 100 adds 1 + 1 = 2 and a
        // cooldown of 300 adds 1 + 2 = 3, giving 5 for those two; a negative int32 takes ten
        // varint bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, EndTime);
      }
      if (hasChatType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) ChatType);
      }
      if (hasConfigSendReplayCooldown) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, ConfigSendReplayCooldown);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      // Only set fields join the hash, matching Equals, which compares a value only when both
      // flags say it is set.
      if (hasEndTime) hash ^= endTime_.GetHashCode();
      if (hasChatType) hash ^= chatType_.GetHashCode();
      if (hasConfigSendReplayCooldown) hash ^= configSendReplayCooldown_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      ReplayMsgCooldownStatus other = obj as ReplayMsgCooldownStatus;
      if (other == null) return false;
      // The flags must agree first, and a value counts only when it is set, so two unset fields
      // compare equal whatever they hold.
      if (hasEndTime != other.hasEndTime || (hasEndTime && !endTime_.Equals(other.endTime_))) return false;
      if (hasChatType != other.hasChatType || (hasChatType && !chatType_.Equals(other.chatType_))) return false;
      if (hasConfigSendReplayCooldown != other.hasConfigSendReplayCooldown || (hasConfigSendReplayCooldown && !configSendReplayCooldown_.Equals(other.configSendReplayCooldown_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("endTime", hasEndTime, endTime_, writer);
      PrintField("chatType", hasChatType, chatType_, writer);
      PrintField("configSendReplayCooldown", hasConfigSendReplayCooldown, configSendReplayCooldown_, writer);
    }
    
    public static ReplayMsgCooldownStatus ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload creates a fresh Builder, merges the input and finishes with
      // BuildParsed.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ReplayMsgCooldownStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ReplayMsgCooldownStatus ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ReplayMsgCooldownStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ReplayMsgCooldownStatus ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ReplayMsgCooldownStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ReplayMsgCooldownStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ReplayMsgCooldownStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ReplayMsgCooldownStatus ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ReplayMsgCooldownStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is nothing to freeze because every field is a value type, so building only changes the
    /// Builder's flag.
    /// </summary>
    private ReplayMsgCooldownStatus MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ReplayMsgCooldownStatus prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<ReplayMsgCooldownStatus, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype or a built message) and
      /// must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private ReplayMsgCooldownStatus result;
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ReplayMsgCooldownStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step that every setter and clear calls: a shared result is replaced by a new
      /// message and the old contents are merged into it. The flag is cleared before MergeFrom
      /// because MergeFrom, and the setters it uses, run PrepareBuilder again and would otherwise
      /// keep copying without end.
      /// </summary>
      private ReplayMsgCooldownStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          ReplayMsgCooldownStatus original = result;
          result = new ReplayMsgCooldownStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ReplayMsgCooldownStatus MessageBeingBuilt {
        // Editing through the base class always goes through PrepareBuilder, so it never writes
        // into a shared message.
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instead of clearing fields, so a message built earlier
      /// is left untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// An owned result is copied into a new Builder so the clone and this Builder never change
      /// the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override ReplayMsgCooldownStatus DefaultInstanceForType {
        get { return global::Sh.ServerInteraction.ReplayMsgCooldownStatus.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks result shared and hands it out; the next edit through this Builder copies it, so the
      /// returned message keeps its values.
      /// </summary>
      public override ReplayMsgCooldownStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ReplayMsgCooldownStatus) {
          return MergeFrom((ReplayMsgCooldownStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ReplayMsgCooldownStatus other) {
        // A reference check against the default instance skips both the copy and the field checks.
        if (other == global::Sh.ServerInteraction.ReplayMsgCooldownStatus.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite this one; for example, merging a message that has
        // just ChatType set keeps the current EndTime and cooldown. The property setters used here
        // call PrepareBuilder again, which does nothing by this point.
        if (other.HasEndTime) {
          EndTime = other.EndTime;
        }
        if (other.HasChatType) {
          ChatType = other.ChatType;
        }
        if (other.HasConfigSendReplayCooldown) {
          ConfigSendReplayCooldown = other.ConfigSendReplayCooldown;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads until the stream ends or an end-group tag hands control back to whoever is parsing
      /// the enclosing group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from inputs that identify fields by name; a known name
          // becomes its tag through the parallel table (endTime at index 2 becomes 8), and an
          // unknown name goes to ParseUnknownField.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_replayMsgCooldownStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _replayMsgCooldownStatusFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A tag of 0 read from the wire is invalid.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Unknown tags are passed to ParseUnknownField, and the loop moves on to the next
              // tag.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The has-flag takes ReadInt32's result, so it is set only when a value was actually
              // read.
              result.hasEndTime = input.ReadInt32(ref result.endTime_);
              break;
            }
            case 16: {
              object unknown;
              // hasChatType is set only when ReadEnum returns true; otherwise the flag keeps
              // whatever value it had before.
              if(input.ReadEnum(ref result.chatType_, out unknown)) {
                result.hasChatType = true;
              } else if(unknown is int) {
              }
              break;
            }
            case 24: {
              // Field 3 follows the same pattern as EndTime.
              result.hasConfigSendReplayCooldown = input.ReadInt32(ref result.configSendReplayCooldown_);
              break;
            }
          }
        }
        return this;
      }
      
      
      /// <summary>
      /// Builder queries read result directly, so they never force a copy.
      /// </summary>
      public bool HasEndTime {
        get { return result.hasEndTime; }
      }
      public int EndTime {
        get { return result.EndTime; }
        // The setter goes through SetEndTime, so a shared result is copied before the write.
        set { SetEndTime(value); }
      }
      public Builder SetEndTime(int value) {
        PrepareBuilder();
        result.hasEndTime = true;
        result.endTime_ = value;
        return this;
      }
      /// <summary>
      /// Clearing drops the flag and resets the value to 0, so the field looks the same as one that
      /// was never set.
      /// </summary>
      public Builder ClearEndTime() {
        PrepareBuilder();
        result.hasEndTime = false;
        result.endTime_ = 0;
        return this;
      }
      
      public bool HasChatType {
        get { return result.hasChatType; }
      }
      public global::Sh.ServerInteraction.ChatType ChatType {
        get { return result.ChatType; }
        set { SetChatType(value); }
      }
      public Builder SetChatType(global::Sh.ServerInteraction.ChatType value) {
        PrepareBuilder();
        result.hasChatType = true;
        result.chatType_ = value;
        return this;
      }
      public Builder ClearChatType() {
        PrepareBuilder();
        result.hasChatType = false;
        // Resets to GLOBAL, the field's initial value, to match a never-set field.
        result.chatType_ = global::Sh.ServerInteraction.ChatType.GLOBAL;
        return this;
      }
      
      public bool HasConfigSendReplayCooldown {
        get { return result.hasConfigSendReplayCooldown; }
      }
      public int ConfigSendReplayCooldown {
        get { return result.ConfigSendReplayCooldown; }
        set { SetConfigSendReplayCooldown(value); }
      }
      public Builder SetConfigSendReplayCooldown(int value) {
        PrepareBuilder();
        result.hasConfigSendReplayCooldown = true;
        result.configSendReplayCooldown_ = value;
        return this;
      }
      public Builder ClearConfigSendReplayCooldown() {
        PrepareBuilder();
        result.hasConfigSendReplayCooldown = false;
        // Resets to 0, matching the value field's default.
        result.configSendReplayCooldown_ = 0;
        return this;
      }
    }
  }
  
}
