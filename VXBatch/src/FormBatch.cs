/*
 * Main window of the batch tool: files dropped onto it are filtered by extension, queued in a
 * bound list and handed to BatchProcess when START is clicked. The check boxes and separator are
 * loaded from application settings at construction and written back when they change. The run goes
 * to a worker task, and seven Progress objects made on the UI thread carry its reports to the
 * status strip. While it runs, START and dropping are off; after it returns normally a message is
 * shown and the list is cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VXBatch
{
    public partial class FormBatch : Form
    {
        /// <summary>
        /// Queued paths; bound to listBoxFiles as a BindingList, so adds and clears show in the
        /// list box without further code.
        /// </summary>
        BindingList<String> batchFileList = new BindingList<String>();

        public FormBatch()
        {
            InitializeComponent();
            listBoxFiles.DataSource = batchFileList;
            // The designer turns the wait cursor on everywhere; setting it off on the form clears
            // it for its controls too.
            this.UseWaitCursor = false;

            //GUI
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            
            //Standard Settings
            this.TopMost = true;
            // Each key must exist with a Boolean value for the cast. Setting Checked fires a
            // CheckedChanged handler only when the stored value differs from the designer's
            // checked state; since TopMost was set to true first, a stored true leaves window and
            // box in step without the handler.
            checkBoxFinalizeScan.Checked = (Boolean)VXBatch.Properties.Settings.Default["FinalizeScan"];
            checkBoxSaveSessionFile.Checked = (Boolean)VXBatch.Properties.Settings.Default["SaveSession"];
            checkBoxSaveSTL.Checked = (Boolean)VXBatch.Properties.Settings.Default["SaveSTL"];
            checkBoxTopMost.Checked = (Boolean)VXBatch.Properties.Settings.Default["Topmost"];
            checkBoxClusterFiles.Checked = (Boolean)VXBatch.Properties.Settings.Default["ClusterFiles"];
            textBoxSepChar.Text = VXBatch.Properties.Settings.Default["Seperator"].ToString();
            // Set here because the cluster handler fires only when the stored value differs from
            // the unchecked designer state.
            textBoxSepChar.Enabled = checkBoxClusterFiles.Checked;
        }

        private void FormBatch_DragDrop(object sender, DragEventArgs e)
        {

            // Hidden on any drop, even one that queues nothing.
            labelMessage.Visible = false;

            // as yields null when the drop holds no file list, which the test below skips.
            var files = e.Data.GetData(DataFormats.FileDrop) as string[];

            if (files != null && files.Any())
            {

                foreach (var file in files)
                {
                    // GetExtension includes the dot, so this matches only when CSF_EXTENSION is
                    // written upper-case with its dot; other files are skipped silently. Contains
                    // compares exact strings, so one path in two letter cases is queued twice.
                    if (Path.GetExtension(file).ToUpper().Equals(VXBatchGlobal.CSF_EXTENSION))
                    {
                        //List Handling
                        if (!this.batchFileList.Contains(file))
                        {
                            this.batchFileList.Add(file);
                        }
                    }
                }
            }
        }

        private void FormBatch_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Any file drop is accepted while dragging; the extension filter runs only on
                // drop.
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private async void buttonStart_Click(object sender, EventArgs e)
        {
            if (this.batchFileList.Count == 0)
            {
                //Info Message
                MessageBox.Show(this, "Use Drag and Drop from Explorer to add Files.", "No Files to Process", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Log.log.Info("Start File List");
            foreach (string item in batchFileList)
            {
                Log.log.Info(item);
            }
            Log.log.Info("End File List");

            // No second start and no drops until the run ends: the worker enumerates this list.
            buttonStart.Enabled = false;
            this.AllowDrop = listBoxFiles.AllowDrop = false;
            try
            {
                // Built on the UI thread. If the API cannot connect, the constructor has already
                // shown an error, and the catch returns without the finished message and without
                // clearing the list. A run that throws is logged and shown in the status bar.
                BatchProcess batchProcess = new BatchProcess();

                // Progress<T> captures the UI thread's context here, so each lambda runs on the UI
                // thread and may set controls.
                Progress<int> progressProgressBar = new Progress<int>(progressBarProcess =>
                {
                    this.toolStripProgressBar.Value = progressBarProcess;
                });

                Progress<int> progressProgressBarPerFile = new Progress<int>(progressBarFile =>
                {
                    this.toolStripProgressBarPerFile.Value = progressBarFile;
                });

                Progress<String> progressFileCounter = new Progress<String>(fileCounter =>
                {
                    this.toolStripStatusLabelFileCounter.Text = fileCounter;
                });

                Progress<String> progressFileName = new Progress<String>(fileName =>
                {
                    this.toolStripStatusLabelFileName.Text = fileName;
                });

                Progress<String> progressRunningProcess = new Progress<String>(runningProcess =>
                {
                    this.toolStripStatusLabelRunningProcess.Text = runningProcess;
                });

                Progress<String> progressElapsedTime = new Progress<String>(elapsedTime =>
                {
                    this.toolStripStatusLabelElapsedTime.Text = elapsedTime;
                });

                Progress<String> progressEstimatedTime = new Progress<String>(estimatedTime =>
                {
                    this.toolStripStatusLabelEtimatedTime.Text = estimatedTime;
                });


                // Shown at once; the worker's first report replaces it.
                toolStripStatusLabelFileCounter.Text = "1 von " + batchFileList.Count.ToString();

                await Task.Run(() =>
                {
                    // Outputs go beside each source file with no prefix or postfix and overwriting
                    // on, so a saved session replaces the dropped file.
                    batchProcess.StartBachProcessing(this.batchFileList, true, "", checkBoxFinalizeScan.Checked, checkBoxSaveSessionFile.Checked, true,
                checkBoxSaveSTL.Checked, true, "", "", progressProgressBar, progressFileCounter, progressFileName,
                progressRunningProcess, progressElapsedTime, progressEstimatedTime, progressProgressBarPerFile);
                });
                
            }
            catch (Exception ex)
            {
                Log.log.Error("Processing of Files failed: " + ex.Message);
                this.toolStripStatusLabelRunningProcess.Text = "Processing of Files failed: " + ex.Message;
                // Returning keeps the list for another try; finally still runs first and
                // re-enables START and dropping.
                return;
            }
            finally
            {
                buttonStart.Enabled = true;
                this.AllowDrop = listBoxFiles.AllowDrop = true;
            }

            ///Finished
            //Info Message
            MessageBox.Show(this, "Processing of Files Finished", "Finished!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reached after any run that returned, even with failed files inside it, since
            // BatchProcess logs those itself.
            batchFileList.Clear();

            labelMessage.Visible = true;

        }

        private void buttonCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void checkBoxTopMost_CheckedChanged(object sender, EventArgs e)
        {
            this.TopMost = checkBoxTopMost.Checked;
            VXBatch.Properties.Settings.Default["Topmost"] = checkBoxTopMost.Checked;
        }

        private void FormBatch_Load(object sender, EventArgs e)
        {
            // Starts the status strip with empty labels.
            toolStripStatusLabelFileCounter.Text = "";
            toolStripStatusLabelFileName.Text = "";
            toolStripStatusLabelRunningProcess.Text = "";

            //TrialVersion time limit
            TimeBomb timeBomb = new TimeBomb();
            String headLine = this.Text + " Version: " + GetVersion();
            // When ActiveLicense returns false, the title shows the version and the trigger date.
            if (!timeBomb.ActiveLicense())
            {
                this.Text = headLine + " | Time Bombed License. Termination: " + timeBomb.TriggerDate;
            }
            
        }

        public static string GetVersion()
        {
            // Four-part assembly version, such as 1.0.0.0.
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Opens the address in the default browser through the shell.
            Process.Start("https://vendor.example");
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://vendor.example/vxbatch-manager");
        }

        private void checkBoxClusterFiles_CheckedChanged(object sender, EventArgs e)
        {
            // The separator is editable only while clustering is on.
            this.textBoxSepChar.Enabled = checkBoxClusterFiles.Checked;
            VXBatch.Properties.Settings.Default["ClusterFiles"] = checkBoxClusterFiles.Checked;
            VXBatch.Properties.Settings.Default.Save();
        }

        private void checkBoxFinalizeScan_CheckedChanged(object sender, EventArgs e)
        {
            VXBatch.Properties.Settings.Default["FinalizeScan"] = checkBoxFinalizeScan.Checked;
            VXBatch.Properties.Settings.Default.Save();
        }

        private void checkBoxSaveSessionFile_CheckedChanged(object sender, EventArgs e)
        {
            VXBatch.Properties.Settings.Default["SaveSession"] = checkBoxSaveSessionFile.Checked;
            VXBatch.Properties.Settings.Default.Save();
        }

        private void checkBoxSaveSTL_CheckedChanged(object sender, EventArgs e)
        {
            VXBatch.Properties.Settings.Default["SaveSTL"] = checkBoxSaveSTL.Checked;
            VXBatch.Properties.Settings.Default.Save();
        }

        private void textBoxSepChar_TextChanged(object sender, EventArgs e)
        {
            // The box takes one character; an emptied box leaves the last saved separator in the
            // settings.
            if (textBoxSepChar.Text.Length != 1)
            {
                return;
            }
            // Stored as a char; the constructor reads it back through ToString.
            VXBatch.Properties.Settings.Default["Seperator"] = Convert.ToChar(textBoxSepChar.Text);
            VXBatch.Properties.Settings.Default.Save();
        }

        
    }
}
