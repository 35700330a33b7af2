/*
 * Defines an immutable lite protocol buffer message that holds an ordered list of TargetRoomGrade
 * entries. Each entry pairs a room article id and a target grade with two optional settings whose
 * presence is tracked by flags. Instances come from the value constructors or from the stream
 * constructors, which read tags until the stream ends or an end-group tag appears and hand
 * unrecognised fields to ParseUnknownField. Serialization sizes and writes fields in field-number
 * order, and Equals compares field by field. The outer message is exposed as extension 103 of
 * Offer through Ext.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class InstantUpgradeRoomsOffer : global::Google.ProtocolBuffers.GeneratedMessageLite<InstantUpgradeRoomsOffer> {
    /// <summary>
    /// Shared empty instance: the null list becomes the cached empty collection, so it has no
    /// target rooms and serializes to zero bytes.
    /// </summary>
    private static readonly InstantUpgradeRoomsOffer defaultInstance = new InstantUpgradeRoomsOffer(null);
    
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.InstantUpgradeRoomsOffer.Types.TargetRoomGrade> targetRooms_;
    /// <summary>
    /// Field number under which this message is carried as an extension of Offer.
    /// </summary>
    public const int ExtFieldNumber = 103;
    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Offer, global::Sh.Settings.InstantUpgradeRoomsOffer> Ext;
    public InstantUpgradeRoomsOffer(
      scg::IList<global::Sh.Settings.InstantUpgradeRoomsOffer.Types.TargetRoomGrade> _targetRooms
      ) {
      // A null list is replaced by a cached empty collection, so targetRooms_ is never null and
      // TargetRoomsNullOrEmpty can read Count without a check.
      targetRooms_ = _targetRooms == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.InstantUpgradeRoomsOffer.Types.TargetRoomGrade>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.InstantUpgradeRoomsOffer.Types.TargetRoomGrade>(_targetRooms);
    }
    public InstantUpgradeRoomsOffer(
        pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry)
        {
      uint tag;
      // A tag is field number * 8 + wire type, so tag 10 is field 1 with the length-delimited type
      // used for embedded messages.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Tag 0 is never a valid tag, so parsing fails rather than reading on.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it was read as a group, and the constructor
            // returns without touching the rest of the stream.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            targetRooms_ = input.ReadMessageArray<global::Sh.Settings.InstantUpgradeRoomsOffer.Types.TargetRoomGrade>(tag, global::Sh.Settings.InstantUpgradeRoomsOffer.Types.TargetRoomGrade.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // If field 1 never appeared, the list is still unset, so it gets the same shared empty
      // collection that the other constructor uses.
      if (targetRooms_ == null) { targetRooms_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.InstantUpgradeRoomsOffer.Types.TargetRoomGrade>(); }
      input.CheckLastTagZero();
    }
    
    static InstantUpgradeRoomsOffer() {
      // Reading Offer.Descriptor forces that type's static initialization to run before this type
      // is used, and the comparison result is discarded. Ext is not assigned in this class.
      object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new InstantUpgradeRoomsOffer(input, extensionRegistry);
    }
    public static InstantUpgradeRoomsOffer DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override InstantUpgradeRoomsOffer DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class TargetRoomGrade : global::Google.ProtocolBuffers.GeneratedMessageLite<TargetRoomGrade> {
        /// <summary>
        /// Default entry: both ids are 0 and neither optional field is present, so it serializes to
        /// 4 bytes, a tag byte and a zero byte for each of fields 1 and 2.
        /// </summary>
        private static readonly TargetRoomGrade defaultInstance = new TargetRoomGrade(0, 0, null, null);
        
        private readonly int roomArticleId_;
        private readonly int targetGrade_;
        /// <summary>
        /// Presence flags for the optional fields. Each value field keeps its default, false or 0,
        /// whenever its flag is false.
        /// </summary>
        private readonly bool hasUpgradeRoomContent;
        private readonly bool upgradeRoomContent_;
        private readonly bool hasDiamondCompensation;
        private readonly int diamondCompensation_;
        private TargetRoomGrade() { }
        public TargetRoomGrade(
          int _roomArticleId
          , int _targetGrade
          , global::System.Nullable<bool> _upgradeRoomContent
          , global::System.Nullable<int> _diamondCompensation
          ) {
          roomArticleId_ = _roomArticleId;
          targetGrade_ = _targetGrade;
          if (_upgradeRoomContent != null) {
            upgradeRoomContent_ = _upgradeRoomContent.Value;
            hasUpgradeRoomContent = true;
          }
          if (_diamondCompensation != null) {
            diamondCompensation_ = _diamondCompensation.Value;
            hasDiamondCompensation = true;
          }
        }
        public TargetRoomGrade(
            pb::ICodedInputStream input,
            pb::ExtensionRegistry extensionRegistry)
            : this() {
          uint tag;
          while (input.ReadTag(out tag)) {
            // Tags 8, 16, 24 and 32 are fields 1 to 4 as varints. Each case overwrites its field,
            // so a field repeated in the stream keeps its last value, and an absent field stays at
            // its default.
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
                input.ReadInt32(out roomArticleId_);
                break;
              }
              case 16: {
                input.ReadInt32(out targetGrade_);
                break;
              }
              case 24: {
                // The return value of ReadBool also serves as the presence flag, so the field
                // counts as present only once it has been read.
                hasUpgradeRoomContent = input.ReadBool(out upgradeRoomContent_);
                break;
              }
              case 32: {
                hasDiamondCompensation = input.ReadInt32(out diamondCompensation_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        
        static TargetRoomGrade() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
        }
        
        public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new TargetRoomGrade(input, extensionRegistry);
        }
        public static TargetRoomGrade DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override TargetRoomGrade DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        public int RoomArticleId {
          get { return roomArticleId_; }
        }
        
        public int TargetGrade {
          get { return targetGrade_; }
        }
        
        public bool HasUpgradeRoomContent {
          get { return hasUpgradeRoomContent; }
        }
        public bool UpgradeRoomContent {
          get { return upgradeRoomContent_; }
        }
        
        public bool HasDiamondCompensation {
          get { return hasDiamondCompensation; }
        }
        public int DiamondCompensation {
          get { return diamondCompensation_; }
        }
        #region Lite runtime methods
        
        /// <summary>
        /// Fields 1 and 2 are written even when they are 0, so the encoding is never empty. The
        /// optional fields are written only when their flags are set.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, roomArticleId_);
          output.WriteInt32(2, targetGrade_);
          if (hasUpgradeRoomContent) {
            output.WriteBool(3, upgradeRoomContent_);
          }
          if (hasDiamondCompensation) {
            output.WriteInt32(4, diamondCompensation_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Example: roomArticleId 5, targetGrade 2, upgradeRoomContent true and no compensation
        /// give 2 + 2 + 2 = 6 bytes, one tag byte and one value byte for each field.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, roomArticleId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, targetGrade_);
          if (hasUpgradeRoomContent) {
            size += pb::CodedOutputStream.ComputeBoolSize(3, upgradeRoomContent_);
          }
          if (hasDiamondCompensation) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, diamondCompensation_);
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          TargetRoomGrade other = obj as TargetRoomGrade;
          if (other == null) return false;
          
          if (roomArticleId_ != other.roomArticleId_) return false;
          if (targetGrade_ != other.targetGrade_) return false;
          // Presence must match, and values are compared only when present, so an unset
          // upgradeRoomContent is not equal to one explicitly set to false.
          if(hasUpgradeRoomContent != other.hasUpgradeRoomContent || (hasUpgradeRoomContent && !upgradeRoomContent_.Equals(other.upgradeRoomContent_))) return false;
          if(hasDiamondCompensation != other.hasDiamondCompensation || (hasDiamondCompensation && !diamondCompensation_.Equals(other.diamondCompensation_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("roomArticleId", true, roomArticleId_, writer);
          PrintField("targetGrade", true, targetGrade_, writer);
          PrintField("upgradeRoomContent", hasUpgradeRoomContent, upgradeRoomContent_, writer);
          PrintField("diamondCompensation", hasDiamondCompensation, diamondCompensation_, writer);
        }
        #endregion
        
      }
      
    }
    #endregion
    /// <summary>
    /// Checks only Count, which works because both constructors leave targetRooms_ non-null.
    /// </summary>
    public bool TargetRoomsNullOrEmpty {
      get { return targetRooms_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.InstantUpgradeRoomsOffer.Types.TargetRoomGrade> TargetRoomsList {
      get { return targetRooms_; }
    }
    #region Lite runtime methods
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, matching the zero size computed below.
      if (targetRooms_ != null && targetRooms_.Count > 0) {
        output.WriteMessageArray(1, targetRooms_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each element costs a tag byte, a length prefix and its own size. The 6-byte entry above
    /// takes 1 + 1 + 6 = 8 bytes, so two such entries total 16.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (targetRooms_ != null) {
        foreach (global::Sh.Settings.InstantUpgradeRoomsOffer.Types.TargetRoomGrade element in targetRooms_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      InstantUpgradeRoomsOffer other = obj as InstantUpgradeRoomsOffer;
      if (other == null) return false;
      
      // When both sides hold the same collection reference, such as the shared empty one, the loop
      // is skipped. Otherwise the lists must match in length and element by element in order.
      if(targetRooms_ != other.targetRooms_) {
        if(targetRooms_.Count != other.targetRooms_.Count) return false;
        for(int ix=0; ix < targetRooms_.Count; ix++) {
          if(!targetRooms_[ix].Equals(other.targetRooms_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("targetRooms", targetRooms_, writer);
    }
    #endregion
    
  }
  
}
