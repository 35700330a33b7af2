/*
 * Defines an immutable lite protocol buffer message that carries one integer, targetPotentialId,
 * in field 3, exposed as extension 106 of Offer through Ext. Parsing, writing, size calculation
 * and equality all deal with that single field. Any other field read from the stream goes to
 * ParseUnknownField.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UpgradeSettlerPotentialOffer : global::Google.ProtocolBuffers.GeneratedMessageLite<UpgradeSettlerPotentialOffer> {
    /// <summary>
    /// The default instance has targetPotentialId 0, which still serializes to 2 bytes because the
    /// field is always written.
    /// </summary>
    private static readonly UpgradeSettlerPotentialOffer defaultInstance = new UpgradeSettlerPotentialOffer(0);
    
    private readonly int targetPotentialId_;
    public const int ExtFieldNumber = 106;
    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Offer, global::Sh.Settings.UpgradeSettlerPotentialOffer> Ext;
    private UpgradeSettlerPotentialOffer() { }
    public UpgradeSettlerPotentialOffer(
      int _targetPotentialId
      ) {
      targetPotentialId_ = _targetPotentialId;
    }
    public UpgradeSettlerPotentialOffer(
        pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry)
        : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Only tag 24, field 3 as a varint, is recognised. A value sent as field 1 (tag 8) is
        // never stored in targetPotentialId_, which stays 0.
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it was read as a group, so parsing stops
            // here.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 24: {
            input.ReadInt32(out targetPotentialId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static UpgradeSettlerPotentialOffer() {
      // Reading Offer.Descriptor forces that type's static initialization to run first. Ext is not
      // assigned in this class.
      object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UpgradeSettlerPotentialOffer(input, extensionRegistry);
    }
    public static UpgradeSettlerPotentialOffer DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UpgradeSettlerPotentialOffer DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int TargetPotentialId {
      get { return targetPotentialId_; }
    }
    #region Lite runtime methods
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Written under field number 3 to match the tag 24 that the parsing constructor reads.
      // Changing one without the other breaks round trips.
      output.WriteInt32(3, targetPotentialId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // Example: targetPotentialId 127 takes 2 bytes and 128 takes 3, because a varint carries
      // seven bits per byte.
      size += pb::CodedOutputStream.ComputeInt32Size(3, targetPotentialId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      UpgradeSettlerPotentialOffer other = obj as UpgradeSettlerPotentialOffer;
      if (other == null) return false;
      
      // Equality depends only on targetPotentialId, matching the single field that is serialized.
      if (targetPotentialId_ != other.targetPotentialId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("targetPotentialId", true, targetPotentialId_, writer);
    }
    #endregion
    
  }
  
}
