/*
 * Holds an immutable protocol-buffer message with a list of TopEntry items and a player score, and
 * declares an extension slot numbered 103 that attaches it to FestivalContentState. Instances come
 * from the value constructor or from the stream constructor, which fills the same two fields by
 * tag. WriteTo and CalcSerializedSize walk the fields in the same order: field 1 for the entries,
 * then field 2 for the score.
 */
namespace Sh {
  namespace ServerInteraction {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class FestivalTopState : global::Google.ProtocolBuffers.GeneratedMessageLite<FestivalTopState> {
      private static readonly FestivalTopState defaultInstance;

      public const int ExtFieldNumber = 103;

      public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState, global::Sh.ServerInteraction.FestivalTopState> Ext;

      private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TopEntry> topEntries_;
      private readonly int playerScore_;

      private FestivalTopState() {
        topEntries_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TopEntry>();
      }

      public FestivalTopState(int _playerScore, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.TopEntry> _topEntries) {
        // A null list becomes the shared empty collection, so later Count calls do not meet a
        // null.
        if (_topEntries == null) {
          topEntries_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TopEntry>();
        } else {
          // ReadOnlyCollection wraps the caller's list without copying it, so later changes to
          // that list show through this message.
          topEntries_ = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TopEntry>(_topEntries);
        }
        playerScore_ = _playerScore;
      }

      public FestivalTopState(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
        uint tag;
        // Each tag is the field number shifted left by three, ORed with the wire type. 10 is field
        // 1 with wire type 2 (length-delimited), and 16 is field 2 with wire type 0 (varint). Tag
        // 0 is never valid.
        while (input.ReadTag(out tag)) {
          switch (tag) {
            case 0: {
              throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
            }
            case 10: {
              topEntries_ = input.ReadMessageArray<global::Sh.ServerInteraction.TopEntry>(tag, global::Sh.ServerInteraction.TopEntry.DefaultInstance, extensionRegistry);
              break;
            }
            case 16: {
              input.ReadInt32(out playerScore_);
              break;
            }
            default: {
              // An end-group tag ends this message early, as when it is nested inside a group.
              if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
          }
        }
        // When no field 1 arrived, the list falls back to the shared empty collection.
        if (topEntries_ == null) {
          topEntries_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TopEntry>();
        }
        input.CheckLastTagZero();
      }

      static FestivalTopState() {
        // The default instance has score 0 and an empty list.
        defaultInstance = new FestivalTopState(0, null);
        // Reading Festival.Descriptor runs that class's static initialization before this type is
        // used.
        object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
      }

      public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
        return new FestivalTopState(input, extensionRegistry);
      }

      public static FestivalTopState DefaultInstance {
        get { return defaultInstance; }
      }

      public override FestivalTopState DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      public bool TopEntriesNullOrEmpty {
        // Only Count is tested; the constructors replace a null list with an empty one.
        get { return topEntries_.Count == 0; }
      }

      public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TopEntry> TopEntriesList {
        get { return topEntries_; }
      }

      public int PlayerScore {
        get { return playerScore_; }
      }

      public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
        CalcSerializedSize();
        if (topEntries_ != null && topEntries_.Count > 0) {
          // Entries are written only when there are some, but the score is written every time,
          // even when it is 0.
          output.WriteMessageArray<global::Sh.ServerInteraction.TopEntry>(1, topEntries_);
        }
        output.WriteInt32(2, playerScore_);
      }

      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }

      private int CalcSerializedSize() {
        int size = 0;
        if (topEntries_ != null) {
          foreach (global::Sh.ServerInteraction.TopEntry element in topEntries_) {
            // Each entry adds its tag, its length prefix and its body.
            size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
        // Example: a score of 5 costs 2 bytes (a 1-byte tag and a 1-byte varint), while a negative
        // score costs 11 bytes, because it is sign-extended to a 10-byte varint.
        size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, playerScore_);
        return size;
      }

      public override int GetHashCode() {
        // A constant hash stays consistent with Equals, but it puts every instance in the same
        // hash bucket.
        return 0;
      }

      public override bool Equals(object obj) {
        FestivalTopState other = obj as FestivalTopState;
        if (other == null) return false;
        // Lists that are the same object, such as the shared empty one, skip the
        // element-by-element comparison.
        if (!object.ReferenceEquals(topEntries_, other.topEntries_)) {
          if (topEntries_.Count != other.topEntries_.Count) return false;
          for (int i = 0; i < topEntries_.Count; i++) {
            if (!topEntries_[i].Equals(other.topEntries_[i])) return false;
          }
        }
        if (playerScore_ != other.playerScore_) return false;
        return true;
      }

      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField<global::Sh.ServerInteraction.TopEntry>("topEntries", topEntries_, writer);
        PrintField("playerScore", true, playerScore_, writer);
      }
    }
    #endregion

  }
}
