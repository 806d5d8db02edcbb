/*
 * Builds demo data into the static stores and returns the main window, whose editor is set on a
 * reference from Main.hkb to Locomotion.hkb. Main runs that window. Tests call CreateMainForm
 * directly, after clearing hkDataStore.Behaviors and CurrentCharacter, because each call appends
 * three more files and another character to them. Ctrl+Z on the form undoes one step, and the
 * label follows every SelectionChange message.
 */
using System;
using System.Windows.Forms;

namespace LanroRen.Example
{
    /// <summary>
    /// Does the host program's part: loads three behavior files and a character, shows the editor on
    /// a behavior file reference, shows what gets selected and undoes on Ctrl+Z.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.Run(CreateMainForm());
        }

        public static Form CreateMainForm()
        {
            hkRefFile main = new hkRefFile("Main.hkb");
            hkRefFile locomotion = new hkRefFile("Locomotion.hkb");
            hkRefFile combat = new hkRefFile("Combat.hkb");
            main.Add(new hkBehaviorGraph("Main Graph"));
            locomotion.Add(new hkBehaviorGraph("Locomotion Graph"));
            combat.Add(new hkBehaviorGraph("Combat Graph"));
            // This order, Main, Locomotion, Combat, is the order in which the editor's combo box
            // lists the files.
            hkDataStore.Behaviors.AddRange(new hkRefFile[] { main, locomotion, combat });

            hkCharacterProperty weapon = new hkCharacterProperty("WeaponBehavior", hkCharacterPropertyTypeEnum.REF_BEHAVIOR_FILE);
            main.Add(weapon);
            main.Add(new hkCharacterProperty("Speed", hkCharacterPropertyTypeEnum.FLOAT));
            main.Add(new hkCharacterProperty("MountBehavior", hkCharacterPropertyTypeEnum.REF_BEHAVIOR_FILE));

            hkBehaviorFileReference bfr = new hkBehaviorFileReference("Locomotion Reference");
            // No undo group is open here, so hkUndoSystem.Record drops these setup changes and
            // Ctrl+Z can never revert them.
            bfr.BehaviorFile.AddRef(locomotion);
            // Takes the weapon property's own name node, so the reference and the property share
            // one hkBaseNode.
            bfr.BehaviorCharProp.AddRef(weapon.ParentNodes);
            main.Add(bfr);

            hkCharacter hero = new hkCharacter("Hero");
            // Keyed by the property name, so the hero resolves WeaponBehavior to Combat.hkb.
            hero.BehaviorFiles[weapon.Name] = combat;
            hkDataStore.CurrentCharacter.AddRef(hero);

            Form form = new Form();
            form.Text = "Behavior File Reference Editor";
            form.Width = 960;
            // Lets the form see keys before the focused child does, so Ctrl+Z works wherever focus
            // is.
            form.KeyPreview = true;
            form.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.Control && e.KeyCode == Keys.Z)
                {
                    hkUndoSystem.Undo();
                }
            };
            Label selected = new Label();
            selected.Name = "selected";
            selected.Dock = DockStyle.Top;
            selected.Text = "Selected: nothing";
            hkMessagePump.MessageSent += delegate(object sender, string message, object data, string member, int index)
            {
                if (message == "SelectionChange")
                {
                    selected.Text = "Selected: " + hkDataStore.SelectedObject.Name;
                }
            };
            hkBehaviorFileReferenceEditor editor = new hkBehaviorFileReferenceEditor();
            editor.Dock = DockStyle.Top;
            form.Controls.Add(selected);
            form.Controls.Add(editor);
            editor.SetNode(bfr);
            return form;
        }
    }
}
