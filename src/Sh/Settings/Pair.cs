/*
 * Holds an immutable pair of integers, X and Y, serialized as protocol buffer fields 1 and 2, and
 * converts it to a UnityEngine.Vector2. Instances come from the two-argument constructor or from
 * the stream-parsing constructor that Create calls; DefaultInstance is (0, 0).
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using Sh;
using UnityEngine;

namespace Sh.Settings {

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Pair : pb::GeneratedMessageLite<Pair> {
        private Pair() { }
        static Pair() {
            // Reading the Common descriptor triggers that class's static setup before Pair is
            // used.
            object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null);
        }
      
        private static readonly Pair defaultInstance = new Pair(0, 0);

        private readonly int x_ = 0;
        private readonly int y_ = 0;
      
        public Pair(int _x, int _y) {
            x_ = _x;
            y_ = _y;
        }
      
        public Pair(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            // Tags 8 and 16 are fields 1 and 2 as varints; other tags go to ParseUnknownField, and
            // tag 0 is rejected as invalid.
            while (input.ReadTag(out tag)) {
                {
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
                            input.ReadInt32(out x_);
                            break;
                        }
                        case 16: {
                            input.ReadInt32(out y_);
                            break;
                        }
                    }
                }
            }
            input.CheckLastTagZero();
        }

        /// <summary>
        /// Each int converts implicitly to float, so Pair(3, -2) becomes (3f, -2f); values beyond
        /// 2^24 in magnitude can lose precision.
        /// </summary>
        public Vector2 ToUnityVector() {
            return new Vector2(X, Y);
        }
      
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new Pair(input, extensionRegistry);
        }

        public static Pair DefaultInstance {
            get { return defaultInstance; }
        }
      
        public override Pair DefaultInstanceForType {
            get { return DefaultInstance; }
        }
      
        #region Accessors
      
        public int X {
            get { return x_; }
        }
        public int Y {
            get { return y_; }
        }
      
        #endregion

        #region Serialization
      
        /// <summary>
        /// Both coordinates are written on every call, zero included.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt32(1, x_);
            output.WriteInt32(2, y_);
        }
      
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int serialized_size = 0;
          serialized_size += pb::CodedOutputStream.ComputeInt32Size(1, x_);
          serialized_size += pb::CodedOutputStream.ComputeInt32Size(2, y_);
          return serialized_size;
        }
      
        #endregion
      
        public override int GetHashCode() {
            return 0;
        }

        /// <summary>
        /// Value equality on both coordinates; null or an object of another type gives false.
        /// </summary>
        public override bool Equals(object obj) {
            Pair obj_ = obj as Pair;
            if (obj_ == null) {
                return false;
            }
            if(x_ != obj_.x_) {
                return false;
            }
            if(y_ != obj_.y_) {
                return false;
            }

            return true;   
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("x", true, x_, writer);
            PrintField("y", true, y_, writer);
        }
    }
    
}
