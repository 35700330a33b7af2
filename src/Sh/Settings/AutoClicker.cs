/*
 * Holds one auto-clicker setting as an immutable protocol-buffer lite message, and reads and
 * writes it in the protobuf wire format. The stream constructor walks tags until the input ends
 * and fills readonly fields. Nested targets are read by handing Target.DefaultInstance to the
 * stream's array reader. WriteTo and CalcSerializedSize go through the fields in ascending
 * field-number order and must skip the same optional fields, so a computed length matches the
 * bytes written. No instance can change after construction, so DefaultInstance is a single shared
 * empty value.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AutoClicker : pb::GeneratedMessageLite<AutoClicker> {
    

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Numbering starts at 1 and has no zero member, so Target sets
      /// ROOM_RESOURCES_COLLECT_AVAILABLE_TARGET explicitly rather than relying on
      /// default(TargetType).
      /// </summary>
      public enum TargetType {
        ROOM_RESOURCES_COLLECT_AVAILABLE_TARGET = 1,
        UNIT_TRAINING_COMPLETE_TARGET = 2,
      }
    
      #region Messages
      /// <summary>
      /// One click target: the kind of event it reacts to, a priority and an animation name. All
      /// three are written unconditionally as fields 1 to 3.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Target : pb::GeneratedMessageLite<Target> {

        /// <summary>
        /// Writes every field, even at its default value, in the same order that CalcSerializedSize
        /// counts them.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteEnum(1, (int)type_, (object)type_);
          output.WriteInt32(2, priority_);
          output.WriteString(3, animation_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size = 0;
          // Must stay in step with WriteTo: a field added there needs its size counted here, or
          // SerializedSize disagrees with the bytes written.
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
          size += pb::CodedOutputStream.ComputeInt32Size(2, priority_);
          size += pb::CodedOutputStream.ComputeStringSize(3, animation_);
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Compares all three fields by value. The string operator compares text, so equal
        /// animations held in distinct string instances still match.
        /// </summary>
        public override bool Equals(object obj) {
          Target other = obj as Target;
          if (other == null) return false;
          if (type_ != other.type_) return false;
          if (priority_ != other.priority_) return false;
          if (animation_ != other.animation_) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("type", true, type_, writer);
          PrintField("priority", true, priority_, writer);
          PrintField("animation", true, animation_, writer);
        }
        #region Lite runtime methods

        private Target() { }

        public Target(global::Sh.Settings.AutoClicker.Types.TargetType _type, int _priority, string _animation) {
          type_ = _type;
          priority_ = _priority;
          animation_ = _animation;
        }

        /// <summary>
        /// Reads fields until ReadTag reports no more input. A zero tag is rejected, an end-group
        /// tag ends this message early, and unrecognised tags go to ParseUnknownField so extra
        /// fields do not stop parsing.
        /// </summary>
        public Target(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              // Each tag is the field number shifted left three bits plus the wire type: 8 is
              // field 1 as a varint (1<<3|0), 16 is field 2 (2<<3|0), and 26 is field 3
              // length-delimited (3<<3|2).
              case 8: {
                input.ReadEnum(ref type_);
                break;
              }
              case 16: {
                input.ReadInt32(out priority_);
                break;
              }
              case 26: {
                input.ReadString(out animation_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }

        /// <summary>
        /// Reading the descriptor forces the static initialization of Sh.Settings.Proto.AutoClicker
        /// before any Target is used. The comparison result itself is discarded.
        /// </summary>
        static Target() {
          object.ReferenceEquals(global::Sh.Settings.Proto.AutoClicker.Descriptor, null);
        }

        /// <summary>
        /// Lets a prototype such as DefaultInstance build a fresh instance from a stream.
        /// </summary>
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new Target(input, extensionRegistry);
        }

        /// <summary>
        /// Empty value: the first enum member, priority 0 and a null animation.
        /// </summary>
        private static readonly global::Sh.Settings.AutoClicker.Types.Target defaultInstance = new Target(global::Sh.Settings.AutoClicker.Types.TargetType.ROOM_RESOURCES_COLLECT_AVAILABLE_TARGET, (int) 0, null);

        public static global::Sh.Settings.AutoClicker.Types.Target DefaultInstance {
          get { return defaultInstance; }
        }

        public override global::Sh.Settings.AutoClicker.Types.Target DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        
        private readonly global::Sh.Settings.AutoClicker.Types.TargetType type_ = global::Sh.Settings.AutoClicker.Types.TargetType.ROOM_RESOURCES_COLLECT_AVAILABLE_TARGET;
        public global::Sh.Settings.AutoClicker.Types.TargetType Type {
          get { return type_; }
        }
        
        private readonly int priority_;
        public int Priority {
          get { return priority_; }
        }
        
        private readonly string animation_;
        public string Animation {
          get { return animation_; }
        }
        #endregion
        
      }
      #endregion
      
    }
    #endregion
    
    #region Lite runtime methods

    /// <summary>
    /// Starts with the cached read-only collection so targets_ is not null.
    /// </summary>
    private AutoClicker() {
      targets_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AutoClicker.Types.Target>();
    }

    /// <summary>
    /// A null _targets becomes the cached collection; otherwise ReadOnlyCollection wraps the
    /// caller's list without copying it, so later changes to that list show through TargetsList. A
    /// null _beggingSeconds leaves the initializer's 86400 with HasBeggingSeconds false, while any
    /// value, even 86400, sets the flag.
    /// </summary>
    public AutoClicker(int _id, global::Sh.Settings.MobSkeletonVisual _visual, float _speed,
        string _icon, string _nameLid, scg::IList<global::Sh.Settings.AutoClicker.Types.Target> _targets,
        string _infoIcon, int? _beggingSeconds, string _infoDescriptionLid) {
      id_ = _id;
      visual_ = _visual;
      speed_ = _speed;
      targets_ = _targets == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AutoClicker.Types.Target>() : new sco::ReadOnlyCollection<global::Sh.Settings.AutoClicker.Types.Target>(_targets);
      icon_ = _icon;
      nameLid_ = _nameLid;
      infoIcon_ = _infoIcon;
      if (_beggingSeconds != null) {
        beggingSeconds_ = _beggingSeconds.Value;
        hasBeggingSeconds = true;
      }
      infoDescriptionLid_ = _infoDescriptionLid;
    }

    /// <summary>
    /// Uses the same tag loop as Target. Here 29 is field 3 as a fixed32 float (3&lt;&lt;3|5), 72
    /// is field 9 as a varint (9&lt;&lt;3|0), and 90 is field 11 length-delimited (11&lt;&lt;3|2).
    /// Field numbers 8 and 10 have no case, so they reach ParseUnknownField.
    /// </summary>
    public AutoClicker(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);

            break;
          }
          case 18: {
            visual_ = input.ReadMessage(global::Sh.Settings.MobSkeletonVisual.DefaultInstance, extensionRegistry);
            break;
          }
          case 29: {
            input.ReadFloat(out speed_);

            break;
          }
          case 34: {
            targets_ = input.ReadMessageArray(tag, global::Sh.Settings.AutoClicker.Types.Target.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            input.ReadString(out icon_);

            break;
          }
          case 50: {
            input.ReadString(out nameLid_);

            break;
          }
          case 58: {
            input.ReadString(out infoIcon_);

            break;
          }
          case 72: {
            // ReadInt32's result marks the field as present. If tag 72 never appears,
            // beggingSeconds_ keeps its initializer value 86400 and HasBeggingSeconds stays false.
            hasBeggingSeconds = input.ReadInt32(out beggingSeconds_);

            break;
          }
          case 90: {
            input.ReadString(out infoDescriptionLid_);

            break;
          }
        }
      }

      // If no tag 34 arrived, targets_ was never assigned, so it is replaced with the cached
      // collection; TargetsNullOrEmpty depends on this when it reads Count.
      if (targets_ == null) { targets_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AutoClicker.Types.Target>(); }
      input.CheckLastTagZero();
    }

    static AutoClicker() {
      object.ReferenceEquals(global::Sh.Settings.Proto.AutoClicker.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AutoClicker(input, extensionRegistry);
    }
    
    /// <summary>
    /// Passes 86400 explicitly, so the default reports HasBeggingSeconds as true, unlike an
    /// instance parsed from a stream without field 9, which holds the same 86400 with the flag
    /// false.
    /// </summary>
    private static readonly global::Sh.Settings.AutoClicker defaultInstance = new AutoClicker(0, null, 0F, null, null, null, null, 86400, null);
    
    public static global::Sh.Settings.AutoClicker DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.Settings.AutoClicker DefaultInstanceForType {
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
    
    private readonly float speed_;
    public float Speed {
      get { return speed_; }
    }
    
    /// <summary>
    /// Reads Count directly and depends on the constructors having replaced a null list with the
    /// cached collection.
    /// </summary>
    public bool TargetsNullOrEmpty {
      get { return targets_.Count == 0; }
    }

    private readonly sco::ReadOnlyCollection<global::Sh.Settings.AutoClicker.Types.Target> targets_;
    public sco::ReadOnlyCollection<global::Sh.Settings.AutoClicker.Types.Target> TargetsList {
      get { return targets_; }
    }
    
    private readonly string icon_;
    public string Icon {
      get { return icon_; }
    }
    
    private readonly string nameLid_;
    public string NameLid {
      get { return nameLid_; }
    }
    
    private readonly string infoIcon_;
    public string InfoIcon {
      get { return infoIcon_; }
    }
    
    /// <summary>
    /// Presence flag for field 9. BeggingSeconds returns 86400 while the flag is false, so check
    /// HasBeggingSeconds to tell an explicit value from the default.
    /// </summary>
    private readonly bool hasBeggingSeconds;
    private readonly int beggingSeconds_ = 86400;
    public bool HasBeggingSeconds {
      get { return hasBeggingSeconds; }
    }
    public int BeggingSeconds {
      get { return beggingSeconds_; }
    }
    
    private readonly string infoDescriptionLid_;
    public string InfoDescriptionLid {
      get { return infoDescriptionLid_; }
    }
    
    /// <summary>
    /// Leaves out the optional parts: visual when null, targets when empty, and beggingSeconds
    /// unless its flag is set. The other fields are written every time, in ascending field-number
    /// order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (visual_ != null) {
        output.WriteMessage(2, visual_);
      }
      output.WriteFloat(3, speed_);
      if (targets_ != null && targets_.Count > 0) {
        output.WriteMessageArray(4, targets_);
      }
      output.WriteString(5, icon_);
      output.WriteString(6, nameLid_);
      output.WriteString(7, infoIcon_);
      if (hasBeggingSeconds) {
        output.WriteInt32(9, beggingSeconds_);
      }
      output.WriteString(11, infoDescriptionLid_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Mirrors WriteTo's conditions. Each target adds its own tagged, length-prefixed size for
    /// field 4, so an empty list adds nothing, just as WriteTo skips it.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (visual_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, visual_);
      }
      size += pb::CodedOutputStream.ComputeFloatSize(3, speed_);
      if (targets_ != null) {
        foreach (global::Sh.Settings.AutoClicker.Types.Target element in targets_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      size += pb::CodedOutputStream.ComputeStringSize(5, icon_);
      size += pb::CodedOutputStream.ComputeStringSize(6, nameLid_);
      size += pb::CodedOutputStream.ComputeStringSize(7, infoIcon_);
      if (hasBeggingSeconds) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, beggingSeconds_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(11, infoDescriptionLid_);

      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares in field order and stops at the first difference. Visual is null-checked on both
    /// sides before its own Equals is called.
    /// </summary>
    public override bool Equals(object obj) {
      AutoClicker other = obj as AutoClicker;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (visual_ == null) { if (other.visual_ != null) return false; } else if (!visual_.Equals(other.visual_)) return false;
      if (speed_ != other.speed_) return false;
      // The same collection object counts as equal without looking inside, for example two
      // instances that both hold the cached collection. Otherwise the lengths are compared, then
      // each Target in order.
      if (targets_ != other.targets_) {
        if (targets_.Count != other.targets_.Count) return false;
        for (int ix = 0; ix < targets_.Count; ix++) {
          if (!targets_[ix].Equals(other.targets_[ix])) return false;
        }
      }
      if (icon_ != other.icon_) return false;
      if (nameLid_ != other.nameLid_) return false;
      if (infoIcon_ != other.infoIcon_) return false;
      // The flags must match, and the values are compared only when both flags are set, so two
      // instances without field 9 are equal whatever beggingSeconds_ holds.
      if (hasBeggingSeconds != other.hasBeggingSeconds || (hasBeggingSeconds && !beggingSeconds_.Equals(other.beggingSeconds_))) return false;
      if (infoDescriptionLid_ != other.infoDescriptionLid_) return false;
      return true;
    }
    
    /// <summary>
    /// Prints beggingSeconds only when its presence flag is set. Every other scalar field is passed
    /// as always present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("visual", true, visual_, writer);
      PrintField("speed", true, speed_, writer);
      PrintField("targets", targets_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("nameLid", true, nameLid_, writer);
      PrintField("infoIcon", true, infoIcon_, writer);
      PrintField("beggingSeconds", hasBeggingSeconds, beggingSeconds_, writer);
      PrintField("infoDescriptionLid", true, infoDescriptionLid_, writer);
    }
    #endregion
    
  }
  
  #endregion
  
}

#endregion Designer generated code
