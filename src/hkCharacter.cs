using System.Collections.Generic;

namespace LanroRen
{
    /// <summary>
    /// A character: it gives each REF_BEHAVIOR_FILE character property, by name, a behavior file.
    /// </summary>
    public class hkCharacter : hkBaseNode
    {
        public readonly Dictionary<string, hkRefFile> BehaviorFiles = new Dictionary<string, hkRefFile>();

        public hkCharacter(string name) : base(name)
        {
        }
    }
}
