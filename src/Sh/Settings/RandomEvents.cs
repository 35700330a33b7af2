/*
 * Defines immutable protocol-buffer lite messages: a list of random room events, where each event
 * has an id, a type, an optional boss visual, a fight duration, several asset and sound names and
 * a list of room sounds. Both message types are built either from constructor arguments or by
 * reading a coded input stream one tag at a time. Each writes itself back with WriteTo, and its
 * size comes from CalcSerializedSize. Repeated fields are exposed as read-only collections and
 * fall back to the collection from ReadOnlyCollectionsCache when absent, so the Count-based
 * properties and Equals read them without null checks.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
#region Designer generated code
namespace Sh.Settings
{
    #region Message
    /// <summary>
    /// Top-level message whose only field is the repeated room-event list, field number 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class RandomEvents : pb::GeneratedMessageLite<RandomEvents> {
      /// <summary>
      /// Passing a null list makes the shared default instance hold the cached collection rather
      /// than null.
      /// </summary>
      private static readonly RandomEvents defaultInstance = new RandomEvents((scg::IList<global::Sh.Settings.RandomEvents.Types.RandomRoomEvent>) null);
      private sco::ReadOnlyCollection<global::Sh.Settings.RandomEvents.Types.RandomRoomEvent> roomEvents_;
      /// <summary>
      /// The given list is wrapped in a ReadOnlyCollection, not copied, so later edits to the
      /// caller's list show through this message.
      /// </summary>
      public RandomEvents(scg::IList<global::Sh.Settings.RandomEvents.Types.RandomRoomEvent> _roomEvents) {
        roomEvents_ = _roomEvents == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RandomEvents.Types.RandomRoomEvent>() : new sco::ReadOnlyCollection<global::Sh.Settings.RandomEvents.Types.RandomRoomEvent>(_roomEvents);
      }
      
      /// <summary>
      /// Parsing constructor: it reads tags until the stream reports no more, or until an end-group
      /// tag ends this message inside an enclosing group.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2000:Dispose objects before losing scope", Justification="Builders are special.")]
      public RandomEvents(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          // A zero tag is never a valid field key, so it stops parsing with an exception instead
          // of being read as a field.
          if(tag == 0) {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          switch(tag) {
            default: {
              // An end-group tag marks the end of this message when it is nested as a group, so
              // parsing returns at that point.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              // Tags this version does not know are handed to ParseUnknownField, so newer data
              // with extra fields can still be read.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // 10 is field 1 with wire type 2 (1 << 3 | 2), the length-delimited form used for each
            // embedded RandomRoomEvent. The call's result replaces roomEvents_.
            case 10: {
              roomEvents_ = input.ReadMessageArray<global::Sh.Settings.RandomEvents.Types.RandomRoomEvent>(tag, global::Sh.Settings.RandomEvents.Types.RandomRoomEvent.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        // When the stream carried no field 1, the list is set to the cached collection so later
        // Count calls do not meet null.
        if (roomEvents_ == null) {
          roomEvents_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RandomEvents.Types.RandomRoomEvent>();
        }
        input.CheckLastTagZero();
      }
      
      /// <summary>
      /// Reads the Descriptor property of Proto.RandomEvents so that type's static initialization
      /// runs before this message is used; the comparison result is thrown away.
      /// </summary>
      static RandomEvents() {
        object.ReferenceEquals(global::Sh.Settings.Proto.RandomEvents.Descriptor, null);
      }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new RandomEvents(input, extensionRegistry);
      }
      
      public static RandomEvents DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override RandomEvents DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      /// <summary>
      /// Despite the name, this reads Count directly and relies on the constructors having replaced
      /// a null list.
      /// </summary>
      public bool RoomEventsNullOrEmpty {
        get { return roomEvents_.Count == 0; }
      }
      public sco::ReadOnlyCollection<global::Sh.Settings.RandomEvents.Types.RandomRoomEvent> RoomEventsList {
        get { return roomEvents_; }
      }
      
      /// <summary>
      /// An empty list writes nothing, so an empty message serializes to zero bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        if (roomEvents_ != null && roomEvents_.Count > 0) {
          output.WriteMessageArray(1, roomEvents_);
        }
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      
      /// <summary>
      /// Each element is sized with ComputeMessageSize for field 1, which counts that element's
      /// tag, length prefix and body, matching one WriteMessageArray entry per element.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        if (roomEvents_ != null) {
          foreach (global::Sh.Settings.RandomEvents.Types.RandomRoomEvent element in roomEvents_) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
        return size;
      }
      
      /// <summary>
      /// Every instance hashes to 0, which stays consistent with Equals because equal messages
      /// always share that hash.
      /// </summary>
      public override int GetHashCode() {
        int hash = 0;
        return hash;
      }
      
      /// <summary>
      /// Two lists are equal when they are the same object or have the same count and
      /// pairwise-equal elements in the same order; a reordered list compares unequal.
      /// </summary>
      public override bool Equals(object obj) {
        RandomEvents other = obj as RandomEvents;
        if (other == null) return false;
        if (roomEvents_ != other.roomEvents_) {
          if (roomEvents_.Count != other.roomEvents_.Count) return false;
          for (int ix = 0; ix < roomEvents_.Count; ix++) {
            if (!roomEvents_[ix].Equals(other.roomEvents_[ix])) return false;
          }
        }
        return true;
      }
      
      /// <summary>
      /// Prints the list under the name roomEvents through the base-class PrintField.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("roomEvents", roomEvents_, writer);
      }

      #region Nested types
      /// <summary>
      /// Holds the nested element message and its enum.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        #region Messages
        /// <summary>
        /// Event room message element
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class RandomRoomEvent : pb::GeneratedMessageLite<RandomRoomEvent> {
          /// <summary>
          /// Default element: id 0, type FIRE, no boss, duration 0, all strings null and, through
          /// the public constructor, the cached empty sound list.
          /// </summary>
          private static readonly RandomRoomEvent defaultInstance = new RandomRoomEvent(0, global::Sh.Settings.RandomEvents.Types.RandomRoomEventType.FIRE, null, 0, null, null, null, null, null, null, null, null);
          private int id_;
          /// <summary>
          /// FIRE is the zero enum value, so it is also what an event parsed without field 2 keeps.
          /// </summary>
          private global::Sh.Settings.RandomEvents.Types.RandomRoomEventType type_ = global::Sh.Settings.RandomEvents.Types.RandomRoomEventType.FIRE;
          private global::Sh.Settings.MobSkeletonVisual boss_;
          private int fightDuration_;
          private string effect_;
          private string heroBattleAnimation_;
          private string heroAttackObject_;
          private string startSound_;
          private string finishSound_;
          private string bossClickSound_;
        
          private string bossIcon_;

          /// <summary>
          /// Repeated field 26. Every constructor leaves it non-null, and Equals and
          /// RoomSoundsNullOrEmpty depend on that.
          /// </summary>
          private sco::ReadOnlyCollection<string> roomSounds_;
          private RandomRoomEvent() {
            roomSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
          }
          /// <summary>
          /// The argument order differs from the wire order: _bossIcon is the sixth argument but is
          /// serialized as field 25, after bossClickSound. Callers must pass arguments by position
          /// with care.
          /// </summary>
          public RandomRoomEvent(int _id, global::Sh.Settings.RandomEvents.Types.RandomRoomEventType _type, global::Sh.Settings.MobSkeletonVisual _boss, int _fightDuration, string _effect, string _bossIcon, string _heroBattleAnimation, string _heroAttackObject, string _startSound, string _finishSound, string _bossClickSound, scg::IList<string> _roomSounds) {
            id_ = _id;
            type_ = _type;
            boss_ = _boss;
            fightDuration_ = _fightDuration;
            effect_ = _effect;
            heroBattleAnimation_ = _heroBattleAnimation;
            heroAttackObject_ = _heroAttackObject;
            startSound_ = _startSound;
            finishSound_ = _finishSound;
            bossClickSound_ = _bossClickSound;
            bossIcon_ = _bossIcon;
            roomSounds_ = _roomSounds == null ? pb::ReadOnlyCollectionsCache.Get<string>() : new sco::ReadOnlyCollection<string>(_roomSounds);
          }
          
          /// <summary>
          /// Parsing constructor: it uses the same loop as the outer message, and fields missing
          /// from the stream keep their field-initializer values.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2000:Dispose objects before losing scope", Justification="Builders are special.")]
          public RandomRoomEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
              if(tag == 0) {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              switch(tag) {
                default: {
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    input.CheckLastTagZero();
                    return;
                  }
                  ParseUnknownField(input, extensionRegistry, tag);
                  break;
                }
                // Key values are field number times 8 plus the wire type. For example, 8 is field
                // 1 varint and 16 is field 2 varint.
                case 8: {
                  input.ReadInt32(out id_);
                  break;
                }
                case 16: {
                  // type_ is passed by ref, so the enum reader receives the current value, FIRE
                  // unless set earlier.
                  input.ReadEnum(ref type_);
                  break;
                }
                // 138 = 17 * 8 + 2, so the boss visual is a length-delimited embedded message
                // parsed against MobSkeletonVisual's default instance.
                case 138: {
                  boss_ = input.ReadMessage<global::Sh.Settings.MobSkeletonVisual>(global::Sh.Settings.MobSkeletonVisual.DefaultInstance, extensionRegistry);
                  break;
                }
                // 144 = 18 * 8 + 0, the varint fight duration. The string fields that follow use
                // wire type 2 with keys 154 to 202 for fields 19 to 25.
                case 144: {
                  input.ReadInt32(out fightDuration_);
                  break;
                }
                case 154: {
                  input.ReadString(out effect_);
                  break;
                }
                case 162: {
                  input.ReadString(out heroBattleAnimation_);
                  break;
                }
                case 170: {
                  input.ReadString(out heroAttackObject_);
                  break;
                }
                case 178: {
                  input.ReadString(out startSound_);
                  break;
                }
                case 186: {
                  input.ReadString(out finishSound_);
                  break;
                }
                case 194: {
                  input.ReadString(out bossClickSound_);
                  break;
                }
                case 202: {
                  input.ReadString(out bossIcon_);
                  break;
                }
                // 210 = 26 * 8 + 2, the key each room-sound string carries on the wire.
                case 210: {
                  roomSounds_ = input.ReadStringArray(tag);
                  break;
                }
              }
            }
            
            // Without any field 26 in the stream, the sound list falls back to the cached
            // collection instead of staying null.
            if (roomSounds_ == null) {
              roomSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
            }
            input.CheckLastTagZero();
          }
          
          /// <summary>
          /// Forces the Proto.RandomEvents descriptor type to initialize, the same way the outer
          /// message's static constructor does.
          /// </summary>
          static RandomRoomEvent() {
            object.ReferenceEquals(global::Sh.Settings.Proto.RandomEvents.Descriptor, null);
          }
          
          public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new RandomRoomEvent(input, extensionRegistry);
          }
          
          public static RandomRoomEvent DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override RandomRoomEvent DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          public int Id {
            get { return id_; }
          }
          
          public global::Sh.Settings.RandomEvents.Types.RandomRoomEventType Type {
            get { return type_; }
          }
          
          public global::Sh.Settings.MobSkeletonVisual Boss {
            get { return boss_; }
          }

          public int FightDuration {
            get { return fightDuration_; }
          }
          
          public string Effect {
            get { return effect_; }
          }
          
          public string HeroBattleAnimation {
            get { return heroBattleAnimation_; }
          }
          
          public string HeroAttackObject {
            get { return heroAttackObject_; }
          }
          
          public string StartSound {
            get { return startSound_; }
          }
          
          public string FinishSound {
            get { return finishSound_; }
          }
        
          public string BossClickSound {
            get { return bossClickSound_; }
          }
          public string BossIcon {
            get { return bossIcon_; }
          }
          
          public bool RoomSoundsNullOrEmpty {
            get { return roomSounds_.Count == 0; }
          }
          public sco::ReadOnlyCollection<string> RoomSoundsList {
            get { return roomSounds_; }
          }
          
          /// <summary>
          /// Writes fields in ascending field-number order, the same order CalcSerializedSize sums
          /// them.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            // The id, the type, the fight duration and every string field are written whatever
            // their value. Only the boss and the sound list are skipped when absent or empty.
            output.WriteInt32(1, id_);
            output.WriteEnum(2, (int) type_, type_);
            if (boss_ != null) {
              output.WriteMessage(17, boss_);
            }
            output.WriteInt32(18, fightDuration_);
            output.WriteString(19, effect_);
            output.WriteString(20, heroBattleAnimation_);
            output.WriteString(21, heroAttackObject_);
            output.WriteString(22, startSound_);
            output.WriteString(23, finishSound_);
            output.WriteString(24, bossClickSound_);
            output.WriteString(25, bossIcon_);

            if (roomSounds_ != null && roomSounds_.Count > 0) {
              output.WriteStringArray(26, roomSounds_);
            }
          }
          
          public override int SerializedSize {
            get { return CalcSerializedSize(); }
          }
          
          /// <summary>
          /// The sum must match exactly what WriteTo emits. Fields 1 and 2 have one-byte keys (8
          /// and 16), while fields 17 to 26 have keys above 127 that take two varint bytes.
          /// </summary>
          private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
            size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Type);
            // Mirrors the null check in WriteTo, so an absent boss adds no bytes.
            if (boss_ != null) {
              size += pb::CodedOutputStream.ComputeMessageSize(17, boss_);
            }
            size += pb::CodedOutputStream.ComputeInt32Size(18, fightDuration_);
            size += pb::CodedOutputStream.ComputeStringSize(19, effect_);
            size += pb::CodedOutputStream.ComputeStringSize(20, heroBattleAnimation_);
            size += pb::CodedOutputStream.ComputeStringSize(21, heroAttackObject_);
            size += pb::CodedOutputStream.ComputeStringSize(22, startSound_);
            size += pb::CodedOutputStream.ComputeStringSize(23, finishSound_);
            size += pb::CodedOutputStream.ComputeStringSize(24, bossClickSound_);
            size += pb::CodedOutputStream.ComputeStringSize(25, bossIcon_);

            {
              // Each string's size without its tag is its UTF-8 length plus the varint length
              // prefix. For sounds "a", "bb" and "" that gives 2 + 3 + 1 = 6.
              int dataSize = 0;
              foreach (string element in RoomSoundsList) {
                dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
              }
              size += dataSize;
              // Each element repeats the two-byte key 210. For the three sounds above, that adds
              // 6, for a total of 12.
              size += 2 * roomSounds_.Count;
            }
            return size;
          }
          
          /// <summary>
          /// A constant 0 for every event, so hash-based collections fall back on Equals to tell
          /// events apart.
          /// </summary>
          public override int GetHashCode() {
            int hash = 0;
            return hash;
          }
          
          /// <summary>
          /// Compares every field, stopping at the first difference.
          /// </summary>
          public override bool Equals(object obj) {
            RandomRoomEvent other = obj as RandomRoomEvent;
            if (other == null) return false;
            if (id_ != other.id_) return false;
            if (type_ != other.type_) return false;
            // When either boss is null, the two are equal only if both are null. Otherwise
            // MobSkeletonVisual.Equals decides.
            if (boss_ == null || other.boss_ == null) {
              if (boss_ != other.boss_) return false;
            } else if (!boss_.Equals(other.boss_)) return false;
            if (fightDuration_ != other.fightDuration_) return false;
            // Two null strings count as equal, a null against a non-null string is unequal, and
            // otherwise string.Equals compares ordinally. Each of the seven string fields below
            // follows this pattern.
            if (effect_ != null || other.effect_ != null) {
              if (effect_ == null || other.effect_ == null) return false;
              if (!effect_.Equals(other.effect_)) return false;
            }
            if (heroBattleAnimation_ != null || other.heroBattleAnimation_ != null) {
              if (heroBattleAnimation_ == null || other.heroBattleAnimation_ == null) return false;
              if (!heroBattleAnimation_.Equals(other.heroBattleAnimation_)) return false;
            }
            if (heroAttackObject_ != null || other.heroAttackObject_ != null) {
              if (heroAttackObject_ == null || other.heroAttackObject_ == null) return false;
              if (!heroAttackObject_.Equals(other.heroAttackObject_)) return false;
            }
            if (startSound_ != null || other.startSound_ != null) {
              if (startSound_ == null || other.startSound_ == null) return false;
              if (!startSound_.Equals(other.startSound_)) return false;
            }
            if (finishSound_ != null || other.finishSound_ != null) {
              if (finishSound_ == null || other.finishSound_ == null) return false;
              if (!finishSound_.Equals(other.finishSound_)) return false;
            }
            if (bossClickSound_ != null || other.bossClickSound_ != null) {
              if (bossClickSound_ == null || other.bossClickSound_ == null) return false;
              if (!bossClickSound_.Equals(other.bossClickSound_)) return false;
            }
            if (bossIcon_ != null || other.bossIcon_ != null) {
              if (bossIcon_ == null || other.bossIcon_ == null) return false;
              if (!bossIcon_.Equals(other.bossIcon_)) return false;
            }
            // The sound lists match when they are the same object or have equal counts and equal
            // strings at each index; order matters.
            if (roomSounds_ != other.roomSounds_) {
              if (roomSounds_.Count != other.roomSounds_.Count) return false;
              for (int ix = 0; ix < roomSounds_.Count; ix++) {
                if (roomSounds_[ix] != other.roomSounds_[ix]) return false;
              }
            }
            return true;
          }
          
          /// <summary>
          /// Every scalar field is passed to PrintField with the same flag value of true, whatever
          /// its value, and the repeated sounds use the list overload.
          /// </summary>
          public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("id", true, id_, writer);
            PrintField("type", true, type_, writer);
            PrintField("boss", true, boss_, writer);
            PrintField("fightDuration", true, fightDuration_, writer);
            PrintField("effect", true, effect_, writer);
            PrintField("heroBattleAnimation", true, heroBattleAnimation_, writer);
            PrintField("heroAttackObject", true, heroAttackObject_, writer);
            PrintField("startSound", true, startSound_, writer);
            PrintField("finishSound", true, finishSound_, writer);
            PrintField("bossClickSound", true, bossClickSound_, writer);
            PrintField("bossIcon", true, bossIcon_, writer);
            PrintField("roomSounds", roomSounds_, writer);
          }
        }
        #endregion

        #region Enums
        /// <summary>
        /// The numeric values are what travel on the wire as field 2, so renumbering a member
        /// changes how stored data decodes.
        /// </summary>
        public enum RandomRoomEventType {
          FIRE = 0,
          RATS = 1,
          GHOSTS = 2,
        }

        #endregion
      }
      #endregion
      
    }
    #endregion
    
}
#endregion Designer generated code
