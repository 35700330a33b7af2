/*
 * Immutable protobuf message that wraps one EquipmentEntry as field 1, where null means no
 * equipment was sent. The stream constructor parses the entry using EquipmentEntry.DefaultInstance
 * as its prototype. There is no presence property, so callers check Equipment against null.
 * WriteTo and the size calculation leave a null entry out, but PrintTo still prints it. The static
 * constructor makes the empty DefaultInstance.
 */
using System;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
[global::System.Diagnostics.DebuggerNonUserCode]
public sealed class GeneratedEquipmentCompleteResponse : pb::GeneratedMessageLite<GeneratedEquipmentCompleteResponse> {
  private GeneratedEquipmentCompleteResponse() { equipment_ = null; }
  public GeneratedEquipmentCompleteResponse(Sh.Settings.EquipmentEntry _equipment) { equipment_ = _equipment; }
  public GeneratedEquipmentCompleteResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    uint tag;
    while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: throw pb::InvalidProtocolBufferException.InvalidTag();
        default: {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return; }
          ParseUnknownField(input, extensionRegistry, tag); break; }
        // Tag 10 is field 1, length-delimited; a repeated field 1 overwrites the earlier entry
        // rather than merging with it.
        case 10: { equipment_ = input.ReadMessage<Sh.Settings.EquipmentEntry>(Sh.Settings.EquipmentEntry.DefaultInstance, extensionRegistry); break; } }
    }
    input.CheckLastTagZero();
  }
  static GeneratedEquipmentCompleteResponse() {
    // The default has no equipment, so Equipment returns null on it.
    defaultInstance = new GeneratedEquipmentCompleteResponse(null);
    object.ReferenceEquals(LocationResponses.Descriptor, null);
  }
  public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new GeneratedEquipmentCompleteResponse(input, extensionRegistry); }
  private static readonly GeneratedEquipmentCompleteResponse defaultInstance;
  public static GeneratedEquipmentCompleteResponse DefaultInstance { get { return defaultInstance; } }
  public override GeneratedEquipmentCompleteResponse DefaultInstanceForType { get { return DefaultInstance; } }
  /// <summary>
  /// Extension number linked to Cmd on BaseResponse.
  /// </summary>
  public const int CmdFieldNumber = 511;
  public static pb::GeneratedExtensionLite<BaseResponse, GeneratedEquipmentCompleteResponse> Cmd;
  private readonly Sh.Settings.EquipmentEntry equipment_;
  public Sh.Settings.EquipmentEntry Equipment { get { return equipment_; } }
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    if (equipment_ != null) {
      output.WriteMessage(1, equipment_); }
  }

  public override int SerializedSize { get { return CalcSerializedSize(); } }
  private int CalcSerializedSize() {
    int size = 0;
    if (equipment_ != null) {
      // The size is the tag byte, the length varint and the entry body: a 40-byte entry gives 1 +
      // 1 + 40 = 42.
      size += pb::CodedOutputStream.ComputeMessageSize(1, equipment_); }
    return size;
  }

  public override int GetHashCode() {
    return 0;
  }

  public override bool Equals(object obj) {
    GeneratedEquipmentCompleteResponse other = obj as GeneratedEquipmentCompleteResponse;
    if (other == null) return false;
    // A null equipment equals only another null; otherwise EquipmentEntry.Equals compares the two
    // entries.
    if (equipment_ == null) {
      if (other.equipment_ != null) return false;
    } else if (!equipment_.Equals(other.equipment_)) return false;
    return true;
  }

  public override void PrintTo(global::System.Text.StringBuilder writer) {
    // The presence flag is hard-coded to true, so the field is printed even when equipment_ is
    // null, while WriteTo omits it.
    PrintField("equipment", true, equipment_, writer);
  }
}
}
