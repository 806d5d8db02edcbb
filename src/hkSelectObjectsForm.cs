/*
 * Builds a dialog with a list box that fills it and a bottom bar holding OK and Cancel. The caller
 * fills TargetList, for example with AppendList, shows the dialog modally and then reads
 * NewSelectionTargets.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LanroRen
{
    /// <summary>
    /// A modal dialog that offers a list of items, with OK and Cancel.
    /// </summary>
    public class hkSelectObjectsForm : Form
    {
        public hkCharacterPropertyTypeEnum NewCharPropSubType;

        /// <summary>
        /// What the dialog offers.
        /// </summary>
        public readonly ListBox TargetList = new ListBox();

        public hkSelectObjectsForm(string title, bool optionA, bool optionB, bool optionC, hkClassEnum classType, hkRefFile file)
        {
            Text = title;
            TargetList.Dock = DockStyle.Fill;
            // Each entry shows its Name property, so items must expose one, as hkIRefFileItem
            // does.
            TargetList.DisplayMember = "Name";
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 32;
            // With right-to-left flow, Cancel, the first control added, sits at the right edge.
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(TargetList);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The picked item, or none.
        /// </summary>
        public List<hkIRefFileItem> NewSelectionTargets
        {
            // Empty when no row is selected; throws if a selected entry is not an hkIRefFileItem.
            get { return TargetList.SelectedItems.Cast<hkIRefFileItem>().ToList(); }
        }

        public static void AppendList(ListBox list, List<hkIRefFileItem> items)
        {
            // Appends after any items already listed.
            list.Items.AddRange(items.ToArray());
        }
    }
}
