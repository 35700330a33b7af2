/*
 * Defines an immutable message that holds a list of counter id/value pairs and a list of triggered
 * counter ints, with protocol-buffer-lite parsing, sizing, writing, equality and text printing.
 * Data enters through either the list constructor or the stream constructor. The stream
 * constructor reads tagged fields until the input ends and swaps any list still null after its
 * loop for a shared empty collection. WriteTo and CalcSerializedSize walk the same two fields in
 * field-number order. The nested CounterValue message follows the same pattern for its two int
 * fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AddUnitCounters : pb::GeneratedMessageLite<AddUnitCounters> {
    /// <summary>
    /// Built from two null lists, so both collections come from ReadOnlyCollectionsCache and the
    /// default instance is the empty message.
    /// </summary>
    private static readonly AddUnitCounters defaultInstance = new AddUnitCounters((scg::IList<global::Sh.ServerInteraction.AddUnitCounters.Types.CounterValue>) null, (scg::IList<int>) null);
    
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.AddUnitCounters.Types.CounterValue> activeCounters_;
    
    private readonly pbc::ReadOnlyCollection<int> triggeredCounters_;
    
    /// <summary>
    /// Null lists become shared empty collections; non-null lists are wrapped in
    /// ReadOnlyCollection, which is a view over the caller's list rather than a copy of it.
    /// </summary>
    public AddUnitCounters(
      scg::IList<global::Sh.ServerInteraction.AddUnitCounters.Types.CounterValue> _activeCounters,
      scg::IList<int> _triggeredCounters) {activeCounters_ = _activeCounters == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AddUnitCounters.Types.CounterValue>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.AddUnitCounters.Types.CounterValue>(_activeCounters);triggeredCounters_ = _triggeredCounters == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_triggeredCounters);}
/// <summary>
/// Reads tags until ReadTag reports none left; each tag is the field number shifted left by 3 plus
/// the wire type, so 10 is field 1, length-delimited.
/// </summary>
public AddUnitCounters(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
        // Tag 0 is never a valid field key, so the message is rejected.
        case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
        default: {
          // An end-group tag stops parsing and returns; any other unrecognised tag is passed to
          // ParseUnknownField and skipped.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        case 10: {
          activeCounters_ = input.ReadMessageArray<global::Sh.ServerInteraction.AddUnitCounters.Types.CounterValue>(tag, global::Sh.ServerInteraction.AddUnitCounters.Types.CounterValue.DefaultInstance, extensionRegistry);
          break;
        }
        // Field 2 arrives either as single varints (tag 16, wire type 0) or packed in one
        // length-delimited block (tag 18, wire type 2), and ReadInt32Array is given the tag so it
        // can read either form.
        case 16:
        case 18: {
          triggeredCounters_ = input.ReadInt32Array(tag);
          break;
        }}
      }
      
      // Fields absent from the input are still null after the loop, so they are replaced with
      // empty collections and Count in the getters and in Equals never meets null.
      if (activeCounters_ == null) {
        activeCounters_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AddUnitCounters.Types.CounterValue>();
      }
      if (triggeredCounters_ == null) {
        triggeredCounters_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Reading Proto.Unit.Descriptor forces Unit's static initializer to run before this type is first
    /// used.
    /// </summary>
    static AddUnitCounters() {
      object.ReferenceEquals(Proto.Unit.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AddUnitCounters(input, extensionRegistry);
    }
    public static AddUnitCounters DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override AddUnitCounters DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool ActiveCountersNullOrEmpty {
      get { return activeCounters_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.AddUnitCounters.Types.CounterValue> ActiveCountersList {
      get { return activeCounters_; }
    }
    
    public bool TriggeredCountersNullOrEmpty {
      get { return triggeredCounters_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<int> TriggeredCountersList {
      get { return triggeredCounters_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Empty lists write nothing, so an empty message serializes to zero bytes.
      if (activeCounters_ != null && activeCounters_.Count > 0) {
        output.WriteMessageArray(1, activeCounters_);
      }
      if (triggeredCounters_ != null && triggeredCounters_.Count > 0) {
      output.WriteInt32Array(2, triggeredCounters_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds each counter's size for field 1, counting its tag and length prefix.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (activeCounters_ != null) {
        foreach (global::Sh.ServerInteraction.AddUnitCounters.Types.CounterValue element in activeCounters_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      {
        // Field 2 is sized as unpacked: the varint bytes of every value plus one tag byte each.
        // Example: [5, 300] gives 1 + 2 = 3 data bytes plus 2 tag bytes, for 5 in total.
        int dataSize = 0;
        foreach (int element in TriggeredCountersList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * triggeredCounters_.Count;
      }
      return size;
    }
    
    /// <summary>
    /// Every instance returns the same hash, so messages that Equals treats as equal always share a
    /// hash code.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      AddUnitCounters 
      other = obj as AddUnitCounters;
      if (other == null) {
        return false;
      }
      // When both messages hold the same collection instance, as two messages sharing the cached
      // empty list do, the walk is skipped. Otherwise the lengths and then the elements are
      // compared in order, so the same counters in a different order are unequal.
      if (activeCounters_ != other.activeCounters_) {
        if (activeCounters_.Count != other.activeCounters_.Count) {
          return false;
        }
        for (int i = 0; i < activeCounters_.Count; i++) {
          if (!activeCounters_[i].Equals(other.activeCounters_[i])) {
            return false;
          }
        }
      }
      if (triggeredCounters_ != other.triggeredCounters_) {
        if (triggeredCounters_.Count != other.triggeredCounters_.Count) {
          return false;
        }
        for (int i = 0; i < triggeredCounters_.Count; i++) {
          if (triggeredCounters_[i] != other.triggeredCounters_[i]) {
            return false;
          }
        }
      }
      return true;
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CounterValue : pb::GeneratedMessageLite<CounterValue> {
        /// <summary>
        /// Id and value are both 0.
        /// </summary>
        private static readonly CounterValue defaultInstance = new CounterValue(0, 0);
        
        private readonly int id_;
        private readonly int value_;
        
        private CounterValue() {}
        public CounterValue(
          int _id,
          int _value) {
          id_ = _id;
          value_ = _value;
        }
        /// <summary>
        /// Tags 8 and 16 are fields 1 and 2 as varints; a field absent from the input keeps 0.
        /// </summary>
        public CounterValue(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            case 8: {
              input.ReadInt32(out id_);
              break;
            }
            case 16: {
              input.ReadInt32(out value_);
              break;
            }
          }
          }
          
          input.CheckLastTagZero();
        }
        static CounterValue() {
          object.ReferenceEquals(Proto.Unit.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CounterValue(input, extensionRegistry);
        }
        public static CounterValue DefaultInstance {
          get {return defaultInstance;}
        }
        
        public override CounterValue DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int Id {
          get { return id_; }
        }
        
        public int Value {
          get { return value_; }
        }
        
        /// <summary>
        /// Both fields are written even when 0, unlike the outer message, which skips empty lists.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteInt32(1, id_);
          output.WriteInt32(2, value_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// ComputeInt32Size counts the tag byte together with the varint. Id 1 and value 300 take 2
        /// + 3 = 5 bytes, and a negative int takes 10 varint bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, value_);
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          CounterValue 
          other = obj as CounterValue;
          if (other == null) {
            return false;
          }
          if (id_ != other.id_) {
            return false;
          }
          if (value_ != other.value_) {
            return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("id", true, id_, writer);
          PrintField("value", true, value_, writer);
        }
      }
      
    }
    #endregion
    
    /// <summary>
    /// Prints both lists under their field names for text output.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("activeCounters", activeCounters_, writer);
      PrintField("triggeredCounters", triggeredCounters_, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
