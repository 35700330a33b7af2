/*
 * Defines six immutable lite protocol buffer messages, each describing one kind of reward and each
 * typed as an extension of Settings.Reward. Every class follows one pattern: a value constructor,
 * a stream constructor that reads tagged fields until input ends or an end-group tag appears, and
 * a static constructor that builds the shared default instance and touches
 * Proto.Reward.Descriptor. Each class also has a WriteTo and CalcSerializedSize pair that emit and
 * measure the same fields in field-number order. Instance fields are readonly and set only inside
 * constructors, so a message never changes after it is built. Equals compares field values, while
 * GetHashCode is constant.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  /// <summary>
  /// A chest reward holds a chest id and an optional amount; whether the amount is present is kept
  /// in hasAmount, separately from its value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChestReward : Google.ProtocolBuffers.GeneratedMessageLite<ChestReward> {
    /// <summary>
    /// Built once by the static constructor and returned by both DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly ChestReward defaultInstance;
    
    /// <summary>
    /// Leaves chestId_ at 0, amount_ at its initializer 1 and hasAmount false.
    /// </summary>
    private ChestReward() {}
    
    /// <summary>
    /// Field number under which this message extends Settings.Reward. The six reward types here use
    /// 104 to 109, so each number must stay distinct.
    /// </summary>
    public const int ExtFieldNumber = 104;
    /// <summary>
    /// The type arguments tie extension values on Settings.Reward to ChestReward. The field is
    /// static but not readonly, so its value is whatever was last assigned to it.
    /// </summary>
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Reward, ChestReward> Ext;
    
    /// <summary>
    /// Stays 0 when a parsed stream carries no field 1.
    /// </summary>
    private readonly int chestId_;
    private readonly bool hasAmount;
    /// <summary>
    /// Amount reads as 1 when field 2 is absent. Neither a null constructor argument nor a parse
    /// without field 2 overwrites this initializer, and HasAmount stays false.
    /// </summary>
    private readonly int amount_ = 1;
    
    /// <summary>
    /// ChestReward(7, null) gives ChestId 7, Amount 1 and HasAmount false, and it serializes only
    /// field 1. ChestReward(7, 1) reads the same through the properties but also writes field 2,
    /// and Equals treats the two as different.
    /// </summary>
    public ChestReward(int _chestId, int? _amount) {
      chestId_ = _chestId;
      if (_amount.HasValue) {
        amount_ = _amount.Value;
        hasAmount = true;
      }
    }
    
    /// <summary>
    /// Reads fields until ReadTag reports end of input or an end-group tag closes an enclosing
    /// group. A tag is field number &lt;&lt; 3 | wire type, so 8 is field 1 as a varint and 16 is
    /// field 2 as a varint. A field seen twice keeps its last value. Unknown tags are handed to
    /// ParseUnknownField rather than failing the parse.
    /// </summary>
    public ChestReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false at end of input, which ends the loop normally. Each true result
      // leaves the next tag in tag for the switch.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never valid on the wire, so it aborts the parse instead of being skipped.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // C# matches switch cases by value, not by position, so placing default first does not
          // stop tags 8 and 16 from reaching their own cases.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              // CheckLastTagZero is called on both exit paths, here at an end-group tag and again
              // after the loop.
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // An out argument may target a readonly field here only because the call is inside a
            // constructor.
            input.ReadInt32(out chestId_);
            break;
          }
          case 16: {
            // Presence comes from ReadInt32's result, so HasAmount is true only when field 2
            // actually arrived.
            hasAmount = input.ReadInt32(out amount_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static ChestReward() {
      // The int 1 converts to int?, so the default instance reports HasAmount true and writes
      // field 2. A message parsed without field 2 does neither.
      defaultInstance = new ChestReward(0,1);
      // Reading Reward.Descriptor forces that type's static initialization to run first. The
      // comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    /// <summary>
    /// Parses into a new instance instead of changing this one, as the readonly fields require. Any
    /// instance, including DefaultInstance, can therefore serve as the factory.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChestReward(input, extensionRegistry);
    }
    
    public static ChestReward DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override ChestReward DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    
    public int ChestId {
      get { return chestId_; }
    }
    
    public bool HasAmount {
      get { return hasAmount; }
    }
    public int Amount {
      get { return amount_; }
    }
    
    /// <summary>
    /// Writes with the same presence rule as CalcSerializedSize, so SerializedSize matches the
    /// bytes this method emits.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is written even when zero, so the output always carries a chest id.
      output.WriteInt32(1, chestId_);
      if (hasAmount) {
        output.WriteInt32(2, amount_);
      }
    }
    
    /// <summary>
    /// Recomputed on every read; no size is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each int32 field costs a one-byte tag plus its varint. For example, chestId 5 and amount 300
    /// give (1+1) + (1+2) = 5 bytes. A negative int32 is sign-extended to a 10-byte varint, so an
    /// id of -1 alone costs 11 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, chestId_);
      if (hasAmount) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, amount_);
      }
      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0, which keeps hashing consistent with Equals whatever fields
    /// Equals compares.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Because the class is sealed, the as cast succeeds only for a ChestReward. Any other type,
    /// and null, yields false.
    /// </summary>
    public override bool Equals(object obj) {
      ChestReward other = obj as ChestReward;
      if (other == null) {
        return false;
      }
      if (chestId_ !=  other.chestId_) {
        return false;
      }
      // Amount is compared only when both sides have it. Two messages without field 2 are equal
      // whatever amount_ holds.
      if (hasAmount != other.hasAmount || (hasAmount && !amount_.Equals(other.amount_))) { return false; }
      return true;
    }
    
    /// <summary>
    /// Passes true as the presence flag for chestId and hasAmount for amount, the same rules
    /// WriteTo follows.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("chestId", true, chestId_, writer);
      PrintField("amount", hasAmount, amount_, writer);
    }
  }

  /// <summary>
  /// An experience reward holds one int32. It has no presence flag, so a parsed message without
  /// field 1 cannot be told apart from one carrying 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ExperienceReward : Google.ProtocolBuffers.GeneratedMessageLite<ExperienceReward> {
    private static readonly ExperienceReward defaultInstance;
    
    private ExperienceReward() {}
    
    public const int ExtFieldNumber = 105;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Reward, ExperienceReward> Ext;
    
    private readonly int experience_;
    
    public ExperienceReward(int _experience) {
      experience_ = _experience;
    }
    
    /// <summary>
    /// Recognises only tag 8; a tag of 16 or any other field goes to ParseUnknownField.
    /// </summary>
    public ExperienceReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            input.ReadInt32(out experience_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// The default instance holds experience 0 and writes it, since field 1 is unconditional.
    /// </summary>
    static ExperienceReward() {
      defaultInstance = new ExperienceReward(0);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ExperienceReward(input, extensionRegistry);
    }
    
    public static ExperienceReward DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override ExperienceReward DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    
    public int Experience {
      get { return experience_; }
    }
    
    /// <summary>
    /// Field 1 is written even when it is 0, so the output is never shorter than 2 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, experience_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// For example, experience 1000 is above 127 and below 16384, so it takes a one-byte tag and
    /// two varint bytes, for 3 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, experience_);
      return size;
    }
    
    /// <summary>
    /// This is the same constant hash every reward type here uses, so equal messages always share a
    /// hash.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Equality rests on experience_ alone.
    /// </summary>
    public override bool Equals(object obj) {
      ExperienceReward other = obj as ExperienceReward;
      if (other == null) {
        return false;
      }
      if (experience_ !=  other.experience_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("experience", true, experience_, writer);
    }
  }

  /// <summary>
  /// A craft piece reward holds a piece id, a count and an optional IntRange. Whether the range is
  /// present is shown by whether countRandom_ is null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CraftPieceReward : Google.ProtocolBuffers.GeneratedMessageLite<CraftPieceReward> {
    private static readonly CraftPieceReward defaultInstance;
    
    private CraftPieceReward() {}
    
    public const int ExtFieldNumber = 106;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Reward, CraftPieceReward> Ext;
    
    private readonly int craftPieceId_;
    private readonly int count_;
    /// <summary>
    /// A null reference means the range is absent. HasCountRandom, WriteTo, CalcSerializedSize,
    /// Equals and PrintTo all test for null.
    /// </summary>
    private readonly global::Sh.Settings.IntRange countRandom_;
    
    /// <summary>
    /// The reference given as _countRandom is stored as passed; null produces a message without
    /// field 3.
    /// </summary>
    public CraftPieceReward(int _craftPieceId, int _count, global::Sh.Settings.IntRange _countRandom) {
      craftPieceId_ = _craftPieceId;
      count_ = _count;
      countRandom_ = _countRandom;
    }
    
    public CraftPieceReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            input.ReadInt32(out craftPieceId_);
            break;
          }
          case 16: {
            input.ReadInt32(out count_);
            break;
          }
          // 26 is field 3 with wire type 2 (3 << 3 | 2), a length-prefixed message. A second
          // occurrence replaces the earlier range rather than merging into it.
          case 26: {
            // The same extensionRegistry is handed to the nested read that was given to this
            // constructor.
            countRandom_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static CraftPieceReward() {
      // The default instance has id 0, count 0 and no range, so it writes only fields 1 and 2.
      defaultInstance = new CraftPieceReward(0, 0, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CraftPieceReward(input, extensionRegistry);
    }
    
    public static CraftPieceReward DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override CraftPieceReward DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    
    public int CraftPieceId {
      get { return craftPieceId_; }
    }
    
    public int Count {
      get { return count_; }
    }
    
    public bool HasCountRandom {
      get { return countRandom_ != null; }
    }
    public global::Sh.Settings.IntRange CountRandom {
      get { return countRandom_; }
    }
    
    /// <summary>
    /// Fields 1 and 2 are always written, and field 3 only when a range is held.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, craftPieceId_);
      output.WriteInt32(2, count_);
      if (countRandom_ != null) {
        output.WriteMessage(3, countRandom_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// ComputeMessageSize counts the tag, the length prefix and the nested body. Any change in
    /// IntRange's encoded size therefore changes this total.
    /// </summary>
    private int CalcSerializedSize() {
      // For example, craftPieceId 3 and count 2 with no range give (1+1) + (1+1) = 4 bytes.
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, craftPieceId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
      if (countRandom_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, countRandom_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares id, then count, then the range; the first difference found returns false.
    /// </summary>
    public override bool Equals(object obj) {
      CraftPieceReward other = obj as CraftPieceReward;
      if (other == null) {
        return false;
      }
      if (craftPieceId_ !=  other.craftPieceId_) {
        return false;
      }
      if (count_ !=  other.count_) {
        return false;
      }
      // Two null ranges are equal. A null range on this side against a non-null one on the other
      // side is unequal.
      if (countRandom_ == null && other.countRandom_ != null || countRandom_ != null && !countRandom_.Equals(other.countRandom_)) { return false; }
      return true;
    }
    
    /// <summary>
    /// The range is printed only when present, using the same null test as WriteTo.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("craftPieceId", true, craftPieceId_, writer);
      PrintField("count", true, count_, writer);
      PrintField("countRandom", countRandom_ != null, countRandom_, writer);
    }
  }

  /// <summary>
  /// An animal reward holds one int32 animal id. It is always written, so 0 and an absent field
  /// parse the same.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AnimalReward : Google.ProtocolBuffers.GeneratedMessageLite<AnimalReward> {
    private static readonly AnimalReward defaultInstance;
    
    private AnimalReward() {}
    
    public const int ExtFieldNumber = 107;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Reward, AnimalReward> Ext;
    
    private readonly int animalId_;
    
    public AnimalReward(int _animalId) {
      animalId_ = _animalId;
    }
    
    /// <summary>
    /// Only tag 8 is read here; any other field goes to ParseUnknownField.
    /// </summary>
    public AnimalReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            input.ReadInt32(out animalId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static AnimalReward() {
      // The default instance has animal id 0.
      defaultInstance = new AnimalReward(0);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AnimalReward(input, extensionRegistry);
    }
    
    public static AnimalReward DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override AnimalReward DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    
    public int AnimalId {
      get { return animalId_; }
    }
    
    /// <summary>
    /// Writes field 1 unconditionally, matching CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, animalId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// For example, animalId 200 is above 127, so it takes two varint bytes, giving 1 + 2 = 3
    /// bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, animalId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Equality rests on animalId_ alone.
    /// </summary>
    public override bool Equals(object obj) {
      AnimalReward other = obj as AnimalReward;
      if (other == null) {
        return false;
      }
      if (animalId_ !=  other.animalId_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("animalId", true, animalId_, writer);
    }
  }

  /// <summary>
  /// A premium reward holds a premium id and a duration, both plain int32 values with no presence
  /// flags.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PremiumReward : Google.ProtocolBuffers.GeneratedMessageLite<PremiumReward> {
    private static readonly PremiumReward defaultInstance;
    
    private PremiumReward() {}
    
    public const int ExtFieldNumber = 108;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Reward, PremiumReward> Ext;
    
    private readonly int premiumId_;
    private readonly int duration_;
    
    public PremiumReward(int _premiumId, int _duration) {
      premiumId_ = _premiumId;
      duration_ = _duration;
    }
    
    /// <summary>
    /// Reads tag 8 into premiumId_ and tag 16 into duration_. Either one that is missing from the
    /// stream stays 0.
    /// </summary>
    public PremiumReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            input.ReadInt32(out premiumId_);
            break;
          }
          case 16: {
            input.ReadInt32(out duration_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static PremiumReward() {
      // The default instance has both fields 0 and still serializes to 4 bytes.
      defaultInstance = new PremiumReward(0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PremiumReward(input, extensionRegistry);
    }
    
    public static PremiumReward DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override PremiumReward DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    
    public int PremiumId {
      get { return premiumId_; }
    }
    
    public int Duration {
      get { return duration_; }
    }
    
    /// <summary>
    /// Both fields are always written in field-number order, even when 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, premiumId_);
      output.WriteInt32(2, duration_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// For example, premiumId 2 and duration 3600 give (1+1) + (1+2) = 5 bytes, since 3600 is below
    /// 16384 and fits in two varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, premiumId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, duration_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Both the id and the duration must match for two messages to be equal.
    /// </summary>
    public override bool Equals(object obj) {
      PremiumReward other = obj as PremiumReward;
      if (other == null) {
        return false;
      }
      if (premiumId_ !=  other.premiumId_) {
        return false;
      }
      if (duration_ !=  other.duration_) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Both fields are printed unconditionally, since neither has a presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("premiumId", true, premiumId_, writer);
      PrintField("duration", true, duration_, writer);
    }
  }

  /// <summary>
  /// An auto clicker reward holds an auto clicker id and a working time in seconds, both plain
  /// int32 values.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AutoClickerReward : Google.ProtocolBuffers.GeneratedMessageLite<AutoClickerReward> {
    private static readonly AutoClickerReward defaultInstance;
    
    private AutoClickerReward() {}
    
    public const int ExtFieldNumber = 109;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Reward, AutoClickerReward> Ext;
    
    private readonly int autoClickerId_;
    private readonly int workingSeconds_;
    
    public AutoClickerReward(int _autoClickerId, int _workingSeconds) {
      autoClickerId_ = _autoClickerId;
      workingSeconds_ = _workingSeconds;
    }
    
    /// <summary>
    /// Reads tag 8 into autoClickerId_ and tag 16 into workingSeconds_. A repeated tag keeps the
    /// later value, and a missing field stays 0.
    /// </summary>
    public AutoClickerReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            input.ReadInt32(out autoClickerId_);
            break;
          }
          case 16: {
            input.ReadInt32(out workingSeconds_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static AutoClickerReward() {
      // The default instance has both fields 0.
      defaultInstance = new AutoClickerReward(0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AutoClickerReward(input, extensionRegistry);
    }
    
    public static AutoClickerReward DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override AutoClickerReward DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    
    public int AutoClickerId {
      get { return autoClickerId_; }
    }
    
    public int WorkingSeconds {
      get { return workingSeconds_; }
    }
    
    /// <summary>
    /// Both fields are written every time, so the output always carries fields 1 and 2.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, autoClickerId_);
      output.WriteInt32(2, workingSeconds_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// For example, autoClickerId 1 and workingSeconds 60 give (1+1) + (1+1) = 4 bytes, since
    /// values up to 127 take one varint byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, autoClickerId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, workingSeconds_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Both the id and the seconds must match for two messages to be equal.
    /// </summary>
    public override bool Equals(object obj) {
      AutoClickerReward other = obj as AutoClickerReward;
      if (other == null) {
        return false;
      }
      if (autoClickerId_ !=  other.autoClickerId_) {
        return false;
      }
      if (workingSeconds_ !=  other.workingSeconds_) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Prints both fields unconditionally, in the same order WriteTo writes them.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("autoClickerId", true, autoClickerId_, writer);
      PrintField("workingSeconds", true, workingSeconds_, writer);
    }
  }
}
