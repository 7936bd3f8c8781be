/*
 * Runs a list of session files through the external API held in vxAPI, one file at a time: load,
 * then finalize, session save and STL export as switched on, and after the last file one session
 * termination. StartBachProcessing copies its settings into fields, which the step methods and
 * OutputPath read. Each step first checks the global dry-run flag and then only waits half a
 * second, so in that mode the API object is never created and never used. Progress text and
 * percentages leave through the IProgress callbacks, and ProcessTimeEstimation turns finished file
 * sizes into elapsed and remaining time.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using VXelementsRobotizationApi;

namespace VXBatch
{
    public class BatchProcess
    {
        /// <summary>
        /// Created by the constructor; stays null in dry-run mode, where every step returns before
        /// using it.
        /// </summary>
        VXElemetsAPI vxAPI;
        /// <summary>
        /// Run settings set by StartBachProcessing; SaveSession, SaveSTL and OutputPath read them,
        /// so no step may run before that call.
        /// </summary>
        bool saveInOriginalLocation;
        string alternativePath;
        bool finalizeScan;
        bool saveSession;
        bool overwriteSession;
        bool saveSTL;
        bool overwriteSTL;
        String prefix;
        String postfix;

        public BatchProcess()
        {
            // In dry-run mode no API object is made; the constructor only waits half a second.
            if (VXBatchGlobal.DRY_RUN)
            {
                System.Threading.Thread.Sleep(500);
                return;
            }

            try
            {
                vxAPI = new VXElemetsAPI();
            }
            catch (Exception e)
            {
                Log.log.Error("Failed to connect to VXElements AP. " + e.Message);
                MessageBox.Show("Failed to connect to VXElements. VX Elements must be installed and Version shall be 8 or higher", "Error VX API", MessageBoxButtons.OK);
                // Rethrown after the log entry and message box, so the form's catch ends the click
                // without a run.
                throw e;
            }
            
            
        }

        /// <summary>
        /// Runs on a worker thread and reaches the UI only through the IProgress callbacks. Each
        /// step method logs and swallows its own errors, but a failed load is rethrown, so no later
        /// step runs on the session left from the file before. The loop's catch keeps one bad file
        /// from stopping the batch.
        /// </summary>
        public void StartBachProcessing(BindingList<String> fileList, Boolean saveInOriginalLocation, String alternativePath,
            Boolean finalizeScan, Boolean saveSession, Boolean overwriteSession, Boolean saveSTL, Boolean overwriteSTL, string prefix, string postfix, 
            IProgress<int> progress, IProgress<String> progressFileCounter, IProgress<String> progressFileName, IProgress<String> progressRunningProcess,
            IProgress<String> progressElapsedTime, IProgress<String> progressEstimatedTime, IProgress<int> progressProgressBarPerFile)
        {
            this.saveInOriginalLocation = saveInOriginalLocation;
            this.alternativePath = alternativePath;
            this.finalizeScan = finalizeScan;
            this.saveSession = saveSession;
            this.overwriteSession = overwriteSession;
            this.saveSTL = saveSTL;
            this.overwriteSTL = overwriteSTL;
            this.prefix = prefix;
            this.postfix = postfix;

            // Built before the loop so its clock covers the whole batch; it reads every file's
            // size here, and a missing file throws outside the loop's catch, ending the run before
            // the first file.
            ProcessTimeEstimation processTimeEstimation = new ProcessTimeEstimation(fileList);
            int counter = 0;
            foreach (String filePath in fileList)
            {
                try
                {
                    // Counted before any step, so a failed file still advances the label and later
                    // percentages: if file 2 of 3 fails, the bar stays at 33 until file 3 reports
                    // 100.
                    counter++;

                    progressFileCounter.Report(counter.ToString() + " of " + fileList.Count.ToString());
                    progressFileName.Report(Path.GetFileName(filePath));
                    progressProgressBarPerFile.Report(0);

                    progressRunningProcess.Report("Loading File");
                    LoadSessionFile(filePath);
                    // The per-file bar moves in fixed steps of 30, 60, 90 and 100 whether or not a
                    // step is switched on.
                    progressProgressBarPerFile.Report(30);

                    progressRunningProcess.Report("Finalizing Scan");
                    if (finalizeScan)
                    {
                        FinalizeSession();
                    }
                    progressProgressBarPerFile.Report(60);

                    progressRunningProcess.Report("Saving Session");
                    if (saveSession)
                    {
                        SaveSession(filePath);
                    }
                    progressProgressBarPerFile.Report(90);

                    progressRunningProcess.Report("Saving STL");
                    if (saveSTL)
                    {
                        SaveSTL(filePath);
                    }
                    progressProgressBarPerFile.Report(100);

                    // Integer percent of files passed: file 2 of 3 gives 200 / 3 = 66, and the
                    // last file gives exactly 100.
                    progress.Report(counter * 100 / fileList.Count);

                    //Estimation
                    processTimeEstimation.calulateEstimatedTime(filePath);
                    // Only files that reached this point feed the estimate; a file whose load
                    // threw adds no processed bytes.
                    progressElapsedTime.Report("Time Elapsed: " + processTimeEstimation.elapsedTime);
                    progressEstimatedTime.Report("Time Esimated: " + processTimeEstimation.estimatedTime);

                }
                catch (Exception ex)
                {
                    Log.log.Error("Exception in foreach loop: " + ex.Message);
                }
                    
                
                
            }

            // Runs once after the loop, even when every file failed; its own catch keeps a failure
            // here away from the form.
            TerminateSession();
            
        }

        void TerminateSession()
        {
            if (VXBatchGlobal.DRY_RUN)
            {
                System.Threading.Thread.Sleep(500);
                return;
            }

            try
            {
                this.vxAPI.TerminateSession();
            }
            catch (Exception ex)
            {
                Log.log.Error("Faild to terminate Session: " + ex.Message);
            }

        }

        void FinalizeSession()
        {
            if (VXBatchGlobal.DRY_RUN)
            {
                System.Threading.Thread.Sleep(500);
                return;
            }

            try
            {
                this.vxAPI.FinalizeSession();
            }
            catch (Exception ex)
            {
                Log.log.Error("Failed to Finalize Session: " + ex.Message);
            }
            
        }

        void LoadSessionFile(string filePath)
        {
            if (VXBatchGlobal.DRY_RUN)
            {
                System.Threading.Thread.Sleep(500);
                return;
            }

            try
            {
                this.vxAPI.LoadSession(filePath);
            }
            catch (Exception ex)
            {
                Log.log.Error("Failed to Load Session: " + ex.Message);
                throw;
            }
        }

        void SaveSTL(string filePath)
        {
            if (VXBatchGlobal.DRY_RUN)
            {
                System.Threading.Thread.Sleep(500);
                return;
            }

            try
            {
                // With the original location and no prefix or postfix, C:\s\a.csf becomes C:\s\a.stl.
                this.vxAPI.ExportSTL(OutputPath(filePath, VXBatchGlobal.STL_EXTENSION.ToLower(), this.overwriteSTL));
            }
            catch (Exception ex)
            {
                Log.log.Error("Failed to Save STL: " + ex.Message);
            }
            
        }

        void SaveSession(string filePath)
        {
            if (VXBatchGlobal.DRY_RUN)
            {
                System.Threading.Thread.Sleep(500);
                return;
            }

            try
            {
                if (this.saveSession)
                {
                    // With the original location and no prefix or postfix, saves over the loaded file.
                    this.vxAPI.SaveSession(OutputPath(filePath, Path.GetExtension(filePath), this.overwriteSession));
                }
            }
            catch (Exception ex)
            {
                Log.log.Error("Failed to Save Session: " + ex.Message);
            }
        }

        /// <summary>
        /// Path of an output of the session file: in its folder or in the alternative path, named
        /// prefix + file name + postfix + extension. Throws where it exists and may not be overwritten.
        /// </summary>
        string OutputPath(string filePath, string extension, bool overwrite)
        {
            // With an alternative path D:\out, prefix p_ and postfix _v2, C:\s\a.csf and extension
            // .stl give D:\out\p_a_v2.stl; an empty alternative path leaves only the file name,
            // resolved against the current directory.
            string folder = this.saveInOriginalLocation ? Path.GetDirectoryName(filePath) : this.alternativePath;
            string outputPath = Path.Combine(folder, this.prefix + Path.GetFileNameWithoutExtension(filePath) + this.postfix + extension);
            // Checked before the API writes; the throw is caught by SaveSession or SaveSTL,
            // logged, and the file's later steps still run.
            if (!overwrite && File.Exists(outputPath))
            {
                throw new IOException("File exists and overwrite is off: " + outputPath);
            }
            return outputPath;
        }

        
    }
}
