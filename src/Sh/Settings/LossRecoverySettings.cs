/*
 * Defines an immutable message with a single string field, ironSourcePlacement, stored as
 * protocol-buffer field 4. It can be built directly from a string or parsed from a coded input
 * stream, and is written back through WriteTo, with CalcSerializedSize giving the byte count.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LossRecoverySettings : pb::GeneratedMessageLite<LossRecoverySettings> {
    /// <summary>
    /// The default instance carries a null placement string.
    /// </summary>
    private static readonly LossRecoverySettings defaultInstance = new LossRecoverySettings(null);
    static LossRecoverySettings() {
      // Reading this field makes the runtime run the static constructor of
      // Sh.Settings.Proto.LossRecoverySettings before this class is used.
      object.ReferenceEquals(global::Sh.Settings.Proto.LossRecoverySettings.Descriptor, null);
    }
    
    private LossRecoverySettings() { }
    
    public LossRecoverySettings(string _ironSourcePlacement) {
      ironSourcePlacement_ = _ironSourcePlacement;
    }
    
    public LossRecoverySettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Only tag 34 = (4 << 3) | 2, field 4 as a length-delimited string, is stored; any other
        // nonzero tag is skipped, and if field 4 never appears the placement stays null.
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
          case 34: {
            input.ReadString(out ironSourcePlacement_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new LossRecoverySettings(input, extensionRegistry);
    }
    
    public static LossRecoverySettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override LossRecoverySettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    // required string ironSourcePlacement = 4;
    #region string IronSourcePlacement property
    private readonly string ironSourcePlacement_;
    public string IronSourcePlacement {
      get { return ironSourcePlacement_; }
    }
    #endregion
    
    /// <summary>
    /// Field 4 is written unconditionally, since it is the message's only field.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(4, ironSourcePlacement_);
      }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(4, ironSourcePlacement_);
      return size;
      }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Equality depends only on the placement string, compared by value.
    /// </summary>
    public override bool Equals(object obj) {
      LossRecoverySettings other = obj as LossRecoverySettings;
      if (other == null) return false;
      if (ironSourcePlacement_ != other.ironSourcePlacement_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("ironSourcePlacement", true, ironSourcePlacement_, writer);
    }
  }
  
}

#endregion Designer generated code
