/*
 * Holds an immutable animal settings record as a protocol buffers lite message with twelve
 * numbered fields, plus a nested animation-with-sounds record that field 9 repeats. An instance is
 * built either from explicit values or from a coded stream, and the stream constructor fills the
 * readonly fields tag by tag. Create lets code that holds any instance, such as DefaultInstance,
 * parse a fresh one. WriteTo, CalcSerializedSize, Equals and PrintTo walk the fields in number
 * order and share one presence rule: canRun, useIdle and weight count as set only through their
 * has flags, and message fields only when not null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Every field is readonly and assigned only inside a constructor, so an instance does not change
  /// once built.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Animal : pb::GeneratedMessageLite<Animal> {
    /// <summary>
    /// Shared empty message. Passing null for canRun and useIdle leaves both absent, so
    /// HasCanRun and HasUseIdle are false on the default instance.
    /// </summary>
    private static readonly Animal defaultInstance = new Animal(0, null, null, null, null, null, null, 0, null, null, null, null);

    #region Constructors
    private Animal() {
      funAnimations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Animal.Types.AnimationWithSound>();
    }

    /// <summary>
    /// Takes every field directly. A null nullable bool leaves that field absent with its has flag
    /// false, while any value, even false, marks it present. A non-null list is wrapped by
    /// ReadOnlyCollection rather than copied, so later changes to the caller's list show through
    /// this message.
    /// </summary>
    public Animal(int _id, global::Sh.Settings.MobSkeletonVisual _visual, string _name, string _icon, string _iconReward, string _iconRewardGot, string _defaultNameLID, float _speed, scg::IList<global::Sh.Settings.Animal.Types.AnimationWithSound> _funAnimations, bool? _canRun, bool? _useIdle, global::Sh.Settings.AnimalShopGoodView _shopView) {
      id_ = _id;
      visual_ = _visual;
      name_ = _name;
      icon_ = _icon;
      iconReward_ = _iconReward;
      iconRewardGot_ = _iconRewardGot;
      defaultNameLID_ = _defaultNameLID;
      speed_ = _speed;
      funAnimations_ = _funAnimations == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Animal.Types.AnimationWithSound>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Animal.Types.AnimationWithSound>(_funAnimations);
      if (_canRun != null) {
        hasCanRun = true;
        canRun_ = _canRun.Value;
      }
      if (_useIdle != null) {
        hasUseIdle = true;
        useIdle_ = _useIdle.Value;
      }
      shopView_ = _shopView;
    }
    /// <summary>
    /// Reads tags until the stream ends or an end-group tag arrives. Each tag is the field number
    /// shifted left three bits plus the wire type: 69 = 8&lt;&lt;3 | 5 is field 8 as a 32-bit
    /// float, and 98 = 12&lt;&lt;3 | 2 is field 12 as a length-delimited message. Fields missing
    /// from the stream keep their initial values.
    /// </summary>
    public Animal(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag zero is never a valid field key, so it aborts parsing with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group, so parsing
            // returns here instead of reading further.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag not matched by a case below is handed to ParseUnknownField rather than
            // rejected.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            visual_ = input.ReadMessage<global::Sh.Settings.MobSkeletonVisual>(global::Sh.Settings.MobSkeletonVisual.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            input.ReadString(out name_);
            break;
          }
          case 34: {
            input.ReadString(out icon_);
            break;
          }
          case 42: {
            input.ReadString(out iconReward_);
            break;
          }
          case 50: {
            input.ReadString(out iconRewardGot_);
            break;
          }
          case 58: {
            input.ReadString(out defaultNameLID_);
            break;
          }
          case 69: {
            input.ReadFloat(out speed_);
            break;
          }
          case 74: {
            // The tag goes to ReadMessageArray, and the collection it returns replaces
            // funAnimations_.
            funAnimations_ = input.ReadMessageArray<global::Sh.Settings.Animal.Types.AnimationWithSound>(tag, global::Sh.Settings.Animal.Types.AnimationWithSound.DefaultInstance, extensionRegistry);
            break;
          }
          case 80: {
            // ReadBool's return value becomes the has flag, so canRun counts as present only once
            // read; without this tag canRun_ keeps its initializer value true.
            hasCanRun = input.ReadBool(out canRun_);
            break;
          }
          case 88: {
            hasUseIdle = input.ReadBool(out useIdle_);
            break;
          }
          case 98: {
            shopView_ = input.ReadMessage<global::Sh.Settings.AnimalShopGoodView>(global::Sh.Settings.AnimalShopGoodView.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // Substitutes the shared empty collection when tag 74 never appeared, so
      // FunAnimationsNullOrEmpty and Equals can read Count without a null check.
      if (funAnimations_ == null) funAnimations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Animal.Types.AnimationWithSound>();
      input.CheckLastTagZero();
    }
    #endregion
    
    
    /// <summary>
    /// Reading the descriptor forces the static initializer of Sh.Settings.Proto.Animal to run
    /// before this type is used; the comparison result is discarded.
    /// </summary>
    static Animal() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Animal.Descriptor, null);
    }
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Animal(input, extensionRegistry);
    }

    public static Animal DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Animal DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int id_;
    public int Id {
      get { return id_; }
    }
    
    private readonly global::Sh.Settings.MobSkeletonVisual visual_;
    public global::Sh.Settings.MobSkeletonVisual Visual {
      get { return visual_; }
    }
    
    private readonly string name_;
    public string Name {
      get { return name_; }
    }
    
    private readonly string icon_;
    public string Icon {
      get { return icon_; }
    }
    
    private readonly string iconReward_;
    public string IconReward {
      get { return iconReward_; }
    }
    
    private readonly string iconRewardGot_;
    public string IconRewardGot {
      get { return iconRewardGot_; }
    }
    
    private readonly string defaultNameLID_;
    public string DefaultNameLID {
      get { return defaultNameLID_; }
    }
    
    private readonly float speed_;
    public float Speed {
      get { return speed_; }
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Animal.Types.AnimationWithSound> funAnimations_;
    /// <summary>
    /// Reads Count directly, relying on the constructors to store the shared empty collection in
    /// place of a missing list.
    /// </summary>
    public bool FunAnimationsNullOrEmpty {
      get { return funAnimations_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Animal.Types.AnimationWithSound> FunAnimationsList {
      get { return funAnimations_; }
    }
    
    private readonly bool hasCanRun;
    /// <summary>
    /// Starts as true, so CanRun reads true when the field is absent; check HasCanRun to tell an
    /// explicit true from a missing value.
    /// </summary>
    private readonly bool canRun_ = true;
    public bool HasCanRun {
      get { return hasCanRun; }
    }
    public bool CanRun {
      get { return canRun_; }
    }
    
    private readonly bool hasUseIdle;
    /// <summary>
    /// Same rule as canRun_: an absent useIdle reads true, and only HasUseIdle shows whether it was
    /// set.
    /// </summary>
    private readonly bool useIdle_ = true;
    public bool HasUseIdle {
      get { return hasUseIdle; }
    }
    public bool UseIdle {
      get { return useIdle_; }
    }
    
    private readonly global::Sh.Settings.AnimalShopGoodView shopView_;
    /// <summary>
    /// Message fields have no separate flag; presence is just a non-null reference.
    /// </summary>
    public bool HasShopView {
      get { return shopView_ != null; }
    }
    public global::Sh.Settings.AnimalShopGoodView ShopView {
      get { return shopView_; }
    }
    
    /// <summary>
    /// Fields 1 and 3 to 8 are written on every call, even when they hold zero or empty values.
    /// Fields 2, 9, 10, 11 and 12 are written only when set, matching the checks in
    /// CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, Id);
      if (Visual != null) {
        output.WriteMessage(2, Visual);
      }
      output.WriteString(3, Name);
      output.WriteString(4, Icon);
      output.WriteString(5, IconReward);
      output.WriteString(6, IconRewardGot);
      output.WriteString(7, DefaultNameLID);
      output.WriteFloat(8, Speed);
      // An empty list writes nothing, so a decoded copy falls back to the shared empty collection.
      if (funAnimations_ != null && funAnimations_.Count > 0) {
        output.WriteMessageArray(9, FunAnimationsList);
      }
      if (hasCanRun) {
        output.WriteBool(10, CanRun);
      }
      if (hasUseIdle) {
        output.WriteBool(11, UseIdle);
      }
      if (shopView_ != null) {
        output.WriteMessage(12, ShopView);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Mirrors WriteTo field for field and condition for condition; if the two disagree,
    /// SerializedSize no longer matches the bytes written.
    /// </summary>
    private int CalcSerializedSize() {
      int size_ = 0;
      size_ += pb::CodedOutputStream.ComputeInt32Size(1, Id);
      if (Visual != null) {
        size_ += pb::CodedOutputStream.ComputeMessageSize(2, Visual);
      }
      size_ += pb::CodedOutputStream.ComputeStringSize(3, Name);
      size_ += pb::CodedOutputStream.ComputeStringSize(4, Icon);
      size_ += pb::CodedOutputStream.ComputeStringSize(5, IconReward);
      size_ += pb::CodedOutputStream.ComputeStringSize(6, IconRewardGot);
      size_ += pb::CodedOutputStream.ComputeStringSize(7, DefaultNameLID);
      size_ += pb::CodedOutputStream.ComputeFloatSize(8, Speed);
      // Each element adds its own tag, length prefix and body. An empty list adds nothing, which
      // matches WriteTo skipping field 9.
      if (funAnimations_ != null) {
        foreach (global::Sh.Settings.Animal.Types.AnimationWithSound element in FunAnimationsList) {
          size_ += pb::CodedOutputStream.ComputeMessageSize(9, element);
        }
      }
      if (hasCanRun) {
        size_ += pb::CodedOutputStream.ComputeBoolSize(10, CanRun);
      }
      if (hasUseIdle) {
        size_ += pb::CodedOutputStream.ComputeBoolSize(11, UseIdle);
      }
      if (shopView_ != null) {
        size_ += pb::CodedOutputStream.ComputeMessageSize(12, ShopView);
      }
      return size_;
    }
    /// <summary>
    /// A constant hash stays consistent with Equals for any pair of instances, since equal messages
    /// trivially share it.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares field by field in number order and returns false at the first difference.
    /// </summary>
    public override bool Equals(object obj) {
      Animal other = obj as Animal;
      if (other == null) return false;
      if (Id != other.Id) return false;
      if (Visual == null) { if (other.Visual != null) return false; }
      else if (!Visual.Equals(other.Visual)) return false;
      if (Name != other.Name) return false;
      if (Icon != other.Icon) return false;
      if (IconReward != other.IconReward) return false;
      if (IconRewardGot != other.IconRewardGot) return false;
      if (DefaultNameLID != other.DefaultNameLID) return false;
      if (Speed != other.Speed) return false;
      // The same collection reference, including the shared empty one, counts as equal without a
      // walk; otherwise lengths and then elements are compared in order.
      if (funAnimations_ != other.funAnimations_) {
        if(funAnimations_.Count != other.funAnimations_.Count) return false;
        for(int ix=0; ix < funAnimations_.Count; ix++) { 
          if (!funAnimations_[ix].Equals(other.funAnimations_[ix])) return false;
        }
      }
      // Presence must match as well as value: an absent canRun and an explicit true both read
      // CanRun as true, yet they compare unequal.
      if (hasCanRun != other.hasCanRun || (hasCanRun && !CanRun.Equals(other.CanRun))) return false;
      if (hasUseIdle != other.hasUseIdle || (hasUseIdle && !UseIdle.Equals(other.UseIdle))) return false;
      if (ShopView == null) { if (other.ShopView != null) return false; }
      else if (!ShopView.Equals(other.ShopView)) return false;
      return true;
    }
    
    /// <summary>
    /// Prints fields without presence flags every time, and prints canRun, useIdle and shopView
    /// only when set, the same rule WriteTo follows.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, Id, writer);
      PrintField("visual", true, Visual, writer);
      PrintField("name", true, Name, writer);
      PrintField("icon", true, Icon, writer);
      PrintField("iconReward", true, IconReward, writer);
      PrintField("iconRewardGot", true, IconRewardGot, writer);
      PrintField("defaultNameLID", true, DefaultNameLID, writer);
      PrintField("speed", true, Speed, writer);
      PrintField("funAnimations", funAnimations_, writer);
      if (hasCanRun) PrintField("canRun", true, CanRun, writer);
      if (hasUseIdle) PrintField("useIdle", true, UseIdle, writer);
      if (ShopView != null) PrintField("shopView", true, ShopView, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Names an animation with a list of sound ids and an optional integer weight, laid out as
      /// field 1 string, field 2 repeated string and field 3 int32.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class AnimationWithSound : pb::GeneratedMessageLite<AnimationWithSound> {
        /// <summary>
        /// Has no animation name, an empty sound list and an absent weight, so HasWeight is false
        /// on it.
        /// </summary>
        private static readonly AnimationWithSound defaultInstance = new AnimationWithSound(null, null, 0);

        #region Constructors
        private AnimationWithSound() {
          soundIds_ = pb::ReadOnlyCollectionsCache.Get<string>();
        }

        /// <summary>
        /// A null list becomes the shared empty collection, while a non-null one is wrapped rather
        /// than copied. A null weight leaves HasWeight false.
        /// </summary>
        public AnimationWithSound(string _animation, scg::IList<string> _soundIds, int? _weight) {
          animation_ = _animation;
          soundIds_ = _soundIds == null ? pb::ReadOnlyCollectionsCache.Get<string>() : new pbc::ReadOnlyCollection<string>(_soundIds);
          if (_weight != null) {
            hasWeight = true;
            weight_ = _weight.Value;
          }
        }
        /// <summary>
        /// Tag 10 is field 1 length-delimited, 18 is field 2 length-delimited, and 24 is field 3 as
        /// a varint; any other tag is handled as in Animal's stream constructor.
        /// </summary>
        public AnimationWithSound(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 10: {
                input.ReadString(out animation_);
                break;
              }
              case 18: {
                soundIds_ = input.ReadStringArray(tag);
                break;
              }
              case 24: {
                // Weight has no initializer, so an absent weight reads 0; HasWeight tells that
                // apart from an explicit 0.
                hasWeight = input.ReadInt32(out weight_);
                break;
              }
            }
          }

          // Keeps soundIds_ non-null when tag 18 never appeared, which SoundIdsNullOrEmpty and
          // CalcSerializedSize rely on.
          if (soundIds_ == null) soundIds_ = pb::ReadOnlyCollectionsCache.Get<string>();
          input.CheckLastTagZero();
        }
        #endregion
        
        
        static AnimationWithSound() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Animal.Descriptor, null);
        }
        public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new AnimationWithSound(input, extensionRegistry);
        }

        public static AnimationWithSound DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override AnimationWithSound DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        private readonly string animation_;
        public string Animation {
          get { return animation_; }
        }
        
        private readonly pbc::ReadOnlyCollection<string> soundIds_;
        public bool SoundIdsNullOrEmpty {
          get { return soundIds_.Count == 0; }
        }
        public pbc::ReadOnlyCollection<string> SoundIdsList {
          get { return soundIds_; }
        }
        
        private readonly bool hasWeight;
        private readonly int weight_;
        public bool HasWeight {
          get { return hasWeight; }
        }
        public int Weight {
          get { return weight_; }
        }
        
        /// <summary>
        /// The animation name is written on every call; sound ids and weight are written only when
        /// present.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, Animation);
          if (soundIds_ != null && soundIds_.Count > 0) {
            output.WriteStringArray(2, SoundIdsList);
          }
          if (hasWeight) {
            output.WriteInt32(3, Weight);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        private int CalcSerializedSize() {
          int size_ = 0;
          size_ += pb::CodedOutputStream.ComputeStringSize(1, Animation);
          {
            int dataSize = 0;
            foreach (string element in SoundIdsList) {
              dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
            }
            size_ += dataSize;
            // Adds one byte per element for the repeated tag 18, which fits in a single byte. For
            // ids "a" and "bc", dataSize is 2 + 3 = 5 (length prefix plus bytes), and the list
            // contributes 7 in total.
            size_ += soundIds_.Count;
          }
          if (hasWeight) {
            size_ += pb::CodedOutputStream.ComputeInt32Size(3, Weight);
          }
          return size_;
        }
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          AnimationWithSound other = obj as AnimationWithSound;
          if (other == null) return false;
          if (Animation != other.Animation) return false;
          // Sound ids are compared by string value, element by element, after a length check.
          if (soundIds_ != other.soundIds_) {
            if(soundIds_.Count != other.soundIds_.Count) return false;
            for(int ix=0; ix < soundIds_.Count; ix++) { 
              if (soundIds_[ix] != other.soundIds_[ix]) return false;
            }
          }
          // As in Animal, an absent weight and an explicit 0 compare unequal even though both read
          // Weight as 0.
          if (hasWeight != other.hasWeight || (hasWeight && !Weight.Equals(other.Weight))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("animation", true, Animation, writer);
          PrintField("soundIds", soundIds_, writer);
          if (hasWeight) PrintField("weight", true, Weight, writer);
        }
      }
      
    }
    #endregion
    
  }
  #endregion  
  
}

#endregion Designer generated code
