/*
 * Holds an immutable protocol-buffer response whose only content is a list of
 * TutorialAssistantEntry messages under field 1. The public constructor wraps a caller's list, and
 * the stream constructor decodes the list from tag 10. WriteTo and CalcSerializedSize write and
 * measure that one field. This type has no parameterless constructor, so its default instance is
 * built from a null list.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::System.Diagnostics;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TutorialAssistantsStateResponse : pb::GeneratedMessageLite<TutorialAssistantsStateResponse>
    {
        public TutorialAssistantsStateResponse(scg::IList<global::Sh.ServerInteraction.TutorialAssistantEntry> _assistants)
        {
            // ReadOnlyCollection wraps the given list without copying, so the caller's later edits
            // are visible. A null list becomes an empty collection.
            assistants_ = _assistants == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TutorialAssistantEntry>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.TutorialAssistantEntry>(_assistants);
        }
        [pbd::DebuggerNonUserCodeAttribute()]
        public TutorialAssistantsStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            uint tag;
            // Tag 10 is (1 << 3) | 2: field 1, length-delimited. Tag 0 throws, an end-group tag
            // returns early, and any other tag goes to ParseUnknownField.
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
                  // Each tag-10 occurrence replaces the field with the collection ReadMessageArray
                  // returned.
                  assistants_ = input.ReadMessageArray<global::Sh.ServerInteraction.TutorialAssistantEntry>(tag, global::Sh.ServerInteraction.TutorialAssistantEntry.DefaultInstance, extensionRegistry);
                  break;
                }
              }
            }
            
            // When the input has no field 1, the list is still null here and gets an empty
            // collection.
            if (assistants_ == null) {
              assistants_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TutorialAssistantEntry>();
            }
            input.CheckLastTagZero();
        }
        /// <summary>
        /// An instance parsed from empty input compares equal to this default: both lists are
        /// empty, so Equals finds matching counts and no elements to compare.
        /// </summary>
        private static readonly TutorialAssistantsStateResponse defaultInstance = new TutorialAssistantsStateResponse(null);

        /// <summary>
        /// CmdFieldNumber and Cmd tie this response to BaseResponse as an extension, under number
        /// 240.
        /// </summary>
        public const int CmdFieldNumber = 240;
        public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,
            global::Sh.ServerInteraction.TutorialAssistantsStateResponse> Cmd;
        
        [pbd::DebuggerNonUserCodeAttribute]
        static TutorialAssistantsStateResponse() {
          // Reading LocationResponses.Descriptor triggers that type's static initialization first.
          // The result is ignored.
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new TutorialAssistantsStateResponse(input, extensionRegistry);
        }
        
        public static TutorialAssistantsStateResponse DefaultInstance {
          [pbd::DebuggerNonUserCodeAttribute()]
          get { return defaultInstance; }
        }
        
        public override TutorialAssistantsStateResponse DefaultInstanceForType {
          [pbd::DebuggerNonUserCodeAttribute()]
          get { return DefaultInstance; }
        }

        public bool AssistantsNullOrEmpty {
          // Only Count is checked, so this relies on assistants_ having been set to a non-null
          // collection by a constructor.
          get { return assistants_.Count == 0; }
        }
        private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.TutorialAssistantEntry> assistants_;
        public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.TutorialAssistantEntry> AssistantsList {
          get { return assistants_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // An empty list produces no output, just as it adds zero in CalcSerializedSize.
          if (assistants_ != null && assistants_.Count > 0) {
          output.WriteMessageArray(1, assistants_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize()
        {
          int size = 0;
            if (assistants_ != null) {
              foreach (global::Sh.ServerInteraction.TutorialAssistantEntry element in assistants_) {
                // Each entry costs tag + varint length + body. For example, three 5-byte entries
                // take 3 × (1 + 1 + 5) = 21 bytes.
                size += pb::CodedOutputStream.ComputeMessageSize(1, element);
              }
            }
          return size;
        }
        public override int GetHashCode() {
            // A constant hash is consistent with any Equals result, though all instances share one
            // bucket.
            return 0;
        }
        
        public override bool Equals(object obj) {
            TutorialAssistantsStateResponse other = obj as TutorialAssistantsStateResponse;
            if (other == null) return false;
            // The same collection object skips the loop. Otherwise the counts must match and the
            // entries must be equal position by position, so order matters.
            if (assistants_ != other.assistants_) {
            if (assistants_.Count != other.assistants_.Count) return false;
            for (int i = 0; i < assistants_.Count; i++) {
              if (!assistants_[i].Equals(other.assistants_[i])) return false;
            }
            }
            return true;
        }

        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("assistants", assistants_, writer);
        }
    }
    
}
