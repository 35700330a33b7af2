/*
 * Defines three immutable protocol buffer lite messages, each attached to a BaseAction as an
 * extension under field numbers 113, 114 and 115. They carry a side with a float multiplier, an
 * int maximum health, and an object id with an effect type. Each message is built either from
 * values through its public constructor or by its stream constructor, which reads tags until input
 * ends or an end-group tag appears. Serialization writes every field unconditionally, so default
 * values are still encoded. A static constructor builds the shared default instance and reads
 * Battle.Descriptor, so Battle's static initialization has run before these types are used.
 */
using System;
using System.Text;
using pb = global::Google.ProtocolBuffers;
using Google.ProtocolBuffers;
using Sh.Settings;
namespace Sh {
  namespace ServerInteraction {
    #region Messages
    /// <summary>
    /// Immutable message with two fields: field 1 is the Side, sent as a varint enum, and field 2
    /// is the float multiplier, sent as a 4-byte fixed32 value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public sealed class SetGlobalDebuffAction : pb::GeneratedMessageLite<SetGlobalDebuffAction> {
      private SetGlobalDebuffAction() { }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public SetGlobalDebuffAction(Sh.Settings.Side _debuffedSide,float _multiplier) {
        debuffedSide_ = _debuffedSide;
        multiplier_ = _multiplier;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public SetGlobalDebuffAction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag)) {
        switch (tag) {
            // A zero tag is never valid protobuf, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group, so the
              // constructor returns without reading further.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // Tag 8 is field 1 with wire type 0 (1 << 3 | 0), the varint-encoded Side.
            case 8: {
              input.ReadEnum(ref debuffedSide_);
              break;
            }
            // Tag 21 is field 2 with wire type 5 (2 << 3 | 5), a little-endian 32-bit float; field
            // 2 sent with another wire type does not match here and goes to the default branch.
            case 21: {
              input.ReadFloat(out multiplier_);
              break;
            }
          }
        }
        
        // Reached when input runs out, and it makes the same CheckLastTagZero call as the
        // end-group path.
        input.CheckLastTagZero();
      }
      
      /// <summary>
      /// Runs once before first use: the default instance holds SIDE_NONE and 0, and the
      /// ReferenceEquals result is discarded because the call only serves to read
      /// Battle.Descriptor.
      /// </summary>
      static SetGlobalDebuffAction() {
        defaultInstance = new SetGlobalDebuffAction(global::Sh.Settings.Side.SIDE_NONE, 0F);
        object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry){
        return new SetGlobalDebuffAction(input, extensionRegistry);
      }

      private static readonly SetGlobalDebuffAction defaultInstance;
      /// <summary>
      /// Field number under which this message is attached to a BaseAction as an extension.
      /// </summary>
      public const int ExtFieldNumber = 113;
      public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.SetGlobalDebuffAction> Ext;
      public static SetGlobalDebuffAction DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SetGlobalDebuffAction DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      private readonly Side debuffedSide_;
      public Side DebuffedSide {
        get { return debuffedSide_; }
      }
      
      private readonly float multiplier_;
      public float Multiplier {
        get { return multiplier_; }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteEnum(1, (int) debuffedSide_, debuffedSide_);
        output.WriteFloat(2, multiplier_);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int SerializedSize {
        get {
          return CalcSerializedSize();
        }
      }
      
      /// <summary>
      /// Sums tag and payload sizes: the multiplier always costs 5 bytes (1 tag byte plus 4 data
      /// bytes), and a Side whose numeric value is 3 costs 2 bytes, so the message totals 7.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) DebuffedSide);
        size += pb::CodedOutputStream.ComputeFloatSize(2, multiplier_);
        return size;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        return 0;
      }

      /// <summary>
      /// Compares field by field; because the multiplier uses !=, two messages whose multipliers
      /// are both NaN are not equal.
      /// </summary>
      public override bool Equals(object obj) {
        SetGlobalDebuffAction other = obj as SetGlobalDebuffAction;
        if (other == null) return false;
        if (debuffedSide_ != other.debuffedSide_) return false;
        if (multiplier_ != other.multiplier_) return false;
        return true;
      }

      /// <summary>
      /// Appends both fields in field-number order through the base PrintField helper.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("debuffedSide", true, debuffedSide_, writer);
        PrintField("multiplier", true, multiplier_, writer);
      }
    }
    
    /// <summary>
    /// Immutable message with a single int32 field, the maximum health, stored as field 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public sealed class UnitMaxHealthChangedAction : pb::GeneratedMessageLite<UnitMaxHealthChangedAction> {
      private UnitMaxHealthChangedAction() { }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public UnitMaxHealthChangedAction(int _maxHealth) {
        maxHealth_ = _maxHealth;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public UnitMaxHealthChangedAction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              input.ReadInt32(out maxHealth_);
              break;
            }
          }
        }
        
        input.CheckLastTagZero();
      }
      
      /// <summary>
      /// The default instance has a maximum health of 0.
      /// </summary>
      static UnitMaxHealthChangedAction() {
        defaultInstance = new UnitMaxHealthChangedAction(0);
        object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry){
        return new UnitMaxHealthChangedAction(input, extensionRegistry);
      }

      private static readonly UnitMaxHealthChangedAction defaultInstance;
      public const int ExtFieldNumber = 114;
      public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.UnitMaxHealthChangedAction> Ext;
      public static UnitMaxHealthChangedAction DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override UnitMaxHealthChangedAction DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      private readonly int maxHealth_;
      public int MaxHealth {
        get { return maxHealth_; }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        // Written even when zero, so an encoded message always holds at least the tag and one
        // value byte.
        output.WriteInt32(1, maxHealth_);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int SerializedSize {
        get {
          return CalcSerializedSize();
        }
      }
      
      /// <summary>
      /// For example, 100 encodes as a 1-byte tag plus a 1-byte varint, 2 bytes in all; a negative
      /// value is sign-extended to a 10-byte varint, 11 bytes in all.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, maxHealth_);
        return size;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        return 0;
      }

      /// <summary>
      /// Equal only when the other object is the same type with the same maximum health.
      /// </summary>
      public override bool Equals(object obj) {
        UnitMaxHealthChangedAction other = obj as UnitMaxHealthChangedAction;
        if (other == null) return false;
        if (maxHealth_ != other.maxHealth_) return false;
        return true;
      }

      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("maxHealth", true, maxHealth_, writer);
      }
    }
    
    /// <summary>
    /// Immutable message pairing an object id (field 1, int32) with a CustomEffectType (field 2,
    /// enum).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public sealed class ShowCustomEffectAction : pb::GeneratedMessageLite<ShowCustomEffectAction> {
      private ShowCustomEffectAction() { }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public ShowCustomEffectAction(int _objectId,Sh.Settings.CustomEffectType _type) {
        objectId_ = _objectId;
        type_ = _type;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public ShowCustomEffectAction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 8 is field 1 with wire type 0, the varint-encoded object id.
            case 8: {
              input.ReadInt32(out objectId_);
              break;
            }
            // Tag 16 is field 2 with wire type 0 (2 << 3 | 0), the varint-encoded effect type.
            case 16: {
              input.ReadEnum(ref type_);
              break;
            }
          }
        }
        
        input.CheckLastTagZero();
      }
      
      static ShowCustomEffectAction() {
        // The default instance has object id 0 and CHARGED_ATTACK as its type.
        defaultInstance = new ShowCustomEffectAction(0, global::Sh.Settings.CustomEffectType.CHARGED_ATTACK);
        object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry){
        return new ShowCustomEffectAction(input, extensionRegistry);
      }

      private static readonly ShowCustomEffectAction defaultInstance;
      public const int ExtFieldNumber = 115;
      public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.ShowCustomEffectAction> Ext;
      public static ShowCustomEffectAction DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ShowCustomEffectAction DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      private readonly int objectId_;
      public int ObjectId {
        get { return objectId_; }
      }
      
      private readonly CustomEffectType type_;
      public CustomEffectType Type {
        get { return type_; }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override void WriteTo(pb::ICodedOutputStream output) {
        // The object id is written first, then the type, in field-number order.
        CalcSerializedSize();
        output.WriteInt32(1, objectId_);
        output.WriteEnum(2, (int) type_, type_);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int SerializedSize {
        get {
          return CalcSerializedSize();
        }
      }
      
      /// <summary>
      /// For example, an object id of 300 needs a 2-byte varint and so costs 3 bytes with its tag;
      /// an effect type whose value is below 128 adds 2 more, 5 bytes in all.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, objectId_);
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Type);
        return size;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        return 0;
      }

      /// <summary>
      /// Both the object id and the effect type must match for two messages to be equal.
      /// </summary>
      public override bool Equals(object obj) {
        ShowCustomEffectAction other = obj as ShowCustomEffectAction;
        if (other == null) return false;
        if (objectId_ != other.objectId_) return false;
        if (type_ != other.type_) return false;
        return true;
      }

      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("objectId", true, objectId_, writer);
        PrintField("type", true, type_, writer);
      }
    }
    #endregion
    
  }
}
