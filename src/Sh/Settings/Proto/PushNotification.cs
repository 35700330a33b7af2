/*
 * Defines a push-notification message in protocol-buffer lite wire format, and registers four rule
 * messages as extensions of PushNotificationRule. A PushNotification is built either from plain
 * values or by reading tagged fields from a coded input stream. It is then read through getters
 * and written back by WriteTo, which emits fields in ascending field-number order. The int group
 * id and bool hide flag each carry a separate presence flag, so they are written, compared and
 * printed only when set, while the enum and strings are always handled. The message's static
 * constructor touches the Proto class so that the extension objects exist before they are used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PushNotification {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    #region Extensions
    /// <summary>
    /// Builds one extension object per rule type, each binding that rule's default instance to a
    /// field number of PushNotificationRule (10, 11, 12 and 13) with message wire type.
    /// </summary>
    static PushNotification() {
      global::Sh.Settings.Proto.PushNotification.Descriptor = null;
      global::Sh.Settings.CooldownNtfRule.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.PushNotificationRule,global::Sh.Settings.CooldownNtfRule>(
          @"Sh.Settings.CooldownNtfRule.ext",
          global::Sh.Settings.PushNotificationRule.DefaultInstance,
          null,
          global::Sh.Settings.CooldownNtfRule.DefaultInstance,
          null,
          10,
          pbd::FieldType.Message);
      global::Sh.Settings.ProhibitedDeliveryIntervalNtfRule.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.PushNotificationRule,global::Sh.Settings.ProhibitedDeliveryIntervalNtfRule>(
          @"Sh.Settings.ProhibitedDeliveryIntervalNtfRule.ext",
          global::Sh.Settings.PushNotificationRule.DefaultInstance,
          null,
          global::Sh.Settings.ProhibitedDeliveryIntervalNtfRule.DefaultInstance,
          null,
          11,
          pbd::FieldType.Message);
      global::Sh.Settings.IfExistsSameTypeNtfRule.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.PushNotificationRule,global::Sh.Settings.IfExistsSameTypeNtfRule>(
          @"Sh.Settings.IfExistsSameTypeNtfRule.ext",
          global::Sh.Settings.PushNotificationRule.DefaultInstance,
          null,
          global::Sh.Settings.IfExistsSameTypeNtfRule.DefaultInstance,
          null,
          12,
          pbd::FieldType.Message);
      global::Sh.Settings.MaxDeliveryTimeOutNtfRule.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.PushNotificationRule,global::Sh.Settings.MaxDeliveryTimeOutNtfRule>(
          @"Sh.Settings.MaxDeliveryTimeOutNtfRule.ext",
          global::Sh.Settings.PushNotificationRule.DefaultInstance,
          null,
          global::Sh.Settings.MaxDeliveryTimeOutNtfRule.DefaultInstance,
          null,
          13,
          pbd::FieldType.Message);
    }
    /// <summary>
    /// Adds the four extensions built by the static constructor, so a parse that uses this registry
    /// reads fields 10 to 13 of a PushNotificationRule as rule messages.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.Settings.CooldownNtfRule.Ext);
      registry.Add(global::Sh.Settings.ProhibitedDeliveryIntervalNtfRule.Ext);
      registry.Add(global::Sh.Settings.IfExistsSameTypeNtfRule.Ext);
      registry.Add(global::Sh.Settings.MaxDeliveryTimeOutNtfRule.Ext);
    }
    #endregion
  }
}
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Message whose fields are all readonly and set only by its constructors, so an instance never
  /// changes after it is built.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PushNotification : pb::GeneratedMessageLite<PushNotification> {
    /// <summary>
    /// Shared empty instance, returned by both DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly PushNotification defaultInstance;
    private readonly PushNotificationType type_;
    private readonly string title_;
    private readonly string text_;
    private readonly string iosIcon_;
    private readonly bool hasGroupId;
    private readonly int groupId_;
    private readonly string titleInSettings_;
    private readonly bool hasHideInSettings;
    private readonly bool hideInSettings_;
    private readonly string androidPushNotificationChannel_;
    private PushNotification() {
    }

    /// <summary>
    /// The nullable arguments decide presence: a null group id leaves groupId_ at 0 with hasGroupId
    /// false, while a group id of 0 sets the flag, so the zero is still written.
    /// </summary>
    public PushNotification(PushNotificationType _type, string _title, string _text, string _iosIcon, int? _groupId, string _titleInSettings, bool? _hideInSettings, string _androidPushNotificationChannel) {
      type_ = _type;
      title_ = _title;
      text_ = _text;
      iosIcon_ = _iosIcon;
      if (_groupId.HasValue) {
        groupId_ = _groupId.Value;
        hasGroupId = true;
      }
      titleInSettings_ = _titleInSettings;
      if (_hideInSettings.HasValue) {
        hideInSettings_ = _hideInSettings.Value;
        hasHideInSettings = true;
      }
      androidPushNotificationChannel_ = _androidPushNotificationChannel;
    }
    
    /// <summary>
    /// Reads tags until the stream reports none left, filling fields directly; a field seen twice
    /// keeps its last value.
    /// </summary>
    public PushNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          // A zero tag is never valid on the wire, so it throws rather than being skipped.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was nested as a group, so parsing stops here and
            // leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags with no case, including any for field 2, are handed to ParseUnknownField along
            // with the extension registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Each tag is the field number shifted left by three plus the wire type: 8 is field 1 as
          // a varint, and 26 is (3 << 3) | 2, field 3 as length-delimited.
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
          case 26: {
            input.ReadString(out title_);
            break;
          }
          case 34: {
            input.ReadString(out text_);
            break;
          }
          case 42: {
            input.ReadString(out iosIcon_);
            break;
          }
          case 48: {
            // The presence flag takes ReadInt32's return value instead of being set to true.
            hasGroupId = input.ReadInt32(out groupId_);
            break;
          }
          case 58: {
            input.ReadString(out titleInSettings_);
            break;
          }
          case 64: {
            hasHideInSettings = input.ReadBool(out hideInSettings_);
            break;
          }
          case 74: {
            input.ReadString(out androidPushNotificationChannel_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static PushNotification() {
      // Group id and hide flag are passed as null, so the default instance reports HasGroupId
      // and HasHideInSettings as false.
      defaultInstance = new PushNotification(PushNotificationType.GIFT_WAS_DELIVERED, null, null, null, null, null, null, null);
      // Reading the Proto class's static field runs that class's static constructor, so the Ext
      // fields are set before any rule extension is used.
      object.ReferenceEquals(global::Sh.Settings.Proto.PushNotification.Descriptor, null);
    }
    
    /// <summary>
    /// Parses a fresh instance from the input; the fields of the instance it is called on play no
    /// part.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PushNotification(input, extensionRegistry);
    }
    
    public static PushNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PushNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public PushNotificationType Type {
      get { return type_; }
    }
    
    public string Title {
      get { return title_; }
    }
    
    public string Text {
      get { return text_; }
    }
    
    public string IosIcon {
      get { return iosIcon_; }
    }
    
    public bool HasGroupId {
      get { return hasGroupId; }
    }
    public int GroupId {
      get { return groupId_; }
    }
    
    public string TitleInSettings {
      get { return titleInSettings_; }
    }
    
    public bool HasHideInSettings {
      get { return hasHideInSettings; }
    }
    public bool HideInSettings {
      get { return hideInSettings_; }
    }
    
    public string AndroidPushNotificationChannel {
      get { return androidPushNotificationChannel_; }
    }
    
    /// <summary>
    /// Optional fields are left out entirely when their flag is false, matching what
    /// CalcSerializedSize counts.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) type_, type_);
      output.WriteString(3, title_);
      output.WriteString(4, text_);
      output.WriteString(5, iosIcon_);
      if (hasGroupId) {
        output.WriteInt32(6, groupId_);
      }
      output.WriteString(7, titleInSettings_);
      if (hasHideInSettings) {
        output.WriteBool(8, hideInSettings_);
      }
      output.WriteString(9, androidPushNotificationChannel_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Must list exactly the fields WriteTo writes. For example, group id 5 adds
    /// ComputeInt32Size(6, 5), which is 2 bytes: tag byte 48 and value byte 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += pb::CodedOutputStream.ComputeStringSize(3, title_);
      size += pb::CodedOutputStream.ComputeStringSize(4, text_);
      size += pb::CodedOutputStream.ComputeStringSize(5, iosIcon_);
      if (hasGroupId) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, groupId_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(7, titleInSettings_);
      if (hasHideInSettings) {
        size += pb::CodedOutputStream.ComputeBoolSize(8, hideInSettings_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(9, androidPushNotificationChannel_);
      return size;
    }
    /// <summary>
    /// Every instance returns the same hash, which keeps equal instances hashing equally.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Strings are compared by value with the string operators, so null and an empty string count
    /// as different. A group id or hide flag value is compared only when both sides have it set.
    /// </summary>
    public override bool Equals(object obj) {
      PushNotification other = obj as PushNotification;
      if (other == null) {
        return false;
      }

      if (type_ != other.type_) return false;
      if (title_ != other.title_) return false;
      if (text_ != other.text_) return false;
      if (iosIcon_ != other.iosIcon_) return false;
      if (hasGroupId != other.hasGroupId ||
        (hasGroupId && !groupId_.Equals(other.groupId_))) {
        return false;
      }
      if (titleInSettings_ != other.titleInSettings_) return false;
      if (hasHideInSettings != other.hasHideInSettings ||
        (hasHideInSettings && !hideInSettings_.Equals(other.hideInSettings_))) {
        return false;
      }
      if (androidPushNotificationChannel_ != other.androidPushNotificationChannel_) return false;
      return true;
    }
    
    /// <summary>
    /// The second argument to PrintField says whether the field is present, so the group id and
    /// hide flag are printed only when their flags are set.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("title", true, title_, writer);
      PrintField("text", true, text_, writer);
      PrintField("iosIcon", true, iosIcon_, writer);
      PrintField("groupId", hasGroupId, groupId_, writer);
      PrintField("titleInSettings", true, titleInSettings_, writer);
      PrintField("hideInSettings", hasHideInSettings, hideInSettings_, writer);
      PrintField("androidPushNotificationChannel", true, androidPushNotificationChannel_, writer);
    }
  }

  #endregion
  
}

#endregion Designer generated code
