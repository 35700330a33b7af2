/*
 * Holds one equipment template as an immutable protocol buffer message with an equipment id, a
 * tier id and a read-only list of ParameterEntry messages. Values come in through either the field
 * constructor or the stream constructor. The stream constructor reads tagged fields until the
 * input ends, and after that nothing can change them. WriteTo and SerializedSize share
 * CalcSerializedSize's field layout: fields 1 and 2 are int32 varints and field 3 is repeated
 * nested messages. Equals compares all three fields and compares the list in order.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class EquipmentTemplate : pb::GeneratedMessageLite<EquipmentTemplate> {
    private EquipmentTemplate() {
      // The cached empty read-only collection keeps parameters_ non-null, so Count in
      // ParametersNullOrEmpty and Equals never meets null.
      parameters_ = pb::ReadOnlyCollectionsCache.Get<ParameterEntry>();
    }
    private static readonly EquipmentTemplate defaultInstance = new EquipmentTemplate(0, 0, null);
    static EquipmentTemplate() {
      // Reading Item.Descriptor forces Item's type initializer to run before this class is used;
      // the comparison result is thrown away.
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentTemplate(input, extensionRegistry);
    }
    
    public static EquipmentTemplate DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EquipmentTemplate DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int EquipmentId {
      get { return equipmentId_; }
    }
    private int equipmentId_;
    
    public int TierId {
      get { return tierId_; }
    }
    private int tierId_;
    
    /// <summary>
    /// True when the list holds no entries; every constructor here leaves parameters_ non-null, so
    /// there is no null case.
    /// </summary>
    public bool ParametersNullOrEmpty {
      get { return parameters_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ParameterEntry> ParametersList {
      get { return parameters_; }
    }
    private sco::ReadOnlyCollection<ParameterEntry> parameters_;
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Both ids are written even when zero, while field 3 is skipped when empty; equipmentId 5
      // costs 2 bytes, tag 8 plus one varint byte.
      output.WriteInt32(1, equipmentId_);
      output.WriteInt32(2, tierId_);
      if ((parameters_ != null) && (parameters_.Count > 0)) {
        output.WriteMessageArray(3, parameters_);
      }
    }
    
    /// <summary>
    /// Adds tag plus varint for each id, and tag, length prefix and body for each parameter;
    /// equipmentId 5 and tierId 300 with no parameters give 2 + 3 = 5 bytes, while a negative id
    /// takes ten varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, equipmentId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, tierId_);
      if (parameters_ != null) {
        foreach (global::Sh.Settings.ParameterEntry element in parameters_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    public EquipmentTemplate(int _equipmentId, int _tierId, scg::IList<global::Sh.Settings.ParameterEntry> _parameters) {
      equipmentId_ = _equipmentId;
      tierId_ = _tierId;
      // A null list becomes the shared empty collection; otherwise the list is wrapped, not
      // copied, so later edits to the caller's list show through ParametersList.
      parameters_ = _parameters == null ? pb::ReadOnlyCollectionsCache.Get<ParameterEntry>() : new sco::ReadOnlyCollection<global::Sh.Settings.ParameterEntry>(_parameters);
    }
    public EquipmentTemplate(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint _tag;
      // ReadTag returns false at the end of input, ending the loop; each tag is the field number
      // times 8 plus the wire type.
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          // Tag 0 is never a valid field key, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early; the fields read so far are kept.
            if (pb::WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              
              return;
            }
            // Whether ParseUnknownField returns true or false, the loop goes on to the next tag,
            // since break only leaves the switch.
            if (ParseUnknownField(input, extensionRegistry, _tag)) {
              continue;
            }
            break;
          }
          // Tag 8 is field 1 as a varint; a repeated tag overwrites the earlier value.
          case 8: {
            input.ReadInt32(out equipmentId_);
            break;
          }
          case 16: {
            input.ReadInt32(out tierId_);
            break;
          }
          // Tag 26 is field 3 with wire type 2, length-delimited; each time it appears,
          // parameters_ is replaced by what ReadMessageArray returns.
          case 26: {
            this.parameters_ = input.ReadMessageArray<ParameterEntry>(_tag, global::Sh.Settings.ParameterEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      
      // Without a field 3 the list is still null here, because this constructor does not run the
      // private one; the cached empty collection restores the non-null rule.
      if (this.parameters_ == null) {
        this.parameters_ = pb::ReadOnlyCollectionsCache.Get<ParameterEntry>();
      }
      input.CheckLastTagZero();
    }
    
    public override bool Equals(object obj) {
      EquipmentTemplate other = obj as EquipmentTemplate;
      if (other == null) return false;
      if (EquipmentId != other.EquipmentId) return false;
      if (TierId != other.TierId) return false;
      // The same reference, such as the shared empty collection on both sides, skips the walk;
      // otherwise the lists must match in length and element by element in order.
      if(parameters_ != other.parameters_) {
        if (parameters_.Count != other.parameters_.Count) return false;
        for (int ix=0; ix < parameters_.Count; ix++) {
          if (!parameters_[ix].Equals(other.parameters_[ix])) return false;
        }
      }
      return true;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("equipmentId", true, equipmentId_, writer);
      PrintField("tierId", true, tierId_, writer);
      PrintField("parameters", parameters_, writer);
    }
  }
  
  #endregion
  
}
