/*
 * Defines four immutable settings messages, each with protocol buffer parsing, writing, sizing,
 * equality and text printing. ValueByThrone pairs two int32 values. Lists of it appear in
 * ResetZoneSettings as forceResetPrices_ and in MobWavesPoint as pointPowerByThrone_, both parsed
 * through ReadMessageArray with ValueByThrone.DefaultInstance supplied. CrusadePoint carries a
 * single int32. Every class touches FestivalTravelZone.Descriptor in its static constructor, keeps
 * a shared DefaultInstance and follows one pattern: a tag loop reads known fields and hands the
 * rest to ParseUnknownField, and WriteTo and CalcSerializedSize cover the same fields with the
 * same skip rules.
 */
namespace Sh.Settings {
	using pb = global::Google.ProtocolBuffers;
	using pbc = global::Google.ProtocolBuffers.Collections;
	using pbd = global::Google.ProtocolBuffers.Descriptors;
	using sco = global::System.Collections.ObjectModel;
	using scg = global::System.Collections.Generic;
    /// <summary>
    /// Message with throne_ as field 1 and value_ as field 2, both int32 varints. ResetZoneSettings
    /// and MobWavesPoint use it as list elements.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ValueByThrone : pb::GeneratedMessageLite<ValueByThrone> {
        /// <summary>
        /// The default instance has both values at 0.
        /// </summary>
        private static readonly ValueByThrone defaultInstance = new ValueByThrone(0, 0);
        
        /// <summary>
        /// Reading FestivalTravelZone.Descriptor forces that class's static constructor to run
        /// first. That constructor sets the field to null, so the comparison is always true, and
        /// its result is discarded.
        /// </summary>
        static ValueByThrone() {
            object.ReferenceEquals(global::Sh.Settings.Proto.FestivalTravelZone.Descriptor, null);
        }
        
        /// <summary>
        /// Nothing to initialise here; both ints stay 0.
        /// </summary>
        private ValueByThrone() { }
        
        private readonly int throne_;
        private readonly int value_;
        
        public ValueByThrone (
            int _throne,
            int _value
        ) {
            this.throne_ = _throne;
            this.value_ = _value;
        }
        
        /// <summary>
        /// Tag 8 is (1 &lt;&lt; 3) | 0, field 1 as a varint, and 16 is field 2 as a varint. The
        /// same field numbers under another wire type, such as tag 10, land in ParseUnknownField
        /// and leave throne_ at 0.
        /// </summary>
        public ValueByThrone(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch (tag) {
                    // Tag 0 is never a valid key, so it aborts the parse with an exception.
                    case 0: {
                        throw pb::InvalidProtocolBufferException.InvalidTag();
                    }
                    default: {
                        // On an end-group tag the message ends here, and the CheckLastTagZero
                        // after the loop is not reached.
                        if (pb::WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        }
                        
                        ParseUnknownField(input, extensionRegistry, tag);
                        break;
                    }
                    case 8: {
                        // A repeated occurrence overwrites the earlier value, so the last one read
                        // wins.
                        input.ReadInt32(out throne_);
                        break;
                    }
                    case 16: {
                        input.ReadInt32(out value_);
                        break;
                    }
                }
            }
            input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new ValueByThrone(input, extensionRegistry);
        }
        
        public static ValueByThrone DefaultInstance {
            get { return defaultInstance; }
        }
        
        public override ValueByThrone DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        public int Throne {
            get { return throne_; }
        }
        
        public int Value {
            get { return value_; }
        }
        
        /// <summary>
        /// WriteInt32 is called for both fields whatever their values, and CalcSerializedSize sums
        /// the sizes of the same two calls.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output)
        {
            int size = SerializedSize;
            output.WriteInt32(1, throne_);
            output.WriteInt32(2, value_);
        }
        
        public override int SerializedSize {
            get {
                return CalcSerializedSize();
            }
        }
        
        /// <summary>
        /// Worked example: ValueByThrone(3, 100) costs one tag byte plus one varint byte for 3, and
        /// one tag byte plus one byte for 100, total 4. A value of 200 needs a two-byte varint,
        /// making 5. A negative int32 is sign-extended to a ten-byte varint, so value -1 makes that
        /// field cost 11 bytes.
        /// </summary>
        private int CalcSerializedSize()
        {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(1, throne_);
            size += pb::CodedOutputStream.ComputeInt32Size(2, value_);
            return size;
        }
        
        /// <summary>
        /// Same hash for every instance, which keeps equal instances hashing alike.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        
        /// <summary>
        /// True only when the other object is a ValueByThrone with the same throne_ and value_;
        /// null or another type gives false.
        /// </summary>
        public override bool Equals(object obj) {
            ValueByThrone other = obj as ValueByThrone;
            if (other == null) 
                return false;
            if (throne_ != other.throne_) return false;
            if (value_ != other.value_) return false;
            return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("throne", true, throne_, writer);
            PrintField("value", true, value_, writer);
        }
        
    }
    
    /// <summary>
    /// Message with three int32 settings at field numbers 2, 3 and 4 and a ValueByThrone list at
    /// field 5. Field number 1 is not read, so a field 1 on the wire, for example tag 8, goes to
    /// ParseUnknownField.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ResetZoneSettings : pb::GeneratedMessageLite<ResetZoneSettings> {
        /// <summary>
        /// The default has the three ints at 0 and, through the null list argument, the cached
        /// empty forceResetPrices_.
        /// </summary>
        private static readonly ResetZoneSettings defaultInstance = new ResetZoneSettings(0, 0, 0, null);
        
        static ResetZoneSettings() {
            object.ReferenceEquals(global::Sh.Settings.Proto.FestivalTravelZone.Descriptor, null);
        }
        
        /// <summary>
        /// Only sets forceResetPrices_ to the cached empty collection.
        /// </summary>
        private ResetZoneSettings() {
            forceResetPrices_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueByThrone>();
        }
        
        private readonly int resetInterval_;
        private readonly int timeToForceResetRestricted_;
        private readonly int timeToForceResetShowWarning_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.ValueByThrone> forceResetPrices_ ;
        
        public ResetZoneSettings (
            int _resetInterval,
            int _timeToForceResetRestricted,
            int _timeToForceResetShowWarning,
            scg::IList<global::Sh.Settings.ValueByThrone> _forceResetPrices
        ) {
            this.resetInterval_ = _resetInterval;
            this.timeToForceResetRestricted_ = _timeToForceResetRestricted;
            this.timeToForceResetShowWarning_ = _timeToForceResetShowWarning;
            // A null list becomes the cached empty collection. A non-null one is wrapped rather
            // than copied, so the caller's later edits to that list are visible through
            // ForceResetPricesList.
            this.forceResetPrices_ = ((_forceResetPrices == null) ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueByThrone>() : new sco::ReadOnlyCollection<global::Sh.Settings.ValueByThrone>(_forceResetPrices));        }
        
        /// <summary>
        /// Tags 16, 24 and 32 are fields 2, 3 and 4 as varints; for example, (2 &lt;&lt; 3) | 0 =
        /// 16. Tag 42 is (5 &lt;&lt; 3) | 2, field 5 length-delimited.
        /// </summary>
        public ResetZoneSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch (tag) {
                    case 0: {
                        throw pb::InvalidProtocolBufferException.InvalidTag();
                    }
                    default: {
                        // Returning on an end-group tag bypasses the null check after the loop, so
                        // forceResetPrices_ can remain null on this path.
                        // ForceResetPricesNullOrEmpty and the writers test for null because of
                        // this.
                        if (pb::WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        }
                        
                        ParseUnknownField(input, extensionRegistry, tag);
                        break;
                    }
                    case 16: {
                        input.ReadInt32(out resetInterval_);
                        break;
                    }
                    case 24: {
                        input.ReadInt32(out timeToForceResetRestricted_);
                        break;
                    }
                    case 32: {
                        input.ReadInt32(out timeToForceResetShowWarning_);
                        break;
                    }
                    case 42: {
                        // The returned collection becomes forceResetPrices_, with
                        // ValueByThrone.DefaultInstance supplied for building its elements.
                        forceResetPrices_ = input.ReadMessageArray<global::Sh.Settings.ValueByThrone>(tag, global::Sh.Settings.ValueByThrone.DefaultInstance, extensionRegistry);
                        break;
                    }
                }
            }
            // After input ends normally the list is not null: a missing field 5 leaves the cached
            // empty collection.
            if (forceResetPrices_ == null) {
                forceResetPrices_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueByThrone>();
            }
            input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new ResetZoneSettings(input, extensionRegistry);
        }
        
        public static ResetZoneSettings DefaultInstance {
            get { return defaultInstance; }
        }
        
        public override ResetZoneSettings DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        public int ResetInterval {
            get { return resetInterval_; }
        }
        
        public int TimeToForceResetRestricted {
            get { return timeToForceResetRestricted_; }
        }
        
        public int TimeToForceResetShowWarning {
            get { return timeToForceResetShowWarning_; }
        }
        
        /// <summary>
        /// Checks null too because of the end-group return in the stream constructor.
        /// </summary>
        public bool ForceResetPricesNullOrEmpty {
            get { return (forceResetPrices_ == null || forceResetPrices_.Count == 0); }
        }
        
        public sco::ReadOnlyCollection<global::Sh.Settings.ValueByThrone> ForceResetPricesList {
            get { return forceResetPrices_; }
        }
        
        /// <summary>
        /// The three ints are written on every call in field order. The list is written only when
        /// it has elements, which matches the size calculation, where an empty list adds nothing.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output)
        {
            int size = SerializedSize;
            output.WriteInt32(2, resetInterval_);
            output.WriteInt32(3, timeToForceResetRestricted_);
            output.WriteInt32(4, timeToForceResetShowWarning_);
            if (forceResetPrices_ != null && forceResetPrices_.Count > 0) {
                output.WriteMessageArray(5, forceResetPrices_);
            }
        }
        
        public override int SerializedSize {
            get {
                return CalcSerializedSize();
            }
        }
        
        /// <summary>
        /// Example: ResetZoneSettings(60, 0, 0, [ValueByThrone(3, 100)]) sizes as 2 + 2 + 2 for the
        /// ints, each a tag byte plus a one-byte varint. The element adds 6: a tag byte, a length
        /// byte holding 4, and the 4-byte body, for a total of 12. Each element is sized
        /// separately, so list order does not change the total.
        /// </summary>
        private int CalcSerializedSize()
        {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(2, resetInterval_);
            size += pb::CodedOutputStream.ComputeInt32Size(3, timeToForceResetRestricted_);
            size += pb::CodedOutputStream.ComputeInt32Size(4, timeToForceResetShowWarning_);
            if (forceResetPrices_ != null) {
                foreach (global::Sh.Settings.ValueByThrone element in forceResetPrices_) {
                    size += pb::CodedOutputStream.ComputeMessageSize(5, element);
                }
            }
            return size;
        }
        
        public override int GetHashCode() {
            return 0;
        }
        
        /// <summary>
        /// Ints compare by value. For forceResetPrices_, identical references count as equal at
        /// once, which covers two instances both holding the cached empty collection. Otherwise the
        /// counts and then each element in order must match, so the same prices in another order
        /// are not equal.
        /// </summary>
        public override bool Equals(object obj) {
            ResetZoneSettings other = obj as ResetZoneSettings;
            if (other == null) 
                return false;
            if (resetInterval_ != other.resetInterval_) return false;
            if (timeToForceResetRestricted_ != other.timeToForceResetRestricted_) return false;
            if (timeToForceResetShowWarning_ != other.timeToForceResetShowWarning_) return false;
            if (forceResetPrices_ != other.forceResetPrices_) {
                if (forceResetPrices_.Count != other.forceResetPrices_.Count) return false;
                for (int ix=0; ix<forceResetPrices_.Count; ix++) {
                    if (!forceResetPrices_[ix].Equals(other.forceResetPrices_[ix])) return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Prints the ints and then the list, through the collection overload of PrintField.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("resetInterval", true, resetInterval_, writer);
            PrintField("timeToForceResetRestricted", true, timeToForceResetRestricted_, writer);
            PrintField("timeToForceResetShowWarning", true, timeToForceResetShowWarning_, writer);
            PrintField("forceResetPrices", forceResetPrices_, writer);
        }
        
    }
    
    /// <summary>
    /// Message with a single int32 pointId_ at field 1; the default instance has pointId_ 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CrusadePoint : pb::GeneratedMessageLite<CrusadePoint> {
        private static readonly CrusadePoint defaultInstance = new CrusadePoint(0);
        
        static CrusadePoint() {
            object.ReferenceEquals(global::Sh.Settings.Proto.FestivalTravelZone.Descriptor, null);
        }
        
        private CrusadePoint() { }
        
        private readonly int pointId_;
        
        public CrusadePoint (
            int _pointId
        ) {
            this.pointId_ = _pointId;
        }
        
        /// <summary>
        /// Tag 8 is field 1 as a varint. Any other key except 0 and an end-group tag goes to
        /// ParseUnknownField, and a repeated field 1 overwrites the earlier value.
        /// </summary>
        public CrusadePoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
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
                        input.ReadInt32(out pointId_);
                        break;
                    }
                }
            }
            input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new CrusadePoint(input, extensionRegistry);
        }
        
        public static CrusadePoint DefaultInstance {
            get { return defaultInstance; }
        }
        
        public override CrusadePoint DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        public int PointId {
            get { return pointId_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output)
        {
            int size = SerializedSize;
            output.WriteInt32(1, pointId_);
        }
        
        public override int SerializedSize {
            get {
                return CalcSerializedSize();
            }
        }
        
        /// <summary>
        /// One tag byte plus the varint of pointId_: pointId_ 5 gives 2 bytes, and 300 gives 3
        /// because 300 needs a two-byte varint.
        /// </summary>
        private int CalcSerializedSize()
        {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
            return size;
        }
        
        public override int GetHashCode() {
            return 0;
        }
        
        /// <summary>
        /// True only when the other object is a CrusadePoint with the same pointId_.
        /// </summary>
        public override bool Equals(object obj) {
            CrusadePoint other = obj as CrusadePoint;
            if (other == null) 
                return false;
            if (pointId_ != other.pointId_) return false;
            return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("pointId", true, pointId_, writer);
        }
        
    }
    
    /// <summary>
    /// Message with pointId_ at field 1 and a ValueByThrone list at field 3. Field 2 is not read,
    /// so a field 2 on the wire goes to ParseUnknownField.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class MobWavesPoint : pb::GeneratedMessageLite<MobWavesPoint> {
        /// <summary>
        /// The default has pointId_ 0 and, from the null list argument, the cached empty
        /// pointPowerByThrone_.
        /// </summary>
        private static readonly MobWavesPoint defaultInstance = new MobWavesPoint(0, null);
        
        static MobWavesPoint() {
            object.ReferenceEquals(global::Sh.Settings.Proto.FestivalTravelZone.Descriptor, null);
        }
        
        /// <summary>
        /// Only sets pointPowerByThrone_ to the cached empty collection.
        /// </summary>
        private MobWavesPoint() {
            pointPowerByThrone_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueByThrone>();
        }
        
        private readonly int pointId_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.ValueByThrone> pointPowerByThrone_ ;
        
        public MobWavesPoint (
            int _pointId,
            scg::IList<global::Sh.Settings.ValueByThrone> _pointPowerByThrone
        ) {
            this.pointId_ = _pointId;
            // A null list becomes the cached empty collection. A non-null one is wrapped rather
            // than copied, so edits to the caller's list show through PointPowerByThroneList.
            this.pointPowerByThrone_ = ((_pointPowerByThrone == null) ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueByThrone>() : new sco::ReadOnlyCollection<global::Sh.Settings.ValueByThrone>(_pointPowerByThrone));        }
        
        /// <summary>
        /// Tag 8 is field 1 as a varint, and 26 is (3 &lt;&lt; 3) | 2, field 3 length-delimited.
        /// </summary>
        public MobWavesPoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch (tag) {
                    case 0: {
                        throw pb::InvalidProtocolBufferException.InvalidTag();
                    }
                    default: {
                        // Returning here skips the null substitution after the loop, so
                        // pointPowerByThrone_ can stay null on this path;
                        // PointPowerByThroneNullOrEmpty and the writers test for that.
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
                    case 26: {
                        // The returned collection becomes pointPowerByThrone_, with
                        // ValueByThrone.DefaultInstance supplied for building its elements.
                        pointPowerByThrone_ = input.ReadMessageArray<global::Sh.Settings.ValueByThrone>(tag, global::Sh.Settings.ValueByThrone.DefaultInstance, extensionRegistry);
                        break;
                    }
                }
            }
            // A missing field 3 leaves the cached empty collection, so a normally ended parse does
            // not expose null.
            if (pointPowerByThrone_ == null) {
                pointPowerByThrone_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueByThrone>();
            }
            input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new MobWavesPoint(input, extensionRegistry);
        }
        
        public static MobWavesPoint DefaultInstance {
            get { return defaultInstance; }
        }
        
        public override MobWavesPoint DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        public int PointId {
            get { return pointId_; }
        }
        
        public bool PointPowerByThroneNullOrEmpty {
            get { return (pointPowerByThrone_ == null || pointPowerByThrone_.Count == 0); }
        }
        
        public sco::ReadOnlyCollection<global::Sh.Settings.ValueByThrone> PointPowerByThroneList {
            get { return pointPowerByThrone_; }
        }
        
        /// <summary>
        /// pointId_ is written on every call. The list is written only when non-empty, matching
        /// CalcSerializedSize, where an empty list adds no bytes.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output)
        {
            int size = SerializedSize;
            output.WriteInt32(1, pointId_);
            if (pointPowerByThrone_ != null && pointPowerByThrone_.Count > 0) {
                output.WriteMessageArray(3, pointPowerByThrone_);
            }
        }
        
        public override int SerializedSize {
            get {
                return CalcSerializedSize();
            }
        }
        
        /// <summary>
        /// Example: MobWavesPoint(7, [ValueByThrone(1, 10), ValueByThrone(2, 20)]) sizes as 2 for
        /// pointId_ plus 6 for each element (tag byte, length byte, 4-byte body), for a total of
        /// 14.
        /// </summary>
        private int CalcSerializedSize()
        {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
            if (pointPowerByThrone_ != null) {
                foreach (global::Sh.Settings.ValueByThrone element in pointPowerByThrone_) {
                    size += pb::CodedOutputStream.ComputeMessageSize(3, element);
                }
            }
            return size;
        }
        
        public override int GetHashCode() {
            return 0;
        }
        
        /// <summary>
        /// pointId_ compares by value. The list matches by reference first; otherwise the counts
        /// and then each element in order must be Equal, so reordered thrones make the messages
        /// unequal.
        /// </summary>
        public override bool Equals(object obj) {
            MobWavesPoint other = obj as MobWavesPoint;
            if (other == null) 
                return false;
            if (pointId_ != other.pointId_) return false;
            if (pointPowerByThrone_ != other.pointPowerByThrone_) {
                if (pointPowerByThrone_.Count != other.pointPowerByThrone_.Count) return false;
                for (int ix=0; ix<pointPowerByThrone_.Count; ix++) {
                    if (!pointPowerByThrone_[ix].Equals(other.pointPowerByThrone_[ix])) return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Prints pointId_ and then the list, through the collection overload of PrintField.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("pointId", true, pointId_, writer);
            PrintField("pointPowerByThrone", pointPowerByThrone_, writer);
        }
        
    }
    
}
