/*
 * Defines protocol-buffer lite messages for shared settings values, each with read-only fields: a
 * numerator/denominator pair, a pair of IntRange messages, a float min/max pair, location bounds
 * with a repeated list of per-grade size entries, and a rarity with a sort order. Each type is
 * built either from field values or by its stream constructor. The stream constructor loops over
 * tags, sends each known tag to its field and passes any other tag to ParseUnknownField. Output
 * goes through WriteTo, and SerializedSize recomputes the byte count from the same fields each
 * time it is read. Every static constructor touches Common.Descriptor so that type's static setup
 * runs first.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings {
  
  /// <summary>
  /// Holds two int32 fields, tags 1 and 2, and does no arithmetic on them; a parsed empty message
  /// has numerator 0 and denominator 1 and so equals DefaultInstance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Rational : pb::GeneratedMessageLite<Rational> {
    private static readonly Rational defaultInstance = new Rational(0, 1);

    private readonly int numerator_;
    /// <summary>
    /// The initializer runs before every constructor body, so the private constructor and a stream
    /// with no tag 16 both leave the denominator at 1 rather than 0.
    /// </summary>
    private readonly int denominator_ = 1;

    private Rational() { }

    public Rational(int _numerator, int _denominator) {
      numerator_ = _numerator;
      denominator_ = _denominator;
    }

    /// <summary>
    /// Reads tags until ReadTag reports the end of input. A tag packs field number and wire type as
    /// (field &lt;&lt; 3) | type, so 8 is field 1 as a varint and 16 is field 2 as a varint. Tag 0
    /// is never valid and throws. An end-group tag ends this message early. Any other tag is
    /// skipped through ParseUnknownField, so fields this type does not know do not stop parsing. A
    /// field that appears twice keeps the last value read.
    /// </summary>
    public Rational(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out numerator_);
            break;
          }
          case 16: {
            input.ReadInt32(out denominator_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading the static Common.Descriptor forces that type's static initialization before any
    /// member of this type is used; the comparison result itself is thrown away.
    /// </summary>
    static Rational() {
      object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null);
    }

    /// <summary>
    /// Factory the base class uses to parse a fresh instance from a stream; the values of the
    /// instance it is called on play no part.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Rational(input, extensionRegistry);
    }

    public static Rational DefaultInstance {
      get { return defaultInstance; }
    }

    public override Rational DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Numerator {
      get { return numerator_; }
    }

    public int Denominator {
      get { return denominator_; }
    }

    /// <summary>
    /// Both fields are written on every call, with no presence check, in tag order 1 then 2.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, numerator_);
      output.WriteInt32(2, denominator_);
    }

    public override int SerializedSize { get {
   return CalcSerializedSize();
    } }

    /// <summary>
    /// Sums the tag byte plus varint length for each field. Numerator 3 and denominator 4 give 2 +
    /// 2 = 4 bytes. A negative value such as -1 costs 1 + 10 = 11 bytes, because int32 varints are
    /// sign-extended to 64 bits.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, numerator_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, denominator_);
      return size;
    }

      #region Equals()

      /// <summary>
      /// Returns 0 for every instance, which stays consistent with Equals because any two equal
      /// instances share that hash.
      /// </summary>
      public override int GetHashCode() {
        int hash = 0;
        return hash;
      }

      /// <summary>
      /// Compares the stored fields as they are, so Rational(1, 2) and Rational(2, 4) are unequal
      /// because nothing reduces the fraction; a null or non-Rational argument gives false.
      /// </summary>
      public override bool Equals(object obj) {
        Rational other = obj as Rational;
        if (other == null) {
          return false;
        }


        if (numerator_ != other.numerator_) {return false;}
        if (denominator_ != other.denominator_) {return false;}
        return true;
      }

      #endregion

      #region Print

      /// <summary>
      /// Appends each field under its proto name in tag order.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("numerator", true, numerator_, writer);
      PrintField("denominator", true, denominator_, writer);
      }


      #endregion

  }
  
  /// <summary>
  /// Holds two optional IntRange messages, tags 1 and 2; either may be null, and DefaultInstance
  /// has both null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class IntRangeRandom : pb::GeneratedMessageLite<IntRangeRandom> {
    private static readonly IntRangeRandom defaultInstance = new IntRangeRandom((IntRange) null, (IntRange) null);

    private readonly IntRange min_ = null;
    private readonly IntRange max_ = null;

    private IntRangeRandom() { }

    public IntRangeRandom(IntRange _min, IntRange _max) {
      min_ = _min;
      max_ = _max;
    }

    /// <summary>
    /// Tags 10 and 18 are fields 1 and 2 with wire type 2 (length-delimited), computed as (1
    /// &lt;&lt; 3) | 2 and (2 &lt;&lt; 3) | 2. Each is read as a nested message with
    /// IntRange.DefaultInstance as the prototype, and a repeat of the same tag replaces the earlier
    /// value.
    /// </summary>
    public IntRangeRandom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            min_ = input.ReadMessage<IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            max_ = input.ReadMessage<IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static IntRangeRandom() {
      object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new IntRangeRandom(input, extensionRegistry);
    }

    public static IntRangeRandom DefaultInstance {
      get { return defaultInstance; }
    }

    public override IntRangeRandom DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public IntRange Min {
      get { return min_; }
    }

    public IntRange Max {
      get { return max_; }
    }

    /// <summary>
    /// A null field is left out of the output, matching CalcSerializedSize, and because an absent
    /// tag leaves the field at its null initializer, a null Min parses back as null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (min_ != null) {output.WriteMessage(1, min_);}
      if (max_ != null) {output.WriteMessage(2, max_);}
    }

    public override int SerializedSize { get {
   return CalcSerializedSize();
    } }

    private int CalcSerializedSize() {
      int size = 0;
      if (min_ != null) {size += pb::CodedOutputStream.ComputeMessageSize(1, min_);}
      if (max_ != null) {size += pb::CodedOutputStream.ComputeMessageSize(2, max_);}
      return size;
    }

      #region Equals()

      public override int GetHashCode() {
        int hash = 0;
        return hash;
      }

      /// <summary>
      /// Two null fields count as equal, and a null here against a non-null there returns false;
      /// when this side is set, the decision goes to IntRange.Equals, which then also receives
      /// other's field even if that is null.
      /// </summary>
      public override bool Equals(object obj) {
        IntRangeRandom other = obj as IntRangeRandom;
        if (other == null) {
          return false;
        }

        if ((min_ == null && other.min_ != null) || (min_ != null && !min_.Equals(other.min_))) { return false; }
        if ((max_ == null && other.max_ != null) || (max_ != null && !max_.Equals(other.max_))) { return false; }
        return true;
      }

      #endregion

      #region Print

      public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("min", true, min_, writer);
      PrintField("max", true, max_, writer);
      }


      #endregion

  }
  
  /// <summary>
  /// Holds two 32-bit floats; nothing here requires min to be at most max.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FloatRange : pb::GeneratedMessageLite<FloatRange> {
    private static readonly FloatRange defaultInstance = new FloatRange(0F, 0F);

    private readonly float min_;
    private readonly float max_;

    private FloatRange() { }

    public FloatRange(float _min, float _max) {
      min_ = _min;
      max_ = _max;
    }

    /// <summary>
    /// Tags 13 and 21 are fields 1 and 2 with wire type 5 (fixed 32-bit), computed as (1 &lt;&lt;
    /// 3) | 5 and (2 &lt;&lt; 3) | 5; the same field number arriving with another wire type falls
    /// through to ParseUnknownField.
    /// </summary>
    public FloatRange(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 13: {
            input.ReadFloat(out min_);
            break;
          }
          case 21: {
            input.ReadFloat(out max_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static FloatRange() {
      object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FloatRange(input, extensionRegistry);
    }

    public static FloatRange DefaultInstance {
      get { return defaultInstance; }
    }

    public override FloatRange DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public float Min {
      get { return min_; }
    }

    public float Max {
      get { return max_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteFloat(1, min_);
      output.WriteFloat(2, max_);
    }

    public override int SerializedSize { get {
   return CalcSerializedSize();
    } }

    /// <summary>
    /// Each float costs 1 tag byte plus 4 data bytes whatever its value, so this always returns 10.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeFloatSize(1, min_);
      size += pb::CodedOutputStream.ComputeFloatSize(2, max_);
      return size;
    }

      #region Equals()

      public override int GetHashCode() {
        int hash = 0;
        return hash;
      }

      /// <summary>
      /// Uses float != comparison, so 0f and -0f compare equal, while a NaN in either field makes
      /// Equals return false even when an instance is compared with itself.
      /// </summary>
      public override bool Equals(object obj) {
        FloatRange other = obj as FloatRange;
        if (other == null) {
          return false;
        }


        if (min_ != other.min_) {return false;}
        if (max_ != other.max_) {return false;}
        return true;
      }

      #endregion

      #region Print

      public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("min", true, min_, writer);
      PrintField("max", true, max_, writer);
      }


      #endregion

  }
  
  /// <summary>
  /// Three int32 fields plus a repeated list of SizeFromThroneDependency entries; both value
  /// constructors store a non-null collection, which SizesNullOrEmpty depends on.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LocationBounds : pb::GeneratedMessageLite<LocationBounds> {
    private static readonly LocationBounds defaultInstance = new LocationBounds(0, 0, 0, null);

    private readonly int topMinX_;
    private readonly int bottomMinX_;
    private readonly int minY_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.LocationBounds.Types.SizeFromThroneDependency> sizes_;

    /// <summary>
    /// Uses the cached empty read-only collection from ReadOnlyCollectionsCache instead of null.
    /// </summary>
    private LocationBounds() {
      sizes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.LocationBounds.Types.SizeFromThroneDependency>();
    }

    /// <summary>
    /// A null list becomes the cached empty collection. Any other list is wrapped by
    /// ReadOnlyCollection, not copied, so later changes to the caller's list show through
    /// SizesList.
    /// </summary>
    public LocationBounds(int _topMinX, int _bottomMinX, int _minY, scg::IList<global::Sh.Settings.LocationBounds.Types.SizeFromThroneDependency> _sizes) {
      topMinX_ = _topMinX;
      bottomMinX_ = _bottomMinX;
      minY_ = _minY;
      sizes_ = _sizes == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.LocationBounds.Types.SizeFromThroneDependency>() : new sco::ReadOnlyCollection<global::Sh.Settings.LocationBounds.Types.SizeFromThroneDependency>(_sizes);
    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1 to 3 as varints, and 34 is field 4 as length-delimited, (4
    /// &lt;&lt; 3) | 2. For tag 34, ReadMessageArray receives the tag so it can read the repeated
    /// entries. Each entry is parsed against SizeFromThroneDependency.DefaultInstance, and the
    /// returned collection replaces sizes_.
    /// </summary>
    public LocationBounds(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out topMinX_);
            break;
          }
          case 16: {
            input.ReadInt32(out bottomMinX_);
            break;
          }
          case 24: {
            input.ReadInt32(out minY_);
            break;
          }
          case 34: {
            sizes_ = input.ReadMessageArray<global::Sh.Settings.LocationBounds.Types.SizeFromThroneDependency>(tag, global::Sh.Settings.LocationBounds.Types.SizeFromThroneDependency.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // A stream without tag 34 leaves sizes_ unassigned, so it is set to the cached empty
      // collection.
      if (sizes_ == null) {
        sizes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.LocationBounds.Types.SizeFromThroneDependency>();
      }
      
      input.CheckLastTagZero();
    }

    static LocationBounds() {
      object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new LocationBounds(input, extensionRegistry);
    }

    public static LocationBounds DefaultInstance {
      get { return defaultInstance; }
    }

    public override LocationBounds DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int TopMinX {
      get { return topMinX_; }
    }

    public int BottomMinX {
      get { return bottomMinX_; }
    }

    public int MinY {
      get { return minY_; }
    }

    /// <summary>
    /// Checks only Count and would throw if sizes_ were null, so it relies on the constructors'
    /// non-null fallback.
    /// </summary>
    public bool SizesNullOrEmpty { get { return sizes_.Count == 0; } }
    public sco::ReadOnlyCollection<global::Sh.Settings.LocationBounds.Types.SizeFromThroneDependency> SizesList {
      get { return sizes_; }
    }

    /// <summary>
    /// The three int fields are always written. Field 4 is written only when the list has entries,
    /// so an empty list adds no bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, topMinX_);
      output.WriteInt32(2, bottomMinX_);
      output.WriteInt32(3, minY_);
      if (sizes_ != null && sizes_.Count > 0) {
        output.WriteMessageArray(4, sizes_);
      }
    }

    public override int SerializedSize { get {
   return CalcSerializedSize();
    } }

    /// <summary>
    /// Each entry costs its own tag byte, a length prefix and its body. An entry holding three
    /// small values has a 6-byte body, so it adds 1 + 1 + 6 = 8 bytes, and two such entries add 16.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, topMinX_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, bottomMinX_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, minY_);
      if (sizes_ != null) {
        foreach (Sh.Settings.LocationBounds.Types.SizeFromThroneDependency element in sizes_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }

      #region Equals()

      public override int GetHashCode() {
        int hash = 0;
        return hash;
      }

      /// <summary>
      /// The != on sizes_ compares references, so when both instances hold the same collection the
      /// entry loop is skipped. Otherwise the counts must match and entries are compared position
      /// by position, so the same entries in another order are unequal.
      /// </summary>
      public override bool Equals(object obj) {
        LocationBounds other = obj as LocationBounds;
        if (other == null) {
          return false;
        }


        if (topMinX_ != other.topMinX_) {return false;}
        if (bottomMinX_ != other.bottomMinX_) {return false;}
        if (minY_ != other.minY_) {return false;}
        if (sizes_ != other.sizes_) {
          if (sizes_.Count != other.sizes_.Count) {
            return false;
          }

          for (int ix=0; ix < sizes_.Count; ix++) {
            if (!sizes_[ix].Equals(other.sizes_[ix])) {
              return false;
            }

          }
        }
        return true;
      }

      #endregion

      #region Print

      public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("topMinX", true, topMinX_, writer);
      PrintField("bottomMinX", true, bottomMinX_, writer);
      PrintField("minY", true, minY_, writer);
      // The repeated field goes through the collection overload of PrintField, which takes no
      // extra flag.
      PrintField("sizes", sizes_, writer);
      }


      #endregion

    #region Nested types
    /// <summary>
    /// Container for the message types nested under LocationBounds.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One entry of LocationBounds.SizesList: three int32 fields, tags 1 to 3, all written on
      /// every call.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SizeFromThroneDependency : pb::GeneratedMessageLite<SizeFromThroneDependency> {
        private static readonly SizeFromThroneDependency defaultInstance = new SizeFromThroneDependency(0, 0, 0);

        private readonly int throneGrade_;
        private readonly int maxX_;
        private readonly int maxY_;

        private SizeFromThroneDependency() { }

        public SizeFromThroneDependency(int _throneGrade, int _maxX, int _maxY) {
          throneGrade_ = _throneGrade;
          maxX_ = _maxX;
          maxY_ = _maxY;
        }

        /// <summary>
        /// Uses the same tag scheme as LocationBounds fields 1 to 3: 8, 16 and 24 are varints for
        /// fields 1, 2 and 3, and the last value read for a repeated tag wins.
        /// </summary>
        public SizeFromThroneDependency(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadInt32(out throneGrade_);
                break;
              }
              case 16: {
                input.ReadInt32(out maxX_);
                break;
              }
              case 24: {
                input.ReadInt32(out maxY_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }

        static SizeFromThroneDependency() {
          object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new SizeFromThroneDependency(input, extensionRegistry);
        }

        public static SizeFromThroneDependency DefaultInstance {
          get { return defaultInstance; }
        }

        public override SizeFromThroneDependency DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int ThroneGrade {
          get { return throneGrade_; }
        }

        public int MaxX {
          get { return maxX_; }
        }

        public int MaxY {
          get { return maxY_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, throneGrade_);
          output.WriteInt32(2, maxX_);
          output.WriteInt32(3, maxY_);
        }

        public override int SerializedSize { get {
   return CalcSerializedSize();
        } }

        /// <summary>
        /// Example: grade 2, maxX 10 and maxY 20 each fit in one varint byte, so the size is 3 × (1
        /// + 1) = 6 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, throneGrade_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, maxX_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, maxY_);
          return size;
        }

    #region Equals()

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Compares all three ints; LocationBounds.Equals applies this test to each list position.
    /// </summary>
    public override bool Equals(object obj) {
      SizeFromThroneDependency other = obj as SizeFromThroneDependency;
      if (other == null) {
        return false;
      }


      if (throneGrade_ != other.throneGrade_) {return false;}
      if (maxX_ != other.maxX_) {return false;}
      if (maxY_ != other.maxY_) {return false;}
      return true;
    }

        #endregion

        #region Print

        public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("throneGrade", true, throneGrade_, writer);
      PrintField("maxX", true, maxX_, writer);
      PrintField("maxY", true, maxY_, writer);
        }


        #endregion

      }
    }
    #endregion
  }
  
  /// <summary>
  /// Pairs a Rarity enum value, tag 1, with an int32 sort order, tag 2; DefaultInstance uses
  /// Rarity.COMMON and 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RarityDescription : pb::GeneratedMessageLite<RarityDescription> {
    private static readonly RarityDescription defaultInstance = new RarityDescription(global::Sh.Settings.Rarity.COMMON, 0);

    private readonly global::Sh.Settings.Rarity rarity_;
    private readonly int sortOrder_ = 0;

    private RarityDescription() { }

    public RarityDescription(global::Sh.Settings.Rarity _rarity, int _sortOrder) {
      rarity_ = _rarity;
      sortOrder_ = _sortOrder;
    }

    /// <summary>
    /// Tag 8 reads the enum from a varint through ReadEnum, with rarity_ passed by ref. Tag 16
    /// reads the sort order, and other tags go to ParseUnknownField.
    /// </summary>
    public RarityDescription(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum(ref rarity_);
            break;
          }
          case 16: {
            input.ReadInt32(out sortOrder_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static RarityDescription() {
      object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RarityDescription(input, extensionRegistry);
    }

    public static RarityDescription DefaultInstance {
      get { return defaultInstance; }
    }

    public override RarityDescription DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.Settings.Rarity Rarity {
      get { return rarity_; }
    }

    public int SortOrder {
      get { return sortOrder_; }
    }

    /// <summary>
    /// Writes the enum under tag 1, passing both its integer value and the enum itself; both fields
    /// are written on every call.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) rarity_, rarity_);
      output.WriteInt32(2, sortOrder_);
    }

    public override int SerializedSize { get {
   return CalcSerializedSize();
    } }

    /// <summary>
    /// Reads the enum through the Rarity property, which returns the same field WriteTo uses, so
    /// the computed size matches the bytes written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Rarity);
      size += pb::CodedOutputStream.ComputeInt32Size(2, sortOrder_);
      return size;
    }

      #region Equals()

      public override int GetHashCode() {
        int hash = 0;
        return hash;
      }

      /// <summary>
      /// Equal only when both the enum value and the sort order match; a null or
      /// non-RarityDescription argument gives false.
      /// </summary>
      public override bool Equals(object obj) {
        RarityDescription other = obj as RarityDescription;
        if (other == null) {
          return false;
        }


        if (rarity_ != other.rarity_) {return false;}
        if (sortOrder_ != other.sortOrder_) {return false;}
        return true;
      }

      #endregion

      #region Print

      public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rarity", true, rarity_, writer);
      PrintField("sortOrder", true, sortOrder_, writer);
      }


      #endregion

  }
  
}
