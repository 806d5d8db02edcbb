/*
 * Drives the example window as a user would. The constructor clears the static stores, builds and
 * shows a fresh form, and records every pump message as its name plus a sender tag. Tests act
 * through the editor's named child controls. Protected raisers are invoked by reflection where
 * setting a property would not raise the user event, and a timer set up before the opening click
 * answers modal dialogs. Parallel runs are off because the data store, pump and undo stack are
 * static.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanroRen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanroRen.Tests
{
    /// <summary>
    /// Drives the editor in the example's window, on the example's data.
    /// </summary>
    public class EditorTests : IDisposable
    {
        private readonly Form m_form;
        private readonly hkBehaviorFileReferenceEditor m_editor;
        private readonly List<string> m_messages = new List<string>();

        public EditorTests()
        {
            // CreateMainForm appends to these statics, so without clearing them File would meet
            // duplicate names and the character reference would still lead to an earlier hero.
            hkDataStore.Behaviors.Clear();
            hkDataStore.CurrentCharacter.ClearRefs();
            m_form = Example.Program.CreateMainForm();
            // Showing it matters: PerformClick clicks only a button that can be selected, which a
            // hidden form's buttons cannot.
            m_form.Show();
            m_editor = m_form.Controls.OfType<hkBehaviorFileReferenceEditor>().Single();
            // Subscribed after the form is built, so messages sent during setup are not recorded
            // and each test starts from an empty list.
            hkMessagePump.MessageSent += Record;
        }

        public void Dispose()
        {
            // The pump is static, so leaving this handler on would keep recording into this
            // instance during later tests.
            hkMessagePump.MessageSent -= Record;
            m_form.Close();
            m_form.Dispose();
        }

        private void Record(object sender, string message, object data, string member, int index)
        {
            // For example, an Undo gives "DataChange null" and the editor's own change gives
            // "DataChange editor".
            m_messages.Add(message + (sender == null ? " null" : sender == m_editor ? " editor" : " other"));
        }

        private T Find<T>(string name) where T : Control
        {
            return (T)m_editor.Controls[name];
        }

        private hkRefFile File(string name)
        {
            return hkDataStore.Behaviors.Single(f => f.Name == name);
        }

        private hkBehaviorFileReference Bfr
        {
            // Read afresh each time: the first behavior file reference in Main.hkb, which is the
            // one the example built.
            get { return (hkBehaviorFileReference)File("Main.hkb").EnumItems(typeof(hkBehaviorFileReference), "", 1, -1)[0]; }
        }

        private void Pick(string fileName)
        {
            ComboBox combo = Find<ComboBox>("theComboBox");
            combo.SelectedItem = fileName;
            // Setting SelectedItem does not raise SelectionChangeCommitted, which WinForms raises
            // only for user picks, so its protected raiser is called to act as the user committing
            // the choice.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(combo, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Lets the act answer the next modal dialog, then closes it.
        /// </summary>
        private void AnswerDialog(Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread, and the dialog's own modal loop keeps
            // it ticking while the call that opened the dialog is blocked.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Any form other than the main window is taken as the dialog; until one is open,
                // the timer keeps polling every 50 ms.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != m_form);
                if (dialog != null)
                {
                    timer.Stop();
                    act(dialog);
                    // Closing ends ShowDialog; a dialog whose DialogResult act left unset returns
                    // Cancel.
                    dialog.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Picks a character property in the dialog, -1 for none; returns the names offered.
        /// </summary>
        private List<string> PickProperty(int index, DialogResult result)
        {
            List<string> offered = null;
            AnswerDialog(delegate(Form dialog)
            {
                ListBox list = ((hkSelectObjectsForm)dialog).TargetList;
                offered = list.Items.Cast<hkIRefFileItem>().Select(i => i.Name).ToList();
                // Index -1 clears the selection, so the dialog's NewSelectionTargets comes back
                // empty.
                list.SelectedIndex = index;
                dialog.DialogResult = result;
            });
            // Blocks until the timer has answered and closed the dialog, so offered is set by the
            // time this returns.
            Find<Button>("pickCharPropButton").PerformClick();
            return offered;
        }

        private void PressCtrlZ()
        {
            // Calls the protected OnKeyDown so that the form's KeyDown handler sees Control and Z
            // without real keyboard input.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(m_form, new object[] { new KeyEventArgs(Keys.Control | Keys.Z) });
        }

        private string Selected
        {
            get { return hkDataStore.SelectedObject.Name; }
        }

        [Fact]
        public void OpenShowsFilesPropertyAndButtons()
        {
            ComboBox combo = Find<ComboBox>("theComboBox");
            Assert.Equal(new[] { "Main.hkb", "Locomotion.hkb", "Combat.hkb" }, combo.Items.Cast<string>());
            Assert.Equal("Locomotion.hkb", combo.Text);
            Assert.Equal("WeaponBehavior", Find<Label>("charPropTextBox").Text);
            Assert.True(Find<Button>("editButton").Enabled);
            Assert.True(Find<Button>("pickCharPropButton").Enabled);
            Assert.True(Find<Button>("editCharPropButton").Enabled);
            Assert.True(Find<Button>("editCharPropReferencedBehaviorButton").Enabled);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PickFileAssignsItAndSendsMessages(bool hasGenerator)
        {
            Bfr.HasGenerator = hasGenerator;
            Pick("Combat.hkb");
            Assert.Same(File("Combat.hkb"), Bfr.BehaviorFile.QuickDeref(0));
            // A FrameworkDataChange with no sender is expected before the editor's DataChange only
            // when the reference has no generator.
            Assert.Equal(hasGenerator ? new[] { "DataChange editor" } : new[] { "FrameworkDataChange null", "DataChange editor" }, m_messages);
            m_messages.Clear();
            Pick("Combat.hkb");
            // Picking the file the reference already holds is expected to change nothing and send
            // nothing.
            Assert.Empty(m_messages);
            Find<Button>("editButton").PerformClick();
            Assert.Equal("Combat Graph", Selected);
        }

        [Fact]
        public void PickFileThatReachesOwnFileIsRefused()
        {
            hkBehaviorFileReference toLocomotion = new hkBehaviorFileReference("To Locomotion");
            toLocomotion.BehaviorFile.AddRef(File("Locomotion.hkb"));
            // Chains Combat to Locomotion to Main, so GetBehaviorReferenceList(Combat) gives
            // Combat, Locomotion, Main; assigning Combat from Main would then form a loop.
            File("Combat.hkb").Add(toLocomotion);
            hkBehaviorFileReference toMain = new hkBehaviorFileReference("To Main");
            toMain.BehaviorFile.AddRef(File("Main.hkb"));
            File("Locomotion.hkb").Add(toMain);
            string warning = null;
            AnswerDialog(delegate(Form dialog) { warning = dialog.Text; });
            Pick("Combat.hkb");
            Assert.Equal("Warning", warning);
            Assert.Same(File("Locomotion.hkb"), Bfr.BehaviorFile.QuickDeref(0));
            Assert.Equal("Locomotion.hkb", Find<ComboBox>("theComboBox").Text);
            Assert.Empty(m_messages);
        }

        [Fact]
        public void EditSelectsReferencedGraph()
        {
            Find<Button>("editButton").PerformClick();
            Assert.Equal("Locomotion Graph", Selected);
            Assert.Equal("Selected: Locomotion Graph", m_form.Controls["selected"].Text);
        }

        [Fact]
        public void SelectCharacterPropertyAssignsClearsOrCancels()
        {
            Label label = Find<Label>("charPropTextBox");
            // Only REF_BEHAVIOR_FILE properties are expected, in name order: Speed is left out,
            // and MountBehavior, added last, comes first.
            Assert.Equal(new[] { "MountBehavior", "WeaponBehavior" }, PickProperty(0, DialogResult.OK));
            Assert.Equal("MountBehavior", label.Text);
            Assert.Equal("MountBehavior", Bfr.BehaviorCharProp.QuickDeref(0).Name);
            PickProperty(1, DialogResult.Cancel);
            Assert.Equal("MountBehavior", Bfr.BehaviorCharProp.QuickDeref(0).Name);
            PickProperty(-1, DialogResult.OK);
            Assert.Null(Bfr.BehaviorCharProp.QuickDeref(0));
            Assert.Equal("", label.Text);
            Assert.False(Find<Button>("editCharPropButton").Enabled);
        }

        [Fact]
        public void EditCharacterPropertySelectsItsNode()
        {
            Find<Button>("editCharPropButton").PerformClick();
            Assert.Same(Bfr.BehaviorCharProp.QuickDeref(0), hkDataStore.SelectedObject);
            Assert.Equal("WeaponBehavior", Selected);
            hkDataStore.SelectSingleObject(null, Bfr);
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<Label>("charPropTextBox"), new object[] { EventArgs.Empty });
            Assert.Equal("WeaponBehavior", Selected);
        }

        [Fact]
        public void EditReferencedBehaviorSelectsCharactersGraph()
        {
            Button button = Find<Button>("editCharPropReferencedBehaviorButton");
            button.PerformClick();
            Assert.Equal("Combat Graph", Selected);
            PickProperty(0, DialogResult.OK);
            Assert.False(button.Enabled);
            // Clearing outside a group is not undoable, so after Undo restores WeaponBehavior
            // there is still no character and the button stays off.
            hkDataStore.CurrentCharacter.ClearRefs();
            hkUndoSystem.Undo();
            Assert.Equal("WeaponBehavior", Find<Label>("charPropTextBox").Text);
            Assert.False(button.Enabled);
        }

        [Fact]
        public void UndoRestoresEachStepAndEditorShowsIt()
        {
            Pick("Combat.hkb");
            PickProperty(0, DialogResult.OK);
            PickProperty(-1, DialogResult.OK);
            // Each Ctrl+Z reverts one step, last first, and the editor is expected to redraw from
            // Undo's DataChange message.
            PressCtrlZ();
            Assert.Equal("MountBehavior", Find<Label>("charPropTextBox").Text);
            PressCtrlZ();
            Assert.Equal("WeaponBehavior", Find<Label>("charPropTextBox").Text);
            PressCtrlZ();
            Assert.Same(File("Locomotion.hkb"), Bfr.BehaviorFile.QuickDeref(0));
            Assert.Equal("Locomotion.hkb", Find<ComboBox>("theComboBox").Text);
        }
    }
}
