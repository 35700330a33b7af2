/*
 * A protocol buffer lite message holding a wave number, a name, and optional level and rating
 * integers. Instances are built either from values, where a null level or rating means that field
 * is absent, or by parsing a coded input stream tag by tag. The presence flags set there decide
 * whether fields 3 and 4 are written, sized, compared and printed, while fields 1 and 2 are
 * written unconditionally. There are no setters, so state is fixed once constructed.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class WaveInfo : pb::GeneratedMessageLite<WaveInfo> {
	/// <summary>
	/// Passing 0 for the int? parameters makes level and rating present with value 0, not absent.
	/// </summary>
	private static readonly WaveInfo defaultInstance = new WaveInfo(0, null, 0, 0);

	private int waveNum_;
	private string name_;
	private bool hasLevel;
	private int level_;
	private bool hasRating;
	private int rating_;
	  private WaveInfo() { }
	public WaveInfo(int _waveNum, string _name, int? _level, int? _rating) {
		waveNum_ = _waveNum;
		name_ = _name;
		if (_level != null)
		{
			level_ = _level.Value;
			hasLevel = true;
		}
		if (_rating != null)
		{
			rating_ = _rating.Value;
			hasRating = true;
		}
	}

	public WaveInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag is the field number shifted left by three plus the wire type: 8, 24 and 32 are
      // varints for fields 1, 3 and 4, and 18 is length-delimited field 2.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags with other field numbers are handed to the base handler instead of failing the
            // parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            
            input.ReadInt32(out waveNum_);
            break;
          }
          case 18: {
            input.ReadString(out name_);
            break;
          }
          case 24: {
            // Presence is taken from whether the read succeeded.
            hasLevel = input.ReadInt32(out level_);
            break;
          }
          case 32: {
            hasRating = input.ReadInt32(out rating_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
	static WaveInfo() {
      // Touching the Battle descriptor forces its static initialization before this type is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }
	public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new WaveInfo(input, extensionRegistry);
    }

    public static WaveInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override WaveInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public int WaveNum {
      get { return waveNum_; }
    }
    public string Name {
      get { return name_; }
    }
    public bool HasLevel {
      get { return hasLevel; }
    }
    public int Level {
      get { return level_; }
    }
    public bool HasRating {
      get { return hasRating; }
    }
    public int Rating {
      get { return rating_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
	  output.WriteInt32(1, waveNum_);
      output.WriteString(2, name_);
      if (hasLevel) {
	    output.WriteInt32(3, level_);
	  }
      if (hasRating) {
	    output.WriteInt32(4, rating_);
	  }
    }
    public override int SerializedSize { get { return CalcSerializedSize();	

      }
    }
	private int CalcSerializedSize() {
		int size = 0;
		size += pb::CodedOutputStream.ComputeInt32Size(1, waveNum_);
		// For waveNum 5 and name "ab", the size is 2 + 4 = 6 bytes: tag plus varint, then tag,
		// length byte and two characters.
		size += pb::CodedOutputStream.ComputeStringSize(2, name_);
		if (hasLevel) {
			size += pb::CodedOutputStream.ComputeInt32Size(3, level_);
		}
		if (hasRating) {
			size += pb::CodedOutputStream.ComputeInt32Size(4, rating_);
		}
		return size;
	}

	/// <summary>
	/// A constant hash stays consistent with Equals but puts every instance in the same hash
	/// bucket.
	/// </summary>
	public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      WaveInfo other = obj as WaveInfo;
      if (other == null) {
        return false;
      }
	  if (WaveNum != other.WaveNum) { return false; }
      if (Name != other.Name) { return false; }
      // Level values are compared only when both messages carry one.
      if (hasLevel != other.hasLevel || (hasLevel && !Level.Equals(other.Level))) { return false; }
      if (hasRating != other.hasRating || (hasRating && !Rating.Equals(other.Rating))) { return false; }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("waveNum", true, waveNum_, writer);
      PrintField("name", true, name_, writer);
	  // The presence flag lets absent optional fields be left out of the output.
	  PrintField("level", hasLevel, level_, writer);
      PrintField("rating", hasRating, rating_, writer);
    }
  }
}
