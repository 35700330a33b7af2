/*
 * Holds one room's placement and build data as an immutable protocol buffer message that can carry
 * extension fields, plus a nested BuildState message describing a construction or upgrade. A
 * RoomEntry is built either from values, with the deactivation time optional, or by reading tags
 * from a coded stream until the input ends or an end-group tag appears. WriteTo and
 * CalcSerializedSize emit the same fields under the same conditions and then the extensions, so
 * the size reported to an enclosing message matches the bytes written. Equality and printing treat
 * build state and deactivation time as present only when set.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RoomEntry : pb::ExtendableMessageLite<RoomEntry> {
    /// <summary>
    /// Shared empty instance with all seven integers zero, no build state and no deactivation time.
    /// The extensions declared in Location use it as the prototype of their containing type.
    /// </summary>
    private static readonly RoomEntry defaultInstance = new RoomEntry(0, 0, 0, 0, 0, 0, 0, null, null);

    private RoomEntry() {}

    private readonly int id_;
    private readonly int roomId_;
    private readonly int size_;
    private readonly int grade_;
    private readonly int x_;
    private readonly int y_;
    private readonly int createTime_;
    /// <summary>
    /// Null means there is no build state. HasBuildState, WriteTo, CalcSerializedSize and Equals
    /// all test for null rather than for a flag.
    /// </summary>
    private readonly Types.BuildState buildState_;
	

    /// <summary>
    /// Passing null for _buildState, or omitting _deactivationTime, leaves that optional part
    /// absent. A deactivation time of 0 still counts as present, because presence comes from the
    /// nullable and not from the value.
    /// </summary>
    public RoomEntry(int _id, int _roomId, int _size, int _grade, int _x, int _y, int _createTime, Types.BuildState _buildState,
				 int? _deactivationTime = null) {
      this.id_ = _id;
      this.roomId_ = _roomId;
      this.size_ = _size;
      this.grade_ = _grade;
      this.x_ = _x;
      this.y_ = _y;
      this.createTime_ = _createTime;
      this.buildState_ = _buildState;
		if (_deactivationTime != null) {
			this.deactivationTime_ = (int)_deactivationTime;
			hasDeactivationTime = true;
		}
    }

    /// <summary>
    /// Each tag is the field number shifted left by three plus the wire type. So 8 is field 1 as a
    /// varint, 66 is field 8 length-delimited (8*8+2) and 72 is field 9 as a varint. A field that
    /// appears twice overwrites the earlier value, and fields never seen keep their default of zero
    /// or null.
    /// </summary>
    public RoomEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            // Tag 0 is not a legal field key, so the stream is rejected.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            // An end-group tag means this message was embedded as a group. Parsing stops here and
            // leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags not listed here, including extension fields 100 to 107, go to
            // ParseUnknownField, which is given extensionRegistry to resolve them.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 8:
            input.ReadInt32(out id_);
            break;
          case 16:
            input.ReadInt32(out roomId_);
            break;
          case 24:
            input.ReadInt32(out size_);
            break;
          case 32:
            input.ReadInt32(out grade_);
            break;
          case 40:
            input.ReadInt32(out x_);
            break;
          case 48:
            input.ReadInt32(out y_);
            break;
          case 56:
            input.ReadInt32(out createTime_);
            break;
          case 66:
            buildState_ = input.ReadMessage<Types.BuildState>(Types.BuildState.DefaultInstance, extensionRegistry);
            break;
          case 72:
            // The flag comes from ReadInt32's result, so a deactivation time read from the stream
            // counts as present even when it is 0.
            hasDeactivationTime = input.ReadInt32(out deactivationTime_);
            break;
        }
      }
      // Reached when ReadTag reports no further tag.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Touching Location.Descriptor forces Location's static constructor to run, so the Ext objects
    /// exist before any RoomEntry is used. The comparison result is discarded.
    /// </summary>
    static RoomEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
    }

    /// <summary>
    /// Factory reached through an existing instance, such as DefaultInstance, to parse a fresh
    /// RoomEntry from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RoomEntry(input, extensionRegistry);
    }

    public static RoomEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override RoomEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Id {
      get { return id_; }
    }

    public int RoomId {
      get { return roomId_; }
    }

    public int Size {
      get { return size_; }
    }

    public int Grade {
      get { return grade_; }
    }

    public int X {
      get { return x_; }
    }

    public int Y {
      get { return y_; }
    }

    public int CreateTime {
      get { return createTime_; }
    }

    public bool HasBuildState {
      get { return buildState_ != null; }
    }

    public Types.BuildState BuildState {
      get { return buildState_; }
    }

    public bool HasDeactivationTime {
      get { return hasDeactivationTime; }
    }

    public int DeactivationTime {
      get { return deactivationTime_; }
    }

	/// <summary>
	/// Set together with deactivationTime_, and only in the constructors. When it is false,
	/// DeactivationTime returns 0, and that value means nothing.
	/// </summary>
	private readonly bool hasDeactivationTime;
	private readonly int deactivationTime_;
	
	#region Serialization
	/// <summary>
	/// Writes fields 1 to 7 even when they are zero, then the two optional fields only when
	/// present, then the extensions. 536870912 is 2^29, one more than the largest legal field
	/// number, so WriteUntil emits every extension after the regular fields.
	/// </summary>
	public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
		pb::ExtendableMessageLite<RoomEntry>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
		output.WriteInt32(1, id_);
		output.WriteInt32(2, roomId_);
		output.WriteInt32(3, size_);
		output.WriteInt32(4, grade_);
		output.WriteInt32(5, x_);
		output.WriteInt32(6, y_);
		output.WriteInt32(7, createTime_);
		if (buildState_ != null) {
			output.WriteMessage(8, buildState_);
		}
		if (hasDeactivationTime) {
			output.WriteInt32(9, deactivationTime_);
		}

		extensionWriter.WriteUntil(536870912, output);
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Must mirror WriteTo field for field, because an enclosing message takes its length prefix
    /// from SerializedSize. For example, id_ = 5 costs 2 bytes (1 tag byte and 1 value byte). A
    /// negative value such as x_ = -1 costs 11 bytes, because a negative int32 is written as a
    /// 10-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
	    int size = 0;
	    size += pb::CodedOutputStream.ComputeInt32Size(1, id_);		
	    size += pb::CodedOutputStream.ComputeInt32Size(2, roomId_);
	    size += pb::CodedOutputStream.ComputeInt32Size(3, size_);
	    size += pb::CodedOutputStream.ComputeInt32Size(4, grade_);
	    size += pb::CodedOutputStream.ComputeInt32Size(5, x_);
	    size += pb::CodedOutputStream.ComputeInt32Size(6, y_);
	    size += pb::CodedOutputStream.ComputeInt32Size(7, createTime_);
	    if (buildState_ != null) {
		    size += pb::CodedOutputStream.ComputeMessageSize(8, buildState_);
	    }
	    if (hasDeactivationTime) {
		    size += pb::CodedOutputStream.ComputeInt32Size(9, deactivationTime_);
	    }

	    size += ExtensionsSerializedSize;
	    return size;
    }
	#endregion

	#region Equality
	public override int GetHashCode() {
	    int hash = 0;
		return hash;
	}

	/// <summary>
	/// Compares the seven integers first. For build state, null equals only null; otherwise
	/// BuildState.Equals decides. Deactivation times are compared only when both sides have one, so
	/// two entries without one match whatever deactivationTime_ holds. The base class's Equals then
	/// compares whatever that class covers.
	/// </summary>
	public override bool Equals(object obj) {
		RoomEntry rSpellScript_ = obj as RoomEntry;
		if (rSpellScript_ == null) return false;
		if (id_ != rSpellScript_.id_) return false;
		if (roomId_ != rSpellScript_.roomId_) return false;
		if (size_ != rSpellScript_.size_) return false;
		if (grade_ != rSpellScript_.grade_) return false;
		if (x_ != rSpellScript_.x_) return false;
		if (y_ != rSpellScript_.y_) return false;
		if (createTime_ != rSpellScript_.createTime_) return false;
		if (buildState_ == null && rSpellScript_.buildState_ != null) return false;
		if (buildState_ != null && !buildState_.Equals(rSpellScript_.buildState_)) return false;
		if (hasDeactivationTime != rSpellScript_.hasDeactivationTime || (hasDeactivationTime && !deactivationTime_.Equals(rSpellScript_.deactivationTime_))) return false;
		return base.Equals(rSpellScript_);
	}
	#endregion
	
	#region Printing
	/// <summary>
	/// Always prints the seven integers. Build state and deactivation time appear only when
	/// present, and the base class then appends its own output.
	/// </summary>
	public override void PrintTo(global::System.Text.StringBuilder writer) {
	    PrintField("id", true, id_, writer);
	    PrintField("roomId", true, roomId_, writer);
	    PrintField("size", true, size_, writer);
	    PrintField("grade", true, grade_, writer);
	    PrintField("x", true, x_, writer);
	    PrintField("y", true, y_, writer);
	    PrintField("createTime", true, createTime_, writer);
	    PrintField("buildState", buildState_ != null, buildState_, writer);
	    PrintField("deactivationTime", hasDeactivationTime, deactivationTime_, writer);
	    base.PrintTo(writer);
	}
	#endregion
	

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values start at 1, so 0 is not a member. CONSTRUCT is the value BuildState falls back to.
      /// </summary>
      public enum BuildType {
	      CONSTRUCT = 1,
	      UPGRADE = 2,
      }
	
	  #region Nested BuildState
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	  public sealed class BuildState : pb::GeneratedMessageLite<BuildState> {
		private static readonly BuildState defaultInstance = new BuildState(BuildType.CONSTRUCT, null);

        private BuildState() {}

		/// <summary>
		/// The initializer runs before the parsing constructor's body, so a stream without field 1
		/// yields CONSTRUCT.
		/// </summary>
		private readonly BuildType type_ = BuildType.CONSTRUCT;
		private readonly RoomProcessPortion builtPortion_;

		public BuildState(BuildType _type, RoomProcessPortion _builtPortion) {
			this.type_ = _type;
			this.builtPortion_ = _builtPortion;
		}

		/// <summary>
		/// Uses the same tag loop as RoomEntry: 8 is field 1 as a varint enum, and 26 is field 3
		/// length-delimited (3*8+2).
		/// </summary>
		public BuildState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch (tag) {
					case 0:
						throw pb::InvalidProtocolBufferException.InvalidTag();
					default:
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
							return;
						}
						ParseUnknownField(input, extensionRegistry, tag);
						break;
					case 8:
						input.ReadEnum<BuildType>(ref type_);
						break;
					case 26:
						builtPortion_ = input.ReadMessage<RoomProcessPortion>(RoomProcessPortion.DefaultInstance, extensionRegistry);
						break;
				}
			}
			input.CheckLastTagZero();
		}

		/// <summary>
		/// Also reads Location.Descriptor, so the extension objects are created no matter which of
		/// the two message types is touched first.
		/// </summary>
		static BuildState() {
			object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
		}

		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			return new BuildState(input, extensionRegistry);
		}

		public static BuildState DefaultInstance {
			get { return defaultInstance; }
		}

		public override BuildState DefaultInstanceForType {
			get { return DefaultInstance; }
		}

		public BuildType Type {
			get { return type_; }
		}

		public bool HasBuiltPortion {
			get { return builtPortion_ != null; }
		}

		public RoomProcessPortion BuiltPortion {
			get { return builtPortion_; }
		}
		
		#region Serialization
		/// <summary>
		/// Writes the enum unconditionally and the portion only when it is non-null.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
		  int size = CalcSerializedSize();
			output.WriteEnum(1, (int) type_, type_);
			
			if (builtPortion_ != null) {
				output.WriteMessage(3, builtPortion_);
			}
		}

		public override int SerializedSize {
		  get {
		    return CalcSerializedSize();
		  }
		}

		/// <summary>
		/// Mirrors WriteTo. CONSTRUCT (1) and UPGRADE (2) each cost 2 bytes: one tag byte and one
		/// value byte.
		/// </summary>
		private int CalcSerializedSize() {
		  int size = 0;
			size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
	   		if (builtPortion_ != null) {
				size += pb::CodedOutputStream.ComputeMessageSize(3, builtPortion_);
			}

			return size;
		}
		#endregion

		#region Equality
		public override int GetHashCode() {
		    int hash = 0;
			return hash;
		}

		/// <summary>
		/// Applies the same null rules to the portion as RoomEntry applies to build state: null
		/// equals only null, otherwise the portion's own Equals decides.
		/// </summary>
		public override bool Equals(object obj) {
			BuildState rSpellScript_ = obj as BuildState;
			if (rSpellScript_ == null) return false;
			if (type_ != rSpellScript_.type_) return false;
			if (builtPortion_ == null && rSpellScript_.builtPortion_ != null) return false;
			if (builtPortion_ != null && !builtPortion_.Equals(rSpellScript_.builtPortion_)) return false;
			return true;
		}
		#endregion
		
		#region Printing
		/// <summary>
		/// The type is always printed; the portion is printed only when set.
		/// </summary>
		public override void PrintTo(global::System.Text.StringBuilder writer) {
		    PrintField("type", true, type_, writer);
		    PrintField("builtPortion", builtPortion_ != null, builtPortion_, writer);
		}
		#endregion
		}
	  #endregion
	
    }
    #endregion
  }
  #endregion
}
