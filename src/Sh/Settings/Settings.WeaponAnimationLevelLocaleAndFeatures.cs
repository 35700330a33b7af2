/*
 * Defines immutable protocol-buffer lite messages for settings data: a weapon animation with a
 * list of animation-to-bone pairs, a level with its required experience, a locale with an id and
 * lid, and a location feature whose type is an enum and whose extra data travels as extensions 101
 * and 102. Each message has a stream constructor that reads raw wire tags in a switch, stores the
 * fields it knows and passes any other non-zero tag to ParseUnknownField. WriteTo emits the fields
 * and CalcSerializedSize counts the same fields, so the two must agree field by field. Each type
 * builds a shared DefaultInstance in its static constructor, and Create builds a new message from
 * a stream through an existing instance.
 */
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class WeaponAnimationData : Google.ProtocolBuffers.GeneratedMessageLite<WeaponAnimationData> {
    private static readonly WeaponAnimationData defaultInstance;
    
    /// <summary>
    /// Stays null when tag 10 never appears in the input, and the default instance also holds null
    /// here.
    /// </summary>
    private readonly string weaponAnimation_;
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.WeaponAnimationData.Types.AnimationAndBone> animationNameToProjectileBoneName_;
    
    private WeaponAnimationData() {
      animationNameToProjectileBoneName_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.WeaponAnimationData.Types.AnimationAndBone>();
    }
    
    public WeaponAnimationData(string _weaponAnimation,
        global::System.Collections.Generic.IList<global::Sh.Settings.WeaponAnimationData.Types.AnimationAndBone> _animationNameToProjectileBoneName) {
      weaponAnimation_ = _weaponAnimation;
      // ReadOnlyCollection wraps the caller's list without copying it, so later edits to that list
      // show through this message; a null argument becomes the cached collection instead.
      animationNameToProjectileBoneName_ = _animationNameToProjectileBoneName == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.WeaponAnimationData.Types.AnimationAndBone>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.WeaponAnimationData.Types.AnimationAndBone>(_animationNameToProjectileBoneName);
    }
    
    /// <summary>
    /// Reads tags until the stream reports none left; a tag is the field number shifted left by
    /// three with the wire type in the low three bits, so 10 is field 1 and 18 is field 2, both
    /// length-delimited (wire type 2).
    /// </summary>
    public WeaponAnimationData(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A tag of 0 is never valid in the wire format, so parsing stops with
            // InvalidProtocolBufferException.
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends parsing of this message at once, returning from the
            // constructor.
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other non-zero tag is handed to ParseUnknownField together with the extension
            // registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // A repeated tag 10 overwrites the earlier value, so the last occurrence in the stream
            // wins.
            input.ReadString(out weaponAnimation_);
            break;
          }
          case 18: {
            // Assigns the whole collection returned by ReadMessageArray, passing
            // AnimationAndBone.DefaultInstance as the prototype whose Create builds each element.
            animationNameToProjectileBoneName_ = input.ReadMessageArray<global::Sh.Settings.WeaponAnimationData.Types.AnimationAndBone>(tag, global::Sh.Settings.WeaponAnimationData.Types.AnimationAndBone.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // This constructor does not chain to the private one, so the field starts as null; an input
      // with no tag 18 would otherwise leave it null and break the Count reads elsewhere.
      if (animationNameToProjectileBoneName_ == null) {
        animationNameToProjectileBoneName_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.WeaponAnimationData.Types.AnimationAndBone>();
      }
      input.CheckLastTagZero();
    }
    
    static WeaponAnimationData() {
      // The default instance gets a null animation name and, from the null list argument, the
      // cached collection.
      defaultInstance = new WeaponAnimationData((string) null, (global::System.Collections.Generic.IList<global::Sh.Settings.WeaponAnimationData.Types.AnimationAndBone>) null);
      // Reading Item.Descriptor only forces that type's static initialization; the comparison
      // result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new WeaponAnimationData(input, extensionRegistry);
    }
    
    public static WeaponAnimationData DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override WeaponAnimationData DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string WeaponAnimation {
      get { return weaponAnimation_; }
    }
    /// <summary>
    /// Tests Count alone; it depends on the constructors never leaving the list null.
    /// </summary>
    public bool AnimationNameToProjectileBoneNameNullOrEmpty {
      get { return animationNameToProjectileBoneName_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.WeaponAnimationData.Types.AnimationAndBone> AnimationNameToProjectileBoneNameList {
      get { return animationNameToProjectileBoneName_; }
    }
    /// <summary>
    /// Field 1 is passed to the writer in every case, while field 2 is written only when the list
    /// has entries, each element as its own length-delimited message under field number 2.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, weaponAnimation_);
      if (animationNameToProjectileBoneName_ != null && animationNameToProjectileBoneName_.Count > 0) {
        output.WriteMessageArray(2, animationNameToProjectileBoneName_);
      }
    }
    
    /// <summary>
    /// Recomputes the size on every call; nothing is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Must match WriteTo field for field; for example a name plus two list entries adds one string
    /// size and two message sizes, each including its tag and length prefix.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, weaponAnimation_);
      if (animationNameToProjectileBoneName_ != null) {
        foreach (global::Sh.Settings.WeaponAnimationData.Types.AnimationAndBone element in animationNameToProjectileBoneName_) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance, which stays consistent with Equals because equal messages
    /// always share this hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
        return hash;
    }
    
    /// <summary>
    /// Strings compare by value with !=; the lists are compared element by element only when they
    /// are different objects, so a shared collection counts as equal without a scan, and lists of 2
    /// and 3 entries fail on the count check.
    /// </summary>
    public override bool Equals(object obj) {
      WeaponAnimationData other = obj as WeaponAnimationData;
      if (other == null) return false;
      if (weaponAnimation_ != other.weaponAnimation_) return false;
      if (animationNameToProjectileBoneName_ != other.animationNameToProjectileBoneName_) {
        if(animationNameToProjectileBoneName_.Count != other.animationNameToProjectileBoneName_.Count) return false;
        for (int ix = 0; ix < animationNameToProjectileBoneName_.Count; ix++) {
          if (!animationNameToProjectileBoneName_[ix].Equals(other.animationNameToProjectileBoneName_[ix])) return false;
        }
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("weaponAnimation", true, weaponAnimation_, writer);
      PrintField("animationNameToProjectileBoneName", animationNameToProjectileBoneName_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class AnimationAndBone : Google.ProtocolBuffers.GeneratedMessageLite<AnimationAndBone> {
        private static readonly AnimationAndBone defaultInstance;
        
        private readonly string animationName_;
        
        /// <summary>
        /// The initializer runs before every constructor body, so a parsed message without tag 18
        /// keeps "fist2", while the two-argument constructor replaces it, which gives
        /// DefaultInstance a null bone name.
        /// </summary>
        private readonly string boneName_ = "fist2";
        
        private AnimationAndBone() {
        }
        
        public AnimationAndBone(string _animationName,
            string _boneName) {
          animationName_ = _animationName;
          boneName_ = _boneName;
        }
        
        /// <summary>
        /// Same tag layout as the outer message: 10 and 18 are fields 1 and 2 as length-delimited
        /// strings, and a later duplicate replaces an earlier one.
        /// </summary>
        public AnimationAndBone(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
              case 10: {
                input.ReadString(out animationName_);
                break;
              }
              case 18: {
                input.ReadString(out boneName_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        static AnimationAndBone() {
          defaultInstance = new AnimationAndBone((string) null, (string) null);
          object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
        }
        
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new AnimationAndBone(input, extensionRegistry);
        }
        
        public static AnimationAndBone DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override AnimationAndBone DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public string AnimationName {
          get { return animationName_; }
        }
        public string BoneName {
          get { return boneName_; }
        }
        /// <summary>
        /// Both strings are passed to the writer unconditionally, in field order 1 then 2, matching
        /// CalcSerializedSize.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, animationName_);
          output.WriteString(2, boneName_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, animationName_);
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, boneName_);
          return size;
        }
        
        public override int GetHashCode() {
          int hash = 0;
            return hash;
        }
        
        /// <summary>
        /// Equal only when both names match by value; string != treats two nulls as equal, so two
        /// default instances compare equal.
        /// </summary>
        public override bool Equals(object obj) {
          AnimationAndBone other = obj as AnimationAndBone;
          if (other == null) return false;
          if (animationName_ != other.animationName_) return false;
          if (boneName_ != other.boneName_) return false;
          
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("animationName", true, animationName_, writer);
          PrintField("boneName", true, boneName_, writer);
        }
      }
      
    }
    #endregion
    
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Level : Google.ProtocolBuffers.GeneratedMessageLite<Level> {
    private static readonly Level defaultInstance;
    
    private readonly int level_;
    
    private readonly int requiredExperience_;
    
    private Level() {
    }
    
    public Level(int _level,
        int _requiredExperience) {
      level_ = _level;
      requiredExperience_ = _requiredExperience;
    }
    
    /// <summary>
    /// Tag 8 is field 1 and tag 16 is field 2, both varints (wire type 0); a field absent from the
    /// input keeps the value 0.
    /// </summary>
    public Level(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out level_);
            break;
          }
          case 16: {
            input.ReadInt32(out requiredExperience_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static Level() {
      defaultInstance = new Level(0, 0);
      // Reading Proto.Level.Descriptor only forces that type's static initialization; the result
      // is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Level.Descriptor, null);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new Level(input, extensionRegistry);
    }
    
    public static Level DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Level DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Carries a trailing underscore because C# forbids a member with the same name as its
    /// enclosing type Level.
    /// </summary>
    public int Level_ {
      get { return level_; }
    }
    public int RequiredExperience {
      get { return requiredExperience_; }
    }
    /// <summary>
    /// Both ints are passed to the writer unconditionally, the same two fields CalcSerializedSize
    /// counts.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, level_);
      output.WriteInt32(2, requiredExperience_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// For example level 5 with required experience 300 takes 1+1 and 1+2 bytes, one tag byte each
    /// followed by a one-byte and a two-byte varint, 5 bytes in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, level_);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, requiredExperience_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
        return hash;
    }
    
    public override bool Equals(object obj) {
      Level other = obj as Level;
      if (other == null) return false;
      if (level_ != other.level_) return false;
      if (requiredExperience_ != other.requiredExperience_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("level", true, level_, writer);
      PrintField("requiredExperience", true, requiredExperience_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Locale : Google.ProtocolBuffers.GeneratedMessageLite<Locale> {
    private static readonly Locale defaultInstance;
    
    private readonly int id_;
    
    private readonly string lid_;
    
    private Locale() {
    }
    
    public Locale(int _id,
        string _lid) {
      id_ = _id;
      lid_ = _lid;
    }
    
    /// <summary>
    /// Tag 8 reads the id and tag 18 reads lid; absent fields leave 0 and null, as in the default
    /// instance.
    /// </summary>
    public Locale(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            input.ReadString(out lid_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static Locale() {
      defaultInstance = new Locale(0, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Locale.Descriptor, null);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new Locale(input, extensionRegistry);
    }
    
    public static Locale DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Locale DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    public string Lid {
      get { return lid_; }
    }
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteString(2, lid_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, id_);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, lid_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
        return hash;
    }
    
    /// <summary>
    /// The id compares as an int and lid by string value; both must match.
    /// </summary>
    public override bool Equals(object obj) {
      Locale other = obj as Locale;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (lid_ != other.lid_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("lid", true, lid_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LocationFeature : Google.ProtocolBuffers.ExtendableMessageLite<LocationFeature> {
    private static readonly LocationFeature defaultInstance;
    
    /// <summary>
    /// SPEED_UP_BATTLE (1) is the value kept when tag 8 never appears, since the initializer runs
    /// before the stream constructor body.
    /// </summary>
    private readonly global::Sh.Settings.LocationFeature.Types.FeatureType type_ = global::Sh.Settings.LocationFeature.Types.FeatureType.SPEED_UP_BATTLE;
    
    private LocationFeature() {
    }
    
    public LocationFeature(global::Sh.Settings.LocationFeature.Types.FeatureType _type) {
      type_ = _type;
    }
    
    public LocationFeature(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
            // ReadEnum takes the field by ref, so the initializer's value stays in place unless
            // the read assigns a new one.
            input.ReadEnum(ref type_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static LocationFeature() {
      defaultInstance = new LocationFeature(global::Sh.Settings.LocationFeature.Types.FeatureType.SPEED_UP_BATTLE);
      object.ReferenceEquals(global::Sh.Settings.Proto.LocationFeature.Descriptor, null);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new LocationFeature(input, extensionRegistry);
    }
    
    public static LocationFeature DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override LocationFeature DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.LocationFeature.Types.FeatureType Type {
      get { return type_; }
    }
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      // The extension writer is created before field 1 is written, then writes every extension
      // below 536870912, one above the largest legal field number, so all set extensions follow
      // the enum.
      Google.ProtocolBuffers.ExtendableMessageLite<global::Sh.Settings.LocationFeature>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) type_, type_);
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// The enum is sized by its integer value, for example ALTERNATIVE_CRUSADE_PRICES (16) needs a
    /// one-byte tag and a one-byte varint, and ExtensionsSerializedSize adds whatever the
    /// extensions take.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += ExtensionsSerializedSize;
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
        return hash;
    }
    
    /// <summary>
    /// Besides the enum, base.Equals must agree as well, so the base class's own state also decides
    /// equality.
    /// </summary>
    public override bool Equals(object obj) {
      LocationFeature other = obj as LocationFeature;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      if (!base.Equals(other)) return false;
      
      return true;
    }
    
    /// <summary>
    /// Prints the enum field first, then lets the base class append its part.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      base.PrintTo(writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values start at 1, so no member is 0, while an unset enum field would be 0; the
      /// initializer on type_ keeps the field at a named value.
      /// </summary>
      public enum FeatureType {
        SPEED_UP_BATTLE = 1,
        ADDITIONAL_FRIENDS_GIFT = 2,
        BUILD_TIME_REDUCTION = 3,
        CRAFT_TIME_REDUCTION = 4,
        SPELL_PRODUCTION_TIME_REDUCTION = 5,
        SPELL_UPGRADE_TIME_REDUCTION = 6,
        DAILY_CHEST_IMPROVEMENT = 7,
        HEALING_IMPROVEMENT = 8,
        ADDITIONAL_DAILY_QUEST_REWARDS = 9,
        ADDITIONAL_SPELL_PRODUCTION_SLOTS = 10,
        LOCATION_RESOURCES_SAFE = 11,
        ADDITIONAL_RESOURCES_FROM_PVE = 12,
        ADDITIONAL_RESOURCES_FROM_PVP = 13,
        ADDITIONAL_HAPPINESS = 14,
        CRAFT_PIECE_DIFFUSE_TIME_REDUCTION = 15,
        ALTERNATIVE_CRUSADE_PRICES = 16,
      }
      
    }
    #endregion
    
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReductionTimeFeature : Google.ProtocolBuffers.GeneratedMessageLite<ReductionTimeFeature> {
    private static readonly ReductionTimeFeature defaultInstance;
    public const int ExtFieldNumber = 101;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.LocationFeature, global::Sh.Settings.ReductionTimeFeature> Ext;
    
    private readonly float reductionValue_;
    
    private ReductionTimeFeature() {
    }
    
    public ReductionTimeFeature(float _reductionValue) {
      reductionValue_ = _reductionValue;
    }
    
    public ReductionTimeFeature(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
          // Tag 13 is field 1 with wire type 5, the fixed 32-bit encoding used for a float.
          case 13: {
            input.ReadFloat(out reductionValue_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static ReductionTimeFeature() {
      defaultInstance = new ReductionTimeFeature(0F);
      // Touches Proto.LocationFeature, the same descriptor that LocationFeature itself touches.
      object.ReferenceEquals(global::Sh.Settings.Proto.LocationFeature.Descriptor, null);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ReductionTimeFeature(input, extensionRegistry);
    }
    
    public static ReductionTimeFeature DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ReductionTimeFeature DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public float ReductionValue {
      get { return reductionValue_; }
    }
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteFloat(1, reductionValue_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// A float always takes 4 bytes after its one-byte tag, so this returns 5 for any value.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeFloatSize(1, reductionValue_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
        return hash;
    }
    
    /// <summary>
    /// Uses the float != operator, so the two values must match exactly.
    /// </summary>
    public override bool Equals(object obj) {
      ReductionTimeFeature other = obj as ReductionTimeFeature;
      if (other == null) return false;
      if (reductionValue_ != other.reductionValue_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("reductionValue", true, reductionValue_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AdditionalValueFeature : Google.ProtocolBuffers.GeneratedMessageLite<AdditionalValueFeature> {
    private static readonly AdditionalValueFeature defaultInstance;
    public const int ExtFieldNumber = 102;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.LocationFeature, global::Sh.Settings.AdditionalValueFeature> Ext;
    
    private readonly int additionalValue_;
    
    private AdditionalValueFeature() {
    }
    
    public AdditionalValueFeature(int _additionalValue) {
      additionalValue_ = _additionalValue;
    }
    
    public AdditionalValueFeature(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a varint; a repeat overwrites the earlier value and a missing tag
          // leaves 0.
          case 8: {
            input.ReadInt32(out additionalValue_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static AdditionalValueFeature() {
      defaultInstance = new AdditionalValueFeature(0);
      object.ReferenceEquals(global::Sh.Settings.Proto.LocationFeature.Descriptor, null);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new AdditionalValueFeature(input, extensionRegistry);
    }
    
    public static AdditionalValueFeature DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AdditionalValueFeature DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int AdditionalValue {
      get { return additionalValue_; }
    }
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, additionalValue_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// For example an additional value of 150 needs one tag byte and a two-byte varint, 3 bytes in
    /// total, while a negative value takes ten varint bytes because int32 is sign-extended to 64
    /// bits on the wire.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, additionalValue_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
        return hash;
    }
    
    public override bool Equals(object obj) {
      AdditionalValueFeature other = obj as AdditionalValueFeature;
      if (other == null) return false;
      if (additionalValue_ != other.additionalValue_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("additionalValue", true, additionalValue_, writer);
    }
  }
  
  #endregion
  
}
