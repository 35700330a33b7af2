/*
 * Holds one throne grade and food price pair as an immutable protocol buffers message. It is built
 * either from two ints or by parsing a stream, and writes both ints back as fields 1 and 2.
 * PointSettings keeps a list of these.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class FoodPrices : pb::GeneratedMessageLite<FoodPrices> {
  private static readonly FoodPrices defaultInstance;
  
  private FoodPrices() { }
  
  private readonly int throneGrade_;
  private readonly int foodPrice_;

  static FoodPrices() {
    defaultInstance = new FoodPrices(0, 0);
    // Reading Descriptor runs that class's static setup before this type is used; the comparison's
    // result is discarded.
    object.ReferenceEquals(global::Sh.Settings.Proto.SeasonEvents.Descriptor, null);
  }

  public override bool Equals(object obj) {
    FoodPrices other = obj as FoodPrices;
    if (other == null) return false;
    if (throneGrade_ != other.throneGrade_) return false;
    if (foodPrice_ != other.foodPrice_) return false;
    return true;
  }
  
  public override int GetHashCode() {
    return 0;
  }

  #region Parsing Constructor
  public FoodPrices(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    uint tag;
    // A tag packs field number and wire type as number*8+type, so 8 is field 1 and 16 is field 2,
    // both varints. A field seen twice keeps its last value, and any other nonzero tag goes to
    // ParseUnknownField.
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
          input.ReadInt32(out throneGrade_);
          break;
        }
        case 16: {
          input.ReadInt32(out foodPrice_);
          break;
        }
      }
    }
    
    input.CheckLastTagZero();
  }
  public override pb::IMessageLite Create(pb::ICodedInputStream input,
      pb::ExtensionRegistry extensionRegistry) {
    return new FoodPrices(input, extensionRegistry);
  }
  #endregion
  public FoodPrices(int _throneGrade,int _foodPrice){
    throneGrade_=_throneGrade;
    foodPrice_=_foodPrice;
  }
  public static FoodPrices DefaultInstance {
    get { return defaultInstance; }
  }
  
  public override FoodPrices DefaultInstanceForType {
    get { return DefaultInstance; }
  }
  
  
  public int ThroneGrade {
    get { return throneGrade_; }
  }
  
  public int FoodPrice {
    get { return foodPrice_; }
  }
  
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    output.WriteInt32(1, throneGrade_);
    output.WriteInt32(2, foodPrice_);
  }
  public override int SerializedSize {
    get { return CalcSerializedSize(); }
  }
  /// <summary>
  /// Each int costs one tag byte plus its varint. For example, throneGrade 3 and foodPrice 300 give
  /// 1+1 and 1+2, so 5 bytes. Both fields count even when zero, matching WriteTo.
  /// </summary>
  private int CalcSerializedSize() {
    int size = 0;
    size += pb::CodedOutputStream.ComputeInt32Size(1, throneGrade_);
    size += pb::CodedOutputStream.ComputeInt32Size(2, foodPrice_);
    return size;
  }
  #region Printing
  
  public override void PrintTo(global::System.Text.StringBuilder writer) {
    PrintField("throneGrade", true, throneGrade_, writer);
    PrintField("foodPrice", true, foodPrice_, writer);
  }
  #endregion
}
}
