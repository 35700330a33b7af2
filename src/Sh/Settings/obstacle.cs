/*
 * Holds one obstacle's settings as an immutable protocol-buffer-lite message, built either from
 * explicit values or by parsing a coded input stream tag by tag. Its fields are an id, name,
 * remove time, an optional nested Resources price, an optional cell size and a prefab name.
 * WriteTo, CalcSerializedSize and PrintTo apply the same presence rules: the price only when
 * non-null and the cell size only when HasCellSize is set. Equals compares all six fields under
 * those same presence rules.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class Obstacle : pb::GeneratedMessageLite<Obstacle> {
    private static readonly Obstacle defaultInstance;

    private Obstacle() {
    }

    /// <summary>
    /// A null _cellSize leaves HasCellSize false and CellSize at its field initializer value of 1.
    /// </summary>
    public Obstacle(int _id, string _name, int _removeTime, Resources _removePrice, string _prefabName, int? _cellSize) {
      _id_ = _id;
      _name_ = _name;
      _removeTime_ = _removeTime;
      this._removePrice = _removePrice;
      if (_cellSize.HasValue) {
        _cellSize_ = _cellSize.Value;
        _hasCellSize = true;
      }
      _prefabName_ = _prefabName;
    }

    public Obstacle(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag is the field number shifted left three bits plus the wire type, so 8 is field 1
      // varint and 42 is field 5 length-delimited. A field that repeats overwrites the earlier
      // value, and a field that is absent keeps its default.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag is never valid in the wire format, so it throws instead of being skipped.
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            // An end-group tag closes an enclosing group, so parsing stops here and leaves the
            // rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 8:
            input.ReadInt32(out _id_);
            break;
          case 18:
            input.ReadString(out _name_);
            break;
          case 32:
            input.ReadInt32(out _removeTime_);
            break;
          case 42:
            _removePrice = input.ReadMessage<Resources>(Resources.DefaultInstance, extensionRegistry);
            break;
          case 56:
            // HasCellSize takes the result of the read, so it is true only when field 7 was
            // actually read.
            _hasCellSize = input.ReadInt32(out _cellSize_);
            break;
          case 66:
            input.ReadString(out _prefabName_);
            break;
        }
      }
      input.CheckLastTagZero();
    }

    static Obstacle() {
      // The default instance passes a cell size of 1, so unlike a parsed message without field 7,
      // it reports HasCellSize as true.
      defaultInstance = new Obstacle(0, null, 0, null, null, 1);
      // The comparison result is discarded; the expression is evaluated only for the side effect
      // of reading Descriptor.
      object.ReferenceEquals(global::Sh.Settings.Proto.Obstacle.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Obstacle(input, extensionRegistry);
    }

    public static Obstacle DefaultInstance {
      get { return defaultInstance;}
    }

    public override Obstacle DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    private readonly int _id_;
    public int Id {
      get { return _id_; }
    }
    
    private readonly string _name_;
    public string Name {
      get { return _name_; }
    }
    
    private readonly int _removeTime_;
    public int RemoveTime {
      get { return _removeTime_; }
    }
    
    private readonly Resources _removePrice;
    public Resources RemovePrice {
      get { return _removePrice; }
    }
    
    private readonly bool _hasCellSize;
    /// <summary>
    /// The initializer runs before any constructor body, so CellSize reads 1 whenever field 7 was
    /// not supplied.
    /// </summary>
    private readonly int _cellSize_ = 1;
    public bool HasCellSize {
      get { return _hasCellSize; }
    }
    public int CellSize {
      get { return _cellSize_; }
    }
    
    private readonly string _prefabName_;
    public string PrefabName {
      get { return _prefabName_; }
    }
    
    /// <summary>
    /// Fields are written in ascending field-number order. Id, name, remove time and prefab name
    /// are written every time.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, _id_);
      output.WriteString(2, _name_);
      output.WriteInt32(4, _removeTime_);
      if (_removePrice != null) {
        output.WriteMessage(5, _removePrice);
      }
      if (HasCellSize) {
        output.WriteInt32(7, _cellSize_);
      }
      output.WriteString(8, _prefabName_);
    }
    
    /// <summary>
    /// Recomputed on each access rather than cached. Its conditions must match WriteTo's so the
    /// reported size equals the bytes written.
    /// </summary>
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, _id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, _name_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, _removeTime_);
      if (_removePrice != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, _removePrice);
      }
      if (HasCellSize) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, _cellSize_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(8, _prefabName_);
      return size;
    }

    public override int GetHashCode() {
      // A constant hash keeps equal instances hashing alike, since Equals compares field values.
      return 0;
    }
    
    public override bool Equals(object obj) {
      Obstacle other = obj as Obstacle;
      if (other == null) return false;
      if (_id_ != other._id_) return false;
      if (_name_ != other._name_) return false;
      if (_removeTime_ != other._removeTime_) return false;
      // A null price on this side matches only a null price on the other side. Otherwise the
      // comparison is left to Resources.Equals.
      if ((_removePrice == null && other._removePrice != null) || (_removePrice != null && !_removePrice.Equals(other._removePrice))) return false;
      // Cell sizes are compared only when both sides have one, so two instances without field 7
      // are equal here whatever their CellSize.
      if (HasCellSize != other.HasCellSize || (HasCellSize && !_cellSize_.Equals(other._cellSize_))) return false;
      if (_prefabName_ != other._prefabName_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, _id_, writer);
      PrintField("name", true, _name_, writer);
      PrintField("removeTime", true, _removeTime_, writer);
      PrintField("removePrice", true, _removePrice, writer);
      // The cell size is printed only when present; the other fields are always passed as present.
      PrintField("cellSize", HasCellSize, _cellSize_, writer);
      PrintField("prefabName", true, _prefabName_, writer);
    }
  }
}
