namespace LanroRen
{
    /// <summary>
    /// A node of a behavior file.
    /// </summary>
    public class hkBaseNode : hkIRefFileItem
    {
        /// <summary>
        /// The file that holds the node; hkRefFile.Add sets it.
        /// </summary>
        public readonly hkNodeRef<hkRefFile> ParentFile = new hkNodeRef<hkRefFile>();

        public hkBaseNode(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public object OwnerObj
        {
            get { return this; }
        }
    }
}
