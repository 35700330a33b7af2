/*
 * Carries two optional unit ids, a killed unit and a resurrected unit, as a protobuf-lite message
 * attached as extension 11 of CoopUpdatePointData. Each value has its own presence flag. The
 * public constructor sets the flag when the nullable argument has a value, and the stream
 * constructor sets it from the result of ReadInt32. WriteTo, CalcSerializedSize, Equals and
 * PrintTo all consult those flags, so an absent field is never written, sized, compared or
 * printed. The static constructor reads Coop.Descriptor so that Coop's static initialization has
 * run before this type is used.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Diagnostics;
using System.Text;

namespace Sh.ServerInteraction {
	[DebuggerNonUserCode]
	public sealed class CoopUpdateExchangeSoulData : GeneratedMessageLite<CoopUpdateExchangeSoulData> {

		public const int ExtFieldNumber = 11;


		public static GeneratedExtensionLite<CoopUpdatePointData, CoopUpdateExchangeSoulData>  Ext;

		/// <summary>
		/// False means field 1 is absent. killUnitId_ then holds 0, which only this flag
		/// distinguishes from a real id of 0.
		/// </summary>
		private readonly bool hasKillUnitId;

		private readonly int killUnitId_;

		private readonly bool hasResurrectedUnitId;

		private readonly int resurrectedUnitId_;

		/// <summary>
		/// A null argument leaves its field absent with value 0; any value, even 0, makes the field
		/// present.
		/// </summary>
		public CoopUpdateExchangeSoulData(int? _killUnitId, int? _resurrectedUnitId)
		{
			if (_killUnitId != null)
			{
				this.killUnitId_ = _killUnitId.Value;
				this.hasKillUnitId = true;
			}
			if (_resurrectedUnitId != null)
			{
				this.resurrectedUnitId_ = _resurrectedUnitId.Value;
				this.hasResurrectedUnitId = true;
			}
		}

		public CoopUpdateExchangeSoulData(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			uint tag;
			while (input.ReadTag(out tag))
			{
				switch (tag)
				{
				case 0u:
					throw InvalidProtocolBufferException.InvalidTag();
				case 8u:
					// Tag 8 is field 1 as a varint, and the presence flag takes the read's return
					// value.
					this.hasKillUnitId = input.ReadInt32(out this.killUnitId_);
					break;
				case 16u:
					// Tag 16 is field 2 as a varint, with presence set the same way.
					this.hasResurrectedUnitId = input.ReadInt32(out this.resurrectedUnitId_);
					break;
				default:
					if (!WireFormat.IsEndGroupTag(tag))
					{
						this.ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					input.CheckLastTagZero();
					return;
				}
			}
			input.CheckLastTagZero();
		}

		static CoopUpdateExchangeSoulData()
		{
			object descriptor = Coop.Descriptor;
		}

		public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			return new CoopUpdateExchangeSoulData(input, extensionRegistry);
		}

		public static CoopUpdateExchangeSoulData DefaultInstance
		{
			get
			{
				return CoopUpdateExchangeSoulData.defaultInstance;
			}
		}

		public override CoopUpdateExchangeSoulData DefaultInstanceForType
		{
			get
			{
				return CoopUpdateExchangeSoulData.DefaultInstance;
			}
		}

		public bool HasKillUnitId
		{
			get
			{
				return this.hasKillUnitId;
			}
		}

		public int KillUnitId
		{
			get
			{
				return this.killUnitId_;
			}
		}

		public bool HasResurrectedUnitId
		{
			get
			{
				return this.hasResurrectedUnitId;
			}
		}

		public int ResurrectedUnitId
		{
			get
			{
				return this.resurrectedUnitId_;
			}
		}

		public override void WriteTo(ICodedOutputStream output)
		{
			this.CalcSerializedSize();
			if (this.hasKillUnitId)
			{
				output.WriteInt32(1, this.killUnitId_);
			}
			if (this.hasResurrectedUnitId)
			{
				output.WriteInt32(2, this.resurrectedUnitId_);
			}
		}

		public override int SerializedSize
		{
			get
			{
				return this.CalcSerializedSize();
			}
		}

		/// <summary>
		/// Only present fields count: with just resurrectedUnitId 7 the size is 1 tag byte + 1
		/// value byte = 2, and with both absent it is 0.
		/// </summary>
		private int CalcSerializedSize()
		{
			int size = 0;
			if (this.hasKillUnitId)
			{
				size += CodedOutputStream.ComputeInt32Size(1, this.killUnitId_);
			}
			if (this.hasResurrectedUnitId)
			{
				size += CodedOutputStream.ComputeInt32Size(2, this.resurrectedUnitId_);
			}
			return size;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			CoopUpdateExchangeSoulData coopUpdateExchangeSoulData = obj as CoopUpdateExchangeSoulData;
			// Presence must match on both sides, and values are compared only when present, so
			// instances that differ only in an absent field's stored value are equal.
			return coopUpdateExchangeSoulData != null && this.hasKillUnitId == coopUpdateExchangeSoulData.hasKillUnitId && (!this.hasKillUnitId || this.killUnitId_.Equals(coopUpdateExchangeSoulData.killUnitId_)) && this.hasResurrectedUnitId == coopUpdateExchangeSoulData.hasResurrectedUnitId && (!this.hasResurrectedUnitId || this.resurrectedUnitId_.Equals(coopUpdateExchangeSoulData.resurrectedUnitId_));
		}

		public override void PrintTo(StringBuilder writer)
		{
			// Each field's Has flag decides whether it is printed.
			GeneratedMessageLite<CoopUpdateExchangeSoulData>.PrintField("killUnitId", this.hasKillUnitId, this.killUnitId_, writer);
			GeneratedMessageLite<CoopUpdateExchangeSoulData>.PrintField("resurrectedUnitId", this.hasResurrectedUnitId, this.resurrectedUnitId_, writer);
		}

		/// <summary>
		/// Both fields are left absent here, so the default instance reports both Has flags as false
		/// and serializes to 0 bytes.
		/// </summary>
		private static readonly CoopUpdateExchangeSoulData defaultInstance = new CoopUpdateExchangeSoulData(null, null);
	}
}
