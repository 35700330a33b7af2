/*
 * Holds one immutable request message with two varint fields, exposed through the static Cmd
 * extension of BaseRequest under field number 332. Field 1 is a CustomizeCastleType category and
 * field 2 is an integer item id. Instances come either from the value constructor or from the
 * stream constructor, which Create calls. The static constructor builds the default instance with
 * CUSTOMIZE_FLAG and 0. WriteTo and CalcSerializedSize both treat the two fields as always
 * present, so a change to one of them needs the same change in the other.
 */
using Google.ProtocolBuffers;
using Sh.Settings;

namespace Sh.ServerInteraction {
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class CustomizeCastleItemRequest : GeneratedMessageLite<CustomizeCastleItemRequest> {
		private static readonly CustomizeCastleItemRequest defaultInstance;

		private CustomizeCastleItemRequest() {
		}

		public CustomizeCastleItemRequest(CustomizeCastleType _categoryType, int _itemId) {
			categoryType_ = _categoryType;
			itemId_ = _itemId;
		}

		/// <summary>
		/// Reads tags until the stream ends. A zero tag throws, and an end-group tag stops reading
		/// at once. Any other unknown tag goes to ParseUnknownField; a false result leaves the
		/// switch, and the loop then reads the next tag.
		/// </summary>
		public CustomizeCastleItemRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
					// Tag 8 is field 1 with varint wire type, (1 << 3) | 0; tag 16 below is field
					// 2, (2 << 3) | 0.
					case 8: {
							input.ReadEnum(ref categoryType_);
							continue;
						}
					case 16: {
							input.ReadInt32(out itemId_);
							continue;
						}
				}
			}
			input.CheckLastTagZero();
		}

		static CustomizeCastleItemRequest() {
			defaultInstance = new CustomizeCastleItemRequest(global::Sh.Settings.CustomizeCastleType.CUSTOMIZE_FLAG, 0);
			// Evaluated only for its side effect of reading LocationRequests.Descriptor, which
			// runs that type's static initialization; the result of the comparison is discarded.
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}

		public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
			return new CustomizeCastleItemRequest(input, extensionRegistry);
		}

		public const int CmdFieldNumber = 332;

		public static Google.ProtocolBuffers.GeneratedExtensionLite<BaseRequest, CustomizeCastleItemRequest> Cmd;
		private readonly CustomizeCastleType categoryType_ = CustomizeCastleType.CUSTOMIZE_FLAG;

		private readonly int itemId_;
		public static CustomizeCastleItemRequest DefaultInstance {
			get { return defaultInstance; }
		}

		public override Sh.ServerInteraction.CustomizeCastleItemRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}

		public CustomizeCastleType CategoryType {
			get {
				return categoryType_;
			}
		}

		public int ItemId {
			get {
				return itemId_;
			}
		}

		public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
			CalcSerializedSize();
			output.WriteEnum(1, (int)categoryType_, categoryType_);
			output.WriteInt32(2, itemId_);
		}

		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}

		private int CalcSerializedSize() {
			int size = 0;
			// Each field costs one tag byte plus its varint. An item id of 300 gives 1 + 2 = 3
			// bytes, while a negative item id is sign-extended to a 10-byte varint.
			size += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int)CategoryType);
			size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, itemId_);
			return size;
		}

		/// <summary>
		/// Every instance hashes to 0. This stays consistent with Equals comparing both fields, but
		/// it puts all instances in one hash bucket.
		/// </summary>
		public override int GetHashCode() {
			int hash = 0;
			return hash;
		}

		public override bool Equals(object obj) {
			CustomizeCastleItemRequest other = obj as CustomizeCastleItemRequest;
			if (other == null)
				return false;
			if (categoryType_ != other.categoryType_) return false;
			if (itemId_ != other.itemId_) return false;
			return true;
		}

		public override void PrintTo(System.Text.StringBuilder writer) {
			PrintField("categoryType", true, categoryType_, writer);
			PrintField("itemId", true, itemId_, writer);
		}
	}

}
