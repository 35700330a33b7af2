/*
 * Defines two immutable protocol-buffer-lite messages: a crusade's overall state and one unit's
 * state within it. Each message can be built from plain values or parsed from an
 * ICodedInputStream. Parsing works by switching on each wire tag and filling the readonly fields.
 * WriteTo emits fields in ascending field-number order. CalcSerializedSize counts the same fields
 * under the same presence rules, Equals compares field by field, and PrintTo renders text. Static
 * constructors build each type's DefaultInstance, which nested ReadMessage calls use as the
 * prototype for sub-messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using scoc = global::System.Collections.ObjectModel;
namespace Sh.ServerInteraction
{
    #region CrusadeState

    /// <summary>
    /// Read-only message whose fields are all readonly and set only in constructors, so an instance
    /// never changes after construction; repeated fields are exposed as ReadOnlyCollection,
    /// optional sub-messages may be null, and the promo flag carries its own presence bit.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CrusadeState : pb::GeneratedMessageLite<CrusadeState> {
        /// <summary>
        /// Built once by the static constructor and returned by DefaultInstance and
        /// DefaultInstanceForType.
        /// </summary>
        private static readonly CrusadeState defaultInstance;
        private readonly int battleNum_;
        /// <summary>
        /// Every list field is filled by each constructor, from input or from
        /// ReadOnlyCollectionsCache.Get, so the *NullOrEmpty properties can read Count without a
        /// null test after a normal parse.
        /// </summary>
        private readonly scoc::ReadOnlyCollection<CrusadeUnit> units_;
        private readonly scoc::ReadOnlyCollection<CrusadeUnitState> activeUnits_;
        private readonly scoc::ReadOnlyCollection<CrusadeUnitState> reserveUnits_;
        private readonly scoc::ReadOnlyCollection<CrusadeSpell> activeSpells_;
        private readonly scoc::ReadOnlyCollection<CrusadeSpell> reserveSpells_;
        private readonly scoc::ReadOnlyCollection<CrusadeOpponent> opponents_;
        private readonly int throne_;
        private readonly int avgFighterStat_;
        private readonly global::Sh.ServerInteraction.CrusadeBattleShop shopState_;
        private readonly int maxActivePreparedSpellsCount_;
        private readonly int maxActivePurchasedSpellsCount_;
        private readonly int maxActiveUnitsCount_;
        private readonly scoc::ReadOnlyCollection<CrusadeBattleReplay> battleReplays_;
        /// <summary>
        /// Presence bit for isPromo_; isPromo_ alone cannot tell "sent as false" from "never sent",
        /// and WriteTo, CalcSerializedSize, Equals and PrintTo all consult this flag first.
        /// </summary>
        private readonly bool hasIsPromo;
        private readonly bool isPromo_;
        private readonly global::Sh.ServerInteraction.HeroView hero_;

        #region Constructors

        /// <summary>
        /// Parameterless form only fills the list fields; every scalar keeps its type default and
        /// shopState_ and hero_ stay null.
        /// </summary>
        private CrusadeState()
        {
            units_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeUnit>();
            activeUnits_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeUnitState>();
            reserveUnits_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeUnitState>();
            activeSpells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeSpell>();
            reserveSpells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeSpell>();
            opponents_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeOpponent>();
            battleReplays_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeBattleReplay>();
        }
        /// <summary>
        /// Value constructor: scalars are copied as given, and a null list is replaced by the
        /// cached collection for that element type. A null _isPromo leaves hasIsPromo false, so the
        /// flag is treated as absent.
        /// </summary>
        public CrusadeState(int _battleNum, int _throne, int _avgFighterStat, global::Sh.ServerInteraction.CrusadeBattleShop _shopState, int _maxActivePreparedSpellsCount, int _maxActivePurchasedSpellsCount, int _maxActiveUnitsCount, scg::IList<CrusadeUnit> _units, scg::IList<CrusadeUnitState> _activeUnits, scg::IList<CrusadeUnitState> _reserveUnits, scg::IList<CrusadeSpell> _activeSpells, scg::IList<CrusadeSpell> _reserveSpells, scg::IList<CrusadeOpponent> _opponents, scg::IList<CrusadeBattleReplay> _battleReplays, bool? _isPromo, global::Sh.ServerInteraction.HeroView _hero) {
            battleNum_ = _battleNum;
            // ReadOnlyCollection wraps the caller's list without copying it, so later changes the
            // caller makes to that list are visible through UnitsList and the other list
            // properties.
            units_ = _units == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeUnit>() : new scoc::ReadOnlyCollection<CrusadeUnit>(_units);
            activeUnits_ = _activeUnits == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeUnitState>() : new scoc::ReadOnlyCollection<CrusadeUnitState>(_activeUnits);
            reserveUnits_ = _reserveUnits == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeUnitState>() : new scoc::ReadOnlyCollection<CrusadeUnitState>(_reserveUnits);
            activeSpells_ = _activeSpells == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeSpell>() : new scoc::ReadOnlyCollection<CrusadeSpell>(_activeSpells);
            reserveSpells_ = _reserveSpells == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeSpell>() : new scoc::ReadOnlyCollection<CrusadeSpell>(_reserveSpells);
            opponents_ = _opponents == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeOpponent>() : new scoc::ReadOnlyCollection<CrusadeOpponent>(_opponents);
            throne_ = _throne;
            avgFighterStat_ = _avgFighterStat;
            shopState_ = _shopState;
            maxActivePreparedSpellsCount_ = _maxActivePreparedSpellsCount;
            maxActivePurchasedSpellsCount_ = _maxActivePurchasedSpellsCount;
            maxActiveUnitsCount_ = _maxActiveUnitsCount;
            battleReplays_ = _battleReplays == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeBattleReplay>() : new scoc::ReadOnlyCollection<CrusadeBattleReplay>(_battleReplays);
            // Only a supplied value sets the presence bit; passing false still counts as present,
            // so isPromo is then written and compared.
            if (_isPromo != null) {
                isPromo_ = _isPromo.Value;
                hasIsPromo = true;
            }
            hero_ = _hero;
        }
        /// <summary>
        /// Stream constructor: reads tags until input ends, dispatching each one to the field it
        /// encodes. A protobuf tag is fieldNumber shifted left by 3 OR'd with the wire type.
        /// </summary>
        public CrusadeState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch (tag) {
                    // Tag 0 is never valid in protobuf encoding, so it aborts parsing with
                    // InvalidTag.
                    case 0:
                        throw pb::InvalidProtocolBufferException.InvalidTag();
                    // 8 = field 1 with wire type 0 (varint): 1<<3|0.
                    case 8:
                        input.ReadInt32(out battleNum_);
                        break;
                    // 18 = field 2 with wire type 2 (length-delimited): 2<<3|2. Each repeated
                    // message list uses wire type 2, giving tags 18, 26, 34, 42, 50, 58 for fields
                    // 2 to 7 and 114 for field 14.
                    case 18:
                        units_ = input.ReadMessageArray<CrusadeUnit>(tag, CrusadeUnit.DefaultInstance, extensionRegistry);
                        break;
                    case 26:
                        activeUnits_ = input.ReadMessageArray<CrusadeUnitState>(tag, CrusadeUnitState.DefaultInstance, extensionRegistry);
                        break;
                    case 34:
                        reserveUnits_ = input.ReadMessageArray<CrusadeUnitState>(tag, CrusadeUnitState.DefaultInstance, extensionRegistry);
                        break;
                    case 42:
                        activeSpells_ = input.ReadMessageArray<CrusadeSpell>(tag, CrusadeSpell.DefaultInstance, extensionRegistry);
                        break;
                    case 50:
                        reserveSpells_ = input.ReadMessageArray<CrusadeSpell>(tag, CrusadeSpell.DefaultInstance, extensionRegistry);
                        break;
                    case 58:
                        opponents_ = input.ReadMessageArray<CrusadeOpponent>(tag, CrusadeOpponent.DefaultInstance, extensionRegistry);
                        break;
                    // 64 = field 8 as varint; fields 9, 11, 12 and 13 follow the same pattern as
                    // 72, 88, 96 and 104.
                    case 64:
                        input.ReadInt32(out throne_);
                        break;
                    case 72:
                        input.ReadInt32(out avgFighterStat_);
                        break;
                    // 82 = field 10, length-delimited (10<<3|2); the nested shop message is parsed
                    // using CrusadeBattleShop.DefaultInstance as its prototype.
                    case 82:
                        shopState_ = input.ReadMessage<CrusadeBattleShop>(CrusadeBattleShop.DefaultInstance, extensionRegistry);
                        break;
                    case 88:
                        input.ReadInt32(out maxActivePreparedSpellsCount_);
                        break;
                    case 96:
                        input.ReadInt32(out maxActivePurchasedSpellsCount_);
                        break;
                    case 104:
                        input.ReadInt32(out maxActiveUnitsCount_);
                        break;
                    case 114:
                        battleReplays_ = input.ReadMessageArray<CrusadeBattleReplay>(tag, CrusadeBattleReplay.DefaultInstance, extensionRegistry);
                        break;
                    // 120 = field 15 as varint (15<<3|0). ReadBool's return value becomes the
                    // presence bit, so a read that yields nothing leaves hasIsPromo false.
                    case 120:
                        hasIsPromo = input.ReadBool(out isPromo_);
                        break;
                    // 130 = field 16, length-delimited (16<<3|2). It is the only tag here of 128
                    // or more, so it occupies two varint bytes on the wire.
                    case 130:
                        hero_ = input.ReadMessage<HeroView>(HeroView.DefaultInstance, extensionRegistry);
                        break;
                    // An end-group tag means this message was embedded as a group; parsing stops
                    // there and returns without running the list fill-ins below. Any other unknown
                    // tag is handed to ParseUnknownField, so newer fields do not abort the parse.
                    default:
                        if (pb::WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        }
                        ParseUnknownField(input, extensionRegistry, tag);
                        break;
                }
            }
            // After the loop, lists whose tag never appeared are still null and are filled from
            // the cache so the properties keep to the non-null rule.
            if (units_ == null) {
                units_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeUnit>();
            }
            if (activeUnits_ == null) {
                activeUnits_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeUnitState>();
            }
            if (reserveUnits_ == null) {
                reserveUnits_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeUnitState>();
            }
            if (activeSpells_ == null) {
                activeSpells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeSpell>();
            }
            if (reserveSpells_ == null) {
                reserveSpells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeSpell>();
            }
            if (opponents_ == null) {
                opponents_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeOpponent>();
            }
            if (battleReplays_ == null) {
                battleReplays_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CrusadeBattleReplay>();
            }
            // Final check on the stream's last tag once input is exhausted normally.
            input.CheckLastTagZero();
        }
        /// <summary>
        /// Runs once, before first use of the type; defaultInstance is assigned first, then
        /// Crusade.Descriptor is read. The comparison result is discarded, so only the property
        /// access itself has any effect.
        /// </summary>
        static CrusadeState() {
            // Passing false rather than null sets hasIsPromo, so DefaultInstance reports
            // HasIsPromo true and serializes field 15. With no list entries and no sub-messages,
            // its size is six one-byte-tag int fields at 2 bytes each, plus 2 for the bool, giving
            // 14 bytes.
            defaultInstance = new CrusadeState(0, 0, 0, null, 0, 0, 0, null, null, null, null, null, null, null, false, null);
            object.ReferenceEquals(global::Sh.ServerInteraction.Crusade.Descriptor, null);
        }
        #endregion
        /// <summary>
        /// Returns a fresh message parsed by the stream constructor; the instance it is called on
        /// contributes nothing to the result.
        /// </summary>
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new CrusadeState(input, extensionRegistry);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static CrusadeState DefaultInstance {
            get { return defaultInstance; }
        }

        public override CrusadeState DefaultInstanceForType {
            get { return DefaultInstance; }
        }

        #region Properties

        public int BattleNum {
            get { return battleNum_; }
        }
        /// <summary>
        /// Reads Count directly, relying on the constructors having filled every list; the same
        /// holds for the other *NullOrEmpty properties.
        /// </summary>
        public bool UnitsNullOrEmpty {
            get { return units_.Count == 0; }
        }
        public scoc::ReadOnlyCollection<global::Sh.ServerInteraction.CrusadeUnit> UnitsList
        {
            get { return units_; }
        }
        public bool ActiveUnitsNullOrEmpty {
            get { return activeUnits_.Count == 0; }
        }
        public scoc::ReadOnlyCollection<global::Sh.ServerInteraction.CrusadeUnitState> ActiveUnitsList
        {
            get { return activeUnits_; }
        }
        public bool ReserveUnitsNullOrEmpty {
            get { return reserveUnits_.Count == 0; }
        }
        public scoc::ReadOnlyCollection<global::Sh.ServerInteraction.CrusadeUnitState> ReserveUnitsList
        {
            get { return reserveUnits_; }
        }
        public bool ActiveSpellsNullOrEmpty {
            get { return activeSpells_.Count == 0; }
        }
        public scoc::ReadOnlyCollection<global::Sh.ServerInteraction.CrusadeSpell> ActiveSpellsList
        {
            get { return activeSpells_; }
        }
        public bool ReserveSpellsNullOrEmpty {
            get { return reserveSpells_.Count == 0; }
        }
        public scoc::ReadOnlyCollection<global::Sh.ServerInteraction.CrusadeSpell> ReserveSpellsList
        {
            get { return reserveSpells_; }
        }
        public bool OpponentsNullOrEmpty {
            get { return opponents_.Count == 0; }
        }
        public scoc::ReadOnlyCollection<global::Sh.ServerInteraction.CrusadeOpponent> OpponentsList
        {
            get { return opponents_; }
        }
        public int Throne {
            get { return throne_; }
        }
        public int AvgFighterStat {
            get { return avgFighterStat_; }
        }
        public global::Sh.ServerInteraction.CrusadeBattleShop ShopState {
            get { return shopState_; }
        }
        public int MaxActivePreparedSpellsCount {
            get { return maxActivePreparedSpellsCount_; }
        }
        public int MaxActivePurchasedSpellsCount {
            get { return maxActivePurchasedSpellsCount_; }
        }
        public int MaxActiveUnitsCount {
            get { return maxActiveUnitsCount_; }
        }
        public bool BattleReplaysNullOrEmpty {
            get { return battleReplays_.Count == 0; }
        }
        public scoc::ReadOnlyCollection<global::Sh.ServerInteraction.CrusadeBattleReplay> BattleReplaysList
        {
            get { return battleReplays_; }
        }
        public bool HasIsPromo {
            get { return hasIsPromo; }
        }
        /// <summary>
        /// Returns isPromo_ regardless of presence; check HasIsPromo first to tell an explicit
        /// false from an absent value.
        /// </summary>
        public bool IsPromo {
            get { return isPromo_; }
        }
        /// <summary>
        /// Presence of hero is derived from null rather than a stored flag; shopState has no such
        /// property and callers must null-check ShopState.
        /// </summary>
        public bool HasHero
        {
            get { return hero_ != null; }
        }
        public global::Sh.ServerInteraction.HeroView Hero
        {
            get { return hero_; }
        }

        #endregion
        /// <summary>
        /// Writes in field-number order. The int32 fields are written even when zero, lists only
        /// when non-empty, shopState and hero only when non-null, and isPromo only when its
        /// presence bit is set.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt32(1, battleNum_);
            // An empty list writes nothing, so it parses back as absent and is refilled from the
            // cache on read.
            if (units_ != null && units_.Count > 0) {
                output.WriteMessageArray(2, units_);
            }
            if (activeUnits_ != null && activeUnits_.Count > 0) {
                output.WriteMessageArray(3, activeUnits_);
            }
            if (reserveUnits_ != null && reserveUnits_.Count > 0) {
                output.WriteMessageArray(4, reserveUnits_);
            }
            if (activeSpells_ != null && activeSpells_.Count > 0) {
                output.WriteMessageArray(5, activeSpells_);
            }
            if (reserveSpells_ != null && reserveSpells_.Count > 0) {
                output.WriteMessageArray(6, reserveSpells_);
            }
            if (opponents_ != null && opponents_.Count > 0) {
                output.WriteMessageArray(7, opponents_);
            }
            output.WriteInt32(8, throne_);
            output.WriteInt32(9, avgFighterStat_);
            if (shopState_ != null) {
                output.WriteMessage(10, shopState_);
            }
            output.WriteInt32(11, maxActivePreparedSpellsCount_);
            output.WriteInt32(12, maxActivePurchasedSpellsCount_);
            output.WriteInt32(13, maxActiveUnitsCount_);
            if (battleReplays_ != null && battleReplays_.Count > 0) {
                output.WriteMessageArray(14, battleReplays_);
            }
            if (hasIsPromo) {
                output.WriteBool(15, IsPromo);
            }
			if (hero_ != null) {
				output.WriteMessage(16, hero_);
			}
		}
		/// <summary>
		/// Recomputed on every access by walking all lists; nothing is cached, so repeated reads
		/// cost a full pass each time.
		/// </summary>
		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}
		/// <summary>
		/// Adds the same fields, under the same conditions, that WriteTo emits. ComputeInt32Size(1,
		/// 5) is 1 tag byte + 1 value byte = 2. A negative int32 is sign-extended to a 10-byte
		/// varint, so ComputeInt32Size(1, -1) is 11.
		/// </summary>
		private int CalcSerializedSize() {
            int serialized_size = 0;
            serialized_size += pb::CodedOutputStream.ComputeInt32Size(1, battleNum_);
			// Each element counts as its own tagged, length-prefixed entry; an empty list adds 0,
			// matching WriteTo skipping it.
			if (units_ != null) {
				foreach (global::Sh.ServerInteraction.CrusadeUnit message in units_) {
					serialized_size += pb::CodedOutputStream.ComputeMessageSize(2, message);
				}
			}
			if (activeUnits_ != null) {
				foreach (global::Sh.ServerInteraction.CrusadeUnitState message in activeUnits_) {
					serialized_size += pb::CodedOutputStream.ComputeMessageSize(3, message);
				}
			}
			if (reserveUnits_ != null) {
				foreach (global::Sh.ServerInteraction.CrusadeUnitState message in reserveUnits_) {
					serialized_size += pb::CodedOutputStream.ComputeMessageSize(4, message);
				}
			}
			if (activeSpells_ != null) {
				foreach (global::Sh.ServerInteraction.CrusadeSpell message in activeSpells_) {
					serialized_size += pb::CodedOutputStream.ComputeMessageSize(5, message);
				}
			}
			if (reserveSpells_ != null) {
				foreach (global::Sh.ServerInteraction.CrusadeSpell message in reserveSpells_) {
					serialized_size += pb::CodedOutputStream.ComputeMessageSize(6, message);
				}
			}
			if (opponents_ != null) {
				foreach (global::Sh.ServerInteraction.CrusadeOpponent message in opponents_) {
					serialized_size += pb::CodedOutputStream.ComputeMessageSize(7, message);
				}
			}
			serialized_size += pb::CodedOutputStream.ComputeInt32Size(8, throne_);
			serialized_size += pb::CodedOutputStream.ComputeInt32Size(9, avgFighterStat_);
			if (shopState_ != null) {
				serialized_size += pb::CodedOutputStream.ComputeMessageSize(10, shopState_);
			}
			serialized_size += pb::CodedOutputStream.ComputeInt32Size(11, maxActivePreparedSpellsCount_);
			serialized_size += pb::CodedOutputStream.ComputeInt32Size(12, maxActivePurchasedSpellsCount_);
			serialized_size += pb::CodedOutputStream.ComputeInt32Size(13, maxActiveUnitsCount_);
			if (battleReplays_ != null) {
				foreach (global::Sh.ServerInteraction.CrusadeBattleReplay message in battleReplays_) {
					serialized_size += pb::CodedOutputStream.ComputeMessageSize(14, message);
				}
			}
			// Counted only when present, keeping the total equal to what WriteTo writes.
			if (hasIsPromo) {
                serialized_size += pb::CodedOutputStream.ComputeBoolSize(15, IsPromo);
            }

			// Field 16's tag takes 2 bytes, so the hero entry costs at least 3 bytes: the tag plus
			// a one-byte length for an empty sub-message.
			if (hero_ != null) {
				serialized_size += pb::CodedOutputStream.ComputeMessageSize(16, hero_);
			}
			return serialized_size;
		}

		/// <summary>
		/// Every instance hashes to 0, which keeps hashing consistent with Equals but places all
		/// instances in a single bucket in hash-based collections.
		/// </summary>
		public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// Two states are equal when every field matches in order. Lists compare element by element
        /// using each element's Equals, so the same units in a different order are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            CrusadeState other = obj as CrusadeState;
            if (other == null)
            {
                return false;
            }

            if (battleNum_ != other.battleNum_)
            {
                return false;
            }
            // When both sides hold the same collection instance, such as the same cached
            // collection, the element loop is skipped entirely.
            if (units_ != other.units_) {
                if (units_.Count != other.units_.Count) {
                    return false;
                }
                for (int unitsIndex = 0; unitsIndex < units_.Count; unitsIndex++) {
                    if (!units_[unitsIndex].Equals(other.units_[unitsIndex])) {
                        return false;
                    }
                }
            }
            if (activeUnits_ != other.activeUnits_) {
                if (activeUnits_.Count != other.activeUnits_.Count) {
                    return false;
                }
                for (int activeUnitsIndex = 0; activeUnitsIndex < activeUnits_.Count; activeUnitsIndex++) {
                    if (!activeUnits_[activeUnitsIndex].Equals(other.activeUnits_[activeUnitsIndex])) {
                        return false;
                    }
                }
            }
            if (reserveUnits_ != other.reserveUnits_) {
                if (reserveUnits_.Count != other.reserveUnits_.Count) {
                    return false;
                }
                for (int reserveUnitsIndex = 0; reserveUnitsIndex < reserveUnits_.Count; reserveUnitsIndex++) {
                    if (!reserveUnits_[reserveUnitsIndex].Equals(other.reserveUnits_[reserveUnitsIndex])) {
                        return false;
                    }
                }
            }
            if (activeSpells_ != other.activeSpells_) {
                if (activeSpells_.Count != other.activeSpells_.Count) {
                    return false;
                }
                for (int activeSpellsIndex = 0; activeSpellsIndex < activeSpells_.Count; activeSpellsIndex++) {
                    if (!activeSpells_[activeSpellsIndex].Equals(other.activeSpells_[activeSpellsIndex])) {
                        return false;
                    }
                }
            }
            if (reserveSpells_ != other.reserveSpells_) {
                if (reserveSpells_.Count != other.reserveSpells_.Count) {
                    return false;
                }
                for (int reserveSpellsIndex = 0; reserveSpellsIndex < reserveSpells_.Count; reserveSpellsIndex++) {
                    if (!reserveSpells_[reserveSpellsIndex].Equals(other.reserveSpells_[reserveSpellsIndex])) {
                        return false;
                    }
                }
            }
            if (opponents_ != other.opponents_) {
                if (opponents_.Count != other.opponents_.Count) {
                    return false;
                }
                for (int opponentsIndex = 0; opponentsIndex < opponents_.Count; opponentsIndex++) {
                    if (!opponents_[opponentsIndex].Equals(other.opponents_[opponentsIndex])) {
                        return false;
                    }
                }
            }
            if (throne_ != other.throne_)
            {
                return false;
            }
            if (avgFighterStat_ != other.avgFighterStat_)
            {
                return false;
            }
            // Both null counts as equal. When this side is non-null, the decision is delegated to
            // shopState_.Equals with the other value, null or not.
            if ((shopState_ == null && other.shopState_ != null) ||
                (shopState_ != null && !shopState_.Equals(other.shopState_))) {
                return false;
            }
            if (maxActivePreparedSpellsCount_ != other.maxActivePreparedSpellsCount_)
            {
                return false;
            }
            if (maxActivePurchasedSpellsCount_ != other.maxActivePurchasedSpellsCount_)
            {
                return false;
            }
            if (maxActiveUnitsCount_ != other.maxActiveUnitsCount_)
            {
                return false;
            }
            if (battleReplays_ != other.battleReplays_) {
                if (battleReplays_.Count != other.battleReplays_.Count) {
                    return false;
                }
                for (int battleReplaysIndex = 0; battleReplaysIndex < battleReplays_.Count; battleReplaysIndex++) {
                    if (!battleReplays_[battleReplaysIndex].Equals(other.battleReplays_[battleReplaysIndex])) {
                        return false;
                    }
                }
            }
            // Presence bits must match; the values are compared only when both are present, so two
            // instances without the flag are equal whatever isPromo_ holds.
            if (hasIsPromo != other.hasIsPromo ||
                (hasIsPromo && !IsPromo.Equals(other.IsPromo))) {
                return false;
            }
            if ((hero_ == null && other.hero_ != null) ||
                (hero_ != null && !hero_.Equals(other.hero_))) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Scalars pass true so they always print. isPromo prints only when present and hero only
        /// when non-null, while shopState passes true even when null.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("battleNum", true, battleNum_, writer);
            PrintField("units", units_, writer);
            PrintField("activeUnits", activeUnits_, writer);
            PrintField("reserveUnits", reserveUnits_, writer);
            PrintField("activeSpells", activeSpells_, writer);
            PrintField("reserveSpells", reserveSpells_, writer);
            PrintField("opponents", opponents_, writer);
            PrintField("throne", true, throne_, writer);
            PrintField("avgFighterStat", true, avgFighterStat_, writer);
            PrintField("shopState", true, shopState_, writer);
            PrintField("maxActivePreparedSpellsCount", true, maxActivePreparedSpellsCount_, writer);
            PrintField("maxActivePurchasedSpellsCount", true, maxActivePurchasedSpellsCount_, writer);
            PrintField("maxActiveUnitsCount", true, maxActiveUnitsCount_, writer);
            PrintField("battleReplays", battleReplays_, writer);
            PrintField("isPromo", hasIsPromo, IsPromo, writer);
            PrintField("hero", hero_ != null, hero_, writer);
        }
    }
    #endregion

    #region CrusadeUnitState
    /// <summary>
    /// Message for one unit's state: an integer id, an integer index and a float health, each
    /// always serialized. Unlike CrusadeState, it has no optional fields and no presence bits.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CrusadeUnitState : pb::GeneratedMessageLite<CrusadeUnitState> {
        private static readonly CrusadeUnitState defaultInstance;
        private readonly int unitId_;
        private readonly int index_;
        private readonly float unitHealth_;
        #region Constructors

        /// <summary>
        /// Leaves all three fields at their defaults: 0, 0 and 0f.
        /// </summary>
        private CrusadeUnitState() {}

        public CrusadeUnitState(int _unitId, int _index, float _unitHealth) {
            unitId_ = _unitId;
            index_ = _index;
            unitHealth_ = _unitHealth;
        }
        /// <summary>
        /// Same tag loop as CrusadeState: unknown tags go to ParseUnknownField, and fields not on
        /// the wire keep their defaults.
        /// </summary>
        public CrusadeUnitState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch (tag) {
                    case 0:
                        throw pb::InvalidProtocolBufferException.InvalidTag();
                    case 8:
                        input.ReadInt32(out unitId_);
                        break;
                    case 16:
                        input.ReadInt32(out index_);
                        break;
                    // 29 = field 3 with wire type 5 (fixed 32-bit): 3<<3|5. A float always takes 4
                    // bytes, unlike the varint ints.
                    case 29:
                        input.ReadFloat(out unitHealth_);
                        break;
                    default:
                        if (pb::WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        }
                        ParseUnknownField(input, extensionRegistry, tag);
                        break;
                }
            }
            input.CheckLastTagZero();
        }
        /// <summary>
        /// Builds the all-zero default before touching Crusade.Descriptor, in the same order as
        /// CrusadeState's static constructor.
        /// </summary>
        static CrusadeUnitState() {
            defaultInstance = new CrusadeUnitState(0, 0, 0f);
            object.ReferenceEquals(global::Sh.ServerInteraction.Crusade.Descriptor, null);
        }
        #endregion
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new CrusadeUnitState(input, extensionRegistry);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static CrusadeUnitState DefaultInstance {
            get { return defaultInstance; }
        }

        public override CrusadeUnitState DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        #region Properties

        public int UnitId {
            get { return unitId_; }
        }
        public int Index {
            get { return index_; }
        }
        public float UnitHealth {
            get { return unitHealth_; }
        }
        #endregion
        /// <summary>
        /// All three fields are written unconditionally, so even a default instance produces bytes
        /// on the wire.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt32(1, unitId_);
            output.WriteInt32(2, index_);
            output.WriteFloat(3, unitHealth_);
        }
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// For unitId 5, index 2 and health 1.5: 2 + 2 + (1 tag byte + 4 float bytes) = 9. A
        /// negative unitId or index adds 9 more bytes each because of the 10-byte varint.
        /// </summary>
        private int CalcSerializedSize() {
            int dataSize = 0;
            dataSize += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
            dataSize += pb::CodedOutputStream.ComputeInt32Size(2, index_);
            dataSize += pb::CodedOutputStream.ComputeFloatSize(3, unitHealth_);
            return dataSize;
        }
        public override int GetHashCode() {
            return 0;
        }
        public override bool Equals(object obj) {
            CrusadeUnitState other = obj as CrusadeUnitState;
            if (other == null) {
                return false;
            }

            if (unitId_ != other.unitId_) {
                return false;
            }
            if (index_ != other.index_) {
                return false;
            }
            // Plain float comparison: 0f and -0f compare equal, and a NaN health makes two
            // instances unequal, including an instance compared with itself.
            if (unitHealth_ != other.unitHealth_) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// All three fields pass true, so each prints even when zero.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("unitId", true, unitId_, writer);
            PrintField("index", true, index_, writer);
            PrintField("unitHealth", true, unitHealth_, writer);
        }
    }
    #endregion
}
