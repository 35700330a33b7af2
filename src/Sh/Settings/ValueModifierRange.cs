/*
 * Pairs two ValueModifier messages as Min and Max in an immutable protocol buffer message. It is
 * created either from two given values or by parsing fields 1 and 2 from a coded stream. Once
 * constructed, the readonly fields do not change, and WriteTo, CalcSerializedSize and Equals treat
 * a null one as absent. The default instance has both fields null, so it writes no bytes and
 * reports a size of 0. Nothing here compares Min with Max, so either order is accepted.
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
  public sealed class ValueModifierRange : pb::GeneratedMessageLite<ValueModifierRange> {
    private static readonly ValueModifierRange defaultInstance;

    private readonly Sh.Settings.ValueModifier min_;
    private readonly Sh.Settings.ValueModifier max_;

    private ValueModifierRange() { }

    /// <summary>
    /// Null is allowed for either bound, and that field is then left out of the output.
    /// </summary>
    public ValueModifierRange(Sh.Settings.ValueModifier _min, Sh.Settings.ValueModifier _max) {
      min_ = _min;
      max_ = _max;
    }
    public ValueModifierRange(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // The loop ends when ReadTag reports no more data; a repeated tag overwrites the earlier
      // value.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // Returning on an end-group tag hands control back to the parser of the enclosing
            // group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields other than 1 and 2 are passed to ParseUnknownField instead of being kept in
            // min_ or max_.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 10 = (1 << 3) | 2, which is field 1, length-delimited.
          case 10: {
            min_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          // 18 = (2 << 3) | 2, which is field 2, length-delimited.
          case 18: {
            max_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static ValueModifierRange() {
      // The default instance is built with both bounds null, matching an empty encoded message.
      defaultInstance = new ValueModifierRange(null, null);
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ValueModifierRange(input, extensionRegistry);
    }
    
    public static ValueModifierRange DefaultInstance {
      get { return defaultInstance; }
    }

    public override ValueModifierRange DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.ValueModifier Min {
      get { return min_; }
    }
    public global::Sh.Settings.ValueModifier Max {
      get { return max_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (min_ != null) {
        // Field numbers here must match those in CalcSerializedSize and in the parsing switch, or
        // the computed size and the bytes read back would disagree with what is written.
        output.WriteMessage(1, min_);
      }
      if (max_ != null) {
        output.WriteMessage(2, max_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (min_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, min_);
      }
      if (max_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, max_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
	  return hash;
    }
    
    public override bool Equals(object obj) {
      ValueModifierRange other = obj as ValueModifierRange;
      if (other == null) {
        return false;
      }
      // A null bound equals only a null bound; otherwise ValueModifier.Equals decides.
      if (min_ == null) { if (other.min_ != null) return false; }
      else if (!min_.Equals(other.min_)) return false;
      if (max_ == null) { if (other.max_ != null) return false; }
      else if (!max_.Equals(other.max_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("min", true, min_, writer);
      PrintField("max", true, max_, writer);
    }
  }

  #endregion
  
}

#endregion Designer generated code
