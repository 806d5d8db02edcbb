using System.Windows.Forms;

namespace LanroRen
{
    public static class hkNameEditHelper
    {
        /// <summary>
        /// Shows the name of the reference's index-th target, empty text where there is none.
        /// </summary>
        public static void ShowTargetNameInTextBox<T>(Control control, hkNodeRef<T> reference, int index, string what)
            where T : class, hkIRefFileItem
        {
            T target = reference.QuickDeref(index);
            control.Text = target == null ? "" : target.Name;
        }
    }
}
