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
            hkDataStore.Behaviors.Clear();
            hkDataStore.CurrentCharacter.ClearRefs();
            m_form = Example.Program.CreateMainForm();
            m_form.Show();
            m_editor = m_form.Controls.OfType<hkBehaviorFileReferenceEditor>().Single();
            hkMessagePump.MessageSent += Record;
        }

        public void Dispose()
        {
            hkMessagePump.MessageSent -= Record;
            m_form.Close();
            m_form.Dispose();
        }

        private void Record(object sender, string message, object data, string member, int index)
        {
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
            get { return (hkBehaviorFileReference)File("Main.hkb").EnumItems(typeof(hkBehaviorFileReference), "", 1, -1)[0]; }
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
    }
}
