using System;
using System.Collections.Generic;

namespace LanroRen
{
    /// <summary>
    /// The loaded behavior files.
    /// </summary>
    public class hkRefFileCollection : List<hkRefFile>
    {
        /// <summary>
        /// The files of the given type, "" matching every name, at most max of them (-1: no limit).
        /// </summary>
        public List<hkIRefFileItem> EnumItems(int scope, Type type, string name, int options, int max)
        {
            return hkRefFile.EnumItems(this, type, name, max);
        }
    }
}
