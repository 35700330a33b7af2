/*
 * Holds a settings record made of an integer id, a name and five read-only lists of ranges and
 * per-level entries, plus three nested per-level entry types, and reads and writes them in the
 * protocol buffer wire format. A message is built either from explicit values or by a constructor
 * that loops over tags from an ICodedInputStream, storing known fields by tag and handing other
 * tags to ParseUnknownField. WriteTo emits fields in ascending field-number order, and
 * SerializedSize recomputes the byte count from the same fields. Each type keeps a static default
 * instance built from zero and null values, and compares field by field in Equals.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SummonedMobSettings : pb::GeneratedMessageLite<SummonedMobSettings> {
    /// <summary>
    /// Shared instance built in the static constructor with id 0, a null name and null list
    /// arguments; DefaultInstance and DefaultInstanceForType both return it.
    /// </summary>
    private static readonly SummonedMobSettings defaultInstance;
    
    /// <summary>
    /// Field 1 on the wire (tag 8). It is readonly, yet the parsing constructor fills it through an
    /// out argument, which C# allows inside a constructor.
    /// </summary>
    private readonly int id_;
    /// <summary>
    /// Field 2 (tag 18); it can be null, as in the default instance.
    /// </summary>
    private readonly string name_;
    /// <summary>
    /// Fields 3 to 7 follow. Each is a repeated message field held as a ReadOnlyCollection, so
    /// callers get no Add or Remove through it.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.IntRange> fighterParameters_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.IntRange> healthParameters_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.SummonedMobSettings.Types.HealByGrade> healAbilities_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.SummonedMobSettings.Types.DamageByGrade> damageAbilities_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.SummonedMobSettings.Types.SnailAbilityByGrade> snailAbilities_;
    
    /// <summary>
    /// Gives every list field a collection from ReadOnlyCollectionsCache and leaves id_ at 0 and
    /// name_ at null.
    /// </summary>
    private SummonedMobSettings() {
      fighterParameters_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.IntRange>();
      healthParameters_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.IntRange>();
      healAbilities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonedMobSettings.Types.HealByGrade>();
      damageAbilities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonedMobSettings.Types.DamageByGrade>();
      snailAbilities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonedMobSettings.Types.SnailAbilityByGrade>();
    }
    /// <summary>
    /// Stores id and name as given. For each list, a null argument is replaced with a collection
    /// from ReadOnlyCollectionsCache, and a non-null one is wrapped in a ReadOnlyCollection, which
    /// in .NET keeps a reference to the list rather than copying it, so later changes the caller
    /// makes to that list show through this message.
    /// </summary>
    public SummonedMobSettings(
        int _id,
        string _name,
        scg::IList<global::Sh.Settings.IntRange> _fighterParameters,
        scg::IList<global::Sh.Settings.IntRange> _healthParameters,
        scg::IList<global::Sh.Settings.SummonedMobSettings.Types.HealByGrade> _healAbilities,
        scg::IList<global::Sh.Settings.SummonedMobSettings.Types.DamageByGrade> _damageAbilities,
        scg::IList<global::Sh.Settings.SummonedMobSettings.Types.SnailAbilityByGrade> _snailAbilities) {
      id_ = _id;
      name_ = _name;
      fighterParameters_ = _fighterParameters == null
          ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.IntRange>()
          : new sco::ReadOnlyCollection<global::Sh.Settings.IntRange>(_fighterParameters);
      healthParameters_ = _healthParameters == null
          ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.IntRange>()
          : new sco::ReadOnlyCollection<global::Sh.Settings.IntRange>(_healthParameters);
      healAbilities_ = _healAbilities == null
          ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonedMobSettings.Types.HealByGrade>()
          : new sco::ReadOnlyCollection<global::Sh.Settings.SummonedMobSettings.Types.HealByGrade>(_healAbilities);
      damageAbilities_ = _damageAbilities == null
          ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonedMobSettings.Types.DamageByGrade>()
          : new sco::ReadOnlyCollection<global::Sh.Settings.SummonedMobSettings.Types.DamageByGrade>(_damageAbilities);
      snailAbilities_ = _snailAbilities == null
          ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonedMobSettings.Types.SnailAbilityByGrade>()
          : new sco::ReadOnlyCollection<global::Sh.Settings.SummonedMobSettings.Types.SnailAbilityByGrade>(_snailAbilities);
    }
    /// <summary>
    /// Reads tags until ReadTag returns false and switches on the whole tag, which packs field
    /// number and wire type as (field &lt;&lt; 3) | type. For example, field 1 as a varint (type 0)
    /// gives 8, and field 3 as length-delimited (type 2) gives 3 * 8 + 2 = 26.
    /// </summary>
    public SummonedMobSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A tag of 0 is not a valid field key, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // An end-group tag ends this message and returns at once; any other tag not listed below
          // is passed to ParseUnknownField instead of raising an error here.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Field 1 as a varint. If tag 8 appears more than once, the last value read is the one
          // kept.
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          // Field 2, length-delimited (2 * 8 + 2 = 18).
          case 18: {
            input.ReadString(out name_);
            break;
          }
          // Tags 26, 34, 42, 50 and 58 are fields 3 to 7, all length-delimited. Each case assigns
          // the collection that ReadMessageArray returns, replacing whatever an earlier occurrence
          // of the same tag stored, and passes the element type's DefaultInstance as the
          // prototype.
          case 26: {
            fighterParameters_ = input.ReadMessageArray<global::Sh.Settings.IntRange>(tag, global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            healthParameters_ = input.ReadMessageArray<global::Sh.Settings.IntRange>(tag, global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            healAbilities_ = input.ReadMessageArray<global::Sh.Settings.SummonedMobSettings.Types.HealByGrade>(tag, global::Sh.Settings.SummonedMobSettings.Types.HealByGrade.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            damageAbilities_ = input.ReadMessageArray<global::Sh.Settings.SummonedMobSettings.Types.DamageByGrade>(tag, global::Sh.Settings.SummonedMobSettings.Types.DamageByGrade.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            snailAbilities_ = input.ReadMessageArray<global::Sh.Settings.SummonedMobSettings.Types.SnailAbilityByGrade>(tag, global::Sh.Settings.SummonedMobSettings.Types.SnailAbilityByGrade.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // After the loop, a list whose tag never appeared is still null, so it gets a collection
      // from ReadOnlyCollectionsCache. The NullOrEmpty properties and Equals read Count on these
      // fields without a null check.
      if (fighterParameters_ == null) {
        fighterParameters_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.IntRange>();
      }
      if (healthParameters_ == null) {
        healthParameters_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.IntRange>();
      }
      if (healAbilities_ == null) {
        healAbilities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonedMobSettings.Types.HealByGrade>();
      }
      if (damageAbilities_ == null) {
        damageAbilities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonedMobSettings.Types.DamageByGrade>();
      }
      if (snailAbilities_ == null) {
        snailAbilities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonedMobSettings.Types.SnailAbilityByGrade>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Builds the default instance through the public constructor, so its lists come from
    /// ReadOnlyCollectionsCache. The ReferenceEquals result is discarded. Reading
    /// BattleSettings.Descriptor only makes that type's static initialization run before this type
    /// finishes initializing.
    /// </summary>
    static SummonedMobSettings() {
      defaultInstance = new SummonedMobSettings(0, null, null, null, null, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    /// <summary>
    /// Lets an instance such as DefaultInstance act as a factory: it parses a new
    /// SummonedMobSettings from input and leaves itself unchanged.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SummonedMobSettings(input, extensionRegistry);
    }
    public static SummonedMobSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SummonedMobSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Properties
    public int Id {
      get { return id_; }
    }
    
    public string Name {
      get { return name_; }
    }
    
    /// <summary>
    /// True when the list has no entries. It reads Count directly and relies on the constructors
    /// having put a collection in place of null.
    /// </summary>
    public bool FighterParametersNullOrEmpty {
      get { return fighterParameters_.Count == 0; }
    }
    /// <summary>
    /// Returns the stored collection itself, so every caller shares the same wrapper.
    /// </summary>
    public sco::ReadOnlyCollection<global::Sh.Settings.IntRange> FighterParametersList {
      get { return fighterParameters_; }
    }
    
    public bool HealthParametersNullOrEmpty {
      get { return healthParameters_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.IntRange> HealthParametersList {
      get { return healthParameters_; }
    }
    
    public bool HealAbilitiesNullOrEmpty {
      get { return healAbilities_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.SummonedMobSettings.Types.HealByGrade> HealAbilitiesList {
      get { return healAbilities_; }
    }
    
    public bool DamageAbilitiesNullOrEmpty {
      get { return damageAbilities_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.SummonedMobSettings.Types.DamageByGrade> DamageAbilitiesList {
      get { return damageAbilities_; }
    }
    
    public bool SnailAbilitiesNullOrEmpty {
      get { return snailAbilities_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.SummonedMobSettings.Types.SnailAbilityByGrade> SnailAbilitiesList {
      get { return snailAbilities_; }
    }
    #endregion
    
    /// <summary>
    /// Writes id and name unconditionally, then each list only when it has entries, in field order
    /// 1 to 7. An empty list therefore adds no bytes, and on reading back it is restored through
    /// the parser's null fallback.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteString(2, name_);
      if (fighterParameters_ != null && fighterParameters_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.IntRange>(3, fighterParameters_);
      }
      if (healthParameters_ != null && healthParameters_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.IntRange>(4, healthParameters_);
      }
      if (healAbilities_ != null && healAbilities_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.SummonedMobSettings.Types.HealByGrade>(5, healAbilities_);
      }
      if (damageAbilities_ != null && damageAbilities_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.SummonedMobSettings.Types.DamageByGrade>(6, damageAbilities_);
      }
      if (snailAbilities_ != null && snailAbilities_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.SummonedMobSettings.Types.SnailAbilityByGrade>(7, snailAbilities_);
      }
    }
    
    /// <summary>
    /// Recomputed on every read with no cached value, so each access walks all five lists and sizes
    /// every element.
    /// </summary>
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums tag plus payload bytes for each field, matching what WriteTo emits; an empty list adds
    /// nothing, just as WriteTo skips it. Example: id_ = 5 costs ComputeInt32Size(1, 5) = 1 tag
    /// byte + 1 varint byte = 2, while a negative id is sign-extended to a 10-byte varint, giving
    /// 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, name_);
      // Each element costs its own tag, a length prefix and the element's serialized size, all
      // counted by ComputeMessageSize, so two elements of field 3 are charged two tags.
      if (fighterParameters_ != null) {
        foreach (global::Sh.Settings.IntRange element in fighterParameters_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (healthParameters_ != null) {
        foreach (global::Sh.Settings.IntRange element in healthParameters_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (healAbilities_ != null) {
        foreach (global::Sh.Settings.SummonedMobSettings.Types.HealByGrade element in healAbilities_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      if (damageAbilities_ != null) {
        foreach (global::Sh.Settings.SummonedMobSettings.Types.DamageByGrade element in damageAbilities_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      if (snailAbilities_ != null) {
        foreach (global::Sh.Settings.SummonedMobSettings.Types.SnailAbilityByGrade element in snailAbilities_) {
          size += pb::CodedOutputStream.ComputeMessageSize(7, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// Holds the three per-level entry types used by fields 5, 6 and 7. Each pairs an integer level
    /// (field 1, tag 8) with one optional message (field 2, tag 18).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Messages
      /// <summary>
      /// Per-level entry pairing a level with an IntRange. A missing range stays null rather than
      /// being replaced with a default.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class HealByGrade : pb::GeneratedMessageLite<HealByGrade> {
        private static readonly HealByGrade defaultInstance;
        
        private readonly int level_;
        private readonly global::Sh.Settings.IntRange absoluteRandom_;
        
        /// <summary>
        /// Leaves level_ at 0 and absoluteRandom_ null.
        /// </summary>
        private HealByGrade() {
        }
        /// <summary>
        /// Stores both values as given. A null range is kept and later left out when writing.
        /// </summary>
        public HealByGrade(
            int _level,
            global::Sh.Settings.IntRange _absoluteRandom) {
          level_ = _level;
          absoluteRandom_ = _absoluteRandom;
        }
        /// <summary>
        /// Same tag loop as the outer parser. Tag 8 sets the level and tag 18 reads one IntRange,
        /// with a later occurrence replacing an earlier one. No fallback runs after the loop, so
        /// absoluteRandom_ stays null when tag 18 never appears.
        /// </summary>
        public HealByGrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out level_);
                break;
              }
              case 18: {
                absoluteRandom_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        /// <summary>
        /// Default entry with level 0 and no range. The Descriptor read has the same
        /// static-initialization role as in the outer type.
        /// </summary>
        static HealByGrade() {
          defaultInstance = new HealByGrade(0, null);
          object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
        }
        /// <summary>
        /// Parses a new HealByGrade from input; the instance it is called on is not modified.
        /// </summary>
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new HealByGrade(input, extensionRegistry);
        }
        public static HealByGrade DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override HealByGrade DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        #region Properties
        public int Level {
          get { return level_; }
        }
        
        public global::Sh.Settings.IntRange AbsoluteRandom {
          get { return absoluteRandom_; }
        }
        #endregion
        
        /// <summary>
        /// The level is written even when it is 0; the range is written only when present.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, level_);
          if (absoluteRandom_ != null) {
            output.WriteMessage(2, absoluteRandom_);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// Example: level 3 with no range gives ComputeInt32Size(1, 3) = 2 bytes in total, and a
        /// range adds its tag, length prefix and body.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, level_);
          if (absoluteRandom_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, absoluteRandom_);
          }
          return size;
        }
        #region Lite runtime methods
        /// <summary>
        /// A constant hash stays consistent with Equals, since any two equal instances hash alike.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Equal when levels match and either both ranges are null or this range's Equals accepts
        /// the other's. A null argument or one of another type gives false.
        /// </summary>
        public override bool Equals(object obj) {
          HealByGrade other = obj as HealByGrade;
          if (other == null) return false;
          
          if (level_ != other.level_) return false;
          if (absoluteRandom_ == null && other.absoluteRandom_ != null || absoluteRandom_ != null && !absoluteRandom_.Equals(other.absoluteRandom_)) return false;
          return true;
        }
        
        /// <summary>
        /// Appends level, then absoluteRandom, to writer in field order.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("level", true, level_, writer);
          PrintField("absoluteRandom", true, absoluteRandom_, writer);
        }
        #endregion
        
      }
      
      /// <summary>
      /// Same layout and rules as HealByGrade, with a VariableDamage in field 2.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class DamageByGrade : pb::GeneratedMessageLite<DamageByGrade> {
        private static readonly DamageByGrade defaultInstance;
        
        private readonly int level_;
        private readonly global::Sh.Settings.VariableDamage damage_;
        
        private DamageByGrade() {
        }
        public DamageByGrade(
            int _level,
            global::Sh.Settings.VariableDamage _damage) {
          level_ = _level;
          damage_ = _damage;
        }
        /// <summary>
        /// Tag 8 sets level_ and tag 18 reads one VariableDamage. damage_ stays null if tag 18 is
        /// absent, and a repeated tag keeps the last value.
        /// </summary>
        public DamageByGrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out level_);
                break;
              }
              case 18: {
                damage_ = input.ReadMessage<global::Sh.Settings.VariableDamage>(global::Sh.Settings.VariableDamage.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        /// <summary>
        /// Default entry with level 0 and null damage.
        /// </summary>
        static DamageByGrade() {
          defaultInstance = new DamageByGrade(0, null);
          object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
        }
        /// <summary>
        /// Parses a new DamageByGrade from input without changing this instance.
        /// </summary>
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new DamageByGrade(input, extensionRegistry);
        }
        public static DamageByGrade DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override DamageByGrade DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        #region Properties
        public int Level {
          get { return level_; }
        }
        
        public global::Sh.Settings.VariableDamage Damage {
          get { return damage_; }
        }
        #endregion
        
        /// <summary>
        /// Writes the level always and the damage only when it is non-null, matching
        /// CalcSerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, level_);
          if (damage_ != null) {
            output.WriteMessage(2, damage_);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// Example: level 0 with no damage still costs 2 bytes, because field 1 is counted
        /// unconditionally.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, level_);
          if (damage_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, damage_);
          }
          return size;
        }
        #region Lite runtime methods
        /// <summary>
        /// A constant hash stays consistent with Equals for every pair of equal instances.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Same null-aware comparison as HealByGrade.Equals, applied to damage_ after the levels
        /// match.
        /// </summary>
        public override bool Equals(object obj) {
          DamageByGrade other = obj as DamageByGrade;
          if (other == null) return false;
          
          if (level_ != other.level_) return false;
          if (damage_ == null && other.damage_ != null || damage_ != null && !damage_.Equals(other.damage_)) return false;
          return true;
        }
        
        /// <summary>
        /// Appends level, then damage, in field order.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("level", true, level_, writer);
          PrintField("damage", true, damage_, writer);
        }
        #endregion
        
      }
      
      /// <summary>
      /// Same layout and rules again, with an AbilityEntry in field 2.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SnailAbilityByGrade : pb::GeneratedMessageLite<SnailAbilityByGrade> {
        private static readonly SnailAbilityByGrade defaultInstance;
        
        private readonly int level_;
        private readonly global::Sh.Settings.AbilityEntry ability_;
        
        private SnailAbilityByGrade() {
        }
        public SnailAbilityByGrade(
            int _level,
            global::Sh.Settings.AbilityEntry _ability) {
          level_ = _level;
          ability_ = _ability;
        }
        /// <summary>
        /// Tag 8 sets level_ and tag 18 reads one AbilityEntry. ability_ stays null when that tag
        /// never appears.
        /// </summary>
        public SnailAbilityByGrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out level_);
                break;
              }
              case 18: {
                ability_ = input.ReadMessage<global::Sh.Settings.AbilityEntry>(global::Sh.Settings.AbilityEntry.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        /// <summary>
        /// Default entry with level 0 and no ability; the Descriptor read again forces the other
        /// type's static initialization.
        /// </summary>
        static SnailAbilityByGrade() {
          defaultInstance = new SnailAbilityByGrade(0, null);
          object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
        }
        /// <summary>
        /// Parses a new SnailAbilityByGrade from input without changing this instance.
        /// </summary>
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new SnailAbilityByGrade(input, extensionRegistry);
        }
        public static SnailAbilityByGrade DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override SnailAbilityByGrade DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        #region Properties
        public int Level {
          get { return level_; }
        }
        
        public global::Sh.Settings.AbilityEntry Ability {
          get { return ability_; }
        }
        #endregion
        
        /// <summary>
        /// The level is always written; the ability is written only when set.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, level_);
          if (ability_ != null) {
            output.WriteMessage(2, ability_);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// The size matches WriteTo: 2 bytes for a level from 0 to 127, plus the ability's full
        /// message size when present.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, level_);
          if (ability_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, ability_);
          }
          return size;
        }
        #region Lite runtime methods
        /// <summary>
        /// A constant hash keeps equal instances hashing alike.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Equal when levels match and the abilities are both null or this ability's Equals accepts
        /// the other's.
        /// </summary>
        public override bool Equals(object obj) {
          SnailAbilityByGrade other = obj as SnailAbilityByGrade;
          if (other == null) return false;
          
          if (level_ != other.level_) return false;
          if (ability_ == null && other.ability_ != null || ability_ != null && !ability_.Equals(other.ability_)) return false;
          return true;
        }
        
        /// <summary>
        /// Appends level, then ability, in field order.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("level", true, level_, writer);
          PrintField("ability", true, ability_, writer);
        }
        #endregion
        
      }
      #endregion
      
    }
    
    #region Lite runtime methods
    /// <summary>
    /// A constant hash is consistent with Equals, since any two equal instances hash alike.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equal only when id, name and all five lists match. Each list is compared by count first and
    /// then element by element at the same index, so the same entries in a different order make the
    /// messages unequal.
    /// </summary>
    public override bool Equals(object obj) {
      SummonedMobSettings other = obj as SummonedMobSettings;
      if (other == null) return false;
      
      if (id_ != other.id_) return false;
      // String != compares contents rather than references, and a null name equals only another
      // null name.
      if (name_ != other.name_) return false;
      if(fighterParameters_.Count != other.fighterParameters_.Count) return false;
      for(int ix=0; ix < fighterParameters_.Count; ix++) {
        if(!fighterParameters_[ix].Equals(other.fighterParameters_[ix])) return false;
      }
      if(healthParameters_.Count != other.healthParameters_.Count) return false;
      for(int ix=0; ix < healthParameters_.Count; ix++) {
        if(!healthParameters_[ix].Equals(other.healthParameters_[ix])) return false;
      }
      if(healAbilities_.Count != other.healAbilities_.Count) return false;
      for(int ix=0; ix < healAbilities_.Count; ix++) {
        if(!healAbilities_[ix].Equals(other.healAbilities_[ix])) return false;
      }
      if(damageAbilities_.Count != other.damageAbilities_.Count) return false;
      for(int ix=0; ix < damageAbilities_.Count; ix++) {
        if(!damageAbilities_[ix].Equals(other.damageAbilities_[ix])) return false;
      }
      if(snailAbilities_.Count != other.snailAbilities_.Count) return false;
      for(int ix=0; ix < snailAbilities_.Count; ix++) {
        if(!snailAbilities_[ix].Equals(other.snailAbilities_[ix])) return false;
      }
      return true;
    }
    
    /// <summary>
    /// Appends id and name, then the five lists in field order, through the PrintField overload
    /// that takes a collection.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("name", true, name_, writer);
      PrintField("fighterParameters", fighterParameters_, writer);
      PrintField("healthParameters", healthParameters_, writer);
      PrintField("healAbilities", healAbilities_, writer);
      PrintField("damageAbilities", damageAbilities_, writer);
      PrintField("snailAbilities", snailAbilities_, writer);
    }
    #endregion
    
  }
  #endregion
  
}

#pragma warning restore 1591, 0612, 3021
#endregion
