/*
 * Defines immutable protocol-buffer lite messages for a clan-wars history reply: the top-level
 * response holds a list of history entries, each entry holds three ints, a list of clan positions
 * and an optional 64-bit war id, and each position pairs an int with a ClanInfo message. Each type
 * is built either from plain constructor arguments or from a coded input stream, where a tag loop
 * dispatches on wire tags and parses nested messages through the inner type's DefaultInstance.
 * WriteTo emits fields in ascending field-number order, and SerializedSize sums the same fields
 * through CalcSerializedSize. Equality is value-based and walks lists element by element, in
 * order. The response also declares extension field 708 on BaseResponse.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarsHistoryResponse : pb::GeneratedMessageLite<ClanWarsHistoryResponse> {
    private static readonly ClanWarsHistoryResponse defaultInstance;

    #region Messages

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Messages

      /// <summary>
      /// Pairs an integer position with a ClanInfo; both are fixed at construction, and clan may be
      /// null, in which case field 2 is neither written nor counted in the size.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ClanPosition : pb::GeneratedMessageLite<ClanPosition> {
        private static readonly ClanPosition defaultInstance;

        /// <summary>
        /// Readonly, yet the stream constructor fills it through an out argument, which C# allows
        /// inside a constructor.
        /// </summary>
        private readonly int position_;

        private readonly global::Sh.ServerInteraction.ClanInfo clan_;

        private ClanPosition() { }

        public ClanPosition(int _position, global::Sh.ServerInteraction.ClanInfo _clan) {
          position_ = _position;
          clan_ = _clan;
        }

        /// <summary>
        /// Reads tags until the stream reports none. Each tag is the field number shifted left
        /// three bits, ORed with the wire type, so 8 is field 1 as a varint and 18 is field 2 as a
        /// length-delimited message. Fields that never appear keep their defaults of 0 and null.
        /// </summary>
        public ClanPosition(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              // A zero tag is never valid on the wire, so parsing aborts with an exception.
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default:
                // An end-group tag means this message sits inside a group, so parsing of this
                // message stops at that point.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                // Unrecognised tags go to the base class's ParseUnknownField rather than being
                // rejected, so input with extra fields still parses.
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              case 8:
                input.ReadInt32(out position_);
                break;
              case 18:
                // The nested ClanInfo is parsed with its default instance as the template and the
                // same extension registry.
                clan_ = input.ReadMessage<global::Sh.ServerInteraction.ClanInfo>(global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
                break;
            }
          }
          input.CheckLastTagZero();
        }

        static ClanPosition() {
          defaultInstance = new ClanPosition(0, null);
          // The comparison result is discarded; reading ClanWarsResponses.Descriptor only makes
          // that class's static initialisation run before this type is used.
          object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsResponses.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ClanPosition(input, extensionRegistry);
        }

        public static ClanPosition DefaultInstance {
          get { return defaultInstance; }
        }

        public override ClanPosition DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int Position {
          get { return position_; }
        }

        public global::Sh.ServerInteraction.ClanInfo Clan {
          get { return clan_; }
        }

        #region Lite runtime methods

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // Position is written unconditionally, even when it is 0, whereas clan is skipped when
          // null.
          output.WriteInt32(1, position_);
          if (clan_ != null) {
            output.WriteMessage(2, clan_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int size = 0;
          // Worked example: position 5 costs one tag byte plus one varint byte, 2 in total. A
          // negative position such as -1 is sign-extended to ten varint bytes, giving 11.
          size += pb::CodedOutputStream.ComputeInt32Size(1, position_);
          if (clan_ != null)
            size += pb::CodedOutputStream.ComputeMessageSize(2, clan_);
          return size;
        }

        /// <summary>
        /// A constant hash stays consistent with the value-based Equals below, since any two equal
        /// messages share it.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          ClanPosition other = obj as ClanPosition;
          if (other == null) return false;
          if (position_ != other.position_) return false;
          // Two null clans count as equal. A non-null clan defers to ClanInfo.Equals, which
          // receives null when only the other side's clan is missing.
          if ((clan_ == null && other.clan_ != null) || (clan_ != null && !clan_.Equals(other.clan_))) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("position", true, position_, writer);
          PrintField("clan", true, clan_, writer);
        }
        #endregion

      }

      /// <summary>
      /// One war's record: three ints that are always written, a repeated list of ClanPosition, and
      /// an optional war id whose presence is tracked by a separate flag, so an unset id and an id
      /// of 0 can be told apart.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ClanWarHistoryEntry : pb::GeneratedMessageLite<ClanWarHistoryEntry> {
        private static readonly ClanWarHistoryEntry defaultInstance;

        private readonly int endTime_;

        private readonly int clanResource_;

        private readonly int clanRating_;

        /// <summary>
        /// Not null once any constructor finishes, because each path falls back to the shared empty
        /// collection; Count can therefore be read without a null check.
        /// </summary>
        private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanPosition> clanPositions_;
        private readonly bool hasClanWarId;
        private readonly long clanWarId_;

        private ClanWarHistoryEntry() {
          clanPositions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanPosition>();
        }

        public ClanWarHistoryEntry(int _endTime, int _clanResource, int _clanRating, scg::IList<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanPosition> _clanPositions, long? _clanWarId) {
          endTime_ = _endTime;
          clanResource_ = _clanResource;
          clanRating_ = _clanRating;
          // ReadOnlyCollection wraps the supplied list rather than copying it, so later changes to
          // the caller's list show through this message.
          clanPositions_ = _clanPositions == null
            ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanPosition>()
            : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanPosition>(_clanPositions);
          // A null id leaves the flag false and the id at 0.
          if (_clanWarId.HasValue) {
            clanWarId_ = _clanWarId.Value;
            hasClanWarId = true;
          }
        }

        /// <summary>
        /// Tags here: 8, 16 and 24 are fields 1 to 3 as varints, 34 is field 4 length-delimited (4
        /// &lt;&lt; 3 | 2), and 40 is field 5 as a varint.
        /// </summary>
        public ClanWarHistoryEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default:
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              case 8:
                input.ReadInt32(out endTime_);
                break;
              case 16:
                input.ReadInt32(out clanResource_);
                break;
              case 24:
                input.ReadInt32(out clanRating_);
                break;
              case 34:
                // ReadMessageArray receives the tag itself, and its result replaces the field each
                // time tag 34 is met.
                clanPositions_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanPosition>(tag, global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanPosition.DefaultInstance, extensionRegistry);
                break;
              case 40:
                // The flag takes ReadInt64's return value, so it is set only when that read
                // reports success.
                hasClanWarId = input.ReadInt64(out clanWarId_);
                break;
            }
          }
          // Input with no field 4 leaves the list null, so the shared empty collection is
          // substituted before Count is ever read.
          if (clanPositions_ == null) {
            clanPositions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanPosition>();
          }
          input.CheckLastTagZero();
        }

        static ClanWarHistoryEntry() {
          // The default instance passes null for the id, so it reports HasClanWarId as false
          // and does not write field 5.
          defaultInstance = new ClanWarHistoryEntry(0, 0, 0, null, null);
          object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsResponses.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ClanWarHistoryEntry(input, extensionRegistry);
        }

        public static ClanWarHistoryEntry DefaultInstance {
          get { return defaultInstance; }
        }

        public override ClanWarHistoryEntry DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int EndTime {
          get { return endTime_; }
        }

        public int ClanResource {
          get { return clanResource_; }
        }

        public int ClanRating {
          get { return clanRating_; }
        }

        /// <summary>
        /// Despite the name, only Count is checked, which is sound because the field is not null
        /// after construction.
        /// </summary>
        public bool ClanPositionsNullOrEmpty {
          get { return clanPositions_.Count == 0; }
        }

        public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanPosition> ClanPositionsList {
          get { return clanPositions_; }
        }

        /// <summary>
        /// False for the default instance and for any entry built without an id; ClanWarId then
        /// reads 0.
        /// </summary>
        public bool HasClanWarId {
          get { return hasClanWarId; }
        }

        public long ClanWarId {
          get { return clanWarId_; }
        }

        #region Lite runtime methods

        /// <summary>
        /// Fields go out in ascending order. The list and the id are skipped when empty or absent,
        /// matching what CalcSerializedSize counts.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, endTime_);
          output.WriteInt32(2, clanResource_);
          output.WriteInt32(3, clanRating_);
          if (clanPositions_ != null && clanPositions_.Count > 0) {
            output.WriteMessageArray(4, clanPositions_);
          }
          if (hasClanWarId) {
            output.WriteInt64(5, clanWarId_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, endTime_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, clanResource_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, clanRating_);
          // Each position is counted as its own field-4 tag, length prefix and body, and an empty
          // list adds nothing.
          if (null != clanPositions_)
            foreach (Types.ClanPosition element in clanPositions_)
              size += pb::CodedOutputStream.ComputeMessageSize(4, element);
          if (hasClanWarId)
            size += pb::CodedOutputStream.ComputeInt64Size(5, clanWarId_);
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          ClanWarHistoryEntry other = obj as ClanWarHistoryEntry;
          if (other == null) return false;
          if (endTime_ != other.endTime_) return false;
          if (clanResource_ != other.clanResource_) return false;
          if (clanRating_ != other.clanRating_) return false;
          // Reference equality covers both sides holding the same list, including the shared empty
          // collection. Otherwise the lists must match in length and element by element, in order.
          if (!object.ReferenceEquals(clanPositions_, other.clanPositions_)) {
            if(clanPositions_.Count != other.clanPositions_.Count) return false;
            for (int ix=0; ix < clanPositions_.Count; ix++)
              if (!clanPositions_[ix].Equals(other.clanPositions_[ix])) return false;
          }
          // Ids are compared only when both sides have one, so two entries without an id are equal
          // here whatever clanWarId_ holds.
          if (hasClanWarId != other.hasClanWarId || (hasClanWarId && !clanWarId_.Equals(other.clanWarId_))) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("endTime", true, endTime_, writer);
          PrintField("clanResource", true, clanResource_, writer);
          PrintField("clanRating", true, clanRating_, writer);
          PrintField("clanPositions", clanPositions_, writer);
          // Passing the flag prints the id only when it is present.
          PrintField("clanWarId", hasClanWarId, clanWarId_, writer);
        }
        #endregion

      }

      #endregion

    }
    #endregion

    /// <summary>
    /// Extension field number under which this response rides inside a BaseResponse; Cmd is typed
    /// to carry it there.
    /// </summary>
    public const int CmdFieldNumber = 708;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ClanWarsHistoryResponse> Cmd;

    /// <summary>
    /// Never null after construction: both constructors fall back to the shared empty collection.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanWarHistoryEntry> history_;

    /// <summary>
    /// A null list becomes the cached empty collection, and any other list is wrapped rather than
    /// copied.
    /// </summary>
    public ClanWarsHistoryResponse(scg::IList<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanWarHistoryEntry> _history) {
      history_ = _history == null
        ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanWarHistoryEntry>()
        : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanWarHistoryEntry>(_history);
    }

    public ClanWarsHistoryResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          // Tag 10 is field 1, length-delimited (1 << 3 | 2), and holds ClanWarHistoryEntry
          // messages parsed from the entry's default instance.
          case 10:
            history_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanWarHistoryEntry>(tag, global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanWarHistoryEntry.DefaultInstance, extensionRegistry);
            break;
        }
      }
      // A stream without field 1 ends with an empty history, not a null one.
      if (history_ == null) {
        history_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanWarHistoryEntry>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// The default instance holds an empty history, so it serialises to zero bytes.
    /// </summary>
    static ClanWarsHistoryResponse() {
      defaultInstance = new ClanWarsHistoryResponse((scg::IList<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanWarHistoryEntry>)null);
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanWarsHistoryResponse(input, extensionRegistry);
    }

    public static ClanWarsHistoryResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanWarsHistoryResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool HistoryNullOrEmpty {
      get { return history_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarsHistoryResponse.Types.ClanWarHistoryEntry> HistoryList {
      get { return history_; }
    }
    #region Lite runtime methods

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty history writes nothing at all, matching the size of 0 that CalcSerializedSize
      // returns for it.
      if (history_ != null && history_.Count > 0) {
        output.WriteMessageArray(1, history_);
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReferenceEquality", "CC0031", Justification = "Reference equality intended")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReferenceEquality", "CC0032", Justification = "Reference equality intended")]
    private int CalcSerializedSize() {
      // Example: two entries whose bodies are 10 bytes each cost 1 tag byte, 1 length byte and 10
      // body bytes apiece, 24 in total.
      int size = 0;
      if (null != history_)
        foreach (Types.ClanWarHistoryEntry element in history_)
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      return size;
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ClanWarsHistoryResponse other = obj as ClanWarsHistoryResponse;
      if (other == null) return false;
      // Same list or shared empty collection short-cuts the comparison; otherwise counts must
      // match, and then each entry must match its counterpart at the same index.
      if (!object.ReferenceEquals(history_, other.history_)) {
        if(history_.Count != other.history_.Count) return false;
        for (int ix=0; ix < history_.Count; ix++)
          if (!history_[ix].Equals(other.history_[ix])) return false;
      }
      return true;
    }

    /// <summary>
    /// Prints every entry under the single field name history.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("history", history_, writer);
    }
    #endregion

  }

  #endregion

}
