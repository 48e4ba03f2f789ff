using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORBENIA.Tests
{
    /// <summary>
    /// Runs each test in a fresh mono process whose exe lies in a folder of its own, beside links to the program's
    /// files: Application.StartupPath (the folder of the process's exe under Mono) is then that folder, so the
    /// database, tmp.bmp and the files beside the exe are the test's own, and the program's Kill() ends only it.
    /// </summary>
    public static class Child
    {
        const string TestVar = "TORBENIA_TEST";
        const string Passed = "@@ child passed";

        /// <summary>The test's folder (the child's StartupPath and working directory).</summary>
        public static string Dir { get { return Environment.CurrentDirectory; } }

        public static void Run(Action body, string[] env = null, [CallerMemberName] string test = null)
        {
            var type = new StackFrame(1).GetMethod().DeclaringType;
            if (Environment.GetEnvironmentVariable(TestVar) == type.FullName + "." + test)
            {
                RunHere(body);
                return;
            }
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "torbenia-" + test + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            foreach (var f in Directory.GetFileSystemEntries(bin).Where(f => !Path.GetFileName(f).StartsWith("RC.sdf")))
            {
                string to = Path.Combine(dir, Path.GetFileName(f));
                if (f.EndsWith(".config")) File.Copy(f, to);
                else Process.Start("ln", "-s \"" + f + "\" \"" + to + "\"").WaitForExit();
            }
            File.Copy(Path.Combine(bin, "TORBENIA.Tests.exe.config"), Path.Combine(dir, "TORBENIA.exe.config"), true);
            var psi = new ProcessStartInfo("mono", "--debug \"" + Path.Combine(dir, "TORBENIA.Tests.exe") + "\" " + type.FullName + " " + test)
            {
                WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            psi.EnvironmentVariables[TestVar] = type.FullName + "." + test;
            psi.EnvironmentVariables.Remove("RC_SIM_LOGGER");
            // Mono's file dialogs keep their last folder in ~/.mono; a test's folder is gone once it passed.
            psi.EnvironmentVariables["HOME"] = dir;
            foreach (var kv in env ?? new string[0])
                psi.EnvironmentVariables[kv.Substring(0, kv.IndexOf('='))] = kv.Substring(kv.IndexOf('=') + 1);
            var p = Process.Start(psi);
            var err = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd();
            if (!p.WaitForExit(240000)) { p.Kill(); output += "\n(timed out)"; }
            p.WaitForExit();
            // The verdict is the child's last word, not its exit code: Mono's finalizers may fail at exit.
            Assert.True(output.Contains(Passed), "child failed (" + p.ExitCode + ") in " + dir + ":\n" + output + err.Result);
            try { Directory.Delete(dir, true); } catch { }
        }

        /// <summary>The child's entry: runs one test method, which calls Run again and lands in RunHere.</summary>
        public static int Main(string[] args)
        {
            var type = typeof(Child).Assembly.GetType(args[0]);
            try
            {
                type.GetMethod(args[1]).Invoke(Activator.CreateInstance(type), null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
                Console.Out.Flush();
                Environment.Exit(1);
            }
            return 0;
        }

        static void RunHere(Action body)
        {
            var ready = new ManualResetEvent(false);
            var ui = new Thread(() =>
            {
                // As Program.Main does: under Mono a web-service call made on the UI thread otherwise hangs now and then.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                Ui.Marshal = new Control();
                Ui.Marshal.CreateControl();
                ready.Set();
                Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();
            new Thread(Ui.Watch) { IsBackground = true }.Start();
            try
            {
                body();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                Console.WriteLine("messages: " + string.Join(" | ", Ui.Messages));
                Console.Out.Flush();
                Environment.Exit(1);
            }
            Console.WriteLine(Passed);
            Console.Out.Flush();
            // The verdict is out: end at once, as Mono's finalizers can take long or fail at exit.
            Process.GetCurrentProcess().Kill();
        }
    }

    /// <summary>Drives the program's forms from the test thread; the forms live on their own UI thread.</summary>
    public static class Ui
    {
        internal static Control Marshal;

        /// <summary>Texts of every message box shown, in order.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>How the next message boxes are answered.</summary>
        public static DialogResult Answer = DialogResult.OK;

        /// <summary>Called with each open file dialog: returns the file name to answer with.</summary>
        public static Func<string> FileName;

        public static void Do(Action a) { Marshal.Invoke(a); }

        public static T Get<T>(Func<T> f) { return (T)Marshal.Invoke(f); }

        /// <summary>Starts an action that may open a modal window, without waiting for it.</summary>
        public static void Post(Action a) { Marshal.BeginInvoke(a); }

        public static void WaitFor(Func<bool> cond, string what, int ms = 30000)
        {
            var sw = Stopwatch.StartNew();
            while (!Get(cond))
            {
                if (sw.ElapsedMilliseconds > ms)
                    throw new TimeoutException("waiting for " + what + "; messages: " + string.Join(" | ", Messages));
                Thread.Sleep(50);
            }
        }

        /// <summary>Waits until a message box with this text has been shown and answered.</summary>
        public static void WaitMessage(string text, int ms = 30000)
        {
            WaitFor(() => { lock (Messages) return Messages.Any(m => m.Contains(text)); }, "message '" + text + "'", ms);
        }

        public static T Form<T>(int ms = 30000) where T : Form
        {
            T f = null;
            WaitFor(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible)) != null, typeof(T).Name, ms);
            return f;
        }

        /// <summary>Clicks a control as the user does: through its Click event, on the UI thread, without waiting.</summary>
        public static void Click(Control c)
        {
            Post(() => Raise(c, "OnClick", EventArgs.Empty));
        }

        public static void Raise(Control c, string on, EventArgs e)
        {
            c.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>A private field of the program's object (controls and state).</summary>
        public static T F<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var fi = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Answers the message boxes and file dialogs of every thread.</summary>
        internal static void Watch()
        {
            var answered = new HashSet<Form>();
            while (true)
            {
                Thread.Sleep(100);
                try
                {
                    foreach (Form f in Get(() => Application.OpenForms.Cast<Form>().ToArray()))
                    {
                        string type = f.GetType().Name;
                        if (type == "MessageBoxForm" && f.Visible && answered.Add(f))
                        {
                            string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                            lock (Messages) Messages.Add(text);
                            Console.WriteLine("message: " + text);
                            var answer = Answer;
                            f.Invoke((Action)(() => f.DialogResult = answer));
                        }
                        else if (type == "DialogForm" && f.Visible && answered.Add(f))
                        {
                            var dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                            string name = FileName == null ? null : FileName();
                            Console.WriteLine("file dialog: " + name);
                            // Not waited for: the click may open the overwrite prompt, answered on the next turn.
                            f.BeginInvoke((Action)(() =>
                            {
                                if (name == null) { f.DialogResult = DialogResult.Cancel; return; }
                                F<ComboBox>(dialog, "fileNameComboBox").Text = name;
                                F<Button>(dialog, "openSaveButton").PerformClick();
                            }));
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("watch: " + e.Message);
                }
                // Closed boxes are let go, as the program lets them go.
                answered.RemoveWhere(f => !f.Visible);
            }
        }
    }
}

namespace TORBENIA.Tests
{
    /// <summary>The program as the user starts it, and the simulated logger's readings file.</summary>
    public static class App
    {
        /// <summary>Attaches the simulated logger with these readings ("yyyy-MM-dd HH:mm:ss;t[;flags]").</summary>
        public static string Logger(params string[] lines)
        {
            string file = Path.Combine(Child.Dir, "readings.txt");
            File.WriteAllLines(file, lines);
            Environment.SetEnvironmentVariable("RC_SIM_LOGGER", file);
            return file;
        }

        /// <summary>n readings every 5 minutes from 2026-12-01 08:00, with value(i) as "t[;flags]".</summary>
        public static string[] Series(int n, Func<int, string> value)
        {
            var start = new DateTime(2026, 12, 1, 8, 0, 0);
            return Enumerable.Range(0, n).Select(i => start.AddMinutes(5 * i).ToString("yyyy-MM-dd HH:mm:ss") + ";" + value(i)).ToArray();
        }

        /// <summary>Builds and shows the main window as Program does.</summary>
        public static RC.FrmMain1 Start()
        {
            return Ui.Get(() => { var f = new RC.FrmMain1(); f.Show(); return f; });
        }

        /// <summary>Starts the program with the logger attached and waits until its readings are shown.</summary>
        public static RC.FrmMain1 Download(int readings)
        {
            var main = Start();
            Ui.WaitFor(() => RC.Communal.CurrDicInformation.Count == 1 && RC.Communal.CurrDicInformation[0].RecordDT != null
                && RC.Communal.CurrDicInformation[0].RecordDT.Rows.Count == readings && Ui.F<bool>(main, "frmdataload"), "the download");
            return main;
        }
    }
}
