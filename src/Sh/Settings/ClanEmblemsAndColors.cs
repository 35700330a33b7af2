/*
 * Defines three immutable protocol-buffer messages for clan emblem settings: an icon entry with
 * colour ids and optional flags, a colour entry pairing an id with a UI hex string, and a
 * container holding repeated frames, backs, icons and colours. Each message is built either from
 * explicit arguments or by parsing an ICodedInputStream. When parsing, a tag-dispatch loop fills
 * readonly fields until the stream ends. The container's parser calls ReadMessageArray, which uses
 * each element type's DefaultInstance as the prototype for creating nested messages. Writing
 * mirrors reading: WriteTo emits fields in field-number order, and SerializedSize recomputes the
 * byte count from the same fields on each call.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// Immutable emblem icon entry. The repeated colour ids are held in a read-only collection, and
  /// each optional bool has its own presence flag, so a stored false and an absent value stay
  /// distinguishable.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ClanEmblemIcon : pb::GeneratedMessageLite<ClanEmblemIcon> {
    private ClanEmblemIcon() {
      // Starts with the shared empty collection so ClanColorsList is not null for instances made
      // through this constructor.
      clanColors_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }
    /// <summary>
    /// The nullable bools act as presence markers: null leaves the has-flag false, while any value,
    /// including false, sets it true.
    /// </summary>
    public ClanEmblemIcon(
        int _id,
        scg::IList<int> _clanColors,
        bool? _rotatable,
        bool? _correctUV,
        string _customMeshName) {
      id_ = _id;
      // The caller's list is wrapped, not copied, in a ReadOnlyCollection, so it should not be
      // changed afterwards. A null list becomes the shared cached empty collection so Count can be
      // read without a null check.
      clanColors_ = _clanColors == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_clanColors);
      if (_rotatable != null) {
        rotatable_ = _rotatable.Value;
        hasRotatable = true;
      }
      if (_correctUV != null) {
        correctUV_ = _correctUV.Value;
        hasCorrectUV = true;
      }
      customMeshName_ = _customMeshName;
    }
    public ClanEmblemIcon(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
      uint tag;

      // Each tag packs field number and wire type as (field << 3) | type. So 8 is field 1 varint,
      // 24 is field 3 varint, 32 is field 4 varint and 42 is field 5 length-delimited.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never a valid field key, so parsing stops with an exception instead of
          // treating it as data.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group. Any other
            // unrecognised tag is handed to ParseUnknownField and skipped.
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
          // Field 2 is accepted both as a single varint (16, wire type 0) and as a packed
          // length-delimited run (18, wire type 2).
          case 16:
          case 18: {
            clanColors_ = input.ReadInt32Array(tag);
            break;
          }
          case 24: {
            // ReadBool's return value becomes the presence flag, so the flag is set only when a
            // value was actually read.
            hasRotatable = input.ReadBool(out rotatable_);
            break;
          }
          case 32: {
            hasCorrectUV = input.ReadBool(out correctUV_);
            break;
          }
          case 42: {
            input.ReadString(out customMeshName_);
            break;
          }
        }
      }

      // If field 2 never appeared, the shared empty collection is used so later Count and foreach
      // calls do not meet null.
      if (clanColors_ == null) {
        clanColors_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading the descriptor forces its type initialiser to run before this class is used; the
    /// comparison's result is discarded.
    /// </summary>
    static ClanEmblemIcon() {
      object.ReferenceEquals(global::Sh.Settings.Proto.ClanEmblemsAndColors.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanEmblemIcon(input, extensionRegistry);
    }
    /// <summary>
    /// Because false is passed rather than null, the default instance reports HasRotatable and
    /// HasCorrectUV as true, with both values false.
    /// </summary>
    private static readonly global::Sh.Settings.ClanEmblemIcon defaultInstance = new ClanEmblemIcon(0, null, false, false, null);
    public static global::Sh.Settings.ClanEmblemIcon DefaultInstance {
      get { return defaultInstance; }
    }
    public override global::Sh.Settings.ClanEmblemIcon DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    private readonly int id_;
    // required int32 id = 1;
    public int Id {
      get { return id_; }
    }

    private readonly pbc::ReadOnlyCollection<int> clanColors_;
    // repeated int32 clanColors = 2;
    public bool ClanColorsNullOrEmpty {
      // Tests only Count and relies on the constructors to substitute an empty collection for a
      // missing list.
      get {
        return clanColors_.Count == 0;
      }
    }
    public pbc::ReadOnlyCollection<int> ClanColorsList {
      get { return clanColors_; }
    }
    private readonly bool hasRotatable;
    private readonly bool rotatable_;
    // optional bool rotatable = 3;
    public bool HasRotatable {
      get { return hasRotatable; }
    }
    public bool Rotatable {
      get { return rotatable_; }
    }

    private readonly bool hasCorrectUV;
    private readonly bool correctUV_;
    // optional bool correctUV = 4;
    public bool HasCorrectUV {
      get { return hasCorrectUV; }
    }
    public bool CorrectUV {
      get { return correctUV_; }
    }

    private readonly string customMeshName_;
    public string CustomMeshName {
      get { return customMeshName_; }
    }

    /// <summary>
    /// Writes fields in number order. Id and customMeshName are written unconditionally, colours
    /// only when the list is non-empty, and the two bools only when their presence flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, id_);
      if (clanColors_ != null && clanColors_.Count > 0) {
        output.WriteInt32Array(2, clanColors_);
      }
      if (hasRotatable) {
        output.WriteBool(3, rotatable_);
      }
      if (hasCorrectUV) {
        output.WriteBool(4, correctUV_);
      }
      output.WriteString(5, customMeshName_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums tag-plus-value sizes. For example, id 1 costs 2 bytes. Colours [3, 200] cost 1 + 2 data
    /// bytes plus one tag byte per element, 5 in all. A negative int32 element costs 10 data bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      {
        int dataSize = 0;
        foreach (int element in ClanColorsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // One tag byte per element is enough because field 2's unpacked tag, 16, fits in a single
        // varint byte.
        size += 1 * clanColors_.Count;
      }
      if (hasRotatable) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, rotatable_);
      }
      if (hasCorrectUV) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, correctUV_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(5, customMeshName_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      ClanEmblemIcon other = obj as ClanEmblemIcon;
      if (other == null) {
        return false;
      }
      if (id_ != other.id_) {
        return false;
      }
      // The reference check is only a shortcut: two references to the same collection, such as the
      // cached empty one, skip the loop. Otherwise the counts are compared first, then each
      // element in order.
      if (clanColors_ != other.clanColors_) {
        if (clanColors_.Count != other.clanColors_.Count) {
          return false;
        }
        for (int i = 0; i < clanColors_.Count; ++i) {
          if (clanColors_[i] != other.clanColors_[i]) {
            return false;
          }
        }
      }
      // The stored bool counts only when its presence flag is set, so two instances that both lack
      // the field are equal whatever bool they hold.
      if (hasRotatable != other.hasRotatable ||
          (hasRotatable && !rotatable_.Equals(other.rotatable_))) {
        return false;
      }
      if (hasCorrectUV != other.hasCorrectUV ||
          (hasCorrectUV && !correctUV_.Equals(other.correctUV_))) {
        return false;
      }
      // The string operator != compares contents, not references, and treats two nulls as equal.
      if (customMeshName_ != other.customMeshName_) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Required fields are printed with a presence flag of true; optional ones are printed with
    /// their own has-flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("clanColors", clanColors_, writer);
      PrintField("rotatable", hasRotatable, rotatable_, writer);
      PrintField("correctUV", hasCorrectUV, correctUV_, writer);
      PrintField("customMeshName", true, customMeshName_, writer);
    }
  }

  /// <summary>
  /// Colour entry pairing a numeric id with a UI hex colour string. Both fields are required and
  /// both are written on every WriteTo.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ClanColor : pb::GeneratedMessageLite<ClanColor> {
    private ClanColor() {
    }
    public ClanColor(
        int _id,
        string _uiHexColor) {
      id_ = _id;
      uiHexColor_ = _uiHexColor;
    }
    /// <summary>
    /// Tag 8 reads field 1 as a varint and tag 18 reads field 2 as a length-delimited string.
    /// Fields absent from the stream keep their zero or null defaults.
    /// </summary>
    public ClanColor(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadString(out uiHexColor_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }
    
    static ClanColor() {
      object.ReferenceEquals(global::Sh.Settings.Proto.ClanEmblemsAndColors.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanColor(input, extensionRegistry);
    }
    /// <summary>
    /// Default instance with id 0 and a null colour string.
    /// </summary>
    private static readonly global::Sh.Settings.ClanColor defaultInstance = new ClanColor(0, null);
    public static global::Sh.Settings.ClanColor DefaultInstance {
      get { return defaultInstance; }
    }
    public override global::Sh.Settings.ClanColor DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int id_;
    // required int32 id = 1;
    public int Id {
      get { return id_; }
    }

    private readonly string uiHexColor_;
    // required string uiHexColor = 2;
    public string UiHexColor {
      get { return uiHexColor_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, id_);
      output.WriteString(2, uiHexColor_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// For example, id 1 with "FFFFFF" costs 2 bytes for field 1, and 1 tag + 1 length + 6 content
    /// bytes = 8 for field 2, so 10 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, uiHexColor_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Equal only when both the id and the colour string match; the strings are compared by
    /// content.
    /// </summary>
    public override bool Equals(object obj) {
      ClanColor other = obj as ClanColor;
      if (other == null) {
        return false;
      }
      if (id_ != other.id_) {
        return false;
      }
      if (uiHexColor_ != other.uiHexColor_) {
        return false;
      }

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("uiHexColor", true, uiHexColor_, writer);
    }
  }

  /// <summary>
  /// Root settings message with four repeated lists of nested messages, each held as a read-only
  /// collection that the constructors replace with an empty one when missing.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ClanEmblemsAndColors : pb::GeneratedMessageLite<ClanEmblemsAndColors> {
    public ClanEmblemsAndColors(
        scg::IList<global::Sh.Settings.ClanEmblemFrame> _frames,
        scg::IList<global::Sh.Settings.ClanEmblemBack> _backs,
        scg::IList<global::Sh.Settings.ClanEmblemIcon> _icons,
        scg::IList<global::Sh.Settings.ClanColor> _colors) {
      // Each list is wrapped rather than copied. A null argument maps to the cached empty
      // collection for that element type.
      frames_ = _frames == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanEmblemFrame>() : new pbc::ReadOnlyCollection<global::Sh.Settings.ClanEmblemFrame>(_frames);
      backs_ = _backs == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanEmblemBack>() : new pbc::ReadOnlyCollection<global::Sh.Settings.ClanEmblemBack>(_backs);
      icons_ = _icons == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanEmblemIcon>() : new pbc::ReadOnlyCollection<global::Sh.Settings.ClanEmblemIcon>(_icons);
      colors_ = _colors == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanColor>() : new pbc::ReadOnlyCollection<global::Sh.Settings.ClanColor>(_colors);
    }
    public ClanEmblemsAndColors(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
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
          // Fields 1 to 4 all use wire type 2 (tags 10, 18, 26, 34). Each is read as an array of
          // messages, parsed with the element type's DefaultInstance as prototype.
          case 10: {
            frames_ = input.ReadMessageArray<global::Sh.Settings.ClanEmblemFrame>(tag, global::Sh.Settings.ClanEmblemFrame.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            backs_ = input.ReadMessageArray<global::Sh.Settings.ClanEmblemBack>(tag, global::Sh.Settings.ClanEmblemBack.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            icons_ = input.ReadMessageArray<global::Sh.Settings.ClanEmblemIcon>(tag, global::Sh.Settings.ClanEmblemIcon.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            colors_ = input.ReadMessageArray<global::Sh.Settings.ClanColor>(tag, global::Sh.Settings.ClanColor.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // Missing lists become the cached empty collections so the NullOrEmpty properties and the
      // size and equality loops can read Count directly.
      if (frames_ == null) {
        frames_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanEmblemFrame>();
      }
      if (backs_ == null) {
        backs_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanEmblemBack>();
      }
      if (icons_ == null) {
        icons_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanEmblemIcon>();
      }
      if (colors_ == null) {
        colors_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanColor>();
      }
      input.CheckLastTagZero();
    }
    
    static ClanEmblemsAndColors() {
      object.ReferenceEquals(global::Sh.Settings.Proto.ClanEmblemsAndColors.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanEmblemsAndColors(input, extensionRegistry);
    }
    /// <summary>
    /// In the default instance all four lists are empty, so it serialises to zero bytes.
    /// </summary>
    private static readonly global::Sh.Settings.ClanEmblemsAndColors defaultInstance = new ClanEmblemsAndColors(null, null, null, null);
    public static global::Sh.Settings.ClanEmblemsAndColors DefaultInstance {
      get { return defaultInstance; }
    }
    public override global::Sh.Settings.ClanEmblemsAndColors DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.ClanEmblemFrame> frames_;
    // repeated .ClanEmblemFrame frames = 1;
    public bool FramesNullOrEmpty {
      get {
        return frames_.Count == 0;
      }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.ClanEmblemFrame> FramesList {
      get { return frames_; }
    }

    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.ClanEmblemBack> backs_;
    // repeated .ClanEmblemBack backs = 2;
    public bool BacksNullOrEmpty {
      get {
        return backs_.Count == 0;
      }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.ClanEmblemBack> BacksList {
      get { return backs_; }
    }

    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.ClanEmblemIcon> icons_;
    // repeated .ClanEmblemIcon icons = 3;
    public bool IconsNullOrEmpty {
      get {
        return icons_.Count == 0;
      }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.ClanEmblemIcon> IconsList {
      get { return icons_; }
    }

    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.ClanColor> colors_;
    // repeated .ClanColor colors = 4;
    public bool ColorsNullOrEmpty {
      get {
        return colors_.Count == 0;
      }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.ClanColor> ColorsList {
      get { return colors_; }
    }

    /// <summary>
    /// Each non-empty list is written as a run of length-delimited messages under its field number,
    /// in order 1 to 4. Empty lists produce no bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (frames_ != null && frames_.Count > 0) {
        output.WriteMessageArray(1, frames_);
      }
      if (backs_ != null && backs_.Count > 0) {
        output.WriteMessageArray(2, backs_);
      }
      if (icons_ != null && icons_.Count > 0) {
        output.WriteMessageArray(3, icons_);
      }
      if (colors_ != null && colors_.Count > 0) {
        output.WriteMessageArray(4, colors_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each element costs its tag, its length prefix and its own SerializedSize, via
    /// ComputeMessageSize. For example, a 10-byte ClanColor under field 4 adds 1 + 1 + 10 = 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      foreach (global::Sh.Settings.ClanEmblemFrame element in FramesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::Sh.Settings.ClanEmblemBack element in BacksList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::Sh.Settings.ClanEmblemIcon element in IconsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (global::Sh.Settings.ClanColor element in ColorsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Lists are compared position by position with each element's Equals, so the same elements in
    /// a different order make two containers unequal.
    /// </summary>
    public override bool Equals(object obj) {
      ClanEmblemsAndColors other = obj as ClanEmblemsAndColors;
      if (other == null) {
        return false;
      }
      if (frames_ != other.frames_) {
        if (frames_.Count != other.frames_.Count) {
          return false;
        }
        for (int i = 0; i < frames_.Count; ++i) {
          if (!frames_[i].Equals(other.frames_[i])) {
            return false;
          }
        }
      }
      if (backs_ != other.backs_) {
        if (backs_.Count != other.backs_.Count) {
          return false;
        }
        for (int i = 0; i < backs_.Count; ++i) {
          if (!backs_[i].Equals(other.backs_[i])) {
            return false;
          }
        }
      }
      if (icons_ != other.icons_) {
        if (icons_.Count != other.icons_.Count) {
          return false;
        }
        for (int i = 0; i < icons_.Count; ++i) {
          if (!icons_[i].Equals(other.icons_[i])) {
            return false;
          }
        }
      }
      if (colors_ != other.colors_) {
        if (colors_.Count != other.colors_.Count) {
          return false;
        }
        for (int i = 0; i < colors_.Count; ++i) {
          if (!colors_[i].Equals(other.colors_[i])) {
            return false;
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Prints each list under its field name in field-number order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("frames", frames_, writer);
      PrintField("backs", backs_, writer);
      PrintField("icons", icons_, writer);
      PrintField("colors", colors_, writer);
    }
  }
}
