/*
 * Defines an immutable Caravan settings message with a required grade, an optional upgrade time
 * and an optional nested Resources upgrade price, plus a Builder that creates and edits it. The
 * message serializes to and parses from the protocol buffer wire format, and compares and hashes
 * only the fields that are present. The Builder uses copy-on-write: it shares an existing message
 * until the first edit, when PrepareBuilder copies that message into a private instance.
 * BuildPartial hands that instance out and marks it shared again, so later edits never change a
 * message that was already returned. The static ParseFrom overloads all route input through a
 * fresh Builder and BuildParsed.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System;
using System.IO;
using Sh.Settings.Proto;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Caravan : pb::GeneratedMessageLite<Caravan, Caravan.Builder> {
    /// <summary>
    /// Private, so instances come only from this class and its Builder.
    /// </summary>
    private Caravan() { }
    /// <summary>
    /// Shared empty message with every presence flag false; builders start from it, and MergeFrom
    /// skips it entirely.
    /// </summary>
    private static readonly Caravan defaultInstance = new Caravan().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal-sorted order for the binary search in the stream MergeFrom, and
    /// each tag below sits at the same index as its name, so the two arrays must be edited
    /// together.
    /// </summary>
    private static readonly string[] _caravanFieldNames = new string[] { "grade", "upgradePrice", "upgradeTime" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type: grade 1&lt;&lt;3|0
    /// = 8, upgradePrice 3&lt;&lt;3|2 = 26 (length-delimited), upgradeTime 2&lt;&lt;3|0 = 16.
    /// </summary>
    private static readonly uint[] _caravanFieldTags = new uint[] { 8, 26, 16 };

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reads SerializedSize first so the size is computed and cached before any bytes are
      // written.
      int size = SerializedSize;
      string[] field_names = _caravanFieldNames;
      // Writes the fields in field-number order, so the name indexes do not follow the write
      // order: upgradeTime is name index 2 and upgradePrice is index 1.
      if (hasGrade) {
        output.WriteInt32(1, field_names[0], Grade);
      }
      if (hasUpgradeTime) {
        output.WriteInt32(2, field_names[2], UpgradeTime);
      }
      if (hasUpgradePrice) {
        output.WriteMessage(3, field_names[1], UpgradePrice);
      }
    }

    /// <summary>
    /// A cached value of -1 means the size has not been computed yet.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Adds the encoded size of each present field and caches the total; absent fields add nothing,
    /// so an empty message has size 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasGrade) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Grade);
      }
      if (hasUpgradeTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, UpgradeTime);
      }
      if (hasUpgradePrice) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, UpgradePrice);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public static Caravan DefaultInstance {
      get { return defaultInstance; }
    }

    public override Caravan DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override Caravan ThisMessage {
      get { return this; }
    }

    public bool HasGrade {
      get { return hasGrade; }
    }
    private bool hasGrade;
    public const int GradeFieldNumber = 1;
    private int grade_ = 0;
    public int Grade {
      get { return grade_; }
    }
    
    public bool HasUpgradeTime {
      get { return hasUpgradeTime; }
    }
    private bool hasUpgradeTime;
    public const int UpgradeTimeFieldNumber = 2;
    private int upgradeTime_ = 0;
    public int UpgradeTime {
      get { return upgradeTime_; }
    }
    
    public bool HasUpgradePrice {
      get { return hasUpgradePrice; }
    }
    private bool hasUpgradePrice;
    public const int UpgradePriceFieldNumber = 3;
    private global::Sh.Settings.Resources upgradePrice_;
    public global::Sh.Settings.Resources UpgradePrice {
      // Never returns null: an unset or cleared price reads as the Resources default instance.
      get { return upgradePrice_ ?? global::Sh.Settings.Resources.DefaultInstance; }
    }
    
    /// <summary>
    /// A message is incomplete without a grade, and a present price must itself be complete; the
    /// upgrade time is never checked.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasGrade) return false;
        if (HasUpgradePrice) {
          if (!UpgradePrice.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in each present field, so an unset field and a field
    /// set to 0 can hash differently.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasGrade) hash ^= grade_.GetHashCode();
      if (hasUpgradeTime) hash ^= upgradeTime_.GetHashCode();
      if (hasUpgradePrice) hash ^= upgradePrice_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      Caravan other = obj as Caravan;
      if (other == null) return false;
      // Two messages are equal only if each field has the same presence flag and, when present,
      // the same value.
      if (hasGrade != other.hasGrade || (hasGrade && !grade_.Equals(other.grade_))) return false;
      if (hasUpgradeTime != other.hasUpgradeTime || (hasUpgradeTime && !upgradeTime_.Equals(other.upgradeTime_))) return false;
      if (hasUpgradePrice != other.hasUpgradePrice || (hasUpgradePrice && !upgradePrice_.Equals(other.upgradePrice_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("grade", hasGrade, grade_, writer);
      PrintField("upgradeTime", hasUpgradeTime, upgradeTime_, writer);
      PrintField("upgradePrice", hasUpgradePrice, upgradePrice_, writer);
    }
    
    public static Caravan ParseFrom(pb::ByteString data) {
      // The cast is needed because MergeFrom returns the base builder type.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static Caravan ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static Caravan ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static Caravan ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static Caravan ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static Caravan ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static Caravan ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static Caravan ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static Caravan ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static Caravan ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Makes no change to the instance; the Builder's resultIsReadOnly flag is what keeps returned
    /// messages from being edited.
    /// </summary>
    private Caravan MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message until its first edit, so creating one copies nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(Caravan prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<Caravan, Builder> {
      /// <summary>
      /// Either a shared message that must not be changed, or a private copy this builder owns;
      /// resultIsReadOnly tells which.
      /// </summary>
      private Caravan result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(Caravan cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copies a shared result into a new private instance before the first edit. The flag is
      /// cleared before the merge because MergeFrom calls PrepareBuilder again and would recurse
      /// without end otherwise. Merging from the default instance returns at once, leaving a fresh
      /// empty message.
      /// </summary>
      private Caravan PrepareBuilder() {
        if (resultIsReadOnly) {
          Caravan original = result;
          result = new Caravan();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Reading the message through this property triggers the copy, so the base class always gets
      /// an editable instance.
      /// </summary>
      protected override Caravan MessageBeingBuilt {
        get {
          return PrepareBuilder();
        }
      }
      
      /// <summary>
      /// Drops the current contents by pointing back at the shared default instance instead of
      /// clearing fields in place.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared again; a private result must be copied so the two builders
      /// do not edit one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override Caravan DefaultInstanceForType {
        get { return global::Sh.Settings.Caravan.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns the result without checking that grade is set, then marks it shared so the next
      /// edit copies it and the returned message stays unchanged.
      /// </summary>
      public override Caravan BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is Caravan) {
          return MergeFrom((Caravan) other);
        } else {
          // Messages of any other type are left to the base builder.
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(Caravan other) {
        // Scalar fields that are present in other overwrite this builder's values, while a present
        // price is merged field by field rather than replaced.
        if (other == global::Sh.Settings.Caravan.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGrade) {
          Grade = other.Grade;
        }
        if (other.HasUpgradeTime) {
          UpgradeTime = other.UpgradeTime;
        }
        if (other.HasUpgradePrice) {
          MergeUpgradePrice(other.UpgradePrice);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 that comes with a field name is looked up by name, for example
          // "upgradeTime" is found at index 2 and becomes tag 16; a name that is not in the list
          // is passed to ParseUnknownField and skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_caravanFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _caravanFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name cannot be decoded and fails the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an enclosing
              // message.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 reports whether a value was read, and that result becomes the presence
              // flag.
              result.hasGrade = input.ReadInt32(ref result.grade_);
              break;
            }
            case 16: {
              result.hasUpgradeTime = input.ReadInt32(ref result.upgradeTime_);
              break;
            }
            case 26: {
              // If a price is already present, the incoming bytes are merged into it, so several
              // occurrences of field 3 in one stream combine into one value.
              global::Sh.Settings.Resources.Builder subBuilder = global::Sh.Settings.Resources.CreateBuilder();
              if (result.hasUpgradePrice) {
                subBuilder.MergeFrom(UpgradePrice);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              UpgradePrice = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasGrade {
        get { return result.hasGrade; }
      }
      public int Grade {
        get { return result.Grade; }
        set { SetGrade(value); }
      }
      public Builder SetGrade(int value) {
        // Each setter and clear method calls PrepareBuilder first so a message shared with other
        // holders is never changed.
        PrepareBuilder();
        result.hasGrade = true;
        result.grade_ = value;
        return this;
      }
      public Builder ClearGrade() {
        PrepareBuilder();
        result.hasGrade = false;
        // Clearing resets the value to 0 as well as the flag, so Grade reads 0 after a clear.
        result.grade_ = 0;
        return this;
      }
      
      public bool HasUpgradeTime {
        get { return result.hasUpgradeTime; }
      }
      public int UpgradeTime {
        get { return result.UpgradeTime; }
        set { SetUpgradeTime(value); }
      }
      public Builder SetUpgradeTime(int value) {
        PrepareBuilder();
        result.hasUpgradeTime = true;
        result.upgradeTime_ = value;
        return this;
      }
      public Builder ClearUpgradeTime() {
        PrepareBuilder();
        result.hasUpgradeTime = false;
        result.upgradeTime_ = 0;
        return this;
      }
      
      public bool HasUpgradePrice {
        get { return result.hasUpgradePrice; }
      }
      public global::Sh.Settings.Resources UpgradePrice {
        get { return result.UpgradePrice; }
        set { SetUpgradePrice(value); }
      }
      public Builder SetUpgradePrice(global::Sh.Settings.Resources value) {
        // Null is rejected; use ClearUpgradePrice to remove the price.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUpgradePrice = true;
        result.upgradePrice_ = value;
        return this;
      }
      public Builder SetUpgradePrice(global::Sh.Settings.Resources.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasUpgradePrice = true;
        result.upgradePrice_ = builderForValue.Build();
        return this;
      }
      public Builder MergeUpgradePrice(global::Sh.Settings.Resources value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges into the existing price only when one is set and it is not the default instance;
        // otherwise the incoming value is stored as is.
        if (result.hasUpgradePrice &&
            result.upgradePrice_ != global::Sh.Settings.Resources.DefaultInstance) {
            result.upgradePrice_ = global::Sh.Settings.Resources.CreateBuilder(result.upgradePrice_).MergeFrom(value).BuildPartial();
        } else {
          result.upgradePrice_ = value;
        }
        result.hasUpgradePrice = true;
        return this;
      }
      public Builder ClearUpgradePrice() {
        PrepareBuilder();
        result.hasUpgradePrice = false;
        // Stores null, and the UpgradePrice getter then falls back to the Resources default
        // instance.
        result.upgradePrice_ = null;
        return this;
      }
    }
    static Caravan() {
      // Reading the Descriptor field makes the runtime run the Sh.Settings.Proto.Caravan static
      // constructor before this type is used.
      object.ReferenceEquals(global::Sh.Settings.Proto.Caravan.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
