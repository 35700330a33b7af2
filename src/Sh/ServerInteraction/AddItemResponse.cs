/*
 * Holds an immutable list of ItemEntry messages and converts it to and from the protocol buffer
 * wire format as field 1. There are two ways to build one. The list constructor wraps the caller's
 * list as read-only. The stream constructor reads tags until the input ends. The Cmd field is
 * typed as an extension of BaseResponse, with field number 232. WriteTo and CalcSerializedSize
 * must agree on what they emit, so a change to one needs the same change in the other.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AddItemResponse : global::Google.ProtocolBuffers.GeneratedMessageLite<AddItemResponse> {
    /// <summary>
    /// Shared empty message: passing null makes the constructor store the cached empty collection,
    /// so DefaultInstance reports an empty ItemList.
    /// </summary>
    private static readonly AddItemResponse defaultInstance = new AddItemResponse((global::System.Collections.Generic.IList<global::Sh.Settings.ItemEntry>)null);
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ItemEntry> item_;
    
    public const int CmdFieldNumber = 232;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AddItemResponse> Cmd = null;
    
    static AddItemResponse() {
      // Reading a static member of LocationResponses runs that class's type initializer before
      // this type is first used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    public AddItemResponse(global::System.Collections.Generic.IList<global::Sh.Settings.ItemEntry> _item) {
      if (_item != null) {
        // ReadOnlyCollection wraps the given list rather than copying it, so later changes the
        // caller makes to that list show through ItemList.
        item_ = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ItemEntry>(_item);
      } else {
        item_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.ItemEntry>();
      }
    }
    
    public AddItemResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // C# matches case labels by value, so the default block handles every tag not listed, even
        // though it sits before case 10.
        switch(tag) {
          case 0: {
            // Tag 0 is never a valid field key, so the stream is rejected here.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields this message does not know are handed to the base class instead of stopping
            // the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), the length-delimited form used for
            // embedded messages.
            item_ = input.ReadMessageArray<global::Sh.Settings.ItemEntry>(tag, global::Sh.Settings.ItemEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // If field 1 never appeared, the list is set to the cached empty collection so ItemList and
      // ItemNullOrEmpty do not meet null.
      if (item_ == null) {
        item_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.ItemEntry>();
      }
      input.CheckLastTagZero();
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AddItemResponse(input, extensionRegistry);
    }
    
    public static AddItemResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AddItemResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool ItemNullOrEmpty {
      // True when the list has zero entries; it reads Count directly, so it relies on a
      // constructor having set the field.
      get { return item_.Count == 0;}
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ItemEntry> ItemList {
      get { return item_; }
    }
    
    #region Serialization
    #region SerializeTo
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (item_ != null && item_.Count > 0) {
        // An empty list writes no bytes, matching CalcSerializedSize, which adds nothing for it.
        output.WriteMessageArray(1, item_);
      }
    }
    #endregion
    
    #region Size calculators
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (item_ != null) {
        foreach (global::Sh.Settings.ItemEntry element in item_) {
          // ComputeMessageSize counts each entry's field-1 tag, length prefix and body; the sum is
          // recomputed on every SerializedSize read.
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    #endregion
    
    #endregion
    
    public override int GetHashCode() {
      // Every instance hashes to 0, which keeps it consistent with Equals at the cost of putting
      // all instances in one hash bucket.
      return 0;
    }
    public override bool Equals(object obj) {
      AddItemResponse other = obj as AddItemResponse;
      if (other == null) {
        return false;
      }
      // Identical collection references skip the loop; otherwise entries must match in count and
      // in position, so the same items in a different order are unequal.
      if(!object.ReferenceEquals(item_, other.item_)) {
        if (item_.Count != other.item_.Count) {
          return false;
        }
        for (int ix=0; ix < item_.Count; ix++) {
          if (!item_[ix].Equals(other.item_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("item", item_, writer);
    }
  }
  
}
