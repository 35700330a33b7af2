/*
 * Defines a protocol-buffers lite message holding sound settings: six play probabilities, six
 * cooldowns and four lists of sound names, plus descriptor holder classes whose members are empty.
 * An instance is either built from explicit values or parsed from a coded input stream, and
 * afterwards it is only read through getters, since no member changes a field after construction.
 * The parsing constructor maps each wire tag to a field, WriteTo emits fields by number 1 to 16,
 * and CalcSerializedSize counts the bytes for those same fields, so field numbers must agree in
 * all three places. The constructors replace null lists with a cached collection, and the size,
 * emptiness and equality code relies on the lists being non-null.
 */
using System.Collections.Generic;
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh.Settings
{

	namespace Proto 
	{
		/// <summary>
		/// Descriptor holder for the message below: Descriptor is null and RegisterAllExtensions
		/// adds nothing to the registry; the message's static constructor reads this Descriptor
		/// field.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static class SoundsSettings {
			internal static readonly object Descriptor = null;
			public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
			}
		}
		/// <summary>
		/// Same shape as the holder above: a null Descriptor and an extension registration that
		/// does nothing.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static class Spell { 
			internal static readonly object Descriptor = null;
			public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
			}
		}
		/// <summary>
		/// Same shape as the other holders: a null Descriptor and an empty RegisterAllExtensions.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static class TourneySettings {
			internal static readonly object Descriptor = null;
			public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
			}
		}
	}

	/// <summary>
	/// Sits outside the Proto namespace but has the same null Descriptor and empty
	/// RegisterAllExtensions as the holders above.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	public static class ThroneRoom {
		internal static readonly object Descriptor = null;
		public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) { }
	}

	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	public sealed class SoundsSettings : global::Google.ProtocolBuffers.GeneratedMessageLite<SoundsSettings> {
		/// <summary>
		/// Shared default instance: every probability 0.5, every cooldown 2, and the four null
		/// lists become cached collections in the public constructor.
		/// </summary>
		private static readonly SoundsSettings defaultInstance = new SoundsSettings(0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 2f, 2f, 2f, 2f, 2f, 2f, null, null, null, null);

		/// <summary>
		/// Field initializers run before any constructor body, so when the parsing constructor
		/// never sees a float's tag, that float keeps 0.5 here, or 2 for the cooldowns below.
		/// </summary>
		private float unitWorkSoundPlayProbability_ = 0.5f;
		private float unitRestSoundPlayProbability_ = 0.5f;
		private float unitAssignWorkPlayProbability_ = 0.5f;
		private float unitWearingPlayProbability_ = 0.5f;
		private float unitInRandomEventPlayProbability_ = 0.5f;
		private float unitClickWishesPlayProbability_ = 0.5f;
		private float wearingSoundsCooldown_ = 2f;
		private float assignToWorkSoundCooldown_ = 2f;
		private float restSoundCooldown_ = 2f;
		private float workSoundCooldown_ = 2f;
		private float randomEventSoundCooldown_ = 2f;
		private float clickWishesSoundCooldown_ = 2f;

		/// <summary>
		/// These have no initializer and start null; each constructor must assign them before Count
		/// is read anywhere.
		/// </summary>
		private pbc::ReadOnlyCollection<string> wearUnitClothesSounds_;
		private pbc::ReadOnlyCollection<string> removeUnitClothesSounds_;
		private pbc::ReadOnlyCollection<string> clickWishesSounds_;
		private pbc::ReadOnlyCollection<string> assignToWorkSounds_;

		/// <summary>
		/// Reads the descriptor holder's field and discards the comparison result; its only effect
		/// is touching that holder class.
		/// </summary>
		static SoundsSettings() {
			object.ReferenceEquals(global::Sh.Settings.Proto.SoundsSettings.Descriptor, null);
		}

		/// <summary>
		/// Wraps each given list in a ReadOnlyCollection, which is a view and not a copy, so later
		/// changes to the caller's list show through this message.
		/// </summary>
		public SoundsSettings(float _unitWorkSoundPlayProbability, float _unitRestSoundPlayProbability, float _unitAssignWorkPlayProbability, float _unitWearingPlayProbability, float _unitInRandomEventPlayProbability, float _unitClickWishesPlayProbability, float _wearingSoundsCooldown, float _assignToWorkSoundCooldown, float _restSoundCooldown, float _workSoundCooldown, float _randomEventSoundCooldown, float _clickWishesSoundCooldown, IList<string> _wearUnitClothesSounds, IList<string> _removeUnitClothesSounds, IList<string> _clickWishesSounds, IList<string> _assignToWorkSounds) {
			unitWorkSoundPlayProbability_ = _unitWorkSoundPlayProbability;
			unitRestSoundPlayProbability_ = _unitRestSoundPlayProbability;
			unitAssignWorkPlayProbability_ = _unitAssignWorkPlayProbability;
			unitWearingPlayProbability_ = _unitWearingPlayProbability;
			unitInRandomEventPlayProbability_ = _unitInRandomEventPlayProbability;
			unitClickWishesPlayProbability_ = _unitClickWishesPlayProbability;
			wearingSoundsCooldown_ = _wearingSoundsCooldown;
			assignToWorkSoundCooldown_ = _assignToWorkSoundCooldown;
			restSoundCooldown_ = _restSoundCooldown;
			workSoundCooldown_ = _workSoundCooldown;
			randomEventSoundCooldown_ = _randomEventSoundCooldown;
			clickWishesSoundCooldown_ = _clickWishesSoundCooldown;

			// A null list argument becomes the cached collection from ReadOnlyCollectionsCache
			// instead of a null field.
			wearUnitClothesSounds_ = null == _wearUnitClothesSounds ? pb::ReadOnlyCollectionsCache.Get<string>() : new pbc::ReadOnlyCollection<string>(_wearUnitClothesSounds); 
			removeUnitClothesSounds_ = null == _removeUnitClothesSounds ? pb::ReadOnlyCollectionsCache.Get<string>() : new pbc::ReadOnlyCollection<string>(_removeUnitClothesSounds); 
			clickWishesSounds_ = null == _clickWishesSounds ? pb::ReadOnlyCollectionsCache.Get<string>() : new pbc::ReadOnlyCollection<string>(_clickWishesSounds); 
			assignToWorkSounds_ = null == _assignToWorkSounds ? pb::ReadOnlyCollectionsCache.Get<string>() : new pbc::ReadOnlyCollection<string>(_assignToWorkSounds); 
		}

		/// <summary>
		/// Leaves the floats at their initializer values and sets only the four lists.
		/// </summary>
		private SoundsSettings() {
			wearUnitClothesSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
			removeUnitClothesSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
			clickWishesSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
			assignToWorkSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
		}

		/// <summary>
		/// Reads tags until ReadTag reports the end of input; tags may come in any order, and each
		/// recognized tag overwrites its field.
		/// </summary>
		public SoundsSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			uint tag;
			while(input.ReadTag(out tag)) {
				switch(tag) {
					// Tag zero is not a valid protocol-buffers tag, so parsing stops with an
					// exception.
					case 0: {
						throw pb::InvalidProtocolBufferException.InvalidTag();
					}
					default: {
						// An end-group tag ends this message's parse at once and returns from the
						// constructor, so the steps after the loop do not run on this path.
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
							return;
						}
						else {
							// Any other unknown tag goes to ParseUnknownField with the registry,
							// and the loop continues.
							ParseUnknownField(input, extensionRegistry, tag);
						}
						break;
					}
					// A tag is field number shifted left three bits ORed with the wire type; 13 is
					// field 1 with wire type 5 (fixed 32-bit), so (1 << 3) | 5 = 13, and each
					// float tag below adds 8.
					case 13: {
						input.ReadFloat(out unitWorkSoundPlayProbability_);
						break;
					}
					case 21: {
						input.ReadFloat(out unitRestSoundPlayProbability_);
						break;
					}
					case 29: {
						input.ReadFloat(out unitAssignWorkPlayProbability_);
						break;
					}
					case 37: {
						input.ReadFloat(out unitWearingPlayProbability_);
						break;
					}
					case 45: {
						input.ReadFloat(out unitInRandomEventPlayProbability_);
						break;
					}
					case 53: {
						input.ReadFloat(out unitClickWishesPlayProbability_);
						break;
					}
					case 61: {
						input.ReadFloat(out wearingSoundsCooldown_);
						break;
					}
					case 69: {
						input.ReadFloat(out assignToWorkSoundCooldown_);
						break;
					}
					case 77: {
						input.ReadFloat(out restSoundCooldown_);
						break;
					}
					case 85: {
						input.ReadFloat(out workSoundCooldown_);
						break;
					}
					case 93: {
						input.ReadFloat(out randomEventSoundCooldown_);
						break;
					}
					case 101: {
						input.ReadFloat(out clickWishesSoundCooldown_);
						break;
					}
					// 106 is field 13 with wire type 2 (length-delimited): (13 << 3) | 2; a
					// repeated occurrence of this tag replaces the field with whatever
					// ReadStringArray returns.
					case 106: {
						wearUnitClothesSounds_ = input.ReadStringArray(tag);
						break;
					}
					case 114: {
						removeUnitClothesSounds_ = input.ReadStringArray(tag);
						break;
					}
					case 122: {
						clickWishesSounds_ = input.ReadStringArray(tag);
						break;
					}
					// 130 is (16 << 3) | 2; being above 127, this tag takes two varint bytes,
					// which CalcSerializedSize accounts for.
					case 130: {
						assignToWorkSounds_ = input.ReadStringArray(tag);
						break;
					}
				}
			}
			// Lists whose tag never appeared are still null here and get the cached collection, so
			// getters and size code can read Count.
			if (wearUnitClothesSounds_ == null) {
				wearUnitClothesSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
			}
			if (removeUnitClothesSounds_ == null) {
				removeUnitClothesSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
			}
			if (clickWishesSounds_ == null) {
				clickWishesSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
			}
			if (assignToWorkSounds_ == null) {
				assignToWorkSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
			}
			input.CheckLastTagZero();
		}

		/// <summary>
		/// Factory used through the base message type; it parses a fresh instance with the parsing
		/// constructor.
		/// </summary>
		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			return new SoundsSettings(input, extensionRegistry);
		}

		public static SoundsSettings DefaultInstance { get { return defaultInstance; } }
		public override SoundsSettings DefaultInstanceForType { get { return DefaultInstance; } }
		public float UnitWorkSoundPlayProbability { get { return unitWorkSoundPlayProbability_; } }
		public float UnitRestSoundPlayProbability { get { return unitRestSoundPlayProbability_; } }
		public float UnitAssignWorkPlayProbability { get { return unitAssignWorkPlayProbability_; } }
		public float UnitWearingPlayProbability { get { return unitWearingPlayProbability_; } }
		public float UnitInRandomEventPlayProbability { get { return unitInRandomEventPlayProbability_; } }
		public float UnitClickWishesPlayProbability { get { return unitClickWishesPlayProbability_; } }
		public float WearingSoundsCooldown { get { return wearingSoundsCooldown_; } }
		public float AssignToWorkSoundCooldown { get { return assignToWorkSoundCooldown_; } }
		public float RestSoundCooldown { get { return restSoundCooldown_; } }
		public float WorkSoundCooldown { get { return workSoundCooldown_; } }
		public float RandomEventSoundCooldown { get { return randomEventSoundCooldown_; } }
		public float ClickWishesSoundCooldown { get { return clickWishesSoundCooldown_; } }
		/// <summary>
		/// Only checks Count, so it depends on the list never being null, which the constructors
		/// arrange.
		/// </summary>
		public bool WearUnitClothesSoundsNullOrEmpty { get { return wearUnitClothesSounds_.Count == 0; } }
		public pbc::ReadOnlyCollection<string> WearUnitClothesSoundsList { get { return wearUnitClothesSounds_; } }
		public bool RemoveUnitClothesSoundsNullOrEmpty { get { return removeUnitClothesSounds_.Count == 0; } }
		public pbc::ReadOnlyCollection<string> RemoveUnitClothesSoundsList { get { return removeUnitClothesSounds_; } }
		public bool ClickWishesSoundsNullOrEmpty { get { return clickWishesSounds_.Count == 0; } }
		public pbc::ReadOnlyCollection<string> ClickWishesSoundsList { get { return clickWishesSounds_; } }
		public bool AssignToWorkSoundsNullOrEmpty { get { return assignToWorkSounds_.Count == 0; } }
		public pbc::ReadOnlyCollection<string> AssignToWorkSoundsList { get { return assignToWorkSounds_; } }

		/// <summary>
		/// Emits all twelve floats unconditionally, even at their default values, using field
		/// numbers 1 to 12 that match tags 13 to 101 in the parser.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();
			output.WriteFloat(1, unitWorkSoundPlayProbability_);
			output.WriteFloat(2, unitRestSoundPlayProbability_);
			output.WriteFloat(3, unitAssignWorkPlayProbability_);
			output.WriteFloat(4, unitWearingPlayProbability_);
			output.WriteFloat(5, unitInRandomEventPlayProbability_);
			output.WriteFloat(6, unitClickWishesPlayProbability_);
			output.WriteFloat(7, wearingSoundsCooldown_);
			output.WriteFloat(8, assignToWorkSoundCooldown_);
			output.WriteFloat(9, restSoundCooldown_);
			output.WriteFloat(10, workSoundCooldown_);
			output.WriteFloat(11, randomEventSoundCooldown_);
			output.WriteFloat(12, clickWishesSoundCooldown_);
			// A list is written only when it has elements, so an empty list leaves no bytes and
			// parses back to the cached collection.
			if (wearUnitClothesSounds_ != null && wearUnitClothesSounds_.Count > 0) {
				output.WriteStringArray(13, wearUnitClothesSounds_);
			}
			if (removeUnitClothesSounds_ != null && removeUnitClothesSounds_.Count > 0) {
				output.WriteStringArray(14, removeUnitClothesSounds_);
			}
			if (clickWishesSounds_ != null && clickWishesSounds_.Count > 0) {
				output.WriteStringArray(15, clickWishesSounds_);
			}
			if (assignToWorkSounds_ != null && assignToWorkSounds_.Count > 0) {
				output.WriteStringArray(16, assignToWorkSounds_);
			}
		}

		public override int SerializedSize { get { return CalcSerializedSize(); } }

		/// <summary>
		/// Sums the encoded size of each field; the float part is a fixed 60 bytes, and only the
		/// lists vary.
		/// </summary>
		private int CalcSerializedSize() {
			int size = 0;
			// Each float costs a one-byte tag plus four data bytes, so five bytes per float and 5
			// × 12 = 60 in total.
			size += pb::CodedOutputStream.ComputeFloatSize(1, unitWorkSoundPlayProbability_);
			size += pb::CodedOutputStream.ComputeFloatSize(2, unitRestSoundPlayProbability_);
			size += pb::CodedOutputStream.ComputeFloatSize(3, unitAssignWorkPlayProbability_);
			size += pb::CodedOutputStream.ComputeFloatSize(4, unitWearingPlayProbability_);
			size += pb::CodedOutputStream.ComputeFloatSize(5, unitInRandomEventPlayProbability_);
			size += pb::CodedOutputStream.ComputeFloatSize(6, unitClickWishesPlayProbability_);
			size += pb::CodedOutputStream.ComputeFloatSize(7, wearingSoundsCooldown_);
			size += pb::CodedOutputStream.ComputeFloatSize(8, assignToWorkSoundCooldown_);
			size += pb::CodedOutputStream.ComputeFloatSize(9, restSoundCooldown_);
			size += pb::CodedOutputStream.ComputeFloatSize(10, workSoundCooldown_);
			size += pb::CodedOutputStream.ComputeFloatSize(11, randomEventSoundCooldown_);
			size += pb::CodedOutputStream.ComputeFloatSize(12, clickWishesSoundCooldown_);
			{
				int dataSize = 0;
				// ComputeStringSizeNoTag counts each element's length prefix and bytes; iteration
				// assumes the list is non-null.
				foreach (string element in WearUnitClothesSoundsList) {
					dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
				}
				size += dataSize;
				// Tags 106, 114 and 122 fit in one varint byte, so each element adds one tag byte.
				size += 1 * wearUnitClothesSounds_.Count;
			}
			{
				int dataSize = 0;
				foreach (string element in RemoveUnitClothesSoundsList) {
					dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
				}
				size += dataSize;
				size += 1 * removeUnitClothesSounds_.Count;
			}
			{
				int dataSize = 0;
				foreach (string element in ClickWishesSoundsList) {
					dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
				}
				size += dataSize;
				size += 1 * clickWishesSounds_.Count;
			}
			{
				int dataSize = 0;
				foreach (string element in AssignToWorkSoundsList) {
					dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
				}
				size += dataSize;
				// Tag 130 needs two varint bytes; for example the elements "ab" and "c" give 3 + 2
				// = 5 data bytes plus 2 × 2 = 4 tag bytes, 9 in total.
				size += 2 * assignToWorkSounds_.Count;
			}
			return size;
		}

		/// <summary>
		/// Returns the same value for every instance, which keeps it consistent with Equals because
		/// instances that compare equal also hash alike.
		/// </summary>
		public override int GetHashCode() { return 0; }

		/// <summary>
		/// Compares the floats with != first, so a NaN field never matches, even against the same
		/// instance; then it compares the lists.
		/// </summary>
		public override bool Equals(object obj) {
			SoundsSettings other = obj as SoundsSettings;
			if (other == null) return false;
			if (this.unitWorkSoundPlayProbability_ != other.unitWorkSoundPlayProbability_) return false;
			if (this.unitRestSoundPlayProbability_ != other.unitRestSoundPlayProbability_) return false;
			if (this.unitAssignWorkPlayProbability_ != other.unitAssignWorkPlayProbability_) return false;
			if (this.unitWearingPlayProbability_ != other.unitWearingPlayProbability_) return false;
			if (this.unitInRandomEventPlayProbability_ != other.unitInRandomEventPlayProbability_) return false;
			if (this.unitClickWishesPlayProbability_ != other.unitClickWishesPlayProbability_) return false;
			if (this.wearingSoundsCooldown_ != other.wearingSoundsCooldown_) return false;
			if (this.assignToWorkSoundCooldown_ != other.assignToWorkSoundCooldown_) return false;
			if (this.restSoundCooldown_ != other.restSoundCooldown_) return false;
			if (this.workSoundCooldown_ != other.workSoundCooldown_) return false;
			if (this.randomEventSoundCooldown_ != other.randomEventSoundCooldown_) return false;
			if (this.clickWishesSoundCooldown_ != other.clickWishesSoundCooldown_) return false;
			// Distinct collection references are compared by count and then element by element in
			// order, using string value equality; the same reference skips the loop.
			if (wearUnitClothesSounds_ != other.wearUnitClothesSounds_) {
				if(wearUnitClothesSounds_.Count != other.wearUnitClothesSounds_.Count) {
					return false;
				}
				for(int ix=0; ix < wearUnitClothesSounds_.Count; ix++) {
					if(wearUnitClothesSounds_[ix] != other.wearUnitClothesSounds_[ix]) {
						return false;
					}
				}
			}
			if (removeUnitClothesSounds_ != other.removeUnitClothesSounds_) {
				if(removeUnitClothesSounds_.Count != other.removeUnitClothesSounds_.Count) {
					return false;
				}
				for(int ix=0; ix < removeUnitClothesSounds_.Count; ix++) {
					if(removeUnitClothesSounds_[ix] != other.removeUnitClothesSounds_[ix]) {
						return false;
					}
				}
			}
			if (clickWishesSounds_ != other.clickWishesSounds_) {
				if(clickWishesSounds_.Count != other.clickWishesSounds_.Count) {
					return false;
				}
				for(int ix=0; ix < clickWishesSounds_.Count; ix++) {
					if(clickWishesSounds_[ix] != other.clickWishesSounds_[ix]) {
						return false;
					}
				}
			}
			if (assignToWorkSounds_ != other.assignToWorkSounds_) {
				if(assignToWorkSounds_.Count != other.assignToWorkSounds_.Count) {
					return false;
				}
				for(int ix=0; ix < assignToWorkSounds_.Count; ix++) {
					if(assignToWorkSounds_[ix] != other.assignToWorkSounds_[ix]) {
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Writes every field by its field name in field-number order, floats first, then the four
		/// lists through the collection overload of PrintField.
		/// </summary>
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("unitWorkSoundPlayProbability", true, unitWorkSoundPlayProbability_, writer);
			PrintField("unitRestSoundPlayProbability", true, unitRestSoundPlayProbability_, writer);
			PrintField("unitAssignWorkPlayProbability", true, unitAssignWorkPlayProbability_, writer);
			PrintField("unitWearingPlayProbability", true, unitWearingPlayProbability_, writer);
			PrintField("unitInRandomEventPlayProbability", true, unitInRandomEventPlayProbability_, writer);
			PrintField("unitClickWishesPlayProbability", true, unitClickWishesPlayProbability_, writer);
			PrintField("wearingSoundsCooldown", true, wearingSoundsCooldown_, writer);
			PrintField("assignToWorkSoundCooldown", true, assignToWorkSoundCooldown_, writer);
			PrintField("restSoundCooldown", true, restSoundCooldown_, writer);
			PrintField("workSoundCooldown", true, workSoundCooldown_, writer);
			PrintField("randomEventSoundCooldown", true, randomEventSoundCooldown_, writer);
			PrintField("clickWishesSoundCooldown", true, clickWishesSoundCooldown_, writer);
			PrintField("wearUnitClothesSounds", wearUnitClothesSounds_, writer);
			PrintField("removeUnitClothesSounds", removeUnitClothesSounds_, writer);
			PrintField("clickWishesSounds", clickWishesSounds_, writer);
			PrintField("assignToWorkSounds", assignToWorkSounds_, writer);
		}
	}
}
