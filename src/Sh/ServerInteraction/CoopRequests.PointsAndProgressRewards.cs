/*
 * Four protocol buffer messages carry co-op requests as immutable value objects. Each one is built
 * either from constructor arguments or by reading a coded input stream, and it writes itself back
 * with WriteTo. Every message pairs a CmdFieldNumber constant with a static Cmd extension handle
 * on BaseRequest. Its static constructor reads CoopRequests.Descriptor so that class is
 * initialized before the message is used. Optional integers keep a separate has flag, and that
 * flag decides what is written, sized, compared and printed, while required fields are always
 * written, even when zero.
 */
using System.Text;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopSacrificePointSetUnitRequest : pb::GeneratedMessageLite<CoopSacrificePointSetUnitRequest> {
    /// <summary>
    /// Passing 0 for the nullable unit id means the shared default instance reports HasUnitId as
    /// true, with UnitId 0.
    /// </summary>
    private static readonly CoopSacrificePointSetUnitRequest defaultInstance = new CoopSacrificePointSetUnitRequest(0, 0);
    
    /// <summary>
    /// Field number this message uses as an extension of BaseRequest.
    /// </summary>
    public const int CmdFieldNumber = 713;
    /// <summary>
    /// This class never assigns Cmd itself, so it stays null until other code sets it.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CoopSacrificePointSetUnitRequest> Cmd;
    
    private readonly int pointId_;
    
    /// <summary>
    /// Tracks whether the optional unit id was supplied or read, because unitId_ alone cannot tell
    /// an absent id from an explicit 0.
    /// </summary>
    private readonly bool hasUnitId;
    private readonly int unitId_;
    
    private CoopSacrificePointSetUnitRequest() {}
    /// <summary>
    /// A null _unitId leaves hasUnitId false and unitId_ at 0, so the field is skipped by WriteTo
    /// and by the size calculation.
    /// </summary>
    public CoopSacrificePointSetUnitRequest(int _pointId, int? _unitId) {
      pointId_ = _pointId;
      if (_unitId != null) {
        unitId_ = _unitId.Value;
        hasUnitId = true;
      }
    }
    
    /// <summary>
    /// Reads fields until the stream ends or an end-group tag appears. Each tag is (field number
    /// &lt;&lt; 3) | wire type, so 8, 16 and 24 are fields 1, 2 and 3 encoded as varints.
    /// </summary>
    public CoopSacrificePointSetUnitRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // A zero tag is never valid on the wire, so it is reported as a malformed message rather
        // than treated as field 0.
        if(tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        // An end-group tag ends this message early, which is how it stops when it is embedded as a
        // group inside another message.
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
      
        switch (tag) {
        case 8: {
          // If field 1 appears more than once, each read overwrites pointId_, so the last value
          // wins.
          input.ReadInt32(out pointId_);
          break;
        }
        case 16: {
          // The read result becomes the has flag, so the unit id counts as present only when field
          // 2 was actually read.
          hasUnitId = input.ReadInt32(out unitId_);
          break;
        }
        default: {
          // Any other tag goes to the base class instead of failing the parse. For example, field
          // 2 sent length-delimited has tag 18, not 16, and lands here.
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading CoopRequests.Descriptor forces that class's static initialization to run before this
    /// type is used; the comparison result itself is discarded.
    /// </summary>
    static CoopSacrificePointSetUnitRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopSacrificePointSetUnitRequest(input, extensionRegistry);
    }
    
    public static CoopSacrificePointSetUnitRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CoopSacrificePointSetUnitRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int PointId {
      get { return pointId_; }
    }
    
    public bool HasUnitId {
      get { return hasUnitId; }
    }
    public int UnitId {
      get { return unitId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Field 1 is always written, even when pointId_ is 0, while field 2 follows only when its
      // has flag is set.
      output.WriteInt32(1, pointId_);
      if (hasUnitId) {
        output.WriteInt32(2, unitId_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums the encoded size of each field WriteTo emits and must mirror it exactly. Example:
    /// pointId 5 costs 2 bytes (one tag byte, one varint byte) and unitId 300 costs 3 bytes (one
    /// tag byte, two varint bytes), so the total is 5. A negative int32 costs 10 varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      if (hasUnitId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, unitId_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      CoopSacrificePointSetUnitRequest other = obj as CoopSacrificePointSetUnitRequest;
      if (other == null) {
        return false;
      }
      if (pointId_ != other.pointId_) return false;
      // A message without a unit id never equals one with unit id 0, because the has flags are
      // compared first; the values are compared only when both are present.
      if (hasUnitId != other.hasUnitId || hasUnitId && !unitId_.Equals(other.unitId_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // pointId is passed as always present, while unitId passes its has flag so an absent id is
      // marked as such.
      PrintField("pointId", true, pointId_, writer);
      PrintField("unitId", hasUnitId, unitId_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChooseModifierAtPointRequest : pb::GeneratedMessageLite<ChooseModifierAtPointRequest> {
    /// <summary>
    /// All three fields are plain ints with no has flags, so the default instance holds zeros for
    /// each.
    /// </summary>
    private static readonly ChooseModifierAtPointRequest defaultInstance = new ChooseModifierAtPointRequest(0, 0, 0);
    
    public const int CmdFieldNumber = 714;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ChooseModifierAtPointRequest> Cmd;
    
    private readonly int pointId_;
    
    private readonly int selectedModifier_;
    
    private readonly int version_;
    
    private ChooseModifierAtPointRequest() {}
    /// <summary>
    /// Every field is required here, so this message cannot be built with a field left out.
    /// </summary>
    public ChooseModifierAtPointRequest(int _pointId, int _selectedModifier, int _version) {
      pointId_ = _pointId;
      selectedModifier_ = _selectedModifier;
      version_ = _version;
    }
    
    /// <summary>
    /// Same parsing loop as the other messages, with tag 24 carrying field 3, the version. A field
    /// missing from the input simply stays 0.
    /// </summary>
    public ChooseModifierAtPointRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if(tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
      
        switch (tag) {
        case 8: {
          input.ReadInt32(out pointId_);
          break;
        }
        case 16: {
          input.ReadInt32(out selectedModifier_);
          break;
        }
        case 24: {
          input.ReadInt32(out version_);
          break;
        }
        default: {
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static ChooseModifierAtPointRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChooseModifierAtPointRequest(input, extensionRegistry);
    }
    
    public static ChooseModifierAtPointRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChooseModifierAtPointRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int PointId {
      get { return pointId_; }
    }
    
    public int SelectedModifier {
      get { return selectedModifier_; }
    }
    
    public int Version {
      get { return version_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // All three fields are written unconditionally, so zeros still go on the wire at two bytes
      // each.
      output.WriteInt32(1, pointId_);
      output.WriteInt32(2, selectedModifier_);
      output.WriteInt32(3, version_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: pointId 1, selectedModifier 2 and version 3 each take one tag byte plus one varint
    /// byte, for 6 bytes in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, selectedModifier_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, version_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ChooseModifierAtPointRequest other = obj as ChooseModifierAtPointRequest;
      if (other == null) {
        return false;
      }
      if (pointId_ != other.pointId_) return false;
      // Equality needs all three fields to match, so two choices differing only in version are not
      // equal.
      if (selectedModifier_ != other.selectedModifier_) return false;
      if (version_ != other.version_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
      PrintField("selectedModifier", true, selectedModifier_, writer);
      PrintField("version", true, version_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopExchangeSoulSetUnitsRequest : pb::GeneratedMessageLite<CoopExchangeSoulSetUnitsRequest> {
    /// <summary>
    /// Both nullable ids are given as 0, so the default instance reports both as present.
    /// </summary>
    private static readonly CoopExchangeSoulSetUnitsRequest defaultInstance = new CoopExchangeSoulSetUnitsRequest(0, 0, 0);
    
    public const int CmdFieldNumber = 715;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CoopExchangeSoulSetUnitsRequest> Cmd;
    
    private readonly int pointId_;
    
    /// <summary>
    /// Each unit id has its own has flag, so either can be present without the other.
    /// </summary>
    private readonly bool hasAliveUnitId;
    private readonly int aliveUnitId_;
    
    private readonly bool hasDeadUnitId;
    private readonly int deadUnitId_;
    
    private CoopExchangeSoulSetUnitsRequest() {}
    /// <summary>
    /// Example: passing (4, 7, null) sets only hasAliveUnitId, so WriteTo then emits fields 1 and 2
    /// and skips field 3.
    /// </summary>
    public CoopExchangeSoulSetUnitsRequest(int _pointId, int? _aliveUnitId, int? _deadUnitId) {
      pointId_ = _pointId;
      if (_aliveUnitId != null) {
        aliveUnitId_ = _aliveUnitId.Value;
        hasAliveUnitId = true;
      }
      if (_deadUnitId != null) {
        deadUnitId_ = _deadUnitId.Value;
        hasDeadUnitId = true;
      }
    }
    
    public CoopExchangeSoulSetUnitsRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if(tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
      
        switch (tag) {
        case 8: {
          input.ReadInt32(out pointId_);
          break;
        }
        case 16: {
          // As in the single-unit request, presence comes from the read succeeding, so fields 2
          // and 3 are marked independently of each other.
          hasAliveUnitId = input.ReadInt32(out aliveUnitId_);
          break;
        }
        case 24: {
          hasDeadUnitId = input.ReadInt32(out deadUnitId_);
          break;
        }
        default: {
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static CoopExchangeSoulSetUnitsRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopExchangeSoulSetUnitsRequest(input, extensionRegistry);
    }
    
    public static CoopExchangeSoulSetUnitsRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CoopExchangeSoulSetUnitsRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int PointId {
      get { return pointId_; }
    }
    
    public bool HasAliveUnitId {
      get { return hasAliveUnitId; }
    }
    public int AliveUnitId {
      get { return aliveUnitId_; }
    }
    
    public bool HasDeadUnitId {
      get { return hasDeadUnitId; }
    }
    public int DeadUnitId {
      get { return deadUnitId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, pointId_);
      if (hasAliveUnitId) {
        output.WriteInt32(2, aliveUnitId_);
      }
      if (hasDeadUnitId) {
        output.WriteInt32(3, deadUnitId_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// With both ids absent, only field 1 is counted; pointId 4 alone comes to 2 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      if (hasAliveUnitId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, aliveUnitId_);
      }
      if (hasDeadUnitId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, deadUnitId_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      CoopExchangeSoulSetUnitsRequest other = obj as CoopExchangeSoulSetUnitsRequest;
      if (other == null) {
        return false;
      }
      if (pointId_ != other.pointId_) return false;
      // The same presence-then-value rule is applied to each optional id separately, so matching
      // alive ids cannot make up for differing dead-id flags.
      if (hasAliveUnitId != other.hasAliveUnitId || hasAliveUnitId && !aliveUnitId_.Equals(other.aliveUnitId_)) return false;
      if (hasDeadUnitId != other.hasDeadUnitId || hasDeadUnitId && !deadUnitId_.Equals(other.deadUnitId_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
      // Each optional id passes its own has flag, so one can print as absent while the other
      // prints as set.
      PrintField("aliveUnitId", hasAliveUnitId, aliveUnitId_, writer);
      PrintField("deadUnitId", hasDeadUnitId, deadUnitId_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TakeCoopProgressRewardsRequest : pb::GeneratedMessageLite<TakeCoopProgressRewardsRequest> {
    /// <summary>
    /// The default carries progressPercent 0, which is also what parsing input without field 1
    /// produces.
    /// </summary>
    private static readonly TakeCoopProgressRewardsRequest defaultInstance = new TakeCoopProgressRewardsRequest(0);
    
    public const int CmdFieldNumber = 716;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.TakeCoopProgressRewardsRequest> Cmd;
    
    /// <summary>
    /// The only field, with no has flag, so its value is written even when 0.
    /// </summary>
    private readonly int progressPercent_;
    
    private TakeCoopProgressRewardsRequest() {}
    public TakeCoopProgressRewardsRequest(int _progressPercent) {
      progressPercent_ = _progressPercent;
    }
    
    /// <summary>
    /// Only tag 8 is recognized; every other tag goes to ParseUnknownField.
    /// </summary>
    public TakeCoopProgressRewardsRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if(tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
      
        switch (tag) {
        case 8: {
          input.ReadInt32(out progressPercent_);
          break;
        }
        default: {
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static TakeCoopProgressRewardsRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TakeCoopProgressRewardsRequest(input, extensionRegistry);
    }
    
    public static TakeCoopProgressRewardsRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TakeCoopProgressRewardsRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int ProgressPercent {
      get { return progressPercent_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Written unconditionally; 0 encodes as one tag byte followed by a single zero byte.
      output.WriteInt32(1, progressPercent_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Example: progressPercent 100 fits in one varint byte, so the message is 2 bytes; 200 needs
      // two varint bytes, giving 3.
      size += pb::CodedOutputStream.ComputeInt32Size(1, progressPercent_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      TakeCoopProgressRewardsRequest other = obj as TakeCoopProgressRewardsRequest;
      if (other == null) {
        return false;
      }
      // Equality depends only on progressPercent, because there are no optional fields to compare.
      if (progressPercent_ != other.progressPercent_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("progressPercent", true, progressPercent_, writer);
    }
  }
}
