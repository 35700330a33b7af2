/*
 * Character model filled by FakeSocialNetworkState from settings and wallposts. Its setters are
 * internal, and instances are updated in place so that views can keep references to them.
 */
using System.Collections.Generic;

namespace Sh.UnityUI
{
    public class SocialCharacter
    {
        public int Id { get; internal set; }
        public bool Available { get; internal set; }
        public string Name { get; internal set; }
        public string CurrentPhoto { get; internal set; }
        public string SmallPhoto { get; internal set; }
        public string PersonalInfo { get; internal set; }
        public string CurrentStatus { get; internal set; }
        public List<Wallpost> Wallposts { get; internal set; }
        public string ShortName { get; internal set; }
    }
}
