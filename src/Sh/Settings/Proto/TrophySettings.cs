/*
 * Defines two protocol buffer lite messages for trophy configuration: TrophySettings holds a list
 * of Trophy and a list of Pedestal, and each Trophy holds an id, a list of TrophyGrade, three
 * optional scalars and extension fields. Each message is built either from values through its
 * public constructor or from a coded stream through its parsing constructor. That constructor
 * dispatches on wire tags and hands unknown tags, with the extension registry, to
 * ParseUnknownField. Sizing, writing, equality and printing all read the same private fields the
 * constructors fill. The static Proto.Trophy class holds a Descriptor that each message's static
 * constructor touches, and registers the CompositeTrophy extension.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings.Proto;
using Google.ProtocolBuffers;
namespace Sh.Settings.Proto
{
    /// <summary>
    /// Namespace目的のクラス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Trophy
    {
        /// <summary>
        /// Assigned null by the static constructor below; the message classes' static constructors
        /// read it, which makes the runtime run this class's static constructor first.
        /// </summary>
        internal static readonly object Descriptor;
        static Trophy()
        {
            Descriptor = null;
        }
        #region Extension registration
        /// <summary>
        /// Adds CompositeTrophy.Ext to the caller's registry; the parsing constructors pass
        /// whatever registry they receive on to ParseUnknownField and ReadMessageArray, so that is
        /// how a registry filled here reaches parsing.
        /// </summary>
        public static void RegisterAllExtensions(ExtensionRegistry registry) {
      registry.Add(global::Sh.Settings.CompositeTrophy.Ext);
        }
        #endregion
    }
}
namespace Sh.Settings
{
    #region Messages
    /// <summary>
    /// Top-level message with two repeated message fields, Trophy entries in field 1 and Pedestal
    /// entries in field 2; after either public constructor both lists are read-only and non-null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TrophySettings : GeneratedMessageLite<TrophySettings>
    {
        /// <summary>
        /// Built with two null lists, so both fields hold the cached empty collection and the
        /// default instance serializes to zero bytes.
        /// </summary>
        private static readonly TrophySettings defaultInstance = new TrophySettings(null, null);
        private ReadOnlyCollection<global::Sh.Settings.Trophy> trophies_;
        private ReadOnlyCollection<global::Sh.Settings.Pedestal> pedestals_;
        /// <summary>
        /// A null list becomes the cached empty collection; a non-null list is wrapped in a
        /// ReadOnlyCollection rather than copied, so later changes the caller makes to that list
        /// show through.
        /// </summary>
        public TrophySettings(IList<global::Sh.Settings.Trophy> _trophies, IList<global::Sh.Settings.Pedestal> _pedestals)
        {
            // Inside namespace Sh.Settings the unqualified Trophy here resolves to the message
            // class Sh.Settings.Trophy, not the static Sh.Settings.Proto.Trophy imported by the
            // using directive.
            trophies_ = _trophies == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Trophy>() : new ReadOnlyCollection<global::Sh.Settings.Trophy>(_trophies);
            pedestals_ = _pedestals == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Pedestal>() : new ReadOnlyCollection<global::Sh.Settings.Pedestal>(_pedestals);
        }
        #region Parse From Stream
        /// <summary>
        /// Reads tags until the stream reports none left; the known tags are 10 and 18, which are
        /// field 1 and field 2 each shifted left three bits and combined with wire type 2,
        /// length-delimited.
        /// </summary>
        public TrophySettings(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            uint tag;
            while (input.ReadTag(out tag))
            {
                switch (tag)
                {
                    // Tag 0 would mean field number 0, which the wire format does not allow, so
                    // parsing fails instead of continuing.
                    case 0:
                        {
                            throw InvalidProtocolBufferException.InvalidTag();
                        }
                    default:
                        {
                            // An end-group tag ends this message when it was embedded as a group;
                            // returning here skips the null-list fallback after the loop, so a
                            // list that was not read stays null on this path.
                            if (WireFormat.IsEndGroupTag(tag))
                            {
                                input.CheckLastTagZero();
                                
                                return;
                            }
                            // Any other tag, such as one for a field this class does not know, is
                            // handed to ParseUnknownField with the registry rather than rejected.
                            ParseUnknownField(input, extensionRegistry, tag);
                            break;
                        }
                    case 10:
                        {
                            // The array read here replaces whatever trophies_ held before, so the
                            // field reflects the last time tag 10 was handled.
                            trophies_ = input.ReadMessageArray<global::Sh.Settings.Trophy>(tag, global::Sh.Settings.Trophy.DefaultInstance, extensionRegistry);
                            break;
                        }
                    case 18:
                        {
                            // Same handling as tag 10 but for field 2, passing
                            // Pedestal.DefaultInstance and the registry along with the tag.
                            pedestals_ = input.ReadMessageArray<global::Sh.Settings.Pedestal>(tag, global::Sh.Settings.Pedestal.DefaultInstance, extensionRegistry);
                            
                            break;
                        }
                }
            }
            input.CheckLastTagZero();
            
            // Fields absent from the stream leave the lists null; both are swapped for the cached
            // empty collection so the NullOrEmpty properties can read Count.
            if (trophies_ == null) {
                trophies_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Trophy>();
            }
            if (pedestals_ == null) {
                pedestals_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Pedestal>();
            }
        }
        #endregion
        #region static イニシャライザ
        /// <summary>
        /// Field initializers, including defaultInstance, run before this body; reading
        /// Proto.Trophy.Descriptor then forces that class's static initialization, and the
        /// comparison result is discarded.
        /// </summary>
        static TrophySettings()
        {
            object.ReferenceEquals(global::Sh.Settings.Proto.Trophy.Descriptor, null);
        }
        #endregion
        /// <summary>
        /// Lets the library build a fresh message from a stream through the parsing constructor;
        /// the instance it is called on contributes nothing but its type.
        /// </summary>
        public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            return new TrophySettings(input, extensionRegistry);
        }
        public static TrophySettings DefaultInstance {
            get { return defaultInstance; }
        }
        public override TrophySettings DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        /// <summary>
        /// Reads Count directly, so it depends on trophies_ being non-null as the constructors
        /// leave it.
        /// </summary>
        public bool TrophiesNullOrEmpty {
            get { return trophies_.Count == 0; }
        }
        public ReadOnlyCollection<global::Sh.Settings.Trophy> TrophiesList {
            get { return trophies_; }
        }
        public bool PedestalsNullOrEmpty {
            get { return pedestals_.Count == 0; }
        }
        public ReadOnlyCollection<global::Sh.Settings.Pedestal> PedestalsList {
            get { return pedestals_; }
        }
        
        /// <summary>
        /// Field 1 and then field 2 are written only when their list has elements; a null or empty
        /// list emits nothing, matching CalcSerializedSize, which adds nothing for it.
        /// </summary>
        public override void WriteTo(ICodedOutputStream output)
        {
            CalcSerializedSize();
            if (trophies_ != null && trophies_.Count > 0) {
                output.WriteMessageArray<global::Sh.Settings.Trophy>(1, trophies_);
            }
            if (pedestals_ != null && pedestals_.Count > 0) {
                output.WriteMessageArray<global::Sh.Settings.Pedestal>(2, pedestals_);
            }
        }
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Sums ComputeMessageSize per element, which is one tag byte, a varint length and the
        /// element's own size. Example: a Trophy built with id 5, all other arguments null and an
        /// extension size of 0 is 2 bytes, so it adds 1 + 1 + 2 = 4.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            if (trophies_ != null) {
                foreach (global::Sh.Settings.Trophy element in trophies_) {
                    size += CodedOutputStream.ComputeMessageSize(1, element);
                }
            }
            if (pedestals_ != null) {
                foreach (global::Sh.Settings.Pedestal element in pedestals_) {
                    size += CodedOutputStream.ComputeMessageSize(2, element);
                }
            }
            return size;
        }
        /// <summary>
        /// Every instance hashes to 0, which keeps GetHashCode consistent with Equals whatever the
        /// lists hold.
        /// </summary>
        public override int GetHashCode() {
            int hash = 0;
            return hash;
        }
        
        /// <summary>
        /// Lists that are the same reference count as equal without looking inside; otherwise the
        /// counts must match and the elements are compared pairwise in order with Equals. Example:
        /// [A, B] against [A, C] fails at index 1, and [A] against [A, B] fails on the count.
        /// </summary>
        public override bool Equals(object obj) {
            var other = obj as TrophySettings;
            if (other == null) return false;
            if (this.trophies_ != other.trophies_) {
                if (this.trophies_.Count != other.trophies_.Count) return false;
                for (int i = 0; i < this.trophies_.Count; i++) {
                    if (!this.trophies_[i].Equals(other.trophies_[i])) return false;
                }
            }
            if (this.pedestals_ != other.pedestals_) {
                if (this.pedestals_.Count != other.pedestals_.Count) return false;
                for (int i = 0; i < this.pedestals_.Count; i++) {
                    if (!this.pedestals_[i].Equals(other.pedestals_[i])) return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Prints the two lists under the names trophies and pedestals through the base class's
        /// list overload of PrintField.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer)
        {
            PrintField<global::Sh.Settings.Trophy>("trophies", trophies_, writer);
            PrintField<global::Sh.Settings.Pedestal>("pedestals", pedestals_, writer);
        }
    }
    
    #endregion
    #region Messages
    /// <summary>
    /// Message with an id in field 1 that has no presence flag, repeated TrophyGrade in field 2,
    /// optional placeInOrder, visibility and discontinuousCounter in fields 4, 5 and 7, and
    /// extension fields handled through the ExtendableMessageLite base.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Trophy : ExtendableMessageLite<Trophy>
    {
        /// <summary>
        /// Passing 0, VISIBLE and false as values rather than null sets all three Has flags, so the
        /// default instance writes fields 1, 4, 5 and 7: two bytes each, a tag byte and a zero or
        /// false byte, 8 bytes before extensions.
        /// </summary>
        private static readonly Trophy defaultInstance = new Trophy(0, null, 0, global::Sh.Settings.Trophy.Types.VisibilityState.VISIBLE, false);
        private int id_;
        public int Id {
            get { return id_; }
        }
        
        /// <summary>
        /// Non-null after the public constructors and after the parsing constructor's normal exit;
        /// the parsing constructor's end-group return skips its fallback.
        /// </summary>
        private ReadOnlyCollection<global::Sh.Settings.TrophyGrade> grades_;
        public bool GradesNullOrEmpty {
            get { return grades_.Count == 0; }
        }
        public ReadOnlyCollection<global::Sh.Settings.TrophyGrade> GradesList {
            get { return grades_; }
        }
        
        /// <summary>
        /// Each optional field pairs a Has flag with its value; while the flag is false the value
        /// is neither sized, written nor compared.
        /// </summary>
        private bool hasPlaceInOrder;
        private int placeInOrder_;
        public bool HasPlaceInOrder {
            get { return hasPlaceInOrder; }
        }
        public int PlaceInOrder {
            get { return placeInOrder_; }
        }
        
        private bool hasVisibility;
        private global::Sh.Settings.Trophy.Types.VisibilityState visibility_;
        public bool HasVisibility {
            get { return hasVisibility; }
        }
        public global::Sh.Settings.Trophy.Types.VisibilityState Visibility {
            get { return visibility_; }
        }
        
        private bool hasDiscontinuousCounter;
        private bool discontinuousCounter_;
        public bool HasDiscontinuousCounter {
            get { return hasDiscontinuousCounter; }
        }
        public bool DiscontinuousCounter {
            get { return discontinuousCounter_; }
        }
        
        /// <summary>
        /// Gives grades_ the cached empty collection and leaves id at 0 and every Has flag false.
        /// </summary>
        private Trophy() {
            grades_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.TrophyGrade>();
        }
        /// <summary>
        /// Nullable arguments mark presence: null leaves the matching Has flag false, while any
        /// value, even 0 or false, sets it. Example: new Trophy(3, null, null, HIDDEN, null) has
        /// only hasVisibility set and serializes fields 1 and 5.
        /// </summary>
        public Trophy(int _id, IList<global::Sh.Settings.TrophyGrade> _grades, int? _placeInOrder, global::Sh.Settings.Trophy.Types.VisibilityState? _visibility, bool? _discontinuousCounter)
        {
            id_ = _id;
            grades_ = _grades == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<TrophyGrade>() : new ReadOnlyCollection<global::Sh.Settings.TrophyGrade>(_grades);
            if (_placeInOrder.HasValue) {
                placeInOrder_ = _placeInOrder.Value;
                hasPlaceInOrder = true;
            }
            if (_visibility.HasValue) {
                visibility_ = _visibility.Value;
                hasVisibility = true;
            }
            if (_discontinuousCounter.HasValue) {
                discontinuousCounter_ = _discontinuousCounter.Value;
                hasDiscontinuousCounter = true;
            }
        }
        #region Parse From Stream
        /// <summary>
        /// Known tags are 8 for field 1, 18 for field 2 length-delimited, and 32, 40 and 56 for
        /// fields 4, 5 and 7; each equals the field number times 8 plus the wire type, 0 for
        /// varints and 2 for length-delimited.
        /// </summary>
        public Trophy(ICodedInputStream input, ExtensionRegistry extensionRegistry)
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
                            // The read result is ignored because id has no Has flag; an id missing
                            // from the stream stays 0.
                            input.ReadInt32(out id_);
                            break;
                        }
                    case 18:
                        {
                            grades_ = input.ReadMessageArray<global::Sh.Settings.TrophyGrade>(tag, global::Sh.Settings.TrophyGrade.DefaultInstance, extensionRegistry);
                            break;
                        }
                    case 32:
                        {
                            // The flag takes ReadInt32's return value, so a repeated tag 32
                            // overwrites both the value and the flag.
                            hasPlaceInOrder = input.ReadInt32(out placeInOrder_);
                            break;
                        }
                    case 40:
                        {
                            // hasVisibility is set only when ReadEnum returns true, and nothing in
                            // this loop clears it.
                            if (input.ReadEnum(ref visibility_)) {
                                hasVisibility = true;
                            }
                            break;
                        }
                    case 56:
                        {
                            // Same pattern as field 4: the Has flag becomes whatever ReadBool
                            // returns.
                            hasDiscontinuousCounter = input.ReadBool(out discontinuousCounter_);
                            
                            break;
                        }
                }
            }
            // Only the list needs a fallback; the scalar fields already hold their type defaults.
            input.CheckLastTagZero();
            
            if (grades_ == null) {
                grades_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.TrophyGrade>();
            }
        }
        #endregion
        #region static イニシャライザ
        /// <summary>
        /// As in TrophySettings, the discarded comparison forces Proto.Trophy to initialize once
        /// defaultInstance has been built.
        /// </summary>
        static Trophy()
        {
            object.ReferenceEquals(global::Sh.Settings.Proto.Trophy.Descriptor, null);
        }
        #endregion
        public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            return new Trophy(input, extensionRegistry);
        }
        public static Trophy DefaultInstance {
            get { return defaultInstance; }
        }
        public override Trophy DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        #region Nested types
        /// <summary>
        /// Groups the nested message and the enums belonging to Trophy; the Visibility field is
        /// typed with VisibilityState.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static class Types {
            /// <summary>
            /// A trophy counter; the client reads no field of it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class TrophyCounterInfo : global::Google.ProtocolBuffers.GeneratedMessageLite<TrophyCounterInfo> {
              private static readonly TrophyCounterInfo defaultInstance = new TrophyCounterInfo();



              /// <summary>
              /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
              /// </summary>
              public TrophyCounterInfo() {
              }

              /// <summary>
              /// The switch has no field cases, so every tag other than 0 or an end-group tag goes
              /// to ParseUnknownField and nothing is stored on the instance.
              /// </summary>
              public TrophyCounterInfo(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
                uint tag;
                while (input.ReadTag(out tag)) {
                  switch (tag) {
                    case 0: {
                      throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                    }
                    default: {
                      if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                        input.CheckLastTagZero();
                        return;
                      }
                      ParseUnknownField(input, extensionRegistry, tag);
                      break;
                    }
                  }
                }
                input.CheckLastTagZero();
              }

              public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
                return new TrophyCounterInfo(input, extensionRegistry);
              }

              public static TrophyCounterInfo DefaultInstance {
                get { return defaultInstance; }
              }

              public override TrophyCounterInfo DefaultInstanceForType {
                get { return DefaultInstance; }
              }

              /// <summary>
              /// Plain fields are written even at their defaults; optional ones only when present; null
              /// strings and messages are absent.
              /// </summary>
              public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
              }

              /// <summary>
              /// Always 0, in line with WriteTo emitting nothing.
              /// </summary>
              public override int SerializedSize {
                get {
                  int size = 0;
                  return size;
                }
              }

              public override int GetHashCode() {
                return 0;
              }

              /// <summary>
              /// Any two TrophyCounterInfo instances compare equal, since there are no fields to
              /// compare.
              /// </summary>
              public override bool Equals(object obj) {
                TrophyCounterInfo other = obj as TrophyCounterInfo;
                if (other == null) return false;
                return true;
              }

              public override void PrintTo(global::System.Text.StringBuilder writer) {
              }
            }

            public enum TrophyType {
                DEFAULT_TROPHY = 0,
                TOURNEY_SEASON_TROPHY = 1,
                COMPOSITE_TROPHY = 2,
            }
            
            /// <summary>
            /// VISIBLE is 0, the value visibility_ holds until a constructor or the parser sets it.
            /// </summary>
            public enum VisibilityState {
                VISIBLE = 0,
                HIDDEN = 1,
                SUPER_HIDDEN = 2,
            }
        }
        #endregion
        
        /// <summary>
        /// Wire order is field 1 always, even when 0; field 2 only with elements; fields 4, 5 and 7
        /// only when their flags are set; then extensions through the writer created before any
        /// field is written.
        /// </summary>
        public override void WriteTo(ICodedOutputStream output)
        {
            CalcSerializedSize();
            ExtendableMessageLite<global::Sh.Settings.Trophy>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
            output.WriteInt32(1, id_);
            if (grades_ != null && grades_.Count > 0) {
                output.WriteMessageArray<global::Sh.Settings.TrophyGrade>(2, grades_);
            }
            if (hasPlaceInOrder) {
                output.WriteInt32(4, placeInOrder_);
            }
            if (hasVisibility) {
                output.WriteEnum(5, (int)visibility_, visibility_);
            }
            if (hasDiscontinuousCounter) {
                output.WriteBool(7, discontinuousCounter_);
            }
            // 536870912 is 2^29, one past the largest field number protobuf allows, so the bound
            // lies above every possible extension number.
            extensionWriter.WriteUntil(536870912, output);
        }
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Follows WriteTo's conditions; grades are summed even when empty, which adds nothing.
        /// Example: id 300 costs a tag byte plus a 2-byte varint, 3 in all, and a negative id costs
        /// 1 + 10 = 11 because int32 varints are sign-extended to 64 bits.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            size += CodedOutputStream.ComputeInt32Size(1, Id);
            if (grades_ != null) {
                foreach (global::Sh.Settings.TrophyGrade element in grades_) {
                    size += CodedOutputStream.ComputeMessageSize(2, element);
                }
            }
            if (hasPlaceInOrder) {
                size += CodedOutputStream.ComputeInt32Size(4, PlaceInOrder);
            }
            if (hasVisibility) {
                size += CodedOutputStream.ComputeEnumSize(5, (int)Visibility);
            }
            if (hasDiscontinuousCounter) {
                size += CodedOutputStream.ComputeBoolSize(7, DiscontinuousCounter);
            }
            // ExtensionsSerializedSize comes from the ExtendableMessageLite base.
            size += ExtensionsSerializedSize;
            return size;
        }
        public override int GetHashCode() {
            int hash = 0;
            return hash;
        }
        
        /// <summary>
        /// Optional fields match when both lack the flag, or both have it with equal values; the
        /// stored value is ignored while the flag is unset. After the fields, base.Equals decides
        /// the rest.
        /// </summary>
        public override bool Equals(object obj) {
            var other = obj as Trophy;
            if (other == null) return false;
            { if (!this.id_.Equals(other.id_)) return false; }
            if (this.grades_ != other.grades_) {
                if (this.grades_.Count != other.grades_.Count) return false;
                for (int i = 0; i < this.grades_.Count; i++) {
                    if (!this.grades_[i].Equals(other.grades_[i])) return false;
                }
            }
            { if (hasPlaceInOrder != other.hasPlaceInOrder || (hasPlaceInOrder && !this.placeInOrder_.Equals(other.placeInOrder_))) return false; }
            { if (hasVisibility != other.hasVisibility || (hasVisibility && !this.visibility_.Equals(other.visibility_))) return false; }
            { if (hasDiscontinuousCounter != other.hasDiscontinuousCounter || (hasDiscontinuousCounter && !this.discontinuousCounter_.Equals(other.discontinuousCounter_))) return false; }
            if (!base.Equals(other)) return false;
            return true;
        }
        
        /// <summary>
        /// id is always printed by passing true as its presence, the optional fields pass their Has
        /// flags, and base.PrintTo runs last.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer)
        {
            PrintField("id", true, id_, writer);
            PrintField<global::Sh.Settings.TrophyGrade>("grades", grades_, writer);
            PrintField("placeInOrder", hasPlaceInOrder, placeInOrder_, writer);
            PrintField("visibility", hasVisibility, visibility_, writer);
            PrintField("discontinuousCounter", hasDiscontinuousCounter, discontinuousCounter_, writer);
            base.PrintTo(writer);
        }
    }
    
    #endregion
}
