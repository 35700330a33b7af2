/*
 * Holds an immutable RGBA color with integer channels, read from or written to a protocol buffer
 * stream as fields 1 to 4, and converts it to a UnityEngine.Color. Values come either from the
 * four-argument constructor or from the stream-parsing constructor, which the Create override
 * calls when the runtime reads a message of this type. Alpha is optional: hasA records whether it
 * was given, and only then is it written, counted in the size and compared in Equals, while A
 * still reads 255 when it is absent.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using Sh;
namespace Sh.Settings {

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class IntColor : pb::GeneratedMessageLite<IntColor> {
        private IntColor() { }
        static IntColor() {
            // Reading the Common descriptor runs that class's static initialization before
            // IntColor is used; the comparison result is discarded.
            object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null);
        }
      
        /// <summary>
        /// Opaque black: 0xFF is passed explicitly for alpha, so the default instance has HasA
        /// true.
        /// </summary>
        private static readonly IntColor defaultInstance = new IntColor(0, 0, 0, 0xFF);

        private readonly int r_ = 0;
        private readonly int g_ = 0;
        private readonly int b_ = 0;
        private readonly bool hasA = false;
        private readonly int a_ = 255;
      
        /// <summary>
        /// Passing null for _a keeps the field default of 255 with HasA false; any value, including
        /// 255, sets HasA true and makes alpha part of serialization and equality.
        /// </summary>
        public IntColor(int _r, int _g, int _b, int? _a) {
            r_ = _r;
            g_ = _g;
            b_ = _b;
            if (_a != null) {
                a_ = _a.Value;
                hasA = true;
            }
        }
      
        public IntColor(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            // Each tag is (field number << 3) | wire type, so 8, 16, 24 and 32 are fields 1 to 4
            // as varints; if a field appears twice, the later value overwrites the earlier one.
            while (input.ReadTag(out tag)) {
                {
                    switch(tag) {
                        case 0:
                            throw pb::InvalidProtocolBufferException.InvalidTag();
                        default: {
                            // An end-group tag closes a message embedded as a group, so parsing
                            // returns there instead of reading on.
                            if (pb::WireFormat.IsEndGroupTag(tag)) {
                                input.CheckLastTagZero();
                                return;
                            }
                            ParseUnknownField(input, extensionRegistry, tag);
                            break;
                        }
                        case 8: {
                            input.ReadInt32(out r_);
                            break;
                        }
                        case 16: {
                            input.ReadInt32(out g_);
                            break;
                        }
                        case 24: {
                            input.ReadInt32(out b_);
                            break;
                        }
                        case 32: {
                            // The read's result becomes hasA, so alpha counts as present only when
                            // field 4 was actually read.
                            hasA = input.ReadInt32(out a_);
                            break;
                        }
                    }
                }
            }
            input.CheckLastTagZero();
        }

        public UnityEngine.Color ToUnityColor(){
            // Uses the stored alpha unscaled, so a color built without alpha comes out opaque
            // because A stays 255.
            return ToUnityColor(1.0f);
        }

        /// <summary>
        /// Channels are scaled from 0 to 255 down to 0 to 1, and alpha is multiplied by the given
        /// factor first: A = 128 with alpha 0.5 gives 0.5 * 128 / 255, about 0.251.
        /// </summary>
        public UnityEngine.Color ToUnityColor(float alpha) {
            return new UnityEngine.Color(((float) R) / 255, ((float) G) / 255, ((float) B) / 255, alpha * ((float) A) / 255);
        }
      
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new IntColor(input, extensionRegistry);
        }

        public static IntColor DefaultInstance {
            get { return defaultInstance; }
        }
      
        public override IntColor DefaultInstanceForType {
            get { return DefaultInstance; }
        }
      
        #region Accessors
      
        public int R {
            get { return r_; }
        }
        public int G {
            get { return g_; }
        }
        public int B {
            get { return b_; }
        }
        public bool HasA {
           get { return hasA; }
        }
        public int A {
            get { return a_; }
        }
      
        #endregion

        #region Serialization
      
        public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt32(1, r_);
            output.WriteInt32(2, g_);
            output.WriteInt32(3, b_);
            // R, G and B are written even when zero, but alpha only when it is flagged present.
            if (hasA) {
               output.WriteInt32(4, a_);
            }
        }
      
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int serialized_size = 0;
          serialized_size += pb::CodedOutputStream.ComputeInt32Size(1, r_);
          serialized_size += pb::CodedOutputStream.ComputeInt32Size(2, g_);
          serialized_size += pb::CodedOutputStream.ComputeInt32Size(3, b_);
          if (hasA) {
            serialized_size += pb::CodedOutputStream.ComputeInt32Size(4, a_);
          }
          return serialized_size;
        }
      
        #endregion
      
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            IntColor obj_ = obj as IntColor;
            if (obj_ == null) {
                return false;
            }
            if(r_ != obj_.r_) {
                return false;
            }
            if(g_ != obj_.g_) {
                return false;
            }
            if(b_ != obj_.b_) {
                return false;
            }
            // Alpha presence must match on both sides, and the alpha values are compared only when
            // present.
            if (hasA != obj_.hasA || (hasA && (!a_.Equals(obj_.a_)))) {
                return false;
            }

            return true;   
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("r", true, r_, writer);
            PrintField("g", true, g_, writer);
            PrintField("b", true, b_, writer);
            // Alpha passes hasA as its print flag where the other channels pass true.
            PrintField("a", hasA, a_, writer);
        }
    }
    
}
