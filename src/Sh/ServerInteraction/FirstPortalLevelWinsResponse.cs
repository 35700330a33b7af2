/*
 * Holds an immutable protocol-buffer response with a list of LevelWinner messages (field 1) and an
 * optional CharactersWithClansInfo (field 2). An instance is built either from values through the
 * public constructor or from bytes through the stream constructor, which reads tags until the
 * input ends. WriteTo and CalcSerializedSize write and measure the same two fields under the same
 * numbers the reader expects. Every field is readonly, so an instance never changes after
 * construction. A shared instance with an empty list serves as the default.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::System.Diagnostics;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class FirstPortalLevelWinsResponse : pb::GeneratedMessageLite<FirstPortalLevelWinsResponse>
    {
        private FirstPortalLevelWinsResponse()
        {
            // Only the list is set here, so charactersWithClansInfo_ keeps its null default.
            winners_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LevelWinner>();
        }
        public FirstPortalLevelWinsResponse(global::Sh.ServerInteraction.CharactersWithClansInfo _charactersWithClansInfo, scg::IList<global::Sh.ServerInteraction.LevelWinner> _winners)
        {
            // ReadOnlyCollection wraps the caller's list without copying it, so later changes to
            // that list show through this message. A null list becomes an empty collection, which
            // keeps WinnersNullOrEmpty and Equals from dereferencing null.
            winners_ = _winners == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LevelWinner>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.LevelWinner>(_winners);
            charactersWithClansInfo_ = _charactersWithClansInfo;
        }
        [pbd::DebuggerNonUserCodeAttribute()]
        public FirstPortalLevelWinsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            uint tag;
            // A tag is (field << 3) | wire type, so 10 is field 1 and 18 is field 2, both
            // length-delimited (type 2). Tag 0 is invalid and throws, an end-group tag stops
            // reading, and any other tag goes to ParseUnknownField.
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
                  // Each tag-10 occurrence assigns the field again, so it holds whatever the last
                  // ReadMessageArray call returned.
                  winners_ = input.ReadMessageArray<global::Sh.ServerInteraction.LevelWinner>(tag, global::Sh.ServerInteraction.LevelWinner.DefaultInstance, extensionRegistry);
                  break;
                }
                case 18: {
                  charactersWithClansInfo_ = input.ReadMessage<global::Sh.ServerInteraction.CharactersWithClansInfo>(global::Sh.ServerInteraction.CharactersWithClansInfo.DefaultInstance, extensionRegistry);
                  break;
                }
              }
            }
            
            // With no field 1 in the input the list is still null at this point, so an empty
            // collection takes its place.
            if (winners_ == null) {
              winners_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LevelWinner>();
            }
            input.CheckLastTagZero();
        }
        /// <summary>
        /// The default has an empty winners list and a null CharactersWithClansInfo.
        /// </summary>
        private static readonly FirstPortalLevelWinsResponse defaultInstance = new FirstPortalLevelWinsResponse(null, null);

        /// <summary>
        /// CmdFieldNumber and Cmd tie this response to BaseResponse as an extension. The number
        /// differs for each response type in this namespace and is 237 here.
        /// </summary>
        public const int CmdFieldNumber = 237;
        public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,
            global::Sh.ServerInteraction.FirstPortalLevelWinsResponse> Cmd;
        
        [pbd::DebuggerNonUserCodeAttribute]
        static FirstPortalLevelWinsResponse() {
          // Reading LocationResponses.Descriptor forces that type's static initialization before
          // this type is used. The comparison result is discarded.
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new FirstPortalLevelWinsResponse(input, extensionRegistry);
        }
        
        public static FirstPortalLevelWinsResponse DefaultInstance {
          [pbd::DebuggerNonUserCodeAttribute()]
          get { return defaultInstance; }
        }
        
        public override FirstPortalLevelWinsResponse DefaultInstanceForType {
          [pbd::DebuggerNonUserCodeAttribute()]
          get { return DefaultInstance; }
        }

        public bool WinnersNullOrEmpty {
          // Only Count is checked, so this depends on winners_ being non-null, which the
          // constructors arrange.
          get { return winners_.Count == 0; }
        }
        private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.LevelWinner> winners_;
        public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.LevelWinner> WinnersList {
          get { return winners_; }
        }
        private readonly global::Sh.ServerInteraction.CharactersWithClansInfo charactersWithClansInfo_;
        public global::Sh.ServerInteraction.CharactersWithClansInfo CharactersWithClansInfo {
          get { return charactersWithClansInfo_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // An empty list writes nothing, which matches CalcSerializedSize, where an empty loop
          // adds zero.
          if (winners_ != null && winners_.Count > 0) {
          output.WriteMessageArray(1, winners_);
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
            if (winners_ != null) {
              foreach (global::Sh.ServerInteraction.LevelWinner element in winners_) {
                // Each element costs its one-byte tag, a varint length and its body. For example,
                // a 20-byte LevelWinner takes 1 + 1 + 20 = 22 bytes.
                size += pb::CodedOutputStream.ComputeMessageSize(1, element);
              }
            }
            if (charactersWithClansInfo_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, charactersWithClansInfo_);
            }
          return size;
        }
        public override int GetHashCode() {
            // A constant hash stays consistent with Equals for any field values, though every
            // instance lands in the same hash bucket.
            return 0;
        }
        
        public override bool Equals(object obj) {
            FirstPortalLevelWinsResponse other = obj as FirstPortalLevelWinsResponse;
            if (other == null) return false;
            // If both sides hold the same collection object, the element loop is skipped.
            // Otherwise the lengths are compared and then the elements in order, so the same
            // winners in a different order compare unequal.
            if (winners_ != other.winners_) {
            if (winners_.Count != other.winners_.Count) return false;
            for (int i = 0; i < winners_.Count; i++) {
              if (!winners_[i].Equals(other.winners_[i])) return false;
            }
            }
            // A null value matches only null. A non-null value defers to
            // CharactersWithClansInfo.Equals, which receives the other side even when that is
            // null.
            if (charactersWithClansInfo_ == null) {
              if (other.charactersWithClansInfo_ != null) return false;
            } else if (!charactersWithClansInfo_.Equals(other.charactersWithClansInfo_)) return false;
            return true;
        }

        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("winners", winners_, writer);
            PrintField("charactersWithClansInfo", true, charactersWithClansInfo_, writer);
        }
    }
    
}
