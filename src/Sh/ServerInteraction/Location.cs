/*
 * Defines immutable protocol buffer messages for location data: obstacle entries with an optional
 * nested removal state, wish entries carrying fine and reward lists, and happiness entries. Each
 * type is built either from values through its public constructor or from a coded input stream,
 * where a tag loop dispatches on combined field-number-and-wire-type tags and hands anything else
 * to ParseUnknownField. Serialization goes through WriteTo and CalcSerializedSize, which must
 * agree field by field: integers are always emitted, while absent messages and empty lists are
 * skipped. Each static constructor builds a zero-valued default instance and reads the Location
 * descriptor so that its static initialization has run.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Holds an obstacle's id, obstacle id and x/y position, plus an optional RemoveState; every
  /// field is readonly, so a change means building a new instance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ObstacleEntry : pb::GeneratedMessageLite<ObstacleEntry> {
    private ObstacleEntry() { }
    /// <summary>
    /// Shared zero-valued instance exposed through DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly ObstacleEntry defaultInstance;
    
    /// <summary>
    /// A null removal state means absent: HasRemoveState is then false, and WriteTo and
    /// CalcSerializedSize both leave out field 5.
    /// </summary>
    public ObstacleEntry(int _id, int _obstacleId, int _x, int _y, global::Sh.ServerInteraction.ObstacleEntry.Types.RemoveState _removeState) {
      	this.id_ = _id;
      	this.obstacleId_ = _obstacleId;
      	this.x_ = _x;
      	this.y_ = _y;
      	this.removeState_ = _removeState;
    }
    
    
	private readonly int id_;
	private readonly int obstacleId_;
	private readonly int x_;
	private readonly int y_;
	private readonly global::Sh.ServerInteraction.ObstacleEntry.Types.RemoveState removeState_;

	static ObstacleEntry() {
		// The default carries a null RemoveState, so HasRemoveState is false on it.
		defaultInstance = new ObstacleEntry(0, 0, 0, 0, null);
		// The comparison result is discarded; reading the static Descriptor property forces the
		// Location type's static initialization to run.
		object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
	}
	
	
	/// <summary>
	/// Reads tags until the stream ends or an end-group tag appears; fields missing from the input
	/// keep zero or null, and a repeated tag overwrites the earlier value.
	/// </summary>
	public ObstacleEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
		{
			uint tag;
			while (input.ReadTag(out tag))
			{
				switch (tag) {
					// Tag 0 cannot be valid because field numbers start at 1, so it is rejected
					// outright.
					case 0:
						throw pb::InvalidProtocolBufferException.InvalidTag();
						
					
					default: {
						// An end-group tag ends this message, so parsing stops here instead of
						// treating the tag as an unknown field.
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
							return;
						}
							// Any other tag, for example a field number this type does not
							// declare, goes to ParseUnknownField and the loop continues.
							this.ParseUnknownField(input, extensionRegistry, tag);
							break;
						}
				
					// A tag is the field number shifted left by 3, ORed with the wire type: 8 =
					// 1<<3|0, a varint for field 1.
					case 8: {
						input.ReadInt32(out this.id_);
						break;
					}
				
					case 16: {
						input.ReadInt32(out this.obstacleId_);
						break;
					}
				
					case 24: {
						input.ReadInt32(out this.x_);
						break;
					}
				
					case 32: {
						input.ReadInt32(out this.y_);
						break;
					}
				
					// 42 = 5<<3|2, a length-delimited field 5, parsed as a nested RemoveState with
					// its default instance as the prototype.
					case 42: {
						 	removeState_ = input.ReadMessage<global::Sh.ServerInteraction.ObstacleEntry.Types.RemoveState>(global::Sh.ServerInteraction.ObstacleEntry.Types.RemoveState.DefaultInstance, extensionRegistry);
						break;
					}
				
				}
			}
			
			input.CheckLastTagZero();
		}
		
		
	/// <summary>
	/// Factory override that parses through the stream constructor above.
	/// </summary>
	public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new ObstacleEntry(input, extensionRegistry); }
		
    public static ObstacleEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override ObstacleEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

			
    public int Id {
			get { return id_; }
    }
		
    public int ObstacleId {
			get { return obstacleId_; }
    }
		
    public int X {
			get { return x_; }
    }
		
    public int Y {
			get { return y_; }
    }
		
    /// <summary>
    /// The only way to tell an absent removal state from a present one, since RemoveState itself
    /// returns null when absent.
    /// </summary>
    public bool HasRemoveState {
      get { return removeState_ != null; }
    }
    public global::Sh.ServerInteraction.ObstacleEntry.Types.RemoveState RemoveState {
      get { return removeState_; }
    }

		public override void WriteTo(pb::ICodedOutputStream output) {
			int size = SerializedSize;
			// The four integers are written even when zero, so a zero value still appears on the
			// wire, in field-number order.
			output.WriteInt32(1, id_);
			output.WriteInt32(2, obstacleId_);
			output.WriteInt32(3, x_);
			output.WriteInt32(4, y_);
			if (removeState_ != null) {
				output.WriteMessage(5, removeState_);
			}
		}
		
		public override int SerializedSize {
			get {
				return CalcSerializedSize();
			}
		}
		
		/// <summary>
		/// Must add up exactly what WriteTo emits. Example: id 300 costs 1 tag byte plus a 2-byte
		/// varint, 3 bytes; a negative int32 is encoded as a 10-byte varint.
		/// </summary>
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
			size += pb::CodedOutputStream.ComputeInt32Size(2, obstacleId_);
			size += pb::CodedOutputStream.ComputeInt32Size(3, x_);
			size += pb::CodedOutputStream.ComputeInt32Size(4, y_);
			if (removeState_ != null) {
				size += pb::CodedOutputStream.ComputeMessageSize(5, removeState_);
			}
			return size;
		}
		
		/// <summary>
		/// Every instance returns 0, so instances that Equals treats as equal always share a hash
		/// code.
		/// </summary>
		public override int GetHashCode() {
			return 0;
		}
		
		public override bool Equals(object obj) {
			ObstacleEntry other = obj as ObstacleEntry;
			if (other == null) return false;
			if (id_ != other.id_) return false;
			if (obstacleId_ != other.obstacleId_) return false;
			if (x_ != other.x_) return false;
			if (y_ != other.y_) return false;
			// Traced: both null passes; this null with other set fails; this set with other null
			// fails because RemoveState.Equals returns false for null.
			if (removeState_ == null && other.removeState_ != null || removeState_ != null && !removeState_.Equals(other.removeState_)) return false;
			return true;
		}
		#region Nested types

		/// <summary>
		/// Container for message types nested under ObstacleEntry.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static class Types {
			/// <summary>
			/// Start time plus a read-only Reward list; after either constructor the list is never
			/// null, at worst empty.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public sealed class RemoveState : pb::GeneratedMessageLite<RemoveState> {
				private RemoveState() { }
				private static readonly RemoveState defaultInstance;
				
				/// <summary>
				/// ReadOnlyCollection wraps the caller's list without copying, so later changes to
				/// that list show through; null becomes the shared cached empty collection.
				/// </summary>
				public RemoveState(int _startRemoveTime, scg::IList<global::Sh.Settings.Reward> _rewards) {
					      this.startRemoveTime_ = _startRemoveTime;
					      this.rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
				}
				
				
				
					private readonly int startRemoveTime_;
					/// <summary>
					/// The initializer leaves the stream constructor with an empty list when field
					/// 2 never appears.
					/// </summary>
					private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();

		static RemoveState() {
			defaultInstance = new RemoveState(0, null);
			object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
		}
	
	
		/// <summary>
		/// Same tag loop as ObstacleEntry, with field 1 as a varint and field 2 as a Reward list.
		/// </summary>
		public RemoveState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
			{
				uint tag;
				while (input.ReadTag(out tag))
				{
					switch (tag) {
						case 0:
							throw pb::InvalidProtocolBufferException.InvalidTag();
							
						
						default: {
							if (pb::WireFormat.IsEndGroupTag(tag)) {
								input.CheckLastTagZero();
								return;
							}
								this.ParseUnknownField(input, extensionRegistry, tag);
								break;
							}
					
						case 8: {
							input.ReadInt32(out this.startRemoveTime_);
							break;
						}
					
						// 18 = 2<<3|2; the assignment replaces whatever list was stored before.
						case 18: {
							 	this.rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
							break;
						}
					
					}
				}
				// Guards against a null result so Count-based members such as RewardsNullOrEmpty
				// and Equals can rely on a list.
				if (this.rewards_ == null) this.rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
				
				input.CheckLastTagZero();
			}
			
			
		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new RemoveState(input, extensionRegistry); }
			
				public static RemoveState DefaultInstance {
					get { return defaultInstance; }
				}

				public override RemoveState DefaultInstanceForType {
					get { return DefaultInstance; }
				}

						
						public int StartRemoveTime {
			    			get { return startRemoveTime_; }
						}
						/// <summary>
						/// Since rewards_ is never null after construction, this is true only for
						/// an empty list.
						/// </summary>
						public bool RewardsNullOrEmpty {
							get { return rewards_.Count == 0; }
						}
						public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
			    			get { return rewards_; }
						}

					public override void WriteTo(pb::ICodedOutputStream output) {
						int size = SerializedSize;
						output.WriteInt32(1, startRemoveTime_);
						// An empty list writes nothing, so parsing the output yields the cached
						// empty list again.
						if (rewards_ != null && rewards_.Count > 0) {
							output.WriteMessageArray(2, rewards_);
						}
					}
					
					public override int SerializedSize {
						get {
							return CalcSerializedSize();
						}
					}
					
					private int CalcSerializedSize() {
						int size = 0;
						size += pb::CodedOutputStream.ComputeInt32Size(1, startRemoveTime_);
						// Each element adds its own tag and length prefix; an empty list adds 0,
						// matching WriteTo.
						if (rewards_ != null) {
			        foreach (global::Sh.Settings.Reward element in rewards_) {
				          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
			        }
						}
						return size;
					}
					
					public override int GetHashCode() {
						return 0;
					}
					
					public override bool Equals(object obj) {
						RemoveState other = obj as RemoveState;
						if (other == null) return false;
						if (startRemoveTime_ != other.startRemoveTime_) return false;
						// The reference check covers two instances sharing the cached empty list.
						// Otherwise counts, then elements, are compared in order, so the same
						// rewards in a different order are unequal.
						if (!object.ReferenceEquals(rewards_, other.rewards_)) {
							if (rewards_.Count != other.rewards_.Count) return false;
							for (int i = 0; i < rewards_.Count; i++) {
								if (!rewards_[i].Equals(other.rewards_[i])) return false;
							}
						}
						return true;
					}
					#region MessagePrinting

					public override void PrintTo(global::System.Text.StringBuilder writer) {
						// Passing true prints the field even when its value is zero.
						PrintField("startRemoveTime", true, startRemoveTime_, writer);
						PrintField("rewards", rewards_, writer);
					}
					#endregion
					
			}
			
		}
		#endregion
		#region MessagePrinting

		public override void PrintTo(global::System.Text.StringBuilder writer) {
						PrintField("id", true, id_, writer);
						PrintField("obstacleId", true, obstacleId_, writer);
						PrintField("x", true, x_, writer);
						PrintField("y", true, y_, writer);
						// The removal state is printed only when present.
						PrintField("removeState", removeState_ != null, removeState_, writer);
				}
				#endregion
		
  }

  /// <summary>
  /// Unit id, wish id, start time and duration, plus two Reward lists, fines and rewards, each
  /// handled like RemoveState's list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class WishEntry : pb::GeneratedMessageLite<WishEntry> {
    private WishEntry() { }
    private static readonly WishEntry defaultInstance;
    
    /// <summary>
    /// Both lists are wrapped rather than copied, and null becomes the shared empty collection.
    /// </summary>
    public WishEntry(int _unitId, int _wishId, int _startTime, int _duration, scg::IList<global::Sh.Settings.Reward> _fines, scg::IList<global::Sh.Settings.Reward> _rewards) {
      	this.unitId_ = _unitId;
      	this.wishId_ = _wishId;
      	this.startTime_ = _startTime;
      	this.duration_ = _duration;
      	this.fines_ = _fines == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_fines);
      	this.rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }
    
    
	private readonly int unitId_;
	private readonly int wishId_;
	private readonly int startTime_;
	private readonly int duration_;
	private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> fines_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
	private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();

	static WishEntry() {
		defaultInstance = new WishEntry(0, 0, 0, 0, null, null);
		object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
	}
	
	
	/// <summary>
	/// Fields 1 to 4 are varints; fines and rewards arrive as length-delimited fields 5 and 6.
	/// </summary>
	public WishEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
		{
			uint tag;
			while (input.ReadTag(out tag))
			{
				switch (tag) {
					case 0:
						throw pb::InvalidProtocolBufferException.InvalidTag();
						
					
					default: {
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
							return;
						}
							this.ParseUnknownField(input, extensionRegistry, tag);
							break;
						}
				
					case 8: {
						input.ReadInt32(out this.unitId_);
						break;
					}
				
					case 16: {
						input.ReadInt32(out this.wishId_);
						break;
					}
				
					case 24: {
						input.ReadInt32(out this.startTime_);
						break;
					}
				
					case 32: {
						input.ReadInt32(out this.duration_);
						break;
					}
				
					case 42: {
						 	// 42 = 5<<3|2 holds fines; 50 = 6<<3|2 holds rewards; each assignment
						 	// replaces the previous list.
						 	this.fines_ = input.ReadMessageArray(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
						break;
					}
				
					case 50: {
						 	this.rewards_ = input.ReadMessageArray(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
						break;
					}
				
				}
			}
			// Either list falls back to the cached empty collection, so neither is null after
			// parsing.
			if (this.fines_ == null) this.fines_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
			if (this.rewards_ == null) this.rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
			
			input.CheckLastTagZero();
		}
		
		
	public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new WishEntry(input, extensionRegistry); }
		
    public static WishEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override WishEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

			
    public int UnitId {
			get { return unitId_; }
    }
		
    public int WishId {
			get { return wishId_; }
    }
		
    public int StartTime {
			get { return startTime_; }
    }
		
    public int Duration {
			get { return duration_; }
    }
		/// <summary>
		/// True only for an empty list, because fines_ is never null after construction.
		/// </summary>
		public bool FinesNullOrEmpty {
			get { return fines_.Count == 0; }
		}
		public sco::ReadOnlyCollection<global::Sh.Settings.Reward> FinesList {
    		get { return fines_; }
		}
		public bool RewardsNullOrEmpty {
			get { return rewards_.Count == 0; }
		}
		public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
    		get { return rewards_; }
		}

		public override void WriteTo(pb::ICodedOutputStream output) {
			int size = SerializedSize;
			output.WriteInt32(1, unitId_);
			output.WriteInt32(2, wishId_);
			output.WriteInt32(3, startTime_);
			output.WriteInt32(4, duration_);
			// Empty lists are skipped, while the four integers above are always written.
			if (fines_ != null && fines_.Count > 0) {
				output.WriteMessageArray(5, fines_);
			}
			if (rewards_ != null && rewards_.Count > 0) {
				output.WriteMessageArray(6, rewards_);
			}
		}
		
		public override int SerializedSize {
			get {
				return CalcSerializedSize();
			}
		}
		
		/// <summary>
		/// Example: duration 60 costs 1 tag byte plus 1 varint byte, 2 bytes; each fine or reward
		/// adds a tag, a length prefix and its own size.
		/// </summary>
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
			size += pb::CodedOutputStream.ComputeInt32Size(2, wishId_);
			size += pb::CodedOutputStream.ComputeInt32Size(3, startTime_);
			size += pb::CodedOutputStream.ComputeInt32Size(4, duration_);
			if (fines_ != null) {
        foreach (global::Sh.Settings.Reward element in fines_) {
	          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
			}
			if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
	          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
			}
			return size;
		}
		
		public override int GetHashCode() {
			return 0;
		}
		
		public override bool Equals(object obj) {
			WishEntry other = obj as WishEntry;
			if (other == null) return false;
			if (unitId_ != other.unitId_) return false;
			if (wishId_ != other.wishId_) return false;
			if (startTime_ != other.startTime_) return false;
			if (duration_ != other.duration_) return false;
			// Fines and rewards are compared independently, element by element in order, with the
			// shared-reference shortcut for each.
			if (!object.ReferenceEquals(fines_, other.fines_)) {
				if (fines_.Count != other.fines_.Count) return false;
				for (int i = 0; i < fines_.Count; i++) {
					if (!fines_[i].Equals(other.fines_[i])) return false;
				}
			}
			if (!object.ReferenceEquals(rewards_, other.rewards_)) {
				if (rewards_.Count != other.rewards_.Count) return false;
				for (int i = 0; i < rewards_.Count; i++) {
					if (!rewards_[i].Equals(other.rewards_[i])) return false;
				}
			}
			return true;
		}
		#region MessagePrinting

		public override void PrintTo(global::System.Text.StringBuilder writer) {
						PrintField("unitId", true, unitId_, writer);
						PrintField("wishId", true, wishId_, writer);
						PrintField("startTime", true, startTime_, writer);
						PrintField("duration", true, duration_, writer);
						PrintField("fines", fines_, writer);
						PrintField("rewards", rewards_, writer);
				}
				#endregion
		
  }

  /// <summary>
  /// A value paired with an update time; both are plain integers with no optional parts.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class HappinessEntry : pb::GeneratedMessageLite<HappinessEntry> {
    private HappinessEntry() { }
    private static readonly HappinessEntry defaultInstance;
    
    public HappinessEntry(int _value, int _updateTime) {
      	this.value_ = _value;
      	this.updateTime_ = _updateTime;
    }
    
    
	private readonly int value_;
	private readonly int updateTime_;

	static HappinessEntry() {
		defaultInstance = new HappinessEntry(0, 0);
		object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
	}
	
	
	/// <summary>
	/// Only fields 1 and 2 are recognized; absent fields stay zero.
	/// </summary>
	public HappinessEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
		{
			uint tag;
			while (input.ReadTag(out tag))
			{
				switch (tag) {
					case 0:
						throw pb::InvalidProtocolBufferException.InvalidTag();
						
					
					default: {
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
							return;
						}
							this.ParseUnknownField(input, extensionRegistry, tag);
							break;
						}
				
					case 8: {
						input.ReadInt32(out this.value_);
						break;
					}
				
					case 16: {
						input.ReadInt32(out this.updateTime_);
						break;
					}
				
				}
			}
			
			input.CheckLastTagZero();
		}
		
		
	public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new HappinessEntry(input, extensionRegistry); }
		
    public static HappinessEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override HappinessEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

			
    public int Value {
			get { return value_; }
    }
		
    public int UpdateTime {
			get { return updateTime_; }
    }

		/// <summary>
		/// Both fields are written unconditionally, matching CalcSerializedSize.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			int size = SerializedSize;
			output.WriteInt32(1, value_);
			output.WriteInt32(2, updateTime_);
		}
		
		public override int SerializedSize {
			get {
				return CalcSerializedSize();
			}
		}
		
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, value_);
			size += pb::CodedOutputStream.ComputeInt32Size(2, updateTime_);
			return size;
		}
		
		public override int GetHashCode() {
			return 0;
		}
		
		/// <summary>
		/// Equal only when both integers match; a non-HappinessEntry argument or null gives false.
		/// </summary>
		public override bool Equals(object obj) {
			HappinessEntry other = obj as HappinessEntry;
			if (other == null) return false;
			if (value_ != other.value_) return false;
			if (updateTime_ != other.updateTime_) return false;
			return true;
		}
		#region MessagePrinting

		public override void PrintTo(global::System.Text.StringBuilder writer) {
						PrintField("value", true, value_, writer);
						PrintField("updateTime", true, updateTime_, writer);
				}
				#endregion
		
  }
  #endregion

}
