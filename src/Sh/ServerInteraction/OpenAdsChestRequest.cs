/*
 * Holds an immutable request message with a shop-good id as field 1, which is always written, and
 * a shop id as field 2, which is written only when present. It is exposed through the static Cmd
 * extension of BaseRequest under field number 329. Whether the shop id is present is kept in
 * hasShopId, which WriteTo, CalcSerializedSize, Equals and PrintTo all consult.
 */
using Google.ProtocolBuffers;
using System;

namespace Sh.ServerInteraction {
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class OpenAdsChestRequest : GeneratedMessageLite<OpenAdsChestRequest> {
		private static readonly OpenAdsChestRequest defaultInstance;

		private OpenAdsChestRequest() {
		}

		/// <summary>
		/// A null shop id leaves hasShopId false and shopId_ at 0. Any value, including 0, marks
		/// the shop id as present.
		/// </summary>
		public OpenAdsChestRequest(int _adsChestShopGoodId, int? _shopId) {
			adsChestShopGoodId_ = _adsChestShopGoodId;
			if (_shopId != null) {
				shopId_ = _shopId.Value;
				hasShopId = true;
			}
		}

		public OpenAdsChestRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
							input.ReadInt32(out adsChestShopGoodId_);
							continue;
						}
					case 16: {
							// Presence is taken from the result of ReadInt32 rather than being set
							// to true directly.
							hasShopId = input.ReadInt32(out shopId_);
							continue;
						}
				}
			}
			input.CheckLastTagZero();
		}

		static OpenAdsChestRequest() {
			// The literal 0 converts to a non-null int?, so the default instance has a shop id
			// present with value 0.
			defaultInstance = new OpenAdsChestRequest(0, 0);
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}

		public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
			return new OpenAdsChestRequest(input, extensionRegistry);
		}

		public const int CmdFieldNumber = 329;

		public static Google.ProtocolBuffers.GeneratedExtensionLite<BaseRequest, OpenAdsChestRequest> Cmd;
		private readonly int adsChestShopGoodId_;

		private readonly bool hasShopId;
		private readonly int shopId_;
		public static OpenAdsChestRequest DefaultInstance {
			get { return defaultInstance; }
		}

		public override Sh.ServerInteraction.OpenAdsChestRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}

		public int AdsChestShopGoodId {
			get {
				return adsChestShopGoodId_;
			}
		}

		public bool HasShopId {
			get {
				return hasShopId;
			}
		}
		public int ShopId {
			get {
				return shopId_;
			}
		}

		public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
			CalcSerializedSize();
			output.WriteInt32(1, adsChestShopGoodId_);
			if (hasShopId) {
				output.WriteInt32(2, shopId_);
			}
		}

		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}

		private int CalcSerializedSize() {
			int size = 0;
			// With a shop-good id of 5 the size is 1 + 1 = 2 bytes; a present shop id of 200 adds
			// 1 + 2, giving 5.
			size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, adsChestShopGoodId_);
			if (hasShopId) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, shopId_);
			}
			return size;
		}

		public override int GetHashCode() {
			int hash = 0;
			return hash;
		}

		public override bool Equals(object obj) {
			OpenAdsChestRequest other = obj as OpenAdsChestRequest;
			if (other == null)
				return false;
			if (adsChestShopGoodId_ != other.adsChestShopGoodId_) return false;
			// The presence flags must match, and the shop ids are compared only when both are
			// present.
			if (hasShopId != other.hasShopId || hasShopId && !shopId_.Equals(other.shopId_)) return false;
			return true;
		}

		public override void PrintTo(System.Text.StringBuilder writer) {
			PrintField("adsChestShopGoodId", true, adsChestShopGoodId_, writer);
			// Passes the presence flag where the other fields pass true.
			PrintField("shopId", hasShopId, shopId_, writer);
		}
	}

}
