/*
 * Carries a notification rule's Type as field 1 and lets further data ride along as extensions,
 * using the lite runtime's extendable message base. Parsing reads the type and passes every other
 * tag, along with the extension registry, to ParseUnknownField. Writing emits the type and then
 * the extensions, and size, equality and printing likewise add the base class's extension part
 * after the type.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PushNotificationRule : pb::ExtendableMessageLite<PushNotificationRule> {
    private static readonly PushNotificationRule defaultInstance;
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum Type {
        COOLDOWN = 1,
        PROHIBITED_DELIVERY_INTERVAL = 2,
        IF_EXIST_SAME_TYPE = 3,
        MAX_DELIVERY_TIMEOUT = 4,
      }

    }
    #endregion

    static PushNotificationRule() {
      // The default rule has type COOLDOWN and no extensions.
      defaultInstance = new PushNotificationRule(global::Sh.Settings.PushNotificationRule.Types.Type.COOLDOWN);
      // Touches the PushNotification descriptor so that class's static setup has run; the result
      // is unused.
      object.ReferenceEquals(global::Sh.Settings.Proto.PushNotification.Descriptor, null);
    }
    
    private PushNotificationRule() { }
    public PushNotificationRule(
      global::Sh.Settings.PushNotificationRule.Types.Type _type) {
      type_ = _type;
    }

    public PushNotificationRule(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tag 8 is field 1 as a varint; any other nonzero tag, such as an extension field, goes to
      // ParseUnknownField together with the registry.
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
            input.ReadEnum<global::Sh.Settings.PushNotificationRule.Types.Type>(ref type_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    #region Lite runtime methods
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PushNotificationRule(input, extensionRegistry);
    }

    public static PushNotificationRule DefaultInstance {
      get { return defaultInstance; }
    }

    public override PushNotificationRule DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #endregion
    #region Properties
    /// <summary>
    /// COOLDOWN is kept when the stream has no field 1.
    /// </summary>
    private readonly global::Sh.Settings.PushNotificationRule.Types.Type type_ = global::Sh.Settings.PushNotificationRule.Types.Type.COOLDOWN;
    public global::Sh.Settings.PushNotificationRule.Types.Type Type {
      get { return type_; }
    }
    #endregion

    #region Methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The writer is created before the type is written; WriteUntil then emits the held
      // extensions whose field numbers fall below 536870912, which is 2^29 and above any legal
      // protobuf field number.
      pb::ExtendableMessageLite<global::Sh.Settings.PushNotificationRule>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) type_, type_);
      extensionWriter.WriteUntil(536870912, output);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      // Type COOLDOWN (1) costs 2 bytes, one for the tag and one for the varint; the extensions'
      // size is added on top.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += ExtensionsSerializedSize;
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      unchecked {
      }
      return hash;
    }

    public override bool Equals(object obj) {
      PushNotificationRule other = obj as PushNotificationRule;
      if (other == null) return false;

      if ((type_ == other.type_) == false) return false;
      // The types must match first; the rest of the comparison is left to the base class.
      if (!base.Equals(other)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      base.PrintTo(writer);
    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
