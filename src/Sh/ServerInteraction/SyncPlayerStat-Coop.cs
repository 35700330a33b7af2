/*
 * Defines immutable protocol buffer lite messages for friend invitations and cooperative-mode
 * data: an invite, a zone with its points, a selected point with ready participants, an enemy, and
 * shop slots. Each class is filled either by its public value constructor or by its stream
 * constructor, which loops over wire tags, stores known fields and hands the rest to
 * ParseUnknownField. WriteTo emits fields in field-number order and CalcSerializedSize sums
 * exactly those fields, so the two must change together. Optional fields carry a presence flag,
 * and repeated fields hold a collection, never null, after any constructor.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;
using scg = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction
{
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed partial class InviteToFriend : Google.ProtocolBuffers.GeneratedMessageLite<InviteToFriend>
	{
		/// <summary>
		/// Leaves FriendId and RefuseTime at 0 and HasRefuseTime false; only code inside the class
		/// can call it.
		/// </summary>
		private InviteToFriend() { }

		/// <summary>
		/// Built with a refuse time of 0 rather than null, so DefaultInstance reports HasRefuseTime
		/// as true with RefuseTime 0.
		/// </summary>
		static readonly InviteToFriend defaultInstance = new InviteToFriend(0, (int?)0);

		static InviteToFriend() {
			// Reading Coop.Descriptor makes Coop's static initialization run as part of this
			// type's own; the comparison result itself is thrown away.
			object.ReferenceEquals(Coop.Descriptor, null);
		}

		readonly int friendId_;
		readonly int refuseTime_;
		/// <summary>
		/// Records whether field 2 was supplied, so an absent refuse time can be told apart from an
		/// explicit 0.
		/// </summary>
		readonly bool hasRefuseTime;

		public InviteToFriend(int _friendId, int? _refuseTime)
		{
			friendId_ = _friendId;
			// A null refuse time leaves the flag false and the value 0, so WriteTo omits field 2
			// and CalcSerializedSize does not count it.
			if (_refuseTime != null) {
				refuseTime_ = _refuseTime.Value;
				hasRefuseTime = true;
			}
		}

		public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
		{
			return new InviteToFriend(input, extensionRegistry);
		}

		/// <summary>
		/// Each tag is the field number shifted left three bits, ORed with the wire type: 8 is
		/// field 1 as a varint and 16 is field 2 as a varint. The readonly fields can be filled
		/// through out arguments only because this is a constructor.
		/// </summary>
		public InviteToFriend(scg::ICodedInputStream input, scg::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch(tag) {
					case 0:
        throw pb::InvalidProtocolBufferException.InvalidTag();
					default: {
						// An end-group tag stops reading at once; the same CheckLastTagZero call
						// runs on this path as after the loop.
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
						
							return;
						}
						// Any other field number or wire type, including known numbers sent with
						// an unexpected wire type, goes to ParseUnknownField instead of being
						// stored.
						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 8: {
						input.ReadInt32(out friendId_);
						break;
					}
					case 16: {
						// The boolean returned by ReadInt32 becomes the presence flag, so
						// HasRefuseTime follows what was actually read.
						hasRefuseTime = input.ReadInt32(out refuseTime_);
						break;
					}
				}
			}
			

			// Reached once ReadTag reports no further tags.
			input.CheckLastTagZero();
		
		}

		public override InviteToFriend DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		public static InviteToFriend DefaultInstance {
			get { return defaultInstance; }
		}

		public int FriendId {
			get { return friendId_; }
		}
		
		public bool HasRefuseTime {
			get { return hasRefuseTime; }
		}
		public int RefuseTime {
			get { return refuseTime_; }
		}
		/// <summary>
		/// The size computed first is not used here; field 1 is always written, field 2 only when
		/// flagged, in the same order CalcSerializedSize counts them.
		/// </summary>
		public override void WriteTo(scg::ICodedOutputStream output) {
			CalcSerializedSize();
			output.WriteInt32(1, friendId_);
				if (hasRefuseTime) {
					output.WriteInt32(2, refuseTime_);
				}
		}
		
		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}
		
		/// <summary>
		/// Worked size: FriendId 5 with no refuse time is 1 tag byte plus 1 varint byte, 2 bytes;
		/// adding RefuseTime 300 adds 1 tag byte and 2 varint bytes, 5 in all.
		/// </summary>
		private int CalcSerializedSize() {
			int size_ = 0;
			size_ += pbc::CodedOutputStream.ComputeInt32Size(1, friendId_);
			if (hasRefuseTime) {
				size_ += pbc::CodedOutputStream.ComputeInt32Size(2, refuseTime_);
			}
			return size_;
		}
		
		/// <summary>
		/// Returns 0 for every instance, so equal messages always share a hash and all instances
		/// fall into one bucket of a hashed collection.
		/// </summary>
		public override int GetHashCode() {
			int hash = 0;
			return hash;
		}

		public override bool Equals(object obj) {
			InviteToFriend other = obj as InviteToFriend;
			if (other == null) {
				return false;
			}
			if (friendId_ != other.friendId_) return false;
			// Presence flags must match; values are compared only when both carry the field, so
			// two messages lacking it are equal whatever RefuseTime holds.
			if (hasRefuseTime != other.hasRefuseTime || hasRefuseTime && !refuseTime_.Equals(other.refuseTime_)) return false;
			return true;
		}
		
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			// The second argument is the presence flag; friendId is always passed as present.
			PrintField("friendId", true, friendId_, writer);
			PrintField("refuseTime", hasRefuseTime, refuseTime_, writer);
		}
	}
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed partial class FriendInvite : Google.ProtocolBuffers.GeneratedMessageLite<FriendInvite>
	{
		private FriendInvite() { }

		/// <summary>
		/// The default instance has a null Message and SquadPower 0 flagged as present.
		/// </summary>
		static readonly FriendInvite defaultInstance = new FriendInvite(0, 0, (string)null, (int?)0);

		static FriendInvite() {
			object.ReferenceEquals(Coop.Descriptor, null);
		}

		readonly int time_;
		readonly int friendId_;
		readonly string message_;
		readonly int squadPower_;
		readonly bool hasSquadPower;

		/// <summary>
		/// _squadPower defaults to null, so callers may leave it out and field 4 is then neither
		/// written nor counted.
		/// </summary>
		public FriendInvite(int _time, int _friendId, string _message, int? _squadPower = null)
		{
			time_ = _time;
			friendId_ = _friendId;
			message_ = _message;
			if (_squadPower != null) {
				squadPower_ = _squadPower.Value;
				hasSquadPower = true;
			}
		}

		public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
		{
			return new FriendInvite(input, extensionRegistry);
		}

		/// <summary>
		/// Tag 26 is field 3 with wire type 2, the length-delimited form a string uses; 32 is field
		/// 4 as a varint.
		/// </summary>
		public FriendInvite(scg::ICodedInputStream input, scg::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch(tag) {
					case 0:
        throw pb::InvalidProtocolBufferException.InvalidTag();
					default: {
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
						
							return;
						}
						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 8: {
						input.ReadInt32(out time_);
						break;
					}
					case 16: {
						input.ReadInt32(out friendId_);
						break;
					}
					case 26: {
						input.ReadString(out message_);
						break;
					}
					case 32: {
						// Only field 4 tracks presence; the other three fields keep 0 or null when
						// absent from the stream.
						hasSquadPower = input.ReadInt32(out squadPower_);
						break;
					}
				}
			}
			

			input.CheckLastTagZero();
		
		}

		public override FriendInvite DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		public static FriendInvite DefaultInstance {
			get { return defaultInstance; }
		}

		public int Time {
			get { return time_; }
		}
		
		public int FriendId {
			get { return friendId_; }
		}
		
		public string Message {
			get { return message_; }
		}
		
		public bool HasSquadPower {
			get { return hasSquadPower; }
		}
		public int SquadPower {
			get { return squadPower_; }
		}
		/// <summary>
		/// Fields 1 to 3 are written whether or not they were set; field 4 only when HasSquadPower
		/// is true.
		/// </summary>
		public override void WriteTo(scg::ICodedOutputStream output) {
			CalcSerializedSize();
			output.WriteInt32(1, time_);
			output.WriteInt32(2, friendId_);
			output.WriteString(3, message_);
				if (hasSquadPower) {
					output.WriteInt32(4, squadPower_);
				}
		}
		
		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}
		
		/// <summary>
		/// ComputeStringSize counts the tag, the length prefix and the UTF-8 bytes, so Message "hi"
		/// adds 1 + 1 + 2 = 4 bytes.
		/// </summary>
		private int CalcSerializedSize() {
			int size_ = 0;
			size_ += pbc::CodedOutputStream.ComputeInt32Size(1, time_);
			size_ += pbc::CodedOutputStream.ComputeInt32Size(2, friendId_);
			size_ += pbc::CodedOutputStream.ComputeStringSize(3, message_);
			if (hasSquadPower) {
				size_ += pbc::CodedOutputStream.ComputeInt32Size(4, squadPower_);
			}
			return size_;
		}
		
		public override int GetHashCode() {
			int hash = 0;
			return hash;
		}

		public override bool Equals(object obj) {
			FriendInvite other = obj as FriendInvite;
			if (other == null) {
				return false;
			}
			if (time_ != other.time_) return false;
			if (friendId_ != other.friendId_) return false;
			// With string operands != compares contents, so equal texts held by different
			// instances match, and two null messages match too.
			if (message_ != other.message_) return false;
			// Same presence-then-value rule as the other optional fields: squadPower values only
			// matter when both sides flag them.
			if (hasSquadPower != other.hasSquadPower || hasSquadPower && !squadPower_.Equals(other.squadPower_)) return false;
			return true;
		}
		
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("time", true, time_, writer);
			PrintField("friendId", true, friendId_, writer);
			PrintField("message", true, message_, writer);
			PrintField("squadPower", hasSquadPower, squadPower_, writer);
		}
	}
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed partial class CoopMapEntry : Google.ProtocolBuffers.GeneratedMessageLite<CoopMapEntry>
	{
		/// <summary>
		/// Starts points_ as the cached empty read-only collection so PointsList is never null for
		/// an instance built this way.
		/// </summary>
		private CoopMapEntry() {
			points_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CoopPointEntry>();
		}

		/// <summary>
		/// Passing null points gives the default instance the cached empty collection.
		/// </summary>
		static readonly CoopMapEntry defaultInstance = new CoopMapEntry(0, (global::System.Collections.Generic.IList<global::Sh.ServerInteraction.CoopPointEntry>)null);

		static CoopMapEntry() {
			object.ReferenceEquals(Coop.Descriptor, null);
		}

		readonly int zoneId_;
		readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CoopPointEntry> points_;

		public CoopMapEntry(int _zoneId, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.CoopPointEntry> _points)
		{
			zoneId_ = _zoneId;
			// ReadOnlyCollection wraps a non-null list without copying it, so later changes the
			// caller makes to _points show through PointsList; null becomes the cached empty
			// collection.
			points_ = _points == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CoopPointEntry>() : new System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.CoopPointEntry>(_points);
		}

		public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
		{
			return new CoopMapEntry(input, extensionRegistry);
		}

		/// <summary>
		/// Tag 18 is field 2 with wire type 2: each CoopPointEntry arrives as a length-delimited
		/// nested message.
		/// </summary>
		public CoopMapEntry(scg::ICodedInputStream input, scg::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch(tag) {
					case 0:
        throw pb::InvalidProtocolBufferException.InvalidTag();
					default: {
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
						
							return;
						}
						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 8: {
						input.ReadInt32(out zoneId_);
						break;
					}
					case 18: {
												// ReadMessageArray gets the tag and
												// CoopPointEntry.DefaultInstance to build elements;
												// its result replaces whatever points_ held, it is
												// not appended to it.
												points_ = input.ReadMessageArray<Sh.ServerInteraction.CoopPointEntry>(tag, Sh.ServerInteraction.CoopPointEntry.DefaultInstance, extensionRegistry);
												break;
					}
				}
			}
			
			// If field 2 never arrived, points_ is still null here; the empty collection keeps
			// PointsNullOrEmpty, Equals and CalcSerializedSize from dereferencing null.
			if (points_ == null) { 
				points_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CoopPointEntry>();
			}
			
			input.CheckLastTagZero();
		
		}

		public override CoopMapEntry DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		public static CoopMapEntry DefaultInstance {
			get { return defaultInstance; }
		}

		public int ZoneId {
			get { return zoneId_; }
		}
		
		public bool PointsNullOrEmpty {
			// Only checks Count, relying on points_ holding a collection after every constructor.
			get { return points_.Count == 0; }
		}
		
		public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CoopPointEntry> PointsList {
			get { return points_; }
		}
		
		public override void WriteTo(scg::ICodedOutputStream output) {
			CalcSerializedSize();
			output.WriteInt32(1, zoneId_);
			// An empty list writes nothing for field 2, matching the zero that CalcSerializedSize
			// adds for it.
			if (points_ != null && points_.Count > 0) {
				output.WriteMessageArray<global::Sh.ServerInteraction.CoopPointEntry>(2, points_);
			}
		}
		
		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}
		
		private int CalcSerializedSize() {
			int size_ = 0;
			size_ += pbc::CodedOutputStream.ComputeInt32Size(1, zoneId_);
			if (points_ != null) {
				foreach (global::Sh.ServerInteraction.CoopPointEntry element in points_) {
					// ComputeMessageSize covers the tag, the length prefix and the nested entry's
					// own size, once per element.
					size_ += pbc::CodedOutputStream.ComputeMessageSize(2, element);
				}
			}
			return size_;
		}
		
		public override int GetHashCode() {
			int hash = 0;
			return hash;
		}

		public override bool Equals(object obj) {
			CoopMapEntry other = obj as CoopMapEntry;
			if (other == null) {
				return false;
			}
			if (zoneId_ != other.zoneId_) return false;
			// Reference-equal lists skip the element loop; otherwise the counts, then each entry's
			// Equals in order, decide, so the same points in a different order are unequal.
			if (points_ != other.points_) {
				if (points_.Count != other.points_.Count) return false;
				for (int ix=0; ix < points_.Count; ix++) {
					if (!points_[ix].Equals(other.points_[ix])) return false;
				}
			}
			return true;
		}
		
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("zoneId", true, zoneId_, writer);
			// The repeated field is printed from the collection alone, with no presence flag.
			PrintField("points", points_, writer);
		}
	}
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed partial class CoopSelectedPointState : Google.ProtocolBuffers.GeneratedMessageLite<CoopSelectedPointState>
	{
		private CoopSelectedPointState() {
			readyParticipants_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
		}

		/// <summary>
		/// Passing null participants gives the default instance the cached empty collection.
		/// </summary>
		static readonly CoopSelectedPointState defaultInstance = new CoopSelectedPointState(0, (global::System.Collections.Generic.IList<int>)null);

		static CoopSelectedPointState() {
			object.ReferenceEquals(Coop.Descriptor, null);
		}

		readonly int selectedPointId_;
		readonly global::System.Collections.ObjectModel.ReadOnlyCollection<int> readyParticipants_;

		public CoopSelectedPointState(int _selectedPointId, global::System.Collections.Generic.IList<int> _readyParticipants)
		{
			selectedPointId_ = _selectedPointId;
			// A non-null list is wrapped, not copied; null becomes the cached empty collection.
			readyParticipants_ = _readyParticipants == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>() : new System.Collections.ObjectModel.ReadOnlyCollection<int>(_readyParticipants);
		}

		public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
		{
			return new CoopSelectedPointState(input, extensionRegistry);
		}

		/// <summary>
		/// Field 2 is accepted both as tag 16, one varint per element, and as tag 18, a packed
		/// length-delimited block; both cases share ReadInt32Array.
		/// </summary>
		public CoopSelectedPointState(scg::ICodedInputStream input, scg::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch(tag) {
					case 0:
        throw pb::InvalidProtocolBufferException.InvalidTag();
					default: {
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
						
							return;
						}
						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 8: {
						input.ReadInt32(out selectedPointId_);
						break;
					}
					case 16:
					case 18: {
						// The returned collection replaces any earlier value of
						// readyParticipants_.
						readyParticipants_ = input.ReadInt32Array(tag);
						break;
					}
				}
			}
			
			// Without field 2 the collection would stay null; the cached empty one keeps later
			// Count reads valid.
			if (readyParticipants_ == null) { 
				readyParticipants_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
			}
			
			input.CheckLastTagZero();
		
		}

		public override CoopSelectedPointState DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		public static CoopSelectedPointState DefaultInstance {
			get { return defaultInstance; }
		}

		public int SelectedPointId {
			get { return selectedPointId_; }
		}
		
		public bool ReadyParticipantsNullOrEmpty {
			get { return readyParticipants_.Count == 0; }
		}
		
		public global::System.Collections.ObjectModel.ReadOnlyCollection<int> ReadyParticipantsList {
			get { return readyParticipants_; }
		}
		
		public override void WriteTo(scg::ICodedOutputStream output) {
			CalcSerializedSize();
			output.WriteInt32(1, selectedPointId_);
			// Written only when there are participants; CalcSerializedSize sizes field 2 as one
			// tag byte per element plus each varint, the unpacked layout.
			if (readyParticipants_ != null && readyParticipants_.Count > 0) {
				output.WriteInt32Array(2, readyParticipants_);
			}
		}
		
		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}
		
		/// <summary>
		/// Worked example: point 7 with participants [5, 300]: field 1 costs 1 tag + 1 varint = 2,
		/// the values cost 1 + 2 = 3, one tag byte each adds 2, total 7.
		/// </summary>
		private int CalcSerializedSize() {
			int size_ = 0;
			size_ += pbc::CodedOutputStream.ComputeInt32Size(1, selectedPointId_);
			int dataSize = 0;
			// Iterates without a null check, relying on readyParticipants_ always holding a
			// collection.
			foreach (int element in ReadyParticipantsList) {
				// A negative participant id costs 10 bytes, since int32 negatives are
				// sign-extended to 64 bits in varint encoding.
				dataSize += pbc::CodedOutputStream.ComputeInt32SizeNoTag(element);
			}
			size_ += dataSize;
			// The factor 1 is the length of tag 16, which fits in a single byte.
			size_ += 1 * readyParticipants_.Count;
			return size_;
		}
		
		public override int GetHashCode() {
			int hash = 0;
			return hash;
		}

		public override bool Equals(object obj) {
			CoopSelectedPointState other = obj as CoopSelectedPointState;
			if (other == null) {
				return false;
			}
			if (selectedPointId_ != other.selectedPointId_) return false;
			// Reference-equal collections are equal at once; otherwise counts and then each int in
			// order must match.
			if (readyParticipants_ != other.readyParticipants_) {
				if (readyParticipants_.Count != other.readyParticipants_.Count) return false;
				for (int ix=0; ix < readyParticipants_.Count; ix++) {
					if (readyParticipants_[ix] != other.readyParticipants_[ix]) return false;
				}
			}
			return true;
		}
		
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("selectedPointId", true, selectedPointId_, writer);
			PrintField("readyParticipants", readyParticipants_, writer);
		}
	}
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed partial class CoopEnemy : Google.ProtocolBuffers.GeneratedMessageLite<CoopEnemy>
	{
		private CoopEnemy() { }

		/// <summary>
		/// The default instance has WaveNum 0 flagged as present.
		/// </summary>
		static readonly CoopEnemy defaultInstance = new CoopEnemy(0, 0, 0, (int?)0);

		static CoopEnemy() {
			object.ReferenceEquals(Coop.Descriptor, null);
		}

		readonly int id_;
		readonly int sourceId_;
		readonly int maxHealth_;
		readonly int waveNum_;
		readonly bool hasWaveNum;

		/// <summary>
		/// Only _waveNum is nullable; id, source id and max health are always set.
		/// </summary>
		public CoopEnemy(int _id, int _sourceId, int _maxHealth, int? _waveNum)
		{
			id_ = _id;
			sourceId_ = _sourceId;
			maxHealth_ = _maxHealth;
			if (_waveNum != null) {
				waveNum_ = _waveNum.Value;
				hasWaveNum = true;
			}
		}

		public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
		{
			return new CoopEnemy(input, extensionRegistry);
		}

		/// <summary>
		/// Tags 8, 16, 24 and 32 are fields 1 to 4, all varints; only field 4 records presence.
		/// </summary>
		public CoopEnemy(scg::ICodedInputStream input, scg::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch(tag) {
					case 0:
        throw pb::InvalidProtocolBufferException.InvalidTag();
					default: {
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
						
							return;
						}
						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 8: {
						input.ReadInt32(out id_);
						break;
					}
					case 16: {
						input.ReadInt32(out sourceId_);
						break;
					}
					case 24: {
						input.ReadInt32(out maxHealth_);
						break;
					}
					case 32: {
						hasWaveNum = input.ReadInt32(out waveNum_);
						break;
					}
				}
			}
			

			input.CheckLastTagZero();
		
		}

		public override CoopEnemy DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		public static CoopEnemy DefaultInstance {
			get { return defaultInstance; }
		}

		public int Id {
			get { return id_; }
		}
		
		public int SourceId {
			get { return sourceId_; }
		}
		
		public int MaxHealth {
			get { return maxHealth_; }
		}
		
		public bool HasWaveNum {
			get { return hasWaveNum; }
		}
		public int WaveNum {
			get { return waveNum_; }
		}
		/// <summary>
		/// Id, SourceId and MaxHealth are written even when 0; WaveNum only with its flag.
		/// </summary>
		public override void WriteTo(scg::ICodedOutputStream output) {
			CalcSerializedSize();
			output.WriteInt32(1, id_);
			output.WriteInt32(2, sourceId_);
			output.WriteInt32(3, maxHealth_);
				if (hasWaveNum) {
					output.WriteInt32(4, waveNum_);
				}
		}
		
		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}
		
		/// <summary>
		/// Example: Id 1, SourceId 2, MaxHealth 1000, no wave: 2 + 2 + (1 tag + 2 varint) = 7
		/// bytes.
		/// </summary>
		private int CalcSerializedSize() {
			int size_ = 0;
			size_ += pbc::CodedOutputStream.ComputeInt32Size(1, id_);
			size_ += pbc::CodedOutputStream.ComputeInt32Size(2, sourceId_);
			size_ += pbc::CodedOutputStream.ComputeInt32Size(3, maxHealth_);
			if (hasWaveNum) {
				size_ += pbc::CodedOutputStream.ComputeInt32Size(4, waveNum_);
			}
			return size_;
		}
		
		public override int GetHashCode() {
			int hash = 0;
			return hash;
		}

		public override bool Equals(object obj) {
			CoopEnemy other = obj as CoopEnemy;
			if (other == null) {
				return false;
			}
			if (id_ != other.id_) return false;
			if (sourceId_ != other.sourceId_) return false;
			if (maxHealth_ != other.maxHealth_) return false;
			// WaveNum is compared only when both enemies flag it as present.
			if (hasWaveNum != other.hasWaveNum || hasWaveNum && !waveNum_.Equals(other.waveNum_)) return false;
			return true;
		}
		
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("id", true, id_, writer);
			PrintField("sourceId", true, sourceId_, writer);
			PrintField("maxHealth", true, maxHealth_, writer);
			PrintField("waveNum", hasWaveNum, waveNum_, writer);
		}
	}
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed partial class CoopShopPointState : Google.ProtocolBuffers.GeneratedMessageLite<CoopShopPointState>
	{
		/// <summary>
		/// No private parameterless constructor exists here; the default instance goes through the
		/// public one with null slots and so holds the cached empty collection.
		/// </summary>
		static readonly CoopShopPointState defaultInstance = new CoopShopPointState((global::System.Collections.Generic.IList<global::Sh.ServerInteraction.CoopShopPointState.Types.Slot>)null);

		static CoopShopPointState() {
			object.ReferenceEquals(Coop.Descriptor, null);
		}

		readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CoopShopPointState.Types.Slot> slots_;

		public CoopShopPointState(global::System.Collections.Generic.IList<global::Sh.ServerInteraction.CoopShopPointState.Types.Slot> _slots)
		{
			// A non-null list is wrapped, not copied; null becomes the cached empty collection.
			slots_ = _slots == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CoopShopPointState.Types.Slot>() : new System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.CoopShopPointState.Types.Slot>(_slots);
		}

		public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
		{
			return new CoopShopPointState(input, extensionRegistry);
		}

		/// <summary>
		/// Tag 10 is field 1 with wire type 2: each Slot is a length-delimited nested message.
		/// </summary>
		public CoopShopPointState(scg::ICodedInputStream input, scg::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch(tag) {
					case 0:
        throw pb::InvalidProtocolBufferException.InvalidTag();
					default: {
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
						
							return;
						}
						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 10: {
												// The result replaces any earlier slots_ value
												// rather than adding to it.
												slots_ = input.ReadMessageArray<Sh.ServerInteraction.CoopShopPointState.Types.Slot>(tag, Sh.ServerInteraction.CoopShopPointState.Types.Slot.DefaultInstance, extensionRegistry);
												break;
					}
				}
			}
			
			// Keeps SlotsNullOrEmpty and Equals working when no slot arrived.
			if (slots_ == null) { 
				slots_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CoopShopPointState.Types.Slot>();
			}
			
			input.CheckLastTagZero();
		
		}

		public override CoopShopPointState DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		public static CoopShopPointState DefaultInstance {
			get { return defaultInstance; }
		}

		public bool SlotsNullOrEmpty {
			get { return slots_.Count == 0; }
		}
		
		public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CoopShopPointState.Types.Slot> SlotsList {
			get { return slots_; }
		}
		
		/// <summary>
		/// With no slots nothing is written, so an empty state serializes to zero bytes and parses
		/// back to the empty collection.
		/// </summary>
		public override void WriteTo(scg::ICodedOutputStream output) {
			CalcSerializedSize();
			if (slots_ != null && slots_.Count > 0) {
				output.WriteMessageArray<global::Sh.ServerInteraction.CoopShopPointState.Types.Slot>(1, slots_);
			}
		}
		
		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}
		
		private int CalcSerializedSize() {
			int size_ = 0;
			if (slots_ != null) {
				foreach (global::Sh.ServerInteraction.CoopShopPointState.Types.Slot element in slots_) {
					size_ += pbc::CodedOutputStream.ComputeMessageSize(1, element);
				}
			}
			return size_;
		}
		
		public override int GetHashCode() {
			int hash = 0;
			return hash;
		}

		public override bool Equals(object obj) {
			CoopShopPointState other = obj as CoopShopPointState;
			if (other == null) {
				return false;
			}
			// Slots are compared by position, so the same slots listed in another order make the
			// states unequal.
			if (slots_ != other.slots_) {
				if (slots_.Count != other.slots_.Count) return false;
				for (int ix=0; ix < slots_.Count; ix++) {
					if (!slots_[ix].Equals(other.slots_[ix])) return false;
				}
			}
			return true;
		}
		
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("slots", slots_, writer);
		}
		#region Nested types
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static partial class Types {
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public sealed partial class Slot : Google.ProtocolBuffers.GeneratedMessageLite<Slot>
			{
				private Slot() { }

				/// <summary>
				/// The default Slot has Count 0 flagged as present.
				/// </summary>
				static readonly Slot defaultInstance = new Slot(0, 0, (int?)0);

				static Slot() {
					object.ReferenceEquals(Coop.Descriptor, null);
				}

				readonly int slotIndex_;
				readonly int goodId_;
				readonly int count_;
				readonly bool hasCount;

				/// <summary>
				/// A null _count leaves HasCount false, so field 3 is omitted on write.
				/// </summary>
				public Slot(int _slotIndex, int _goodId, int? _count)
				{
					slotIndex_ = _slotIndex;
					goodId_ = _goodId;
					if (_count != null) {
						count_ = _count.Value;
						hasCount = true;
					}
				}

				public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
				{
					return new Slot(input, extensionRegistry);
				}

				/// <summary>
				/// Tags 8, 16 and 24 are fields 1 to 3, all varints; only field 3 records presence.
				/// </summary>
				public Slot(scg::ICodedInputStream input, scg::ExtensionRegistry extensionRegistry) {
					uint tag;
					while (input.ReadTag(out tag)) {
						switch(tag) {
							case 0:
        throw pb::InvalidProtocolBufferException.InvalidTag();
							default: {
								if (pb::WireFormat.IsEndGroupTag(tag)) {
									input.CheckLastTagZero();
								
									return;
								}
								ParseUnknownField(input, extensionRegistry, tag);
								break;
							}
							case 8: {
								input.ReadInt32(out slotIndex_);
								break;
							}
							case 16: {
								input.ReadInt32(out goodId_);
								break;
							}
							case 24: {
								// HasCount comes from ReadInt32's result; slotIndex_ and goodId_
								// stay 0 when absent.
								hasCount = input.ReadInt32(out count_);
								break;
							}
						}
					}
					

					input.CheckLastTagZero();
				
				}

				public override Slot DefaultInstanceForType {
					get { return DefaultInstance; }
				}
				
				public static Slot DefaultInstance {
					get { return defaultInstance; }
				}

				public int SlotIndex {
					get { return slotIndex_; }
				}
				
				public int GoodId {
					get { return goodId_; }
				}
				
				public bool HasCount {
					get { return hasCount; }
				}
				public int Count {
					get { return count_; }
				}
				/// <summary>
				/// Slot index and good id are always written; count only when flagged.
				/// </summary>
				public override void WriteTo(scg::ICodedOutputStream output) {
					CalcSerializedSize();
					output.WriteInt32(1, slotIndex_);
					output.WriteInt32(2, goodId_);
						if (hasCount) {
							output.WriteInt32(3, count_);
						}
				}
				
				public override int SerializedSize {
					get { return CalcSerializedSize(); }
				}
				
				/// <summary>
				/// Example: slot 2, good 40, count 3 is 1 tag + 1 varint per field, 6 bytes; a
				/// CoopShopPointState holding it adds 1 tag and 1 length byte, 8.
				/// </summary>
				private int CalcSerializedSize() {
					int size_ = 0;
					size_ += pbc::CodedOutputStream.ComputeInt32Size(1, slotIndex_);
					size_ += pbc::CodedOutputStream.ComputeInt32Size(2, goodId_);
					if (hasCount) {
						size_ += pbc::CodedOutputStream.ComputeInt32Size(3, count_);
					}
					return size_;
				}
				
				public override int GetHashCode() {
					int hash = 0;
					return hash;
				}
		
				public override bool Equals(object obj) {
					Slot other = obj as Slot;
					if (other == null) {
						return false;
					}
					if (slotIndex_ != other.slotIndex_) return false;
					if (goodId_ != other.goodId_) return false;
					// Count is compared only when both slots flag it as present.
					if (hasCount != other.hasCount || hasCount && !count_.Equals(other.count_)) return false;
					return true;
				}
				
				public override void PrintTo(global::System.Text.StringBuilder writer) {
					PrintField("slotIndex", true, slotIndex_, writer);
					PrintField("goodId", true, goodId_, writer);
					PrintField("count", hasCount, count_, writer);
				}
			}
		}
		#endregion
	}
}
