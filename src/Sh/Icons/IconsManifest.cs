/*
 * Builds an icon-name to bundle-name lookup from a JSON object whose keys are bundle names and
 * whose values are lists of icon names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sh.Utils.Log;

namespace Sh.Icons {
  public class IconsManifest {
    private readonly Dictionary<string, string> _iconNameToBundle = new Dictionary<string, string>();

    public IconsManifest() {
    }

    /// <summary>
    /// Old entries are cleared first, so null, empty or unparsable input leaves the map empty, or
    /// only partly filled if parsing fails midway.
    /// </summary>
    public void SetData(string jsonString) {
      Clear();
      if (string.IsNullOrEmpty(jsonString)) {
        Logger.Error("IconsManifest.SetData jsonString is null or empty");
        return;
      }

      try {
        var reader = new StringReader(jsonString);
        var tempDic = Spine.Json.Deserialize(reader) as Dictionary<string, object>;

        foreach (var keyValue in tempDic) {
          var bundle = keyValue.Key;
          var icons = keyValue.Value as List<object>;
          foreach (var iconName in icons) {
            // An icon listed under several bundles ends up mapped to the last one enumerated.
            _iconNameToBundle[iconName.ToString()] = bundle;
          }
        }
      } catch (Exception ex) {
        ErrorHandler.ReportException("IconsManifest.SetData parse exception", ex);
      }
    }

    private void Clear() {
      _iconNameToBundle.Clear();
    }

    public bool Contains(string iconName) {
      return _iconNameToBundle.ContainsKey(iconName);
    }

    public string GetBundleName(string iconName) {
      if (!Contains(iconName)) {
        Logger.Error("IconsManifest.GetBundleName no bundle");
        // Unknown icons give an empty string, not null.
        return string.Empty;
      }

      return _iconNameToBundle[iconName];
    }
  }
}
