using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using VXelementsApi;
using Xunit;

namespace VXBatch.Tests
{
    public class BatchProcessTests
    {
        /// <summary>
        /// Records reports on the calling thread.
        /// </summary>
        class Recorder<T> : IProgress<T>
        {
            public List<T> Values = new List<T>();

            public void Report(T value) => Values.Add(value);
        }

        [Fact]
        public void DryRunReportsEveryStepOfEveryFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            BindingList<string> files = new BindingList<string> { Path.Combine(folder, "one.csf"), Path.Combine(folder, "two.CSF") };
            foreach (string file in files)
                File.WriteAllText(file, "scan");
            Recorder<int> total = new Recorder<int>(), perFile = new Recorder<int>();
            Recorder<string> counter = new Recorder<string>(), name = new Recorder<string>(), step = new Recorder<string>(),
                elapsed = new Recorder<string>(), estimated = new Recorder<string>();

            VXBatchGlobal.DRY_RUN = true;
            try
            {
                new BatchProcess().StartBachProcessing(files, true, "", true, true, true, true, true, "", "",
                    total, counter, name, step, elapsed, estimated, perFile);
            }
            finally
            {
                VXBatchGlobal.DRY_RUN = false;
                Directory.Delete(folder, true);
            }

            Assert.Equal(new[] { "1 of 2", "2 of 2" }, counter.Values);
            Assert.Equal(new[] { "one.csf", "two.CSF" }, name.Values);
            Assert.Equal(new[] { 0, 30, 60, 90, 100, 0, 30, 60, 90, 100 }, perFile.Values);
            string[] steps = { "Loading File", "Finalizing Scan", "Saving Session", "Saving STL" };
            Assert.Equal(steps.Concat(steps), step.Values);
            Assert.Equal(new[] { 50, 100 }, total.Values);
            Assert.Equal(2, elapsed.Values.Count);
            Assert.All(elapsed.Values, value => Assert.Matches(@"^Time Elapsed: 00h:00m:0\ds$", value));
            Assert.Equal(2, estimated.Values.Count);
            Assert.StartsWith("Time Esimated: ", estimated.Values[0]);
            Assert.Equal("Time Esimated: 00h:00m:00s", estimated.Values[1]);
        }

        [Fact]
        public void ConnectingFailsWhereVXelementsIsNotInstalled()
        {
            Assert.Throws<VXelementsException>(() => new VXElemetsAPI());
        }

        [Fact]
        public void EstimationRefusesAMissingFile()
        {
            string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csf");

            Assert.Throws<FileNotFoundException>(() => new ProcessTimeEstimation(new BindingList<string> { missing }));
        }
    }
}
