/*
 * A protocol-buffers lite message holding seven required int32 settings, with a nested Builder
 * that creates and fills it. Data arrives through the ParseFrom overloads, which make a Builder,
 * merge the input into it and call BuildParsed; code can also set values through the Builder's
 * setters and call BuildPartial. A Builder and the messages it returns share one instance
 * copy-on-write: resultIsReadOnly marks the instance as shared, and PrepareBuilder copies it
 * before any write. Serialization writes the set fields in field-number order and caches the byte
 * size. IsInitialized is true only when all seven presence flags are set.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Matchmaking : pb::GeneratedMessageLite<Matchmaking, Matchmaking.Builder> {
    private Matchmaking() { }
    /// <summary>
    /// The shared empty message: every presence flag is false and every value is 0. Builder() and
    /// Clear start from it, and MergeFrom skips it by reference.
    /// </summary>
    private static readonly Matchmaking defaultInstance = new Matchmaking().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom finds names here with Array.BinarySearch. Each
    /// index pairs with the same index in the tag array below, so a new field must go into both
    /// arrays at the same position.
    /// </summary>
    private static readonly string[] _matchmakingFieldNames = new string[] { "copySelectorRatingThreshold", "defeatCooldownSec", "inactivityToStopRefreshSlotsSec", "maxRatingGroupDiff", "personalCooldownSec", "selectionCooldownSec", "selectionLimit" };
    /// <summary>
    /// Each tag is the field number shifted left by three with wire type 0 (varint). For example,
    /// copySelectorRatingThreshold is field 6, so its tag is 6 &lt;&lt; 3 = 48.
    /// </summary>
    private static readonly uint[] _matchmakingFieldTags = new uint[] { 48, 24, 56, 40, 32, 16, 8 };

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    static Matchmaking() {
      // Reading the descriptor runs the static initialization of the PvpSettings class before any
      // Matchmaking member is used. The comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.PvpSettings.Descriptor, null);
    }

    public static Matchmaking DefaultInstance {
      get { return defaultInstance; }
    }

    public override Matchmaking DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override Matchmaking ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Each field has a number constant, a presence flag and a value. The getter returns 0 when the
    /// field is unset, so only the HasX flag tells an unset field from an explicit 0.
    /// </summary>
    public const int SelectionLimitFieldNumber = 1;
    private bool hasSelectionLimit;
    private int selectionLimit_;
    public bool HasSelectionLimit {
      get { return hasSelectionLimit; }
    }

    public int SelectionLimit {
      get { return selectionLimit_; }
    }

    public const int SelectionCooldownSecFieldNumber = 2;
    private bool hasSelectionCooldownSec;
    private int selectionCooldownSec_;
    public bool HasSelectionCooldownSec {
      get { return hasSelectionCooldownSec; }
    }

    public int SelectionCooldownSec {
      get { return selectionCooldownSec_; }
    }

    public const int DefeatCooldownSecFieldNumber = 3;
    private bool hasDefeatCooldownSec;
    private int defeatCooldownSec_;
    public bool HasDefeatCooldownSec {
      get { return hasDefeatCooldownSec; }
    }

    public int DefeatCooldownSec {
      get { return defeatCooldownSec_; }
    }

    public const int PersonalCooldownSecFieldNumber = 4;
    private bool hasPersonalCooldownSec;
    private int personalCooldownSec_;
    public bool HasPersonalCooldownSec {
      get { return hasPersonalCooldownSec; }
    }

    public int PersonalCooldownSec {
      get { return personalCooldownSec_; }
    }

    public const int MaxRatingGroupDiffFieldNumber = 5;
    private bool hasMaxRatingGroupDiff;
    private int maxRatingGroupDiff_;
    public bool HasMaxRatingGroupDiff {
      get { return hasMaxRatingGroupDiff; }
    }

    public int MaxRatingGroupDiff {
      get { return maxRatingGroupDiff_; }
    }

    public const int CopySelectorRatingThresholdFieldNumber = 6;
    private bool hasCopySelectorRatingThreshold;
    private int copySelectorRatingThreshold_;
    public bool HasCopySelectorRatingThreshold {
      get { return hasCopySelectorRatingThreshold; }
    }

    public int CopySelectorRatingThreshold {
      get { return copySelectorRatingThreshold_; }
    }

    public const int InactivityToStopRefreshSlotsSecFieldNumber = 7;
    private bool hasInactivityToStopRefreshSlotsSec;
    private int inactivityToStopRefreshSlotsSec_;
    public bool HasInactivityToStopRefreshSlotsSec {
      get { return hasInactivityToStopRefreshSlotsSec; }
    }

    public int InactivityToStopRefreshSlotsSec {
      get { return inactivityToStopRefreshSlotsSec_; }
    }

    /// <summary>
    /// All seven fields are required. A message missing any one of them reports false, whatever the
    /// other values are.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasSelectionLimit) return false;
        if (!hasSelectionCooldownSec) return false;
        if (!hasDefeatCooldownSec) return false;
        if (!hasPersonalCooldownSec) return false;
        if (!hasMaxRatingGroupDiff) return false;
        if (!hasCopySelectorRatingThreshold) return false;
        if (!hasInactivityToStopRefreshSlotsSec) return false;
        return true;
      }
    }

    /// <summary>
    /// The size is computed first so the cached value is filled before writing. Fields are written
    /// in field-number order and unset fields are left out. field_names is indexed by the sorted
    /// name array, so field 1, selectionLimit, uses index 6.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _matchmakingFieldNames;
      if (hasSelectionLimit) {
        output.WriteInt32(1, field_names[6], SelectionLimit);
      }
      if (hasSelectionCooldownSec) {
        output.WriteInt32(2, field_names[5], SelectionCooldownSec);
      }
      if (hasDefeatCooldownSec) {
        output.WriteInt32(3, field_names[1], DefeatCooldownSec);
      }
      if (hasPersonalCooldownSec) {
        output.WriteInt32(4, field_names[4], PersonalCooldownSec);
      }
      if (hasMaxRatingGroupDiff) {
        output.WriteInt32(5, field_names[3], MaxRatingGroupDiff);
      }
      if (hasCopySelectorRatingThreshold) {
        output.WriteInt32(6, field_names[0], CopySelectorRatingThreshold);
      }
      if (hasInactivityToStopRefreshSlotsSec) {
        output.WriteInt32(7, field_names[2], InactivityToStopRefreshSlotsSec);
      }
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Once set, the cache is never reset, so it
    /// relies on the fields not changing after the first computation.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// The size is the sum of tag plus varint bytes for each set field. For example, SelectionLimit
    /// = 5 costs 1 tag byte plus 1 value byte, which is 2. A negative int32 is sign-extended to ten
    /// varint bytes, which is 11 in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasSelectionLimit) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, SelectionLimit);
      }
      if (hasSelectionCooldownSec) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, SelectionCooldownSec);
      }
      if (hasDefeatCooldownSec) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, DefeatCooldownSec);
      }
      if (hasPersonalCooldownSec) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, PersonalCooldownSec);
      }
      if (hasMaxRatingGroupDiff) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, MaxRatingGroupDiff);
      }
      if (hasCopySelectorRatingThreshold) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, CopySelectorRatingThreshold);
      }
      if (hasInactivityToStopRefreshSlotsSec) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, InactivityToStopRefreshSlotsSec);
      }
      memoizedSerializedSize = size;
      return size;
    }

    #region Lite runtime methods
    /// <summary>
    /// The hash starts from the type's hash and XORs in each set value. Unset fields add nothing,
    /// which matches Equals ignoring the stored value of unset fields.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasSelectionLimit) hash ^= selectionLimit_.GetHashCode();
      if (hasSelectionCooldownSec) hash ^= selectionCooldownSec_.GetHashCode();
      if (hasDefeatCooldownSec) hash ^= defeatCooldownSec_.GetHashCode();
      if (hasPersonalCooldownSec) hash ^= personalCooldownSec_.GetHashCode();
      if (hasMaxRatingGroupDiff) hash ^= maxRatingGroupDiff_.GetHashCode();
      if (hasCopySelectorRatingThreshold) hash ^= copySelectorRatingThreshold_.GetHashCode();
      if (hasInactivityToStopRefreshSlotsSec) hash ^= inactivityToStopRefreshSlotsSec_.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Two messages are equal when every presence flag matches and every set field holds the same
    /// value. A null or non-Matchmaking argument gives false.
    /// </summary>
    public override bool Equals(object obj) {
      Matchmaking other = obj as Matchmaking;
      if (other == null) return false;
      if (hasSelectionLimit != other.hasSelectionLimit || (hasSelectionLimit && !selectionLimit_.Equals(other.selectionLimit_))) return false;
      if (hasSelectionCooldownSec != other.hasSelectionCooldownSec || (hasSelectionCooldownSec && !selectionCooldownSec_.Equals(other.selectionCooldownSec_))) return false;
      if (hasDefeatCooldownSec != other.hasDefeatCooldownSec || (hasDefeatCooldownSec && !defeatCooldownSec_.Equals(other.defeatCooldownSec_))) return false;
      if (hasPersonalCooldownSec != other.hasPersonalCooldownSec || (hasPersonalCooldownSec && !personalCooldownSec_.Equals(other.personalCooldownSec_))) return false;
      if (hasMaxRatingGroupDiff != other.hasMaxRatingGroupDiff || (hasMaxRatingGroupDiff && !maxRatingGroupDiff_.Equals(other.maxRatingGroupDiff_))) return false;
      if (hasCopySelectorRatingThreshold != other.hasCopySelectorRatingThreshold || (hasCopySelectorRatingThreshold && !copySelectorRatingThreshold_.Equals(other.copySelectorRatingThreshold_))) return false;
      if (hasInactivityToStopRefreshSlotsSec != other.hasInactivityToStopRefreshSlotsSec || (hasInactivityToStopRefreshSlotsSec && !inactivityToStopRefreshSlotsSec_.Equals(other.inactivityToStopRefreshSlotsSec_))) return false;
      return true;
    }

    /// <summary>
    /// Prints each field by its name in field-number order, passing the presence flag so PrintField
    /// can tell whether the field is set.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("selectionLimit", hasSelectionLimit, selectionLimit_, writer);
      PrintField("selectionCooldownSec", hasSelectionCooldownSec, selectionCooldownSec_, writer);
      PrintField("defeatCooldownSec", hasDefeatCooldownSec, defeatCooldownSec_, writer);
      PrintField("personalCooldownSec", hasPersonalCooldownSec, personalCooldownSec_, writer);
      PrintField("maxRatingGroupDiff", hasMaxRatingGroupDiff, maxRatingGroupDiff_, writer);
      PrintField("copySelectorRatingThreshold", hasCopySelectorRatingThreshold, copySelectorRatingThreshold_, writer);
      PrintField("inactivityToStopRefreshSlotsSec", hasInactivityToStopRefreshSlotsSec, inactivityToStopRefreshSlotsSec_, writer);
    }
    #endregion

    /// <summary>
    /// Each overload creates a fresh Builder, merges the input, then builds. The cast brings
    /// MergeFrom's return back to this Builder type.
    /// </summary>
    public static Sh.Settings.Matchmaking ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static Sh.Settings.Matchmaking ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static Sh.Settings.Matchmaking ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static Sh.Settings.Matchmaking ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static Sh.Settings.Matchmaking ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static Sh.Settings.Matchmaking ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix first, so several messages can follow one another
    /// in one stream.
    /// </summary>
    public static Sh.Settings.Matchmaking ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static Sh.Settings.Matchmaking ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static Sh.Settings.Matchmaking ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static Sh.Settings.Matchmaking ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance without freezing it. Read-only status is kept by the Builder's
    /// resultIsReadOnly flag, not by the message itself.
    /// </summary>
    private Matchmaking MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// CreateBuilder(prototype) and ToBuilder share the prototype without copying. The copy happens
    /// only on the first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(Sh.Settings.Matchmaking prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Mutable companion that collects field values and hands out Matchmaking instances. It shares
    /// its result with callers until a write forces a private copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<Matchmaking, Matchmaking.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared default instance. It is marked read-only so the first setter or
      /// merge allocates a new message instead of changing DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(Matchmaking cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may also be held by DefaultInstance, a prototype or a message already
      /// returned, so it must not be written directly.
      /// </summary>
      private bool resultIsReadOnly;
      private Matchmaking result;

      /// <summary>
      /// Copy-on-write step. It swaps in a new empty message and copies the set fields of the old
      /// one into it. The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder
      /// again and would otherwise recurse without end. If the old message was DefaultInstance,
      /// MergeFrom returns at once and the empty copy stays empty.
      /// </summary>
      private Matchmaking PrepareBuilder() {
        if (resultIsReadOnly) {
          Matchmaking original = result;
          result = new Matchmaking();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class reaches the message through this property, so any access through it first
      /// gets a private, writable copy.
      /// </summary>
      protected override Matchmaking MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the shared default instance, without allocating. The next write
      /// copies again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared safely by the new builder. A writable result is copied
      /// through MergeFrom so the two builders never write to one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override Matchmaking DefaultInstanceForType {
        get { return global::Sh.Settings.Matchmaking.DefaultInstance; }
      }

      /// <summary>
      /// Returns the message without checking IsInitialized. It marks the result read-only so later
      /// setters copy first, leaving the returned message unchanged. Calling it twice with no
      /// change in between returns the same instance.
      /// </summary>
      public override Matchmaking BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A Matchmaking goes to the typed merge below. Any other message type goes to the base
      /// class's handling.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is Matchmaking) {
          return MergeFrom((Matchmaking) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other are copied, so fields set only in this builder are kept. For
      /// example, if this builder has SelectionLimit 3 and other has only DefeatCooldownSec 10, the
      /// result has both: SelectionLimit 3 and DefeatCooldownSec 10.
      /// </summary>
      public override Builder MergeFrom(Matchmaking other) {
        if (other == global::Sh.Settings.Matchmaking.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSelectionLimit) {
          SelectionLimit = other.SelectionLimit;
        }
        if (other.HasSelectionCooldownSec) {
          SelectionCooldownSec = other.SelectionCooldownSec;
        }
        if (other.HasDefeatCooldownSec) {
          DefeatCooldownSec = other.DefeatCooldownSec;
        }
        if (other.HasPersonalCooldownSec) {
          PersonalCooldownSec = other.PersonalCooldownSec;
        }
        if (other.HasMaxRatingGroupDiff) {
          MaxRatingGroupDiff = other.MaxRatingGroupDiff;
        }
        if (other.HasCopySelectorRatingThreshold) {
          CopySelectorRatingThreshold = other.CopySelectorRatingThreshold;
        }
        if (other.HasInactivityToStopRefreshSlotsSec) {
          InactivityToStopRefreshSlotsSec = other.InactivityToStopRefreshSlotsSec;
        }
        return this;
      }

      /// <summary>
      /// Uses the empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false at the end of the input. A field that appears more
      /// than once keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that names fields instead of numbering them.
          // The name is mapped to its numeric tag through the sorted arrays, and an unknown name
          // is handed to ParseUnknownField and skipped.
          if (tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_matchmakingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0)
              tag = _matchmakingFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group nested in an outer
              // message.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Any other tag, including a known field number with a wire type other than varint,
              // is handed to ParseUnknownField.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 8 is field 1 as a varint. ReadInt32 writes the value by reference, and its
            // return value becomes the presence flag.
            case 8: {
              result.hasSelectionLimit = input.ReadInt32(ref result.selectionLimit_);
              break;
            }
            case 16: {
              result.hasSelectionCooldownSec = input.ReadInt32(ref result.selectionCooldownSec_);
              break;
            }
            case 24: {
              result.hasDefeatCooldownSec = input.ReadInt32(ref result.defeatCooldownSec_);
              break;
            }
            case 32: {
              result.hasPersonalCooldownSec = input.ReadInt32(ref result.personalCooldownSec_);
              break;
            }
            case 40: {
              result.hasMaxRatingGroupDiff = input.ReadInt32(ref result.maxRatingGroupDiff_);
              break;
            }
            case 48: {
              result.hasCopySelectorRatingThreshold = input.ReadInt32(ref result.copySelectorRatingThreshold_);
              break;
            }
            case 56: {
              result.hasInactivityToStopRefreshSlotsSec = input.ReadInt32(ref result.inactivityToStopRefreshSlotsSec_);
              break;
            }
          }
        }

        return this;
      }


      /// <summary>
      /// The Builder's getters read result directly, without PrepareBuilder, so reading never
      /// triggers a copy.
      /// </summary>
      public bool HasSelectionLimit {
        get { return result.hasSelectionLimit; }
      }
      public int SelectionLimit {
        get { return result.SelectionLimit; }
        set { SetSelectionLimit(value); }
      }
      /// <summary>
      /// Every setter calls PrepareBuilder first so a shared instance is never changed. It returns
      /// the builder so calls can be chained.
      /// </summary>
      public Builder SetSelectionLimit(int value) {
        PrepareBuilder();
        result.hasSelectionLimit = true;
        result.selectionLimit_ = value;
        return this;
      }
      /// <summary>
      /// Every Clear method drops the presence flag and stores 0. A message built after clearing
      /// any field reports IsInitialized false.
      /// </summary>
      public Builder ClearSelectionLimit() {
        PrepareBuilder();
        result.hasSelectionLimit = false;
        result.selectionLimit_ = 0;
        return this;
      }

      public bool HasSelectionCooldownSec {
        get { return result.hasSelectionCooldownSec; }
      }
      public int SelectionCooldownSec {
        get { return result.SelectionCooldownSec; }
        set { SetSelectionCooldownSec(value); }
      }
      public Builder SetSelectionCooldownSec(int value) {
        PrepareBuilder();
        result.hasSelectionCooldownSec = true;
        result.selectionCooldownSec_ = value;
        return this;
      }
      public Builder ClearSelectionCooldownSec() {
        PrepareBuilder();
        result.hasSelectionCooldownSec = false;
        result.selectionCooldownSec_ = 0;
        return this;
      }

      public bool HasDefeatCooldownSec {
        get { return result.hasDefeatCooldownSec; }
      }
      public int DefeatCooldownSec {
        get { return result.DefeatCooldownSec; }
        set { SetDefeatCooldownSec(value); }
      }
      public Builder SetDefeatCooldownSec(int value) {
        PrepareBuilder();
        result.hasDefeatCooldownSec = true;
        result.defeatCooldownSec_ = value;
        return this;
      }
      public Builder ClearDefeatCooldownSec() {
        PrepareBuilder();
        result.hasDefeatCooldownSec = false;
        result.defeatCooldownSec_ = 0;
        return this;
      }

      public bool HasPersonalCooldownSec {
        get { return result.hasPersonalCooldownSec; }
      }
      public int PersonalCooldownSec {
        get { return result.PersonalCooldownSec; }
        set { SetPersonalCooldownSec(value); }
      }
      public Builder SetPersonalCooldownSec(int value) {
        PrepareBuilder();
        result.hasPersonalCooldownSec = true;
        result.personalCooldownSec_ = value;
        return this;
      }
      public Builder ClearPersonalCooldownSec() {
        PrepareBuilder();
        result.hasPersonalCooldownSec = false;
        result.personalCooldownSec_ = 0;
        return this;
      }

      public bool HasMaxRatingGroupDiff {
        get { return result.hasMaxRatingGroupDiff; }
      }
      public int MaxRatingGroupDiff {
        get { return result.MaxRatingGroupDiff; }
        set { SetMaxRatingGroupDiff(value); }
      }
      public Builder SetMaxRatingGroupDiff(int value) {
        PrepareBuilder();
        result.hasMaxRatingGroupDiff = true;
        result.maxRatingGroupDiff_ = value;
        return this;
      }
      public Builder ClearMaxRatingGroupDiff() {
        PrepareBuilder();
        result.hasMaxRatingGroupDiff = false;
        result.maxRatingGroupDiff_ = 0;
        return this;
      }

      public bool HasCopySelectorRatingThreshold {
        get { return result.hasCopySelectorRatingThreshold; }
      }
      public int CopySelectorRatingThreshold {
        get { return result.CopySelectorRatingThreshold; }
        set { SetCopySelectorRatingThreshold(value); }
      }
      public Builder SetCopySelectorRatingThreshold(int value) {
        PrepareBuilder();
        result.hasCopySelectorRatingThreshold = true;
        result.copySelectorRatingThreshold_ = value;
        return this;
      }
      public Builder ClearCopySelectorRatingThreshold() {
        PrepareBuilder();
        result.hasCopySelectorRatingThreshold = false;
        result.copySelectorRatingThreshold_ = 0;
        return this;
      }

      public bool HasInactivityToStopRefreshSlotsSec {
        get { return result.hasInactivityToStopRefreshSlotsSec; }
      }
      public int InactivityToStopRefreshSlotsSec {
        get { return result.InactivityToStopRefreshSlotsSec; }
        set { SetInactivityToStopRefreshSlotsSec(value); }
      }
      /// <summary>
      /// Same pattern as the other setters: copy if shared, then set the flag and the value.
      /// </summary>
      public Builder SetInactivityToStopRefreshSlotsSec(int value) {
        PrepareBuilder();
        result.hasInactivityToStopRefreshSlotsSec = true;
        result.inactivityToStopRefreshSlotsSec_ = value;
        return this;
      }
      /// <summary>
      /// Clearing this last required field also makes IsInitialized false until it is set again.
      /// </summary>
      public Builder ClearInactivityToStopRefreshSlotsSec() {
        PrepareBuilder();
        result.hasInactivityToStopRefreshSlotsSec = false;
        result.inactivityToStopRefreshSlotsSec_ = 0;
        return this;
      }
    }
  }

  #endregion

}

#endregion Designer generated code
