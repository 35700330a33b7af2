/*
 * Defines BattleHistoryResponse, an immutable protobuf-lite message that holds an ordered,
 * read-only list of HistoryEntry messages. Each entry pairs a BattleEntry with a replay-supported
 * flag and optional CopiedLocationChanges. Values come either from the value constructors or from
 * the stream constructors. The stream constructors read tags until the input ends, send each known
 * tag to its field and hand the rest to ParseUnknownField. WriteTo and CalcSerializedSize use the
 * same field numbers the parsers expect, so all three must change together.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleHistoryResponse : pb::GeneratedMessageLite<BattleHistoryResponse> {
    /// <summary>
    /// Shared default built once by the static constructor; its null argument makes the history
    /// list the collection from ReadOnlyCollectionsCache.
    /// </summary>
    private static readonly BattleHistoryResponse defaultInstance;

    /// <summary>
    /// Extension number on BaseResponse under which Cmd carries this message, alongside 402 to 405
    /// used by the responses in BattleResponses.cs.
    /// </summary>
    public const int CmdFieldNumber = 406;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.BattleHistoryResponse> Cmd;
    static BattleHistoryResponse() {
      defaultInstance = new BattleHistoryResponse(null);
      // The comparison result is discarded; reading the static Descriptor property is what counts,
      // since it makes the runtime run BattleResponses' static initialization at this point.
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null);
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class HistoryEntry : pb::GeneratedMessageLite<HistoryEntry> {
        private HistoryEntry() { }
        private static readonly HistoryEntry defaultInstance;

        static HistoryEntry() {
          defaultInstance = new HistoryEntry(null, false, null);
          object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null);
        }

        /// <summary>
        /// Stores the arguments as given; a null message means the field is absent and WriteTo
        /// skips it, while the bool is always written.
        /// </summary>
        public HistoryEntry(global::Sh.ServerInteraction.BattleEntry _battleEntry, bool _replaySupported, global::Sh.ServerInteraction.CopiedLocationChanges _locationChanges) {
          battleEntry_ = _battleEntry;
          replaySupported_ = _replaySupported;
          locationChanges_ = _locationChanges;
        }

        /// <summary>
        /// Reads tag after tag until ReadTag reports the end. A tag is the field number times 8
        /// plus the wire type, so field 1 as a message is 1*8+2 = 10, field 2 as a varint bool is
        /// 2*8+0 = 16 and field 3 as a message is 26. Tag 0 has no valid field number and is
        /// rejected outright.
        /// </summary>
        public HistoryEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              // Case order does not matter: default only receives tags that no numbered case
              // matches. An end-group tag ends this message early, so it stops where an enclosing
              // group closes.
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                
                // Unmatched tags go to ParseUnknownField so their payload is consumed instead of
                // being misread as the next tag.
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 10: {
                battleEntry_ = input.ReadMessage<global::Sh.ServerInteraction.BattleEntry>(global::Sh.ServerInteraction.BattleEntry.DefaultInstance, extensionRegistry);
                break;
              }
              case 16: {
                input.ReadBool(out replaySupported_);
                break;
              }
              case 26: {
                locationChanges_ = input.ReadMessage<global::Sh.ServerInteraction.CopiedLocationChanges>(global::Sh.ServerInteraction.CopiedLocationChanges.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new HistoryEntry(input, extensionRegistry);
        }

        public static HistoryEntry DefaultInstance {
          get { return defaultInstance; }
        }

        public override HistoryEntry DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly global::Sh.ServerInteraction.BattleEntry battleEntry_;
        public global::Sh.ServerInteraction.BattleEntry BattleEntry {
          get { return battleEntry_; }
        }
        
        private readonly bool replaySupported_;
        public bool ReplaySupported {
          get { return replaySupported_; }
        }
        
        private readonly global::Sh.ServerInteraction.CopiedLocationChanges locationChanges_;
        /// <summary>
        /// Presence is tracked by null-ness alone; BattleEntry has no such property and may itself
        /// be null.
        /// </summary>
        public bool HasLocationChanges {
          get { return locationChanges_ != null; }
        }
        public global::Sh.ServerInteraction.CopiedLocationChanges LocationChanges {
          get { return locationChanges_; }
        }

        /// <summary>
        /// Fields go out in ascending field-number order with null messages skipped. The bool is
        /// written even when false, so an entry with both messages null still takes 2 bytes: one
        /// tag byte and one value byte.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (battleEntry_ != null) {
            output.WriteMessage(1, battleEntry_);
          }
          output.WriteBool(2, replaySupported_);
          if (locationChanges_ != null) {
            output.WriteMessage(3, locationChanges_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// Adds the same fields under the same null tests as WriteTo; if the two drift apart, the
        /// size reported for this entry will not match the bytes written.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (battleEntry_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, battleEntry_);
          }
          size += pb::CodedOutputStream.ComputeBoolSize(2, replaySupported_);
          if (locationChanges_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, locationChanges_);
          }
          return size;
        }

        /// <summary>
        /// A constant hash keeps equal entries hashing alike whatever their fields hold.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          HistoryEntry other = obj as HistoryEntry;
          if (other == null) {
            return false;
          }
          // Null-aware check: two nulls match, null here against non-null there fails, and
          // otherwise the field's own Equals decides.
          if (battleEntry_ == null && other.battleEntry_ != null || battleEntry_ != null && !battleEntry_.Equals(other.battleEntry_)) {
            return false;
          }
          if (replaySupported_ != other.replaySupported_) {
            return false;
          }
          if (locationChanges_ == null && other.locationChanges_ != null || locationChanges_ != null && !locationChanges_.Equals(other.locationChanges_)) {
            return false;
          }
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          // Fields without a Has property are passed as present; locationChanges counts as present
          // only when non-null, matching HasLocationChanges.
          PrintField("battleEntry", true, battleEntry_, writer);
          PrintField("replaySupported", true, replaySupported_, writer);
          PrintField("locationChanges", locationChanges_ != null, locationChanges_, writer);
        }
      }
      
    }
    #endregion

    /// <summary>
    /// A null list becomes the ReadOnlyCollectionsCache collection so the field is not left null. A
    /// non-null list is wrapped by ReadOnlyCollection, not copied, so later changes to the caller's
    /// list show through.
    /// </summary>
    public BattleHistoryResponse(scg::IList<global::Sh.ServerInteraction.BattleHistoryResponse.Types.HistoryEntry> _historyEntries) {
      historyEntries_ = _historyEntries == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleHistoryResponse.Types.HistoryEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.BattleHistoryResponse.Types.HistoryEntry>(_historyEntries);
    }

    public BattleHistoryResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            // Each tag 10 stores the collection returned by ReadMessageArray, which parses
            // elements with HistoryEntry.DefaultInstance as the prototype.
            historyEntries_ = input.ReadMessageArray<global::Sh.ServerInteraction.BattleHistoryResponse.Types.HistoryEntry>(tag, global::Sh.ServerInteraction.BattleHistoryResponse.Types.HistoryEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Without any tag 10 the field is still null here; the fallback lets
      // HistoryEntriesNullOrEmpty, Equals and WriteTo read Count without a null check.
      if (historyEntries_ == null) {
        historyEntries_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleHistoryResponse.Types.HistoryEntry>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleHistoryResponse(input, extensionRegistry);
    }

    public static BattleHistoryResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override BattleHistoryResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.BattleHistoryResponse.Types.HistoryEntry> historyEntries_;
    /// <summary>
    /// Tests Count alone because both constructors keep the field from being null.
    /// </summary>
    public bool HistoryEntriesNullOrEmpty {
      get { return historyEntries_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.BattleHistoryResponse.Types.HistoryEntry> HistoryEntriesList {
      get { return historyEntries_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, matching the zero that CalcSerializedSize returns for it.
      if (historyEntries_ != null && historyEntries_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.BattleHistoryResponse.Types.HistoryEntry>(1, historyEntries_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (historyEntries_ != null) {
        // Entries are not packed: each one is its own tagged, length-prefixed record under field
        // 1, so the total is the sum of the per-entry message sizes.
        foreach (global::Sh.ServerInteraction.BattleHistoryResponse.Types.HistoryEntry entry in historyEntries_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, entry);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      BattleHistoryResponse other = obj as BattleHistoryResponse;
      if (other == null) {
        return false;
      }
      // Identical collections, such as two uses of the cached one, skip the loop. Otherwise counts
      // must match and entries are compared pairwise in order, so [a, b] and [b, a] differ unless
      // a equals b.
      if (historyEntries_ != other.historyEntries_) {
        if (historyEntries_.Count != other.historyEntries_.Count) {
          return false;
        }
        for (int i = 0; i < historyEntries_.Count; i++) {
          if (!historyEntries_[i].Equals(other.historyEntries_[i])) {
            return false;
          }
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<global::Sh.ServerInteraction.BattleHistoryResponse.Types.HistoryEntry>("historyEntries", historyEntries_, writer);
    }
  }

  #endregion
  
}

#endregion Designer generated code
