/*
 * Holds fixed build metadata as static readonly values: build number, version string and source
 * revision.
 */
namespace Sh {
    public class BuildVersion {
        public static readonly int JenkinsBuildNumber = 192;
        public static readonly string Version = "1.11.3";
        public static readonly string Revision = "ab77681b5c03416399828df81b0bfa457cda1140";
    }
}
