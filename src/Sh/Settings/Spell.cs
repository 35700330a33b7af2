// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// A spell that a spell factory produces; its grades hold prices and times.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Spell : pb::GeneratedMessageLite<Spell> {
    /// <summary>
    /// Shared empty message with every number zero, both flags false, no name or icon, and a null
    /// grade list. The constructor turns that null list into the cached empty collection, so
    /// HasIcon is false and GradesCount is 0 on it.
    /// </summary>
    private static readonly Spell defaultInstance = new Spell(0, null, null, 0, 0, 0, 0, false, false, null);

    private readonly int id_;
    private readonly string name_;
    /// <summary>
    /// Set from a non-null icon in the value constructor or from reading field 3 in the parser.
    /// Only the icon has a presence flag; for the ints and bools below, zero or false cannot be
    /// told apart from an absent field.
    /// </summary>
    private readonly bool hasIcon;
    private readonly string icon_;
    private readonly int abilityId_;
    private readonly int factoryRoomId_;
    private readonly int factoryRoomGrade_;
    private readonly int upgradeRoomId_;
    private readonly bool consumeStorageSpace_;
    private readonly bool isGrouped_;
    /// <summary>
    /// Wrapped in a read-only collection so callers cannot add or remove grades through GradesList.
    /// The value constructor and the parser's normal exit both leave it non-null, and GradesCount,
    /// WriteTo and Equals read Count on it directly.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Spell.Types.Grade> grades_;

    private Spell() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public Spell(int _id, string _name, string _icon, int _abilityId, int _factoryRoomId, int _factoryRoomGrade, int _upgradeRoomId, bool _consumeStorageSpace, bool _isGrouped, scg::IList<global::Sh.Settings.Spell.Types.Grade> _grades = null) {
      id_ = _id;
      name_ = _name;
      icon_ = _icon;
      // Any non-null icon, whatever its content, marks the field as present.
      hasIcon = _icon != null;
      abilityId_ = _abilityId;
      factoryRoomId_ = _factoryRoomId;
      factoryRoomGrade_ = _factoryRoomGrade;
      upgradeRoomId_ = _upgradeRoomId;
      consumeStorageSpace_ = _consumeStorageSpace;
      isGrouped_ = _isGrouped;
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes the
      // caller makes through its own reference still show through. A null argument shares one
      // cached empty collection instead.
      grades_ = _grades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Spell.Types.Grade>() : new sco::ReadOnlyCollection<global::Sh.Settings.Spell.Types.Grade>(_grades);
    }

    /// <summary>
    /// Each tag is the field number shifted left three bits, joined with the wire type. For
    /// example, 8 is (1 &lt;&lt; 3) | 0, field 1 as a varint, and 18 is (2 &lt;&lt; 3) | 2, field 2
    /// length-delimited. Fields never seen keep their defaults of 0, false or null.
    /// </summary>
    public Spell(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false once the input is exhausted, which ends the loop.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Zero is never a valid tag, so it aborts with an exception instead of being treated
            // as a field.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was read as a group inside an outer message.
            // Parsing stops here and the caller continues with the rest of the stream.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Field numbers this type does not know are passed to ParseUnknownField, so input
            // carrying extra fields still parses.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            input.ReadString(out name_);
            break;
          }
          case 26: {
            input.ReadString(out icon_);
            // Only this case marks the icon as present; a stream without field 3 leaves HasIcon
            // false.
            hasIcon = true;
            break;
          }
          case 32: {
            input.ReadInt32(out abilityId_);
            break;
          }
          case 40: {
            input.ReadInt32(out factoryRoomId_);
            break;
          }
          case 48: {
            input.ReadInt32(out factoryRoomGrade_);
            break;
          }
          case 56: {
            input.ReadInt32(out upgradeRoomId_);
            break;
          }
          case 64: {
            input.ReadBool(out consumeStorageSpace_);
            break;
          }
          case 72: {
            input.ReadBool(out isGrouped_);
            break;
          }
          case 82: {
            // 82 is (10 << 3) | 2, field 10 length-delimited. The returned collection replaces
            // grades_, so what the last such call returns is what the message keeps.
            grades_ = input.ReadMessageArray<global::Sh.Settings.Spell.Types.Grade>(tag, global::Sh.Settings.Spell.Types.Grade.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // With no field 10 in the input, the shared empty collection takes the place of null, the
      // same rule the value constructor applies.
      if (grades_ == null) {
        grades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Spell.Types.Grade>();
      }
      // Runs after the stream is exhausted, so both the normal exit and the end-group exit perform
      // the same check on the last tag.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Lets the library build a Spell from the DefaultInstance prototype, for example when reading
    /// nested or repeated messages, by delegating to the parsing constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Spell(input, extensionRegistry);
    }

    public static Spell DefaultInstance {
      get { return defaultInstance; }
    }

    public override Spell DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int IdFieldNumber = 1;
    public int Id {
      get { return id_; }
    }

    public const int NameFieldNumber = 2;
    public string Name {
      get { return name_; }
    }

    public const int IconFieldNumber = 3;
    public bool HasIcon {
      get { return hasIcon; }
    }
    public string Icon {
      get { return icon_; }
    }

    public const int AbilityIdFieldNumber = 4;
    public int AbilityId {
      get { return abilityId_; }
    }

    public const int FactoryRoomIdFieldNumber = 5;
    public int FactoryRoomId {
      get { return factoryRoomId_; }
    }

    public const int FactoryRoomGradeFieldNumber = 6;
    public int FactoryRoomGrade {
      get { return factoryRoomGrade_; }
    }

    public const int UpgradeRoomIdFieldNumber = 7;
    public int UpgradeRoomId {
      get { return upgradeRoomId_; }
    }

    public const int ConsumeStorageSpaceFieldNumber = 8;
    public bool ConsumeStorageSpace {
      get { return consumeStorageSpace_; }
    }

    public const int IsGroupedFieldNumber = 9;
    public bool IsGrouped {
      get { return isGrouped_; }
    }

    public const int GradesFieldNumber = 10;
    /// <summary>
    /// Grades appear in wire order when parsed, or in the caller's list order when built by value.
    /// GetGrade searches this order.
    /// </summary>
    public sco::ReadOnlyCollection<global::Sh.Settings.Spell.Types.Grade> GradesList {
      get { return grades_; }
    }
    public int GradesCount {
      get { return grades_.Count; }
    }
    /// <summary>
    /// Despite its name, this is true exactly when the count is zero, because grades_ is kept
    /// non-null.
    /// </summary>
    public bool GradesNullOrEmpty {
      get { return grades_.Count == 0; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The id is written even when zero. Likewise fields 4 to 9 are always written, so the output
      // always carries them.
      output.WriteInt32(1, id_);
      // A null name or icon is left out entirely, which a reader sees as an absent field and
      // HasIcon reports as false.
      if (name_ != null) {
        output.WriteString(2, name_);
      }
      if (icon_ != null) {
        output.WriteString(3, icon_);
      }
      output.WriteInt32(4, abilityId_);
      output.WriteInt32(5, factoryRoomId_);
      output.WriteInt32(6, factoryRoomGrade_);
      output.WriteInt32(7, upgradeRoomId_);
      output.WriteBool(8, consumeStorageSpace_);
      output.WriteBool(9, isGrouped_);
      // An empty grade list writes nothing for field 10, so the parser falls back to the shared
      // empty collection.
      if (grades_.Count > 0) {
        output.WriteMessageArray(10, grades_);
      }
    }

    /// <summary>
    /// Adds up each field's tag and value size. Grades are counted one element at a time because
    /// each repeated message element carries its own tag and length prefix on the wire.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
        size += pb::CodedOutputStream.ComputeStringSize(2, name_);
        size += pb::CodedOutputStream.ComputeStringSize(3, icon_);
        size += pb::CodedOutputStream.ComputeInt32Size(4, abilityId_);
        size += pb::CodedOutputStream.ComputeInt32Size(5, factoryRoomId_);
        size += pb::CodedOutputStream.ComputeInt32Size(6, factoryRoomGrade_);
        size += pb::CodedOutputStream.ComputeInt32Size(7, upgradeRoomId_);
        size += pb::CodedOutputStream.ComputeBoolSize(8, consumeStorageSpace_);
        size += pb::CodedOutputStream.ComputeBoolSize(9, isGrouped_);
        foreach (global::Sh.Settings.Spell.Types.Grade element in grades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(10, element);
        }
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares the fields in declaration order and stops at the first difference. Grades are
    /// compared by position, so the same grades in a different order are unequal, and each pair
    /// uses Grade.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      Spell other = obj as Spell;
      if (other == null) return false;
      if (!object.Equals(id_, other.id_)) return false;
      if (!object.Equals(name_, other.name_)) return false;
      // object.Equals treats two null icons as equal. HasIcon is not compared on its own; in the
      // value constructor it follows directly from the icon being non-null.
      if (!object.Equals(icon_, other.icon_)) return false;
      if (!object.Equals(abilityId_, other.abilityId_)) return false;
      if (!object.Equals(factoryRoomId_, other.factoryRoomId_)) return false;
      if (!object.Equals(factoryRoomGrade_, other.factoryRoomGrade_)) return false;
      if (!object.Equals(upgradeRoomId_, other.upgradeRoomId_)) return false;
      if (!object.Equals(consumeStorageSpace_, other.consumeStorageSpace_)) return false;
      if (!object.Equals(isGrouped_, other.isGrouped_)) return false;
      if (grades_.Count != other.grades_.Count) return false;
      for (int i = 0; i < grades_.Count; i++) {
        if (!object.Equals(grades_[i], other.grades_[i])) return false;
      }
      return true;
    }

    /// <summary>
    /// Passes true for every scalar field, so each is printed even when it holds its default.
    /// Grades use the repeated-field overload.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("name", true, name_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("abilityId", true, abilityId_, writer);
      PrintField("factoryRoomId", true, factoryRoomId_, writer);
      PrintField("factoryRoomGrade", true, factoryRoomGrade_, writer);
      PrintField("upgradeRoomId", true, upgradeRoomId_, writer);
      PrintField("consumeStorageSpace", true, consumeStorageSpace_, writer);
      PrintField("isGrouped", true, isGrouped_, writer);
      PrintField("grades", grades_, writer);
    }

  /// <summary>
  /// Static holder for the message types nested under Spell; here only Grade.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Types {
    /// <summary>
    /// One grade of a spell.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Grade : pb::GeneratedMessageLite<Grade> {
      /// <summary>
      /// Empty grade: all numbers zero and both prices null, so WriteTo omits fields 2 and 3 for
      /// it.
      /// </summary>
      private static readonly Grade defaultInstance = new Grade(0, null, null, 0, 0, 0, 0);

      private readonly int grade_;
      /// <summary>
      /// Stays null when the value constructor got null or the parser met no field 2. WriteTo skips
      /// it then, and Equals treats two nulls as equal.
      /// </summary>
      private readonly global::Sh.Settings.Resources buyPrice_;
      private readonly global::Sh.Settings.Resources upgradePrice_;
      private readonly int buildTime_;
      private readonly int productionTime_;
      private readonly int upgradeTime_;
      private readonly int upgradeRoomGrade_;

      private Grade() { }

      /// <summary>
      /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
      /// </summary>
      public Grade(int _grade, global::Sh.Settings.Resources _buyPrice, global::Sh.Settings.Resources _upgradePrice, int _buildTime, int _productionTime, int _upgradeTime, int _upgradeRoomGrade) {
        grade_ = _grade;
        buyPrice_ = _buyPrice;
        upgradePrice_ = _upgradePrice;
        buildTime_ = _buildTime;
        productionTime_ = _productionTime;
        upgradeTime_ = _upgradeTime;
        upgradeRoomGrade_ = _upgradeRoomGrade;
      }

      /// <summary>
      /// Uses the same tag scheme as the Spell parser. Tags 18 and 26 are fields 2 and 3,
      /// length-delimited, read as nested Resources messages with Resources.DefaultInstance as the
      /// prototype.
      /// </summary>
      public Grade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              input.ReadInt32(out grade_);
              break;
            }
            case 18: {
              // If field 2 appears more than once, the last message read replaces earlier ones.
              buyPrice_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              upgradePrice_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
              break;
            }
            case 32: {
              input.ReadInt32(out buildTime_);
              break;
            }
            case 40: {
              input.ReadInt32(out productionTime_);
              break;
            }
            case 48: {
              input.ReadInt32(out upgradeTime_);
              break;
            }
            case 56: {
              input.ReadInt32(out upgradeRoomGrade_);
              break;
            }
          }
        }
        input.CheckLastTagZero();
      }

      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new Grade(input, extensionRegistry);
      }

      public static Grade DefaultInstance {
        get { return defaultInstance; }
      }

      public override Grade DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      public const int GradeFieldNumber = 1;
      /// <summary>
      /// Named with a trailing underscore because C# forbids a member from sharing its enclosing
      /// type's name.
      /// </summary>
      public int Grade_ {
        get { return grade_; }
      }

      public const int BuyPriceFieldNumber = 2;
      public global::Sh.Settings.Resources BuyPrice {
        get { return buyPrice_; }
      }

      public const int UpgradePriceFieldNumber = 3;
      public global::Sh.Settings.Resources UpgradePrice {
        get { return upgradePrice_; }
      }

      public const int BuildTimeFieldNumber = 4;
      public int BuildTime {
        get { return buildTime_; }
      }

      public const int ProductionTimeFieldNumber = 5;
      public int ProductionTime {
        get { return productionTime_; }
      }

      public const int UpgradeTimeFieldNumber = 6;
      public int UpgradeTime {
        get { return upgradeTime_; }
      }

      public const int UpgradeRoomGradeFieldNumber = 7;
      public int UpgradeRoomGrade {
        get { return upgradeRoomGrade_; }
      }

      /// <summary>
      /// Plain fields are written even at their defaults; optional ones only when present; null
      /// strings and messages are absent.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // The grade number and the four times are always written, even when zero.
        output.WriteInt32(1, grade_);
        if (buyPrice_ != null) {
          output.WriteMessage(2, buyPrice_);
        }
        if (upgradePrice_ != null) {
          output.WriteMessage(3, upgradePrice_);
        }
        output.WriteInt32(4, buildTime_);
        output.WriteInt32(5, productionTime_);
        output.WriteInt32(6, upgradeTime_);
        output.WriteInt32(7, upgradeRoomGrade_);
      }

      /// <summary>
      /// Adds up the tag and value size of each field in the same numbering WriteTo uses.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, grade_);
          size += pb::CodedOutputStream.ComputeMessageSize(2, buyPrice_);
          size += pb::CodedOutputStream.ComputeMessageSize(3, upgradePrice_);
          size += pb::CodedOutputStream.ComputeInt32Size(4, buildTime_);
          size += pb::CodedOutputStream.ComputeInt32Size(5, productionTime_);
          size += pb::CodedOutputStream.ComputeInt32Size(6, upgradeTime_);
          size += pb::CodedOutputStream.ComputeInt32Size(7, upgradeRoomGrade_);
          return size;
        }
      }

      public override int GetHashCode() {
        return 0;
      }

      /// <summary>
      /// Prices are compared with object.Equals, so a null price equals only another null price.
      /// Two present prices are compared through Resources' own Equals.
      /// </summary>
      public override bool Equals(object obj) {
        Grade other = obj as Grade;
        if (other == null) return false;
        if (!object.Equals(grade_, other.grade_)) return false;
        if (!object.Equals(buyPrice_, other.buyPrice_)) return false;
        if (!object.Equals(upgradePrice_, other.upgradePrice_)) return false;
        if (!object.Equals(buildTime_, other.buildTime_)) return false;
        if (!object.Equals(productionTime_, other.productionTime_)) return false;
        if (!object.Equals(upgradeTime_, other.upgradeTime_)) return false;
        if (!object.Equals(upgradeRoomGrade_, other.upgradeRoomGrade_)) return false;
        return true;
      }

      /// <summary>
      /// Every field is printed with the flag set to true, including null prices.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("grade", true, grade_, writer);
        PrintField("buyPrice", true, buyPrice_, writer);
        PrintField("upgradePrice", true, upgradePrice_, writer);
        PrintField("buildTime", true, buildTime_, writer);
        PrintField("productionTime", true, productionTime_, writer);
        PrintField("upgradeTime", true, upgradeTime_, writer);
        PrintField("upgradeRoomGrade", true, upgradeRoomGrade_, writer);
      }
    }
  }

  /// <summary>
  /// The entry of the given grade number, or null when the spell has none.
  /// </summary>
  public global::Sh.Settings.Spell.Types.Grade GetGrade(int grade) {
    // Linear scan in list order that returns the first entry with a matching number, so with
    // duplicates the later entries are never returned. With grades numbered 1, 2 and 3,
    // GetGrade(2) returns the second after two comparisons. GetGrade(5) checks all three and
    // returns null, and an empty list returns null at once.
    foreach (global::Sh.Settings.Spell.Types.Grade element in grades_) {
      if (element.Grade_ == grade) return element;
    }
    return null;
  }

  /// <summary>
  /// Runs the same scan as GetGrade, so calling HasGrade and then GetGrade walks the list twice; a
  /// single GetGrade with a null check gives both answers.
  /// </summary>
  public bool HasGrade(int grade) {
    return GetGrade(grade) != null;
  }
  }
}
