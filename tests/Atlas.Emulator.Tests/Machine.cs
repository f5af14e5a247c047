using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using atlas;

namespace Atlas.Emulator.Tests
{
    /// <summary>
    /// One emulator console for all tests, made and used on a single thread (Windows Forms
    /// wants that), in a fresh working directory holding its io folders and the test sources.
    /// </summary>
    public static class Machine
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static BaseForm form;
        public static readonly string Directory_ = Path.Combine(Path.GetTempPath(), "atlas-emulator-tests-" + Guid.NewGuid().ToString("N"));

        static Machine()
        {
            Directory.CreateDirectory(Directory_);
            // The console keeps its settings in the (Mono) registry: the tests get their own.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Directory_, "registry"));
            Thread thread = new Thread(() =>
            {
                Directory.SetCurrentDirectory(Directory_);
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            EventHandler removeDirectory = (sender, e) =>
            {
                try { Directory.Delete(Directory_, true); } catch (IOException) { }
            };
            AppDomain.CurrentDomain.DomainUnload += removeDirectory;
            AppDomain.CurrentDomain.ProcessExit += removeDirectory;
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static T Run<T>(Func<BaseForm, T> f)
        {
            T result = default(T);
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        if (form == null) form = new BaseForm();
                        result = f(form);
                    }
                    catch (Exception e) { error = e; }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null) throw new Exception("On the emulator's thread: " + error.Message, error);
            return result;
        }

        /// <summary>
        /// Writes ABL source to a file in the working directory and compiles it through the
        /// console, as File/Compile does.
        /// </summary>
        public static bool Compile(BaseForm f, string name, string source)
        {
            string file = Path.Combine(Directory_, name);
            File.WriteAllText(file, source);
            return f.compile_file(file, false);
        }
    }
}
