/*
 * Immutable protocol buffer message that carries an entry id, a diamond count and an optional
 * client rest time, all as int32 varints in fields 1, 2 and 3. A message is built either from
 * values through the public constructor or by parsing a coded stream. WriteTo and
 * CalcSerializedSize emit and measure the same fields under the same conditions, so the computed
 * size matches the bytes written. Cmd and CmdFieldNumber tie the type to BaseRequest as an
 * extension under number 216.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ForceEntryRequest : Google.ProtocolBuffers.GeneratedMessageLite<ForceEntryRequest> {
    /// <summary>
    /// Passing 0 rather than null for the optional argument sets hasClientRestTime, so the default
    /// instance reports HasClientRestTime as true and writes field 3 with value 0.
    /// </summary>
    private static readonly ForceEntryRequest defaultInstance = new ForceEntryRequest(0, 0, 0 /*ClientRestTime default value*/);

    private ForceEntryRequest() {
    }

    /// <summary>
    /// Leaving out _clientRestTime keeps the field at 0 and its presence flag false, so WriteTo
    /// skips field 3 entirely.
    /// </summary>
    public ForceEntryRequest(int _entryId, int _diamonds, int? _clientRestTime = null) {
      entryId_ = _entryId;
      diamonds_ = _diamonds;
      if(_clientRestTime != null) {
        clientRestTime_ = _clientRestTime.Value;
        hasClientRestTime = true;
      }
    }

    public ForceEntryRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag is the field number shifted left three bits, combined with the wire type; for
      // example, field 3 as a varint gives 3 << 3 | 0 = 24. Unrecognised tags go to
      // ParseUnknownField, and an end-group tag ends this message early.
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
            input.ReadInt32(out entryId_);
            break;
          }
          case 16: {
            input.ReadInt32(out diamonds_);
            break;
          }
          case 24: {
            // Presence is set from ReadInt32's return value, not from the number read.
            hasClientRestTime = input.ReadInt32(out clientRestTime_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static ForceEntryRequest() {
      // Reading LocationRequests.Descriptor runs that type's static initialisation before this one
      // is used; the comparison result is discarded.
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ForceEntryRequest(input, extensionRegistry);
    }

    public static ForceEntryRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ForceEntryRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 216;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest,global::Sh.ServerInteraction.ForceEntryRequest> Cmd;
    private readonly int entryId_;
    public int EntryId {
      get { return entryId_; }
    }
    
    private readonly int diamonds_;
    public int Diamonds {
      get { return diamonds_; }
    }
    
    private readonly bool hasClientRestTime;
    private readonly int clientRestTime_;
    public bool HasClientRestTime {
      get { return hasClientRestTime; }
    }
    public int ClientRestTime {
      get { return clientRestTime_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Fields 1 and 2 are written even when zero; under int32 varint rules a negative value takes
      // ten bytes.
      output.WriteInt32(1, entryId_);
      output.WriteInt32(2, diamonds_);
      if (hasClientRestTime) {
        output.WriteInt32(3, clientRestTime_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, entryId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, diamonds_);
      if (hasClientRestTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, clientRestTime_);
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
      ForceEntryRequest other = obj as ForceEntryRequest;
      if (other == null)  return false;
      if (entryId_ != other.entryId_) return false;
      if (diamonds_ != other.diamonds_) return false;
      // Presence must match on both sides, and the stored numbers are compared only when both
      // sides have field 3.
      if (hasClientRestTime != other.hasClientRestTime || (hasClientRestTime && !clientRestTime_.Equals(other.clientRestTime_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("entryId", true, entryId_, writer);
      PrintField("diamonds", true, diamonds_, writer);
      PrintField("clientRestTime", hasClientRestTime, clientRestTime_, writer);
    }
  }
}
