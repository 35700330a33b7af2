/*
 * Defines an immutable lite protocol buffer message that carries one integer, workerNum, in field
 * 1, exposed as extension 102 of Offer through Ext. The stream constructor reads tags until the
 * stream ends or an end-group tag appears and hands unrecognised fields to ParseUnknownField.
 * WriteTo and CalcSerializedSize always emit the field, even when its value is 0.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class NextWorkerOffer : global::Google.ProtocolBuffers.GeneratedMessageLite<NextWorkerOffer> {
    /// <summary>
    /// The default instance has workerNum 0, which still encodes to 2 bytes because the field is
    /// always written.
    /// </summary>
    private static readonly NextWorkerOffer defaultInstance = new NextWorkerOffer(0);
    
    private readonly int workerNum_;
    public const int ExtFieldNumber = 102;
    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Offer, global::Sh.Settings.NextWorkerOffer> Ext;
    private NextWorkerOffer() { }
    public NextWorkerOffer(
      int _workerNum
      ) {
      workerNum_ = _workerNum;
    }
    public NextWorkerOffer(
        pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry)
        : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tag 8 is field 1 as a varint. If it appears more than once the last value is kept, and
        // if it is absent workerNum stays 0.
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
          case 8: {
            input.ReadInt32(out workerNum_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static NextWorkerOffer() {
      // Reading Offer.Descriptor forces that type's static initialization to run first. Ext is not
      // assigned in this class.
      object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new NextWorkerOffer(input, extensionRegistry);
    }
    public static NextWorkerOffer DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override NextWorkerOffer DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int WorkerNum {
      get { return workerNum_; }
    }
    #region Lite runtime methods
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, workerNum_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: workerNum 0 takes 2 bytes, 300 takes 3 (a tag byte plus two varint bytes), and any
    /// negative value takes 11 because it is encoded as a ten-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, workerNum_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      NextWorkerOffer other = obj as NextWorkerOffer;
      if (other == null) return false;
      
      // Equality depends only on workerNum, so two instances built from different streams are
      // equal when that value matches.
      if (workerNum_ != other.workerNum_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("workerNum", true, workerNum_, writer);
    }
    #endregion
    
  }
  
}
