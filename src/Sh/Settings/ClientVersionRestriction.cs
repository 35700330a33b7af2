/*
 * Holds a list of version strings as an immutable protocol-buffer message that attaches to
 * Restriction as extension field 127. Instances come from the list constructor or from the
 * stream-parsing constructor, which Create calls. Both paths that finish normally leave versions_
 * non-null, so the properties, size calculation and equality read Count directly. WriteTo and
 * SerializedSize both rely on CalcSerializedSize, and an empty list serializes to zero bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClientVersionRestriction : pbc::GeneratedMessageLite<ClientVersionRestriction> {
    /// <summary>
    /// Built with a null list, so the default instance carries an empty versions collection.
    /// </summary>
    private static readonly ClientVersionRestriction defaultInstance = new ClientVersionRestriction((scg::IList<string>)null);
    public const int ExtFieldNumber = 127;
    public static pbc::GeneratedExtensionLite<Restriction, ClientVersionRestriction> Ext;
    
      private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<string> versions_;

          /// <summary>
          /// ReadOnlyCollection wraps the given list without copying it, so later changes to
          /// _versions stay visible through this message; null maps to an empty collection.
          /// </summary>
          public ClientVersionRestriction(scg::IList<string> _versions = null) {
        versions_ = _versions == null ? pbc::ReadOnlyCollectionsCache.Get<string>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<string>(_versions);
      }

    public ClientVersionRestriction(pbc::ICodedInputStream input, pbc::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads tags until the input is exhausted; tag 10 is field 1 with wire type 2 (1 << 3 | 2),
      // the length-delimited string field, and every other nonzero tag goes to ParseUnknownField.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early when it is being read as a group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            versions_ = input.ReadStringArray(tag);
            break;
          }
        }
      }
      // Input without field 1 leaves versions_ null, so an empty collection is substituted.
      if (versions_ == null) {
        versions_ = pbc::ReadOnlyCollectionsCache.Get<string>();
      }
  input.CheckLastTagZero();
}
    #region Static variables
    static ClientVersionRestriction () {
      // Reading the descriptor forces static initialization of Sh.Settings.Proto.Restriction
      // before this class is first used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }
    #endregion
    
    public override pbc::IMessageLite Create(pbc::ICodedInputStream input, pbc::ExtensionRegistry extensionRegistry) {
      return new ClientVersionRestriction(input, extensionRegistry);
    }
    
    public static ClientVersionRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClientVersionRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Properties
    public bool VersionsNullOrEmpty {
      get { return versions_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<string> VersionsList {
      get { return versions_; }
    }
    #endregion
    #region Methods
    public override void WriteTo(pbc::ICodedOutputStream output) {
      CalcSerializedSize();
      if (versions_ != null && versions_.Count > 0) {
        output.WriteStringArray(1, versions_);
      }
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
        int dataSize = 0;
        // Each string costs its length prefix plus its UTF-8 bytes, and each element also needs
        // its own one-byte tag 10; for versions "1.0" and "2.5" that is 2 × 4 data bytes plus 2
        // tag bytes, 10 in total.
        foreach (string element in VersionsList) {
          dataSize += pbc::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * versions_.Count;
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      var other = obj as ClientVersionRestriction;
      if (other == null)
      {
        return false;
      }
      // Sharing the same collection instance counts as equal without comparing elements; otherwise
      // strings are compared by value, in order.
      if (versions_ != other.versions_)
      {
        if (versions_.Count != other.versions_.Count) return false;
        for (int i = 0; i < versions_.Count; i++) if (versions_[i] != other.versions_[i]) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
    PrintField<string>("versions", (scg::IEnumerable<string>)versions_, writer);
    }
  #endregion
  }
  #endregion
}
#endregion
