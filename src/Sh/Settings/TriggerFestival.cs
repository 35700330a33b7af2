/*
 * Defines four protocol buffer lite messages, each declaring a distinct extension field number on
 * Trigger, 107 to 110, and a static Ext holder typed for Trigger and itself. Three of them carry a
 * single int32 in field 1; TriggerCastleCustomizeApplied carries a CustomizeCastleType enum in
 * field 1 and an int32 in field 2. No field has a presence flag, so every field is sized and
 * written on each call and a zero value still costs bytes. Parsing dispatches on wire tags, and
 * tags a class does not know go to ParseUnknownField. Each static constructor reads
 * Proto.Trigger.Descriptor so that class initializes along with the message.
 */
using System;
using Sh.Settings;
using Sh.Settings.Proto;
using Google.ProtocolBuffers;
namespace Sh.Settings
{
    #region Messages
    /// <summary>
    /// Message with one int32, festivalId, in field 1; a value of 0 is written like any other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TriggerStartFestival : GeneratedMessageLite<TriggerStartFestival>
    {
        /// <summary>
        /// Leaves festivalId_ at 0 and can only be called from inside the class.
        /// </summary>
        private TriggerStartFestival() { }
        /// <summary>
        /// The default instance holds festivalId 0 and serializes to 2 bytes: tag 8 followed by a
        /// zero varint.
        /// </summary>
        private static readonly TriggerStartFestival defaultInstance = new TriggerStartFestival(0);
        public TriggerStartFestival(int _festivalId)
        {
            festivalId_ = _festivalId;
        }
        #region Parse From Stream
        /// <summary>
        /// Only tag 8, field 1 as a varint, is stored; a missing field leaves festivalId_ at 0, and
        /// a repeated one keeps the last value read.
        /// </summary>
        public TriggerStartFestival(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            uint tag;
            while (input.ReadTag(out tag))
            {
                switch (tag)
                {
                    case 0:
                        {
                            // Field number 0 is invalid on the wire, so tag 0 ends parsing with an
                            // error.
                            throw InvalidProtocolBufferException.InvalidTag();
                        }
                    default:
                        {
                            // An end-group tag means the message was embedded as a group and its
                            // end has been reached.
                            if (WireFormat.IsEndGroupTag(tag))
                            {
                                input.CheckLastTagZero();
                                
                                return;
                            }
                            ParseUnknownField(input, extensionRegistry, tag);
                            break;
                        }
                    case 8:
                        {
                            input.ReadInt32(out festivalId_);
                            
                            break;
                        }
                }
            }
            input.CheckLastTagZero();
            
        }
        #endregion
        #region static イニシャライザ
        /// <summary>
        /// Field initializers such as defaultInstance run before this body; reading
        /// Proto.Trigger.Descriptor then forces that class's static initialization, and the
        /// comparison result is thrown away.
        /// </summary>
        static TriggerStartFestival()
        {
            object.ReferenceEquals(global::Sh.Settings.Proto.Trigger.Descriptor, null);
        }
        #endregion
        public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            return new TriggerStartFestival(input, extensionRegistry);
        }
        public static TriggerStartFestival DefaultInstance {
            get { return defaultInstance; }
        }
        
        public override TriggerStartFestival DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        
        /// <summary>
        /// The number 107 identifies this message among the extensions of Trigger; the other
        /// classes here use 108, 109 and 110.
        /// </summary>
        public const int ExtFieldNumber = 107;
        /// <summary>
        /// Has no initializer in this class, so it reads null until something assigns it.
        /// </summary>
        public static GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerStartFestival> Ext;
        private int festivalId_;
        public int FestivalId {
            get { return festivalId_; }
        }
        
        /// <summary>
        /// Writes tag 8 and the varint even when festivalId_ is 0.
        /// </summary>
        public override void WriteTo(ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt32(1, festivalId_);
        }
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Example: festivalId 300 is the varint 0xAC 0x02, so the size is 1 tag byte + 2 = 3; any
        /// negative id takes 1 + 10 = 11.
        /// </summary>
        private int CalcSerializedSize()
        {
            int size = 0;
            size += CodedOutputStream.ComputeInt32Size(1, FestivalId);
            return size;
        }
        /// <summary>
        /// A constant hash stays consistent with Equals for any festivalId.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        
        /// <summary>
        /// True only for another TriggerStartFestival with the same FestivalId; null or another
        /// type gives false.
        /// </summary>
        public override bool Equals(object obj) {
            var other = obj as TriggerStartFestival;
            if (other == null) return false;
            { if (!this.FestivalId.Equals(other.FestivalId)) return false; }
            return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer)
        {
            PrintField("festivalId", true, festivalId_, writer);
        }
    }
    
    #endregion
    #region Messages
    /// <summary>
    /// Same shape as TriggerStartFestival, but the int32 in field 1 is festivalZoneId and the
    /// extension number is 108.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TriggerFestivalZoneEventStarted : GeneratedMessageLite<TriggerFestivalZoneEventStarted>
    {
        private TriggerFestivalZoneEventStarted() { }
        /// <summary>
        /// Zero zone id; like any instance it still writes field 1.
        /// </summary>
        private static readonly TriggerFestivalZoneEventStarted defaultInstance = new TriggerFestivalZoneEventStarted(0);
        public TriggerFestivalZoneEventStarted(int _festivalZoneId)
        {
            festivalZoneId_ = _festivalZoneId;
        }
        #region Parse From Stream
        /// <summary>
        /// Tag 8 fills festivalZoneId_, and ReadInt32's return value is not kept, so there is no
        /// presence flag.
        /// </summary>
        public TriggerFestivalZoneEventStarted(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            uint tag;
            while (input.ReadTag(out tag))
            {
                switch (tag)
                {
                    case 0:
                        {
                            throw InvalidProtocolBufferException.InvalidTag();
                        }
                    default:
                        {
                            if (WireFormat.IsEndGroupTag(tag))
                            {
                                input.CheckLastTagZero();
                                
                                return;
                            }
                            // Unknown tags are passed on with the registry instead of failing the
                            // parse.
                            ParseUnknownField(input, extensionRegistry, tag);
                            break;
                        }
                    case 8:
                        {
                            input.ReadInt32(out festivalZoneId_);
                            
                            break;
                        }
                }
            }
            input.CheckLastTagZero();
            
        }
        #endregion
        #region static イニシャライザ
        /// <summary>
        /// Same initialization step as the other trigger messages: touching
        /// Proto.Trigger.Descriptor initializes that class.
        /// </summary>
        static TriggerFestivalZoneEventStarted()
        {
            object.ReferenceEquals(global::Sh.Settings.Proto.Trigger.Descriptor, null);
        }
        #endregion
        public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            return new TriggerFestivalZoneEventStarted(input, extensionRegistry);
        }
        public static TriggerFestivalZoneEventStarted DefaultInstance {
            get { return defaultInstance; }
        }
        
        public override TriggerFestivalZoneEventStarted DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        
        /// <summary>
        /// Distinct from the other numbers in this file, so each trigger message has its own
        /// extension slot on Trigger.
        /// </summary>
        public const int ExtFieldNumber = 108;
        public static GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerFestivalZoneEventStarted> Ext;
        private int festivalZoneId_;
        public int FestivalZoneId {
            get { return festivalZoneId_; }
        }
        
        /// <summary>
        /// Field 1 is emitted on every call, whatever festivalZoneId_ holds.
        /// </summary>
        public override void WriteTo(ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt32(1, festivalZoneId_);
        }
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Example: zone id 1 gives tag byte 8 and value byte 1, 2 bytes in all.
        /// </summary>
        private int CalcSerializedSize()
        {
            int size = 0;
            size += CodedOutputStream.ComputeInt32Size(1, FestivalZoneId);
            return size;
        }
        public override int GetHashCode() {
            return 0;
        }
        
        /// <summary>
        /// Compares by FestivalZoneId only.
        /// </summary>
        public override bool Equals(object obj) {
            var other = obj as TriggerFestivalZoneEventStarted;
            if (other == null) return false;
            { if (!this.FestivalZoneId.Equals(other.FestivalZoneId)) return false; }
            return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer)
        {
            PrintField("festivalZoneId", true, festivalZoneId_, writer);
        }
    }
    
    #endregion
    #region Messages
    /// <summary>
    /// Carries progressId in field 1 and extends Trigger under number 109.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TriggerGlobalProgressCompleted : GeneratedMessageLite<TriggerGlobalProgressCompleted>
    {
        private TriggerGlobalProgressCompleted() { }
        private static readonly TriggerGlobalProgressCompleted defaultInstance = new TriggerGlobalProgressCompleted(0);
        public TriggerGlobalProgressCompleted(int _progressId)
        {
            progressId_ = _progressId;
        }
        #region Parse From Stream
        /// <summary>
        /// A tag 8 fills progressId_; ReadInt32's return value is not checked, so an absent field
        /// simply leaves 0.
        /// </summary>
        public TriggerGlobalProgressCompleted(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            uint tag;
            while (input.ReadTag(out tag))
            {
                switch (tag)
                {
                    case 0:
                        {
                            throw InvalidProtocolBufferException.InvalidTag();
                        }
                    default:
                        {
                            if (WireFormat.IsEndGroupTag(tag))
                            {
                                input.CheckLastTagZero();
                                
                                return;
                            }
                            ParseUnknownField(input, extensionRegistry, tag);
                            break;
                        }
                    case 8:
                        {
                            input.ReadInt32(out progressId_);
                            
                            break;
                        }
                }
            }
            input.CheckLastTagZero();
            
        }
        #endregion
        #region static イニシャライザ
        /// <summary>
        /// Reading the descriptor forces Proto.Trigger's static initialization once this type is
        /// initialized.
        /// </summary>
        static TriggerGlobalProgressCompleted()
        {
            object.ReferenceEquals(global::Sh.Settings.Proto.Trigger.Descriptor, null);
        }
        #endregion
        public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            return new TriggerGlobalProgressCompleted(input, extensionRegistry);
        }
        public static TriggerGlobalProgressCompleted DefaultInstance {
            get { return defaultInstance; }
        }
        
        public override TriggerGlobalProgressCompleted DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        
        /// <summary>
        /// 109 sits between the festival-zone trigger's 108 and the castle trigger's 110.
        /// </summary>
        public const int ExtFieldNumber = 109;
        public static GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerGlobalProgressCompleted> Ext;
        private int progressId_;
        public int ProgressId {
            get { return progressId_; }
        }
        
        /// <summary>
        /// Field 1 is written unconditionally, so a progressId of 0 still costs 2 bytes.
        /// </summary>
        public override void WriteTo(ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt32(1, progressId_);
        }
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Example: progressId 127 still fits in one varint byte, 2 bytes in total; 128 needs two,
        /// 3 in total.
        /// </summary>
        private int CalcSerializedSize()
        {
            int size = 0;
            size += CodedOutputStream.ComputeInt32Size(1, ProgressId);
            return size;
        }
        public override int GetHashCode() {
            return 0;
        }
        
        /// <summary>
        /// Instances are equal exactly when their ProgressId values are equal.
        /// </summary>
        public override bool Equals(object obj) {
            var other = obj as TriggerGlobalProgressCompleted;
            if (other == null) return false;
            { if (!this.ProgressId.Equals(other.ProgressId)) return false; }
            return true;
        }
        
        /// <summary>
        /// Prints progressId with presence forced to true, because the field has no Has flag.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer)
        {
            PrintField("progressId", true, progressId_, writer);
        }
    }
    
    #endregion
    #region Messages
    /// <summary>
    /// Carries a CustomizeCastleType in field 1 and an int32 id in field 2, and extends Trigger
    /// under number 110.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TriggerCastleCustomizeApplied : GeneratedMessageLite<TriggerCastleCustomizeApplied>
    {
        private TriggerCastleCustomizeApplied() { }
        /// <summary>
        /// The default is CUSTOMIZE_FLAG with id 0, the same values the field initializers give and
        /// a stream lacking both fields leaves.
        /// </summary>
        private static readonly TriggerCastleCustomizeApplied defaultInstance = new TriggerCastleCustomizeApplied(global::Sh.Settings.CustomizeCastleType.CUSTOMIZE_FLAG, 0);
        public TriggerCastleCustomizeApplied(global::Sh.Settings.CustomizeCastleType _type, int _id)
        {
            type_ = _type;
            id_ = _id;
        }
        #region Parse From Stream
        /// <summary>
        /// Tag 8 is field 1 as a varint, read as the enum, and tag 16 is field 2 as a varint, read
        /// into id_; type_ starts at CUSTOMIZE_FLAG from its initializer, so a stream without tag 8
        /// keeps that value.
        /// </summary>
        public TriggerCastleCustomizeApplied(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            uint tag;
            while (input.ReadTag(out tag))
            {
                switch (tag)
                {
                    case 0:
                        {
                            throw InvalidProtocolBufferException.InvalidTag();
                        }
                    default:
                        {
                            if (WireFormat.IsEndGroupTag(tag))
                            {
                                input.CheckLastTagZero();
                                
                                return;
                            }
                            ParseUnknownField(input, extensionRegistry, tag);
                            break;
                        }
                    case 8:
                        {
                            // ReadEnum's result is not used, so type_ has no presence flag.
                            input.ReadEnum(ref type_);
                            break;
                        }
                    case 16:
                        {
                            input.ReadInt32(out id_);
                            
                            break;
                        }
                }
            }
            input.CheckLastTagZero();
            
        }
        #endregion
        #region static イニシャライザ
        static TriggerCastleCustomizeApplied()
        {
            object.ReferenceEquals(global::Sh.Settings.Proto.Trigger.Descriptor, null);
        }
        #endregion
        public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            return new TriggerCastleCustomizeApplied(input, extensionRegistry);
        }
        public static TriggerCastleCustomizeApplied DefaultInstance {
            get { return defaultInstance; }
        }
        
        public override TriggerCastleCustomizeApplied DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        
        public const int ExtFieldNumber = 110;
        public static GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerCastleCustomizeApplied> Ext;
        /// <summary>
        /// The initializer runs before any constructor body, so the private and the parsing
        /// constructor both start with CUSTOMIZE_FLAG.
        /// </summary>
        private global::Sh.Settings.CustomizeCastleType type_ = global::Sh.Settings.CustomizeCastleType.CUSTOMIZE_FLAG;
        public global::Sh.Settings.CustomizeCastleType Type {
            get { return type_; }
        }
        
        private int id_;
        public int Id {
            get { return id_; }
        }
        
        /// <summary>
        /// Both fields are written on every call, type first and then id; WriteEnum receives the
        /// value both as an int and as the enum.
        /// </summary>
        public override void WriteTo(ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteEnum(1, (int)type_, type_);
            output.WriteInt32(2, id_);
        }
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Example: an enum whose value fits in 7 bits together with id 0 gives 2 + 2 = 4 bytes.
        /// </summary>
        private int CalcSerializedSize()
        {
            int size = 0;
            size += CodedOutputStream.ComputeEnumSize(1, (int)Type);
            size += CodedOutputStream.ComputeInt32Size(2, Id);
            return size;
        }
        public override int GetHashCode() {
            return 0;
        }
        
        /// <summary>
        /// Type and id must both match; both comparisons read the private fields.
        /// </summary>
        public override bool Equals(object obj) {
            var other = obj as TriggerCastleCustomizeApplied;
            if (other == null) return false;
            { if (!this.type_.Equals(other.type_)) return false; }
            { if (!this.id_.Equals(other.id_)) return false; }
            return true;
        }
        
        /// <summary>
        /// Both fields print with presence true, since neither has a Has flag.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer)
        {
            PrintField("type", true, type_, writer);
            PrintField("id", true, id_, writer);
        }
    }
    
    #endregion
}
