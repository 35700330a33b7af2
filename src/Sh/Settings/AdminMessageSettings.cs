/*
 * Immutable protocol buffer message holding two integers, readNotClaimRewardSaveInterval_ in field
 * 2 and readAndClaimRewardSaveInterval_ in field 3, with no presence flags. It is built from
 * values or parsed from a coded input stream, and WriteTo and CalcSerializedSize always emit both
 * fields, so zeros are written too.
 */
using pb = global::Google.ProtocolBuffers;
#region Designer generated code
namespace Sh.Settings {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class AdminMessageSettings : pb::GeneratedMessageLite<AdminMessageSettings> {
    private static readonly AdminMessageSettings defaultInstance;
    private readonly int readNotClaimRewardSaveInterval_;
    private readonly int readAndClaimRewardSaveInterval_;
    private AdminMessageSettings() {
    }
    
    /// <summary>
    /// Both values are stored as given; no range is checked, so negative or zero intervals are
    /// accepted.
    /// </summary>
    public AdminMessageSettings(int _readNotClaimRewardSaveInterval, int _readAndClaimRewardSaveInterval) {
      readNotClaimRewardSaveInterval_ = _readNotClaimRewardSaveInterval;
      readAndClaimRewardSaveInterval_ = _readAndClaimRewardSaveInterval;
    }
    
    /// <summary>
    /// Reads tags until the input ends; tag 16 is field 2 and tag 24 is field 3, both varints, and
    /// other tags go to ParseUnknownField.
    /// </summary>
    public AdminMessageSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0: {
            // A zero tag is invalid in the wire format, so parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message, so parsing returns early.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 16: {
            input.ReadInt32(out readNotClaimRewardSaveInterval_);
            break;
          }
          case 24: {
            input.ReadInt32(out readAndClaimRewardSaveInterval_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static AdminMessageSettings() {
      // The shared default instance holds zero for both intervals.
      defaultInstance = new AdminMessageSettings(0, 0);
      // Touching Descriptor runs the static constructor of Proto.AdminMessageSettings before any
      // use; the result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.AdminMessageSettings.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.AdminMessageSettings(input, extensionRegistry);
    }
    
    #region Static Methods
    
    public static AdminMessageSettings DefaultInstance { get { return defaultInstance; } }
    
    public override AdminMessageSettings DefaultInstanceForType { get { return DefaultInstance; } }
    #endregion
    
    public int ReadNotClaimRewardSaveInterval {
      get { return readNotClaimRewardSaveInterval_; }
    }
    
    public int ReadAndClaimRewardSaveInterval {
      get { return readAndClaimRewardSaveInterval_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(2, readNotClaimRewardSaveInterval_);
      output.WriteInt32(3, readAndClaimRewardSaveInterval_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Two tagged int32 fields: for values 10 and 20 each costs one tag byte plus one value byte, 4
    /// bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(2, readNotClaimRewardSaveInterval_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, readAndClaimRewardSaveInterval_);
      return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance, so it stays consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
        return 0;
    }
    
    public override bool Equals(object obj) {
        AdminMessageSettings other = obj as AdminMessageSettings;
        if (other == null) return false;
        if (readNotClaimRewardSaveInterval_ != other.readNotClaimRewardSaveInterval_) return false;
        if (readAndClaimRewardSaveInterval_ != other.readAndClaimRewardSaveInterval_) return false;
        return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("readNotClaimRewardSaveInterval", true, readNotClaimRewardSaveInterval_, writer);
      PrintField("readAndClaimRewardSaveInterval", true, readAndClaimRewardSaveInterval_, writer);
    }
  }
  
}

#endregion Designer generated code
