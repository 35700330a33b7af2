/*
 * Declares a descriptor holder and two immutable protobuf lite messages for collection drops.
 * CollectionsDropSettings pairs a collection set id with a read-only list of CollectionDrop
 * messages. ClientDropSourceView carries an icon string and a caption string. Both messages are
 * built from values or parsed from a coded stream, and they write the field numbers they read.
 * Their static constructors touch CollectionsDrop.Descriptor so that the holder class is
 * initialized first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Static variables
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CollectionsDrop {
    /// <summary>
    /// Descriptor is set to null. The shown code reads it only in the message static constructors,
    /// to force this class's initialization, and RegisterAllExtensions adds nothing to the
    /// registry.
    /// </summary>
    internal static readonly object Descriptor;
    
    static CollectionsDrop() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}
#endregion Static variables
#region Messages
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectionsDropSettings : pb::GeneratedMessageLite<CollectionsDropSettings> {
    /// <summary>
    /// The default instance passes 0 and a null list; the value constructor turns the null into the
    /// ReadOnlyCollectionsCache collection.
    /// </summary>
    private static readonly CollectionsDropSettings defaultInstance = new CollectionsDropSettings(0, (scg::IList<global::Sh.Settings.CollectionDrop>)null);

    private readonly int collectionsSetId_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.CollectionDrop> dropSettings_;
    /// <summary>
    /// The parameterless constructor also takes the list from ReadOnlyCollectionsCache instead of
    /// leaving the field unassigned.
    /// </summary>
    private CollectionsDropSettings () {
      dropSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectionDrop>();
    }
    
    
    /// <summary>
    /// A non-null list is wrapped, not copied, so later edits by the caller show in
    /// DropSettingsList. Null cannot be wrapped, because ReadOnlyCollection throws
    /// ArgumentNullException on it.
    /// </summary>
    public CollectionsDropSettings (int _collectionsSetId, scg::IList<global::Sh.Settings.CollectionDrop> _dropSettings) {
      collectionsSetId_ = _collectionsSetId;
      dropSettings_ = _dropSettings == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectionDrop>() : new pbc::ReadOnlyCollection<global::Sh.Settings.CollectionDrop>(_dropSettings);
    }
    
    /// <summary>
    /// Tag 8 is field 1 as a varint. Tag 18 is field 2, length-delimited (2 &lt;&lt; 3 | 2), the
    /// encoding of the embedded CollectionDrop messages. Tag 0 is rejected, and unmatched tags go
    /// to ParseUnknownField.
    /// </summary>
    public CollectionsDropSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out collectionsSetId_);
            break;
          }
          case 18: {
            // The field takes whatever ReadMessageArray returns each time tag 18 appears, with
            // CollectionDrop.DefaultInstance as the prototype.
            dropSettings_ = input.ReadMessageArray(tag, CollectionDrop.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      

      // When field 2 never appeared, the list falls back to the ReadOnlyCollectionsCache
      // collection, because DropSettingsNullOrEmpty and Equals read Count without a null check.
      if (dropSettings_ == null) {
        dropSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectionDrop>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading CollectionsDrop.Descriptor makes that holder's static constructor run before this
    /// type is used.
    /// </summary>
    static CollectionsDropSettings() {
      object.ReferenceEquals(global::Sh.Settings.CollectionsDrop.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CollectionsDropSettings(input, extensionRegistry);
    }

    public static CollectionsDropSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override CollectionsDropSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int CollectionsSetId {
      get { return collectionsSetId_; }
    }
    
    public bool DropSettingsNullOrEmpty {
      get { return dropSettings_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.CollectionDrop> DropSettingsList {
      get { return dropSettings_; }
    }
    
    /// <summary>
    /// The set id is written even when 0. The list is written as field 2 only when it has entries,
    /// so an empty list and a missing one produce the same bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, collectionsSetId_);
      if (dropSettings_ != null && dropSettings_.Count > 0) {
        output.WriteMessageArray(2, dropSettings_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each CollectionDrop adds its own tag, length prefix and body; an element whose body is 10
    /// bytes costs 1 + 1 + 10 = 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, collectionsSetId_);
      if (dropSettings_ != null) {
      foreach (global::Sh.Settings.CollectionDrop element in dropSettings_) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      CollectionsDropSettings other = obj as CollectionsDropSettings;
      if (other == null)
        return false;
      if (collectionsSetId_ != other.collectionsSetId_) return false;
      // Once the set ids match, lists that are the same object are equal at once. Otherwise the
      // counts must match and elements are compared in order with CollectionDrop.Equals.
      if (dropSettings_ != other.dropSettings_) {
        if(dropSettings_.Count != other.dropSettings_.Count) {
          return false;
        }
        for(int ix=0; ix < dropSettings_.Count; ix++) {
          if(!dropSettings_[ix].Equals(other.dropSettings_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("collectionsSetId", true, collectionsSetId_, writer);
      PrintField("dropSettings", dropSettings_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClientDropSourceView : pb::GeneratedMessageLite<ClientDropSourceView> {
    /// <summary>
    /// Both strings start null in the default instance.
    /// </summary>
    private static readonly ClientDropSourceView defaultInstance = new ClientDropSourceView((string)null, (string)null);

    private readonly string icon_;
    private readonly string caption_;
    private ClientDropSourceView () {}
    public ClientDropSourceView (string _icon, string _caption) {
      icon_ = _icon;
      caption_ = _caption;
    }
    
    /// <summary>
    /// Tags 10 and 18 are fields 1 and 2, each a length-delimited string. A repeated tag overwrites
    /// the earlier value.
    /// </summary>
    public ClientDropSourceView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            input.ReadString(out icon_);
            break;
          }
          case 18: {
            input.ReadString(out caption_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static ClientDropSourceView() {
      object.ReferenceEquals(global::Sh.Settings.CollectionsDrop.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClientDropSourceView(input, extensionRegistry);
    }

    public static ClientDropSourceView DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClientDropSourceView DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string Icon {
      get { return icon_; }
    }
    
    public string Caption {
      get { return caption_; }
    }
    
    /// <summary>
    /// Both strings are written with no null check, and CalcSerializedSize counts the same two
    /// fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, icon_);
      output.WriteString(2, caption_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, icon_);
      size += pb::CodedOutputStream.ComputeStringSize(2, caption_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      ClientDropSourceView other = obj as ClientDropSourceView;
      if (other == null)
        return false;
      // string == compares by value, so null equals only null.
      if (icon_ != other.icon_) return false;
      if (caption_ != other.caption_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("icon", true, icon_, writer);
      PrintField("caption", true, caption_, writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
