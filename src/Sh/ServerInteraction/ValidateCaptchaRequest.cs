/*
 * Holds an immutable request message whose only content is a list of selected equipment ids,
 * stored as repeated int32 field 1. It is exposed through the static Cmd extension of BaseRequest
 * under field number 330. The ids are kept in a ReadOnlyCollection. Where a null list would
 * otherwise be stored, the collection from ReadOnlyCollectionsCache.Get<int>() is used instead.
 * The size calculation counts the list as unpacked, with one tag byte per element.
 */
using Google.ProtocolBuffers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class ValidateCaptchaRequest : GeneratedMessageLite<ValidateCaptchaRequest> {
		private static readonly ValidateCaptchaRequest defaultInstance;

		public ValidateCaptchaRequest(IList<int> _selectedEquipmentIds) {
			// A non-null list is wrapped without copying, so later edits to the caller's list show
			// through this message.
			selectedEquipmentIds_ = _selectedEquipmentIds == null ? ReadOnlyCollectionsCache.Get<int>() : new ReadOnlyCollection<int>(_selectedEquipmentIds);
		}

		public ValidateCaptchaRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
					// Accepts field 1 unpacked, as tag 8 ((1 << 3) | 0), and packed, as tag 10 ((1
					// << 3) | 2). Each read assigns its result to the field.
					case 8:
					case 10: {
							selectedEquipmentIds_ = input.ReadInt32Array(tag);
							continue;
						}
				}
			}
			// If no field-1 tag was read, the field is still null here, so it gets the cached
			// collection.
			if (selectedEquipmentIds_ == null) {
				selectedEquipmentIds_ = ReadOnlyCollectionsCache.Get<int>();
			}
			input.CheckLastTagZero();
		}

		static ValidateCaptchaRequest() {
			defaultInstance = new ValidateCaptchaRequest(null);
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}

		public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
			return new ValidateCaptchaRequest(input, extensionRegistry);
		}

		public const int CmdFieldNumber = 330;

		public static Google.ProtocolBuffers.GeneratedExtensionLite<BaseRequest, ValidateCaptchaRequest> Cmd;
		private readonly ReadOnlyCollection<int> selectedEquipmentIds_;
		public static ValidateCaptchaRequest DefaultInstance {
			get { return defaultInstance; }
		}

		public override Sh.ServerInteraction.ValidateCaptchaRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}

		public bool SelectedEquipmentIdsNullOrEmpty {
			get { return selectedEquipmentIds_.Count == 0; }
		}
		public ReadOnlyCollection<int> SelectedEquipmentIdsList {
			get { return selectedEquipmentIds_; }
		}

		public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
			CalcSerializedSize();
			if (selectedEquipmentIds_ != null) {
				// An empty list writes nothing, so the encoded message is then zero bytes long.
				if (selectedEquipmentIds_.Count > 0) {
					output.WriteInt32Array(1, selectedEquipmentIds_);
				}
			}
		}

		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}

		private int CalcSerializedSize() {
			int size = 0;
			{
				// For example, ids [7, 128] cost (1 + 2) data bytes plus 2 tag bytes, 5 bytes in
				// total.
				int dataSize = 0;
				foreach (int element in SelectedEquipmentIdsList) {
					dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
				}
				size += dataSize;
				size += selectedEquipmentIds_.Count;
			}
			return size;
		}

		public override int GetHashCode() {
			int hash = 0;
			return hash;
		}

		public override bool Equals(object obj) {
			ValidateCaptchaRequest other = obj as ValidateCaptchaRequest;
			if (other == null)
				return false;
			// Lists that are the same object match at once. Otherwise the counts must agree, and
			// then each element must agree in order.
			if (selectedEquipmentIds_ != other.selectedEquipmentIds_) {
				if (selectedEquipmentIds_.Count != other.selectedEquipmentIds_.Count) {
					return false;
				}
				for (int i = 0; i < selectedEquipmentIds_.Count; i++) {
					if (selectedEquipmentIds_[i] != other.selectedEquipmentIds_[i]) {
						return false;
					}
				}
			}
			return true;
		}

		public override void PrintTo(System.Text.StringBuilder writer) {
			PrintField("selectedEquipmentIds", selectedEquipmentIds_, writer);
		}
	}

}
