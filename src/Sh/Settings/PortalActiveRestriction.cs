/*
 * Holds a single integer offset as an immutable protocol-buffer message attached to Restriction as
 * extension field 128. Create and the stream-parsing constructor fill offset_ from field 1, and
 * the value constructor sets it directly. WriteTo emits it on every call, so even a zero offset
 * takes two bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PortalActiveRestriction : pbc::GeneratedMessageLite<PortalActiveRestriction> {
    /// <summary>
    /// The private constructor leaves offset_ at 0 for the default instance.
    /// </summary>
    private static readonly PortalActiveRestriction defaultInstance = new PortalActiveRestriction();
    public const int ExtFieldNumber = 128;
    public static pbc::GeneratedExtensionLite<Restriction, PortalActiveRestriction> Ext;

    private PortalActiveRestriction() { }
      private readonly int offset_;
          public PortalActiveRestriction(int _offset) {
        offset_ = _offset;
      }

    public PortalActiveRestriction(pbc::ICodedInputStream input, pbc::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tag 8 is field 1 with varint wire type (1 << 3 | 0); tag 0 is rejected, and other tags are
      // passed to ParseUnknownField unless they end a group.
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
            input.ReadInt32(out this.offset_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }
    #region Static variables
    static PortalActiveRestriction () {
      // Reading the descriptor forces static initialization of Sh.Settings.Proto.Restriction
      // before this class is first used; the result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }
    #endregion
    
    public override pbc::IMessageLite Create(pbc::ICodedInputStream input, pbc::ExtensionRegistry extensionRegistry) {
      return new PortalActiveRestriction(input, extensionRegistry);
    }
    
    public static PortalActiveRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PortalActiveRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Properties
    public int Offset {
      get { return offset_; }
    }
    #endregion
    #region Methods
    public override void WriteTo(pbc::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, this.offset_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Helper method to avoid code duplication in
    /// GetSerializedSize() and WriteTo(CodedOutputStream).
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        // The size is one tag byte plus the varint: offset 100 gives 2, 300 gives 3, and -1 gives
        // 11 because negative int32 values are sign-extended to ten varint bytes.
        size += pbc::CodedOutputStream.ComputeInt32Size(1, offset_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      var other = obj as PortalActiveRestriction;
      if (other == null)
      {
        return false;
      }
      // Only the offset decides equality, so instances parsed from inputs that differ only in
      // unknown fields compare equal.
      if (this.offset_ != other.offset_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
    PrintField("offset", true, this.offset_, writer);
    }
  #endregion
  }
  #endregion
}
#endregion
