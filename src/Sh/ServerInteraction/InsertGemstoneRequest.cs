/*
 * Holds an immutable request message with an optional nested EquipmentPlacement as field 1 and a
 * list of nested InsertGemstone messages as field 2. It is exposed through the static Cmd
 * extension of BaseRequest under field number 327. Each InsertGemstone pairs a gemstone storage
 * index with a slot index, and both are always serialized. Both message types are built either
 * from values or by the stream constructor that Create calls. The outer list falls back to the
 * collection from ReadOnlyCollectionsCache.Get where it would otherwise be null. For each list
 * element, the outer message's sizing, writing and equality are handed to the nested message.
 */
using Google.ProtocolBuffers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class InsertGemstoneRequest : GeneratedMessageLite<InsertGemstoneRequest> {
		private static readonly InsertGemstoneRequest defaultInstance;

		private InsertGemstoneRequest() {
			insertGemstones_ = ReadOnlyCollectionsCache.Get<InsertGemstoneRequest.Types.InsertGemstone>();
		}

		public InsertGemstoneRequest(EquipmentPlacement _equipmentPlacement, IList<InsertGemstoneRequest.Types.InsertGemstone> _insertGemstones) {
			equipmentPlacement_ = _equipmentPlacement;
			// A non-null list is wrapped by ReadOnlyCollection without copying, so the caller's
			// later edits to it show through this message.
			insertGemstones_ = _insertGemstones == null ? ReadOnlyCollectionsCache.Get<InsertGemstoneRequest.Types.InsertGemstone>() : new ReadOnlyCollection<InsertGemstoneRequest.Types.InsertGemstone>(_insertGemstones);
		}

		public InsertGemstoneRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
					// Tag 10 is field 1 as a length-delimited message, (1 << 3) | 2. ReadMessage
					// parses it against the EquipmentPlacement default instance.
					case 10: {
							equipmentPlacement_ = input.ReadMessage(Sh.ServerInteraction.EquipmentPlacement.DefaultInstance, extensionRegistry);
							continue;
						}
					// Tag 18 is field 2 length-delimited, (2 << 3) | 2. Message lists have no
					// packed form, so this is the only tag the list is read from.
					case 18: {
							insertGemstones_ = input.ReadMessageArray<InsertGemstoneRequest.Types.InsertGemstone>(tag, Sh.ServerInteraction.InsertGemstoneRequest.Types.InsertGemstone.DefaultInstance, extensionRegistry);
							continue;
						}
				}
			}
			// If no field-2 tag was read, the field is still null here, so it gets the cached
			// collection to match the other constructors.
			if (insertGemstones_ == null) {
				insertGemstones_ = ReadOnlyCollectionsCache.Get<InsertGemstoneRequest.Types.InsertGemstone>();
			}
			input.CheckLastTagZero();
		}

		static InsertGemstoneRequest() {
			defaultInstance = new InsertGemstoneRequest(null, null);
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}

		public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
			return new InsertGemstoneRequest(input, extensionRegistry);
		}

		public const int CmdFieldNumber = 327;

		public static Google.ProtocolBuffers.GeneratedExtensionLite<BaseRequest, InsertGemstoneRequest> Cmd;
		private readonly EquipmentPlacement equipmentPlacement_;

		private readonly ReadOnlyCollection<InsertGemstoneRequest.Types.InsertGemstone> insertGemstones_;
		public static InsertGemstoneRequest DefaultInstance {
			get { return defaultInstance; }
		}

		public override Sh.ServerInteraction.InsertGemstoneRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}

		public EquipmentPlacement EquipmentPlacement {
			get {
				return equipmentPlacement_;
			}
		}

		public bool InsertGemstonesNullOrEmpty {
			get { return insertGemstones_.Count == 0; }
		}
		public ReadOnlyCollection<InsertGemstoneRequest.Types.InsertGemstone> InsertGemstonesList {
			get { return insertGemstones_; }
		}

		public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
			CalcSerializedSize();
			if (equipmentPlacement_ != null) {
				output.WriteMessage(1, equipmentPlacement_);
			}
			// A null placement and an empty list add nothing to the output, which matches the size
			// calculation below.
			if (insertGemstones_ != null) {
				if (insertGemstones_.Count > 0) {
					output.WriteMessageArray(2, insertGemstones_);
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
			// Each element is sized with its own tag and length prefix. An element with storage
			// index 3 and slot index 1 has a 2 + 2 = 4-byte body, so it costs 1 + 1 + 4 = 6 bytes.
			if (insertGemstones_ != null) {
				foreach (InsertGemstoneRequest.Types.InsertGemstone element in insertGemstones_) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, element);
				}
			}
			return size;
		}

		/// <summary>
		/// Every instance hashes to 0, which stays consistent with Equals but places all instances
		/// in one bucket.
		/// </summary>
		public override int GetHashCode() {
			int hash = 0;
			return hash;
		}

		public override bool Equals(object obj) {
			InsertGemstoneRequest other = obj as InsertGemstoneRequest;
			if (other == null)
				return false;
			if (equipmentPlacement_ == null) {
				if (other.equipmentPlacement_ != null) return false;
			}
			else if (!equipmentPlacement_.Equals(other.equipmentPlacement_)) return false;
			// Lists that are the same object skip the scan. Otherwise the counts must match, and
			// each element must equal its counterpart by InsertGemstone.Equals, in order.
			if (insertGemstones_ != other.insertGemstones_) {
				if (insertGemstones_.Count != other.insertGemstones_.Count) {
					return false;
				}
				for (int i = 0; i < insertGemstones_.Count; i++) {
					if (!insertGemstones_[i].Equals(other.insertGemstones_[i])) {
						return false;
					}
				}
			}
			return true;
		}

		public override void PrintTo(System.Text.StringBuilder writer) {
			PrintField("equipmentPlacement", true, equipmentPlacement_, writer);
			PrintField("insertGemstones", insertGemstones_, writer);
		}

		#region Nested types
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static class Types {
			/// <summary>
			/// One gemstone placement inside the request: the storage index as field 1 and the slot
			/// index as field 2, both int32 varints. WriteTo and the size calculation always
			/// include both fields. Because of this, even the default instance (0, 0) encodes to 1
			/// + 1 + 1 + 1 = 4 bytes. Equality compares both indices.
			/// </summary>
			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public sealed class InsertGemstone : GeneratedMessageLite<InsertGemstone> {
				private static readonly InsertGemstone defaultInstance;

				private InsertGemstone() {
				}

				public InsertGemstone(int _gemstoneStorageIndex, int _gemstoneSlotIndex) {
					gemstoneStorageIndex_ = _gemstoneStorageIndex;
					gemstoneSlotIndex_ = _gemstoneSlotIndex;
				}

				/// <summary>
				/// Uses the same loop as the outer parser: a zero tag throws, an end-group tag
				/// returns early, and any other unknown tag goes to ParseUnknownField. Tags 8 and
				/// 16 are fields 1 and 2 as varints.
				/// </summary>
				public InsertGemstone(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
							case 8: {
									input.ReadInt32(out gemstoneStorageIndex_);
									continue;
								}
							case 16: {
									input.ReadInt32(out gemstoneSlotIndex_);
									continue;
								}
						}
					}
					input.CheckLastTagZero();
				}

				static InsertGemstone() {
					defaultInstance = new InsertGemstone(0, 0);
					object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
				}

				public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
					return new InsertGemstone(input, extensionRegistry);
				}

				private readonly int gemstoneStorageIndex_;

				private readonly int gemstoneSlotIndex_;
				public static InsertGemstone DefaultInstance {
					get { return defaultInstance; }
				}

				public override Sh.ServerInteraction.InsertGemstoneRequest.Types.InsertGemstone DefaultInstanceForType {
					get { return DefaultInstance; }
				}

				public int GemstoneStorageIndex {
					get {
						return gemstoneStorageIndex_;
					}
				}

				public int GemstoneSlotIndex {
					get {
						return gemstoneSlotIndex_;
					}
				}

				public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
					CalcSerializedSize();
					output.WriteInt32(1, gemstoneStorageIndex_);
					output.WriteInt32(2, gemstoneSlotIndex_);
				}

				public override int SerializedSize {
					get { return CalcSerializedSize(); }
				}

				private int CalcSerializedSize() {
					int size = 0;
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, gemstoneStorageIndex_);
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, gemstoneSlotIndex_);
					return size;
				}

				public override int GetHashCode() {
					int hash = 0;
					return hash;
				}

				public override bool Equals(object obj) {
					InsertGemstoneRequest.Types.InsertGemstone other = obj as InsertGemstoneRequest.Types.InsertGemstone;
					if (other == null)
						return false;
					if (gemstoneStorageIndex_ != other.gemstoneStorageIndex_) return false;
					if (gemstoneSlotIndex_ != other.gemstoneSlotIndex_) return false;
					return true;
				}

				public override void PrintTo(System.Text.StringBuilder writer) {
					PrintField("gemstoneStorageIndex", true, gemstoneStorageIndex_, writer);
					PrintField("gemstoneSlotIndex", true, gemstoneSlotIndex_, writer);
				}
			}

		}
		#endregion
	}

}
