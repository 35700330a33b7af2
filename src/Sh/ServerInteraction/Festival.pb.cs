/*
 * Defines read-only protocol buffer messages for festival data using the lite runtime. A static
 * class registers seven message extensions on FestivalContentState, and FestivalEntry holds a
 * festival id, two int times and a list of content states. FestivalEntry is built in one of two
 * ways: from values passed to its public constructor, or by reading a coded stream tag by tag.
 * Either way, it writes its fields back in field-number order. Its size, equality and text output
 * all walk the same four fields.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Festival {
    #region Extensions
    internal static readonly object Descriptor;
    /// <summary>
    /// Sets the static Ext field of each of the seven extension classes. The message classes'
    /// static constructors touch Descriptor so that this code runs before any of those Ext fields
    /// is read.
    /// </summary>
    static Festival() {
      Descriptor = null;
      // Each extension extends FestivalContentState under its own field number, 101 to 107, and
      // carries a whole message. The extension's default instance is returned when the field is
      // absent.
      FestivalShopContentState.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState,global::Sh.ServerInteraction.FestivalShopContentState>("Sh.ServerInteraction.FestivalShopContentState.ext",global::Sh.ServerInteraction.FestivalContentState.DefaultInstance,null,FestivalShopContentState.DefaultInstance,null,101,global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      FestivalCommanderPathState.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState,global::Sh.ServerInteraction.FestivalCommanderPathState>("Sh.ServerInteraction.FestivalCommanderPathState.ext",global::Sh.ServerInteraction.FestivalContentState.DefaultInstance,null,FestivalCommanderPathState.DefaultInstance,null,102,global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      FestivalTopState.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState,global::Sh.ServerInteraction.FestivalTopState>("Sh.ServerInteraction.FestivalTopState.ext",global::Sh.ServerInteraction.FestivalContentState.DefaultInstance,null,FestivalTopState.DefaultInstance,null,103,global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      FestivalAdsState.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState,global::Sh.ServerInteraction.FestivalAdsState>("Sh.ServerInteraction.FestivalAdsState.ext",global::Sh.ServerInteraction.FestivalContentState.DefaultInstance,null,FestivalAdsState.DefaultInstance,null,104,global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      FestivalCollectionsState.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState,global::Sh.ServerInteraction.FestivalCollectionsState>("Sh.ServerInteraction.FestivalCollectionsState.ext",global::Sh.ServerInteraction.FestivalContentState.DefaultInstance,null,FestivalCollectionsState.DefaultInstance,null,105,global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      FestivalTravelZoneState.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState,global::Sh.ServerInteraction.FestivalTravelZoneState>("Sh.ServerInteraction.FestivalTravelZoneState.ext",global::Sh.ServerInteraction.FestivalContentState.DefaultInstance,null,FestivalTravelZoneState.DefaultInstance,null,106,global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      FestivalGlobalProgressState.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState,global::Sh.ServerInteraction.FestivalGlobalProgressState>("Sh.ServerInteraction.FestivalGlobalProgressState.ext",global::Sh.ServerInteraction.FestivalContentState.DefaultInstance,null,FestivalGlobalProgressState.DefaultInstance,null,107,global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    #endregion
    /// <summary>
    /// Adds all seven extensions to the registry. A registry passed to the parsing constructors can
    /// then turn fields 101–107 of a FestivalContentState into typed messages instead of unknown
    /// fields.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.FestivalShopContentState.Ext);
      registry.Add(global::Sh.ServerInteraction.FestivalCommanderPathState.Ext);
      registry.Add(global::Sh.ServerInteraction.FestivalTopState.Ext);
      registry.Add(global::Sh.ServerInteraction.FestivalAdsState.Ext);
      registry.Add(global::Sh.ServerInteraction.FestivalCollectionsState.Ext);
      registry.Add(global::Sh.ServerInteraction.FestivalTravelZoneState.Ext);
      registry.Add(global::Sh.ServerInteraction.FestivalGlobalProgressState.Ext);
    }
  }
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalEntry : pb::GeneratedMessageLite<FestivalEntry> {
    /// <summary>
    /// Starts the list as the shared empty read-only collection, so ContentStatesNullOrEmpty and
    /// the size and write loops never meet a null list.
    /// </summary>
    private FestivalEntry() {
      contentStates_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalContentState>();
    }
    public FestivalEntry(int _festivalId, int _startTime, int _endTime, scg::IList<global::Sh.ServerInteraction.FestivalContentState> _contentStates) {
      festivalId_ = _festivalId;
      startTime_ = _startTime;
      endTime_ = _endTime;
      // ReadOnlyCollection wraps the passed list rather than copying it, so later changes to that
      // list show through this message. A null list becomes the shared empty collection.
      contentStates_ = _contentStates == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalContentState>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.FestivalContentState>(_contentStates);
    }
    public FestivalEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag is the field number shifted left by three, OR'd with the wire type. For example,
      // 8 is field 1 as a varint and 34 is field 4 length-delimited (4 << 3 | 2).
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            // A tag of zero is never valid in the wire format, so the input is rejected.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadInt32(out festivalId_);
            break;
          case 16:
            input.ReadInt32(out startTime_);
            break;
          case 24:
            input.ReadInt32(out endTime_);
            break;
          case 34:
            contentStates_ = input.ReadMessageArray<global::Sh.ServerInteraction.FestivalContentState>(tag, global::Sh.ServerInteraction.FestivalContentState.DefaultInstance, extensionRegistry);
            break;
          default:
            // An end-group tag closes this message when it is nested as a group, so parsing stops
            // and the caller continues with the outer message.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unrecognised fields are handed to the base class instead of failing the parse, so
            // newer senders can add fields.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      // Field 4 may never appear in the stream; an absent list becomes empty rather than null.
      if (contentStates_ == null) {
        contentStates_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalContentState>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Zeros and an empty list: the value that parsing an empty stream yields.
    /// </summary>
    private static readonly FestivalEntry defaultInstance = new FestivalEntry(0, 0, 0, null);
    static FestivalEntry() {
      // The comparison itself does nothing. Reading a static field of Festival forces its static
      // constructor to run, so the Ext fields are set before this type is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FestivalEntry(input, extensionRegistry);
    }
    public static FestivalEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override FestivalEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int festivalId_;
    public int FestivalId {
      get { return festivalId_; }
    }
    
    private readonly int startTime_;
    public int StartTime {
      get { return startTime_; }
    }
    
    private readonly int endTime_;
    public int EndTime {
      get { return endTime_; }
    }
    
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.FestivalContentState> contentStates_;
    public bool ContentStatesNullOrEmpty {
      get { return contentStates_.Count == 0; }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.FestivalContentState> ContentStatesList {
      get { return contentStates_; }
    }
    
    
    
    /// <summary>
    /// Fields 1–3 are written even when zero, while the list is written only when it has elements.
    /// A zero field therefore still costs two bytes on the wire.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      
      output.WriteInt32(1, festivalId_);
      output.WriteInt32(2, startTime_);
      output.WriteInt32(3, endTime_);
      if (contentStates_ != null && contentStates_.Count > 0) {
        output.WriteMessageArray(4, contentStates_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Must match what WriteTo emits. Worked example: festivalId 5 costs one tag byte plus one
    /// value byte, which is 2. A negative int32 takes a ten-byte varint, so -1 costs 11. Each
    /// content state adds a tag, a length prefix and its own size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, festivalId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, startTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, endTime_);
      if (contentStates_ != null) foreach (FestivalContentState element in contentStates_) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      return size;
    }
    /// <summary>
    /// Every instance returns the same value, which never contradicts Equals; hash-based
    /// collections then rely on Equals to tell entries apart.
    /// </summary>
    public override int GetHashCode() {
    return 0;
    }
    public override bool Equals(object obj) {
      FestivalEntry other = obj as FestivalEntry;
      if (other == null) return false;
      if (festivalId_ != other.festivalId_) return false;
      if (startTime_ != other.startTime_) return false;
      if (endTime_ != other.endTime_) return false;
      // Skips the element loop when both messages share the same collection object, such as the
      // cached empty one. Otherwise it compares counts first, then each pair in order.
      if (contentStates_ != other.contentStates_) {
        if(contentStates_.Count != other.contentStates_.Count) return false;
        for(int ix=0; ix < contentStates_.Count; ix++) {
          if(!contentStates_[ix].Equals(other.contentStates_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("festivalId", true, festivalId_, writer);
      PrintField("startTime", true, startTime_, writer);
      PrintField("endTime", true, endTime_, writer);
      PrintField("contentStates", contentStates_, writer);
    }
    }

    #endregion
}
#endregion Designer generated code
