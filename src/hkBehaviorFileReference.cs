using System.Collections.Generic;

namespace LanroRen
{
    /// <summary>
    /// A node that references another behavior file, and the character property that can give it
    /// one.
    /// </summary>
    public class hkBehaviorFileReference : hkBaseNode
    {
        public readonly hkNodeRef<hkRefFile> BehaviorFile = new hkNodeRef<hkRefFile>();

        /// <summary>
        /// The node that stands for the character property.
        /// </summary>
        public readonly hkNodeRef<hkBaseNode> BehaviorCharProp = new hkNodeRef<hkBaseNode>();

        public bool HasGenerator;

        public hkBehaviorFileReference(string name) : base(name)
        {
        }

        /// <summary>
        /// The behavior graph of the referenced file, or null.
        /// </summary>
        public hkBaseNode GetTargetNode()
        {
            hkRefFile file = BehaviorFile.QuickDeref(0);
            if (file == null)
            {
                return null;
            }
            List<hkIRefFileItem> graphs = file.EnumItems(typeof(hkBehaviorGraph), "", 1, 1);
            return graphs.Count > 0 ? graphs[0] as hkBaseNode : null;
        }
    }
}
