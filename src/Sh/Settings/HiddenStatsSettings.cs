/*
 * Holds a protocol buffer settings message that pairs one required unit stat (field 1) with a
 * repeated list of nested HiddenStatValues entries (field 2). Each entry carries a required stat
 * value, two lists of UnitStatValue, a power and an optional VariableDamage. Instances are
 * immutable. They are built either from values through the public constructors or by the stream
 * constructors, which read tags until the input ends and fill the readonly fields in place.
 * WriteTo and CalcSerializedSize walk the same fields in the same order, so the counted size
 * matches what is written. Equals compares field by field, descending into nested messages and
 * into lists element by element.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class HiddenStatsSettings : Google.ProtocolBuffers.GeneratedMessageLite<HiddenStatsSettings> {
    /// <summary>
    /// Starts the list as the shared empty collection from ReadOnlyCollectionsCache rather than
    /// null, and leaves the enum at its zero value.
    /// </summary>
    private HiddenStatsSettings() {
      hiddenStats_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.HiddenStatsSettings.Types.HiddenStatValues>();
    }

    /// <summary>
    /// Shared instance built once by the static constructor and returned by both DefaultInstance
    /// and DefaultInstanceForType.
    /// </summary>
    private static readonly HiddenStatsSettings defaultInstance;
    private readonly global::Sh.Settings.UnitStat requiredStat_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.HiddenStatsSettings.Types.HiddenStatValues> hiddenStats_;
    /// <summary>
    /// A null list becomes the cached empty collection. Otherwise the caller's list is wrapped in a
    /// ReadOnlyCollection, which does not copy it, so later changes to that list show through this
    /// message.
    /// </summary>
    public HiddenStatsSettings(
        global::Sh.Settings.UnitStat _requiredStat,
        global::System.Collections.Generic.IList<global::Sh.Settings.HiddenStatsSettings.Types.HiddenStatValues> _hiddenStats) {
      this.requiredStat_ = _requiredStat;
      this.hiddenStats_ = _hiddenStats == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.HiddenStatsSettings.Types.HiddenStatValues>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.HiddenStatsSettings.Types.HiddenStatValues>(_hiddenStats);
    }
    /// <summary>
    /// Each tag packs the field number and wire type as number*8+type, so 8 is field 1 as a varint
    /// and 18 is field 2 length-delimited (2*8+2). Fields may arrive in any order, and unrecognized
    /// tags go to ParseUnknownField.
    /// </summary>
    public HiddenStatsSettings(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 never encodes a field, so reading it means the input is malformed.
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes an enclosing group, so parsing returns at once, before the
            // empty-list fill-in that follows the loop.
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum<global::Sh.Settings.UnitStat>(ref requiredStat_);
            break;
          }
          case 18: {
            // Field 2 reads the repeated HiddenStatValues entries, using
            // HiddenStatValues.DefaultInstance, and the result replaces the current list.
            hiddenStats_ = input.ReadMessageArray<global::Sh.Settings.HiddenStatsSettings.Types.HiddenStatValues>(tag, global::Sh.Settings.HiddenStatsSettings.Types.HiddenStatValues.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // If field 2 never appeared, the list is still null at this point. Swapping in the shared
      // empty collection lets HiddenStatsNullOrEmpty and Equals read Count without a null check.
      if (hiddenStats_ == null) {
        hiddenStats_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.HiddenStatsSettings.Types.HiddenStatValues>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Builds the default instance with UNKNOWN_UNIT_STAT and an empty list. It then reads
    /// Unit.Descriptor so that type's static setup runs together with this one; the comparison
    /// result itself is discarded.
    /// </summary>
    static HiddenStatsSettings() {
      defaultInstance = new HiddenStatsSettings(global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Unit.Descriptor, null);
    }
    
    /// <summary>
    /// Factory override that only runs the stream constructor, so a parse can be started from any
    /// instance, such as DefaultInstance.
    /// </summary>
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new HiddenStatsSettings(input, extensionRegistry);
    }
    public static HiddenStatsSettings DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override HiddenStatsSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// One entry of the hidden stats list, with these fields: 1 is an int required stat value, 2
      /// and 3 are repeated UnitStatValue lists, 4 is an int power, and 5 is an optional
      /// VariableDamage message.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public sealed class HiddenStatValues : Google.ProtocolBuffers.GeneratedMessageLite<HiddenStatValues> {
        /// <summary>
        /// Starts both lists as the shared empty collection; the two ints stay 0 and the damage
        /// modifier stays null.
        /// </summary>
        private HiddenStatValues() {
          stats_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
          antiStats_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
        }

        private static readonly HiddenStatValues defaultInstance;
        private readonly int requiredStatValue_;
        private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.UnitStatValue> stats_;
        private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.UnitStatValue> antiStats_;
        private readonly int power_;
        /// <summary>
        /// Null means field 5 is absent. WriteTo, CalcSerializedSize and Equals each treat null as
        /// a distinct state rather than dereferencing it.
        /// </summary>
        private readonly global::Sh.Settings.VariableDamage noWeaponDamageModifier_;
        /// <summary>
        /// Null lists become the cached empty collection, and non-null ones are wrapped without
        /// copying. A null damage modifier is stored as is and is left out when writing.
        /// </summary>
        public HiddenStatValues(
            int _requiredStatValue,
            int _power,
            global::Sh.Settings.VariableDamage _noWeaponDamageModifier,
            global::System.Collections.Generic.IList<global::Sh.Settings.UnitStatValue> _stats,
            global::System.Collections.Generic.IList<global::Sh.Settings.UnitStatValue> _antiStats) {
          this.requiredStatValue_ = _requiredStatValue;
          this.stats_ = _stats == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.UnitStatValue>(_stats);
          this.antiStats_ = _antiStats == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.UnitStatValue>(_antiStats);
          this.power_ = _power;
          this.noWeaponDamageModifier_ = _noWeaponDamageModifier;
        }
        /// <summary>
        /// Uses the same tag loop as the outer message. Tags 8 and 32 are the varint fields 1 and
        /// 4, and tags 18, 26 and 42 are the length-delimited fields 2, 3 and 5 (42 = 5*8+2).
        /// </summary>
        public HiddenStatValues(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0: {
                throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadInt32(out requiredStatValue_);
                break;
              }
              case 18: {
                stats_ = input.ReadMessageArray<global::Sh.Settings.UnitStatValue>(tag, global::Sh.Settings.UnitStatValue.DefaultInstance, extensionRegistry);
                break;
              }
              case 26: {
                antiStats_ = input.ReadMessageArray<global::Sh.Settings.UnitStatValue>(tag, global::Sh.Settings.UnitStatValue.DefaultInstance, extensionRegistry);
                break;
              }
              case 32: {
                input.ReadInt32(out power_);
                break;
              }
              case 42: {
                // Field 5 is read with VariableDamage.DefaultInstance, and a repeated tag replaces
                // the earlier value.
                noWeaponDamageModifier_ = input.ReadMessage<global::Sh.Settings.VariableDamage>(global::Sh.Settings.VariableDamage.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          // Either list left null by a stream that lacked its field is replaced by the cached
          // empty collection, so StatsNullOrEmpty and AntiStatsNullOrEmpty can read Count
          // directly.
          if (stats_ == null) {
            stats_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
          }
          if (antiStats_ == null) {
            antiStats_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
          }
          input.CheckLastTagZero();
        }
        static HiddenStatValues() {
          // Default entry: both ints are 0, there is no damage modifier, and both lists are empty.
          defaultInstance = new HiddenStatValues(0, 0, null, null, null);
          object.ReferenceEquals(global::Sh.Settings.Proto.Unit.Descriptor, null);
        }
        
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new HiddenStatValues(input, extensionRegistry);
        }
        public static HiddenStatValues DefaultInstance {
          get {
            return defaultInstance;
          }
        }

        public override HiddenStatValues DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int RequiredStatValue {
          get { return requiredStatValue_; }
        }
        
        public bool StatsNullOrEmpty {
          get {
            return stats_.Count == 0;
          }
        }
        public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.UnitStatValue> StatsList {
          get { return stats_; }
        }
        
        public bool AntiStatsNullOrEmpty {
          get {
            return antiStats_.Count == 0;
          }
        }
        public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.UnitStatValue> AntiStatsList {
          get { return antiStats_; }
        }
        
        public int Power {
          get { return power_; }
        }
        
        public global::Sh.Settings.VariableDamage NoWeaponDamageModifier {
          get { return noWeaponDamageModifier_; }
        }
        
        /// <summary>
        /// Writes fields in number order. Fields 1 and 4 are written even when 0, while empty lists
        /// and a null damage modifier are skipped, matching CalcSerializedSize, which adds nothing
        /// for them.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, requiredStatValue_);
          if (stats_ != null && stats_.Count > 0) {
            output.WriteMessageArray(2, stats_);
          }
          if (antiStats_ != null && antiStats_.Count > 0) {
            output.WriteMessageArray(3, antiStats_);
          }
          output.WriteInt32(4, power_);
          if (noWeaponDamageModifier_ != null) {
            output.WriteMessage(5, noWeaponDamageModifier_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// For each int, adds the tag byte plus its varint; each list element adds its tag, length
        /// prefix and body. For example, requiredStatValue_ 5 and power_ 0 with nothing else give 2
        /// + 2 = 4 bytes. A negative int such as -1 takes a 10-byte varint, so that field costs 11
        /// bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, requiredStatValue_);
          if (stats_ != null) {
            foreach (global::Sh.Settings.UnitStatValue item in stats_) {
              size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, item);
            }
          }
          if (antiStats_ != null) {
            foreach (global::Sh.Settings.UnitStatValue item in antiStats_) {
              size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(3, item);
            }
          }
          size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, power_);
          if (noWeaponDamageModifier_ != null) {
            size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(5, noWeaponDamageModifier_);
          }
          return size;
        }
        
        /// <summary>
        /// Every instance hashes to 0, which keeps the rule that equal instances share a hash;
        /// hashed collections then tell entries apart through Equals alone.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Compares fields in order and returns at the first difference. Lists that are the same
        /// instance count as equal without looking inside. Otherwise the counts must match and
        /// elements are compared pairwise with UnitStatValue.Equals, so order matters.
        /// </summary>
        public override bool Equals(object obj) {
          global::Sh.Settings.HiddenStatsSettings.Types.HiddenStatValues other = obj as global::Sh.Settings.HiddenStatsSettings.Types.HiddenStatValues;
          if (other == null) {
            return false;
          }
          if (requiredStatValue_ != other.requiredStatValue_) {
            return false;
          }
          if (!object.ReferenceEquals(stats_, other.stats_)) {
            if (stats_.Count != other.stats_.Count) {
              return false;
            }
            for (int i = 0; i < stats_.Count; i ++) {
              if (!stats_[i].Equals(other.stats_[i])) {
                return false;
              }
            }
          }
          if (!object.ReferenceEquals(antiStats_, other.antiStats_)) {
            if (antiStats_.Count != other.antiStats_.Count) {
              return false;
            }
            for (int i = 0; i < antiStats_.Count; i ++) {
              if (!antiStats_[i].Equals(other.antiStats_[i])) {
                return false;
              }
            }
          }
          if (power_ != other.power_) {
            return false;
          }
          // Equal when both are null, or when this one is set and its Equals accepts the other's
          // value; null on this side against a set value on the other fails.
          if (noWeaponDamageModifier_ == null && other.noWeaponDamageModifier_ != null
              || noWeaponDamageModifier_ != null && !noWeaponDamageModifier_.Equals(other.noWeaponDamageModifier_)) {
            return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("requiredStatValue", true, requiredStatValue_, writer);
          PrintField("stats", stats_, writer);
          PrintField("antiStats", antiStats_, writer);
          PrintField("power", true, power_, writer);
          PrintField("noWeaponDamageModifier", true, noWeaponDamageModifier_, writer);
        }
      }
      
    }
    #endregion
    
    public global::Sh.Settings.UnitStat RequiredStat {
      get { return requiredStat_; }
    }
    
    /// <summary>
    /// Reads Count directly, so it depends on hiddenStats_ having been given the cached empty
    /// collection in place of null.
    /// </summary>
    public bool HiddenStatsNullOrEmpty {
      get {
        return hiddenStats_.Count == 0;
      }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.HiddenStatsSettings.Types.HiddenStatValues> HiddenStatsList {
      get { return hiddenStats_; }
    }
    
    /// <summary>
    /// Field 1 is always written, even for UNKNOWN_UNIT_STAT, while the list is written only when
    /// it has entries.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) requiredStat_, requiredStat_);
      if (hiddenStats_ != null && hiddenStats_.Count > 0) {
        output.WriteMessageArray(2, hiddenStats_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// The enum costs one tag byte plus the varint of its value, so 2 bytes for a value of 0. Each
    /// list entry adds its tag, length prefix and its own size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) RequiredStat);
      if (hiddenStats_ != null) {
        foreach (global::Sh.Settings.HiddenStatsSettings.Types.HiddenStatValues item in hiddenStats_) {
          size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, item);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares the enum, then the list. A shared list instance counts as equal; otherwise counts
    /// must match and entries are compared in order with HiddenStatValues.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.Settings.HiddenStatsSettings other = obj as global::Sh.Settings.HiddenStatsSettings;
      if (other == null) {
        return false;
      }
      if (requiredStat_ != other.requiredStat_) {
        return false;
      }
      if (!object.ReferenceEquals(hiddenStats_, other.hiddenStats_)) {
        if (hiddenStats_.Count != other.hiddenStats_.Count) {
          return false;
        }
        for (int i = 0; i < hiddenStats_.Count; i ++) {
          if (!hiddenStats_[i].Equals(other.hiddenStats_[i])) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("requiredStat", true, requiredStat_, writer);
      PrintField("hiddenStats", hiddenStats_, writer);
    }
  }
  
}
