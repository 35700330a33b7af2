/*
 * Defines four extension fields on the LocationFeature message, each carrying its own feature
 * message, and lets callers register them with a protocol buffer extension registry. The static
 * constructor builds each extension object and stores it in the static Ext field of its feature
 * type. RegisterAllExtensions then adds those same objects to a registry. It is a static member of
 * a class with an explicit static constructor, so the constructor runs before its first call and
 * the Ext fields are already set when they are read.
 */
#pragma warning disable 1591, 0679, 1573, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  #region Messages
  
  #endregion
  
  #region Services
  #endregion
  
  #region Descriptor
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class LocationFeature {
    
    #region Static variables
    /// <summary>
    /// Only ever set, to null, by the static constructor.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
    #region Extensions
    static LocationFeature() {
      Descriptor = null;
      // Field number 101 on LocationFeature. It passes the containing message's default instance,
      // a null default value, the payload's default instance as the prototype for parsing, and a
      // null enum map, since the payload is a message.
      global::Sh.Settings.ReductionTimeFeature.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.LocationFeature, global::Sh.Settings.ReductionTimeFeature>(
          "Sh.Settings.ReductionTimeFeature.ext",
          global::Sh.Settings.LocationFeature.DefaultInstance,
          null,
          global::Sh.Settings.ReductionTimeFeature.DefaultInstance,
          null,
          101,
          pbd::FieldType.Message);
      // Built the same way as the extension above, under field number 102. Each extension needs a
      // distinct number on LocationFeature.
      global::Sh.Settings.AdditionalValueFeature.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.LocationFeature, global::Sh.Settings.AdditionalValueFeature>(
          "Sh.Settings.AdditionalValueFeature.ext",
          global::Sh.Settings.LocationFeature.DefaultInstance,
          null,
          global::Sh.Settings.AdditionalValueFeature.DefaultInstance,
          null,
          102,
          pbd::FieldType.Message);
      // Built the same way, under field number 103.
      global::Sh.Settings.BonusResourcesCoefficiensFeature.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.LocationFeature, global::Sh.Settings.BonusResourcesCoefficiensFeature>(
          "Sh.Settings.BonusResourcesCoefficiensFeature.ext",
          global::Sh.Settings.LocationFeature.DefaultInstance,
          null,
          global::Sh.Settings.BonusResourcesCoefficiensFeature.DefaultInstance,
          null,
          103,
          pbd::FieldType.Message);
      // Built the same way, under field number 104.
      global::Sh.Settings.LocationResourcesSafeFeature.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.LocationFeature, global::Sh.Settings.LocationResourcesSafeFeature>(
          "Sh.Settings.LocationResourcesSafeFeature.ext",
          global::Sh.Settings.LocationFeature.DefaultInstance,
          null,
          global::Sh.Settings.LocationResourcesSafeFeature.DefaultInstance,
          null,
          104,
          pbd::FieldType.Message);
    }
    #endregion
    #region Extension registration
    /// <summary>
    /// Adds the four objects built by the static constructor. A parser given this registry can then
    /// read fields 101 to 104 of a LocationFeature as their typed messages.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.Settings.ReductionTimeFeature.Ext);
      registry.Add(global::Sh.Settings.AdditionalValueFeature.Ext);
      registry.Add(global::Sh.Settings.BonusResourcesCoefficiensFeature.Ext);
      registry.Add(global::Sh.Settings.LocationResourcesSafeFeature.Ext);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
