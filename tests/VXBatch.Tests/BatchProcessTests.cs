/*
 * Runs BatchProcess.StartBachProcessing in two modes. A dry run only reports progress. The other
 * run uses a fake host placed in ApiManager's private connection field, which records every remote
 * call. Progress goes to IProgress recorders that keep each value in order. The fake host decides
 * which file fails to load, so the tests can check the exact sequence and arguments of host calls.
 * That sequence includes output names built from folder, prefix and postfix, and whether an
 * existing output is overwritten. Two more tests check refusals: the API wrapper without an
 * installed host, and time estimation given a missing file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using VXelementsApi;
using VXelementsRobotizationApi;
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

            /// <summary>
            /// Unlike Progress&lt;T&gt;, which posts reports to a synchronization context, this
            /// adds each value at once, so values can be asserted as soon as the run returns.
            /// </summary>
            public void Report(T value) => Values.Add(value);
        }

        [Fact]
        public void DryRunReportsEveryStepOfEveryFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The second file's upper-case extension is processed like the first, and names are
            // reported exactly as given.
            BindingList<string> files = new BindingList<string> { Path.Combine(folder, "one.csf"), Path.Combine(folder, "two.CSF") };
            foreach (string file in files)
                File.WriteAllText(file, "scan");
            Recorder<int> total = new Recorder<int>(), perFile = new Recorder<int>();
            Recorder<string> counter = new Recorder<string>(), name = new Recorder<string>(), step = new Recorder<string>(),
                elapsed = new Recorder<string>(), estimated = new Recorder<string>();

            // DRY_RUN is static and shared by all tests, so the finally block resets it even when
            // the run throws.
            VXBatchGlobal.DRY_RUN = true;
            try
            {
                // Arguments in order are: files, save in original location, alternative path, five
                // option flags, prefix and postfix, then the seven progress sinks total, counter,
                // name, step, elapsed, estimated and per file.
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
            // Each file moves through 0, 30, 60, 90 and 100 across its four steps; the overall
            // total reaches 50 after one of two files and 100 after both.
            Assert.Equal(new[] { 0, 30, 60, 90, 100, 0, 30, 60, 90, 100 }, perFile.Values);
            string[] steps = { "Loading File", "Finalizing Scan", "Saving Session", "Saving STL" };
            Assert.Equal(steps.Concat(steps), step.Values);
            Assert.Equal(new[] { 50, 100 }, total.Values);
            Assert.Equal(2, elapsed.Values.Count);
            // Elapsed time is reported once per file and stays under ten seconds in a dry run.
            Assert.All(elapsed.Values, value => Assert.Matches(@"^Time Elapsed: 00h:00m:0\ds$", value));
            Assert.Equal(2, estimated.Values.Count);
            Assert.StartsWith("Time Esimated: ", estimated.Values[0]);
            // After the last file the estimate is zero.
            Assert.Equal("Time Esimated: 00h:00m:00s", estimated.Values[1]);
        }

        /// <summary>
        /// Stands where the host's remote object stands in ApiManager: records each call, answers
        /// with the return type's default (a scan interface for VXscanRobotization) and fails
        /// the load of a file named bad.csf.
        /// </summary>
        class Host : RealProxy
        {
            readonly List<string> calls;

            Host(Type type, List<string> calls) : base(type) => this.calls = calls;

            /// <summary>
            /// The transparent proxy is cast to the robotization IVXelements interface, so every
            /// member call on it reaches Invoke.
            /// </summary>
            public static VXelementsRobotizationApi.IVXelements Connect(List<string> calls) => (VXelementsRobotizationApi.IVXelements)new Host(typeof(VXelementsRobotizationApi.IVXelements), calls).GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                // A method that returns an interface, such as a getter for the scan module, gets a
                // new proxy sharing the same call list and is not recorded, so the list shows only
                // calls that act.
                if (type.IsInterface)
                    return new ReturnMessage(new Host(type, calls).GetTransparentProxy(), null, 0, null, call);
                // Each call is recorded as its name and in-arguments joined by spaces. A string
                // path is cut to its parent folder and file name, so a path ending in abc/one.csf
                // is recorded as abc/one.csf.
                calls.Add(string.Join(" ", new[] { call.MethodName }.Concat(call.InArgs.Select(a => a is string path ? Path.GetFileName(Path.GetDirectoryName(path)) + "/" + Path.GetFileName(path) : a))));
                // The failing load is recorded first; the exception placed in the ReturnMessage is
                // then thrown to the caller.
                if (call.MethodName == "LoadSession" && ((string)call.InArgs[0]).EndsWith("bad.csf"))
                    return new ReturnMessage(new InvalidOperationException("cannot load"), call);
                // Methods returning bool answer true, which lets IsFinalizeScanAvailable allow
                // finalization; every other call returns null.
                return new ReturnMessage(type == typeof(bool) ? (object)true : null, null, 0, null, call);
            }
        }

        static List<string> RunWithHost(BindingList<string> files, bool saveInOriginalLocation, string alternativePath, bool overwrite, string prefix, string postfix)
        {
            List<string> calls = new List<string>();
            // The fake host is put into the private static field mpVXelements through reflection
            // and reset to null afterwards, so later tests see no connection.
            FieldInfo connection = typeof(ApiManager).GetField("mpVXelements", BindingFlags.NonPublic | BindingFlags.Static);
            Recorder<int> numbers = new Recorder<int>();
            Recorder<string> texts = new Recorder<string>();
            connection.SetValue(null, Host.Connect(calls));
            try
            {
                // overwrite is passed in both positions that the second scenario turns off
                // together; all progress goes to two recorders that are never checked.
                new BatchProcess().StartBachProcessing(files, saveInOriginalLocation, alternativePath, true, true, overwrite, true, overwrite, prefix, postfix,
                    numbers, texts, texts, texts, texts, texts, numbers);
            }
            finally
            {
                connection.SetValue(null, null);
            }
            return calls;
        }

        [Fact]
        public void EachFileIsLoadedFinalizedSavedAndExported()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "out"));
            BindingList<string> files = new BindingList<string> { Path.Combine(folder, "one.csf"), Path.Combine(folder, "bad.csf"), Path.Combine(folder, "two.csf") };
            foreach (string file in files)
                File.WriteAllText(file, "scan");
            // A pre-existing STL output for two under the prefixed and postfixed name; the second
            // scenario shows it kept, because SaveTriangleModel for two is never called.
            File.WriteAllText(Path.Combine(folder, "out", "p_two_s.stl"), "kept");
            // Recorded paths start with this folder name, because the host keeps only the parent
            // folder of each path.
            string here = Path.GetFileName(folder) + "/";
            try
            {
                // A failed load leaves the previous session in the host: nothing of it is saved
                // under the failed file's name.
                Assert.Equal(new[] {
                        "set_SilentMessages True",
                        "LoadSession " + here + "one.csf", "IsFinalizeScanAvailable", "FinalizeScan", "SaveSession " + here + "one.csf", "SaveTriangleModel " + here + "one.stl STL_Ascii",
                        "LoadSession " + here + "bad.csf",
                        "LoadSession " + here + "two.csf", "IsFinalizeScanAvailable", "FinalizeScan", "SaveSession " + here + "two.csf", "SaveTriangleModel " + here + "two.stl STL_Ascii",
                        "Exit" },
                    RunWithHost(files, true, "", true, "", ""));

                // Another folder, a prefix and a postfix name the outputs; without overwrite an
                // existing output is kept.
                Assert.Equal(new[] {
                        "set_SilentMessages True",
                        "LoadSession " + here + "one.csf", "IsFinalizeScanAvailable", "FinalizeScan", "SaveSession out/p_one_s.csf", "SaveTriangleModel out/p_one_s.stl STL_Ascii",
                        "LoadSession " + here + "bad.csf",
                        "LoadSession " + here + "two.csf", "IsFinalizeScanAvailable", "FinalizeScan", "SaveSession out/p_two_s.csf",
                        "Exit" },
                    RunWithHost(files, false, Path.Combine(folder, "out"), false, "p_", "_s"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ConnectingFailsWhereVXelementsIsNotInstalled()
        {
            // Constructing VXElemetsAPI connects at once, so with no host installed the
            // constructor itself throws.
            Assert.Throws<VXelementsException>(() => new VXElemetsAPI());
        }

        [Fact]
        public void EstimationRefusesAMissingFile()
        {
            string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csf");

            // ProcessTimeEstimation inspects the listed files when it is constructed, so a path
            // that does not exist fails there.
            Assert.Throws<FileNotFoundException>(() => new ProcessTimeEstimation(new BindingList<string> { missing }));
        }
    }
}
