/*
 * Defines four immutable protocol-buffer-lite messages that extend TutorialAction under extension
 * numbers 115 to 118. They carry a room type with an optional id and grade comparison; a list of
 * battle point types with arrow settings and excluded point ids; a camera target given by room,
 * unit or coordinate with scale; and a nested room selection with a text id. Each type is built
 * either from plain values or by parsing a coded stream tag by tag. Both paths fill readonly
 * fields plus, for optional scalars, a has-flag. WriteTo, CalcSerializedSize, Equals and PrintTo
 * all consult the same flags, null references or list counts. TutorialDragQueuedUnit nests a
 * TutorialSelectCustomRoom, parsed through that type's DefaultInstance.
 */
using Google.ProtocolBuffers;
using Sh.Settings.Proto;
using System.Diagnostics;
using System.Collections.Generic;

namespace Sh.Settings
{
	/// <summary>
	/// Message with a room type that is always present and three optional scalars, each paired with
	/// a readonly has-flag.
	/// </summary>
	[DebuggerNonUserCode()]
	public sealed class TutorialSelectCustomRoom : GeneratedMessageLite<TutorialSelectCustomRoom>
	{
		/// <summary>
		/// Shared instance built once in the static constructor and returned by both
		/// DefaultInstance and DefaultInstanceForType.
		/// </summary>
		static readonly TutorialSelectCustomRoom defaultInstance;

		/// <summary>
		/// Extension number on TutorialAction; the field-number constants further down (1 to 4) are
		/// the tag numbers used inside this message.
		/// </summary>
		public const int ExtFieldNumber = 115;
		public static GeneratedExtensionLite<TutorialAction, TutorialSelectCustomRoom> Ext;

		TutorialSelectCustomRoom() { }

		/// <summary>
		/// roomType_ is always set. Each non-null nullable argument stores its value and raises the
		/// matching has-flag. A null leaves the field at its initializer (0 or CompareType.EQUAL)
		/// with the flag false.
		/// </summary>
		public TutorialSelectCustomRoom(Room.Types.Type _roomType
			, int? _roomId, int? _roomGrade, CompareType? _roomGradeCompare)
		{
			roomType_ = _roomType;
			
			if (_roomId != null)
			{
				roomId_ = _roomId.Value;
				hasRoomId = true;
			}
			
			if (_roomGrade != null)
			{
				roomGrade_ = _roomGrade.Value;
				hasRoomGrade = true;
			}
			
			if (_roomGradeCompare != null)
			{
				roomGradeCompare_ = _roomGradeCompare.Value;
				hasRoomGradeCompare = true;
			}
		}

		/// <summary>
		/// Reads tags until the stream reports none left. A tag is the field number shifted left 3
		/// plus the wire type, so 8, 16, 24 and 32 are fields 1 to 4 as varints. Field initializers
		/// have already run, so a field missing from the input keeps its declared default and its
		/// has-flag stays false.
		/// </summary>
		public TutorialSelectCustomRoom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			uint tag;
			while (input.ReadTag(out tag))
			{
				switch (tag)
				{
					// Tag 0 is never valid in the wire format, so it aborts parsing with an
					// exception.
					case 0:
						throw InvalidProtocolBufferException.InvalidTag();
					default:
					{
						// An end-group tag ends this message when it is embedded as a group; any
						// other unrecognised tag goes to ParseUnknownField.
						if (WireFormat.IsEndGroupTag(tag))
						{
							input.CheckLastTagZero();
							return;
						}
						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 8:
					{
						// roomType_ has no has-flag, so the bool result of this read is not kept.
						input.ReadEnum(ref roomType_);

						break;
					}
					case 16:
					{
						// The read's bool result becomes the has-flag; a later occurrence of the
						// same tag overwrites the earlier value.
						hasRoomId = input.ReadInt32(out roomId_);

						break;
					}
					case 24:
					{
						hasRoomGrade = input.ReadInt32(out roomGrade_);

						break;
					}
					case 32:
					{
						// Unlike field 1, the flag is raised only when the read reports success.
						if (input.ReadEnum(ref roomGradeCompare_))
						{
							hasRoomGradeCompare = true;
						}
						break;
					}
				}
			}

			// Reached when the stream runs out rather than on an end-group tag, which returns
			// earlier.
			input.CheckLastTagZero();
		}

		static TutorialSelectCustomRoom()
		{
			// Every has-flag is true in the default instance. A message parsed from empty input
			// has the same values but all flags false, so Equals reports the two as unequal.
			defaultInstance = new TutorialSelectCustomRoom(Room.Types.Type.ELEVATOR, 0, 0, CompareType.EQUAL);
			// The result is discarded. Reading Proto.Tutorial.Descriptor makes Tutorial's static
			// initialization run when this type is first used.
			object.ReferenceEquals(Proto.Tutorial.Descriptor, null);
		}

		/// <summary>
		/// Lets a prototype instance, such as the DefaultInstance passed to ReadMessage in
		/// TutorialDragQueuedUnit, produce a new instance parsed from a stream.
		/// </summary>
		public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
			return new TutorialSelectCustomRoom(input, extensionRegistry);
		}

		public static TutorialSelectCustomRoom DefaultInstance
		{
			get { return defaultInstance; }
		}

		public override TutorialSelectCustomRoom DefaultInstanceForType
		{
			get { return DefaultInstance; }
		}

		public const int RoomTypeFieldNumber = 1;
		/// <summary>
		/// Field 1 has no has-flag, so WriteTo, CalcSerializedSize, Equals and PrintTo always treat
		/// it as present.
		/// </summary>
		readonly Room.Types.Type roomType_
			= Room.Types.Type.ELEVATOR;

		public Room.Types.Type RoomType
		{
			get { return roomType_; }
		}

		public const int RoomIdFieldNumber = 2;
		readonly bool hasRoomId;
		readonly int roomId_;
		public bool HasRoomId
		{
			get { return hasRoomId; }
		}

		public int RoomId
		{
			get { return roomId_; }
		}

		public const int RoomGradeFieldNumber = 3;
		readonly bool hasRoomGrade;
		readonly int roomGrade_;

		public bool HasRoomGrade
		{
			get { return hasRoomGrade; }
		}

		public int RoomGrade
		{
			get { return roomGrade_; }
		}

		public const int RoomGradeCompareFieldNumber = 4;
		readonly bool hasRoomGradeCompare;
		readonly CompareType roomGradeCompare_
			= CompareType.EQUAL;

		public bool HasRoomGradeCompare
		{
			get { return hasRoomGradeCompare; }
		}

		public CompareType RoomGradeCompare
		{
			get { return roomGradeCompare_; }
		}

		/// <summary>
		/// Writes in ascending field-number order. Field 1 is always written; the others only when
		/// their has-flag is set.
		/// </summary>
		public override void WriteTo(ICodedOutputStream output)
		{
			CalcSerializedSize();

			output.WriteEnum(1, (int) roomType_, (object) roomType_);
			
			if (hasRoomId)
			{
				output.WriteInt32(2, roomId_);
			}

			if (hasRoomGrade)
			{
				output.WriteInt32(3, roomGrade_);
			}

			if (hasRoomGradeCompare)
			{
				output.WriteEnum(4, (int) roomGradeCompare_
					, (object) roomGradeCompare_);
			}
		}

		public override int SerializedSize
		{
			get { return CalcSerializedSize(); }
		}

		/// <summary>
		/// Sums the tag-plus-value sizes of exactly the fields WriteTo emits, so the two must
		/// change together. Example: only roomType set, with an enum value below 128, gives one tag
		/// byte plus one value byte, 2 in all.
		/// </summary>
		int CalcSerializedSize()
		{
			var serializedSize = 0;

			serializedSize += CodedOutputStream.ComputeEnumSize(1, (int) RoomType);

			if (hasRoomId)
			{
				serializedSize += CodedOutputStream.ComputeInt32Size(2, roomId_);
			}

			if (hasRoomGrade)
			{
				serializedSize += CodedOutputStream.ComputeInt32Size(3, roomGrade_);
			}

			if (hasRoomGradeCompare)
			{
				serializedSize += CodedOutputStream.ComputeEnumSize(4
					, (int) RoomGradeCompare);
			}

			return serializedSize;
		}

		/// <summary>
		/// Returns the same value for every instance, so equal instances always share a hash code,
		/// and hash-based collections rely on Equals for every lookup.
		/// </summary>
		public override int GetHashCode() {
	  		return 0;
		}

		/// <summary>
		/// Optional fields match when both are unset, or both are set with equal values. A value
		/// stored behind a false has-flag is ignored.
		/// </summary>
		public override bool Equals(object obj)
		{
			var other = obj as TutorialSelectCustomRoom;
			if (other == null)
			{
				return false;
			}

			if (roomType_ != other.roomType_)
			{
				return false;
			}

			if (hasRoomId != other.hasRoomId
				|| hasRoomId && !roomId_.Equals(other.roomId_))
			{
				return false;
			}

			if (hasRoomGrade != other.hasRoomGrade
				|| hasRoomGrade && !roomGrade_.Equals(other.roomGrade_))
			{
				return false;
			}

			if (hasRoomGradeCompare != other.hasRoomGradeCompare
				|| hasRoomGradeCompare && !roomGradeCompare_.Equals(other.roomGradeCompare_))
			{
				return false;
			}

			return true;
		} 

		public override void PrintTo(System.Text.StringBuilder writer)
		{
			PrintField("roomType", true, roomType_, writer);
			
			PrintField("roomId", hasRoomId, roomId_, writer);
			
			PrintField("roomGrade", hasRoomGrade, roomGrade_, writer);
			
			PrintField("roomGradeCompare", hasRoomGradeCompare, roomGradeCompare_, writer);
		}
	}

	/// <summary>
	/// Message with two repeated fields held as read-only collections and three optional scalars
	/// with has-flags.
	/// </summary>
	[DebuggerNonUserCode()]
	public sealed class TutorialGoToAvailableBattle : GeneratedMessageLite<TutorialGoToAvailableBattle>
	{
		static readonly TutorialGoToAvailableBattle defaultInstance;

		public const int ExtFieldNumber = 116;
		public static GeneratedExtensionLite<TutorialAction, TutorialGoToAvailableBattle> Ext;

		/// <summary>
		/// ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
		/// that list show through this message. A null argument becomes a collection from
		/// ReadOnlyCollectionsCache, so neither field is null after this constructor.
		/// </summary>
		public TutorialGoToAvailableBattle(IList<TravelPoint.Types.Type> _battleTypes
			, float? _arrowScale, bool? _includeInvasions, float? _showArrowSeconds
			, IList<int> _exceptionsPointId)
		{
			battleTypes_ = _battleTypes == null 
				? ReadOnlyCollectionsCache.Get<TravelPoint.Types.Type>()
				: new System.Collections.ObjectModel.ReadOnlyCollection<TravelPoint.Types.Type>(_battleTypes);
			
			if (_arrowScale != null)
			{
				arrowScale_ = _arrowScale.Value;
				hasArrowScale = true;
			}
			
			if (_includeInvasions != null)
			{
				includeInvasions_ = _includeInvasions.Value;
				hasIncludeInvasions = true;
			}
			
			if (_showArrowSeconds != null)
			{
				showArrowSeconds_ = _showArrowSeconds.Value;
				hasShowArrowSeconds = true;
			}

			exceptionsPointId_ = _exceptionsPointId == null 
				? ReadOnlyCollectionsCache.Get<int>()
				: new System.Collections.ObjectModel.ReadOnlyCollection<int>(_exceptionsPointId);
		}

		/// <summary>
		/// 8/10 are field 1 as a single varint or a length-delimited block, and 40/42 are field 5
		/// in the same two forms. 21 and 37 are fields 2 and 4 as 32-bit floats, and 24 is field 3
		/// as a varint bool.
		/// </summary>
		public TutorialGoToAvailableBattle(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			uint tag;
			while (input.ReadTag(out tag))
			{
				switch (tag)
				{
					case 0:
						throw InvalidProtocolBufferException.InvalidTag();
					default:
					{
						if (WireFormat.IsEndGroupTag(tag))
						{
							input.CheckLastTagZero();
							return;
						}
						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 8:
					case 10:
					{
						// The tag is passed along so the reader can tell the two encodings apart;
						// each occurrence replaces the collection read so far.
						battleTypes_ = input.ReadEnumArray<TravelPoint.Types.Type>(tag);

						break;
					}
					case 21:
					{
						hasArrowScale = input.ReadFloat(out arrowScale_);

						break;
					}
					case 24:
					{
						hasIncludeInvasions = input.ReadBool(out includeInvasions_);

						break;
					}
					case 37:
					{
						hasShowArrowSeconds = input.ReadFloat(out showArrowSeconds_);

						break;
					}
					case 40:
					case 42:
					{
						exceptionsPointId_ = input.ReadInt32Array(tag);

						break;
					}
				}
			}

			// Fields 1 and 5 have no initializer, so they are null here when their tags never
			// appeared. Substituting a cached collection lets Count checks elsewhere run without
			// null tests.
			if (battleTypes_ == null)
			{
				battleTypes_ = ReadOnlyCollectionsCache.Get<TravelPoint.Types.Type>();
			}

			if (exceptionsPointId_ == null)
			{
				exceptionsPointId_ = ReadOnlyCollectionsCache.Get<int>();
			}

			input.CheckLastTagZero();
		}

		static TutorialGoToAvailableBattle()
		{
			// Unlike a parsed empty message, the default marks arrowScale 1, includeInvasions true
			// and showArrowSeconds 0 as present, and both lists come from the cache.
			defaultInstance = new TutorialGoToAvailableBattle(null, 1F, true, 0F, null);
			object.ReferenceEquals(Proto.Tutorial.Descriptor, null);
		}

		public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
			return new TutorialGoToAvailableBattle(input, extensionRegistry);
		}

		public static TutorialGoToAvailableBattle DefaultInstance
		{
			get { return defaultInstance; }
		}

		public override TutorialGoToAvailableBattle DefaultInstanceForType
		{
			get { return DefaultInstance; }
		}

		public const int BattleTypesFieldNumber = 1;
		readonly System.Collections.ObjectModel.ReadOnlyCollection<TravelPoint.Types.Type> battleTypes_;
		
		/// <summary>
		/// Checks only Count, relying on the constructors replacing null with a collection.
		/// </summary>
		public bool BattleTypesNullOrEmpty
		{
			get { return battleTypes_.Count == 0; }
		}
		
		public System.Collections.ObjectModel.ReadOnlyCollection<TravelPoint.Types.Type> BattleTypesList
		{
			get { return battleTypes_; }
		}

		public const int ArrowScaleFieldNumber = 2;
		readonly bool hasArrowScale;
		/// <summary>
		/// The initializer 1F, like true for includeInvasions_ below, is what a parsed message
		/// reports when the field is absent, with HasArrowScale false.
		/// </summary>
		readonly float arrowScale_ = 1F;

		public bool HasArrowScale
		{
			get { return hasArrowScale; }
		}

		public float ArrowScale
		{
			get { return arrowScale_; }
		}

		public const int IncludeInvasionsFieldNumber = 3;
		readonly bool hasIncludeInvasions;
		readonly bool includeInvasions_ = true;

		public bool HasIncludeInvasions
		{
			get { return hasIncludeInvasions; }
		}

		public bool IncludeInvasions
		{
			get { return includeInvasions_; }
		}

		public const int ShowArrowSecondsFieldNumber = 4;
		readonly bool hasShowArrowSeconds;
		readonly float showArrowSeconds_;

		public bool HasShowArrowSeconds
		{
			get { return hasShowArrowSeconds; }
		}

		public float ShowArrowSeconds
		{
			get { return showArrowSeconds_; }
		}

		public const int ExceptionsPointIdFieldNumber = 5;
		readonly System.Collections.ObjectModel.ReadOnlyCollection<int> exceptionsPointId_;
		
		public bool ExceptionsPointIdNullOrEmpty
		{
			get { return exceptionsPointId_.Count == 0; }
		}
		
		public System.Collections.ObjectModel.ReadOnlyCollection<int> ExceptionsPointIdList
		{
			get { return exceptionsPointId_; }
		}

		/// <summary>
		/// Repeated fields are written only when non-empty; scalars follow their has-flags, in
		/// field-number order.
		/// </summary>
		public override void WriteTo(ICodedOutputStream output)
		{
			CalcSerializedSize();

			if (battleTypes_.Count > 0)
			{
				output.WriteEnumArray(1, battleTypes_);
			}
			
			if (hasArrowScale)
			{
				output.WriteFloat(2, arrowScale_);
			}
			
			if (hasIncludeInvasions)
			{
				output.WriteBool(3, includeInvasions_);
			}

			if (hasShowArrowSeconds)
			{
				output.WriteFloat(4, showArrowSeconds_);
			}

			if (exceptionsPointId_ != null && exceptionsPointId_.Count > 0)
			{
				output.WriteInt32Array(5, exceptionsPointId_);
			}
		}

		public override int SerializedSize
		{
			get { return CalcSerializedSize(); }
		}

		/// <summary>
		/// For battle types, sums each element's untagged enum size and adds Count, one byte per
		/// element for field 1's one-byte tag. Example: three elements whose values each fit in one
		/// varint byte give 3 + 3 = 6. Field 5 is counted the same way without a Count check, which
		/// adds nothing for an empty list.
		/// </summary>
		int CalcSerializedSize()
		{
			var serializedSize = 0;

			var battleTypesSize = 0;
			if (battleTypes_.Count > 0)
			{
				foreach (var element in battleTypes_)
				{
					battleTypesSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
				}

				serializedSize += battleTypesSize;
				serializedSize += battleTypes_.Count;
			}
			
			if (hasArrowScale)
			{
				// Field 2 as a fixed 32-bit float adds one tag byte plus four value bytes, 5 in
				// all.
				serializedSize += CodedOutputStream.ComputeFloatSize(2, arrowScale_);
			}
			
			if (hasIncludeInvasions)
			{
				serializedSize += CodedOutputStream.ComputeBoolSize(3, includeInvasions_);
			}

			if (hasShowArrowSeconds)
			{
				serializedSize += CodedOutputStream.ComputeFloatSize(4, showArrowSeconds_);
			}

			var exceptionsPointIdSize = 0;
			foreach (var element in ExceptionsPointIdList)
			{
				exceptionsPointIdSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
			}

			serializedSize += exceptionsPointIdSize;
			serializedSize += exceptionsPointId_.Count;

			return serializedSize;
		}

		public override int GetHashCode() {
	  		return 0;
		}

		/// <summary>
		/// Lists are equal when they are the same reference or have the same length and elements in
		/// order. Floats use float.Equals, which, unlike ==, treats NaN as equal to NaN.
		/// </summary>
		public override bool Equals(object obj)
		{
			var other = obj as TutorialGoToAvailableBattle;
			if (other == null)
			{
				return false;
			}

			if (battleTypes_ != other.battleTypes_)
			{
				if (battleTypes_.Count != other.battleTypes_.Count)
				{
					return false;
				}

				for (var i = 0; i < battleTypes_.Count; i++)
				{
					if (battleTypes_[i] != other.battleTypes_[i])
					{
						return false;
					}
				}
			}

			if (hasArrowScale != other.hasArrowScale
				|| hasArrowScale && !arrowScale_.Equals(other.arrowScale_))
			{
				return false;
			}

			if (hasIncludeInvasions != other.hasIncludeInvasions
				|| hasIncludeInvasions && !includeInvasions_.Equals(other.includeInvasions_))
			{
				return false;
			}

			if (hasShowArrowSeconds != other.hasShowArrowSeconds
				|| hasShowArrowSeconds && !showArrowSeconds_.Equals(other.showArrowSeconds_))
			{
				return false;
			}

			if (exceptionsPointId_ != other.exceptionsPointId_)
			{
				if (exceptionsPointId_.Count != other.exceptionsPointId_.Count)
				{
					return false;
				}

				for (var i = 0; i < exceptionsPointId_.Count; i++)
				{
					if (exceptionsPointId_[i] != other.exceptionsPointId_[i])
					{
						return false;
					}
				}
			}

			return true;
		} 

		public override void PrintTo(System.Text.StringBuilder writer)
		{
			PrintField("battleTypes", battleTypes_, writer);

			PrintField("arrowScale", hasArrowScale, arrowScale_, writer);
			
			PrintField("includeInvasions", hasIncludeInvasions, includeInvasions_, writer);

			PrintField("showArrowSeconds", hasShowArrowSeconds, showArrowSeconds_, writer);
			
			PrintField("exceptionsPointId", exceptionsPointId_, writer);
		}
	}

	/// <summary>
	/// Camera target message; the coordinate is a nested Pair whose presence is a non-null
	/// reference rather than a has-flag.
	/// </summary>
	[DebuggerNonUserCode()]
	public sealed class TutorialCameraTweenTo : GeneratedMessageLite<TutorialCameraTweenTo>
	{
		static readonly TutorialCameraTweenTo defaultInstance;

		public const int ExtFieldNumber = 117;
		public static GeneratedExtensionLite<TutorialAction, TutorialCameraTweenTo> Ext;

		/// <summary>
		/// A null _coordinate leaves field 3 absent; the nullable scalars follow the same has-flag
		/// rule as the other value constructors.
		/// </summary>
		public TutorialCameraTweenTo(int? _roomId, int? _unitId, Pair _coordinate, float? _scale, bool? _alwaysShow)
		{
			if (_roomId != null)
			{
				roomId_ = _roomId.Value;
				hasRoomId = true;
			}

			if (_unitId != null)
			{
				unitId_ = _unitId.Value;
				hasUnitId = true;
			}

			coordinate_ = _coordinate;

			if (_scale != null)
			{
				scale_ = _scale.Value;
				hasScale = true;
			}

			if (_alwaysShow != null)
			{
				alwaysShow_ = _alwaysShow.Value;
				hasAlwaysShow = true;
			}
		}

		/// <summary>
		/// Tag 26 is field 3, length-delimited, read as a nested Pair with Pair.DefaultInstance as
		/// prototype. 37 is field 4 as a 32-bit float, and 40 is field 5 as a varint bool.
		/// </summary>
		public TutorialCameraTweenTo(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			uint tag;
			while (input.ReadTag(out tag))
			{
				switch (tag)
				{
					case 0:
						throw InvalidProtocolBufferException.InvalidTag();
					default:
					{
						if (WireFormat.IsEndGroupTag(tag))
						{
							input.CheckLastTagZero();
							return;
						}
						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 8:
					{
						hasRoomId = input.ReadInt32(out roomId_);

						break;
					}
					case 16:
					{
						hasUnitId = input.ReadInt32(out unitId_);

						break;
					}
					case 26:
					{
						coordinate_ = input.ReadMessage(Pair.DefaultInstance, extensionRegistry);

						break;
					}
					case 37:
					{
						hasScale = input.ReadFloat(out scale_);

						break;
					}
					case 40:
					{
						hasAlwaysShow = input.ReadBool(out alwaysShow_);

						break;
					}
				}
			}

			input.CheckLastTagZero();
		}

		static TutorialCameraTweenTo()
		{
			// roomId, unitId, scale and alwaysShow are all marked present in the default instance,
			// while coordinate is absent.
			defaultInstance = new TutorialCameraTweenTo(0, 0, null, 0F, false);
			object.ReferenceEquals(Proto.Tutorial.Descriptor, null);
		}

		public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
			return new TutorialCameraTweenTo(input, extensionRegistry);
		}

		public static TutorialCameraTweenTo DefaultInstance
		{
			get { return defaultInstance; }
		}

		public override TutorialCameraTweenTo DefaultInstanceForType
		{
			get { return DefaultInstance; }
		}

		public const int RoomIdFieldNumber = 1;
		readonly bool hasRoomId;
		readonly int roomId_;

		public bool HasRoomId
		{
			get { return hasRoomId; }
		}

		public int RoomId
		{
			get { return roomId_; }
		}

		public const int UnitIdFieldNumber = 2;
		readonly bool hasUnitId;
		readonly int unitId_;

		public bool HasUnitId
		{
			get { return hasUnitId; }
		}

		public int UnitId
		{
			get { return unitId_; }
		}

		public const int CoordinateFieldNumber = 3;
		readonly Pair coordinate_;

		/// <summary>
		/// Presence comes from the reference itself, so there is no separate flag to keep in sync
		/// with coordinate_.
		/// </summary>
		public bool HasCoordinate
		{
			get { return coordinate_ != null; }
		}

		public Pair Coordinate
		{
			get { return coordinate_; }
		}

		public const int ScaleFieldNumber = 4;
		readonly bool hasScale;
		readonly float scale_;

		public bool HasScale
		{
			get { return hasScale; }
		}

		public float Scale
		{
			get { return scale_; }
		}

		public const int AlwaysShowFieldNumber = 5;
		readonly bool hasAlwaysShow;
		readonly bool alwaysShow_;

		public bool HasAlwaysShow
		{
			get { return hasAlwaysShow; }
		}

		public bool AlwaysShow
		{
			get { return alwaysShow_; }
		}

		public override void WriteTo(ICodedOutputStream output)
		{
			CalcSerializedSize();

			if (hasRoomId)
			{
				output.WriteInt32(1, roomId_);
			}

			if (hasUnitId)
			{
				output.WriteInt32(2, unitId_);
			}

			if (coordinate_ != null)
			{
				output.WriteMessage(3, coordinate_);
			}

			if (hasScale)
			{
				output.WriteFloat(4, scale_);
			}
			
			if (hasAlwaysShow)
			{
				output.WriteBool(5, alwaysShow_);
			}
		}

		public override int SerializedSize
		{
			get { return CalcSerializedSize(); }
		}

		int CalcSerializedSize()
		{
			var serializedSize = 0;

			if (hasRoomId)
			{
				serializedSize += CodedOutputStream.ComputeInt32Size(1, roomId_);
			}

			if (hasUnitId)
			{
				serializedSize += CodedOutputStream.ComputeInt32Size(2, unitId_);
			}

			if (coordinate_ != null)
			{
				serializedSize += CodedOutputStream.ComputeMessageSize(3, coordinate_);
			}

			if (hasScale)
			{
				serializedSize += CodedOutputStream.ComputeFloatSize(4, scale_);
			}

			if (hasAlwaysShow)
			{
				serializedSize += CodedOutputStream.ComputeBoolSize(5, alwaysShow_);
			}

			return serializedSize;
		}

		public override int GetHashCode() {
	  		return 0;
		}

		public override bool Equals(object obj)
		{
			var other = obj as TutorialCameraTweenTo;
			if (other == null)
			{
				return false;
			}

			if (hasRoomId != other.hasRoomId
				|| hasRoomId && !roomId_.Equals(other.roomId_))
			{
				return false;
			}

			if (hasUnitId != other.hasUnitId
				|| hasUnitId && !unitId_.Equals(other.unitId_))
			{
				return false;
			}

			// Absent on both sides matches; when this side is present, the comparison is left to
			// Pair's own Equals.
			if (coordinate_ == null && other.coordinate_ != null
				|| coordinate_ != null && !coordinate_.Equals(other.coordinate_))
			{
				return false;
			}
			
			if (hasScale != other.hasScale
				|| hasScale && !scale_.Equals(other.scale_))
			{
				return false;
			}

			if (hasAlwaysShow != other.hasAlwaysShow
				|| hasAlwaysShow && !alwaysShow_.Equals(other.alwaysShow_))
			{
				return false;
			}

			return true;
		} 

		public override void PrintTo(System.Text.StringBuilder writer)
		{
			PrintField("roomId", hasRoomId, roomId_, writer);
			
			PrintField("unitId", hasUnitId, unitId_, writer);
			
			// The null check stands in for a has-flag, so an absent coordinate is printed like an
			// unset scalar.
			PrintField("coordinate", coordinate_ != null, coordinate_, writer);

			PrintField("scale", hasScale, scale_, writer);

			PrintField("alwaysShow", hasAlwaysShow, alwaysShow_, writer);
		}
	}

	/// <summary>
	/// Message pairing a nested TutorialSelectCustomRoom with a string id; neither field has a
	/// has-flag.
	/// </summary>
	[DebuggerNonUserCode()]
	public sealed class TutorialDragQueuedUnit : GeneratedMessageLite<TutorialDragQueuedUnit>
	{
		static readonly TutorialDragQueuedUnit defaultInstance;

		public const int ExtFieldNumber = 118;
		public static GeneratedExtensionLite<TutorialAction, TutorialDragQueuedUnit> Ext;

		TutorialDragQueuedUnit() { }

		/// <summary>
		/// Both arguments are stored as given, including null.
		/// </summary>
		public TutorialDragQueuedUnit(TutorialSelectCustomRoom _room, string _infoTextId)
		{
			room_ = _room;
			infoTextId_ = _infoTextId;
		}

		/// <summary>
		/// Tag 10 is field 1 as a nested message and tag 26 is field 3 as a string; this message
		/// uses field numbers 1 and 3, with nothing at 2.
		/// </summary>
		public TutorialDragQueuedUnit(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			uint tag;
			while (input.ReadTag(out tag))
			{
				switch (tag)
				{
					case 0:
						throw InvalidProtocolBufferException.InvalidTag();
					default:
					{
						if (WireFormat.IsEndGroupTag(tag))
						{
							input.CheckLastTagZero();
							return;
						}
						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 10:
					{
						// TutorialSelectCustomRoom.DefaultInstance is passed as the prototype for
						// the nested message.
						room_ = input.ReadMessage(TutorialSelectCustomRoom.DefaultInstance, extensionRegistry);

						break;
					}
					case 26:
					{
						input.ReadString(out infoTextId_);

						break;
					}
				}
			}

			input.CheckLastTagZero();
		}

		static TutorialDragQueuedUnit()
		{
			defaultInstance = new TutorialDragQueuedUnit(null, null);
			object.ReferenceEquals(Proto.Tutorial.Descriptor, null);
		}

		public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
			return new TutorialDragQueuedUnit(input, extensionRegistry);
		}

		public static TutorialDragQueuedUnit DefaultInstance
		{
			get { return defaultInstance; }
		}

		public override TutorialDragQueuedUnit DefaultInstanceForType
		{
			get { return DefaultInstance; }
		}

		public const int RoomFieldNumber = 1;
		readonly TutorialSelectCustomRoom room_;

		public TutorialSelectCustomRoom Room
		{
			get { return room_; }
		}

		/// <summary>
		/// Field number 3, not 2. The parser's tag 26 and the 3 passed to WriteString and
		/// ComputeStringSize must stay in line with it.
		/// </summary>
		public const int InfoTextIdFieldNumber = 3;
		readonly string infoTextId_;

		public string InfoTextId
		{
			get { return infoTextId_; }
		}

		/// <summary>
		/// room_ is written only when non-null, while infoTextId_ is passed to WriteString every
		/// time, with no null test.
		/// </summary>
		public override void WriteTo(ICodedOutputStream output)
		{
			CalcSerializedSize();

			if (room_ != null)
			{
				output.WriteMessage(1, room_);
			}

			output.WriteString(3, infoTextId_);
		}

		public override int SerializedSize
		{
			get { return CalcSerializedSize(); }
		}

		int CalcSerializedSize()
		{
			var serializedSize = 0;

			if (room_ != null)
			{
				serializedSize += CodedOutputStream.ComputeMessageSize(1, room_);
			}

			// Mirrors WriteTo: the string is sized unconditionally, so both methods must change
			// together.
			serializedSize += CodedOutputStream.ComputeStringSize(3, infoTextId_);

			return serializedSize;
		}

		public override int GetHashCode() {
	  		return 0;
		}

		public override bool Equals(object obj)
		{
			var other = obj as TutorialDragQueuedUnit;
			if (other == null)
			{
				return false;
			}

			if (room_ == null && other.room_ != null
				|| room_ != null && !room_.Equals(other.room_))
			{
				return false;
			}

			// String != compares contents, so distinct strings with the same text count as equal,
			// and two nulls are equal as well.
			if (infoTextId_ != other.infoTextId_)
			{
				return false;
			}

			return true;
		} 

		public override void PrintTo(System.Text.StringBuilder writer)
		{
			// Both fields are printed with a true presence flag, whether or not they are null.
			PrintField("room", true, room_, writer);

			PrintField("infoTextId", true, infoTextId_, writer);
		}
	}
}
