/*
 * Defines immutable protocol-buffer lite messages for settings data. Three effect payloads attach
 * to ConstellationEffect under extension field numbers 100, 101 and 102, and a Relic payload,
 * which carries a nested CardsByLevel list, attaches to ConstellationItem under field 100. Each
 * type can be built directly from values or parsed from a coded input stream, where a tag loop
 * fills readonly fields and passes unrecognised tags to ParseUnknownField. WriteTo and the size
 * calculation use the same field numbers as parsing, and Equals compares field by field. Every
 * static constructor reads Proto.Hero.Descriptor, so that class is initialised before these types
 * are used.
 */
using Google.ProtocolBuffers;
using Sh.Settings;
using Sh.Settings.Proto;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Text;
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BattleResourceBonusEffect : GeneratedMessageLite<BattleResourceBonusEffect> {
    /// <summary>
    /// Private parameterless constructor; the fields keep their initialisers: type GLORY, bonus 0
    /// and description null.
    /// </summary>
    BattleResourceBonusEffect() {}
    
    /// <summary>
    /// Shared default value (GLORY, 0, null description), returned by DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly BattleResourceBonusEffect defaultInstance = new BattleResourceBonusEffect(Types.Type.GLORY, 0F, null);
    public static BattleResourceBonusEffect DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BattleResourceBonusEffect DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number on ConstellationEffect; the other two effect types in this file use
    /// 101 and 102.
    /// </summary>
    public const int ExtFieldNumber = 100;
    public static GeneratedExtensionLite<global::Sh.Settings.ConstellationEffect, global::Sh.Settings.BattleResourceBonusEffect> Ext;
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Values start at 1, and the field initialiser picks GLORY, so a message with no tag 8 reads
      /// back as GLORY.
      /// </summary>
      public enum Type {
        GLORY = 1,
        SOUL = 2,
        TOURNEY_BADGE = 3,
      }
      
    }
    #endregion
    
    #region Static constructor
    // --- Generated code. Do not modify. ---
    static BattleResourceBonusEffect() {
      // The comparison result is discarded; reading Hero.Descriptor only forces that class's
      // static initialisation to run before this type is used.
      object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
    }
    #endregion
    
    private readonly Types.Type type_ = Types.Type.GLORY;
    private readonly float bonus_;
    private readonly string description_;
    
    public BattleResourceBonusEffect(Types.Type _type, float _bonus, string _description) {
      type_ = _type;
      bonus_ = _bonus;
      description_ = _description;
    }
    /// <summary>
    /// Reads tags until ReadTag reports none left. A tag is (field number &lt;&lt; 3) | wire type:
    /// 8 is field 1 as a varint, 21 is field 2 as fixed32 (2&lt;&lt;3|5), and 26 is field 3 as
    /// length-delimited (3&lt;&lt;3|2). A field that appears twice keeps the later value. Tag 0
    /// throws, an end-group tag stops parsing early, and every other tag goes to ParseUnknownField.
    /// </summary>
    public BattleResourceBonusEffect(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              // An end-group tag ends this message where it was embedded as a group, so any field
              // not yet read keeps its default.
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
          case 21: {
            // Wire type 5 carries the float as four little-endian bytes.
            input.ReadFloat(out bonus_);
            break;
          }
          case 26: {
            input.ReadString(out description_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    
    /// <summary>
    /// Parses a new instance from the stream; the fields of the instance it is called on are not
    /// used, so calling it on DefaultInstance works.
    /// </summary>
    public override IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleResourceBonusEffect(input, extensionRegistry);
    }
    
    public Types.Type Type {
      get { return type_; }
    }
    
    public float Bonus {
      get { return bonus_; }
    }
    
    public string Description {
      get { return description_; }
    }
    
    /// <summary>
    /// Writes all three fields in field order, including default values, under the same numbers the
    /// parsing constructor reads. The size returned by CalcSerializedSize is discarded.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) type_, type_);
      output.WriteFloat(2, bonus_);
      output.WriteString(3, description_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums tag plus payload size for every field, recomputed on each call. Example: GLORY costs 1
    /// tag byte plus 1 varint byte = 2, and the float costs 1 + 4 = 5.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized_ = 0;
      serialized_ += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      serialized_ += pb::CodedOutputStream.ComputeFloatSize(2, bonus_);
      serialized_ += pb::CodedOutputStream.ComputeStringSize(3, description_);
      return serialized_;
    }
    
    /// <summary>
    /// Returns the same value for every instance, so equal instances always share a hash code.
    /// </summary>
    public override int GetHashCode() { return 0; }
    
    /// <summary>
    /// The as cast rejects null and other types. The description check uses string value
    /// comparison, not reference comparison.
    /// </summary>
    public override bool Equals(object obj) {
      BattleResourceBonusEffect other = obj as BattleResourceBonusEffect;
      if (other == null) {
        return false;
      }
      if (type_ != other.type_) {
        return false;
      }
      if (bonus_ != other.bonus_) {
        return false;
      }
      if (description_ != other.description_) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Passes true as the presence flag for each field, so all three are printed even when they
    /// hold defaults.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("bonus", true, bonus_, writer);
      PrintField("description", true, description_, writer);
    }
    
  }
  
}

namespace Sh.Settings
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BattleModifierEffect : GeneratedMessageLite<BattleModifierEffect> {
    /// <summary>
    /// Private parameterless constructor; the modifier stays 0.
    /// </summary>
    BattleModifierEffect() {}
    
    /// <summary>
    /// Default instance with a modifier of 0.
    /// </summary>
    private static readonly BattleModifierEffect defaultInstance = new BattleModifierEffect(0);
    public static BattleModifierEffect DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BattleModifierEffect DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number 101 on ConstellationEffect.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static GeneratedExtensionLite<global::Sh.Settings.ConstellationEffect, global::Sh.Settings.BattleModifierEffect> Ext;
    #region Static constructor
    // --- Generated code. Do not modify. ---
    static BattleModifierEffect() {
      // Result discarded; forces Proto.Hero's static initialisation.
      object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
    }
    #endregion
    
    private readonly int modifier_;
    
    public BattleModifierEffect(int _modifier) {
      modifier_ = _modifier;
    }
    /// <summary>
    /// Only tag 8 (field 1, varint) is read. Tag 0 throws, an end-group tag returns early, and
    /// other tags are skipped through ParseUnknownField.
    /// </summary>
    public BattleModifierEffect(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out modifier_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    
    public override IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleModifierEffect(input, extensionRegistry);
    }
    
    public int Modifier {
      get { return modifier_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The modifier is written even when it is 0.
      CalcSerializedSize();
      output.WriteInt32(1, modifier_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Varint sizing: a modifier of 5 gives 1 tag byte + 1 = 2 bytes. A negative int32 is
    /// sign-extended to ten payload bytes, which gives 11.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized_ = 0;
      serialized_ += pb::CodedOutputStream.ComputeInt32Size(1, modifier_);
      return serialized_;
    }
    
    public override int GetHashCode() { return 0; }
    
    /// <summary>
    /// Equal only when the other object is a BattleModifierEffect with the same modifier.
    /// </summary>
    public override bool Equals(object obj) {
      BattleModifierEffect other = obj as BattleModifierEffect;
      if (other == null) {
        return false;
      }
      if (modifier_ != other.modifier_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("modifier", true, modifier_, writer);
    }
    
  }
  
}

namespace Sh.Settings
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ObjectAbilityEffect : GeneratedMessageLite<ObjectAbilityEffect> {
    /// <summary>
    /// Default instance with both nested messages absent (null).
    /// </summary>
    private static readonly ObjectAbilityEffect defaultInstance = new ObjectAbilityEffect(null, null);
    public static ObjectAbilityEffect DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Both arguments may be null; null means absent for the Has properties, for writing and for
    /// Equals.
    /// </summary>
    public ObjectAbilityEffect(global::Sh.Settings.AbilityRef _abilityRandom, global::Sh.Settings.ObjectAbilityUsage _specialRules) {
        abilityRandom_ = _abilityRandom;
        specialRules_ = _specialRules;
    }

    public override ObjectAbilityEffect DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number 102 on ConstellationEffect.
    /// </summary>
    public const int ExtFieldNumber = 102;
    public static GeneratedExtensionLite<global::Sh.Settings.ConstellationEffect, global::Sh.Settings.ObjectAbilityEffect> Ext;
    #region Static constructor
    // --- Generated code. Do not modify. ---
    static ObjectAbilityEffect() {
      // Result discarded; forces Proto.Hero's static initialisation.
      object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
    }
    #endregion
    
    private readonly global::Sh.Settings.AbilityRef abilityRandom_;
    private readonly global::Sh.Settings.ObjectAbilityUsage specialRules_;
    /// <summary>
    /// Field 1 has no case, so a tag 8 goes to ParseUnknownField. Tag 18 (2&lt;&lt;3|2) and tag 26
    /// (3&lt;&lt;3|2) are length-delimited nested messages, each read with its type's
    /// DefaultInstance as the prototype.
    /// </summary>
    public ObjectAbilityEffect(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 18: {
            abilityRandom_ = input.ReadMessage(global::Sh.Settings.AbilityRef.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            specialRules_ = input.ReadMessage(global::Sh.Settings.ObjectAbilityUsage.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    
    public override IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ObjectAbilityEffect(input, extensionRegistry);
    }
    
    /// <summary>
    /// Presence is tracked only by nullness; there is no separate has-bit.
    /// </summary>
    public bool HasAbilityRandom {
      get { return abilityRandom_ != null; }
    }

    public global::Sh.Settings.AbilityRef AbilityRandom {
      get { return abilityRandom_; }
    }
    
    public bool HasSpecialRules {
      get { return specialRules_ != null; }
    }

    public global::Sh.Settings.ObjectAbilityUsage SpecialRules {
      get { return specialRules_; }
    }
    
    /// <summary>
    /// Unlike the scalar fields in this file, null nested messages are left out of the output
    /// entirely.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (abilityRandom_ != null) {
        output.WriteMessage(2, abilityRandom_);
      }
      if (specialRules_ != null) {
        output.WriteMessage(3, specialRules_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Uses the same null checks as WriteTo, so the computed size matches the bytes written.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized_ = 0;
      if (abilityRandom_ != null) {
        serialized_ += pb::CodedOutputStream.ComputeMessageSize(2, abilityRandom_);
      }
      if (specialRules_ != null) {
        serialized_ += pb::CodedOutputStream.ComputeMessageSize(3, specialRules_);
      }
      return serialized_;
    }
    
    public override int GetHashCode() { return 0; }
    
    /// <summary>
    /// Treats two nulls as equal and a null against a non-null as unequal. Otherwise it uses the
    /// nested type's Equals.
    /// </summary>
    public override bool Equals(object obj) {
      ObjectAbilityEffect other = obj as ObjectAbilityEffect;
      if (other == null) {
        return false;
      }
      if (abilityRandom_ == null) {
        if (other.abilityRandom_ != null) {
          return false;
        }
      } else if (!abilityRandom_.Equals(other.abilityRandom_)) {
        return false;
      }
      if (specialRules_ == null) {
        if (other.specialRules_ != null) {
          return false;
        }
      } else if (!specialRules_.Equals(other.specialRules_)) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Passes the real presence flags instead of true.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("abilityRandom", HasAbilityRandom, abilityRandom_, writer);
      PrintField("specialRules", HasSpecialRules, specialRules_, writer);
    }
    
  }
  
}

namespace Sh.Settings
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Relic : GeneratedMessageLite<Relic> {
    /// <summary>
    /// Private parameterless constructor; the field initialisers give DEFAULT, a null reward, the
    /// cached empty card list and a null description.
    /// </summary>
    Relic() {}
    
    /// <summary>
    /// Default instance with slot DEFAULT, no destruction reward, no required cards and a null
    /// description.
    /// </summary>
    private static readonly Relic defaultInstance = new Relic(global::Sh.Settings.Hero.Types.SlotType.DEFAULT, null, null, null);
    public static Relic DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Relic DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Same number as BattleResourceBonusEffect's extension, but this one extends
    /// ConstellationItem, a different message.
    /// </summary>
    public const int ExtFieldNumber = 100;
    public static GeneratedExtensionLite<global::Sh.Settings.ConstellationItem, global::Sh.Settings.Relic> Ext;
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class CardsByLevel : GeneratedMessageLite<CardsByLevel> {
        CardsByLevel() {}
        
        /// <summary>
        /// Default pair with level 0 and count 0.
        /// </summary>
        private static readonly CardsByLevel defaultInstance = new CardsByLevel(0, 0);
        public static CardsByLevel DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CardsByLevel DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        #region Static constructor
        // --- Generated code. Do not modify. ---
        static CardsByLevel() {
          // Result discarded; forces Proto.Hero's static initialisation.
          object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
        }
        #endregion
        
        private readonly int level_;
        private readonly int cardsCount_;
        
        public CardsByLevel(int _level, int _cardsCount) {
          level_ = _level;
          cardsCount_ = _cardsCount;
        }
        /// <summary>
        /// Tag 8 is field 1 as a varint and tag 16 is field 2 as a varint (2&lt;&lt;3|0); other
        /// tags follow the same rules as the outer messages.
        /// </summary>
        public CardsByLevel(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 16: {
                input.ReadInt32(out cardsCount_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        
        public override IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CardsByLevel(input, extensionRegistry);
        }
        
        public int Level {
          get { return level_; }
        }
        
        public int CardsCount {
          get { return cardsCount_; }
        }
        
        /// <summary>
        /// Both ints are written unconditionally, including zeros.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, level_);
          output.WriteInt32(2, cardsCount_);
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// Example: level 3 and count 10 cost 1+1 and 1+1, so 4 bytes in total.
        /// </summary>
        private int CalcSerializedSize() {
          int serialized_ = 0;
          serialized_ += pb::CodedOutputStream.ComputeInt32Size(1, level_);
          serialized_ += pb::CodedOutputStream.ComputeInt32Size(2, cardsCount_);
          return serialized_;
        }
        
        public override int GetHashCode() { return 0; }
        
        /// <summary>
        /// Equal when both level and count match.
        /// </summary>
        public override bool Equals(object obj) {
          CardsByLevel other = obj as CardsByLevel;
          if (other == null) {
            return false;
          }
          if (level_ != other.level_) {
            return false;
          }
          if (cardsCount_ != other.cardsCount_) {
            return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("level", true, level_, writer);
          PrintField("cardsCount", true, cardsCount_, writer);
        }
        
      }
      
    }
    #endregion
    
    #region Static constructor
    // --- Generated code. Do not modify. ---
    static Relic() {
      // Result discarded; forces Proto.Hero's static initialisation.
      object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
    }
    #endregion

    private readonly global::Sh.Settings.Hero.Types.SlotType slotType_ = global::Sh.Settings.Hero.Types.SlotType.DEFAULT;
    private readonly global::Sh.Settings.Resources destructionReward_;
    /// <summary>
    /// Starts from the cached empty collection, so the field is non-null before any card is parsed.
    /// </summary>
    private readonly ReadOnlyCollection<global::Sh.Settings.Relic.Types.CardsByLevel> requiredCards_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.Relic.Types.CardsByLevel>();
    private readonly string usageDescription_;
    
    /// <summary>
    /// A null list becomes the cached empty collection. A non-null list is wrapped, not copied, so
    /// later changes to it show through RequiredCardsList.
    /// </summary>
    public Relic(global::Sh.Settings.Hero.Types.SlotType _slotType, global::Sh.Settings.Resources _destructionReward, IList<global::Sh.Settings.Relic.Types.CardsByLevel> _requiredCards, string _usageDescription) {
      slotType_ = _slotType;
      destructionReward_ = _destructionReward;
      requiredCards_ = _requiredCards == null ? ReadOnlyCollectionsCache.Get<global::Sh.Settings.Relic.Types.CardsByLevel>() : new ReadOnlyCollection<global::Sh.Settings.Relic.Types.CardsByLevel>(_requiredCards);
      usageDescription_ = _usageDescription;
    }
    /// <summary>
    /// Tag 8 is the slot enum (field 1). Tag 18 is the reward message (field 2). Tag 26 is a
    /// repeated CardsByLevel element (field 3), and the reader is given the tag and the prototype.
    /// Tag 34 (4&lt;&lt;3|2) is the usage description string (field 4).
    /// </summary>
    public Relic(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadEnum(ref slotType_);
            break;
          }
          case 18: {
            destructionReward_ = input.ReadMessage(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            requiredCards_ = input.ReadMessageArray(tag, global::Sh.Settings.Relic.Types.CardsByLevel.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            input.ReadString(out usageDescription_);
            break;
          }
        }
      }
      
      // Replaces a null collection with the empty cached one after the loop ends normally, so
      // RequiredCardsList is non-null.
      if (requiredCards_ == null) {
        requiredCards_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.Relic.Types.CardsByLevel>();
      }
      
      input.CheckLastTagZero();
    }
    
    
    public override IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Relic(input, extensionRegistry);
    }
    
    public global::Sh.Settings.Hero.Types.SlotType SlotType {
      get { return slotType_; }
    }

    public global::Sh.Settings.Resources DestructionReward {
      get { return destructionReward_; }
    }

    /// <summary>
    /// Checks only Count, which relies on requiredCards_ being non-null as set by the constructors.
    /// </summary>
    public bool RequiredCardsNullOrEmpty {
      get { return requiredCards_.Count == 0; }
    }

    public ReadOnlyCollection<global::Sh.Settings.Relic.Types.CardsByLevel> RequiredCardsList {
      get { return requiredCards_; }
    }
    
    public string UsageDescription {
      get { return usageDescription_; }
    }
    
    /// <summary>
    /// The slot enum and the description are always written. The reward is written only when
    /// non-null, and cards only when the list has elements, so an empty list produces no field 3
    /// bytes and parses back as the empty cached collection.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) slotType_, slotType_);
      if (destructionReward_ != null) {
        output.WriteMessage(2, destructionReward_);
      }
      if (requiredCards_ != null) {
        if (requiredCards_.Count > 0) {
          output.WriteMessageArray(3, requiredCards_);
        }
      }
      output.WriteString(4, usageDescription_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Each card adds its own tag, length prefix and body. An empty list adds 0, which matches
    /// WriteTo skipping it.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized_ = 0;
      serialized_ += pb::CodedOutputStream.ComputeEnumSize(1, (int) SlotType);
      if (destructionReward_ != null) {
        serialized_ += pb::CodedOutputStream.ComputeMessageSize(2, destructionReward_);
      }
      if (requiredCards_ != null) {
        foreach (Types.CardsByLevel element in requiredCards_) {
          serialized_ += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      serialized_ += pb::CodedOutputStream.ComputeStringSize(4, usageDescription_);
      return serialized_;
    }
    
    public override int GetHashCode() { return 0; }
    
    /// <summary>
    /// When both card lists are the same instance, the element loop is skipped. Otherwise the
    /// counts must match and the elements are compared pairwise in order, so [a, b] and [b, a] are
    /// unequal.
    /// </summary>
    public override bool Equals(object obj) {
      Relic other = obj as Relic;
      if (other == null) {
        return false;
      }
      if (slotType_ != other.slotType_) {
        return false;
      }
      if (destructionReward_ == null) {
        if (other.destructionReward_ != null) {
          return false;
        }
      } else if (!destructionReward_.Equals(other.destructionReward_)) {
        return false;
      }
      if (this.requiredCards_ != other.requiredCards_) {
        if (this.requiredCards_.Count != other.requiredCards_.Count) {
          return false;
        }
        for (int f = 0; f < this.requiredCards_.Count; f++) {
          if (!this.requiredCards_[f].Equals(other.requiredCards_[f])) {
            return false;
          }
        }
      }
      if (usageDescription_ != other.usageDescription_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("slotType", true, slotType_, writer);
      PrintField("destructionReward", true, destructionReward_, writer);
      // The card list uses the collection overload of PrintField, which takes no presence flag.
      PrintField("requiredCards", requiredCards_, writer);
      PrintField("usageDescription", true, usageDescription_, writer);
    }
  }
}
