/*
 * An immutable protocol-buffer message that carries a battle outcome: a result enum, a list of
 * turns, optional attacker and defender power, an optional statistics message, per-unit health
 * entries and wave changes. It is filled in one of three ways: from plain values, by parsing a
 * coded input stream tag by tag, or through the Builder, which only collects turns. WriteTo writes
 * the fields in ascending field-number order (1, 2, 3, 4, 11, 12, 13), and CalcSerializedSize
 * counts the same fields under the same conditions. The nested UnitHealth message follows the same
 * pattern for three always-present fields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ClientBattleResult : pb::GeneratedMessageLite<ClientBattleResult> {
        /// <summary>
        /// Only the three lists are set here, to the empty collections from
        /// ReadOnlyCollectionsCache. result_ keeps its WIN initializer, both presence flags stay
        /// false and stats_ stays null.
        /// </summary>
        private ClientBattleResult() {turns_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ObjectTurn>(); unitsHealth_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>();objectWaveChanges_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ObjectWaveChange>();}
    
        /// <summary>
        /// A null int? marks a power as absent. Passing null for _attackerPower leaves
        /// HasAttackerPower false, so field 3 is neither written nor counted. Passing 0 makes it
        /// present, and field 3 is written with value 0.
        /// </summary>
        public ClientBattleResult (global::Sh.Settings.BattleResultType _result, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.ObjectTurn> _turns, int? _attackerPower, int? _defenderPower, global::Sh.ServerInteraction.ClientBattleStatistic _stats, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth> _unitsHealth, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.ObjectWaveChange> _objectWaveChanges)
        {
            result_ = _result;
            // ReadOnlyCollection wraps the caller's list without copying it, so later changes to
            // that list show through this message. A null list becomes the cached empty
            // collection, so the Count-based members below can be used without a null check.
            turns_ = _turns == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ObjectTurn>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ObjectTurn>(_turns);
            if(_attackerPower != null) 
            {
                attackerPower_ = _attackerPower.Value;
                hasAttackerPower = true;
            }
            
            if(_defenderPower != null) 
            {
                defenderPower_ = _defenderPower.Value;
                hasDefenderPower = true;
            }
            
            stats_ = _stats;
            unitsHealth_ = _unitsHealth == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>(_unitsHealth);
            objectWaveChanges_ = _objectWaveChanges == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ObjectWaveChange>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ObjectWaveChange>(_objectWaveChanges);
        }
        
        /// <summary>
        /// Reads tags until the stream reports no more. Each tag is the field number times 8 plus
        /// the wire type, which is how the case labels below map to fields.
        /// </summary>
        public ClientBattleResult (pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            while(input.ReadTag(out tag)) {
                        switch (tag) {
                            // Field number 0 is reserved in the protobuf wire format, so a zero
                            // tag means corrupt input and parsing stops with an exception.
                            case 0:
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            default: {
                                // An end-group tag ends this message when it was encoded as a
                                // group, so parsing returns at once.
                                if (pb::WireFormat.IsEndGroupTag(tag)) {
                                    input.CheckLastTagZero ();                                    
                                    return;
                                }
                                
                                // Tags with no matching case go to ParseUnknownField, so a field
                                // this class does not declare is consumed rather than treated as
                                // an error.
                                ParseUnknownField(input, extensionRegistry, tag);
                                break;
                            }
                            // 8 = field 1 (1*8) with wire type 0 (varint). Reading by ref means
                            // the WIN initializer remains when the tag never appears.
                            case 8: {
                                input.ReadEnum<global::Sh.Settings.BattleResultType>(ref result_);
                                break;
                            }
                            // 18 = field 2 (2*8) with wire type 2 (length-delimited). The
                            // collection returned for this run of tags is assigned to turns_.
                            case 18: {
                                turns_ = input.ReadMessageArray<global::Sh.ServerInteraction.ObjectTurn>(tag, global::Sh.ServerInteraction.ObjectTurn.DefaultInstance, extensionRegistry);
                                break;
                            }
                            // 24 = field 3 and 32 = field 4, both varints. Each presence flag
                            // takes the return value of its ReadInt32.
                            case 24: {
                                hasAttackerPower = input.ReadInt32(out attackerPower_);
                                break;
                            }
                            case 32: {
                                hasDefenderPower = input.ReadInt32(out defenderPower_);
                                break;
                            }
                            // 90 = field 11 (11*8) plus wire type 2, an embedded
                            // ClientBattleStatistic message.
                            case 90: {
                                stats_ = input.ReadMessage(global::Sh.ServerInteraction.ClientBattleStatistic.DefaultInstance, extensionRegistry);
                                break;
                            }
                            // 98 = field 12 and 106 = field 13, both length-delimited repeated
                            // messages.
                            case 98: {
                                unitsHealth_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>(tag, global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth.DefaultInstance, extensionRegistry);
                                break;
                            }
                            case 106: {
                                objectWaveChanges_ = input.ReadMessageArray<global::Sh.ServerInteraction.ObjectWaveChange>(tag, global::Sh.ServerInteraction.ObjectWaveChange.DefaultInstance, extensionRegistry);
                                break;
                            }
                        }
            }
            
            // A list whose tag never appeared in the input is still null at this point. It is
            // replaced with the cached empty collection so that Count, Equals and the NullOrEmpty
            // properties can rely on a non-null value.
            if (turns_ == null) {
                turns_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ObjectTurn>();
            }
            if (unitsHealth_ == null) {
                unitsHealth_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>();
            }
            if (objectWaveChanges_ == null) {
                objectWaveChanges_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ObjectWaveChange>();
            }
            
            input.CheckLastTagZero ();
        }

        static ClientBattleResult()
        {
            // The powers are passed as 0, not null, so the default instance reports
            // HasAttackerPower and HasDefenderPower as true and WriteTo emits fields 3 and 4 with
            // value 0. Its lists are empty and it has no stats.
            defaultInstance = new ClientBattleResult(global::Sh.Settings.BattleResultType.WIN, null, 0, 0, null, null, null);
            global::System.Object temp = global::Sh.ServerInteraction.Battle.Descriptor; // Ensure static constructors are run at some point
        }

        /// <summary>
        /// Parses a new message from the stream through the parsing constructor. The state of the
        /// instance it is called on is ignored.
        /// </summary>
        public override pb::IMessageLite Create (pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new ClientBattleResult(input, extensionRegistry);
        }

        private static readonly ClientBattleResult defaultInstance;
        public static ClientBattleResult DefaultInstance {
            get { return defaultInstance; }
        }
        
        public override ClientBattleResult DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        /// <summary>
        /// Field initializers run before every constructor body, so a parsed message with no tag 8
        /// reports WIN.
        /// </summary>
        private readonly global::Sh.Settings.BattleResultType result_ = global::Sh.Settings.BattleResultType.WIN;
        public global::Sh.Settings.BattleResultType Result {
            get { return result_; }
        }

        /// <summary>
        /// Despite its name, this only checks Count. It depends on turns_ having been set to a
        /// non-null collection by the constructor.
        /// </summary>
        public bool TurnsNullOrEmpty {
            get { return turns_.Count == 0; }
        }
        private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ObjectTurn> turns_;
        public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ObjectTurn> TurnsList {
            get { return turns_; }
        }
        
        /// <summary>
        /// The flag separates an absent power from a present power of 0, since the int field alone
        /// reads 0 in both cases.
        /// </summary>
        private readonly bool hasAttackerPower;
        private readonly int attackerPower_;
        public bool HasAttackerPower {
            get { return hasAttackerPower; }
        }
        public int AttackerPower {
            get { return attackerPower_; }
        }

        private readonly bool hasDefenderPower;
        private readonly int defenderPower_;
        public bool HasDefenderPower {
            get { return hasDefenderPower; }
        }
        public int DefenderPower {
            get { return defenderPower_; }
        }

        /// <summary>
        /// Presence of stats is derived from null rather than from a separate flag.
        /// </summary>
        public bool HasStats {
            get { return stats_ != null; }
        }
        private readonly global::Sh.ServerInteraction.ClientBattleStatistic stats_;
        public global::Sh.ServerInteraction.ClientBattleStatistic Stats {
            get { return stats_; }
        }

        public bool UnitsHealthNullOrEmpty {
            get { return unitsHealth_.Count == 0; }
        }
        private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth> unitsHealth_;
        public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth> UnitsHealthList {
            get { return unitsHealth_; }
        }

        public bool ObjectWaveChangesNullOrEmpty {
            get { return objectWaveChanges_.Count == 0; }
        }
        private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ObjectWaveChange> objectWaveChanges_;
        public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ObjectWaveChange> ObjectWaveChangesList {
            get { return objectWaveChanges_; }
        }
        
        /// <summary>
        /// Result is written on every call, even when it is WIN. The other fields are written only
        /// when present or non-empty.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteEnum(1, (int) result_, result_);            
            // An empty list is not written at all, so empty and absent encode identically. The
            // parsing constructor turns both back into an empty collection.
            if (turns_ != null && turns_.Count > 0) {
                output.WriteMessageArray<global::Sh.ServerInteraction.ObjectTurn>(2, turns_);
            }
            
            if (hasAttackerPower) {
                output.WriteInt32(3, attackerPower_);
            }
            if (hasDefenderPower) {
                output.WriteInt32(4, defenderPower_);
            }
            if (stats_ != null) {
                output.WriteMessage (11, stats_);
            }
            
            if (unitsHealth_ != null && unitsHealth_.Count > 0) {
                output.WriteMessageArray<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>(12, unitsHealth_);
            }
            
            if (objectWaveChanges_ != null && objectWaveChanges_.Count > 0) {
                output.WriteMessageArray<global::Sh.ServerInteraction.ObjectWaveChange>(13, objectWaveChanges_);
            }
        }
        
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Must count exactly what WriteTo writes, with the same conditions, or the reported
        /// SerializedSize will not match the bytes written.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
            // Each element is counted with its own tag and length prefix. For example, a turn
            // whose body is 5 bytes costs 1 tag byte (18) + 1 length byte + 5 = 7. An empty list
            // adds nothing, matching WriteTo skipping it.
            if (turns_ != null) {
                foreach (global::Sh.ServerInteraction.ObjectTurn element in turns_) {
                    size += pb::CodedOutputStream.ComputeMessageSize(2, element);
                }
            }
            if (hasAttackerPower) {
                size += pb::CodedOutputStream.ComputeInt32Size(3, attackerPower_);
            }
            if (hasDefenderPower) {
                size += pb::CodedOutputStream.ComputeInt32Size(4, defenderPower_);
            }
            if (stats_ != null) {
                size += pb::CodedOutputStream.ComputeMessageSize (11, stats_);
            }
            if (unitsHealth_ != null) {
                foreach (global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth element in unitsHealth_) {
                    size += pb::CodedOutputStream.ComputeMessageSize(12, element);
                }
            }
            if (objectWaveChanges_ != null) {
                foreach (global::Sh.ServerInteraction.ObjectWaveChange element in objectWaveChanges_) {
                    size += pb::CodedOutputStream.ComputeMessageSize(13, element);
                }
            }
            return size;
        }
        
        /// <summary>
        /// Every instance hashes to 0. Equal messages therefore always share a hash, but all
        /// instances fall into one hash bucket.
        /// </summary>
        public override int GetHashCode() {
            int hash = 0;
            return hash;
        }
        
        /// <summary>
        /// Compares field by field, in the same order as the wire format.
        /// </summary>
        public override bool Equals(object obj) {
            ClientBattleResult other = obj as ClientBattleResult;
            if (other == null)
                return false;
            if (result_ != other.result_) return false;
            // If both fields are the same collection instance, the element comparison is skipped.
            // Otherwise the lists must have equal length and pairwise equal elements in the same
            // order.
            if (turns_ != other.turns_) {
                if(turns_.Count != other.turns_.Count) {
                    return false;
                }
                for(int ix=0; ix < turns_.Count; ix++) {
                    if (!turns_[ix].Equals(other.turns_[ix])) {
                        return false;
                    }
                }
            }
            // A power counts only when present. Two messages that both lack attacker power are
            // equal whatever their stored attackerPower_ values.
            if (hasAttackerPower != other.hasAttackerPower || (hasAttackerPower && !attackerPower_.Equals(other.attackerPower_))) return false;
            if (hasDefenderPower != other.hasDefenderPower || (hasDefenderPower && !defenderPower_.Equals(other.defenderPower_))) return false;
            // Null stats are equal only to null stats. Otherwise the comparison is delegated to
            // ClientBattleStatistic.Equals.
            if ((stats_ == null && other.stats_ != null) || ( stats_ != null && !stats_.Equals(other.stats_)))
                return false;
            if (unitsHealth_ != other.unitsHealth_) {
                if(unitsHealth_.Count != other.unitsHealth_.Count) {
                    return false;
                }
                for(int ix=0; ix < unitsHealth_.Count; ix++) {
                    if (!unitsHealth_[ix].Equals(other.unitsHealth_[ix])) {
                        return false;
                    }
                }
            }
            if (objectWaveChanges_ != other.objectWaveChanges_) {
                if(objectWaveChanges_.Count != other.objectWaveChanges_.Count) {
                    return false;
                }
                for(int ix=0; ix < objectWaveChanges_.Count; ix++) {
                    if (!objectWaveChanges_[ix].Equals(other.objectWaveChanges_[ix])) {
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Result is passed with a true flag so it is always printed. The powers and stats pass
        /// their presence flags, and the lists are passed whole.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("result", true, result_, writer);
            PrintField("turns", turns_, writer);
            PrintField("attackerPower", hasAttackerPower, attackerPower_, writer);
            PrintField("defenderPower", hasDefenderPower, defenderPower_, writer);
            PrintField("stats", stats_ != null, stats_, writer);
            PrintField("unitsHealth", unitsHealth_, writer);
            PrintField("objectWaveChanges", objectWaveChanges_, writer);
        }
    
        #region Nested types
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static class Types {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed class UnitHealth : pb::GeneratedMessageLite<UnitHealth> {
                private UnitHealth() { }

                public UnitHealth(int _id, global::Sh.Settings.Side _battleSide, int _value) {
                    id_ = _id;
                    battleSide_ = _battleSide;
                    value_ = _value;
                }

                /// <summary>
                /// 8, 16 and 24 are fields 1, 2 and 3, each a varint. A field missing from the
                /// input keeps its type's zero value. No null fallback is needed because the fields
                /// are not references.
                /// </summary>
                public UnitHealth (pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    uint tag;
                    while(input.ReadTag(out tag)) {
                        switch (tag) {
                            case 0:
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            default: {
                                if (pb::WireFormat.IsEndGroupTag(tag)) {
                                    input.CheckLastTagZero ();                                    
                                    return;
                                }
                                
                                ParseUnknownField(input, extensionRegistry, tag);
                                break;
                            }
                            case 8: {
                                input.ReadInt32(out id_);
                                break;
                            }
                            case 16: {
                                input.ReadEnum<global::Sh.Settings.Side>(ref battleSide_);
                                break;
                            }
                            case 24: {
                                input.ReadInt32(out value_);
                                break;
                            }
                        }
                    }
                    
                    input.CheckLastTagZero ();
                }

                static UnitHealth()
                {
                    // The default instance has id 0, SIDE_NONE and value 0. WriteTo still writes
                    // all three fields for it.
                    defaultInstance = new UnitHealth(0, global::Sh.Settings.Side.SIDE_NONE, 0);
                    global::System.Object temp = global::Sh.ServerInteraction.Battle.Descriptor; // Ensure static constructors are run at some point
                }

                public override pb::IMessageLite Create (pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    return new UnitHealth(input, extensionRegistry);
                }

                private static readonly UnitHealth defaultInstance;
                public static UnitHealth DefaultInstance {
                    get { return defaultInstance; }
                }
                
                public override UnitHealth DefaultInstanceForType {
                    get { return DefaultInstance; }
                }
 
                
                private readonly int id_;
                public int Id {
                    get { return id_; }
                }
                
                private readonly global::Sh.Settings.Side battleSide_;
                public global::Sh.Settings.Side BattleSide {
                    get { return battleSide_; }
                }
                
                private readonly int value_;
                public int Value {
                    get { return value_; }
                }

                /// <summary>
                /// All three fields are written even when zero, so every encoded UnitHealth carries
                /// tags 8, 16 and 24.
                /// </summary>
                public override void WriteTo(pb::ICodedOutputStream output) {
                    CalcSerializedSize();
                    output.WriteInt32(1, id_);
                    output.WriteEnum(2, (int) battleSide_, battleSide_);
        output.WriteInt32(3, value_);
                }
                
                    public override int SerializedSize {
                        get { return CalcSerializedSize(); }
                    }
                    
                    /// <summary>
                    /// Each field is counted as a 1-byte tag plus its varint. For example, id 5
                    /// takes 2 bytes, while a negative int32 such as -1 is encoded as a 10-byte
                    /// varint and so takes 11.
                    /// </summary>
                    private int CalcSerializedSize() {
                        int size = 0;
                        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
                        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) BattleSide);
                        size += pb::CodedOutputStream.ComputeInt32Size(3, value_);
            return size;
        }
        
        public override int GetHashCode() {
            int hash = 0;
            return hash;
        }
        
        /// <summary>
        /// With no optional fields, equality is plain value equality of id, side and value.
        /// </summary>
        public override bool Equals(object obj) {
            UnitHealth other = obj as UnitHealth;
            if (other == null)
                return false;
            if (id_ != other.id_) return false;
            if (battleSide_ != other.battleSide_) return false;
            if (value_ != other.value_) return false;
            return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("id", true, id_, writer);
            PrintField("battleSide", true, battleSide_, writer);
            PrintField("value", true, value_, writer);
        }
        }
        }
        #endregion

        /// <summary>
        /// Declared with new to hide the inherited CreateBuilder and return this class's own
        /// Builder.
        /// </summary>
        public static new Builder CreateBuilder() {
            return new Builder();
        }

        /// <summary>
        /// Collects the turns of a battle as it is shown; the other fields stay at their defaults.
        /// </summary>
        public new sealed class Builder {
            /// <summary>
            /// Mutable buffer of turns that is kept across calls to Build.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::Sh.ServerInteraction.ObjectTurn> turns_ = new global::System.Collections.Generic.List<global::Sh.ServerInteraction.ObjectTurn>();

            public Builder AddTurns(global::Sh.ServerInteraction.ObjectTurn value) {
                turns_.Add(value);
                return this;
            }

            /// <summary>
            /// Copies the buffer, so later AddTurns calls do not reach messages already built. For
            /// example, after AddTurns(a) and Build() gives r1, then AddTurns(b) and Build() gives
            /// r2, r1 still holds [a] and r2 holds [a, b]. The null powers leave both presence
            /// flags false, and stats and the other lists are empty.
            /// </summary>
            public ClientBattleResult Build() {
                return new ClientBattleResult(global::Sh.Settings.BattleResultType.WIN, new global::System.Collections.Generic.List<global::Sh.ServerInteraction.ObjectTurn>(turns_), null, null, null, null, null);
            }
        }
    }
}
