/*
 * Immutable Protocol Buffers lite messages describe crusade units, spells, opponents and a battle
 * shop. CrusadeOpponent nests a list of CrusadeUnit, and CrusadeBattleShop nests
 * CrusadeMercenaryEntry items. Each type is built in one of two ways: from field values, or by a
 * constructor that reads tags from an ICodedInputStream and switches on the field number and wire
 * type packed into each tag. WriteTo emits fields in field-number order and skips null messages
 * and empty lists. CalcSerializedSize makes the same choices to predict the byte count. Each
 * static constructor builds a shared default instance and touches Crusade.Descriptor.
 */
using System.Collections.ObjectModel;
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadeUnit : Google.ProtocolBuffers.GeneratedMessageLite<CrusadeUnit> {
    /// <summary>
    /// Shared instance with id 0, no unit, no abilities and mercenary false, built once by the
    /// static constructor and returned by DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly CrusadeUnit defaultInstance;
    
    private readonly int id_;
    
    /// <summary>
    /// Nested message for field 2. Null means absent, and then both WriteTo and the size count
    /// leave it out.
    /// </summary>
    private readonly Sh.ServerInteraction.BattleUnit unit_;
    
    /// <summary>
    /// Read-only list for repeated field 3. Constructors substitute the shared empty collection
    /// from ReadOnlyCollectionsCache for null, and Equals reads its Count without a null check.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.AbilityEntry> abilities_;
    
    private readonly bool mercenary_;
    
    /// <summary>
    /// Leaves id at 0, unit null and mercenary false, but gives abilities the cached empty
    /// collection so the list is not null.
    /// </summary>
    private CrusadeUnit() {
      this.abilities_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.AbilityEntry>();
    }

    public CrusadeUnit(int _id, Sh.ServerInteraction.BattleUnit _unit, bool _mercenary, global::System.Collections.Generic.IList<Sh.Settings.AbilityEntry> _abilities) {
      this.id_ = _id;
      this.unit_ = _unit;
      // A null list maps to the shared empty collection. Otherwise ReadOnlyCollection wraps the
      // caller's list without copying it, so later edits to that list show through this message.
      this.abilities_ = _abilities == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.AbilityEntry>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.AbilityEntry>(_abilities);
      this.mercenary_ = _mercenary;
    }

    /// <summary>
    /// Each tag is (field &lt;&lt; 3) | wireType: 8 is field 1 varint, 18 is field 2
    /// length-delimited, 26 is field 3 length-delimited and 32 is field 4 varint. Fields may arrive
    /// in any order, and a tag seen twice overwrites the value read before.
    /// </summary>
    public CrusadeUnit(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            // No field can have number 0, so tag 0 ends parsing with an
            // InvalidProtocolBufferException.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadInt32(out id_);
            break;
          case 18:
            unit_ = input.ReadMessage<Sh.ServerInteraction.BattleUnit>(Sh.ServerInteraction.BattleUnit.DefaultInstance, extensionRegistry);
            break;
          case 26:
            abilities_ = input.ReadMessageArray<Sh.Settings.AbilityEntry>(tag, Sh.Settings.AbilityEntry.DefaultInstance, extensionRegistry);
            break;
          case 32:
            input.ReadBool(out mercenary_);
            break;
          default:
            // An end-group tag means this message sat inside a group, so the constructor returns
            // at once.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // A tag this switch does not list is handed to ParseUnknownField instead of failing
            // the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      // When no tag 26 arrived, the list gets the shared empty collection, so callers get an empty
      // list instead of null.
      if (abilities_ == null) {
        abilities_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.AbilityEntry>();
      }
      input.CheckLastTagZero();
    }

    static CrusadeUnit() {
      // Zero, null and false values; going through the public constructor turns the null list into
      // the cached empty collection.
      defaultInstance = new CrusadeUnit(0, null, false, null);
      // Reads Crusade.Descriptor only to touch the Crusade type; the comparison result is
      // discarded.
      object.ReferenceEquals(Crusade.Descriptor, null);
    }

    /// <summary>
    /// Builds a new instance from the stream by way of the parsing constructor; the fields of the
    /// instance it is called on play no part.
    /// </summary>
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new CrusadeUnit(input, extensionRegistry);
    }
    public static CrusadeUnit DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CrusadeUnit DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public int Id {
      get { return id_; }
    }
    
    public Sh.ServerInteraction.BattleUnit Unit {
      get { return unit_; }
    }
    
    /// <summary>
    /// True for a null or empty list, so callers need no separate null check on AbilitiesList.
    /// </summary>
    public bool AbilitiesNullOrEmpty {
      get { return (abilities_ == null || abilities_.Count == 0); }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.AbilityEntry> AbilitiesList {
      get { return abilities_; }
    }
    
    public bool Mercenary {
      get { return mercenary_; }
    }
    
    /// <summary>
    /// Id and mercenary are written even when they hold 0 or false. The unit is written only when
    /// it is non-null, and abilities only when the list has items.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (unit_ != null) {
        output.WriteMessage(2, unit_);
      }
      if (abilities_ != null && abilities_.Count > 0) {
        output.WriteMessageArray<Sh.Settings.AbilityEntry>(3, abilities_);
      }
      output.WriteBool(4, mercenary_);
    }
    
    /// <summary>
    /// Recomputed on every read; no result is cached.
    /// </summary>
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Follows WriteTo's choices. Example: id 5 costs 1 tag byte plus 1 varint byte, 2 in all, and
    /// mercenary false costs 2, so with no unit and no abilities the total is 4. Each ability adds
    /// ComputeMessageSize for field 3, which covers its tag, length prefix and body. An empty list
    /// adds nothing, matching WriteTo skipping it.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (unit_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, unit_);
      }
      if (abilities_ != null) {
        foreach (Sh.Settings.AbilityEntry element in abilities_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      size += pb::CodedOutputStream.ComputeBoolSize(4, mercenary_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares field by field. Abilities must match in count and in order, element by element. For
    /// unit, two nulls match and a null against a non-null does not, while a non-null unit defers
    /// to BattleUnit.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      CrusadeUnit other = obj as CrusadeUnit;
      if (other == null)
        return false;
      if (id_ != other.id_)
        return false;
      if (unit_ == null && other.unit_ != null || unit_ != null && !unit_.Equals(other.unit_))
        return false;
      if (abilities_.Count != other.abilities_.Count)
        return false;
      for (int __i = 0; __i != abilities_.Count; ++__i)
        if (!abilities_[__i].Equals(other.abilities_[__i])) return false;
      if (mercenary_ != other.mercenary_)
        return false;
      return true;
    }

    /// <summary>
    /// Prints fields in number order. Unit passes true as its flag even when null, whereas clanInfo
    /// and hero in CrusadeOpponent pass their null checks.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("unit", true, unit_, writer);
      PrintField<Sh.Settings.AbilityEntry>("abilities", abilities_, writer);
      PrintField("mercenary", true, mercenary_, writer);
    }
  }

  /// <summary>
  /// A flat record of five scalar fields with no nested messages. Every field is written on each
  /// WriteTo, so its size depends only on the varint width of the four ints.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadeSpell : Google.ProtocolBuffers.GeneratedMessageLite<CrusadeSpell> {
    private static readonly CrusadeSpell defaultInstance;
    
    private readonly int index_;
    
    private readonly int spellId_;
    
    private readonly int grade_;
    
    private readonly int count_;
    
    private readonly bool isPurchased_;
    
    /// <summary>
    /// Leaves all five fields at zero or false, the same values as the default instance.
    /// </summary>
    private CrusadeSpell() { }

    public CrusadeSpell(int _index, int _spellId, int _grade, int _count, bool _isPurchased) {
      this.index_ = _index;
      this.spellId_ = _spellId;
      this.grade_ = _grade;
      this.count_ = _count;
      this.isPurchased_ = _isPurchased;
    }

    /// <summary>
    /// Tags 8, 16, 24, 32 and 40 are fields 1 to 5 in varint wire type. For example, 24 = 3
    /// &lt;&lt; 3 is grade. A repeated tag overwrites the earlier value.
    /// </summary>
    public CrusadeSpell(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadInt32(out index_);
            break;
          case 16:
            input.ReadInt32(out spellId_);
            break;
          case 24:
            input.ReadInt32(out grade_);
            break;
          case 32:
            input.ReadInt32(out count_);
            break;
          case 40:
            input.ReadBool(out isPurchased_);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unlisted field numbers go through ParseUnknownField, so a message carrying extra
            // fields still parses.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      input.CheckLastTagZero();
    }

    static CrusadeSpell() {
      defaultInstance = new CrusadeSpell(0, 0, 0, 0, false);
      object.ReferenceEquals(Crusade.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new CrusadeSpell(input, extensionRegistry);
    }
    public static CrusadeSpell DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CrusadeSpell DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public int Index {
      get { return index_; }
    }
    
    public int SpellId {
      get { return spellId_; }
    }
    
    public int Grade {
      get { return grade_; }
    }
    
    public int Count {
      get { return count_; }
    }
    
    public bool IsPurchased {
      get { return isPurchased_; }
    }
    
    /// <summary>
    /// All five fields are written unconditionally, zero and false included.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, index_);
      output.WriteInt32(2, spellId_);
      output.WriteInt32(3, grade_);
      output.WriteInt32(4, count_);
      output.WriteBool(5, isPurchased_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Each int field costs one tag byte plus its varint width, and the bool costs two bytes.
    /// Example: index 2 and grade 1 take 2 bytes each, spellId 300 needs a 2-byte varint so it
    /// takes 3, count 0 takes 2 and the bool takes 2, for a total of 11. A negative int field takes
    /// 11 bytes, because a negative int32 varint is 10 bytes wide.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, index_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, spellId_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, grade_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, count_);
      size += pb::CodedOutputStream.ComputeBoolSize(5, isPurchased_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Equal only when all five fields match. The as cast makes null and objects of other types
    /// compare unequal.
    /// </summary>
    public override bool Equals(object obj) {
      CrusadeSpell other = obj as CrusadeSpell;
      if (other == null)
        return false;
      if (index_ != other.index_)
        return false;
      if (spellId_ != other.spellId_)
        return false;
      if (grade_ != other.grade_)
        return false;
      if (count_ != other.count_)
        return false;
      if (isPurchased_ != other.isPurchased_)
        return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("index", true, index_, writer);
      PrintField("spellId", true, spellId_, writer);
      PrintField("grade", true, grade_, writer);
      PrintField("count", true, count_, writer);
      PrintField("isPurchased", true, isPurchased_, writer);
    }
  }

  /// <summary>
  /// An opponent entry nesting a CrusadeUnit list as field 2, plus optional ClanInfo and HeroView
  /// messages whose presence HasClanInfo and HasHero report.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadeOpponent : Google.ProtocolBuffers.GeneratedMessageLite<CrusadeOpponent> {
    private static readonly CrusadeOpponent defaultInstance;
    
    private readonly int index_;
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.CrusadeUnit> units_;
    
    /// <summary>
    /// String for field 3; the default instance leaves it null.
    /// </summary>
    private readonly string name_;
    
    private readonly Sh.ServerInteraction.ClanInfo clanInfo_;
    
    private readonly int level_;
    
    private readonly Sh.ServerInteraction.HeroView hero_;
    
    private CrusadeOpponent() {
      this.units_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.ServerInteraction.CrusadeUnit>();
    }

    /// <summary>
    /// Parameter order differs from field order: name and level come before units here, while field
    /// numbers run index, units, name, clanInfo, level, hero.
    /// </summary>
    public CrusadeOpponent(int _index, string _name, int _level, global::System.Collections.Generic.IList<Sh.ServerInteraction.CrusadeUnit> _units, Sh.ServerInteraction.ClanInfo _clanInfo, Sh.ServerInteraction.HeroView _hero) {
      this.index_ = _index;
      this.units_ = _units == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.ServerInteraction.CrusadeUnit>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.CrusadeUnit>(_units);
      this.name_ = _name;
      this.clanInfo_ = _clanInfo;
      this.level_ = _level;
      this.hero_ = _hero;
    }

    /// <summary>
    /// Tags: 8 index, 18 units, 26 name, 34 clanInfo, 40 level, 50 hero. For example, 50 = (6
    /// &lt;&lt; 3) | 2 is length-delimited field 6.
    /// </summary>
    public CrusadeOpponent(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadInt32(out index_);
            break;
          case 18:
            units_ = input.ReadMessageArray<Sh.ServerInteraction.CrusadeUnit>(tag, Sh.ServerInteraction.CrusadeUnit.DefaultInstance, extensionRegistry);
            break;
          case 26:
            input.ReadString(out name_);
            break;
          case 34:
            clanInfo_ = input.ReadMessage<Sh.ServerInteraction.ClanInfo>(Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
            break;
          case 40:
            input.ReadInt32(out level_);
            break;
          case 50:
            hero_ = input.ReadMessage<Sh.ServerInteraction.HeroView>(Sh.ServerInteraction.HeroView.DefaultInstance, extensionRegistry);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      // Missing units become the cached empty collection, as in CrusadeUnit.
      if (units_ == null) {
        units_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.ServerInteraction.CrusadeUnit>();
      }
      input.CheckLastTagZero();
    }

    static CrusadeOpponent() {
      defaultInstance = new CrusadeOpponent(0, null, 0, null, null, null);
      object.ReferenceEquals(Crusade.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new CrusadeOpponent(input, extensionRegistry);
    }
    public static CrusadeOpponent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CrusadeOpponent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public int Index {
      get { return index_; }
    }
    
    public bool UnitsNullOrEmpty {
      get { return (units_ == null || units_.Count == 0); }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.CrusadeUnit> UnitsList {
      get { return units_; }
    }
    
    public string Name {
      get { return name_; }
    }
    
    /// <summary>
    /// Presence is judged by reference: a null clanInfo_ counts as absent.
    /// </summary>
    public bool HasClanInfo {
      get { return clanInfo_ != null; }
    }
    public Sh.ServerInteraction.ClanInfo ClanInfo {
      get { return clanInfo_; }
    }
    
    public int Level {
      get { return level_; }
    }
    
    public bool HasHero {
      get { return hero_ != null; }
    }
    public Sh.ServerInteraction.HeroView Hero {
      get { return hero_; }
    }
    
    /// <summary>
    /// Index, name and level are always written. Units are written only when the list is non-empty,
    /// and clanInfo and hero only when they are non-null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, index_);
      if (units_ != null && units_.Count > 0) {
        output.WriteMessageArray<Sh.ServerInteraction.CrusadeUnit>(2, units_);
      }
      output.WriteString(3, name_);
      if (clanInfo_ != null) {
        output.WriteMessage(4, clanInfo_);
      }
      output.WriteInt32(5, level_);
      if (hero_ != null) {
        output.WriteMessage(6, hero_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Example: index 0 takes 2 bytes. Name "abc" takes 1 tag byte, 1 length byte and 3 data bytes,
    /// 5 in all. Level 10 takes 2. With no units, clan or hero the total is 9.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, index_);
      if (units_ != null) {
        foreach (Sh.ServerInteraction.CrusadeUnit element in units_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      size += pb::CodedOutputStream.ComputeStringSize(3, name_);
      if (clanInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, clanInfo_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(5, level_);
      if (hero_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, hero_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Name uses string !=, an ordinal value comparison under which two nulls are equal. Units must
    /// match in count and in order.
    /// </summary>
    public override bool Equals(object obj) {
      CrusadeOpponent other = obj as CrusadeOpponent;
      if (other == null)
        return false;
      if (index_ != other.index_)
        return false;
      if (units_.Count != other.units_.Count)
        return false;
      for (int __i = 0; __i != units_.Count; ++__i)
        if (!units_[__i].Equals(other.units_[__i])) return false;
      if (name_ != other.name_)
        return false;
      if (clanInfo_ == null && other.clanInfo_ != null || clanInfo_ != null && !clanInfo_.Equals(other.clanInfo_))
        return false;
      if (level_ != other.level_)
        return false;
      if (hero_ == null && other.hero_ != null || hero_ != null && !hero_.Equals(other.hero_))
        return false;
      return true;
    }

    /// <summary>
    /// ClanInfo and hero pass their null checks as the flag; the other fields pass true.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("index", true, index_, writer);
      PrintField<Sh.ServerInteraction.CrusadeUnit>("units", units_, writer);
      PrintField("name", true, name_, writer);
      PrintField("clanInfo", clanInfo_ != null, clanInfo_, writer);
      PrintField("level", true, level_, writer);
      PrintField("hero", hero_ != null, hero_, writer);
    }
  }

  /// <summary>
  /// Two repeated fields: int32 ids as field 1 and CrusadeMercenaryEntry items as field 2. There is
  /// no private parameterless constructor; the default instance comes from the public one given two
  /// nulls.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadeBattleShop : Google.ProtocolBuffers.GeneratedMessageLite<CrusadeBattleShop> {
    private static readonly CrusadeBattleShop defaultInstance;
    /// <summary>
    /// Constructors put the cached empty collection here in place of null.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<int> boughtSpellGoodIds_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.CrusadeMercenaryEntry> mercenaries_;
    public CrusadeBattleShop(global::System.Collections.Generic.IList<int> _boughtSpellGoodIds, global::System.Collections.Generic.IList<Sh.ServerInteraction.CrusadeMercenaryEntry> _mercenaries) {
      this.boughtSpellGoodIds_ = _boughtSpellGoodIds == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<int>(_boughtSpellGoodIds);
      this.mercenaries_ = _mercenaries == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.ServerInteraction.CrusadeMercenaryEntry>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.CrusadeMercenaryEntry>(_mercenaries);
    }

    /// <summary>
    /// Field 1 can arrive as tag 8, one varint per element, or as tag 10, a length-delimited block.
    /// Both cases go to ReadInt32Array, which is given the tag that was read.
    /// </summary>
    public CrusadeBattleShop(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
          case 10:
            boughtSpellGoodIds_ = input.ReadInt32Array(tag);
            break;
          case 18:
            mercenaries_ = input.ReadMessageArray<Sh.ServerInteraction.CrusadeMercenaryEntry>(tag, Sh.ServerInteraction.CrusadeMercenaryEntry.DefaultInstance, extensionRegistry);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      // Both lists fall back to the cached empty collection when their tags never appeared.
      if (boughtSpellGoodIds_ == null) {
        boughtSpellGoodIds_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
      }
      if (mercenaries_ == null) {
        mercenaries_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.ServerInteraction.CrusadeMercenaryEntry>();
      }
      input.CheckLastTagZero();
    }

    static CrusadeBattleShop() {
      defaultInstance = new CrusadeBattleShop(null, null);
      object.ReferenceEquals(Crusade.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new CrusadeBattleShop(input, extensionRegistry);
    }
    public static CrusadeBattleShop DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CrusadeBattleShop DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public bool BoughtSpellGoodIdsNullOrEmpty {
      get { return (boughtSpellGoodIds_ == null || boughtSpellGoodIds_.Count == 0); }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<int> BoughtSpellGoodIdsList {
      get { return boughtSpellGoodIds_; }
    }
    
    public bool MercenariesNullOrEmpty {
      get { return (mercenaries_ == null || mercenaries_.Count == 0); }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.CrusadeMercenaryEntry> MercenariesList {
      get { return mercenaries_; }
    }
    
    /// <summary>
    /// Each list is written only when it has items, so an empty shop writes zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (boughtSpellGoodIds_ != null && boughtSpellGoodIds_.Count > 0) {
        output.WriteInt32Array(1, boughtSpellGoodIds_);
      }
      if (mercenaries_ != null && mercenaries_.Count > 0) {
        output.WriteMessageArray<Sh.ServerInteraction.CrusadeMercenaryEntry>(2, mercenaries_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// The id block adds each id's varint width plus one tag byte per id, because tag 8 fits in one
    /// byte. Example: ids {5, 200} give 1 + 2 data bytes plus 2 tag bytes, 5 in all. Each mercenary
    /// then adds its full field-2 message size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in BoughtSpellGoodIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * boughtSpellGoodIds_.Count;
      }
      if (mercenaries_ != null) {
        foreach (Sh.ServerInteraction.CrusadeMercenaryEntry element in mercenaries_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Ids are compared by value and in order; mercenaries go through CrusadeMercenaryEntry.Equals
    /// in order. The same items in another order count as different.
    /// </summary>
    public override bool Equals(object obj) {
      CrusadeBattleShop other = obj as CrusadeBattleShop;
      if (other == null)
        return false;
      if (boughtSpellGoodIds_.Count != other.boughtSpellGoodIds_.Count)
        return false;
      for (int __i = 0; __i != boughtSpellGoodIds_.Count; ++__i)
        if (boughtSpellGoodIds_[__i] != other.boughtSpellGoodIds_[__i]) return false;
      if (mercenaries_.Count != other.mercenaries_.Count)
        return false;
      for (int __i = 0; __i != mercenaries_.Count; ++__i)
        if (!mercenaries_[__i].Equals(other.mercenaries_[__i])) return false;
      return true;
    }

    /// <summary>
    /// Prints both repeated fields by name, ids first.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<int>("boughtSpellGoodIds", boughtSpellGoodIds_, writer);
      PrintField<Sh.ServerInteraction.CrusadeMercenaryEntry>("mercenaries", mercenaries_, writer);
    }
  }
  #endregion
  
}
