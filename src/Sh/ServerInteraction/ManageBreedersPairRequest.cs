/*
 * Immutable protocol buffer message that names a living room id (field 1) and a repeated list of
 * CreatedPair entries (field 2), each pair holding a male and a female unit id. The list is held
 * as a read-only collection. A shared empty collection takes its place when the caller passes null
 * or the parsed stream has no field 2. WriteTo skips field 2 for an empty list and
 * CalcSerializedSize adds nothing for one, so the two stay consistent. Cmd and CmdFieldNumber bind
 * the message to BaseRequest as an extension under number 217.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ManageBreedersPairRequest : Google.ProtocolBuffers.GeneratedMessageLite<ManageBreedersPairRequest> {
    private static readonly ManageBreedersPairRequest defaultInstance = new ManageBreedersPairRequest(0, null);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Nested message for one pair; both ids are int32 varints in fields 1 and 2 and are always
      /// written, including zeros.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CreatedPair : Google.ProtocolBuffers.GeneratedMessageLite<CreatedPair> {
        private static readonly CreatedPair defaultInstance = new CreatedPair(0, 0);

        private CreatedPair() {
        }

        public CreatedPair(int _maleUnitId, int _femaleUnitId) {
          maleUnitId_ = _maleUnitId;
          femaleUnitId_ = _femaleUnitId;
        }

        public CreatedPair(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          // Tag 8 is field 1 and tag 16 is field 2, both varints; other tags are passed to
          // ParseUnknownField, and an end-group tag ends the nested message.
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
              case 8: {
                input.ReadInt32(out maleUnitId_);
                break;
              }
              case 16: {
                input.ReadInt32(out femaleUnitId_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }

        static CreatedPair() {
          object.ReferenceEquals(LocationRequests.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CreatedPair(input, extensionRegistry);
        }

        public static CreatedPair DefaultInstance {
          get { return defaultInstance; }
        }

        public override CreatedPair DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        private readonly int maleUnitId_;
        public int MaleUnitId {
          get { return maleUnitId_; }
        }
        
        private readonly int femaleUnitId_;
        public int FemaleUnitId {
          get { return femaleUnitId_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, maleUnitId_);
          output.WriteInt32(2, femaleUnitId_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int size = 0;
          // Each id costs one tag byte plus its varint; for ids 3 and 4 the pair measures 2 + 2 =
          // 4 bytes.
          size += pb::CodedOutputStream.ComputeInt32Size(1, maleUnitId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, femaleUnitId_);
          return size;
        }


        public override int GetHashCode() {
          unchecked {
            int hash = 0;
            return hash;
          }
        }

        public override bool Equals(object obj) {
          CreatedPair other = obj as CreatedPair;
          if (other == null)  return false;
          // Both ids must match; the comparison is by value, not by reference.
          if (maleUnitId_ != other.maleUnitId_) return false;
          if (femaleUnitId_ != other.femaleUnitId_) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("maleUnitId", true, maleUnitId_, writer);
          PrintField("femaleUnitId", true, femaleUnitId_, writer);
        }
      }
    }

    private ManageBreedersPairRequest() {
      // Uses the cached empty collection so the list starts non-null rather than absent.
      newPairs_ = pb::ReadOnlyCollectionsCache.Get<Types.CreatedPair>();
    }

    public ManageBreedersPairRequest(int _livingRoomId, System.Collections.Generic.IList<Types.CreatedPair> _newPairs) {
      livingRoomId_ = _livingRoomId;
      // ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
      // list are visible through NewPairsList.
      newPairs_ = null == _newPairs ? pb::ReadOnlyCollectionsCache.Get<Types.CreatedPair>() : new pbc::ReadOnlyCollection<Types.CreatedPair>(_newPairs);
    }

    public ManageBreedersPairRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out livingRoomId_);
            break;
          }
          // Tag 18 is field 2 with wire type 2 (2 << 3 | 2), the length-delimited form used for
          // each embedded CreatedPair; ReadMessageArray is given CreatedPair.DefaultInstance as
          // the element prototype.
          case 18: {
            newPairs_ = input.ReadMessageArray(tag, Types.CreatedPair.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // When no tag 18 arrived, the field is still null here, so the shared empty collection takes
      // its place before NewPairsList or NewPairsNullOrEmpty can read it.
      if (newPairs_ == null) {
        newPairs_ = pb::ReadOnlyCollectionsCache.Get<Types.CreatedPair>();
      }
      input.CheckLastTagZero();
    }

    static ManageBreedersPairRequest() {
      // Touching LocationRequests.Descriptor forces that type's static initialisation first; the
      // comparison result is unused.
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ManageBreedersPairRequest(input, extensionRegistry);
    }

    public static ManageBreedersPairRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ManageBreedersPairRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 217;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest,global::Sh.ServerInteraction.ManageBreedersPairRequest> Cmd;
    private readonly int livingRoomId_;
    public int LivingRoomId {
      get { return livingRoomId_; }
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ManageBreedersPairRequest.Types.CreatedPair> newPairs_;
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ManageBreedersPairRequest.Types.CreatedPair> NewPairsList {
      get { return newPairs_; }
    }
    public bool NewPairsNullOrEmpty {
      // Reads Count directly, so this is true exactly when the list holds no pairs.
      get { return newPairs_.Count == 0; }
    }
    
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, livingRoomId_);
      // An empty list writes nothing for field 2, so a parsed copy gets the empty collection back
      // through the null substitution after the read loop.
      if (newPairs_ != null && newPairs_.Count > 0) {
        output.WriteMessageArray(2, newPairs_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, livingRoomId_);
      if (newPairs_ != null) {
        // Each pair costs its tag byte, a length prefix and its own size. For one pair with ids 3
        // and 4 that is 1 + 1 + 4 = 6, and with livingRoomId 5 (2 bytes) the whole message is 8.
        foreach (global::Sh.ServerInteraction.ManageBreedersPairRequest.Types.CreatedPair element in newPairs_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }


    public override int GetHashCode() {
      unchecked {
        int hash = 0;
        return hash;
      }
    }

    public override bool Equals(object obj) {
      ManageBreedersPairRequest other = obj as ManageBreedersPairRequest;
      if (other == null)  return false;
      if (livingRoomId_ != other.livingRoomId_) return false;
      // The same collection instance, such as two uses of the cached empty list, counts as equal
      // without a scan. Otherwise the counts must match and pairs are compared by position, so
      // order matters.
      if (newPairs_ != other.newPairs_) {
        if (newPairs_.Count != other.newPairs_.Count) return false;
        for (int ix = 0; ix < newPairs_.Count; ix++) {
          if (!newPairs_[ix].Equals(other.newPairs_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("livingRoomId", true, livingRoomId_, writer);
      // Uses the list overload of PrintField, which takes no presence flag.
      PrintField("newPairs", newPairs_, writer);
    }
  }
}
