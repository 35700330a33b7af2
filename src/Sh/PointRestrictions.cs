/*
 * Holds two immutable lists of restrictions: squad restrictions (field 1) and location
 * restrictions (field 2). After either constructor ends, both fields hold a read-only collection
 * and never null; the Count-based properties and Equals depend on this. Decoding fills the lists
 * from repeated embedded messages. Encoding leaves out an empty list entirely. The default
 * instance carries two empty lists.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh {
  namespace ServerInteraction {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public sealed class PointRestrictions : pb::GeneratedMessageLite<PointRestrictions> {			
			/// <summary>
			/// ReadOnlyCollection wraps the caller's list rather than copying it. Later changes to
			/// that list therefore show through this message. A null argument gives the library's
			/// cached empty read-only collection instead.
			/// </summary>
			public PointRestrictions(scg::IList<global::Sh.ServerInteraction.SquadRestriction> _squadRestrictions, scg::IList<global::Sh.Settings.Restriction> _locationRestrictions) {
				squadRestrictions_ = _squadRestrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.SquadRestriction>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.SquadRestriction>(_squadRestrictions);
				locationRestrictions_ = _locationRestrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new sco::ReadOnlyCollection<global::Sh.Settings.Restriction>(_locationRestrictions);
			}
			public PointRestrictions(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
						// Tag 10 is field 1 length-delimited, (1 << 3) | 2, and tag 18 is field 2.
						// ReadMessageArray receives the tag it should read under. Each case
						// assigns its field, so a later call for the same tag replaces what was
						// stored.
						case 10: {
							squadRestrictions_ = input.ReadMessageArray<global::Sh.ServerInteraction.SquadRestriction>(tag, global::Sh.ServerInteraction.SquadRestriction.DefaultInstance, extensionRegistry);
							break;
						}
						case 18: {
							locationRestrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
							break;
						}
					}
				}
				
				// A field whose tag never appeared is still null here. Filling it with the cached
				// empty collection is what keeps the NullOrEmpty properties, Equals and PrintTo
				// free of null checks.
				if (squadRestrictions_ == null) {
					squadRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.SquadRestriction>();
				}
				if (locationRestrictions_ == null) {
					locationRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
				}
				input.CheckLastTagZero();
			}
			
			static PointRestrictions() {
				defaultInstance = new PointRestrictions(null, null);
				object.ReferenceEquals(Sh.ServerInteraction.ClanWars.Descriptor, null);
			}
			public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
				return new PointRestrictions(input, extensionRegistry);
			}

            private static readonly PointRestrictions defaultInstance;
			public static PointRestrictions DefaultInstance {
				get {
					return defaultInstance;
				}
			}
			public override PointRestrictions DefaultInstanceForType {
				get {
					return DefaultInstance;
				}
			}
			
			/// <summary>
			/// Despite the name, this only checks Count. It relies on the field never being null.
			/// </summary>
			public bool SquadRestrictionsNullOrEmpty {
				get {
					return squadRestrictions_.Count == 0;
				}
			}
			private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.SquadRestriction> squadRestrictions_;
			public sco::ReadOnlyCollection<global::Sh.ServerInteraction.SquadRestriction> SquadRestrictionsList {
				get {
					return squadRestrictions_;
				}
			}
			
			public bool LocationRestrictionsNullOrEmpty {
				get {
					return locationRestrictions_.Count == 0;
				}
			}
			private readonly sco::ReadOnlyCollection<global::Sh.Settings.Restriction> locationRestrictions_;
			public sco::ReadOnlyCollection<global::Sh.Settings.Restriction> LocationRestrictionsList {
				get {
					return locationRestrictions_;
				}
			}
			
			public override void WriteTo(pb::ICodedOutputStream output) {
				CalcSerializedSize();
				// An empty list writes nothing, so it round-trips to an empty list through the
				// null fill-in above.
				if (squadRestrictions_ != null && squadRestrictions_.Count > 0) {
					output.WriteMessageArray(1, squadRestrictions_);
				}
				if (locationRestrictions_ != null && locationRestrictions_.Count > 0) {
					output.WriteMessageArray(2, locationRestrictions_);
				}
			}
			public override int SerializedSize {
				get {
					return CalcSerializedSize();
				}
			}
			
			private int CalcSerializedSize() {
				int size = 0;
				if (squadRestrictions_ != null) {
					foreach (global::Sh.ServerInteraction.SquadRestriction element in squadRestrictions_) {
						// Each element costs its tag byte, its length varint and its body. For
						// example, two squad restrictions with 5-byte bodies add (1 + 1 + 5) * 2 =
						// 14. An empty list adds 0.
						size += pb::CodedOutputStream.ComputeMessageSize(1, element);
					}
				}
				if (locationRestrictions_ != null) {
					foreach (global::Sh.Settings.Restriction element in locationRestrictions_) {
						size += pb::CodedOutputStream.ComputeMessageSize(2, element);
					}
				}
				return size;
			}
			
			public override int GetHashCode() {
				int hash = 0;
				return hash;
			}
			
			public override bool Equals(object obj) {
				PointRestrictions other = obj as PointRestrictions;
				if (other == null)
					return false;
				// When both messages share the same collection object the element loop is skipped.
				// Otherwise the lists must match in length and element by element in order, so [a,
				// b] and [b, a] are unequal.
				if (squadRestrictions_ != other.squadRestrictions_) {
					if (squadRestrictions_.Count != other.squadRestrictions_.Count) {
						return false;
					}
					for (int i = 0; i < squadRestrictions_.Count; ++i) {
						if (!squadRestrictions_[i].Equals(other.squadRestrictions_[i])) {
							return false;
						}
					}
				}
				if (locationRestrictions_ != other.locationRestrictions_) {
					if (locationRestrictions_.Count != other.locationRestrictions_.Count) {
						return false;
					}
					for (int i = 0; i < locationRestrictions_.Count; ++i) {
						if (!locationRestrictions_[i].Equals(other.locationRestrictions_[i])) {
							return false;
						}
					}
				}
				return true;
			}
			
			public override void PrintTo(global::System.Text.StringBuilder writer) {
				PrintField("squadRestrictions", squadRestrictions_, writer);
				PrintField("locationRestrictions", locationRestrictions_, writer);
			}
    }
    
  }
  
}

#endregion
