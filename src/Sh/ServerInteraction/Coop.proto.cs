/*
 * Defines immutable protocol-buffer lite messages: CoopPointEntry carries two integer ids, an
 * optional completed flag and an extension area, and seven point messages declare themselves as
 * its extensions at field numbers 100 through 106. Each type parses itself in a constructor that
 * loops over wire tags and fills readonly fields, writes its fields in field-number order,
 * computes its encoded size from the same fields, and compares by value. The repeated fields are
 * exposed as ReadOnlyCollection, so an instance never changes after construction. Every static
 * constructor reads Coop.Descriptor before its type is first used.
 */
using pb = global::Google.ProtocolBuffers;
using scgo = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  /// <summary>
  /// Entry message that the point messages extend; besides its own three fields it can carry
  /// extension fields, which are parsed through the extension registry and written after field 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopPointEntry : pb::ExtendableMessageLite<CoopPointEntry> {
    private CoopPointEntry() { }
    /// <summary>
    /// Shared default built with ids 0 and a null flag, so its HasCompleted is false and it writes
    /// only fields 1 and 2.
    /// </summary>
    private static readonly CoopPointEntry defaultInstance = new CoopPointEntry(0, 0, null);
    
    private readonly int travelPointId_;
    private readonly int coopContentPointId_;
    /// <summary>
    /// Presence flag for field 3, kept apart from completed_ because false is both the unset value
    /// and a real value; WriteTo, CalcSerializedSize, Equals and PrintTo all check it before using
    /// completed_.
    /// </summary>
    private readonly bool hasCompleted;
    private readonly bool completed_;

    /// <summary>
    /// A null _completed leaves both hasCompleted and completed_ false; passing false instead sets
    /// hasCompleted, so (1, 2, false) writes field 3 while (1, 2, null) does not.
    /// </summary>
    public CoopPointEntry(int _travelPointId, int _coopContentPointId, bool? _completed) {
      travelPointId_ = _travelPointId;
      coopContentPointId_ = _coopContentPointId;
      if (_completed != null) {
        completed_ = _completed.Value;
        hasCompleted = true;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag reports the end of input; a tag is the field number shifted left
    /// three bits plus the wire type, so 8, 16 and 24 are fields 1, 2 and 3 as varints. Any other
    /// tag, including extension fields, goes to ParseUnknownField with the registry. C# matches
    /// switch labels by value, so placing default first changes nothing.
    /// </summary>
    public CoopPointEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0: {
            // Field numbers start at 1, so a zero tag cannot begin a valid field and parsing stops
            // with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was read as a group inside an enclosing message;
            // parsing returns here and leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out travelPointId_);
            break;
          }
          case 16: {
            input.ReadInt32(out coopContentPointId_);
            break;
          }
          case 24: {
            // The bool returned by ReadBool becomes the presence flag, so a field 3 seen in the
            // input sets HasCompleted even when its value is false.
            hasCompleted = input.ReadBool(out completed_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// The comparison result is discarded; the expression only reads Coop.Descriptor so that Coop's
    /// static initialization runs before this type is used.
    /// </summary>
    static CoopPointEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
    }

    /// <summary>
    /// Forwards to the parsing constructor, letting an existing instance such as DefaultInstance
    /// produce a new instance of the same type from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopPointEntry(input, extensionRegistry);
    }
    public static CoopPointEntry DefaultInstance { get { return defaultInstance; } }
    public override CoopPointEntry DefaultInstanceForType { get { return DefaultInstance; } }
    
    public int TravelPointId {
      get { return travelPointId_; }
    }
    public int CoopContentPointId {
      get { return coopContentPointId_; }
    }
    
    // optional bool completed = 3;
    public bool HasCompleted {
      get { return hasCompleted; }
    }
    public bool Completed {
      get { return completed_; }
    }
    #region ExtensibleMessageLite<CoopPointEntry> Members

    /// <summary>
    /// Fields 1 and 2 are written unconditionally, so ids of 0 still appear on the wire; field 3 is
    /// written only when present, and extension fields follow the regular ones.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<CoopPointEntry>.ExtensionWriter writer = CreateExtensionWriter(this);
      output.WriteInt32(1, travelPointId_);
      output.WriteInt32(2, coopContentPointId_);
      if (hasCompleted) {
        output.WriteBool(3, completed_);
      }
      // 536870912 is 2^29, one above the largest field number protobuf allows, so the limit covers
      // every extension number and all extensions are written here.
      writer.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Mirrors WriteTo field by field; for example ids 150 and 0 with completed true give 3 bytes
    /// (tag plus a two-byte varint), 2 bytes and 2 bytes, 7 in total before extensions.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, travelPointId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, coopContentPointId_);
      if (hasCompleted) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, completed_);
      }
      // Adds the bytes of the extension fields that WriteTo emits through the extension writer, so
      // the total matches what is written.
      size += ExtensionsSerializedSize;
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Field 3 counts only through the presence flag: (1, 2, null) and (1, 2, false) differ because
    /// one has HasCompleted set, while two entries both lacking the flag match whatever completed_
    /// holds. The base comparison then checks the remaining message state.
    /// </summary>
    public override bool Equals(object obj) {
      CoopPointEntry other = obj as CoopPointEntry;
      if (other == null) return false;
      
      if (travelPointId_ != other.travelPointId_) return false;
      
      if (coopContentPointId_ != other.coopContentPointId_) return false;
      if (hasCompleted != other.hasCompleted || (hasCompleted && !completed_.Equals(other.completed_))) return false;
      return base.Equals(other);
    }
    
    /// <summary>
    /// The true argument prints the ids even when they are 0; completed is printed only when
    /// HasCompleted is set.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("travelPointId", true, travelPointId_, writer);
      PrintField("coopContentPointId", true, coopContentPointId_, writer);
      PrintField("completed", hasCompleted, completed_, writer);
      base.PrintTo(writer);
    }
  }
  
  /// <summary>
  /// Extension of CoopPointEntry at field 100 holding one repeated MemberUnitSlots message in field
  /// 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopBattlePoint : pb::GeneratedMessageLite<CoopBattlePoint> {
    private static readonly CoopBattlePoint defaultInstance = new CoopBattlePoint(null);
    public const int ExtFieldNumber = 100;
    /// <summary>
    /// Typed to attach a CoopBattlePoint value to a CoopPointEntry under ExtFieldNumber.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, CoopBattlePoint> Ext;
    
    private readonly scgo::ReadOnlyCollection<global::Sh.ServerInteraction.MemberUnitSlots> memberSlots_;
    /// <summary>
    /// A null list becomes the collection from ReadOnlyCollectionsCache; a non-null list is wrapped
    /// by ReadOnlyCollection without copying, so later changes to the caller's list show through
    /// this message.
    /// </summary>
    public CoopBattlePoint(scg::IList<global::Sh.ServerInteraction.MemberUnitSlots> _memberSlots) {
      memberSlots_ = _memberSlots == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.MemberUnitSlots>() : new scgo::ReadOnlyCollection<global::Sh.ServerInteraction.MemberUnitSlots>(_memberSlots);
    }
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type, the form an embedded message takes;
    /// each element is parsed starting from MemberUnitSlots.DefaultInstance with the same extension
    /// registry.
    /// </summary>
    public CoopBattlePoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            memberSlots_ = input.ReadMessageArray<global::Sh.ServerInteraction.MemberUnitSlots>(tag, global::Sh.ServerInteraction.MemberUnitSlots.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
      // Input without field 1 leaves memberSlots_ unset, so it is replaced here; after either
      // constructor the field is never null, which the Count reads in MemberSlotsNullOrEmpty and
      // Equals depend on.
      if (memberSlots_ == null) { memberSlots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.MemberUnitSlots>(); }
    }

    static CoopBattlePoint() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopBattlePoint(input, extensionRegistry);
    }
    public static CoopBattlePoint DefaultInstance { get { return defaultInstance; } }
    public override CoopBattlePoint DefaultInstanceForType { get { return DefaultInstance; } }
    
    // repeated .Sh.ServerInteraction.MemberUnitSlots memberSlots = 1;
    public bool MemberSlotsNullOrEmpty {
      // Only Count is checked, since both constructors rule out null.
      get { return memberSlots_.Count == 0; }
    }
    public scgo::ReadOnlyCollection<global::Sh.ServerInteraction.MemberUnitSlots> MemberSlotsList {
      get { return memberSlots_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, matching CalcSerializedSize, which returns 0 when there are
      // no elements.
      if (memberSlots_ != null && memberSlots_.Count > 0) {
        output.WriteMessageArray(1, memberSlots_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// ComputeMessageSize counts each element's tag, its length prefix and its body, so the total
    /// is the sum over elements with nothing shared between them.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (memberSlots_ != null) {
        foreach (global::Sh.ServerInteraction.MemberUnitSlots element in memberSlots_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      CoopBattlePoint other = obj as CoopBattlePoint;
      if (other == null) return false;
      
      // Two messages sharing one collection instance are equal at once; otherwise the counts must
      // match and the elements are compared pairwise in order.
      if(memberSlots_ != other.memberSlots_) {
        if(memberSlots_.Count != other.memberSlots_.Count) return false;
        for(int ix=0; ix < memberSlots_.Count; ix++)
          if(!memberSlots_[ix].Equals(other.memberSlots_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("memberSlots", memberSlots_, writer);
    }
  }
  
  /// <summary>
  /// Extension of CoopPointEntry at field 101 holding a single integer shopId in field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopShopPoint : pb::GeneratedMessageLite<CoopShopPoint> {
    private static readonly CoopShopPoint defaultInstance = new CoopShopPoint(0);
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, CoopShopPoint> Ext;
    
    private readonly int shopId_;
    private CoopShopPoint() { }

    public CoopShopPoint(int _shopId) {
      shopId_ = _shopId;
    }

    public CoopShopPoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 8 is field 1 as a varint; if it occurs more than once, the last value read
            // stays.
            input.ReadInt32(out shopId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static CoopShopPoint() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopShopPoint(input, extensionRegistry);
    }
    public static CoopShopPoint DefaultInstance { get { return defaultInstance; } }
    public override CoopShopPoint DefaultInstanceForType { get { return DefaultInstance; } }
    
    public int ShopId {
      get { return shopId_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // shopId is written even when it is 0, so this message always takes at least 2 bytes: one
      // for the tag and one for the varint.
      output.WriteInt32(1, shopId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, shopId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      // Only shopId is compared; two instances with the same id are equal.
      CoopShopPoint other = obj as CoopShopPoint;
      if (other == null) return false;
      
      if (shopId_ != other.shopId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopId", true, shopId_, writer);
    }
  }
  
  /// <summary>
  /// Extension of CoopPointEntry at field 102 with the same layout as CoopBattlePoint, but its
  /// repeated field 1 holds MemberModifierSlots messages.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopChooseModifierPoint : pb::GeneratedMessageLite<CoopChooseModifierPoint> {
    private static readonly CoopChooseModifierPoint defaultInstance = new CoopChooseModifierPoint(null);
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, CoopChooseModifierPoint> Ext;
    
    private readonly scgo::ReadOnlyCollection<global::Sh.ServerInteraction.MemberModifierSlots> memberSlots_;
    /// <summary>
    /// A null list maps to the ReadOnlyCollectionsCache collection, a non-null list is wrapped
    /// without copying.
    /// </summary>
    public CoopChooseModifierPoint(scg::IList<global::Sh.ServerInteraction.MemberModifierSlots> _memberSlots) {
      memberSlots_ = _memberSlots == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.MemberModifierSlots>() : new scgo::ReadOnlyCollection<global::Sh.ServerInteraction.MemberModifierSlots>(_memberSlots);
    }
    public CoopChooseModifierPoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 10 is field 1 length-delimited; each element is parsed from
            // MemberModifierSlots.DefaultInstance.
            memberSlots_ = input.ReadMessageArray<global::Sh.ServerInteraction.MemberModifierSlots>(tag, global::Sh.ServerInteraction.MemberModifierSlots.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
      // Keeps memberSlots_ non-null when field 1 never appeared, which MemberSlotsNullOrEmpty and
      // Equals rely on.
      if (memberSlots_ == null) { memberSlots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.MemberModifierSlots>(); }
    }

    static CoopChooseModifierPoint() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopChooseModifierPoint(input, extensionRegistry);
    }
    public static CoopChooseModifierPoint DefaultInstance { get { return defaultInstance; } }
    public override CoopChooseModifierPoint DefaultInstanceForType { get { return DefaultInstance; } }
    
    // repeated .Sh.ServerInteraction.MemberModifierSlots memberSlots = 1;
    public bool MemberSlotsNullOrEmpty {
      get { return memberSlots_.Count == 0; }
    }
    public scgo::ReadOnlyCollection<global::Sh.ServerInteraction.MemberModifierSlots> MemberSlotsList {
      get { return memberSlots_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Nothing is written for an empty list, matching the size of 0 that CalcSerializedSize
      // returns for it.
      if (memberSlots_ != null && memberSlots_.Count > 0) {
        output.WriteMessageArray(1, memberSlots_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (memberSlots_ != null) {
        foreach (global::Sh.ServerInteraction.MemberModifierSlots element in memberSlots_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      CoopChooseModifierPoint other = obj as CoopChooseModifierPoint;
      if (other == null) return false;
      
      // The collections are compared by reference first, then by count and pairwise element
      // Equals.
      if(memberSlots_ != other.memberSlots_) {
        if(memberSlots_.Count != other.memberSlots_.Count) return false;
        for(int ix=0; ix < memberSlots_.Count; ix++)
          if(!memberSlots_[ix].Equals(other.memberSlots_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("memberSlots", memberSlots_, writer);
    }
  }
  
  /// <summary>
  /// Extension of CoopPointEntry at field 103 with no fields of its own; its presence is the whole
  /// content.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopFreeRewardPoint : pb::GeneratedMessageLite<CoopFreeRewardPoint> {
    private static readonly CoopFreeRewardPoint defaultInstance = new CoopFreeRewardPoint();
    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, CoopFreeRewardPoint> Ext;
    
    public CoopFreeRewardPoint() {
    }

    /// <summary>
    /// Every tag other than 0 or an end-group goes to ParseUnknownField, since this class has no
    /// field to set.
    /// </summary>
    public CoopFreeRewardPoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        }
      }
      input.CheckLastTagZero();
    }

    static CoopFreeRewardPoint() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopFreeRewardPoint(input, extensionRegistry);
    }
    public static CoopFreeRewardPoint DefaultInstance { get { return defaultInstance; } }
    public override CoopFreeRewardPoint DefaultInstanceForType { get { return DefaultInstance; } }
    

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// With no fields, the encoded size is 0 and WriteTo emits no bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// With no fields to compare, any two instances of this type are equal.
    /// </summary>
    public override bool Equals(object obj) {
      CoopFreeRewardPoint other = obj as CoopFreeRewardPoint;
      if (other == null) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
    }
  }
  
  /// <summary>
  /// Extension of CoopPointEntry at field 104 holding a repeated int32 field 1 of selected units.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ExchangeSoulPoint : pb::GeneratedMessageLite<ExchangeSoulPoint> {
    private static readonly ExchangeSoulPoint defaultInstance = new ExchangeSoulPoint(null);
    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, ExchangeSoulPoint> Ext;
    
    private readonly scgo::ReadOnlyCollection<int> selectedUnits_;
    /// <summary>
    /// A null list maps to the ReadOnlyCollectionsCache collection; a non-null list is wrapped
    /// without copying, so the caller should not change it afterwards.
    /// </summary>
    public ExchangeSoulPoint(scg::IList<int> _selectedUnits) {
      selectedUnits_ = _selectedUnits == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new scgo::ReadOnlyCollection<int>(_selectedUnits);
    }
    public ExchangeSoulPoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Field 1 may arrive as a varint (tag 8) or length-delimited (tag 10); both tags go to
          // the same reader, which receives the tag so it knows which form to read.
          case 8:
          case 10: {
            selectedUnits_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
      // Input without field 1 leaves selectedUnits_ unset; replacing it keeps Count reads in
      // SelectedUnitsNullOrEmpty, CalcSerializedSize and Equals from hitting null.
      if (selectedUnits_ == null) { selectedUnits_ = pb::ReadOnlyCollectionsCache.Get<int>(); }
    }

    static ExchangeSoulPoint() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ExchangeSoulPoint(input, extensionRegistry);
    }
    public static ExchangeSoulPoint DefaultInstance { get { return defaultInstance; } }
    public override ExchangeSoulPoint DefaultInstanceForType { get { return DefaultInstance; } }
    
    // repeated int32 selectedUnits = 1;
    public bool SelectedUnitsNullOrEmpty {
      get { return selectedUnits_.Count == 0; }
    }
    public scgo::ReadOnlyCollection<int> SelectedUnitsList {
      get { return selectedUnits_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing; otherwise the values go out under field 1.
      if (selectedUnits_ != null && selectedUnits_.Count > 0) {
        output.WriteInt32Array(1, selectedUnits_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Counts each value's varint plus one tag byte per value, the unpacked layout; for [5, 300]
    /// the varints take 1 and 2 bytes and the two tags 2 more, giving 5. A negative int32 takes 10
    /// bytes as a varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in SelectedUnitsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += selectedUnits_.Count;
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ExchangeSoulPoint other = obj as ExchangeSoulPoint;
      if (other == null) return false;
      
      // Lists equal by reference match at once; otherwise they must have the same length and the
      // same ints in the same order, so [1, 2] and [2, 1] differ.
      if(selectedUnits_ != other.selectedUnits_) {
        if(selectedUnits_.Count != other.selectedUnits_.Count) return false;
        for(int ix=0; ix < selectedUnits_.Count; ix++)
          if(selectedUnits_[ix]       != other.selectedUnits_[ix]) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("selectedUnits", selectedUnits_, writer);
    }
  }
  
  /// <summary>
  /// Extension of CoopPointEntry at field 105 with the same repeated int32 layout as
  /// ExchangeSoulPoint.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SacrificePoint : pb::GeneratedMessageLite<SacrificePoint> {
    private static readonly SacrificePoint defaultInstance = new SacrificePoint(null);
    public const int ExtFieldNumber = 105;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, SacrificePoint> Ext;
    
    private readonly scgo::ReadOnlyCollection<int> selectedUnits_;
    /// <summary>
    /// Null becomes the ReadOnlyCollectionsCache collection; a non-null list is wrapped, not
    /// copied.
    /// </summary>
    public SacrificePoint(scg::IList<int> _selectedUnits) {
      selectedUnits_ = _selectedUnits == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new scgo::ReadOnlyCollection<int>(_selectedUnits);
    }
    public SacrificePoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8:
          case 10: {
            // Tags 8 and 10 both carry field 1, as a single varint or as a length-delimited run,
            // and both are passed on to ReadInt32Array.
            selectedUnits_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
      // Guarantees a non-null list when the input had no field 1.
      if (selectedUnits_ == null) { selectedUnits_ = pb::ReadOnlyCollectionsCache.Get<int>(); }
    }

    static SacrificePoint() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SacrificePoint(input, extensionRegistry);
    }
    public static SacrificePoint DefaultInstance { get { return defaultInstance; } }
    public override SacrificePoint DefaultInstanceForType { get { return DefaultInstance; } }
    
    // repeated int32 selectedUnits = 1;
    public bool SelectedUnitsNullOrEmpty {
      get { return selectedUnits_.Count == 0; }
    }
    public scgo::ReadOnlyCollection<int> SelectedUnitsList {
      get { return selectedUnits_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (selectedUnits_ != null && selectedUnits_.Count > 0) {
        output.WriteInt32Array(1, selectedUnits_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Same arithmetic as ExchangeSoulPoint: varint bytes of each value plus one tag byte each, so
    /// [7] takes 2 bytes and an empty list 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in SelectedUnitsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += selectedUnits_.Count;
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      SacrificePoint other = obj as SacrificePoint;
      if (other == null) return false;
      
      // Reference equality short-circuits; otherwise length and each int must match in order.
      if(selectedUnits_ != other.selectedUnits_) {
        if(selectedUnits_.Count != other.selectedUnits_.Count) return false;
        for(int ix=0; ix < selectedUnits_.Count; ix++)
          if(selectedUnits_[ix]       != other.selectedUnits_[ix]) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("selectedUnits", selectedUnits_, writer);
    }
  }
  
  /// <summary>
  /// Extension of CoopPointEntry at field 106 that, like CoopFreeRewardPoint, carries no fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SelfCopyBattlePoint : pb::GeneratedMessageLite<SelfCopyBattlePoint> {
    private static readonly SelfCopyBattlePoint defaultInstance = new SelfCopyBattlePoint();
    public const int ExtFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, SelfCopyBattlePoint> Ext;
    
    public SelfCopyBattlePoint() {
    }

    /// <summary>
    /// Only tag 0 and end-group tags are handled specially; every other tag goes to
    /// ParseUnknownField, as no field exists here to receive it.
    /// </summary>
    public SelfCopyBattlePoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        }
      }
      input.CheckLastTagZero();
    }

    static SelfCopyBattlePoint() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SelfCopyBattlePoint(input, extensionRegistry);
    }
    public static SelfCopyBattlePoint DefaultInstance { get { return defaultInstance; } }
    public override SelfCopyBattlePoint DefaultInstanceForType { get { return DefaultInstance; } }
    

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Always 0, since the message has nothing to encode.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Any two instances are equal because there is no state to differ.
    /// </summary>
    public override bool Equals(object obj) {
      SelfCopyBattlePoint other = obj as SelfCopyBattlePoint;
      if (other == null) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
    }
  }
  
}
