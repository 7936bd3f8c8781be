/*
 * Drives the main window, FormBatch, inside the test process. Stored settings set the option
 * controls at startup, and each change to a control is written back. Dropped files are filtered to
 * .csf and repeats are removed. Starting a batch turns off the Start button and drag-and-drop
 * until the run ends. Controls are found by name anywhere in the control tree, and settings are
 * written before the form is built so it starts from known values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VXBatch.Properties;
using Xunit;

namespace VXBatch.Tests
{
    public class FormBatchTests
    {
        /// <summary>
        /// Raises the form's own drag events, as Windows Forms does on a drop.
        /// </summary>
        class DropTarget : FormBatch
        {
            /// <summary>
            /// OnDragDrop is protected, so this subclass exposes it; the arguments carry the data
            /// with all effects allowed and none yet chosen.
            /// </summary>
            public void Drop(IDataObject data) => OnDragDrop(new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None));

            public DragDropEffects Over(IDataObject data)
            {
                DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                OnDragOver(e);
                // The effect the form set during OnDragOver shows whether it would accept the
                // data.
                return e.Effect;
            }
        }

        /// <summary>
        /// Find searches nested controls too, and Single throws unless exactly one control has the
        /// name.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void MainWindowOpensWithTheSavedOptionsAndTheTrialTitle()
        {
            // Mixed true and false values, plus a separator character, show that each control took
            // its stored value rather than a default.
            Settings.Default["FinalizeScan"] = false;
            Settings.Default["SaveSession"] = true;
            Settings.Default["SaveSTL"] = false;
            Settings.Default["ClusterFiles"] = true;
            Settings.Default["Seperator"] = '_';

            using (FormBatch form = new FormBatch())
            {
                form.Show();

                Assert.False(Find<CheckBox>(form, "checkBoxFinalizeScan").Checked);
                Assert.True(Find<CheckBox>(form, "checkBoxSaveSessionFile").Checked);
                Assert.False(Find<CheckBox>(form, "checkBoxSaveSTL").Checked);
                Assert.True(Find<CheckBox>(form, "checkBoxClusterFiles").Checked);
                // The separator is stored as a char and shown as one-character text.
                Assert.Equal("_", Find<TextBox>(form, "textBoxSepChar").Text);
                Assert.True(Find<TextBox>(form, "textBoxSepChar").Enabled);
                // The title joins the version, fixed text and the trigger date of a new TimeBomb.
                Assert.Equal("VX Batch Version: " + FormBatch.GetVersion() + " | Time Bombed License. Termination: " + new TimeBomb().TriggerDate, form.Text);
            }
        }

        [Fact]
        public void DroppedCsfFilesAreListedOnce()
        {
            using (DropTarget form = new DropTarget())
            {
                form.Show();
                // The hint label shows while the list is empty and hides once files are listed.
                Assert.True(Find<Label>(form, "labelMessage").Visible);

                // Of these four paths, the .stl file is rejected and the repeated a.csf is listed
                // once; B.CSF shows that the extension test ignores case, and the order is kept.
                form.Drop(new DataObject(DataFormats.FileDrop, new[] { "/scans/a.csf", "/scans/B.CSF", "/scans/c.stl", "/scans/a.csf" }));

                Assert.Equal(new[] { "/scans/a.csf", "/scans/B.CSF" }, Find<ListBox>(form, "listBoxFiles").Items.Cast<string>());
                Assert.False(Find<Label>(form, "labelMessage").Visible);
                // A file list dragged over the form is offered as a Link, and plain text gets
                // None.
                Assert.Equal(DragDropEffects.Link, form.Over(new DataObject(DataFormats.FileDrop, new[] { "/scans/d.csf" })));
                Assert.Equal(DragDropEffects.None, form.Over(new DataObject(DataFormats.Text, "a.csf")));
            }
        }

        [Fact]
        public void StartAndDropsWaitWhileABatchRuns()
        {
            // A dry run needs no host, but it still stops on the missing file, which is enough to
            // end the run quickly.
            VXBatchGlobal.DRY_RUN = true;
            try
            {
                using (DropTarget form = new DropTarget())
                {
                    form.Show();
                    // A missing file fails the run, which shows no message box.
                    form.Drop(new DataObject(DataFormats.FileDrop, new[] { "/scans/missing.csf" }));
                    Button start = Find<Button>(form, "buttonStart");
                    ListBox list = Find<ListBox>(form, "listBoxFiles");

                    // The run may end before PerformClick returns, so the states are recorded as START changes.
                    List<string> states = new List<string>();
                    // Each change to Start's Enabled state records it along with the AllowDrop of
                    // the form and the list.
                    start.EnabledChanged += (s, e) => states.Add(start.Enabled + " " + form.AllowDrop + " " + list.AllowDrop);

                    start.PerformClick();
                    // Waits up to 100 rounds of 50 ms, about five seconds, pumping the message
                    // loop so the form can handle the end of the run.
                    for (int i = 0; i < 100 && !start.Enabled; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    // The drops are still off when START comes back at the end of the run.
                    Assert.Equal(new[] { "False True True", "True False False" }, states);
                    Assert.True(start.Enabled);
                    Assert.True(form.AllowDrop);
                    Assert.True(list.AllowDrop);
                    // The file that failed stays in the list after the run.
                    Assert.Equal(new[] { "/scans/missing.csf" }, list.Items.Cast<string>());
                }
            }
            finally
            {
                VXBatchGlobal.DRY_RUN = false;
            }
        }

        [Fact]
        public void ChangedOptionsAreSaved()
        {
            // These start values are the opposite of what the test sets, so each control change
            // really changes the stored value.
            Settings.Default["FinalizeScan"] = true;
            Settings.Default["SaveSession"] = true;
            Settings.Default["SaveSTL"] = true;
            Settings.Default["ClusterFiles"] = false;
            Settings.Default["Seperator"] = '-';

            using (FormBatch form = new FormBatch())
            {
                // Reload reads back what was saved, so each change is checked as stored.
                Find<CheckBox>(form, "checkBoxFinalizeScan").Checked = false;
                Settings.Default.Reload();
                Assert.False(Settings.Default.FinalizeScan);
                Find<CheckBox>(form, "checkBoxSaveSessionFile").Checked = false;
                Settings.Default.Reload();
                Assert.False(Settings.Default.SaveSession);
                Find<CheckBox>(form, "checkBoxSaveSTL").Checked = false;
                Settings.Default.Reload();
                Assert.False(Settings.Default.SaveSTL);
                Find<CheckBox>(form, "checkBoxClusterFiles").Checked = true;
                Settings.Default.Reload();
                Assert.True(Settings.Default.ClusterFiles);
                Assert.True(Find<TextBox>(form, "textBoxSepChar").Enabled);
                Find<TextBox>(form, "textBoxSepChar").Text = "_";
                // An empty separator box does not overwrite the stored character, so '_' from the
                // previous line remains.
                Find<TextBox>(form, "textBoxSepChar").Text = "";
                Settings.Default.Reload();
                Assert.Equal('_', Settings.Default["Seperator"]);
            }
        }
    }
}
