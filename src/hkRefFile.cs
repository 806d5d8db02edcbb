using System;
using System.Collections.Generic;

namespace LanroRen
{
    /// <summary>
    /// A behavior file, holding its nodes and items.
    /// </summary>
    public class hkRefFile : hkIRefFileItem
    {
        private readonly List<hkIRefFileItem> m_items = new List<hkIRefFileItem>();

        public hkRefFile(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public object OwnerObj
        {
            get { return this; }
        }

        /// <summary>
        /// Lists the item in this file; a node gets this file as its ParentFile.
        /// </summary>
        public void Add(hkIRefFileItem item)
        {
            m_items.Add(item);
            hkBaseNode node = item as hkBaseNode;
            if (node != null)
            {
                node.ParentFile.AddRef(this);
            }
        }

        /// <summary>
        /// The items of this file of the given type, "" matching every name, at most max of them
        /// (-1: no limit).
        /// </summary>
        public List<hkIRefFileItem> EnumItems(Type type, string name, int options, int max)
        {
            return EnumItems(m_items, type, name, max);
        }

        internal static List<hkIRefFileItem> EnumItems(IEnumerable<hkIRefFileItem> items, Type type, string name, int max)
        {
            List<hkIRefFileItem> found = new List<hkIRefFileItem>();
            foreach (hkIRefFileItem item in items)
            {
                if (found.Count != max && type.IsInstanceOfType(item) && (name == "" || item.Name == name))
                {
                    found.Add(item);
                }
            }
            return found;
        }
    }
}
