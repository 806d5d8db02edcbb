using System;
using System.Windows.Forms;

namespace LanroRen
{
    /// <summary>
    /// Fills a combo box from a collection, and assigns its pick to a reference.
    /// </summary>
    public static class hkBuildComboBox
    {
        /// <summary>
        /// Lists the names of the collection's items of the type, and selects the one that the
        /// reference holds.
        /// </summary>
        public static void BuildComboBox<T>(ComboBox box, hkRefFileCollection items, object filter, Type type,
                                            hkNodeRef<T> reference, bool allowNone) where T : class, hkIRefFileItem
        {
            box.Items.Clear();
            foreach (hkIRefFileItem item in items.EnumItems(-1, type, "", 1, -1))
            {
                box.Items.Add(item.Name);
            }
            T target = reference.QuickDeref(0);
            box.SelectedIndex = target == null ? -1 : box.Items.IndexOf(target.Name);
        }

        /// <summary>
        /// Gives the reference the item that the combo's text names, as one undo step. Returns false,
        /// changing nothing, where the reference holds it already.
        /// </summary>
        public static bool SelectionChange<T>(ComboBox box, hkRefFileCollection items, object filter, Type type,
                                              hkNodeRef<T> reference, hkRefFile owner, string undoName) where T : class, hkIRefFileItem
        {
            T picked = items.EnumItems(-1, type, box.Text, 1, 1)[0] as T;
            if (reference.QuickDeref(0) == picked)
            {
                return false;
            }
            hkUndoSystem.BeginGroup(undoName);
            reference.ClearRefs();
            reference.AddRef(picked);
            hkUndoSystem.EndGroup(undoName);
            return true;
        }
    }
}
