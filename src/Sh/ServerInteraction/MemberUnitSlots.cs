/*
 * Defines six immutable protocol buffer messages for co-op play: five plain messages and one
 * extendable one. Each can be built from field values or decoded from an ICodedInputStream, and
 * each can write itself back, report its encoded size, compare itself and print itself. The fields
 * are readonly, so all decoding happens inside the stream constructor, and Create forwards to that
 * constructor so the library can decode a type starting from its DefaultInstance. WriteTo and
 * SerializedSize both go through the private CalcSerializedSize, and the two must agree field by
 * field. Repeated fields are kept as ReadOnlyCollection, and the cached empty collection from
 * ReadOnlyCollectionsCache is used when no elements are given.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
using Sh.Settings;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Holds a game id, a slot count, a hero-slot flag and a list of int unit ids as fields 1 to 4;
  /// none of the four fields can be reassigned once a constructor has returned.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MemberUnitSlots : pb::GeneratedMessageLite<MemberUnitSlots> {
    private readonly int gameId_;
    private readonly int unitSlotsCount_;
    private readonly bool hasHeroSlot_;
    private readonly sco::ReadOnlyCollection<int> unitIds_;

    /// <summary>
    /// Leaves the scalars at zero and gives the list the shared empty collection, so unitIds_.Count
    /// can be read without a null check.
    /// </summary>
    private MemberUnitSlots() {
      unitIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public MemberUnitSlots(int _gameId, int _unitSlotsCount, bool _hasHeroSlot, scg::IList<int> _unitIds) {
      gameId_ = _gameId;
      unitSlotsCount_ = _unitSlotsCount;
      hasHeroSlot_ = _hasHeroSlot;
      // A null list becomes the shared empty collection; any other list is wrapped rather than
      // copied, so later changes the caller makes to _unitIds show through UnitIdsList.
      this.unitIds_ = _unitIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_unitIds);
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public MemberUnitSlots(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Key 0 never names a valid field, so parsing stops with an exception instead of looping
          // on bad input.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group key means this message was embedded as a group and its closing marker
            // has been reached, so the constructor returns at once.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Keys for field numbers this class does not handle are passed to ParseUnknownField
            // together with the registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // A key is the field number shifted left three bits, plus the wire type: 8 is field 1 as
          // a varint (1 << 3 | 0), and 16 and 24 below follow the same rule for fields 2 and 3.
          case 8: {
            input.ReadInt32(out gameId_);
            break;
          }
          case 16: {
            input.ReadInt32(out unitSlotsCount_);
            break;
          }
          case 24: {
            input.ReadBool(out hasHeroSlot_);
            break;
          }
          // Field 4 is accepted in two encodings. Key 32 (4 << 3 | 0) carries a single varint
          // element, and key 34 (4 << 3 | 2) carries a length-delimited packed run. Both keys go
          // to ReadInt32Array.
          case 32:
          case 34: {
            unitIds_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      // Covers a stream that never carried field 4, so after input ends normally the list is the
      // empty collection rather than null.
      if (unitIds_ == null) {
        unitIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Called on a prototype such as DefaultInstance, so the library can make a fresh decoded
    /// message of this type without knowing its constructors.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
                                            pb::ExtensionRegistry extensionRegistry) {
      return new MemberUnitSlots(input, extensionRegistry);
    }

    /// <summary>
    /// Shared prototype with every scalar at zero and an empty id list. As a static field
    /// initializer, it is built before the static constructor body runs.
    /// </summary>
    private static readonly MemberUnitSlots defaultInstance = new MemberUnitSlots(0, 0, false, (scg::IList<int>) null);

    /// <summary>
    /// Reading the static Coop.Descriptor property forces Coop's type initialization to run before
    /// this message type is used; the comparison result is thrown away.
    /// </summary>
    static MemberUnitSlots() {
      object.ReferenceEquals(Coop.Descriptor, null);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public static MemberUnitSlots DefaultInstance {
      get { return defaultInstance; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override MemberUnitSlots DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public int GameId {
      get { return gameId_; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public int UnitSlotsCount {
      get { return unitSlotsCount_; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public bool HasHeroSlot {
      get { return hasHeroSlot_; }
    }
    /// <summary>
    /// Reads Count directly, so an empty list and a message whose field 4 never arrived give the
    /// same answer, true.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public bool UnitIdsNullOrEmpty {
	  get { return unitIds_.Count == 0; }
	}
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public sco::ReadOnlyCollection<int> UnitIdsList {
      get { return unitIds_; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Fields 1 to 3 are written even at zero. A default message therefore still encodes to six
      // bytes: keys 8, 16 and 24, each followed by a one-byte varint 0.
      output.WriteInt32(1, gameId_);
      output.WriteInt32(2, unitSlotsCount_);
      output.WriteBool(3, hasHeroSlot_);
      // The id list goes out only when it has elements, so an empty list adds no bytes, matching
      // the zero contribution counted in CalcSerializedSize.
      if (unitIds_ != null && unitIds_.Count > 0) {
        output.WriteInt32Array(4, unitIds_);
      }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums key bytes and value bytes per field. For example, GameId 150 takes 3 bytes (one key
    /// byte and a two-byte varint), UnitSlotsCount 3 takes 2 and HasHeroSlot takes 2. Ids {5, 300}
    /// take 1 + 2 = 3 value bytes plus 2 from the per-element count, which makes 12 bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, gameId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, unitSlotsCount_);
      size += pb::CodedOutputStream.ComputeBoolSize(3, hasHeroSlot_);
      {
        int dataSize = 0;
        // A negative id counts 10 bytes, because an int32 varint is sign-extended to 64 bits
        // before encoding.
        foreach (int element in UnitIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one byte per element on top of the value bytes counted in the loop; the field 4
        // key, 32, fits in a single byte.
        size += unitIds_.Count;
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override int GetHashCode() {
      return 0;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override bool Equals(object obj) {
      // Returns false for null and for any other type, then compares the three scalars before the
      // list.
      MemberUnitSlots other = obj as MemberUnitSlots;
      if (other == null) return false;
      if (gameId_ != other.gameId_) return false;
      if (unitSlotsCount_ != other.unitSlotsCount_) return false;
      if (hasHeroSlot_ != other.hasHeroSlot_) return false;
      // Reference-equal lists, such as two messages that both hold the cached empty collection,
      // skip the loop. Otherwise the lists must match in length and element by element in order,
      // so {1, 2} and {2, 1} are unequal.
      if (unitIds_ != other.unitIds_) {
        if (unitIds_.Count != other.unitIds_.Count) return false;
        for (int ix=0; ix < unitIds_.Count; ix++)
          if (!unitIds_[ix].Equals(other.unitIds_[ix])) return false;
      }

      return true;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Each scalar is printed with true as its presence argument. selectedModifier in
      // MemberModifierSlots instead passes its real flag.
      PrintField("gameId", true, gameId_, writer);
      PrintField("unitSlotsCount", true, unitSlotsCount_, writer);
      PrintField("hasHeroSlot", true, hasHeroSlot_, writer);
      PrintField("unitIds", unitIds_, writer);
    }
  }
  
  /// <summary>
  /// Holds a game id, a list of BattleModifier messages in field 2 and an optional int in field 3.
  /// Presence of field 3 is tracked by a separate flag instead of a nullable.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MemberModifierSlots : pb::GeneratedMessageLite<MemberModifierSlots> {
    private readonly int gameId_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.BattleModifier> modifiers_;
    /// <summary>
    /// Presence flag for field 3. When it is false, field 3 is neither written nor counted in the
    /// size, and Equals ignores selectedModifier_.
    /// </summary>
    private readonly bool hasSelectedModifier;
    private readonly int selectedModifier_;

    private MemberModifierSlots() {
      modifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>();
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public MemberModifierSlots(int _gameId, scg::IList<global::Sh.Settings.BattleModifier> _modifiers, int? _selectedModifier) {
      gameId_ = _gameId;
      this.modifiers_ = _modifiers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>() : new sco::ReadOnlyCollection<global::Sh.Settings.BattleModifier>(_modifiers);
      // A null _selectedModifier leaves the flag false. Any value, including 0, sets it, so
      // "absent" and "zero" stay distinct.
      if (_selectedModifier.HasValue) {
        selectedModifier_ = _selectedModifier.Value;
        hasSelectedModifier = true;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public MemberModifierSlots(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out gameId_);
            break;
          }
          // Key 18 is field 2 with the length-delimited wire type (2 << 3 | 2), the form that
          // embedded messages use; each element is decoded against BattleModifier.DefaultInstance.
          case 18: {
            modifiers_ = input.ReadMessageArray<global::Sh.Settings.BattleModifier>(tag, global::Sh.Settings.BattleModifier.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            // The return value of ReadInt32 becomes the presence flag, so an encoded 0 still marks
            // field 3 as present.
            hasSelectedModifier = input.ReadInt32(out selectedModifier_);
            break;
          }
        }
      }
      if (modifiers_ == null) {
        modifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>();
      }
      input.CheckLastTagZero();
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
                                            pb::ExtensionRegistry extensionRegistry) {
      return new MemberModifierSlots(input, extensionRegistry);
    }

    /// <summary>
    /// Passing (int?)0 makes the prototype report HasSelectedModifier as true with value 0.
    /// DefaultInstance therefore encodes to four bytes: key 8 and 0 for field 1, then key 24 and 0
    /// for field 3.
    /// </summary>
    private static readonly MemberModifierSlots defaultInstance = new MemberModifierSlots(0, (scg::IList<global::Sh.Settings.BattleModifier>) null, (int?) 0);

    static MemberModifierSlots() {
      object.ReferenceEquals(Coop.Descriptor, null);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public static MemberModifierSlots DefaultInstance {
      get { return defaultInstance; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override MemberModifierSlots DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public int GameId {
      get { return gameId_; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public bool ModifiersNullOrEmpty {
	  get { return modifiers_.Count == 0; }
	}
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public sco::ReadOnlyCollection<global::Sh.Settings.BattleModifier> ModifiersList {
      get { return modifiers_; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public bool HasSelectedModifier {
      get { return hasSelectedModifier; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public int SelectedModifier {
      get { return selectedModifier_; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, gameId_);
      // The list goes out only when it is non-empty; WriteMessageArray writes each modifier as its
      // own field 2 entry.
      if (modifiers_ != null && modifiers_.Count > 0) {
        output.WriteMessageArray(2, modifiers_);
      }
      if (hasSelectedModifier) {
        output.WriteInt32(3, selectedModifier_);
      }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// ComputeMessageSize counts the key, the length prefix and the message body for each modifier.
    /// For example, GameId 1, no modifiers and a selected value of 4 give 2 + 0 + 2 = 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, gameId_);
      if (modifiers_ != null) {
        foreach(global::Sh.Settings.BattleModifier element in modifiers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (hasSelectedModifier) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, selectedModifier_);
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override int GetHashCode() {
      return 0;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override bool Equals(object obj) {
      MemberModifierSlots other = obj as MemberModifierSlots;
      if (other == null) return false;
      if (gameId_ != other.gameId_) return false;
      // Reference-equal lists skip the loop. Otherwise the modifiers are compared in order through
      // BattleModifier.Equals.
      if (modifiers_ != other.modifiers_) {
        if (modifiers_.Count != other.modifiers_.Count) return false;
        for (int ix=0; ix < modifiers_.Count; ix++)
          if (!modifiers_[ix].Equals(other.modifiers_[ix])) return false;
      }

      // The presence flags must agree, and values are compared only when both sides have field 3.
      // Two messages without a selection are therefore equal whatever selectedModifier_ holds.
      if (hasSelectedModifier != other.hasSelectedModifier || (hasSelectedModifier && !selectedModifier_.Equals(other.selectedModifier_))) return false;
      return true;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("gameId", true, gameId_, writer);
      PrintField("modifiers", modifiers_, writer);
      // Passes the real presence flag rather than true, so the printed text tells an absent
      // selection apart from a selection of 0.
      PrintField("selectedModifier", hasSelectedModifier, selectedModifier_, writer);
    }
  }
  
  /// <summary>
  /// Carries a game id and a BattleModifier list, using the same field numbers and wire types as
  /// fields 1 and 2 of MemberModifierSlots but with no field 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MemberGeneratedModifiers : pb::GeneratedMessageLite<MemberGeneratedModifiers> {
    private readonly int gameId_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.BattleModifier> modifiers_;

    private MemberGeneratedModifiers() {
      modifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>();
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public MemberGeneratedModifiers(int _gameId, scg::IList<global::Sh.Settings.BattleModifier> _modifiers) {
      gameId_ = _gameId;
      this.modifiers_ = _modifiers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>() : new sco::ReadOnlyCollection<global::Sh.Settings.BattleModifier>(_modifiers);
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public MemberGeneratedModifiers(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out gameId_);
            break;
          }
          // Each key 18 entry is a length-delimited BattleModifier, decoded from
          // BattleModifier.DefaultInstance.
          case 18: {
            modifiers_ = input.ReadMessageArray<global::Sh.Settings.BattleModifier>(tag, global::Sh.Settings.BattleModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      if (modifiers_ == null) {
        modifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>();
      }
      input.CheckLastTagZero();
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
                                            pb::ExtensionRegistry extensionRegistry) {
      return new MemberGeneratedModifiers(input, extensionRegistry);
    }

    /// <summary>
    /// Prototype with game id 0 and the empty modifier list; it encodes to the two bytes of field 1
    /// alone.
    /// </summary>
    private static readonly MemberGeneratedModifiers defaultInstance = new MemberGeneratedModifiers(0, (scg::IList<global::Sh.Settings.BattleModifier>) null);

    static MemberGeneratedModifiers() {
      object.ReferenceEquals(Coop.Descriptor, null);

    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public static MemberGeneratedModifiers DefaultInstance {
      get { return defaultInstance; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override MemberGeneratedModifiers DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public int GameId {
      get { return gameId_; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public bool ModifiersNullOrEmpty {
	  get { return modifiers_.Count == 0; }
	}
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public sco::ReadOnlyCollection<global::Sh.Settings.BattleModifier> ModifiersList {
      get { return modifiers_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, gameId_);
      if (modifiers_ != null && modifiers_.Count > 0) {
        output.WriteMessageArray(2, modifiers_);
      }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Field 1 is always counted and field 2 only per element. For example, game id 300 with no
    /// modifiers gives one key byte plus a two-byte varint, 3 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, gameId_);
      if (modifiers_ != null) {
        foreach(global::Sh.Settings.BattleModifier element in modifiers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override int GetHashCode() {
      return 0;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override bool Equals(object obj) {
      MemberGeneratedModifiers other = obj as MemberGeneratedModifiers;
      if (other == null) return false;
      if (gameId_ != other.gameId_) return false;
      // Equal when the game ids match and the lists are the same collection or hold equal
      // modifiers in the same order.
      if (modifiers_ != other.modifiers_) {
        if (modifiers_.Count != other.modifiers_.Count) return false;
        for (int ix=0; ix < modifiers_.Count; ix++)
          if (!modifiers_[ix].Equals(other.modifiers_[ix])) return false;
      }

      return true;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("gameId", true, gameId_, writer);
      PrintField("modifiers", modifiers_, writer);
    }
  }
  
  /// <summary>
  /// Pairs an int id in field 1 with an optional BattleUnit in field 2. unit_ may be null, and
  /// WriteTo, CalcSerializedSize and Equals each check for that before touching it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopUnit : pb::GeneratedMessageLite<CoopUnit> {
    private readonly int id_;
    private readonly global::Sh.ServerInteraction.BattleUnit unit_;

    private CoopUnit() {}

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public CoopUnit(int _id, global::Sh.ServerInteraction.BattleUnit _unit) {
      id_ = _id;
      unit_ = _unit;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public CoopUnit(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Key 18 carries a length-delimited BattleUnit. If the key repeats, the later message
          // replaces unit_ outright.
          case 18: {
            unit_ = input.ReadMessage<global::Sh.ServerInteraction.BattleUnit>(global::Sh.ServerInteraction.BattleUnit.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }


    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
                                            pb::ExtensionRegistry extensionRegistry) {
      return new CoopUnit(input, extensionRegistry);
    }

    /// <summary>
    /// Prototype with id 0 and no unit; WriteTo emits only field 1, two bytes.
    /// </summary>
    private static readonly CoopUnit defaultInstance = new CoopUnit(0, (global::Sh.ServerInteraction.BattleUnit) null);

    static CoopUnit() {
      object.ReferenceEquals(Coop.Descriptor, null);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public static CoopUnit DefaultInstance {
      get { return defaultInstance; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override CoopUnit DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public int Id {
      get { return id_; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public global::Sh.ServerInteraction.BattleUnit Unit {
      get { return unit_; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      // Field 2 is skipped entirely when there is no unit, so a missing unit costs no bytes and is
      // read back as null.
      if (unit_ != null) {
        output.WriteMessage(2, unit_);
      }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      // Adds the key, the length prefix and the body of the unit, the same parts that WriteMessage
      // emits.
      if (unit_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, unit_);
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override int GetHashCode() {
      return 0;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override bool Equals(object obj) {
      CoopUnit other = obj as CoopUnit;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      // Two null units count as equal and a null on one side only as unequal; when unit_ is set,
      // BattleUnit.Equals decides.
      if (unit_ == null) {
        if (other.unit_ != null) return false;
      } else if (!unit_.Equals(other.unit_)) return false;
      return true;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("unit", true, unit_, writer);
    }
  }
  
  /// <summary>
  /// Describes a point by its int id, a CoopPointType and a ready flag in fields 1 to 3. As an
  /// ExtendableMessageLite it also carries extension fields, which WriteTo writes,
  /// CalcSerializedSize counts, and Equals and PrintTo pass on to the base class.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopUpdatePointData : pb::ExtendableMessageLite<CoopUpdatePointData> {
    private readonly int pointId_;
    private readonly bool isReady_;
    /// <summary>
    /// Starts at COOP_BATTLE, and because ReadEnum receives type_ by reference, that value remains
    /// when field 2 is missing from the stream.
    /// </summary>
    private readonly global::Sh.Settings.CoopPointType type_ = global::Sh.Settings.CoopPointType.COOP_BATTLE;

    private CoopUpdatePointData() {}

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public CoopUpdatePointData(int _pointId, global::Sh.Settings.CoopPointType _type, bool _isReady) {
      pointId_ = _pointId;
      type_ = _type;
      isReady_ = _isReady;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public CoopUpdatePointData(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out pointId_);
            break;
          }
          case 16: {
            // type_ is updated in place through the ref argument, so no default has to be chosen
            // here.
            input.ReadEnum<global::Sh.Settings.CoopPointType>(ref type_);
            break;
          }
          case 24: {
            input.ReadBool(out isReady_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
                                            pb::ExtensionRegistry extensionRegistry) {
      return new CoopUpdatePointData(input, extensionRegistry);
    }

    /// <summary>
    /// The default prototype uses the same COOP_BATTLE value as the field initializer, so built and
    /// decoded defaults agree.
    /// </summary>
    private static readonly CoopUpdatePointData defaultInstance = new CoopUpdatePointData(0, global::Sh.Settings.CoopPointType.COOP_BATTLE, false);

    static CoopUpdatePointData() {
      object.ReferenceEquals(Coop.Descriptor, null);

    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public static CoopUpdatePointData DefaultInstance {
      get { return defaultInstance; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override CoopUpdatePointData DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public int PointId {
      get { return pointId_; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public global::Sh.Settings.CoopPointType Type {
      get { return type_; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public bool IsReady {
      get { return isReady_; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The extension writer is created before the fixed fields are written and is used once,
      // after field 3.
      pb::ExtendableMessageLite<global::Sh.ServerInteraction.CoopUpdatePointData>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteInt32(1, pointId_);
      // The enum is written as its int value under field 2. CalcSerializedSize reads the same
      // value through the Type property.
      output.WriteEnum(2, (int) type_, type_);
      output.WriteBool(3, isReady_);
      // 536870912 is 2^29, one above the largest legal field number, so every extension is written
      // here after the three fixed fields.
      extensionWriter.WriteUntil(536870912, output);
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Type);
      size += pb::CodedOutputStream.ComputeBoolSize(3, isReady_);
      // Adds the bytes of the extensions so that the total covers what WriteUntil emits as well as
      // fields 1 to 3.
      size += ExtensionsSerializedSize;
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override int GetHashCode() {
      return 0;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override bool Equals(object obj) {
      CoopUpdatePointData other = obj as CoopUpdatePointData;
      if (other == null) return false;
      if (pointId_ != other.pointId_) return false;
      if (type_ != other.type_) return false;
      if (isReady_ != other.isReady_) return false;
      // The fixed fields are compared first, then base.Equals is consulted for the extension part,
      // so matching fields 1 to 3 alone do not make two messages equal.
      if (!base.Equals(other)) return false;
      return true;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
      PrintField("type", true, type_, writer);
      PrintField("isReady", true, isReady_, writer);
      // Prints the fixed fields first and then lets the base class append the extension fields.
      base.PrintTo(writer);
    }
  }
  
  /// <summary>
  /// Holds only a list of int unit ids in field 1. There is no private constructor, so the
  /// prototype comes from the public constructor with a null list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopUpdateBattlePointData : pb::GeneratedMessageLite<CoopUpdateBattlePointData> {
    private readonly sco::ReadOnlyCollection<int> unitIds_;

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public CoopUpdateBattlePointData(scg::IList<int> _unitIds) {

      // A null list becomes the shared empty collection; any other list is wrapped rather than
      // copied.
      this.unitIds_ = _unitIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_unitIds);
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public CoopUpdateBattlePointData(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Key 8 carries one varint element of field 1, and key 10 (1 << 3 | 2) a
          // length-delimited packed run; both keys go to ReadInt32Array.
          case 8:
          case 10: {
            unitIds_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      // Covers a stream with no field 1, leaving the empty collection in place of null.
      if (unitIds_ == null) {
        unitIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
                                            pb::ExtensionRegistry extensionRegistry) {
      return new CoopUpdateBattlePointData(input, extensionRegistry);
    }

    private static readonly CoopUpdateBattlePointData defaultInstance = new CoopUpdateBattlePointData((scg::IList<int>) null);

    static CoopUpdateBattlePointData() {
      object.ReferenceEquals(Coop.Descriptor, null);

    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public static CoopUpdateBattlePointData DefaultInstance {
      get { return defaultInstance; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override CoopUpdateBattlePointData DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public bool UnitIdsNullOrEmpty {
	  // Reads Count directly and gives true for an empty list.
	  get { return unitIds_.Count == 0; }
	}
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public sco::ReadOnlyCollection<int> UnitIdsList {
      get { return unitIds_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, so an encoded default message has zero bytes.
      if (unitIds_ != null && unitIds_.Count > 0) {
        output.WriteInt32Array(1, unitIds_);
      }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Counts value bytes plus one key byte per element. For example, ids {7, 200, -1} give 1 + 2 +
    /// 10 = 13 value bytes plus 3 key bytes, 16 in all; an empty list gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in UnitIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += unitIds_.Count;
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override int GetHashCode() {
      return 0;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override bool Equals(object obj) {
      CoopUpdateBattlePointData other = obj as CoopUpdateBattlePointData;
      if (other == null) return false;
      // Reference-equal lists skip the loop; otherwise the lists must have equal length and equal
      // ids at each position.
      if (unitIds_ != other.unitIds_) {
        if (unitIds_.Count != other.unitIds_.Count) return false;
        for (int ix=0; ix < unitIds_.Count; ix++)
          if (!unitIds_[ix].Equals(other.unitIds_[ix])) return false;
      }

      return true;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.555")]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitIds", unitIds_, writer);
    }
  }
  
  #endregion
  

}

#endregion Designer generated code
