/*
 * Defines two immutable protobuf-lite messages: PlayerBackSettings carries a read-only list of
 * PlayerBackGroup entries under field 3, and each PlayerBackGroup carries an int id under field 1
 * and an optional NewsMessage under field 6. Each message is built either from values or by
 * reading tags from an ICodedInputStream until the input runs out or an end-group tag appears.
 * CalcSerializedSize and WriteTo use the same field numbers and conditions. Both static
 * constructors read PlayerBack.Descriptor, so the holder class initializes before either message
 * is used.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PlayerBack {
  
    internal static readonly object Descriptor = null;
    static PlayerBack() {
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
  #endregion
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayerBackSettings : pb::GeneratedMessageLite<PlayerBackSettings> {
    /// <summary>
    /// Built by the value constructor with a null list, so its groups come from
    /// ReadOnlyCollectionsCache. DefaultInstance and DefaultInstanceForType both return this one
    /// object.
    /// </summary>
    private static readonly PlayerBackSettings defaultInstance = new PlayerBackSettings(null);
    
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.PlayerBackGroup> groups_;
    static PlayerBackSettings() {
      // Reading the holder's static field makes its static constructor run before this type is
      // used. The comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.PlayerBack.Descriptor, null);
    }
    
    public PlayerBackSettings(scg::IList<global::Sh.Settings.PlayerBackGroup> _groups) {
      // ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
      // list show through this message. A null list is replaced by the cache's collection.
      groups_ = _groups == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PlayerBackGroup>() : new sco::ReadOnlyCollection<global::Sh.Settings.PlayerBackGroup>(_groups);
    }
    
    public PlayerBackSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads tags until none remain. A zero tag is rejected as malformed, and an end-group tag
      // returns at once, leaving the rest of the stream to the caller.
      while (input.ReadTag(out tag)) {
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
          // 26 is field 3 with wire type 2 (3 << 3 | 2), the length-delimited form that WriteTo
          // uses for the same field. The array read is assigned, so it replaces any groups read
          // before it.
          case 26: {
            groups_ = input.ReadMessageArray<global::Sh.Settings.PlayerBackGroup>(tag, Sh.Settings.PlayerBackGroup.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Reached only when the loop ends without an end-group tag. If no field-3 tag was seen, the
      // field is still null here and gets the cache's collection.
      if (groups_ == null) {
        groups_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PlayerBackGroup>();
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PlayerBackSettings(input, extensionRegistry);
    }
    public static PlayerBackSettings DefaultInstance {
      get { return defaultInstance; }
    }
    public override PlayerBackSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool GroupsNullOrEmpty {
      get { return groups_.Count == 0; }
    }
    
    public sco::ReadOnlyCollection<global::Sh.Settings.PlayerBackGroup> GroupsList {
      get { return groups_; }
    }
    
    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (groups_ != null) {
        foreach(global::Sh.Settings.PlayerBackGroup element in groups_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance, which keeps equal messages hash-equal. Hash-based collections
    /// then tell instances apart only through Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      PlayerBackSettings other = obj as PlayerBackSettings;
      if (other == null) return false;
      // If both messages hold the same collection object, the element loop is skipped. Otherwise
      // the lists must match in length and element by element, in order.
      if (groups_ != other.groups_) {
        if(groups_.Count != other.groups_.Count) return false;
        for (int i = 0; i < groups_.Count; i++) {
          if (!groups_[i].Equals(other.groups_[i])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("groups", groups_, writer);
    }
    /// <summary>
    /// Only a non-empty list is written, so an empty list and an absent field produce the same
    /// bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (groups_ != null && groups_.Count > 0) {
        output.WriteMessageArray(3, groups_);
      }
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayerBackGroup : pb::GeneratedMessageLite<PlayerBackGroup> {
    private static readonly PlayerBackGroup defaultInstance = new PlayerBackGroup(0, null);
    private readonly int id_;
    private readonly global::Sh.Settings.NewsMessage newsMessage_;
    static PlayerBackGroup() {
      object.ReferenceEquals(global::Sh.Settings.PlayerBack.Descriptor, null);
    }
    
    private PlayerBackGroup() {}
    
    public PlayerBackGroup(int _id, global::Sh.Settings.NewsMessage _newsMessage) {
      id_ = _id;
      newsMessage_ = _newsMessage;
    }
    
    public PlayerBackGroup(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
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
          case 8: {
            // Tag 8 is field 1 as a varint (1 << 3 | 0). The readonly id_ can be filled through
            // out because this is a constructor.
            input.ReadInt32(out id_);
            break;
          }
          case 50: {
            // Tag 50 is field 6, length-delimited (6 << 3 | 2). A later occurrence replaces the
            // earlier message.
            newsMessage_ = input.ReadMessage<global::Sh.Settings.NewsMessage>(global::Sh.Settings.NewsMessage.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PlayerBackGroup(input, extensionRegistry);
    }
    public static PlayerBackGroup DefaultInstance {
      get { return defaultInstance; }
    }
    public override PlayerBackGroup DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public global::Sh.Settings.NewsMessage NewsMessage {
      get { return newsMessage_; }
    }
    
    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // Id is counted even when it is 0. For example, an id of 5 costs 2 bytes (one tag byte and
      // one value byte), before any bytes for the optional message.
      size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
      if (newsMessage_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, NewsMessage);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      PlayerBackGroup other = obj as PlayerBackGroup;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      // Both null counts as equal. When this side has a message, the check is handed to its Equals
      // with the other side's value, which may be null.
      if (newsMessage_ == null && other.newsMessage_ != null || newsMessage_ != null && !newsMessage_.Equals(other.newsMessage_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("newsMessage", true, newsMessage_, writer);
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, Id);
      if (newsMessage_ != null) {
        output.WriteMessage(6, NewsMessage);
      }
    }
  }
  
  #endregion
  
}
