/*
 * Defines immutable settings messages that convert to and from the protocol buffer wire format.
 * ObjectOnLocationFestivalContent holds a ClickActionType, an entity id, a Visual, a navigation
 * icon string, two optional Vector3Float values and an optional cooldown, and is tied to
 * FestivalContent as extension field 102. Visual pairs a MobSkeletonVisual with a read-only list
 * of AdditionalSkeleton entries, and each of those holds another Visual plus a bone name string,
 * so visuals can nest to any depth. Each type is built either from explicit values or by a stream
 * constructor that loops over tags until input ends or an end-group tag appears. WriteTo emits
 * fields in field-number order, and CalcSerializedSize counts the same fields under the same
 * presence tests. Each class has a static DefaultInstance built from nulls and zeros, which nested
 * reads pass as the prototype.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// All fields are readonly and set only in constructors, so an instance never changes after it is
  /// built. Optional message fields count as absent when null. The cooldown needs a separate flag
  /// because 0 is a legal value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ObjectOnLocationFestivalContent : pb::GeneratedMessageLite<ObjectOnLocationFestivalContent> {
    private static readonly ObjectOnLocationFestivalContent defaultInstance;

		/// <summary>
		/// Leaves each field at its initializer, so Type is OPEN_LOTTERY and every reference field
		/// is null.
		/// </summary>
		private ObjectOnLocationFestivalContent() {}

    /// <summary>
    /// Ext ties this message to FestivalContent as extension field 102, and ExtFieldNumber holds
    /// that number; ShowAdsFestivalContent uses 103.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.ObjectOnLocationFestivalContent> Ext;
    public const int ExtFieldNumber = 102;

    /// <summary>
    /// A null _bubbleCooldown leaves HasBubbleCooldown false, while any number sets it, even 0. For
    /// example, passing 30 gives HasBubbleCooldown true and BubbleCooldown 30, and WriteTo then
    /// emits field 7.
    /// </summary>
    public ObjectOnLocationFestivalContent(global::Sh.Settings.ObjectOnLocationFestivalContent.Types.ClickActionType _type,int _entityId,global::Sh.Settings.ObjectOnLocationFestivalContent.Types.Visual _visual,string _navigationIcon,global::Sh.Settings.Vector3Float _fixedPosition,global::Sh.Settings.Vector3Float _bubbleOffset,int? _bubbleCooldown) {
      type_ = _type;
      entityId_ = _entityId;
      visual_ = _visual;
      navigationIcon_ = _navigationIcon;
      fixedPosition_ = _fixedPosition;
      bubbleOffset_ = _bubbleOffset;
      if (_bubbleCooldown != null) {
         bubbleCooldown_ = _bubbleCooldown.Value;
         hasBubbleCooldown=true;
      }
    }

    /// <summary>
    /// Reads fields until ReadTag reports the end of input. Each case is a wire tag: the field
    /// number shifted left three bits, plus the wire type. So 8 is field 1 as a varint, 26 is field
    /// 3 length-delimited (3*8+2), and 56 is field 7 as a varint. A field that appears twice
    /// overwrites the earlier value; message fields are replaced, not merged.
    /// </summary>
    public ObjectOnLocationFestivalContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never a valid field key, so the parse fails rather than going on.
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          // An end-group tag means this message was read as a group and stops here. Any other
          // unrecognized tag goes to ParseUnknownField along with the registry.
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 8:
            // type_ is passed by ref, so when field 1 is missing it keeps OPEN_LOTTERY, since its
            // field initializer runs before this constructor body.
            input.ReadEnum<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.ClickActionType>(ref type_);
            break;
          case 16:
            input.ReadInt32(out entityId_);
            break;
          case 26:
            // Sub-messages are read with DefaultInstance as the prototype. The three message
            // fields stay null when their tags never appear, which is how absence is recorded.
            visual_ = input.ReadMessage<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.Visual>(global::Sh.Settings.ObjectOnLocationFestivalContent.Types.Visual.DefaultInstance, extensionRegistry);
            break;
          case 34:
            input.ReadString(out navigationIcon_);
            break;
          case 42:
            fixedPosition_ = input.ReadMessage<global::Sh.Settings.Vector3Float>(global::Sh.Settings.Vector3Float.DefaultInstance, extensionRegistry);
            break;
          case 50:
            bubbleOffset_ = input.ReadMessage<global::Sh.Settings.Vector3Float>(global::Sh.Settings.Vector3Float.DefaultInstance, extensionRegistry);
            break;
          case 56:
            // The read's return value becomes the presence flag, so HasBubbleCooldown is true only
            // after field 7 has been read.
            hasBubbleCooldown = input.ReadInt32(out bubbleCooldown_);
            break;
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Runs once, before the type is first used. DefaultInstance has OPEN_LOTTERY, entity id 0 and
    /// every reference field null, so HasFixedPosition and HasBubbleOffset are false.
    /// </summary>
    static ObjectOnLocationFestivalContent() {
      // The default instance passes null for the cooldown, so DefaultInstance
      // reports HasBubbleCooldown as false with a value of 0.
      defaultInstance = new ObjectOnLocationFestivalContent(global::Sh.Settings.ObjectOnLocationFestivalContent.Types.ClickActionType.OPEN_LOTTERY, 0, null, null, null, null, null);
      // Reads Festival.Descriptor and discards the comparison, only so that class's static
      // initialization has run by the time this type is ready.
      object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
    }

    /// <summary>
    /// Ignores this instance and parses a fresh message from the stream, which is what a prototype
    /// such as DefaultInstance must do.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.ObjectOnLocationFestivalContent(input, extensionRegistry);
    }

    public static ObjectOnLocationFestivalContent DefaultInstance {
      get { return defaultInstance; }
    }

    public override ObjectOnLocationFestivalContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Defaults to OPEN_LOTTERY because ClickActionType has no member with value 0.
    /// </summary>
    private readonly global::Sh.Settings.ObjectOnLocationFestivalContent.Types.ClickActionType type_ = global::Sh.Settings.ObjectOnLocationFestivalContent.Types.ClickActionType.OPEN_LOTTERY;
    public global::Sh.Settings.ObjectOnLocationFestivalContent.Types.ClickActionType Type {
      get { return type_; }
    }

    /// <summary>
    /// Always written, so an id of 0 still costs two bytes: one tag byte and one value byte.
    /// </summary>
    private readonly int entityId_;
    public int EntityId {
      get { return entityId_; }
    }

    /// <summary>
    /// There is no Has property here: a null Visual means absent, and WriteTo and
    /// CalcSerializedSize then skip field 3.
    /// </summary>
    private readonly global::Sh.Settings.ObjectOnLocationFestivalContent.Types.Visual visual_;
    public global::Sh.Settings.ObjectOnLocationFestivalContent.Types.Visual Visual {
      get { return visual_; }
    }

    /// <summary>
    /// Written as field 4 unconditionally, unlike the message fields.
    /// </summary>
    private readonly string navigationIcon_;
    public string NavigationIcon {
      get { return navigationIcon_; }
    }

    private readonly global::Sh.Settings.Vector3Float fixedPosition_;
    /// <summary>
    /// Presence of fields 5 and 6 is just the null test, with no separate flag.
    /// </summary>
    public bool HasFixedPosition {
      get { return fixedPosition_ != null; }
    }
    public global::Sh.Settings.Vector3Float FixedPosition {
      get { return fixedPosition_; }
    }

    private readonly global::Sh.Settings.Vector3Float bubbleOffset_;
    public bool HasBubbleOffset {
      get { return bubbleOffset_ != null; }
    }
    public global::Sh.Settings.Vector3Float BubbleOffset {
      get { return bubbleOffset_; }
    }

    /// <summary>
    /// The flag alone decides whether field 7 is written, sized, compared and printed.
    /// </summary>
    private readonly bool hasBubbleCooldown;
    private readonly int bubbleCooldown_;
    public bool HasBubbleCooldown {
      get { return hasBubbleCooldown; }
    }
    public int BubbleCooldown {
      get { return bubbleCooldown_; }
    }

    /// <summary>
    /// Writes fields in ascending number order. Fields 1, 2 and 4 are always written, fields 3, 5
    /// and 6 only when non-null, and field 7 only when its flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) type_, type_);
      output.WriteInt32(2, entityId_);
      if (visual_ != null) {
        output.WriteMessage(3, visual_);
      }
      output.WriteString(4, navigationIcon_);
      if (fixedPosition_ != null) {
        output.WriteMessage(5, fixedPosition_);
      }
      if (bubbleOffset_ != null) {
        output.WriteMessage(6, bubbleOffset_);
      }
      if (hasBubbleCooldown) {
        output.WriteInt32(7, bubbleCooldown_);
      }
    }

    /// <summary>
    /// Recomputed on every read, not cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums each field's tag plus payload under the same presence tests as WriteTo. For example,
    /// Type OPEN_LOTTERY adds 2 bytes (tag 8, value 1), and EntityId 150 adds 3 (one tag byte, two
    /// varint bytes). A negative EntityId takes 10 value bytes as an int32 varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += pb::CodedOutputStream.ComputeInt32Size(2, entityId_);
      if (visual_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, visual_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(4, navigationIcon_);
      if (fixedPosition_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, fixedPosition_);
      }
      if (bubbleOffset_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, bubbleOffset_);
      }
      if (hasBubbleCooldown) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, bubbleCooldown_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares field by field. Message fields match when both are null or Equals holds, and
    /// strings compare by value through the string == operator. The cooldown value is compared only
    /// when both sides have the flag set.
    /// </summary>
    public override bool Equals(object obj) {
      ObjectOnLocationFestivalContent other = obj as ObjectOnLocationFestivalContent;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      if (entityId_ != other.entityId_) return false;
      if ((visual_ == null && other.visual_ != null) || (visual_ != null && !visual_.Equals(other.visual_))) return false;
      if (navigationIcon_ != other.navigationIcon_) return false;
      if ((fixedPosition_ == null && other.fixedPosition_ != null) || (fixedPosition_ != null && !fixedPosition_.Equals(other.fixedPosition_))) return false;
      if ((bubbleOffset_ == null && other.bubbleOffset_ != null) || (bubbleOffset_ != null && !bubbleOffset_.Equals(other.bubbleOffset_))) return false;
      if (hasBubbleCooldown != other.hasBubbleCooldown || (hasBubbleCooldown && !bubbleCooldown_.Equals(other.bubbleCooldown_))) return false;
      return true;
    }

    /// <summary>
    /// The flag passed for each field is its presence test for the optional ones and true for the
    /// rest.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("entityId", true, entityId_, writer);
      PrintField("visual", true, visual_, writer);
      PrintField("navigationIcon", true, navigationIcon_, writer);
      PrintField("fixedPosition", fixedPosition_ != null, fixedPosition_, writer);
      PrintField("bubbleOffset", bubbleOffset_ != null, bubbleOffset_, writer);
      PrintField("bubbleCooldown", hasBubbleCooldown, bubbleCooldown_, writer);
    }

    #region Nested types
    /// <summary>
    /// Holds the nested message types and the click action enum.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One extra entry for a Visual, holding its own Visual and a bone name string. Because
      /// Visual lists these entries, the structure can nest.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class AdditionalSkeleton : pb::GeneratedMessageLite<AdditionalSkeleton> {
        private static readonly AdditionalSkeleton defaultInstance;

        private AdditionalSkeleton() {}

        public AdditionalSkeleton(global::Sh.Settings.ObjectOnLocationFestivalContent.Types.Visual _visual,string _attachBone) {
          visual_ = _visual;
          attachBone_ = _attachBone;
        }

        /// <summary>
        /// Reads field 1 (tag 10, length-delimited) as a Visual and field 2 (tag 18) as a string,
        /// using the same loop as the outer message.
        /// </summary>
        public AdditionalSkeleton(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default:
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              case 10:
                visual_ = input.ReadMessage<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.Visual>(global::Sh.Settings.ObjectOnLocationFestivalContent.Types.Visual.DefaultInstance, extensionRegistry);
                break;
              case 18:
                input.ReadString(out attachBone_);
                break;
            }
          }
          input.CheckLastTagZero();
        }

        /// <summary>
        /// The default has a null Visual and a null bone name.
        /// </summary>
        static AdditionalSkeleton() {
          defaultInstance = new global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton(null, null);
          object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton(input, extensionRegistry);
        }

        public static AdditionalSkeleton DefaultInstance {
          get { return defaultInstance; }
        }

        public override AdditionalSkeleton DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        private readonly global::Sh.Settings.ObjectOnLocationFestivalContent.Types.Visual visual_;
        public global::Sh.Settings.ObjectOnLocationFestivalContent.Types.Visual Visual {
          get { return visual_; }
        }

        private readonly string attachBone_;
        public string AttachBone {
          get { return attachBone_; }
        }

        /// <summary>
        /// Writes the Visual only when it is non-null; the bone name is always written.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (visual_ != null) {
            output.WriteMessage(1, visual_);
          }
          output.WriteString(2, attachBone_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int size = 0;
          if (visual_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, visual_);
          }
          size += pb::CodedOutputStream.ComputeStringSize(2, attachBone_);
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Equal when both Visuals are null or equal and the bone names match by value.
        /// </summary>
        public override bool Equals(object obj) {
          AdditionalSkeleton other = obj as AdditionalSkeleton;
          if (other == null) return false;
          if ((visual_ == null && other.visual_ != null) || (visual_ != null && !visual_.Equals(other.visual_))) return false;
          if (attachBone_ != other.attachBone_) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("visual", true, visual_, writer);
          PrintField("attachBone", true, attachBone_, writer);
        }
      }

      /// <summary>
      /// Pairs a MobSkeletonVisual with an ordered, read-only list of AdditionalSkeleton entries.
      /// The list is never null, falling back to a shared empty collection from
      /// ReadOnlyCollectionsCache.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Visual : pb::GeneratedMessageLite<Visual> {
        private static readonly Visual defaultInstance;

        /// <summary>
        /// Sets the shared empty list so even this instance never exposes a null collection.
        /// </summary>
        private Visual() {
					attachments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton>();
                }

        /// <summary>
        /// Wraps _attachments in a ReadOnlyCollection rather than copying it, so later changes to
        /// the caller's list show through. A null list gives the shared empty collection.
        /// </summary>
        public Visual(global::Sh.Settings.MobSkeletonVisual _settings,scg::IList<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton> _attachments) {
          settings_ = _settings;
          attachments_ = _attachments == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton>() : new pbc::ReadOnlyCollection<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton>(_attachments);
        }

        /// <summary>
        /// Tag 10 is field 1 and tag 18 is field 2, both length-delimited.
        /// </summary>
        public Visual(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default:
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              case 10:
                settings_ = input.ReadMessage<global::Sh.Settings.MobSkeletonVisual>(global::Sh.Settings.MobSkeletonVisual.DefaultInstance, extensionRegistry);
                break;
              case 18:
                // The whole collection comes from ReadMessageArray given the current tag, and the
                // result replaces whatever attachments_ held.
                attachments_ = input.ReadMessageArray<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton>(tag, global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton.DefaultInstance, extensionRegistry);
                break;
            }
          }
          // Falls back to the cached empty collection if ReadMessageArray yielded null, so Count
          // and AttachmentsList never see null.
          if (attachments_ == null) {
            attachments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton>();
          }
          input.CheckLastTagZero();
        }

        /// <summary>
        /// The default has null settings and, through the null list argument, an empty attachment
        /// collection.
        /// </summary>
        static Visual() {
          defaultInstance = new global::Sh.Settings.ObjectOnLocationFestivalContent.Types.Visual(null, null);
          object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new global::Sh.Settings.ObjectOnLocationFestivalContent.Types.Visual(input, extensionRegistry);
        }

        public static Visual DefaultInstance {
          get { return defaultInstance; }
        }

        public override Visual DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        private readonly global::Sh.Settings.MobSkeletonVisual settings_;
        public global::Sh.Settings.MobSkeletonVisual Settings {
          get { return settings_; }
        }

		/// <summary>
		/// The initializer runs before every constructor body, so this starts as the shared empty
		/// collection.
		/// </summary>
		private readonly pbc::ReadOnlyCollection<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton> attachments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton>();
        /// <summary>
        /// Only tests Count, which is enough because the collection is never null.
        /// </summary>
        public bool AttachmentsNullOrEmpty {
          get { return attachments_.Count == 0; }
        }
        public pbc::ReadOnlyCollection<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton> AttachmentsList {
          get { return attachments_; }
        }

        /// <summary>
        /// Each element goes out as its own field 2 entry, and an empty list writes nothing.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (settings_ != null) {
            output.WriteMessage(1, settings_);
          }
          if (attachments_ != null && attachments_.Count > 0) {
            output.WriteMessageArray<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton>(2, attachments_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// Counts one tag plus a length prefix per element. For example, two attachments of 5 bytes
        /// each add 2 × (1 tag + 1 length + 5) = 14 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (settings_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, settings_);
          }
          if (attachments_ != null) {
            foreach (global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton element in attachments_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Lists match when they are the same instance, or when they have equal length and pairwise
        /// equal elements in the same order.
        /// </summary>
        public override bool Equals(object obj) {
          Visual other = obj as Visual;
          if (other == null) return false;
          if ((settings_ == null && other.settings_ != null) || (settings_ != null && !settings_.Equals(other.settings_))) return false;
          if (attachments_ != other.attachments_) {
            if (attachments_.Count != other.attachments_.Count) return false;
            for (int i = 0; i < attachments_.Count; i++) {
              if (!attachments_[i].Equals(other.attachments_[i])) return false;
            }
          }
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("settings", true, settings_, writer);
          PrintField<global::Sh.Settings.ObjectOnLocationFestivalContent.Types.AdditionalSkeleton>("attachments", attachments_, writer);
        }
      }

      /// <summary>
      /// Stored on the wire as the numeric value, from OPEN_LOTTERY as 1 up to OPEN_COLLECTIONS as
      /// 4.
      /// </summary>
      public enum ClickActionType {
        OPEN_LOTTERY = 1,
        OPEN_COMMANDER_PATH = 2,
        OPEN_MERCHANT = 3,
        OPEN_COLLECTIONS = 4,
      }

    }
    #endregion

  }
  #endregion
  
}

#endregion Designer generated code
