/*
 * Defines three immutable protobuf-lite request messages, each declared as an extension of
 * BaseRequest with its own number (902, 903 and 905), plus a nested spell-count message carried
 * inside the first one. Each message can be built from values through a public constructor, or
 * from an ICodedInputStream through a constructor that reads tags until the input or the enclosing
 * group ends. Output goes through WriteTo, and SerializedSize recomputes the byte count from the
 * fields on every read. Equality compares field values. Each class holds a shared DefaultInstance
 * built from zero or missing values, and SpellCountInfo's is passed to the parser as the prototype
 * for list entries.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System.Collections.ObjectModel;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class StartCrusadeRequest : pb::GeneratedMessageLite<StartCrusadeRequest> {
    /// <summary>
    /// Both lists are passed as null, so the default instance gets the cached read-only collections
    /// from the constructor below.
    /// </summary>
    private static readonly StartCrusadeRequest defaultInstance = new StartCrusadeRequest((scg::IList<int>)null, (scg::IList<global::Sh.ServerInteraction.StartCrusadeRequest.Types.SpellCountInfo>)null);

    /// <summary>
    /// Wrapping in ReadOnlyCollection stops callers from changing the message through UnitIdsList,
    /// but a wrapper does not copy, so later changes to a list handed to the constructor still show
    /// through.
    /// </summary>
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<int> unitIds_;
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.StartCrusadeRequest.Types.SpellCountInfo> spellSlotIds_;

    /// <summary>
    /// A null argument is replaced by the shared collection from ReadOnlyCollectionsCache instead
    /// of being wrapped. A non-null list is wrapped as it is.
    /// </summary>
    public StartCrusadeRequest(scg::IList<int> _unitIds, scg::IList<global::Sh.ServerInteraction.StartCrusadeRequest.Types.SpellCountInfo> _spellSlotIds) {
      unitIds_ = _unitIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new System.Collections.ObjectModel.ReadOnlyCollection<int>(_unitIds);
      spellSlotIds_ = _spellSlotIds == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.StartCrusadeRequest.Types.SpellCountInfo>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.StartCrusadeRequest.Types.SpellCountInfo>(_spellSlotIds);
    }

    /// <summary>
    /// Reads tags until ReadTag reports no more input. Each tag packs the field number and wire
    /// type as (field &lt;&lt; 3) | type, which is how the case values below map to fields 1 and 2.
    /// </summary>
    public StartCrusadeRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: {
          // A tag of 0 would mean field number 0, which protobuf does not allow, so parsing stops
          // with an exception.
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag means this message was embedded as a group and its end has been
          // reached, so the loop is left early.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          // Fields this class does not know, such as 3 and above, go to ParseUnknownField instead
          // of being rejected.
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        // Field 1 can arrive as tag 8 (wire type 0, one varint per element) or as tag 10 (wire
        // type 2, a packed length-delimited block). Both are handed to ReadInt32Array along with
        // the tag.
        case 8:
        case 10: {
          unitIds_ = input.ReadInt32Array(tag);
          break;
        }
        // Tag 18 is field 2 with wire type 2. The DefaultInstance passed here is the prototype
        // whose Create override builds SpellCountInfo objects from the stream.
        case 18: {
          spellSlotIds_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.StartCrusadeRequest.Types.SpellCountInfo.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      // If the stream held no entry for a list, its field was never assigned, so it is set to the
      // cached collection here.
      if (unitIds_ == null) {
      	unitIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      if (spellSlotIds_ == null) {
      	spellSlotIds_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.StartCrusadeRequest.Types.SpellCountInfo>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading CrusadeRequests.Descriptor runs that class's static initialization before this type
    /// is used. The comparison result is discarded.
    /// </summary>
    static StartCrusadeRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CrusadeRequests.Descriptor, null);
    }

    /// <summary>
    /// Extension handle on BaseRequest for this message. CmdFieldNumber holds its number.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.StartCrusadeRequest> Cmd;
    public const int CmdFieldNumber = 902;
    /// <summary>
    /// Lets any instance, such as DefaultInstance, act as a factory that parses a new message from
    /// the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new StartCrusadeRequest(input, extensionRegistry); }

    public static StartCrusadeRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override StartCrusadeRequest DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    
    #region nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SpellCountInfo : pb::GeneratedMessageLite<SpellCountInfo> {
        private static readonly SpellCountInfo defaultInstance = new SpellCountInfo(0, 0);

        private readonly int spellId_;
        private readonly int count_;

        private SpellCountInfo() {}

        public SpellCountInfo(int _spellId, int _count) {
          spellId_ = _spellId;
          count_ = _count;
        }

        /// <summary>
        /// Both fields start at zero, so a field missing from the stream reads as 0 and cannot be
        /// told apart from an explicit 0.
        /// </summary>
        public SpellCountInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 8 is field 1 and tag 16 is field 2, both varints. If a tag repeats in the
            // stream, the later value overwrites the earlier one.
            case 8: {
              input.ReadInt32(out spellId_);
              break;
            }
            case 16: {
              input.ReadInt32(out count_);
              break;
            }
          }
          }
          input.CheckLastTagZero();
        }

        static SpellCountInfo() {
          object.ReferenceEquals(global::Sh.ServerInteraction.CrusadeRequests.Descriptor, null);
        }


        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new SpellCountInfo(input, extensionRegistry); }

        public static SpellCountInfo DefaultInstance {
          get {
            return defaultInstance;
          }
        }
        
        public override SpellCountInfo DefaultInstanceForType {
          get {
            return DefaultInstance;
          }
        }

        #region Properties
        public int SpellId {
          get { return spellId_; }
        }

        public int Count {
          get { return count_; }
        }

        #endregion

        /// <summary>
        /// Both fields are written even when they are zero, unlike StartCrusadeRequest's lists,
        /// which are skipped when empty.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, spellId_);
          output.WriteInt32(2, count_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Each term counts a one-byte tag plus the varint value. For spellId 7 and count 3 that is
        /// 2 + 2 = 4 bytes. A negative value needs a 10-byte varint, so -1 in one field costs 11
        /// bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, spellId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
          return size;
        }
        
        /// <summary>
        /// Every instance hashes to 0, so hashed collections rely on Equals for every comparison.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Compares spellId first and count second. A null argument, or one that is not a
        /// SpellCountInfo, returns false.
        /// </summary>
        public override bool Equals(object obj) {
          SpellCountInfo other = obj as SpellCountInfo;
          if (other == null) {
            return false;
          }
          if(spellId_ != other.spellId_) return false;
          if(count_ != other.count_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("spellId", true, spellId_, writer);
          PrintField("count", true, count_, writer);
        }
      }

    }
    #endregion
    
    /// <summary>
    /// Only checks Count. It relies on both constructors leaving the field set to a collection.
    /// </summary>
    public bool UnitIdsNullOrEmpty {
      get { return unitIds_.Count == 0; }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<int> UnitIdsList {
      get { return unitIds_; }
    }
    public bool SpellSlotIdsNullOrEmpty {
      get { return spellSlotIds_.Count == 0; }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.StartCrusadeRequest.Types.SpellCountInfo> SpellSlotIdsList {
      get { return spellSlotIds_; }
    }

    /// <summary>
    /// Empty lists write nothing, so a request with no units and no spells serializes to zero
    /// bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (unitIds_ != null && unitIds_.Count > 0) {
        output.WriteInt32Array(1, unitIds_);
      }
      if (spellSlotIds_ != null && spellSlotIds_.Count > 0) {
        output.WriteMessageArray(2, spellSlotIds_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums the encoded size of both lists. The sum is recomputed on every read of SerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in UnitIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element, since field 1 with wire type 0 fits in one byte. For
        // unitIds [5, 300], the values take 1 + 2 bytes and the tags 2, giving 5.
        size += 1 * unitIds_.Count;
      }
      // ComputeMessageSize counts each entry's tag, length prefix and body. A 4-byte
      // SpellCountInfo therefore adds 1 + 1 + 4 = 6.
      if (spellSlotIds_ != null) {
        foreach(global::Sh.ServerInteraction.StartCrusadeRequest.Types.SpellCountInfo element in spellSlotIds_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      StartCrusadeRequest other = obj as StartCrusadeRequest;
      if (other == null) {
        return false;
      }
      // References are compared first, so two messages sharing the same cached collection skip the
      // loop. Otherwise the counts, then the elements in order, must match.
      if(unitIds_ != other.unitIds_) {
        if(unitIds_.Count != other.unitIds_.Count) return false;
        for (int ix = 0; ix < unitIds_.Count; ix++) {
          if(unitIds_[ix] != other.unitIds_[ix]) return false;
        }
      }
      // Entries are compared by position with SpellCountInfo.Equals, so [a, b] and [b, a] are not
      // equal.
      if(spellSlotIds_ != other.spellSlotIds_) {
        if(spellSlotIds_.Count != other.spellSlotIds_.Count) return false;
        for (int ix = 0; ix < spellSlotIds_.Count; ix++) {
          if(!spellSlotIds_[ix].Equals(other.spellSlotIds_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitIds", unitIds_, writer);
      PrintField("spellSlotIds", spellSlotIds_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadeBuyRequest : pb::GeneratedMessageLite<CrusadeBuyRequest> {
    private static readonly CrusadeBuyRequest defaultInstance = new CrusadeBuyRequest(0);
    private readonly int goodId_;
    private CrusadeBuyRequest() {}

    public CrusadeBuyRequest(int _goodId) {
      goodId_ = _goodId;
    }

    /// <summary>
    /// Only tag 8, field 1 as a varint, is recognized, and a repeated tag 8 leaves the later
    /// goodId. Tag 0 throws and other fields go to ParseUnknownField.
    /// </summary>
    public CrusadeBuyRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          input.ReadInt32(out goodId_);
          break;
        }
      }
      }
      input.CheckLastTagZero();
    }

    static CrusadeBuyRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CrusadeRequests.Descriptor, null);
    }

    /// <summary>
    /// Extension handle on BaseRequest. Its number, 903, is in CmdFieldNumber.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CrusadeBuyRequest> Cmd;
    public const int CmdFieldNumber = 903;
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new CrusadeBuyRequest(input, extensionRegistry); }

    public static CrusadeBuyRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override CrusadeBuyRequest DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }

    #region Properties
    public int GoodId {
      get { return goodId_; }
    }

    #endregion

    /// <summary>
    /// goodId is always written, so even a zero value costs two bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, goodId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// One tag byte plus the varint of goodId. For example, 100 gives 1 + 1 = 2 bytes, 200 gives 1
    /// + 2 = 3, and any negative value gives 1 + 10 = 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, goodId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      CrusadeBuyRequest other = obj as CrusadeBuyRequest;
      if (other == null) {
        return false;
      }
      if(goodId_ != other.goodId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("goodId", true, goodId_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetCrusadePeriodTopRequest : pb::GeneratedMessageLite<GetCrusadePeriodTopRequest> {
    private static readonly GetCrusadePeriodTopRequest defaultInstance = new GetCrusadePeriodTopRequest(0);
    private readonly int periodStartTime_;
    private GetCrusadePeriodTopRequest() {}

    public GetCrusadePeriodTopRequest(int _periodStartTime) {
      periodStartTime_ = _periodStartTime;
    }

    /// <summary>
    /// Follows the same tag walk as the other messages: tag 8 fills periodStartTime, a 0 tag
    /// throws, and unknown fields are skipped.
    /// </summary>
    public GetCrusadePeriodTopRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          input.ReadInt32(out periodStartTime_);
          break;
        }
      }
      }
      input.CheckLastTagZero();
    }

    static GetCrusadePeriodTopRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CrusadeRequests.Descriptor, null);
    }

    /// <summary>
    /// Extension handle on BaseRequest, numbered 905 through CmdFieldNumber.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetCrusadePeriodTopRequest> Cmd;
    public const int CmdFieldNumber = 905;
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new GetCrusadePeriodTopRequest(input, extensionRegistry); }

    public static GetCrusadePeriodTopRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override GetCrusadePeriodTopRequest DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }

    #region Properties
    public int PeriodStartTime {
      get { return periodStartTime_; }
    }

    #endregion

    /// <summary>
    /// Writes field 1 every time, even when periodStartTime is 0 as in the default instance.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, periodStartTime_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, periodStartTime_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Two requests are equal exactly when their periodStartTime values match. A null argument, or
    /// one of another type, returns false.
    /// </summary>
    public override bool Equals(object obj) {
      GetCrusadePeriodTopRequest other = obj as GetCrusadePeriodTopRequest;
      if (other == null) {
        return false;
      }
      if(periodStartTime_ != other.periodStartTime_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("periodStartTime", true, periodStartTime_, writer);
    }
  }

  #endregion
  
}

#endregion Designer generated code
