/*
 * Defines two immutable protocol-buffer lite messages: one holding a pair of integers, and a quest
 * entry holding progress counters, two optional scalars and two reward lists. Each message is
 * built either from values through a public constructor or by parsing a coded stream tag by tag
 * into readonly fields. WriteTo and CalcSerializedSize use the same field numbers that parsing
 * reads. SerializedSize recomputes the byte count on every call. Create lets an existing instance,
 * such as DefaultInstance, parse a new message of the same type from a stream.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LevelWinner : pb::GeneratedMessageLite<LevelWinner> {
    /// <summary>
    /// Shared instance with both fields zero; because WriteTo has no presence checks, it still
    /// writes field 1 and field 2.
    /// </summary>
    private static readonly LevelWinner defaultInstance = new LevelWinner(0, 0);
    private readonly int gameId_;
    private readonly int winTime_;
      
    static LevelWinner() {
      // Reading the Descriptor property makes the Portal class run its static initialization
      // before this type is used. The comparison result is thrown away.
      object.ReferenceEquals(global::Sh.ServerInteraction.Portal.Descriptor, null);
    }

    private LevelWinner() {}
      
    public LevelWinner(int _gameId, int _winTime)
      {
        gameId_ = _gameId;
        winTime_ = _winTime;
      }
      
    /// <summary>
    /// Parses until ReadTag reports no more tags. Each tag packs the field number and wire type as
    /// (field &lt;&lt; 3) | type, so 8 is field 1 as a varint and 16 is field 2 as a varint.
    /// </summary>
    public LevelWinner(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag is never valid in the wire format, so it is rejected and not skipped.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // The default label's position among the cases does not change matching. End-group tags
          // stop parsing, and any other unknown tag is handed to ParseUnknownField so that field
          // is consumed.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
			// A field that repeats overwrites the earlier value, so the last occurrence wins. A
			// field that never appears leaves its int at 0.
			case 8: {
				input.ReadInt32(out gameId_);
				break;
			}
			case 16: {
				input.ReadInt32(out winTime_);
				break;
			}
        }
      }
       
      input.CheckLastTagZero();
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			  return new LevelWinner(input, extensionRegistry);
		}
			
		public static LevelWinner DefaultInstance {
			get {
				return defaultInstance;
			}
		}
		
		public override LevelWinner DefaultInstanceForType {
			get {
			  return DefaultInstance;
			}
		}
        
		public int GameId {
			get {
					return gameId_;
			}
		}
		public int WinTime {
			get {
					return winTime_;
			}
		}
		/// <summary>
		/// Both fields are written unconditionally, even when zero, so an output never omits gameId
		/// or winTime.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();
			output.WriteInt32(1, gameId_);
			output.WriteInt32(2, winTime_);
		}
		
      
    public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}
		
		/// <summary>
		/// Example: gameId 300 and winTime 5 give 1 tag byte plus 2 varint bytes, then 1 plus 1,
		/// for 5 bytes in total. A negative int32 takes a 10-byte varint.
		/// </summary>
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, gameId_);
			size += pb::CodedOutputStream.ComputeInt32Size(2, winTime_);
			return size;
		}
		
		public override int GetHashCode() {
		  return 0;
		}
		
		/// <summary>
		/// Any non-LevelWinner, including null, compares unequal. Otherwise both integer fields
		/// must match.
		/// </summary>
		public override bool Equals(object obj) {
		  LevelWinner other = obj as LevelWinner;
		  if (other == null) {
		    return false;
		  }

			if (gameId_ != other.gameId_) {
				return false;
			}
			if (winTime_ != other.winTime_) {
				return false;
			}
		  return true;
		}
		
  public override void PrintTo(global::System.Text.StringBuilder writer) {
		// The true flag marks both fields as always present, matching WriteTo.
		PrintField("gameId", true, gameId_, writer);
		PrintField("winTime", true, winTime_, writer);
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class QuestEntry : pb::GeneratedMessageLite<QuestEntry> {
    /// <summary>
    /// Passing null for both optional fields leaves them absent, so the default instance reports
    /// HasCompleted and HasReceivedOnThroneGrade as false and writes neither field 4 nor field
    /// 6.
    /// </summary>
    private static readonly QuestEntry defaultInstance = new QuestEntry(0, 0, 0, null, null, null, null);
    private readonly int id_;
    private readonly int progress_;
    private readonly int limit_;
    /// <summary>
    /// Presence is tracked apart from the value because false is a real value. An absent field and
    /// an explicit false both leave completed_ false, and only this flag tells them apart.
    /// </summary>
    private readonly bool hasCompleted;
    private readonly bool completed_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    private readonly bool hasReceivedOnThroneGrade;
    private readonly int receivedOnThroneGrade_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> additionalRewards_;
      
    static QuestEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Quest.Descriptor, null);
    }

    private QuestEntry() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      additionalRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
      
    /// <summary>
    /// A null _completed or _receivedOnThroneGrade leaves the matching Has flag false, so that
    /// field is left out of output, size and equality. Null lists become the shared empty
    /// collection.
    /// </summary>
    public QuestEntry(int _id, int _progress, int _limit, bool? _completed, scg::IList<global::Sh.Settings.Reward> _rewards, int? _receivedOnThroneGrade, scg::IList<global::Sh.Settings.Reward> _additionalRewards = null)
      {
        id_ = _id;
        progress_ = _progress;
        limit_ = _limit;
        if (_completed.HasValue) {
          completed_ = _completed.Value;
          hasCompleted = true;
        }
        // ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
        // list show through this message.
        rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
        if (_receivedOnThroneGrade.HasValue) {
          receivedOnThroneGrade_ = _receivedOnThroneGrade.Value;
          hasReceivedOnThroneGrade = true;
        }
        additionalRewards_ = _additionalRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_additionalRewards);
      }
      
    /// <summary>
    /// Tags 8, 16, 24, 32 and 48 are fields 1, 2, 3, 4 and 6 as varints. Tags 42 and 58 are fields
    /// 5 and 7 as length-delimited messages.
    /// </summary>
    public QuestEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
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
				input.ReadInt32(out progress_);
				break;
			}
			case 24: {
				input.ReadInt32(out limit_);
				break;
			}
			case 32: {
				// hasCompleted takes ReadBool's return value, so the flag records whether a value
				// was read and not the value itself.
				hasCompleted = input.ReadBool(out completed_);
				break;
			}
			case 42: {
				// The list is assigned from whatever ReadMessageArray returns for this tag. If
				// field 5 never appears, rewards_ stays null until the fallback after the loop.
				rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
				break;
			}
			case 48: {
				hasReceivedOnThroneGrade = input.ReadInt32(out receivedOnThroneGrade_);
				break;
			}
			case 58: {
				additionalRewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
				break;
			}
        }
      }
        // After the loop, a list field that was never seen is replaced by the shared empty
        // collection, which keeps the Count-based getters from hitting null.
        if (rewards_ == null) {
          rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
        }
        if (additionalRewards_ == null) {
          additionalRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
        }
      input.CheckLastTagZero();
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			  return new QuestEntry(input, extensionRegistry);
		}
			
		public static QuestEntry DefaultInstance {
			get {
				return defaultInstance;
			}
		}
		
		public override QuestEntry DefaultInstanceForType {
			get {
			  return DefaultInstance;
			}
		}
        
		public int Id {
			get {
					return id_;
			}
		}
		public int Progress {
			get {
					return progress_;
			}
		}
		public int Limit {
			get {
					return limit_;
			}
		}
      public bool HasCompleted {
        get {
          return hasCompleted;
        }
      }
		public bool Completed {
			get {
					return completed_;
			}
		}
      /// <summary>
      /// Only Count is checked, which relies on the constructors never leaving rewards_ null.
      /// </summary>
      public bool RewardsNullOrEmpty {
        get {
          return rewards_.Count == 0;
        }
      }
      public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
        get {
          return rewards_;
        }
      }
      public bool HasReceivedOnThroneGrade {
        get {
          return hasReceivedOnThroneGrade;
        }
      }
		public int ReceivedOnThroneGrade {
			get {
					return receivedOnThroneGrade_;
			}
		}
      public bool AdditionalRewardsNullOrEmpty {
        get {
          return additionalRewards_.Count == 0;
        }
      }
      public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> AdditionalRewardsList {
        get {
          return additionalRewards_;
        }
      }
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();
			output.WriteInt32(1, id_);
			output.WriteInt32(2, progress_);
			output.WriteInt32(3, limit_);
			if (hasCompleted) {
				output.WriteBool(4, completed_);
			}
			// An empty list writes nothing for field 5. The size calculation agrees, because its
			// loop over an empty list adds zero.
			if (rewards_ != null && rewards_.Count > 0) {
				output.WriteMessageArray(5, rewards_);
			}
			if (hasReceivedOnThroneGrade) {
				output.WriteInt32(6, receivedOnThroneGrade_);
			}
			if (additionalRewards_ != null && additionalRewards_.Count > 0) {
				output.WriteMessageArray(7, additionalRewards_);
			}
		}
		
      
    public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}
		
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
			size += pb::CodedOutputStream.ComputeInt32Size(2, progress_);
			size += pb::CodedOutputStream.ComputeInt32Size(3, limit_);
			// Optional fields add bytes only when present. Example: completed true adds 1 tag byte
			// plus 1 value byte.
			if (hasCompleted) {
				size += pb::CodedOutputStream.ComputeBoolSize(4, completed_);
			}
			if (rewards_ != null) {
				foreach (global::Sh.Settings.Reward element in rewards_) {
					// Each reward is counted separately with its own tag and length prefix, as a
					// repeated message field.
					size += pb::CodedOutputStream.ComputeMessageSize(5, element);
				}
			}
			if (hasReceivedOnThroneGrade) {
				size += pb::CodedOutputStream.ComputeInt32Size(6, receivedOnThroneGrade_);
			}
			if (additionalRewards_ != null) {
				foreach (global::Sh.Settings.Reward element in additionalRewards_) {
					size += pb::CodedOutputStream.ComputeMessageSize(7, element);
				}
			}
			return size;
		}
		
		public override int GetHashCode() {
		  return 0;
		}
		
		public override bool Equals(object obj) {
		  QuestEntry other = obj as QuestEntry;
		  if (other == null) {
		    return false;
		  }

			if (id_ != other.id_) {
				return false;
			}
			if (progress_ != other.progress_) {
				return false;
			}
			if (limit_ != other.limit_) {
				return false;
			}
			// If both sides lack completed, their stored values are not compared. If only one side
			// has it, the entries are unequal even when both values are false.
			if (hasCompleted != other.hasCompleted ||
			    (hasCompleted && !completed_.Equals(other.completed_)))
				return false;
		  // The same collection instance, such as the shared empty one, skips the element loop.
		  // Otherwise both lists must have the same count and equal items in the same order.
		  if (rewards_ != other.rewards_) {
		    if (rewards_.Count != other.rewards_.Count) {
		      return false;
		    }
		    for (int i = 0; i < rewards_.Count; i++) {
		      if (!rewards_[i].Equals(other.rewards_[i])) {
		        return false;
		      }
		    }
		  }
			if (hasReceivedOnThroneGrade != other.hasReceivedOnThroneGrade ||
			    (hasReceivedOnThroneGrade && !receivedOnThroneGrade_.Equals(other.receivedOnThroneGrade_)))
				return false;
		  // Same comparison as rewards: the reference is checked first, then count and
		  // order-sensitive elements.
		  if (additionalRewards_ != other.additionalRewards_) {
		    if (additionalRewards_.Count != other.additionalRewards_.Count) {
		      return false;
		    }
		    for (int i = 0; i < additionalRewards_.Count; i++) {
		      if (!additionalRewards_[i].Equals(other.additionalRewards_[i])) {
		        return false;
		      }
		    }
		  }
		  return true;
		}
		
      public override void PrintTo(global::System.Text.StringBuilder writer) {
		PrintField("id", true, id_, writer);
		PrintField("progress", true, progress_, writer);
		PrintField("limit", true, limit_, writer);
		// The Has flags decide whether the optional fields are printed, while the fixed fields
		// pass true and are always printed.
		PrintField("completed", hasCompleted, completed_, writer);
		PrintField("rewards", rewards_, writer);
		PrintField("receivedOnThroneGrade", hasReceivedOnThroneGrade, receivedOnThroneGrade_, writer);
		PrintField("additionalRewards", additionalRewards_, writer);
      }
  }
  #endregion
}
