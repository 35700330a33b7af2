/*
 * Holds an immutable snapshot of six values in protocol buffer form. The snapshot is built from
 * explicit constructor arguments or decoded from a coded input stream, and is written back in
 * field order 1 to 6. The four numeric fields and the boolean each carry a separate presence flag
 * that the constructors set. WriteTo, CalcSerializedSize, Equals and PrintTo consult those flags,
 * so absent fields are skipped or compared as absent. The string in field 5 has no flag and is
 * written, sized and printed on every call. All fields are readonly and are assigned only in the
 * two constructors, so an instance does not change after construction.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RateMeState : pb::GeneratedMessageLite<RateMeState> {
    /// <summary>
    /// All five nullable arguments are non-null here, so the default instance reports every Has
    /// flag as true with zero or false values, while LastClientVersion stays null.
    /// </summary>
    private static readonly RateMeState defaultInstance = new RateMeState(0, false, 0, 0, null, 0);

    static RateMeState() {
      // Reading the Descriptor field runs the static initialization of Proto.RateMeState before
      // this class's members are used; the result of the comparison is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.RateMeState.Descriptor, null);
    }

    /// <summary>
    /// A null argument leaves its Has flag false and its value at 0 or false. For example, passing
    /// rating null and shownCount 3 gives HasRating false, Rating 0 and HasShownCount true. The
    /// version string is stored as given, null included.
    /// </summary>
    public RateMeState(int? _lastShownTime, bool? _wasRated, int? _rating, int? _shownCount, string _lastClientVersion, int? _battlesFromLastShown) {
    if (_lastShownTime.HasValue)
    {
    lastShownTime_ = _lastShownTime.Value;
    hasLastShownTime = true;
    }
    if (_wasRated.HasValue)
    {
    wasRated_ = _wasRated.Value;
    hasWasRated = true;
    }
    if (_rating.HasValue)
    {
    rating_ = _rating.Value;
    hasRating = true;
    }
    if (_shownCount.HasValue)
    {
    shownCount_ = _shownCount.Value;
    hasShownCount = true;
    }
    lastClientVersion_ = _lastClientVersion;
    if (_battlesFromLastShown.HasValue)
    {
    battlesFromLastShown_ = _battlesFromLastShown.Value;
    hasBattlesFromLastShown = true;
    }
    }

    public RateMeState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads tags until the stream reports no more. A field that appears twice is assigned again,
      // so the last occurrence wins.
      while (input.ReadTag(out tag)) {
        // Each tag is the field number shifted left three bits plus the wire type: 8 is field 1 as
        // a varint, 42 is field 5 (5*8+2) length-delimited, and 48 is field 6 as a varint.
        switch (tag) {
          case  0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early when it is embedded as a group. Other
            // unrecognized tags are skipped through ParseUnknownField instead of failing the
            // parse.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case  8: {
            // The Has flag takes the read's return value, so it is true only when a value was
            // actually read.
            hasLastShownTime = input.ReadInt32(out lastShownTime_);
            break;
          }
          case  16: {
            hasWasRated = input.ReadBool(out wasRated_);
            break;
          }
          case  24: {
            hasRating = input.ReadInt32(out rating_);
            break;
          }
          case  32: {
            hasShownCount = input.ReadInt32(out shownCount_);
            break;
          }
          case  42: {
            // This field has no presence flag, so its arrival is not recorded apart from the
            // stored string.
            input.ReadString(out lastClientVersion_);
            break;
          }
          case  48: {
            hasBattlesFromLastShown = input.ReadInt32(out battlesFromLastShown_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RateMeState(input, extensionRegistry);
    }

    public static RateMeState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RateMeState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly bool hasLastShownTime;
    private readonly int lastShownTime_;

    public bool HasLastShownTime {
      get { return hasLastShownTime; }
    }
    public int LastShownTime {
      get { return lastShownTime_; }
    }
    
    private readonly bool hasWasRated;
    private readonly bool wasRated_;

    public bool HasWasRated {
      get { return hasWasRated; }
    }
    public bool WasRated {
      get { return wasRated_; }
    }
    
    private readonly bool hasRating;
    private readonly int rating_;

    public bool HasRating {
      get { return hasRating; }
    }
    public int Rating {
      get { return rating_; }
    }
    
    private readonly bool hasShownCount;
    private readonly int shownCount_;

    public bool HasShownCount {
      get { return hasShownCount; }
    }
    public int ShownCount {
      get { return shownCount_; }
    }
    
    private readonly string lastClientVersion_;

    public string LastClientVersion {
      get { return lastClientVersion_; }
    }
    
    private readonly bool hasBattlesFromLastShown;
    private readonly int battlesFromLastShown_;

    public bool HasBattlesFromLastShown {
      get { return hasBattlesFromLastShown; }
    }
    public int BattlesFromLastShown {
      get { return battlesFromLastShown_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasLastShownTime) {
        output.WriteInt32(1, lastShownTime_);
      }
      if (hasWasRated) {
        output.WriteBool(2, wasRated_);
      }
      if (hasRating) {
        output.WriteInt32(3, rating_);
      }
      if (hasShownCount) {
        output.WriteInt32(4, shownCount_);
      }
      // Written on every call with no presence check, unlike the flagged fields around it.
      output.WriteString(5, lastClientVersion_);
      if (hasBattlesFromLastShown) {
        output.WriteInt32(6, battlesFromLastShown_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (hasLastShownTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, lastShownTime_);
      }
      if (hasWasRated) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, wasRated_);
      }
      if (hasRating) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, rating_);
      }
      if (hasShownCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, shownCount_);
      }
      {
        size += pb::CodedOutputStream.ComputeStringSize(5, lastClientVersion_);
      }
      if (hasBattlesFromLastShown) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, battlesFromLastShown_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      // The hash is the constant 0, so equal instances always hash equally whatever Equals
      // compares.
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      RateMeState other = obj as RateMeState;
      if (other == null) return false;
      // Presence flags must match first. Values are compared only when both sides have the field,
      // so two instances that both lack field 1 are equal.
      if (hasLastShownTime != other.hasLastShownTime || (hasLastShownTime && !lastShownTime_.Equals(other.lastShownTime_))) return false;
      if (hasWasRated != other.hasWasRated || (hasWasRated && !wasRated_.Equals(other.wasRated_))) return false;
      if (hasRating != other.hasRating || (hasRating && !rating_.Equals(other.rating_))) return false;
      if (hasShownCount != other.hasShownCount || (hasShownCount && !shownCount_.Equals(other.shownCount_))) return false;
      // String != compares contents ordinally, and two nulls count as equal.
      if (lastClientVersion_ != other.lastClientVersion_) return false;
      if (hasBattlesFromLastShown != other.hasBattlesFromLastShown || (hasBattlesFromLastShown && !battlesFromLastShown_.Equals(other.battlesFromLastShown_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("lastShownTime", hasLastShownTime, lastShownTime_, writer);
      PrintField("wasRated", hasWasRated, wasRated_, writer);
      PrintField("rating", hasRating, rating_, writer);
      PrintField("shownCount", hasShownCount, shownCount_, writer);
      // Passed as always present, mirroring the unconditional write of field 5 in WriteTo.
      PrintField("lastClientVersion", true, lastClientVersion_, writer);
      PrintField("battlesFromLastShown", hasBattlesFromLastShown, battlesFromLastShown_, writer);
    }
  }
  
  #endregion
}
