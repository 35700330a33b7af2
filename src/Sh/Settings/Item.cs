/*
 * Defines three immutable protocol buffer lite messages that each carry one int32 id as field 1
 * and differ only in the field's name. Each message is built either from a value or by parsing a
 * coded input stream. Its wire size is computed the same way for both SerializedSize and WriteTo.
 * Equality compares just that id. ChestEntry and CraftPieceEntry also declare extension numbers
 * 102 and 103, and an Ext handle typed to attach them to ItemEntry; EquipmentEntryRandom declares
 * no extension.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EquipmentEntryRandom : Google.ProtocolBuffers.GeneratedMessageLite<EquipmentEntryRandom> {
    #region Static Access
    /// <summary>
    /// The shared default carries id 0, the same value a parsed message ends up with when field 1
    /// never appears on the wire.
    /// </summary>
    static readonly EquipmentEntryRandom defaultInstance = new EquipmentEntryRandom(0);
    #endregion

    #region Constructors
    private EquipmentEntryRandom() {}

    public EquipmentEntryRandom(int _equipmentId) {
      equipmentId_ = _equipmentId;
    }

    /// <summary>
    /// Reads tags until the stream reports none left. Tag 8 is field 1 with varint wire type, since
    /// (1 &lt;&lt; 3) | 0 = 8. If field 1 occurs more than once, each read overwrites the readonly
    /// field, so the last value wins. Assigning a readonly field through out is legal here only
    /// because this is a constructor.
    /// </summary>
    public EquipmentEntryRandom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // A tag of 0 is never a valid field key, so parsing aborts with an exception rather
            // than looping on bad data.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group, so parsing stops here
            // and leaves the rest of the stream to the enclosing reader.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other field number is skipped, so input carrying extra fields still parses and
            // only field 1 is kept.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out equipmentId_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    /// <summary>
    /// The comparison result is discarded; the expression exists only to touch Item.Descriptor, so
    /// Item's static initialization runs before this type is used.
    /// </summary>
    static EquipmentEntryRandom() {
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }
    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentEntryRandom(input, extensionRegistry);
    }

    public static EquipmentEntryRandom DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override EquipmentEntryRandom DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }

    #region Fields
    #region equipmentId
    private readonly int equipmentId_;
    public int EquipmentId {
      get { return equipmentId_; }
    }
    #endregion

    #endregion

    #region Serialization
    /// <summary>
    /// Field 1 is written even when it is 0, so a default instance still serializes as tag byte 8
    /// followed by a zero byte.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, equipmentId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// The size is the tag plus the varint. Id 0 gives 1 + 1 = 2 bytes and id 300 gives 1 + 2 = 3
    /// bytes. A negative id is sign-extended to a 10-byte varint, giving 11 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, equipmentId_);
      return size;
    }
    #endregion

    #region Object methods
    /// <summary>
    /// Every instance returns the same hash, which stays consistent with Equals because equal
    /// instances always hash alike.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// A null argument or an object of any other type compares unequal; otherwise only the single
    /// id decides.
    /// </summary>
    public override bool Equals(object obj) {
      EquipmentEntryRandom other = obj as EquipmentEntryRandom;
      if (other == null) {
        return false;
      }
      if (equipmentId_ != other.equipmentId_) { return false; }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("equipmentId", true, equipmentId_, writer);
    }
    #endregion
  }

  /// <summary>
  /// Same single-int layout and parsing as EquipmentEntryRandom, with the id named chestId.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChestEntry : Google.ProtocolBuffers.GeneratedMessageLite<ChestEntry> {
    #region Static Access
    static readonly ChestEntry defaultInstance = new ChestEntry(0);
    public const int ExtFieldNumber = 102;
    /// <summary>
    /// Extension handle whose containing type is ItemEntry and whose payload is a ChestEntry,
    /// paired with field number 102 above.
    /// </summary>
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.ItemEntry, ChestEntry> Ext;
    #endregion

    #region Constructors
    private ChestEntry() {}

    public ChestEntry(int _chestId) {
      chestId_ = _chestId;
    }

    /// <summary>
    /// Parses exactly like EquipmentEntryRandom: tag 8 fills chestId_, tag 0 throws, an end-group
    /// tag returns, and other fields are skipped.
    /// </summary>
    public ChestEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out chestId_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static ChestEntry() {
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }
    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChestEntry(input, extensionRegistry);
    }

    public static ChestEntry DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override ChestEntry DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }

    #region Fields
    #region chestId
    private readonly int chestId_;
    public int ChestId {
      get { return chestId_; }
    }
    #endregion

    #endregion

    #region Serialization
    /// <summary>
    /// The size computed first is discarded; the output is just field 1 with chestId_.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, chestId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, chestId_);
      return size;
    }
    #endregion

    #region Object methods
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Equal only to another ChestEntry with the same chestId, even though the other two messages
    /// hold an int with the same field number.
    /// </summary>
    public override bool Equals(object obj) {
      ChestEntry other = obj as ChestEntry;
      if (other == null) {
        return false;
      }
      if (chestId_ != other.chestId_) { return false; }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("chestId", true, chestId_, writer);
    }
    #endregion
  }

  /// <summary>
  /// Third message with the same layout, naming its id craftPieceId and extending ItemEntry at
  /// field number 103.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CraftPieceEntry : Google.ProtocolBuffers.GeneratedMessageLite<CraftPieceEntry> {
    #region Static Access
    static readonly CraftPieceEntry defaultInstance = new CraftPieceEntry(0);
    public const int ExtFieldNumber = 103;
    /// <summary>
    /// Extension handle whose containing type is ItemEntry and whose payload is a CraftPieceEntry,
    /// paired with field number 103.
    /// </summary>
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.ItemEntry, CraftPieceEntry> Ext;
    #endregion

    #region Constructors
    private CraftPieceEntry() {}

    public CraftPieceEntry(int _craftPieceId) {
      craftPieceId_ = _craftPieceId;
    }

    /// <summary>
    /// Same tag loop as the other two messages; only tag 8 is stored, into craftPieceId_.
    /// </summary>
    public CraftPieceEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out craftPieceId_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static CraftPieceEntry() {
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }
    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CraftPieceEntry(input, extensionRegistry);
    }

    public static CraftPieceEntry DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override CraftPieceEntry DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }

    #region Fields
    #region craftPieceId
    private readonly int craftPieceId_;
    public int CraftPieceId {
      get { return craftPieceId_; }
    }
    #endregion

    #endregion

    #region Serialization
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, craftPieceId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// A single id field, so the size is one tag byte plus the varint length of craftPieceId_, for
    /// example 2 bytes for id 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, craftPieceId_);
      return size;
    }
    #endregion

    #region Object methods
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares only craftPieceId, so two instances parsed from streams with different skipped
    /// unknown fields still compare equal.
    /// </summary>
    public override bool Equals(object obj) {
      CraftPieceEntry other = obj as CraftPieceEntry;
      if (other == null) {
        return false;
      }
      if (craftPieceId_ != other.craftPieceId_) { return false; }
      return true;
    }

    /// <summary>
    /// Prints the one field under its protocol name, craftPieceId.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("craftPieceId", true, craftPieceId_, writer);
    }
    #endregion
  }
  #endregion

}
