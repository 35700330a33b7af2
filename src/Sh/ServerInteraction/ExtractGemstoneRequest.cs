/*
 * Holds an immutable request message with an optional nested EquipmentPlacement as field 1 and a
 * list of integer slot indices as field 2. It is exposed through the static Cmd extension of
 * BaseRequest under field number 328. The list is kept as a ReadOnlyCollection, and the
 * constructors store the collection from ReadOnlyCollectionsCache.Get<int>() where a null list
 * would otherwise be stored. Parsing, WriteTo, CalcSerializedSize and Equals each treat the
 * placement as possibly null and handle the list by its Count.
 */
using Google.ProtocolBuffers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class ExtractGemstoneRequest : GeneratedMessageLite<ExtractGemstoneRequest> {
		private static readonly ExtractGemstoneRequest defaultInstance;

		private ExtractGemstoneRequest() {
			gemstoneSlotIndices_ = ReadOnlyCollectionsCache.Get<int>();
		}

		public ExtractGemstoneRequest(EquipmentPlacement _equipmentPlacement, IList<int> _gemstoneSlotIndices) {
			equipmentPlacement_ = _equipmentPlacement;
			// ReadOnlyCollection wraps the caller's list without copying it, so later changes to
			// that list show through this message.
			gemstoneSlotIndices_ = _gemstoneSlotIndices == null ? ReadOnlyCollectionsCache.Get<int>() : new ReadOnlyCollection<int>(_gemstoneSlotIndices);
		}

		public ExtractGemstoneRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch (tag) {
					case 0: {
							throw InvalidProtocolBufferException.InvalidTag();
						}
					default: {
							if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
								input.CheckLastTagZero();
								return;
							}
							if (ParseUnknownField(input, extensionRegistry, tag)) {
								continue;
							}
							break;
						}
					// Tag 10 is field 1 as a length-delimited message, (1 << 3) | 2.
					case 10: {
							equipmentPlacement_ = input.ReadMessage(Sh.ServerInteraction.EquipmentPlacement.DefaultInstance, extensionRegistry);
							continue;
						}
					// Accepts field 2 both unpacked, as tag 16 ((2 << 3) | 0), and packed, as tag
					// 18 ((2 << 3) | 2). Each read assigns its result to the field.
					case 16:
					case 18: {
							gemstoneSlotIndices_ = input.ReadInt32Array(tag);
							continue;
						}
				}
			}
			// If no field-2 tag was read, the field is still null here, so it gets the cached
			// collection just as the other constructors do.
			if (gemstoneSlotIndices_ == null) {
				gemstoneSlotIndices_ = ReadOnlyCollectionsCache.Get<int>();
			}
			input.CheckLastTagZero();
		}

		static ExtractGemstoneRequest() {
			defaultInstance = new ExtractGemstoneRequest(null, null);
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}

		public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
			return new ExtractGemstoneRequest(input, extensionRegistry);
		}

		public const int CmdFieldNumber = 328;

		public static Google.ProtocolBuffers.GeneratedExtensionLite<BaseRequest, ExtractGemstoneRequest> Cmd;
		private readonly EquipmentPlacement equipmentPlacement_;

		private readonly ReadOnlyCollection<int> gemstoneSlotIndices_;
		public static ExtractGemstoneRequest DefaultInstance {
			get { return defaultInstance; }
		}

		public override Sh.ServerInteraction.ExtractGemstoneRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}

		public EquipmentPlacement EquipmentPlacement {
			get {
				return equipmentPlacement_;
			}
		}

		public bool GemstoneSlotIndicesNullOrEmpty {
			get { return gemstoneSlotIndices_.Count == 0; }
		}
		public ReadOnlyCollection<int> GemstoneSlotIndicesList {
			get { return gemstoneSlotIndices_; }
		}

		public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
			CalcSerializedSize();
			// A null placement writes nothing, and an empty list below writes nothing either; the
			// size calculation skips the same cases.
			if (equipmentPlacement_ != null) {
				output.WriteMessage(1, equipmentPlacement_);
			}
			if (gemstoneSlotIndices_ != null) {
				if (gemstoneSlotIndices_.Count > 0) {
					output.WriteInt32Array(2, gemstoneSlotIndices_);
				}
			}
		}

		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}

		private int CalcSerializedSize() {
			int size = 0;
			if (equipmentPlacement_ != null) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, equipmentPlacement_);
			}
			{
				// Sizes the list as unpacked: each element costs its varint plus one tag byte. For
				// example, [1, 300] gives (1 + 2) + 2 = 5 bytes.
				int dataSize = 0;
				foreach (int element in GemstoneSlotIndicesList) {
					dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
				}
				size += dataSize;
				size += gemstoneSlotIndices_.Count;
			}
			return size;
		}

		public override int GetHashCode() {
			int hash = 0;
			return hash;
		}

		public override bool Equals(object obj) {
			ExtractGemstoneRequest other = obj as ExtractGemstoneRequest;
			if (other == null)
				return false;
			// A null placement equals only a null placement; otherwise EquipmentPlacement.Equals
			// decides.
			if (equipmentPlacement_ == null) {
				if (other.equipmentPlacement_ != null) return false;
			}
			else if (!equipmentPlacement_.Equals(other.equipmentPlacement_)) return false;
			// Lists that are the same object are equal without a scan. Otherwise they must match
			// in count and then in each element, in order.
			if (gemstoneSlotIndices_ != other.gemstoneSlotIndices_) {
				if (gemstoneSlotIndices_.Count != other.gemstoneSlotIndices_.Count) {
					return false;
				}
				for (int i = 0; i < gemstoneSlotIndices_.Count; i++) {
					if (gemstoneSlotIndices_[i] != other.gemstoneSlotIndices_[i]) {
						return false;
					}
				}
			}
			return true;
		}

		public override void PrintTo(System.Text.StringBuilder writer) {
			PrintField("equipmentPlacement", true, equipmentPlacement_, writer);
			PrintField("gemstoneSlotIndices", gemstoneSlotIndices_, writer);
		}
	}

}
