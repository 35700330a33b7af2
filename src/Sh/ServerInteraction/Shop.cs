/*
 * Shop messages: a cooldown entry pairing a shop good id with a finish time, and an entry pairing
 * a shop good id with generated equipment. The static Shop class holds a Descriptor that is set to
 * null and a RegisterAllExtensions that adds nothing. Each message's static constructor reads that
 * Descriptor so Shop's static constructor runs before the message's statics are used. Both
 * messages are immutable once built, whether built directly or from a stream, and write back
 * exactly the fields they hold.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Text;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Shop {

    #region Extensions

    internal static readonly object Descriptor;
    static Shop() {
      Descriptor = null;
    }

    #endregion

    #region Extension registration
    /// <summary>
    /// Empty because none of the messages here declares an extension, so the registry passed in is
    /// left unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PeriodicGoodCooldownEntry : GeneratedMessageLite<PeriodicGoodCooldownEntry> {
    /// <summary>
    /// Both ids are zero here. Int32 fields are always written, so even this instance serializes to
    /// 4 bytes.
    /// </summary>
    private static readonly PeriodicGoodCooldownEntry defaultInstance = new PeriodicGoodCooldownEntry(0, 0);
  
    private readonly int shopGoodId_;
    private readonly int cdFinishTime_;

    private PeriodicGoodCooldownEntry() { }
    
    public PeriodicGoodCooldownEntry(int _shopGoodId, int _cdFinishTime) {
      shopGoodId_ = _shopGoodId;
      cdFinishTime_ = _cdFinishTime;
    }
    
    /// <summary>
    /// Tag 8 is field 1 (shop good id) and tag 16 is field 2 (cooldown finish time), both varints
    /// (field &lt;&lt; 3 | 0). A repeated tag overwrites the earlier value. Tag 0 throws, an
    /// end-group tag ends parsing, and other tags go to ParseUnknownField.
    /// </summary>
    public PeriodicGoodCooldownEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            } else {
              ParseUnknownField(input, extensionRegistry, tag);
            }
            break;
          }
          case 8: {
            input.ReadInt32(out shopGoodId_);
            break;
          }
          case 16: {
            input.ReadInt32(out cdFinishTime_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading Shop.Descriptor forces Shop's static constructor to run before this class's statics
    /// are used.
    /// </summary>
    static PeriodicGoodCooldownEntry() {
      object.ReferenceEquals(Sh.ServerInteraction.Shop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new PeriodicGoodCooldownEntry(input, extensionRegistry); }
    public static PeriodicGoodCooldownEntry DefaultInstance { get { return defaultInstance; } }
    
    public override PeriodicGoodCooldownEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int ShopGoodId {
      get { return shopGoodId_; }
    }
    
    public int CdFinishTime {
      get { return cdFinishTime_; }
    }
    
    /// <summary>
    /// Both ints are written unconditionally, zeros included, in field order, matching
    /// CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, shopGoodId_);
      output.WriteInt32(2, cdFinishTime_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each int32 field costs 1 tag byte plus its varint. A shopGoodId of 300 takes 1 + 2 = 3
    /// bytes, while a negative value is sign-extended to a 10-byte varint, making 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, shopGoodId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, cdFinishTime_);
      return size;
    }
    
    /// <summary>
    /// Every instance returns the same hash, so hashing never disagrees with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Instances are equal when both ints match. A null or differently typed argument returns
    /// false.
    /// </summary>
    public override bool Equals(object obj) {
      PeriodicGoodCooldownEntry other = obj as PeriodicGoodCooldownEntry;
      if (other == null) return false;
      if (shopGoodId_ != other.shopGoodId_) return false;
      if (cdFinishTime_ != other.cdFinishTime_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopGoodId", true, shopGoodId_, writer);
      PrintField("cdFinishTime", true, cdFinishTime_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GeneratedEquipmentGoodEntry : GeneratedMessageLite<GeneratedEquipmentGoodEntry> {
    /// <summary>
    /// The default has id 0 and no equipment, so it serializes to only the 2 bytes of field 1.
    /// </summary>
    private static readonly GeneratedEquipmentGoodEntry defaultInstance = new GeneratedEquipmentGoodEntry(0, (Sh.Settings.EquipmentTemplate) null);
  
    private readonly int shopGoodId_;
    private readonly Sh.Settings.EquipmentTemplate equipment_;

    private GeneratedEquipmentGoodEntry() { }
    
    public GeneratedEquipmentGoodEntry(int _shopGoodId, Sh.Settings.EquipmentTemplate _equipment) {
      shopGoodId_ = _shopGoodId;
      equipment_ = _equipment;
    }
    
    /// <summary>
    /// Tag 8 is field 1, the shop good id as a varint. Tag 18 is field 2 with length-delimited wire
    /// type (2 &lt;&lt; 3 | 2), the template read against EquipmentTemplate.DefaultInstance. Tag 0
    /// throws, an end-group tag stops parsing, and other tags go to ParseUnknownField.
    /// </summary>
    public GeneratedEquipmentGoodEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            } else {
              ParseUnknownField(input, extensionRegistry, tag);
            }
            break;
          }
          case 8: {
            input.ReadInt32(out shopGoodId_);
            break;
          }
          case 18: {
            equipment_ = input.ReadMessage(global::Sh.Settings.EquipmentTemplate.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static GeneratedEquipmentGoodEntry() {
      object.ReferenceEquals(Sh.ServerInteraction.Shop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new GeneratedEquipmentGoodEntry(input, extensionRegistry); }
    public static GeneratedEquipmentGoodEntry DefaultInstance { get { return defaultInstance; } }
    
    public override GeneratedEquipmentGoodEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int ShopGoodId {
      get { return shopGoodId_; }
    }
    
    public Sh.Settings.EquipmentTemplate Equipment {
      get { return equipment_; }
    }
    
    /// <summary>
    /// The id is always written, while the equipment is skipped when null. A parsed copy then
    /// reports a null Equipment.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, shopGoodId_);
      if (equipment_ != null) {
        output.WriteMessage(2, equipment_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: id 7 with a 10-byte template gives (1 + 1) for field 1 plus (1 + 1 + 10) for field
    /// 2, 14 bytes in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, shopGoodId_);
      if (equipment_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, equipment_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Ids are compared first, then equipment. Two nulls count as equal; otherwise the template's
    /// Equals decides.
    /// </summary>
    public override bool Equals(object obj) {
      GeneratedEquipmentGoodEntry other = obj as GeneratedEquipmentGoodEntry;
      if (other == null) return false;
      if (shopGoodId_ != other.shopGoodId_) return false;
      if (equipment_ == null) {
        if (other.equipment_ != null) return false;
      } else if (!equipment_.Equals(other.equipment_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopGoodId", true, shopGoodId_, writer);
      PrintField("equipment", true, equipment_, writer);
    }
  }
  
  #endregion
  
}
