/*
 * Holds one premium feature description as a lite protocol buffer message with two strings,
 * FeatureIcon and FeatureLid, carried as fields 2 and 3; no field 1 is read or written. The stream
 * constructor reads both strings by tag and skips unknown fields. WriteTo and CalcSerializedSize
 * emit and measure both strings in the same order. PremiumAccount decodes lists of these, passing
 * DefaultInstance as the element template.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PremiumFeatureDescription : pb::GeneratedMessageLite<PremiumFeatureDescription> {
    #region Static Fields
    private static readonly PremiumFeatureDescription defaultInstance;
    #endregion
    #region Fields
    private readonly string featureIcon_;
    private readonly string featureLid_;
    #endregion
    #region Constructors
    private PremiumFeatureDescription() {
    }
    /// <summary>
    /// Stores both strings as given; null is kept as null.
    /// </summary>
    public PremiumFeatureDescription(
        string _featureIcon,
        string _featureLid) {
      featureIcon_ = _featureIcon;
      featureLid_ = _featureLid;
    }
    /// <summary>
    /// Decodes tags until the stream ends or an end-group tag closes a nested group; fields that
    /// are missing stay null.
    /// </summary>
    public PremiumFeatureDescription(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never a valid key and aborts parsing.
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
          // 18 = (2 << 3) | 2, the length-delimited string for field 2; 26 below is the same wire
          // type for field 3.
          case 18: {
            input.ReadString(out featureIcon_);
            break;
          }
          case 26: {
            input.ReadString(out featureLid_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static PremiumFeatureDescription() {
      // The default instance carries null for both strings.
      defaultInstance = new PremiumFeatureDescription(null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.PremiumAccount.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PremiumFeatureDescription(input, extensionRegistry);
    }
    #endregion
    
    #region Properties
    public static PremiumFeatureDescription DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PremiumFeatureDescription DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string FeatureIcon {
      get { return featureIcon_; }
    }
    
    public string FeatureLid {
      get { return featureLid_; }
    }
    #endregion
    
    #region Methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
        // Both strings are written unconditionally in field order 2, then 3, with no empty-value
        // check.
        output.WriteString(2, featureIcon_);
        output.WriteString(3, featureLid_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
        // Each string adds a tag byte, a varint length prefix and its bytes.
        size += pb::CodedOutputStream.ComputeStringSize(2, featureIcon_);
        size += pb::CodedOutputStream.ComputeStringSize(3, featureLid_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      PremiumFeatureDescription other = obj as PremiumFeatureDescription;
      if (!(other is PremiumFeatureDescription)) {
        return false;
      }
      // The string operators compare by value, so two null strings count as equal and a null
      // string differs from an empty one.
      if (featureIcon_ != other.featureIcon_) return false;
      if (featureLid_ != other.featureLid_) return false;
      return true;
    }
    
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        // Prints both fields under their proto names in field-number order.
        PrintField("featureIcon", true, featureIcon_, writer);
        PrintField("featureLid", true, featureLid_, writer);
      }
    #endregion
    
  }
  #endregion
}
