/*
 * Holds one battle-point record as an immutable protobuf-lite message carried as extension 100 of
 * CoopHistoryEntry: a point id, a 64-bit replay id, a battle duration, a list of
 * BattleObjectChange unit changes and an optional EnemyChange. Values come from the public
 * constructor or from the stream constructor, which decodes fields 1 to 5 from the wire. WriteTo
 * and CalcSerializedSize encode the same fields back in field-number order. The static constructor
 * touches Proto.CoopHistory.Descriptor so that class's static constructor runs and assigns Ext.
 * Equals compares field by field, and GetHashCode returns a constant.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Text;

namespace Sh.ServerInteraction {
	[DebuggerNonUserCode]
	public sealed class CoopBattlePointHistoryEntry : GeneratedMessageLite<CoopBattlePointHistoryEntry> {

		private readonly int pointId_;

		private readonly long replayId_;

		private readonly int battleDuration_;

		/// <summary>
		/// Never null after the public constructor, because a null list becomes the shared empty
		/// collection from ReadOnlyCollectionsCache; UnitChangesNullOrEmpty relies on this and
		/// reads Count directly.
		/// </summary>
		private readonly ReadOnlyCollection<BattleObjectChange> unitChanges_;

		/// <summary>
		/// Null means field 5 is absent; HasEnemyChange, WriteTo, CalcSerializedSize, Equals and
		/// PrintTo all branch on this null.
		/// </summary>
		private readonly EnemyChange enemyChange_;

		private CoopBattlePointHistoryEntry()
		{
			this.unitChanges_ = ReadOnlyCollectionsCache.Get<BattleObjectChange>();
		}

		public CoopBattlePointHistoryEntry(int _pointId, long _replayId, int _battleDuration, IList<BattleObjectChange> _unitChanges, EnemyChange _enemyChange)
		{
			this.pointId_ = _pointId;
			this.replayId_ = _replayId;
			this.battleDuration_ = _battleDuration;
			// The caller's list is wrapped rather than copied, so later changes to that list show
			// through UnitChangesList.
			this.unitChanges_ = ((_unitChanges == null) ? ReadOnlyCollectionsCache.Get<BattleObjectChange>() : new ReadOnlyCollection<BattleObjectChange>(_unitChanges));
			this.enemyChange_ = _enemyChange;
		}

		/// <summary>
		/// Readonly fields can be filled through out arguments here because this is a constructor;
		/// any field missing from the input keeps its zero default.
		/// </summary>
		public CoopBattlePointHistoryEntry(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			uint tag;
			while (input.ReadTag(out tag))
			{
				// Each tag is (field number << 3) | wire type: 8, 16 and 24 are fields 1 to 3 as
				// varints, while 34 (4 << 3 | 2) and 42 (5 << 3 | 2) are fields 4 and 5 as
				// length-delimited messages.
				switch (tag)
				{
				// Tag 0 is never a valid field key, so parsing stops with an exception.
				case 0u:
					throw InvalidProtocolBufferException.InvalidTag();
				case 8u:
					input.ReadInt32(out this.pointId_);
					break;
				case 16u:
					input.ReadInt64(out this.replayId_);
					break;
				case 24u:
					input.ReadInt32(out this.battleDuration_);
					break;
				case 34u:
					this.unitChanges_ = input.ReadMessageArray<BattleObjectChange>(tag, BattleObjectChange.DefaultInstance, extensionRegistry);
					break;
				case 42u:
					this.enemyChange_ = input.ReadMessage<EnemyChange>(EnemyChange.DefaultInstance, extensionRegistry);
					break;
				// Any other tag is kept as an unknown field, but an end-group tag ends parsing of
				// this message immediately.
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
			// If the loop reached the end of input without field 4, the shared empty collection
			// replaces null.
			if (this.unitChanges_ == null)
			{
				this.unitChanges_ = ReadOnlyCollectionsCache.Get<BattleObjectChange>();
			}
			input.CheckLastTagZero();
		}

		/// <summary>
		/// Reading Proto.CoopHistory.Descriptor forces that class's static constructor to run, and
		/// that constructor is where Ext is assigned; the value read is not used.
		/// </summary>
		static CoopBattlePointHistoryEntry()
		{
			object descriptor = Sh.ServerInteraction.Proto.CoopHistory.Descriptor;
		}

		public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			return new CoopBattlePointHistoryEntry(input, extensionRegistry);
		}

		public static CoopBattlePointHistoryEntry DefaultInstance
		{
			get
			{
				return CoopBattlePointHistoryEntry.defaultInstance;
			}
		}

		public override CoopBattlePointHistoryEntry DefaultInstanceForType
		{
			get
			{
				return CoopBattlePointHistoryEntry.DefaultInstance;
			}
		}

		public int PointId
		{
			get
			{
				return this.pointId_;
			}
		}

		public long ReplayId
		{
			get
			{
				return this.replayId_;
			}
		}

		public int BattleDuration
		{
			get
			{
				return this.battleDuration_;
			}
		}

		public bool UnitChangesNullOrEmpty
		{
			get
			{
				return this.unitChanges_.Count == 0;
			}
		}

		public ReadOnlyCollection<BattleObjectChange> UnitChangesList
		{
			get
			{
				return this.unitChanges_;
			}
		}

		public bool HasEnemyChange
		{
			get
			{
				return this.enemyChange_ != null;
			}
		}

		public EnemyChange EnemyChange
		{
			get
			{
				return this.enemyChange_;
			}
		}

		/// <summary>
		/// Fields 1 to 3 are written even when zero. Field 4 is written only when the list has
		/// items, and field 5 only when it is present.
		/// </summary>
		public override void WriteTo(ICodedOutputStream output)
		{
			this.CalcSerializedSize();
			output.WriteInt32(1, this.pointId_);
			output.WriteInt64(2, this.replayId_);
			output.WriteInt32(3, this.battleDuration_);
			if (this.unitChanges_ != null && this.unitChanges_.Count > 0)
			{
				output.WriteMessageArray<BattleObjectChange>(4, this.unitChanges_);
			}
			if (this.enemyChange_ != null)
			{
				output.WriteMessage(5, this.enemyChange_);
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
		/// Each scalar field costs a tag byte plus its varint. For example, pointId 5 costs 1 + 1 =
		/// 2 bytes, pointId 300 costs 1 + 2 = 3, and a negative int32 takes 10 value bytes. Each
		/// unit change adds its own tagged, length-prefixed size.
		/// </summary>
		private int CalcSerializedSize()
		{
			int size = 0;
			size += CodedOutputStream.ComputeInt32Size(1, this.pointId_);
			size += CodedOutputStream.ComputeInt64Size(2, this.replayId_);
			size += CodedOutputStream.ComputeInt32Size(3, this.battleDuration_);
			if (this.unitChanges_ != null)
			{
				foreach (BattleObjectChange value in this.unitChanges_)
				{
					size += CodedOutputStream.ComputeMessageSize(4, value);
				}
			}
			if (this.enemyChange_ != null)
			{
				size += CodedOutputStream.ComputeMessageSize(5, this.enemyChange_);
			}
			return size;
		}

		/// <summary>
		/// Every instance returns 0, which keeps hashes equal for any two instances that Equals
		/// calls equal.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			CoopBattlePointHistoryEntry coopBattlePointHistoryEntry = obj as CoopBattlePointHistoryEntry;
			if (coopBattlePointHistoryEntry == null)
			{
				return false;
			}
			if (this.pointId_ != coopBattlePointHistoryEntry.pointId_)
			{
				return false;
			}
			if (this.replayId_ != coopBattlePointHistoryEntry.replayId_)
			{
				return false;
			}
			if (this.battleDuration_ != coopBattlePointHistoryEntry.battleDuration_)
			{
				return false;
			}
			// Two references to the same collection, such as two shared empty lists, skip the
			// element-by-element comparison.
			if (this.unitChanges_ != coopBattlePointHistoryEntry.unitChanges_)
			{
				if (this.unitChanges_.Count != coopBattlePointHistoryEntry.unitChanges_.Count)
				{
					return false;
				}
				for (int i = 0; i < this.unitChanges_.Count; i++)
				{
					if (!this.unitChanges_[i].Equals(coopBattlePointHistoryEntry.unitChanges_[i]))
					{
						return false;
					}
				}
			}
			// Two null enemy changes count as equal and exactly one null counts as unequal;
			// otherwise EnemyChange.Equals decides.
			return (this.enemyChange_ != null || coopBattlePointHistoryEntry.enemyChange_ == null) && (this.enemyChange_ == null || this.enemyChange_.Equals(coopBattlePointHistoryEntry.enemyChange_));
		}

		public override void PrintTo(StringBuilder writer)
		{
			// The first three fields are always printed; enemyChange is printed only when it is
			// non-null.
			GeneratedMessageLite<CoopBattlePointHistoryEntry>.PrintField("pointId", true, this.pointId_, writer);
			GeneratedMessageLite<CoopBattlePointHistoryEntry>.PrintField("replayId", true, this.replayId_, writer);
			GeneratedMessageLite<CoopBattlePointHistoryEntry>.PrintField("battleDuration", true, this.battleDuration_, writer);
			GeneratedMessageLite<CoopBattlePointHistoryEntry>.PrintField<BattleObjectChange>("unitChanges", this.unitChanges_, writer);
			GeneratedMessageLite<CoopBattlePointHistoryEntry>.PrintField("enemyChange", this.enemyChange_ != null, this.enemyChange_, writer);
		}

		/// <summary>
		/// Built through the public constructor, so its unit list is the shared empty collection
		/// and it has no enemy change.
		/// </summary>
		private static readonly CoopBattlePointHistoryEntry defaultInstance = new CoopBattlePointHistoryEntry(0, 0L, 0, null, null);

		/// <summary>
		/// Must match the number 100 given to Ext in Proto.CoopHistory.
		/// </summary>
		public const int ExtFieldNumber = 100;

		public static GeneratedExtensionLite<CoopHistoryEntry, CoopBattlePointHistoryEntry>  Ext;
	}
}
