/*
 * Fixed set of three graphics quality levels, each pairing a short name with a quality settings
 * level name, looked up by short name through FromString.
 */
using System.Collections.Generic;
using Sh.Utils.Log;

namespace Sh
{
    public class GraphicsQuality
    {
        /// <summary>
        /// Declared before the three instances so it exists when their constructors register into
        /// it, because static initializers run in text order.
        /// </summary>
        private static readonly Dictionary<string, GraphicsQuality> NameToValue = new Dictionary<string, GraphicsQuality>();

        public static readonly GraphicsQuality Low = new GraphicsQuality("low", "Simple");
        public static readonly GraphicsQuality Mid = new GraphicsQuality("mid", "Normal");
        public static readonly GraphicsQuality High = new GraphicsQuality("high", "High");

        private readonly string _name;
        private readonly string _qualitySettingsLevel;

        private GraphicsQuality(string name, string qualitySettingsLevel)
        {
            _name = name;
            _qualitySettingsLevel = qualitySettingsLevel;

            // Registration happens in the private constructor, so the map holds only the three
            // instances above.
            NameToValue[name] = this;
        }

        public string Name
        {
            get { return _name; }
        }

        public string QualitySettingsLevel
        {
            get { return _qualitySettingsLevel; }
        }

        public static GraphicsQuality FromString(string loadString)
        {
            // Matching is case-sensitive, so 'Low' is not found; unknown names are logged and
            // return null, which callers must handle.
            if (!NameToValue.ContainsKey(loadString))
            {
                Logger.Error("GraphicsQuality.FromString no key " + loadString);
                return null;
            }

            return NameToValue[loadString];
        }
    }
}
