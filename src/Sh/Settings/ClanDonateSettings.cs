/*
 * Defines the ClanDonateSettings message and its two nested messages, GradeSetting and
 * ResourceDonateSetting, as immutable objects that read from and write to a protocol buffer
 * stream. A ClanDonateSettings holds two int limits and a list of GradeSetting, and each
 * GradeSetting holds two ints and a list of ResourceDonateSetting. Each class follows the same
 * cycle: the stream constructor reads tags until input ends, WriteTo emits the fields in
 * field-number order, and CalcSerializedSize sums the encoded size of the same fields. Equals
 * compares every field by value, and PrintTo writes each field by name into a StringBuilder.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  #region Messages
  /// <summary>
  /// Immutable top-level message: every field is readonly and set only in a constructor, and both
  /// lists are exposed only as ReadOnlyCollection.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanDonateSettings : pb::GeneratedMessageLite<ClanDonateSettings> {
    /// <summary>
    /// Leaves both limits at 0 and points the list at the shared empty collection, so an instance
    /// built here never holds a null list.
    /// </summary>
    private ClanDonateSettings() {
      settingsPerGrade_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanDonateSettings.Types.GradeSetting>();
    }

    /// <summary>
    /// The given list is wrapped in a ReadOnlyCollection, not copied, so later changes to the
    /// caller's list show through this message; a null argument becomes the shared empty collection
    /// instead.
    /// </summary>
    public ClanDonateSettings(int _maxDonatePiecesCountPerBid, int _maxDonatePiecesCountPerDay, scg::IList<global::Sh.Settings.ClanDonateSettings.Types.GradeSetting> _settingsPerGrade) {
      maxDonatePiecesCountPerBid_ = _maxDonatePiecesCountPerBid;
      maxDonatePiecesCountPerDay_ = _maxDonatePiecesCountPerDay;
      settingsPerGrade_ = _settingsPerGrade == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanDonateSettings.Types.GradeSetting>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ClanDonateSettings.Types.GradeSetting>(_settingsPerGrade);
    }

    /// <summary>
    /// Reads tags until ReadTag reports the end of input. Each tag is (field number &lt;&lt; 3) |
    /// wire type, so each case value encodes a field and how it is stored. A scalar field that
    /// appears more than once keeps the last value read.
    /// </summary>
    public ClanDonateSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Tag 0 is never a valid field tag, so parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early and returns before the empty-list fallback
            // below; any other unrecognised tag is handed to ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 8 = (1 << 3) | 0: field 1, varint.
          case 8: {
            input.ReadInt32(out maxDonatePiecesCountPerBid_);
            break;
          }
          // 16 = (2 << 3) | 0: field 2, varint.
          case 16: {
            input.ReadInt32(out maxDonatePiecesCountPerDay_);
            break;
          }
          // 26 = (3 << 3) | 2: field 3, length-delimited. The list is replaced by the result of
          // ReadMessageArray, which is given the GradeSetting default instance for the element
          // type.
          case 26: {
            settingsPerGrade_ = input.ReadMessageArray<global::Sh.Settings.ClanDonateSettings.Types.GradeSetting>(tag, global::Sh.Settings.ClanDonateSettings.Types.GradeSetting.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // The stream constructor never initialises the list itself, so when field 3 never appeared
      // it is still null here and is set to the shared empty collection.
      if (settingsPerGrade_ == null) {
        settingsPerGrade_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanDonateSettings.Types.GradeSetting>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Lets an existing instance, such as DefaultInstance, build a new ClanDonateSettings from a
    /// stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanDonateSettings(input, extensionRegistry);
    }
    /// <summary>
    /// Both limits are 0 and the null list is turned into the shared empty collection by the
    /// constructor.
    /// </summary>
    private static readonly ClanDonateSettings defaultInstance = new ClanDonateSettings(
      0,
      0,
      (global::System.Collections.Generic.IList<global::Sh.Settings.ClanDonateSettings.Types.GradeSetting>) null
    );
    /// <summary>
    /// Reading Clan.Descriptor makes the runtime run Clan's static initialisation before this type
    /// is used. The result of the comparison is discarded.
    /// </summary>
    static ClanDonateSettings() {
      object.ReferenceEquals(Clan.Descriptor, null);
    }
    
    public static ClanDonateSettings DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override ClanDonateSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int maxDonatePiecesCountPerBid_;
    public int MaxDonatePiecesCountPerBid {
      get { return maxDonatePiecesCountPerBid_; }
    }
    
    private readonly int maxDonatePiecesCountPerDay_;
    public int MaxDonatePiecesCountPerDay {
      get { return maxDonatePiecesCountPerDay_; }
    }
    
    /// <summary>
    /// Checks only Count == 0 and reads Count directly, so it depends on the list having been set.
    /// </summary>
    public bool SettingsPerGradeNullOrEmpty {
      get { return settingsPerGrade_.Count == 0; }
    }
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ClanDonateSettings.Types.GradeSetting> settingsPerGrade_;
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ClanDonateSettings.Types.GradeSetting> SettingsPerGradeList {
      get { return settingsPerGrade_; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      
      #region Messages
      /// <summary>
      /// One entry of a grade's donation rules: a resource type with a DonatePieceSize and a
      /// DonatePiecesCount.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ResourceDonateSetting : pb::GeneratedMessageLite<ResourceDonateSetting> {
        private ResourceDonateSetting() { }

        public ResourceDonateSetting(global::Sh.Settings.ResourceType _resourceType, int _donatePieceSize, int _donatePiecesCount) {
          resourceType_ = _resourceType;
          donatePieceSize_ = _donatePieceSize;
          donatePiecesCount_ = _donatePiecesCount;
        }

        /// <summary>
        /// Same tag loop as the outer message. Here 8 is field 1 (enum), 16 is field 2 and 24 = (3
        /// &lt;&lt; 3) | 0 is field 3, all varints.
        /// </summary>
        public ResourceDonateSetting(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // Reads by ref, so when field 1 is absent the field keeps its MANA initialiser.
                input.ReadEnum<global::Sh.Settings.ResourceType>(ref resourceType_);
                break;
              }
              case 16: {
                input.ReadInt32(out donatePieceSize_);
                break;
              }
              case 24: {
                input.ReadInt32(out donatePiecesCount_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ResourceDonateSetting(input, extensionRegistry);
        }
        /// <summary>
        /// The default instance has the MANA resource type and zero size and count, matching the
        /// field initialiser below.
        /// </summary>
        private static readonly ResourceDonateSetting defaultInstance = new ResourceDonateSetting(
          (global::Sh.Settings.ResourceType) global::Sh.Settings.ResourceType.MANA,
          0,
          0
        );
        static ResourceDonateSetting() {
          object.ReferenceEquals(Clan.Descriptor, null);
        }
        
        public static ResourceDonateSetting DefaultInstance {
          get {
            return defaultInstance;
          }
        }
        
        public override ResourceDonateSetting DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly global::Sh.Settings.ResourceType resourceType_ = global::Sh.Settings.ResourceType.MANA;
        public global::Sh.Settings.ResourceType ResourceType {
          get { return resourceType_; }
        }
        
        private readonly int donatePieceSize_;
        public int DonatePieceSize {
          get { return donatePieceSize_; }
        }
        
        private readonly int donatePiecesCount_;
        public int DonatePiecesCount {
          get { return donatePiecesCount_; }
        }
        
        /// <summary>
        /// All three fields are written every time, even at their default values, in the order 1,
        /// 2, 3.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteEnum(1, (int) resourceType_, resourceType_);
          output.WriteInt32(2, donatePieceSize_);
          output.WriteInt32(3, donatePiecesCount_);
        }
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Each field adds one tag byte plus its varint. For example, with an enum value below 128,
        /// size 100 and count 3, each field takes 2 bytes, so the total is 6.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) resourceType_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, donatePieceSize_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, donatePiecesCount_);
          return size;
        }
        /// <summary>
        /// Every instance hashes to 0, which agrees with Equals for any two instances.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Two settings are equal only when the resource type, piece size and piece count all
        /// match.
        /// </summary>
        public override bool Equals(object obj) {
          ResourceDonateSetting other = obj as ResourceDonateSetting;
          if (other == null) return false;
          if (resourceType_ != other.resourceType_) return false;
          if (donatePieceSize_ != other.donatePieceSize_) return false;
          if (donatePiecesCount_ != other.donatePiecesCount_) return false;
          return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("resourceType", true, resourceType_, writer);
          PrintField("donatePieceSize", true, donatePieceSize_, writer);
          PrintField("donatePiecesCount", true, donatePiecesCount_, writer);
        }
      }
      
      /// <summary>
      /// One grade's donation rules: a Grade number, a DonateBidCdSec value and the list of
      /// ResourceDonateSetting entries that apply to that grade.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class GradeSetting : pb::GeneratedMessageLite<GradeSetting> {
        private GradeSetting() {
          resourceDonateSetting_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanDonateSettings.Types.ResourceDonateSetting>();
        }

        public GradeSetting(int _grade, int _donateBidCdSec, scg::IList<global::Sh.Settings.ClanDonateSettings.Types.ResourceDonateSetting> _resourceDonateSetting) {
          grade_ = _grade;
          donateBidCdSec_ = _donateBidCdSec;
          resourceDonateSetting_ = _resourceDonateSetting == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanDonateSettings.Types.ResourceDonateSetting>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ClanDonateSettings.Types.ResourceDonateSetting>(_resourceDonateSetting);
        }

        /// <summary>
        /// Same tag loop as the outer message. Tags 8 and 16 are the two ints, and 26 is the
        /// length-delimited repeated field 3 holding ResourceDonateSetting entries.
        /// </summary>
        public GradeSetting(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 16: {
                input.ReadInt32(out donateBidCdSec_);
                break;
              }
              case 26: {
                resourceDonateSetting_ = input.ReadMessageArray<global::Sh.Settings.ClanDonateSettings.Types.ResourceDonateSetting>(tag, global::Sh.Settings.ClanDonateSettings.Types.ResourceDonateSetting.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          // When field 3 never appeared, the list is still null here and becomes the shared empty
          // collection.
          if (resourceDonateSetting_ == null) {
            resourceDonateSetting_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanDonateSettings.Types.ResourceDonateSetting>();
          }
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new GradeSetting(input, extensionRegistry);
        }
        private static readonly GradeSetting defaultInstance = new GradeSetting(
          0,
          0,
          (global::System.Collections.Generic.IList<global::Sh.Settings.ClanDonateSettings.Types.ResourceDonateSetting>) null
        );
        static GradeSetting() {
          object.ReferenceEquals(Clan.Descriptor, null);
        }
        
        public static GradeSetting DefaultInstance {
          get {
            return defaultInstance;
          }
        }
        
        public override GradeSetting DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly int grade_;
        public int Grade {
          get { return grade_; }
        }
        
        private readonly int donateBidCdSec_;
        public int DonateBidCdSec {
          get { return donateBidCdSec_; }
        }
        
        public bool ResourceDonateSettingNullOrEmpty {
          get { return resourceDonateSetting_.Count == 0; }
        }
        private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ClanDonateSettings.Types.ResourceDonateSetting> resourceDonateSetting_;
        public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ClanDonateSettings.Types.ResourceDonateSetting> ResourceDonateSettingList {
          get { return resourceDonateSetting_; }
        }
        
        /// <summary>
        /// Grade and DonateBidCdSec are always written, but the list is skipped when it is empty. A
        /// grade with no resource entries therefore encodes the same as one that never set field 3,
        /// and it reads back as the shared empty collection.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, grade_);
          output.WriteInt32(2, donateBidCdSec_);
          if (resourceDonateSetting_ != null && resourceDonateSetting_.Count > 0) {
            output.WriteMessageArray(3, resourceDonateSetting_);
          }
        }
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Each list element adds a tag byte, a length prefix and its own size. For example, a
        /// grade of 3 and DonateBidCdSec of 60 take 2 bytes each, and two 6-byte resource entries
        /// take 2 × (1 + 1 + 6) = 16 bytes, for 20 in all.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, grade_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, donateBidCdSec_);
          if (resourceDonateSetting_ != null) {
            foreach(global::Sh.Settings.ClanDonateSettings.Types.ResourceDonateSetting element in resourceDonateSetting_) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, element);
            }
          }
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// If both lists are the same object, the element check is skipped. Otherwise the lists
        /// must have the same count and be equal position by position, so the same entries in a
        /// different order compare unequal.
        /// </summary>
        public override bool Equals(object obj) {
          GradeSetting other = obj as GradeSetting;
          if (other == null) return false;
          if (grade_ != other.grade_) return false;
          if (donateBidCdSec_ != other.donateBidCdSec_) return false;
          if (!object.ReferenceEquals(resourceDonateSetting_, other.resourceDonateSetting_)) {
            if (resourceDonateSetting_.Count != other.resourceDonateSetting_.Count) return false;
            for (int ix=0; ix < resourceDonateSetting_.Count; ix++) {
              if (!resourceDonateSetting_[ix].Equals(other.resourceDonateSetting_[ix])) return false;
            }
          }
          return true;
        }
        /// <summary>
        /// The list is passed to the collection overload of PrintField, which takes no flag.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("grade", true, grade_, writer);
          PrintField("donateBidCdSec", true, donateBidCdSec_, writer);
          PrintField("resourceDonateSetting", resourceDonateSetting_, writer);
        }
      }
      
      #endregion
      
    }
    
    /// <summary>
    /// Both limits are always written, and field 3 only when it has at least one grade entry,
    /// mirroring GradeSetting.WriteTo.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, maxDonatePiecesCountPerBid_);
      output.WriteInt32(2, maxDonatePiecesCountPerDay_);
      if (settingsPerGrade_ != null && settingsPerGrade_.Count > 0) {
        output.WriteMessageArray(3, settingsPerGrade_);
      }    
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums the two int fields and then, for each grade entry, a tag byte, a length prefix and that
    /// entry's own CalcSerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;      
      if (true) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, maxDonatePiecesCountPerBid_);
      }      
      if (true) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, maxDonatePiecesCountPerDay_);
      }
      if (settingsPerGrade_ != null) {
        foreach(global::Sh.Settings.ClanDonateSettings.Types.GradeSetting element in settingsPerGrade_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares the two limits and then the grade lists element by element in order, using
    /// GradeSetting.Equals, which in turn compares each grade's resource list.
    /// </summary>
    public override bool Equals(object obj) {
      ClanDonateSettings other = obj as ClanDonateSettings;
      if (other == null) return false;
      if (maxDonatePiecesCountPerBid_ != other.maxDonatePiecesCountPerBid_) return false;
      if (maxDonatePiecesCountPerDay_ != other.maxDonatePiecesCountPerDay_) return false;
      if (!object.ReferenceEquals(settingsPerGrade_, other.settingsPerGrade_)) {
        if (settingsPerGrade_.Count != other.settingsPerGrade_.Count) return false;
        for (int ix=0; ix < settingsPerGrade_.Count; ix++) {
          if (!settingsPerGrade_[ix].Equals(other.settingsPerGrade_[ix])) return false;
        }
      }
      return true;
    }
    /// <summary>
    /// Prints both limits and then the grade list. Nested entries are printed through their own
    /// PrintTo.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("maxDonatePiecesCountPerBid", true, maxDonatePiecesCountPerBid_, writer);
      PrintField("maxDonatePiecesCountPerDay", true, maxDonatePiecesCountPerDay_, writer);
      PrintField("settingsPerGrade", settingsPerGrade_, writer);
    }
    #region Lite runtime methods
    #endregion
    
  }
  #endregion
}

#pragma warning restore 1591
#endregion
