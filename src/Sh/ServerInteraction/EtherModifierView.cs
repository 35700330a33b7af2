/*
 * Holds an optional quantity and an optional percent multiplier as a protobuf-lite message
 * attached as extension 12 of CoopUpdatePointData. Each field has a presence flag, set by a
 * non-null constructor argument or by the result of ReadInt32. WriteTo, CalcSerializedSize, Equals
 * and PrintTo all check those flags. The default instance sets both fields to 0 explicitly, so
 * unlike CoopUpdateExchangeSoulData's default, both fields are present.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Diagnostics;
using System.Text;

namespace Sh.ServerInteraction {
	[DebuggerNonUserCode]
	public sealed class EtherModifierView : GeneratedMessageLite<EtherModifierView> {

		public const int ExtFieldNumber = 12;

		public static GeneratedExtensionLite<CoopUpdatePointData, EtherModifierView>  Ext;

		/// <summary>
		/// Tracks whether field 1 was given, since quantity_ alone cannot tell an explicit 0 from
		/// absence.
		/// </summary>
		private readonly bool hasQuantity;

		private readonly int quantity_;

		private readonly bool hasPercentMultiplier;

		private readonly int percentMultiplier_;

		/// <summary>
		/// Each non-null argument, 0 included, marks its field present.
		/// </summary>
		public EtherModifierView(int? _quantity, int? _percentMultiplier)
		{
			if (_quantity != null)
			{
				this.quantity_ = _quantity.Value;
				this.hasQuantity = true;
			}
			if (_percentMultiplier != null)
			{
				this.percentMultiplier_ = _percentMultiplier.Value;
				this.hasPercentMultiplier = true;
			}
		}

		public EtherModifierView(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			uint tag;
			while (input.ReadTag(out tag))
			{
				switch (tag)
				{
				case 0u:
					throw InvalidProtocolBufferException.InvalidTag();
				case 8u:
					// Tag 8 is field 1 and tag 16 is field 2, both varints; each flag takes the
					// read's return value.
					this.hasQuantity = input.ReadInt32(out this.quantity_);
					break;
				case 16u:
					this.hasPercentMultiplier = input.ReadInt32(out this.percentMultiplier_);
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

		static EtherModifierView()
		{
			object descriptor = Coop.Descriptor;
		}

		public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			return new EtherModifierView(input, extensionRegistry);
		}

		public static EtherModifierView DefaultInstance
		{
			get
			{
				return EtherModifierView.defaultInstance;
			}
		}

		public override EtherModifierView DefaultInstanceForType
		{
			get
			{
				return EtherModifierView.DefaultInstance;
			}
		}

		public bool HasQuantity
		{
			get
			{
				return this.hasQuantity;
			}
		}

		public int Quantity
		{
			get
			{
				return this.quantity_;
			}
		}

		public bool HasPercentMultiplier
		{
			get
			{
				return this.hasPercentMultiplier;
			}
		}

		public int PercentMultiplier
		{
			get
			{
				return this.percentMultiplier_;
			}
		}

		public override void WriteTo(ICodedOutputStream output)
		{
			this.CalcSerializedSize();
			if (this.hasQuantity)
			{
				output.WriteInt32(1, this.quantity_);
			}
			if (this.hasPercentMultiplier)
			{
				output.WriteInt32(2, this.percentMultiplier_);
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
		/// Each present field costs 1 tag byte plus its varint. Quantity 150 needs 2 value bytes,
		/// so 3 in total, and percentMultiplier 100 needs 1, so 2; both together give 5.
		/// </summary>
		private int CalcSerializedSize()
		{
			int size = 0;
			if (this.hasQuantity)
			{
				size += CodedOutputStream.ComputeInt32Size(1, this.quantity_);
			}
			if (this.hasPercentMultiplier)
			{
				size += CodedOutputStream.ComputeInt32Size(2, this.percentMultiplier_);
			}
			return size;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			EtherModifierView etherModifierView = obj as EtherModifierView;
			// Differing presence makes the instances unequal, and values are compared only for
			// fields present on both sides.
			return etherModifierView != null && this.hasQuantity == etherModifierView.hasQuantity && (!this.hasQuantity || this.quantity_.Equals(etherModifierView.quantity_)) && this.hasPercentMultiplier == etherModifierView.hasPercentMultiplier && (!this.hasPercentMultiplier || this.percentMultiplier_.Equals(etherModifierView.percentMultiplier_));
		}

		public override void PrintTo(StringBuilder writer)
		{
			GeneratedMessageLite<EtherModifierView>.PrintField("quantity", this.hasQuantity, this.quantity_, writer);
			GeneratedMessageLite<EtherModifierView>.PrintField("percentMultiplier", this.hasPercentMultiplier, this.percentMultiplier_, writer);
		}

		/// <summary>
		/// Both fields are present with value 0, so HasQuantity and HasPercentMultiplier are true,
		/// and the instance serializes to 4 bytes, 2 per field.
		/// </summary>
		private static readonly EtherModifierView defaultInstance = new EtherModifierView(new int?(0), new int?(0));
	}
}
