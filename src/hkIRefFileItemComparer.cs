/*
 * Orders behavior file items by their names, comparing them with the current culture's rules.
 */
using System.Collections.Generic;

namespace LanroRen
{
    /// <summary>
    /// Orders items by name.
    /// </summary>
    public class hkIRefFileItemComparer : IComparer<hkIRefFileItem>
    {
        public int Compare(hkIRefFileItem x, hkIRefFileItem y)
        {
            // A null name sorts before any other name, and two null names compare equal.
            return string.Compare(x.Name, y.Name);
        }
    }
}
