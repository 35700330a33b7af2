/*
 * Holds an immutable protocol-buffer response with a list of TopEntry records (field 1) and an
 * optional CharactersWithClansInfo (field 2). Each TopEntry is a nested message of three int32
 * values. The outer stream constructor decodes the list by passing TopEntry.DefaultInstance to
 * ReadMessageArray as the prototype for each entry. WriteTo writes each entry back as a
 * length-delimited field 1. Sizes are recomputed on each SerializedSize request, and both types
 * keep their fields readonly after construction.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::System.Diagnostics;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class PortalFarmersTopResponse : pb::GeneratedMessageLite<PortalFarmersTopResponse>
    {
        /// <summary>
        /// Container for the message type nested inside this response.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static class Types {
    
            /// <summary>
            /// Holds three int32 fields: gameId as field 1, soulRating as field 2 and positionDiff
            /// as field 3. Like the outer type, it is immutable once constructed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed class TopEntry : pb::GeneratedMessageLite<TopEntry>
            {
                /// <summary>
                /// Leaves all three fields at zero, the same values the default instance holds.
                /// </summary>
                private TopEntry() {
                }
                public TopEntry(int _gameId, int _soulRating, int _positionDiff)
                {
                    gameId_ = _gameId;
                    soulRating_ = _soulRating;
                    positionDiff_ = _positionDiff;
                }
                [pbd::DebuggerNonUserCodeAttribute()]
                public TopEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
                {
                    uint tag;
                    // Tags 8, 16 and 24 are fields 1, 2 and 3 with wire type 0 (varint): (1 << 3)
                    // | 0 = 8, (2 << 3) | 0 = 16 and (3 << 3) | 0 = 24. A field missing from the
                    // input stays zero. A field that repeats keeps the last value read, because
                    // each ReadInt32 overwrites it through the out parameter.
                    while (input.ReadTag(out tag))
                    {
                      switch(tag) {
                        // Tag 0 never marks a real field, so it throws.
                        case 0:
                        {
                          throw pb::InvalidProtocolBufferException.InvalidTag();
                        }
                        default:
                        {
                          // An end-group tag ends this message before the input runs out. Any
                          // other unrecognized tag goes to ParseUnknownField.
                          if (pb::WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                          }
                            ParseUnknownField(input, extensionRegistry, tag);
                          break;
                        }
                        case 8: {
                          input.ReadInt32(out gameId_);
                          break;
                        }
                        case 16: {
                          input.ReadInt32(out soulRating_);
                          break;
                        }
                        case 24: {
                          input.ReadInt32(out positionDiff_);
                          break;
                        }
                      }
                    }
                    
                    input.CheckLastTagZero();
                }
                /// <summary>
                /// The default entry is all zeros, which is also what parsing empty input yields,
                /// so the two compare equal.
                /// </summary>
                private static readonly TopEntry defaultInstance = new TopEntry(0, 0, 0);
                public const int GameIdFieldNumber = 1;

                public const int SoulRatingFieldNumber = 2;

                public const int PositionDiffFieldNumber = 3;

                [pbd::DebuggerNonUserCodeAttribute]
                static TopEntry() {
                  // Reading LocationResponses.Descriptor forces that type's static initialization
                  // first. The result is discarded.
                  object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
                }
                
                public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                  return new TopEntry(input, extensionRegistry);
                }
                
                public static TopEntry DefaultInstance {
                  [pbd::DebuggerNonUserCodeAttribute()]
                  get { return defaultInstance; }
                }
                
                public override TopEntry DefaultInstanceForType {
                  [pbd::DebuggerNonUserCodeAttribute()]
                  get { return DefaultInstance; }
                }
        
                private readonly int gameId_;
                public int GameId {
                  get { return gameId_; }
                }
                private readonly int soulRating_;
                public int SoulRating {
                  get { return soulRating_; }
                }
                private readonly int positionDiff_;
                public int PositionDiff {
                  get { return positionDiff_; }
                }
                
                public override void WriteTo(pb::ICodedOutputStream output) {
                  CalcSerializedSize();
                    // All three fields are written even when they are zero. So every entry costs
                    // at least six bytes: one tag byte and one value byte for each field.
                    output.WriteInt32(1, gameId_);
                    output.WriteInt32(2, soulRating_);
                    output.WriteInt32(3, positionDiff_);
                }
                
                public override int SerializedSize {
                  get { return CalcSerializedSize(); }
                }

                private int CalcSerializedSize()
                {
                  int size = 0;
                    // Example: gameId 5 takes 1 + 1 = 2 bytes and soulRating 300 takes 1 + 2 = 3.
                    // PositionDiff -1 takes 1 + 10 = 11, since a negative int32 is written as a
                    // ten-byte varint. The entry totals 16 bytes.
                    size += pb::CodedOutputStream.ComputeInt32Size(1, gameId_);
                    size += pb::CodedOutputStream.ComputeInt32Size(2, soulRating_);
                    size += pb::CodedOutputStream.ComputeInt32Size(3, positionDiff_);
                  return size;
                }
                public override int GetHashCode() {
                    // A constant hash agrees with the field-by-field Equals below, at the cost of
                    // every entry sharing one bucket.
                    return 0;
                }
                
                public override bool Equals(object obj) {
                    TopEntry other = obj as TopEntry;
                    if (other == null) return false;
                    if (gameId_ != other.gameId_) return false;
                    if (soulRating_ != other.soulRating_) return false;
                    if (positionDiff_ != other.positionDiff_) return false;
                    return true;
                }

                
                public override void PrintTo(global::System.Text.StringBuilder writer) {
                    // The fields are printed in field-number order under their wire names.
                    PrintField("gameId", true, gameId_, writer);
                    PrintField("soulRating", true, soulRating_, writer);
                    PrintField("positionDiff", true, positionDiff_, writer);
                }
            }
    
        }
        
        private PortalFarmersTopResponse()
        {
            // Only the list is set, so charactersWithClansInfo_ stays null.
            entries_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PortalFarmersTopResponse.Types.TopEntry>();
        }
        public PortalFarmersTopResponse(global::Sh.ServerInteraction.CharactersWithClansInfo _charactersWithClansInfo, scg::IList<global::Sh.ServerInteraction.PortalFarmersTopResponse.Types.TopEntry> _entries)
        {
            // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes
            // to that list are visible here. A null list becomes an empty collection, so
            // EntriesNullOrEmpty and Equals can read Count safely.
            entries_ = _entries == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PortalFarmersTopResponse.Types.TopEntry>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.PortalFarmersTopResponse.Types.TopEntry>(_entries);
            charactersWithClansInfo_ = _charactersWithClansInfo;
        }
        [pbd::DebuggerNonUserCodeAttribute()]
        public PortalFarmersTopResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            uint tag;
            // Tag 10 is field 1 and tag 18 is field 2, both wire type 2 (length-delimited): (1 <<
            // 3) | 2 = 10 and (2 << 3) | 2 = 18. Tag 0 throws, an end-group tag returns early, and
            // other tags go to ParseUnknownField.
            while (input.ReadTag(out tag))
            {
              switch(tag) {
                case 0:
                {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default:
                {
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    input.CheckLastTagZero();
                    return;
                  }
                    ParseUnknownField(input, extensionRegistry, tag);
                  break;
                }
                case 10: {
                  // Each tag-10 occurrence assigns the field again, so it holds what the last
                  // ReadMessageArray call returned.
                  entries_ = input.ReadMessageArray<global::Sh.ServerInteraction.PortalFarmersTopResponse.Types.TopEntry>(tag, global::Sh.ServerInteraction.PortalFarmersTopResponse.Types.TopEntry.DefaultInstance, extensionRegistry);
                  break;
                }
                case 18: {
                  charactersWithClansInfo_ = input.ReadMessage<global::Sh.ServerInteraction.CharactersWithClansInfo>(global::Sh.ServerInteraction.CharactersWithClansInfo.DefaultInstance, extensionRegistry);
                  break;
                }
              }
            }
            
            // If no field 1 appeared, the list is still null here and is replaced by an empty
            // collection.
            if (entries_ == null) {
              entries_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PortalFarmersTopResponse.Types.TopEntry>();
            }
            input.CheckLastTagZero();
        }
        /// <summary>
        /// The default has an empty entry list and a null CharactersWithClansInfo.
        /// </summary>
        private static readonly PortalFarmersTopResponse defaultInstance = new PortalFarmersTopResponse(null, null);

        /// <summary>
        /// CmdFieldNumber and Cmd tie this response to BaseResponse as an extension, under number
        /// 239.
        /// </summary>
        public const int CmdFieldNumber = 239;
        public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,
            global::Sh.ServerInteraction.PortalFarmersTopResponse> Cmd;
        
        [pbd::DebuggerNonUserCodeAttribute]
        static PortalFarmersTopResponse() {
          // Touches LocationResponses.Descriptor so that type is initialized before this one is
          // used. The result is unused.
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new PortalFarmersTopResponse(input, extensionRegistry);
        }
        
        public static PortalFarmersTopResponse DefaultInstance {
          [pbd::DebuggerNonUserCodeAttribute()]
          get { return defaultInstance; }
        }
        
        public override PortalFarmersTopResponse DefaultInstanceForType {
          [pbd::DebuggerNonUserCodeAttribute()]
          get { return DefaultInstance; }
        }

        public bool EntriesNullOrEmpty {
          // Only Count is checked, which relies on the constructors never leaving entries_ null on
          // their normal path.
          get { return entries_.Count == 0; }
        }
        private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.PortalFarmersTopResponse.Types.TopEntry> entries_;
        public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.PortalFarmersTopResponse.Types.TopEntry> EntriesList {
          get { return entries_; }
        }
        private readonly global::Sh.ServerInteraction.CharactersWithClansInfo charactersWithClansInfo_;
        public global::Sh.ServerInteraction.CharactersWithClansInfo CharactersWithClansInfo {
          get { return charactersWithClansInfo_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // An empty list writes no bytes, matching CalcSerializedSize, where the loop adds
          // nothing.
          if (entries_ != null && entries_.Count > 0) {
          output.WriteMessageArray(1, entries_);
          }
          if (charactersWithClansInfo_ != null) {
            output.WriteMessage(2, charactersWithClansInfo_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize()
        {
          int size = 0;
            if (entries_ != null) {
              foreach (global::Sh.ServerInteraction.PortalFarmersTopResponse.Types.TopEntry element in entries_) {
                // Each entry is measured as tag byte + varint length + body. The 16-byte entry
                // from the TopEntry example costs 1 + 1 + 16 = 18 bytes here.
                size += pb::CodedOutputStream.ComputeMessageSize(1, element);
              }
            }
            if (charactersWithClansInfo_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, charactersWithClansInfo_);
            }
          return size;
        }
        public override int GetHashCode() {
            // A constant hash keeps GetHashCode consistent with Equals whatever the fields hold.
            return 0;
        }
        
        public override bool Equals(object obj) {
            PortalFarmersTopResponse other = obj as PortalFarmersTopResponse;
            if (other == null) return false;
            // Identical collection objects skip the loop. Otherwise the lengths must match and the
            // entries are compared position by position, so order matters.
            if (entries_ != other.entries_) {
            if (entries_.Count != other.entries_.Count) return false;
            for (int i = 0; i < entries_.Count; i++) {
              if (!entries_[i].Equals(other.entries_[i])) return false;
            }
            }
            // A null value matches only null. A non-null value defers to its own Equals.
            if (charactersWithClansInfo_ == null) {
              if (other.charactersWithClansInfo_ != null) return false;
            } else if (!charactersWithClansInfo_.Equals(other.charactersWithClansInfo_)) return false;
            return true;
        }

        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("entries", entries_, writer);
            PrintField("charactersWithClansInfo", true, charactersWithClansInfo_, writer);
        }
    }
    
}
