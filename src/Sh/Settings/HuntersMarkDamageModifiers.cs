/*
 * Holds two ValueModifier messages, Source and Others, as an immutable protocol buffer message. It
 * is built either directly from two values or by reading fields 1 and 2 from a coded stream. The
 * stream constructor sets the readonly fields once. After that, WriteTo, SerializedSize and Equals
 * all treat a null field as absent, so the shared default instance, with both fields null,
 * serializes to zero bytes. Unknown fields met while parsing are handed to ParseUnknownField
 * rather than stored here.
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
  public sealed class HuntersMarkDamageModifiers : pb::GeneratedMessageLite<HuntersMarkDamageModifiers> {
    private static readonly HuntersMarkDamageModifiers defaultInstance;

    private readonly Sh.Settings.ValueModifier source_;
    private readonly Sh.Settings.ValueModifier others_;

    private HuntersMarkDamageModifiers() { }

    /// <summary>
    /// Either argument may be null; a null field is skipped on write and left out of the size
    /// count.
    /// </summary>
    public HuntersMarkDamageModifiers(Sh.Settings.ValueModifier _source, Sh.Settings.ValueModifier _others) {
      source_ = _source;
      others_ = _others;
    }
    public HuntersMarkDamageModifiers(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads tags until the stream ends; if a field tag appears twice, the later message replaces
      // the earlier one.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Tag 0 is never a valid field key, so parsing stops with an error.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was read as a group, so parsing stops here and
            // the caller carries on.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 with wire type 2, since (1 << 3) | 2 = 10: a length-delimited nested
          // message.
          case 10: {
            source_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 18 is field 2 with wire type 2, since (2 << 3) | 2 = 18.
          case 18: {
            others_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static HuntersMarkDamageModifiers() {
      defaultInstance = new HuntersMarkDamageModifiers(null, null);
      // Reading Abilities.Descriptor forces that type's static initialization; the result of the
      // comparison is discarded.
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new HuntersMarkDamageModifiers(input, extensionRegistry);
    }
    
    public static HuntersMarkDamageModifiers DefaultInstance {
      get { return defaultInstance; }
    }

    public override HuntersMarkDamageModifiers DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.ValueModifier Source {
      get { return source_; }
    }
    public global::Sh.Settings.ValueModifier Others {
      get { return others_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (source_ != null) {
        output.WriteMessage(1, source_);
      }
      if (others_ != null) {
        output.WriteMessage(2, others_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (source_ != null) {
        // Each present field adds its tag, length prefix and body bytes; with both fields null the
        // total is 0.
        size += pb::CodedOutputStream.ComputeMessageSize(1, source_);
      }
      if (others_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, others_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
	  return hash;
    }
    
    public override bool Equals(object obj) {
      HuntersMarkDamageModifiers other = obj as HuntersMarkDamageModifiers;
      if (other == null) {
        return false;
      }
      // Two fields match when both are null, or when the non-null one is equal to the other by
      // ValueModifier.Equals.
      if (source_ == null) { if (other.source_ != null) return false; }
      else if (!source_.Equals(other.source_)) return false;
      if (others_ == null) { if (other.others_ != null) return false; }
      else if (!others_.Equals(other.others_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("source", true, source_, writer);
      PrintField("others", true, others_, writer);
    }
  }

  #endregion
  
}

#endregion Designer generated code
