namespace LanroRen
{
    /// <summary>
    /// A character property listed by a behavior file.
    /// </summary>
    public class hkCharacterProperty : hkIRefFileItem
    {
        public readonly hkCharacterPropertyInfo TheProp = new hkCharacterPropertyInfo();

        /// <summary>
        /// Holds the node that names and stands for this property.
        /// </summary>
        public readonly hkNodeRef<hkBaseNode> ParentNodes = new hkNodeRef<hkBaseNode>();

        public hkCharacterProperty(string name, hkCharacterPropertyTypeEnum propType)
        {
            TheProp.PropType = propType;
            ParentNodes.AddRef(new hkBaseNode(name));
        }

        public string Name
        {
            get { return ParentNodes.QuickDeref(0).Name; }
        }

        public object OwnerObj
        {
            get { return this; }
        }
    }
}
