/*
 * Estimates remaining batch time from file sizes, assuming the rest goes at the average byte rate
 * seen so far. The constructor starts the clock and sums all sizes; after each finished file the
 * caller passes its path, which adds its size and refreshes both formatted strings read
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace VXBatch
{
    public class ProcessTimeEstimation
    {
        BindingList<String> fileList;
        long sizeOfFileList;
        long sizeOfProcessedFiles;
        DateTime startTime;

        public string elapsedTime { get; private set; }
        public string estimatedTime { get; private set; }

        public ProcessTimeEstimation(BindingList<String> fileList)
        {
            this.fileList = fileList;
            this.sizeOfProcessedFiles = 0;
            this.startTime = DateTime.UtcNow;

            foreach (var item in fileList)
            {
                // A file missing here makes FileInfo.Length throw, so the constructor fails.
                this.sizeOfFileList += (new FileInfo(item)).Length;
            }

        }

        public void calulateEstimatedTime(string file)
        {
            DateTime currentTime = DateTime.UtcNow;
            TimeSpan tp = currentTime - this.startTime;

            this.elapsedTime = String.Format("{0:D2}h:{1:D2}m:{2:D2}s",
                                      tp.Hours,
                                      tp.Minutes,
                                      tp.Seconds);

            this.sizeOfProcessedFiles += (new FileInfo(file)).Length;

            double averageSpeed = this.sizeOfProcessedFiles / tp.TotalSeconds;
            // Only empty files done so far give no speed to estimate from: the estimate stays unset.
            if (!(averageSpeed > 0))
            {
                return;
            }

            // 300 MB listed, 100 MB done in 50 s: 2 MB/s, 200 MB left, 100 s, shown as
            // 00h:01m:40s.
            TimeSpan est = TimeSpan.FromSeconds((this.sizeOfFileList - this.sizeOfProcessedFiles) / averageSpeed);

            this.estimatedTime = String.Format("{0:D2}h:{1:D2}m:{2:D2}s",
                                      est.Hours,
                                      est.Minutes,
                                      est.Seconds);
            


        }
    }
}
