/*
 * Defines the coop battle history messages in the protocol buffer format: enemy changes per wave,
 * per-object health changes, and three kinds of history entry (unit resurrection, a point with
 * unit changes, a point with chosen modifiers). Each message is built either from values through a
 * public constructor or by reading an ICodedInputStream, and its fields are readonly after that.
 * Nested messages go through the same parsing path: lists of BattleObjectChange or
 * SelectedModifier items are read with that type's DefaultInstance as the prototype. Every static
 * constructor first touches the CoopHistory descriptor, and the three entry types carry extension
 * numbers for attaching them to a CoopHistoryEntry.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using scom = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  
  #region Messages
  /// <summary>
  /// A wave id plus the BattleObjectChange items recorded for it. changes_ is never left null: each
  /// constructor path falls back to a shared empty read-only collection, so Count can be read
  /// without a null check.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EnemyChange : pb::GeneratedMessageLite<EnemyChange> {
    /// <summary>
    /// Starts with the cached empty collection so that even this instance reports Count 0 instead
    /// of holding null.
    /// </summary>
    private EnemyChange() {
      changes_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObjectChange>();
    }

    /// <summary>
    /// A null list becomes the shared empty collection. Otherwise the caller's list is wrapped in a
    /// ReadOnlyCollection, which is a view and not a copy, so later edits to that list show through
    /// this message.
    /// </summary>
    public EnemyChange(int _currentWaveId, scg::IList<global::Sh.ServerInteraction.BattleObjectChange> _changes) {
      currentWaveId_ = _currentWaveId;
      changes_ = _changes==null ? pbc::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObjectChange>() : new scom::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObjectChange>(_changes);
    }

    /// <summary>
    /// Shared default with wave id 0 and an empty change list; this field initializer runs before
    /// the static constructor body.
    /// </summary>
    static readonly EnemyChange defaultInstance = new EnemyChange(0, null);
    /// <summary>
    /// Reading CoopHistory.Descriptor makes that class's static setup run before this type is used;
    /// the comparison's result is thrown away.
    /// </summary>
    static EnemyChange() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.CoopHistory.Descriptor, null);
    }
    

    /// <summary>
    /// Lets the default instance act as a factory: parsing goes through the stream constructor and
    /// returns a new message.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      return new EnemyChange(input, extensionRegistry);
    }

    public static EnemyChange DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EnemyChange DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int currentWaveId_; /* field 1*/
    public int CurrentWaveId {
      get { return currentWaveId_; }
    }
    
    /// <summary>
    /// Only checks Count, which relies on changes_ never being null.
    /// </summary>
    public bool ChangesNullOrEmpty {
      get { return changes_.Count == 0; }
    }
    /// <summary>
    /// Repeated field 2. Two empty messages may share the same cached collection object, which the
    /// reference check in Equals takes advantage of.
    /// </summary>
    private readonly scom::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObjectChange> changes_; /* field 2*/
    public scom::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObjectChange> ChangesList {
      get { return changes_; }
    }
    

    /// <summary>
    /// Reads tags until the stream has none left. A tag is (field &lt;&lt; 3) | wire type, so 8 is
    /// field 1 as a varint and 18 is field 2 as a length-delimited message.
    /// </summary>
    public EnemyChange(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never valid on the protobuf wire, so it is rejected rather than skipped.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group, so parsing stops here
            // and the caller carries on from that point.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields this class does not know are passed to ParseUnknownField instead of failing,
            // so input with extra fields still parses.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out currentWaveId_);
            break;
          }
          case 18: {
            // Reads the repeated items, using BattleObjectChange.DefaultInstance as the prototype
            // for each element.
            this.changes_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.BattleObjectChange.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // When field 2 never appeared, the shared empty collection is put in so later Count reads do
      // not hit null.
      if(changes_ == null)
      changes_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObjectChange>();
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Field 1 is written every time, even when it is 0. The list is written only when it has
    /// items, so an empty list and an absent one give the same bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      {
        output.WriteInt32(1, currentWaveId_);
      }
      if (changes_ != null && changes_.Count > 0) {
        output.WriteMessageArray(2, changes_);
      }
    }
    
    /// <summary>
    /// Adds tag and payload sizes. For example, wave id 3 costs 1 tag byte plus 1 varint byte,
    /// which is 2, and each change adds its own tag, length prefix and body.
    /// </summary>
    private int CalcSerializedSize() {
      int _size = 0;
      _size += pb::CodedOutputStream.ComputeInt32Size(1, currentWaveId_);
      if (changes_ != null)
      foreach (global::Sh.ServerInteraction.BattleObjectChange element in changes_) {
        _size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      return _size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Every instance returns the same hash code, so equal messages always hash alike.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Messages are equal when the wave ids match and the changes match element by element in the
    /// same order. When both lists are the same object, such as the shared empty collection, the
    /// loop is skipped.
    /// </summary>
    public override bool Equals(object obj) {
      EnemyChange other = obj as EnemyChange;
      if (other == null) return false;

      if (currentWaveId_ != other.currentWaveId_) return false;
      if (changes_ != other.changes_) {
        if (changes_.Count != other.changes_.Count) return false;
        for (int u = 0; u < changes_.Count; u++) {
          if (!changes_[u].Equals(other.changes_[u])) return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Writes both fields into writer under their proto names.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("currentWaveId", true, currentWaveId_, writer);
      PrintField("changes", changes_, writer);
    }
  }
  
  /// <summary>
  /// An object id (field 1) with an optional IntChange for its health (field 2). healthChange_
  /// stays null when field 2 is absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleObjectChange : pb::GeneratedMessageLite<BattleObjectChange> {
    private BattleObjectChange() {
    }

    /// <summary>
    /// _healthChange may be null; WriteTo then leaves field 2 out.
    /// </summary>
    public BattleObjectChange(int _id, global::Sh.Settings.IntChange _healthChange) {
      id_ = _id;
      healthChange_ = _healthChange;
    }

    /// <summary>
    /// Default has id 0 and no health change.
    /// </summary>
    static readonly BattleObjectChange defaultInstance = new BattleObjectChange(0, null);
    /// <summary>
    /// Touches the CoopHistory descriptor so its static setup runs first.
    /// </summary>
    static BattleObjectChange() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.CoopHistory.Descriptor, null);
    }
    

    public override pb::IMessageLite Create(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      return new BattleObjectChange(input, extensionRegistry);
    }

    public static BattleObjectChange DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BattleObjectChange DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int id_; /* field 1*/
    public int Id {
      get { return id_; }
    }
    
    private readonly global::Sh.Settings.IntChange healthChange_; /* field 2*/
    public global::Sh.Settings.IntChange HealthChange {
      get { return healthChange_; }
    }
    

    /// <summary>
    /// Tag 8 is the id and tag 18 is the nested IntChange. If field 2 appears more than once, the
    /// last value read replaces the earlier ones, because each read is a plain assignment.
    /// </summary>
    public BattleObjectChange(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            healthChange_ = input.ReadMessage<global::Sh.Settings.IntChange>(global::Sh.Settings.IntChange.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// The id is always written; the health change is written only when present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      {
        output.WriteInt32(1, id_);
      }
      if (healthChange_ != null) {
        output.WriteMessage(2, healthChange_);
      }
    }
    
    /// <summary>
    /// For example, id 7 with no health change gives 1 tag byte plus 1 varint byte, which is 2
    /// bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int _size = 0;
      _size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (healthChange_ != null) {
        _size += pb::CodedOutputStream.ComputeMessageSize(2, healthChange_);
      }
      return _size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Ids must match. Two null health changes count as equal, while a null on only one side makes
    /// the messages differ.
    /// </summary>
    public override bool Equals(object obj) {
      BattleObjectChange other = obj as BattleObjectChange;
      if (other == null) return false;

      if (id_ != other.id_) return false;
      if (healthChange_ == null && other.healthChange_ != null || healthChange_ != null && !healthChange_.Equals(other.healthChange_)) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("healthChange", true, healthChange_, writer);
    }
  }
  
  /// <summary>
  /// A history entry that holds a single BattleObjectChange in field 1, which may be null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResurrectUnitHistoryEntry : pb::GeneratedMessageLite<ResurrectUnitHistoryEntry> {
    private ResurrectUnitHistoryEntry() {
    }

    public ResurrectUnitHistoryEntry(global::Sh.ServerInteraction.BattleObjectChange _unitChanges) {
      unitChanges_ = _unitChanges;
    }

    static readonly ResurrectUnitHistoryEntry defaultInstance = new ResurrectUnitHistoryEntry(null);
    static ResurrectUnitHistoryEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.CoopHistory.Descriptor, null);
    }
    
    /// <summary>
    /// The field number under which this message is attached to a CoopHistoryEntry as an extension;
    /// Ext pairs those two types.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopHistoryEntry, global::Sh.ServerInteraction.ResurrectUnitHistoryEntry> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      return new ResurrectUnitHistoryEntry(input, extensionRegistry);
    }

    public static ResurrectUnitHistoryEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ResurrectUnitHistoryEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly global::Sh.ServerInteraction.BattleObjectChange unitChanges_; /* field 1*/
    public global::Sh.ServerInteraction.BattleObjectChange UnitChanges {
      get { return unitChanges_; }
    }
    

    /// <summary>
    /// Only tag 10 (field 1, length-delimited) is recognised; everything else goes to
    /// ParseUnknownField.
    /// </summary>
    public ResurrectUnitHistoryEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            unitChanges_ = input.ReadMessage<global::Sh.ServerInteraction.BattleObjectChange>(global::Sh.ServerInteraction.BattleObjectChange.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Nothing is written when unitChanges_ is null, so the default instance serializes to zero
    /// bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (unitChanges_ != null) {
        output.WriteMessage(1, unitChanges_);
      }
    }
    
    /// <summary>
    /// Gives 0 when unitChanges_ is null; otherwise it is the tag, the length prefix and the nested
    /// message size.
    /// </summary>
    private int CalcSerializedSize() {
      int _size = 0;
      if (unitChanges_ != null) {
        _size += pb::CodedOutputStream.ComputeMessageSize(1, unitChanges_);
      }
      return _size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// A null on both sides is equal; otherwise the nested BattleObjectChange values are compared
    /// with their own Equals.
    /// </summary>
    public override bool Equals(object obj) {
      ResurrectUnitHistoryEntry other = obj as ResurrectUnitHistoryEntry;
      if (other == null) return false;

      if (unitChanges_ == null && other.unitChanges_ != null || unitChanges_ != null && !unitChanges_.Equals(other.unitChanges_)) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitChanges", true, unitChanges_, writer);
    }
  }
  
  /// <summary>
  /// A point id with a list of BattleObjectChange items, attached to CoopHistoryEntry as extension
  /// 102. Like EnemyChange, the list is never left null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopPointWithUnitsHistoryEntry : pb::GeneratedMessageLite<CoopPointWithUnitsHistoryEntry> {
    private CoopPointWithUnitsHistoryEntry() {
      unitChanges_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObjectChange>();
    }

    /// <summary>
    /// A null list becomes the shared empty collection; a non-null list is wrapped as a read-only
    /// view, not copied.
    /// </summary>
    public CoopPointWithUnitsHistoryEntry(int _pointId, scg::IList<global::Sh.ServerInteraction.BattleObjectChange> _unitChanges) {
      pointId_ = _pointId;
      unitChanges_ = _unitChanges==null ? pbc::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObjectChange>() : new scom::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObjectChange>(_unitChanges);
    }

    static readonly CoopPointWithUnitsHistoryEntry defaultInstance = new CoopPointWithUnitsHistoryEntry(0, null);
    static CoopPointWithUnitsHistoryEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.CoopHistory.Descriptor, null);
    }
    
    /// <summary>
    /// Extension number on CoopHistoryEntry; each of the three entry types here uses its own
    /// number.
    /// </summary>
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopHistoryEntry, global::Sh.ServerInteraction.CoopPointWithUnitsHistoryEntry> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      return new CoopPointWithUnitsHistoryEntry(input, extensionRegistry);
    }

    public static CoopPointWithUnitsHistoryEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CoopPointWithUnitsHistoryEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Field 1; it is written even when it is 0.
    /// </summary>
    private readonly int pointId_; /* field 1*/
    public int PointId {
      get { return pointId_; }
    }
    
    public bool UnitChangesNullOrEmpty {
      get { return unitChanges_.Count == 0; }
    }
    /// <summary>
    /// The list is field number 4, not 2, so its tag is (4 &lt;&lt; 3) | 2 = 34. WriteTo and
    /// CalcSerializedSize also use 4.
    /// </summary>
    private readonly scom::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObjectChange> unitChanges_; /* field 4*/
    public scom::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObjectChange> UnitChangesList {
      get { return unitChanges_; }
    }
    

    /// <summary>
    /// Tag 8 is the point id and tag 34 is the unit list. Field 2 or 3 on the wire would go to
    /// ParseUnknownField.
    /// </summary>
    public CoopPointWithUnitsHistoryEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 34: {
            this.unitChanges_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.BattleObjectChange.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // If field 4 was absent, the shared empty collection is put in so UnitChangesNullOrEmpty
      // stays safe.
      if(unitChanges_ == null)
      unitChanges_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObjectChange>();
      input.CheckLastTagZero();
    }

    /// <summary>
    /// The point id is always written; the unit list is written only when it is non-empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      {
        output.WriteInt32(1, pointId_);
      }
      if (unitChanges_ != null && unitChanges_.Count > 0) {
        output.WriteMessageArray(4, unitChanges_);
      }
    }
    
    /// <summary>
    /// For example, point 2 with no units gives 2 bytes. Each unit adds a one-byte tag for field 4
    /// plus its length prefix and body.
    /// </summary>
    private int CalcSerializedSize() {
      int _size = 0;
      _size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      if (unitChanges_ != null)
      foreach (global::Sh.ServerInteraction.BattleObjectChange element in unitChanges_) {
        _size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      return _size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Order matters: the same units in a different order compare unequal.
    /// </summary>
    public override bool Equals(object obj) {
      CoopPointWithUnitsHistoryEntry other = obj as CoopPointWithUnitsHistoryEntry;
      if (other == null) return false;

      if (pointId_ != other.pointId_) return false;
      if (unitChanges_ != other.unitChanges_) {
        if (unitChanges_.Count != other.unitChanges_.Count) return false;
        for (int u = 0; u < unitChanges_.Count; u++) {
          if (!unitChanges_[u].Equals(other.unitChanges_[u])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
      PrintField("unitChanges", unitChanges_, writer);
    }
  }
  
  /// <summary>
  /// A point id with the list of SelectedModifier items chosen there, attached to CoopHistoryEntry
  /// as extension 103.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopChooseModifiersPointHistoryEntry : pb::GeneratedMessageLite<CoopChooseModifiersPointHistoryEntry> {
    private CoopChooseModifiersPointHistoryEntry() {
      modifiers_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.SelectedModifier>();
    }

    /// <summary>
    /// A null list becomes the shared empty collection, so ModifiersNullOrEmpty is true for it.
    /// </summary>
    public CoopChooseModifiersPointHistoryEntry(int _pointId, scg::IList<global::Sh.ServerInteraction.SelectedModifier> _modifiers) {
      pointId_ = _pointId;
      modifiers_ = _modifiers==null ? pbc::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.SelectedModifier>() : new scom::ReadOnlyCollection<global::Sh.ServerInteraction.SelectedModifier>(_modifiers);
    }

    static readonly CoopChooseModifiersPointHistoryEntry defaultInstance = new CoopChooseModifiersPointHistoryEntry(0, null);
    static CoopChooseModifiersPointHistoryEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.CoopHistory.Descriptor, null);
    }
    
    /// <summary>
    /// Extension number on CoopHistoryEntry for this entry type.
    /// </summary>
    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopHistoryEntry, global::Sh.ServerInteraction.CoopChooseModifiersPointHistoryEntry> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      return new CoopChooseModifiersPointHistoryEntry(input, extensionRegistry);
    }

    public static CoopChooseModifiersPointHistoryEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CoopChooseModifiersPointHistoryEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int pointId_; /* field 1*/
    public int PointId {
      get { return pointId_; }
    }
    
    /// <summary>
    /// Reads Count directly; modifiers_ is never null after any constructor.
    /// </summary>
    public bool ModifiersNullOrEmpty {
      get { return modifiers_.Count == 0; }
    }
    private readonly scom::ReadOnlyCollection<global::Sh.ServerInteraction.SelectedModifier> modifiers_; /* field 2*/
    public scom::ReadOnlyCollection<global::Sh.ServerInteraction.SelectedModifier> ModifiersList {
      get { return modifiers_; }
    }
    

    /// <summary>
    /// Tag 8 is the point id and tag 18 is the modifier list, with each element parsed using
    /// SelectedModifier.DefaultInstance as the prototype.
    /// </summary>
    public CoopChooseModifiersPointHistoryEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 18: {
            this.modifiers_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.SelectedModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Fills in the empty collection when field 2 never appeared.
      if(modifiers_ == null)
      modifiers_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.SelectedModifier>();
      input.CheckLastTagZero();
    }

    /// <summary>
    /// An empty modifier list writes nothing for field 2, just like a missing one.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      {
        output.WriteInt32(1, pointId_);
      }
      if (modifiers_ != null && modifiers_.Count > 0) {
        output.WriteMessageArray(2, modifiers_);
      }
    }
    
    /// <summary>
    /// For example, point 1 with no modifiers gives 2 bytes; each modifier adds its tag, length
    /// prefix and nested size.
    /// </summary>
    private int CalcSerializedSize() {
      int _size = 0;
      _size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      if (modifiers_ != null)
      foreach (global::Sh.ServerInteraction.SelectedModifier element in modifiers_) {
        _size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      return _size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equal when the point ids match and the modifiers match pairwise in order.
    /// </summary>
    public override bool Equals(object obj) {
      CoopChooseModifiersPointHistoryEntry other = obj as CoopChooseModifiersPointHistoryEntry;
      if (other == null) return false;

      if (pointId_ != other.pointId_) return false;
      if (modifiers_ != other.modifiers_) {
        if (modifiers_.Count != other.modifiers_.Count) return false;
        for (int u = 0; u < modifiers_.Count; u++) {
          if (!modifiers_[u].Equals(other.modifiers_[u])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
      PrintField("modifiers", modifiers_, writer);
    }
  }
  
  /// <summary>
  /// An int id (field 1) with an optional BattleModifier (field 2) that stays null when absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SelectedModifier : pb::GeneratedMessageLite<SelectedModifier> {
    private SelectedModifier() {
    }

    public SelectedModifier(int _gameId, global::Sh.Settings.BattleModifier _modifier) {
      gameId_ = _gameId;
      modifier_ = _modifier;
    }

    static readonly SelectedModifier defaultInstance = new SelectedModifier(0, null);
    static SelectedModifier() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.CoopHistory.Descriptor, null);
    }
    

    public override pb::IMessageLite Create(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      return new SelectedModifier(input, extensionRegistry);
    }

    public static SelectedModifier DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SelectedModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int gameId_; /* field 1*/
    public int GameId {
      get { return gameId_; }
    }
    
    private readonly global::Sh.Settings.BattleModifier modifier_; /* field 2*/
    public global::Sh.Settings.BattleModifier Modifier {
      get { return modifier_; }
    }
    

    /// <summary>
    /// Tag 8 is the id and tag 18 is the nested BattleModifier; as in BattleObjectChange, a
    /// repeated field 2 keeps only the last value read.
    /// </summary>
    public SelectedModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 18: {
            modifier_ = input.ReadMessage<global::Sh.Settings.BattleModifier>(global::Sh.Settings.BattleModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// The id is always written; the modifier is written only when it is not null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      {
        output.WriteInt32(1, gameId_);
      }
      if (modifier_ != null) {
        output.WriteMessage(2, modifier_);
      }
    }
    
    private int CalcSerializedSize() {
      int _size = 0;
      _size += pb::CodedOutputStream.ComputeInt32Size(1, gameId_);
      if (modifier_ != null) {
        _size += pb::CodedOutputStream.ComputeMessageSize(2, modifier_);
      }
      return _size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Both null modifiers count as equal; otherwise BattleModifier.Equals decides.
    /// </summary>
    public override bool Equals(object obj) {
      SelectedModifier other = obj as SelectedModifier;
      if (other == null) return false;

      if (gameId_ != other.gameId_) return false;
      if (modifier_ == null && other.modifier_ != null || modifier_ != null && !modifier_.Equals(other.modifier_)) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("gameId", true, gameId_, writer);
      PrintField("modifier", true, modifier_, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
