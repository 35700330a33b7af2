/*
 * Defines the common header of a co-op history entry as an extendable protobuf-lite message: a
 * Types.Type kind, a creation time and a version. Extensions such as CoopBattlePointHistoryEntry
 * at number 100 carry the per-kind payloads. The stream constructor reads fields 1 to 3 and hands
 * every other tag to ParseUnknownField, where registered extensions are picked up. WriteTo writes
 * the three fields and then the extensions, and CalcSerializedSize adds the extensions' size to
 * match. Equals compares the three fields before deferring to the base class.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;

namespace Sh.ServerInteraction {
	[DebuggerNonUserCode]
	public sealed class CoopHistoryEntry : ExtendableMessageLite<CoopHistoryEntry> {

		private readonly CoopHistoryEntry.Types.Type type_;

		private readonly int createTime_;

		private readonly int version_;

		private CoopHistoryEntry()
		{
		}

		public CoopHistoryEntry(CoopHistoryEntry.Types.Type _type, int _createTime, int _version)
		{
			this.type_ = _type;
			this.createTime_ = _createTime;
			this.version_ = _version;
		}

		/// <summary>
		/// Chains to the empty private constructor, so any field missing from the input stays 0,
		/// which for type_ is UNKNOWN.
		/// </summary>
		public CoopHistoryEntry(ICodedInputStream input, ExtensionRegistry extensionRegistry) : this()
		{
			uint tag;
			while (input.ReadTag(out tag))
			{
				// Tag 0 is rejected; 8, 16 and 24 are fields 1, 2 and 3 as varints (field << 3 |
				// 0).
				if (tag != 0u)
				{
					switch (tag)
					{
					case 8u:
						input.ReadEnum<CoopHistoryEntry.Types.Type>(ref this.type_);
						break;
					case 16u:
						input.ReadInt32(out this.createTime_);
						break;
					case 24u:
						input.ReadInt32(out this.version_);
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
				else
				{
					throw InvalidProtocolBufferException.InvalidTag();
				}
			}
			input.CheckLastTagZero();
		}

		static CoopHistoryEntry()
		{
			object descriptor = Sh.ServerInteraction.Proto.CoopHistory.Descriptor;
		}

		public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			return new CoopHistoryEntry(input, extensionRegistry);
		}

		public static CoopHistoryEntry DefaultInstance
		{
			get
			{
				return CoopHistoryEntry.defaultInstance;
			}
		}

		public override CoopHistoryEntry DefaultInstanceForType
		{
			get
			{
				return CoopHistoryEntry.DefaultInstance;
			}
		}

		public CoopHistoryEntry.Types.Type Type
		{
			get
			{
				return this.type_;
			}
		}

		public int CreateTime
		{
			get
			{
				return this.createTime_;
			}
		}

		public int Version
		{
			get
			{
				return this.version_;
			}
		}

		public override void WriteTo(ICodedOutputStream output)
		{
			this.CalcSerializedSize();
			ExtendableMessageLite<CoopHistoryEntry>.ExtensionWriter extensionWriter = base.CreateExtensionWriter(this);
			output.WriteEnum(1, (int)this.type_, this.type_);
			output.WriteInt32(2, this.createTime_);
			output.WriteInt32(3, this.version_);
			// Emits the stored extensions after the three regular fields. The bound 536870912 is
			// 2^29, one above the largest legal protobuf field number, so no extension number
			// reaches it.
			extensionWriter.WriteUntil(536870912, output);
		}

		public override int SerializedSize
		{
			get
			{
				return this.CalcSerializedSize();
			}
		}

		private int CalcSerializedSize()
		{
			int size = 0;
			// The enum costs a tag byte plus the varint of its integer value; for example,
			// POINT_SACRIFICE is 3 and takes 1 + 1 = 2 bytes. base.ExtensionsSerializedSize is
			// added to match what WriteTo emits.
			size += CodedOutputStream.ComputeEnumSize(1, (int)this.Type);
			size += CodedOutputStream.ComputeInt32Size(2, this.createTime_);
			size += CodedOutputStream.ComputeInt32Size(3, this.version_);
			return size + base.ExtensionsSerializedSize;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			CoopHistoryEntry coopHistoryEntry = obj as CoopHistoryEntry;
			// Stops at the first mismatching header field before calling the base comparison.
			return coopHistoryEntry != null && this.type_ == coopHistoryEntry.type_ && this.createTime_ == coopHistoryEntry.createTime_ && this.version_ == coopHistoryEntry.version_ && base.Equals(coopHistoryEntry);
		}

		public override void PrintTo(StringBuilder writer)
		{
			GeneratedMessageLite<CoopHistoryEntry>.PrintField("type", true, this.type_, writer);
			GeneratedMessageLite<CoopHistoryEntry>.PrintField("createTime", true, this.createTime_, writer);
			GeneratedMessageLite<CoopHistoryEntry>.PrintField("version", true, this.version_, writer);
			base.PrintTo(writer);
		}

		/// <summary>
		/// All header fields are zero, so Type is UNKNOWN.
		/// </summary>
		private static readonly CoopHistoryEntry defaultInstance = new CoopHistoryEntry(CoopHistoryEntry.Types.Type.UNKNOWN, 0, 0);

		[DebuggerNonUserCode]
		public static class Types
		{
			/// <summary>
			/// Values are implicit and consecutive, from UNKNOWN = 0 to POINT_EXCHANGE_SOUL = 5.
			/// They travel on the wire as those integers, so reordering the members changes what
			/// stored data means.
			/// </summary>
			public enum Type
			{

				UNKNOWN,

				POINT_BATTLE,

				RESURRECT_UNIT,

				POINT_SACRIFICE,

				POINT_CHOOSE_MODIFIERS,

				POINT_EXCHANGE_SOUL
			}
		}
	}
}
