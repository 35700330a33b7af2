/*
 * Holds a registration-age integer and a comparison kind as an immutable protocol-buffer message
 * that can be built directly, parsed from a coded stream, sized, written, compared and printed.
 * Neither value carries a presence flag, so both are always written, counted and printed, even at
 * their defaults of 0 and EQUAL. ExtFieldNumber links this type to Restriction under field number
 * 120.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TimeSinceRegistrationRestriction : pb::GeneratedMessageLite<TimeSinceRegistrationRestriction> {
    /// <summary>
    /// The default instance uses 0 and EQUAL, the same values parsing leaves when a stream omits
    /// both fields.
    /// </summary>
    private static readonly TimeSinceRegistrationRestriction defaultInstance = new TimeSinceRegistrationRestriction(default(int), CompareType.EQUAL);
    private readonly int timeSinceRegistration_;
    private readonly CompareType compareType_ = global::Sh.Settings.CompareType.EQUAL;
    private TimeSinceRegistrationRestriction() { }
    public TimeSinceRegistrationRestriction(int _timeSinceRegistration, CompareType _compareType) {
      timeSinceRegistration_ = _timeSinceRegistration;
      compareType_ = _compareType;
    }
    public TimeSinceRegistrationRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tag 8 is field 1 as a varint and tag 16 is field 2 as a varint. If a field repeats, the
      // later value overwrites the earlier one.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group; other unknown
            // tags are skipped.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out timeSinceRegistration_);
            break;
          }
          case 16: {
            // No presence flag is recorded, and the return value is not checked, so compareType_
            // keeps whatever ReadEnum leaves in it.
            input.ReadEnum(ref compareType_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static TimeSinceRegistrationRestriction() {
      // Touching this static property runs the static initialization of
      // Sh.Settings.Proto.Restriction before this type is first used.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TimeSinceRegistrationRestriction(input, extensionRegistry);
    }
    
    public static TimeSinceRegistrationRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TimeSinceRegistrationRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int ExtFieldNumber = 120;
    public static pb::GeneratedExtensionLite<Restriction, TimeSinceRegistrationRestriction> Ext;
    
    #region Properties
    
    public int TimeSinceRegistration {
      get { return timeSinceRegistration_; }
    }
    
    public CompareType CompareType {
      get { return compareType_; }
    }

    #endregion
    #region Serialization

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Both fields are written on every call, defaults included, in field-number order.
      output.WriteInt32(1, timeSinceRegistration_);
      output.WriteEnum(2, (int) compareType_, compareType_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // ComputeInt32Size sign-extends negatives, so -1 costs 11 bytes including its tag, while 30
      // costs 2.
      size += pb::CodedOutputStream.ComputeInt32Size(1, TimeSinceRegistration);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) CompareType);
      return size;
    }

    #endregion

    public override int GetHashCode() {
      int hash = 0;
      // Every instance hashes to 0, which keeps equal messages on equal hash codes.
      return hash;
    }
    
    public override bool Equals(object obj) {
      TimeSinceRegistrationRestriction other = obj as TimeSinceRegistrationRestriction;
      if (other == null) return false;
      // Both fields must match exactly; there is no presence flag to consult.
      if (timeSinceRegistration_ != other.timeSinceRegistration_) return false;
      if (compareType_ != other.compareType_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Passing true makes each field print every time, whatever its value.
      PrintField("timeSinceRegistration", true, timeSinceRegistration_, writer);
      PrintField("compareType", true, compareType_, writer);
    }
  }
}
