/*
 * Attaches three reward-info messages as extensions of the RewardInfoFromDescription message at
 * field numbers 101, 102 and 103, and defines that extendable message. The static holder class
 * creates the three Ext handles in its static constructor. The message class's static constructor
 * reads the holder's Descriptor, so those handles are assigned by the time the message type is in
 * use. RegisterAllExtensions copies the handles into an ExtensionRegistry, which has to be passed
 * to the parsing constructor for those fields to be read as the typed extension messages.
 */
using System;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class RewardInfoFromDescription {
    
    #region Extensions
    /// <summary>
    /// Holds null; reading it forces the static constructor below to run first, so it acts only as
    /// an initialization trigger.
    /// </summary>
    internal static readonly object Descriptor;
    static RewardInfoFromDescription() {
      Descriptor = null;
      // Each handle takes a name, the RewardInfoFromDescription default instance as its containing
      // type, no default value, the extension message's DefaultInstance as its parsing prototype,
      // a field number (101 here) and wire type Message.
      global::Sh.ServerInteraction.SimpleRewardInfo.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RewardInfoFromDescription,global::Sh.ServerInteraction.SimpleRewardInfo>(
          "Sh.ServerInteraction.SimpleRewardInfo.ext",
          global::Sh.ServerInteraction.RewardInfoFromDescription.DefaultInstance,
          null, //default
          global::Sh.ServerInteraction.SimpleRewardInfo.DefaultInstance,
          null,
          101,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.RewardInfoWithPreview.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RewardInfoFromDescription,global::Sh.ServerInteraction.RewardInfoWithPreview>(
          "Sh.ServerInteraction.RewardInfoWithPreview.ext",
          global::Sh.ServerInteraction.RewardInfoFromDescription.DefaultInstance,
          null, //default
          global::Sh.ServerInteraction.RewardInfoWithPreview.DefaultInstance,
          null,
          102,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.RandomRewardInfoWithVisualizer.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RewardInfoFromDescription,global::Sh.ServerInteraction.RandomRewardInfoWithVisualizer>(
          "Sh.ServerInteraction.RandomRewardInfoWithVisualizer.ext",
          global::Sh.ServerInteraction.RewardInfoFromDescription.DefaultInstance,
          null, //default
          global::Sh.ServerInteraction.RandomRewardInfoWithVisualizer.DefaultInstance,
          null,
          103,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    /// <summary>
    /// Calling this static method runs the static constructor first, so the three Ext values added
    /// here are already assigned.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.SimpleRewardInfo.Ext);
      registry.Add(global::Sh.ServerInteraction.RewardInfoWithPreview.Ext);
      registry.Add(global::Sh.ServerInteraction.RandomRewardInfoWithVisualizer.Ext);
    }
    #endregion
  }
  
}

namespace Sh.ServerInteraction {
  
  #region Messages
  /// <summary>
  /// Holds one enum field, type, plus any extension fields stored in the base class, such as the
  /// three declared above.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RewardInfoFromDescription : ExtendableMessageLite<RewardInfoFromDescription> {
    private RewardInfoFromDescription() { }
    /// <summary>
    /// SIMPLE_REWARD by default; this same instance is also given as the containing type for the
    /// three extension handles.
    /// </summary>
    private static readonly RewardInfoFromDescription defaultInstance = new RewardInfoFromDescription(global::Sh.Settings.RewardDescriptionType.SIMPLE_REWARD);
    static RewardInfoFromDescription() {
      // Reading the holder's Descriptor ensures the three Ext handles are assigned once this
      // message type is in use.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.RewardInfoFromDescription.Descriptor, null);
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return new RewardInfoFromDescription(input, extensionRegistry);
    }
    
    public override RewardInfoFromDescription DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static RewardInfoFromDescription DefaultInstance {
      get { return defaultInstance; }
    }
    
    private readonly global::Sh.Settings.RewardDescriptionType type_ = global::Sh.Settings.RewardDescriptionType.SIMPLE_REWARD;
    public global::Sh.Settings.RewardDescriptionType Type {
      get { return type_; }
    }
    
    public RewardInfoFromDescription(global::Sh.Settings.RewardDescriptionType _type) {
      type_ = _type;
    }
    
    /// <summary>
    /// Field 1 arrives as tag 8 (number 1, varint). Every other non-zero tag goes to
    /// ParseUnknownField with the registry, which is where extension fields 101 to 103 are picked
    /// up.
    /// </summary>
    public RewardInfoFromDescription(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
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
            input.ReadEnum<global::Sh.Settings.RewardDescriptionType>(ref type_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    #region Lite runtime methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // The extension writer is created before anything is written. After field 1, WriteUntil
      // emits each stored extension with a field number below 536870912, so the extensions follow
      // the regular field in the output.
      ExtendableMessageLite<RewardInfoFromDescription>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) type_, type_);
      extensionWriter.WriteUntil(536870912, output);
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      // ExtensionsSerializedSize adds the bytes of the stored extensions, matching what WriteTo
      // emits after field 1.
      size += ExtensionsSerializedSize;
      return size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    public override int GetHashCode() {
      int hash = 0;
      
      return hash;
    }
    
    public override bool Equals(object obj) {
      RewardInfoFromDescription other = obj as RewardInfoFromDescription;
      if (other == null)
        return false;
      if (type_ != other.type_) return false;
      // Once type matches, base.Equals decides the result from the extension data.
      if (!base.Equals(other)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      // The base class prints the extensions after the type field.
      base.PrintTo(writer);
    }
    #endregion
    
  }
  
  #endregion
  
}
