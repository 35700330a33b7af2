/*
 * A protobuf-lite message that pairs a float range with a step size and draws random floats from
 * that range. The input-stream constructor reads field 1 as a nested FloatRange and field 2 as a
 * float, passes other fields to ParseUnknownField, and stops at end of input or an end-group tag.
 * GenerateRandom samples the range continuously when the step is effectively zero, or otherwise
 * returns Min plus a whole number of steps. WriteTo and CalcSerializedSize handle the same two
 * fields and leave out the range when it is null.
 */
using Google.ProtocolBuffers;
using System;
using System.Text;
using UnityEngine;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FloatRandom : GeneratedMessageLite<FloatRandom> {
    /// <summary>
    /// The shared default has a null range and a zero step, so serializing it writes only field 2,
    /// with the value 0.
    /// </summary>
    static readonly FloatRandom defaultInstance = new FloatRandom(null, 0f);

    readonly FloatRange valueRange_;
    readonly float randomStep_;

    FloatRandom() {}

    public FloatRandom(FloatRange _valueRange, float _randomStep) {
      valueRange_ = _valueRange;
      randomStep_ = _randomStep;
    }

    /// <summary>
    /// Each tag is the field number shifted left by three, ORed with the wire type: 10 is field 1
    /// as length-delimited, and 21 is field 2 as a 32-bit value. A tag of 0 is rejected.
    /// </summary>
    public FloatRandom(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) { 
        switch (tag) {
          case 0: {
            throw InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes a message that was encoded as a group, so parsing returns
            // before the final check.
            if (WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            valueRange_ = input.ReadMessage(global::Sh.Settings.FloatRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 21: {
            input.ReadFloat(out randomStep_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }
    
    static FloatRandom() {
      // Reading Common.Descriptor forces that class to run its static initialization before this
      // type is used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null);
    }
    
    /// 根据浮动方式计算最大最小区间内的随机值
    public float GenerateRandom()
    {
      // Steps at or below 1e-05 count as zero, which keeps a tiny step from producing a huge step
      // count.
      if (RandomStep > 1e-05f)
      {
        return GenerateDiscreteRandom();
      }
      
      return UnityEngine.Random.Range(ValueRange.Min, ValueRange.Max);
    }
    
    /// 随机生成一个具有间隔的值
    float GenerateDiscreteRandom()
    {
      // Example: with Min 0, Max 1 and step 0.25, the step count is 4. The integer Range excludes
      // its upper bound, so the result is one of 0, 0.25, 0.5 or 0.75, and Max itself is never
      // returned.
      int lStepCount = Mathf.RoundToInt((ValueRange.Max - ValueRange.Min) / RandomStep);
      int lResult = UnityEngine.Random.Range(0, lStepCount);
      return (ValueRange.Min + (RandomStep * lResult));
    }
    
    /// 获取区间的平均值
    public float GetAverage()
    {
      return (ValueRange.Min + ValueRange.Max) / 2.0f;
    }
    
    public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.FloatRandom(input, extensionRegistry);
    }
    public static FloatRandom DefaultInstance {
      get { return defaultInstance; }
    }

    public override FloatRandom DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public FloatRange ValueRange {
      get { return valueRange_; }
    }

    public float RandomStep {
      get { return randomStep_; }
    }
    
    public override void WriteTo(ICodedOutputStream output) {
      CalcSerializedSize();
      if (valueRange_ != null) {
        output.WriteMessage(1, valueRange_);
      }
      output.WriteFloat(2, randomStep_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    int CalcSerializedSize() {
      int size = 0;
      if (valueRange_ != null) {
        size += CodedOutputStream.ComputeMessageSize(1, valueRange_);
      }
      size += CodedOutputStream.ComputeFloatSize(2, randomStep_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      global::Sh.Settings.FloatRandom lDestVal = obj as global::Sh.Settings.FloatRandom; 
      if (lDestVal == null) return false;
      
      if (valueRange_ == null) {
        if (lDestVal.valueRange_ != null) return false;
      } else if (!valueRange_.Equals(lDestVal.valueRange_)) return false;

      if (randomStep_ != lDestVal.randomStep_) return false;
      
      return true;
    }
  
    public override void PrintTo(StringBuilder writer) {
      PrintField("valueRange", true, valueRange_, writer);
      PrintField("randomStep", true, randomStep_, writer);
    }
  }
}
