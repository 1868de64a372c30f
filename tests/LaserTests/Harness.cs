using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LaserTests
{
    /// <summary>
    /// The controller stand-in of stubs/, started with its own script behind a new
    /// /dev/ttyUSB&lt;n&gt; link, and stopped again when the test ends.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        static int next = 20;
        readonly Process process;
        public readonly string Port;

        public StandIn(string mode, params string[] options)
        {
            Port = "/dev/ttyUSB" + Interlocked.Increment(ref next);
            string script = Path.Combine(Root, "stubs", "controller.sh");
            process = Process.Start(new ProcessStartInfo("bash", script + " " + mode + " " + Port + " " + string.Join(" ", options))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            });
            string line;
            while ((line = process.StandardError.ReadLine()) != null && !line.StartsWith("controller stand-in ready"))
            {
            }
            Assert.True(line != null && File.Exists(Port), "stand-in did not start");
        }

        /// <summary>Stops (STOP) or resumes (CONT) the stand-in behind the port, as a device that hangs or comes back.</summary>
        public void Signal(string name)
        {
            Process.Start("pkill", "-" + name + " -P " + process.Id).WaitForExit();
        }

        public static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "stubs", "controller.sh")))
                    dir = dir.Parent;
                return dir.FullName;
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                Process.Start("kill", "-TERM " + process.Id).WaitForExit();
                process.WaitForExit(5000);
            }
        }
    }

    /// <summary>
    /// Base of every test: Chinese captions, and the way a user drives a form (its own handlers),
    /// with each message box closed and its text kept in Boxes.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public readonly List<string> Boxes = new List<string>();
        readonly List<IDisposable> owned = new List<IDisposable>();

        protected FormTest()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-Hans");
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-Hans");
            FENRARIA.SOLMEREXForm.ilanguage = 0;
        }

        protected T Own<T>(T item) where T : IDisposable
        {
            owned.Add(item);
            return item;
        }

        public void Dispose()
        {
            foreach (var item in Enumerable.Reverse(owned))
            {
                var form = item as Form;
                if (form != null)
                    Get<System.Windows.Forms.Timer>(form, "timer1").Stop();
                item.Dispose();
            }
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Any).SetValue(target, value);
        }

        /// <summary>Runs an action; every message box it raises is closed and its text kept.</summary>
        public void Run(Action action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Boxes.Add(Get<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>Calls an event handler or method of the form, as the form's own wiring would.</summary>
        public object Call(object target, string method, params object[] args)
        {
            object result = null;
            var m = target.GetType().GetMethods(Any).Single(x => x.Name == method && x.GetParameters().Length == args.Length);
            Run(() =>
            {
                try { result = m.Invoke(target, args); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            });
            return result;
        }

        public void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        public void Enter(object target, string handler)
        {
            Call(target, handler, null, new KeyEventArgs(Keys.Enter));
        }

        /// <summary>Sets a control's value as a read does: isRead is set, so nothing is sent.</summary>
        public static void Quiet(object form, Action action)
        {
            Set(form, "isRead", true);
            action();
            Set(form, "isRead", false);
        }

        /// <summary>Sets a control's value the way a user does, so its ValueChanged handler sends it.</summary>
        public void Change(object form, string control, decimal value)
        {
            var box = Get<NumericUpDown>(form, control);
            Run(() => box.Value = value);
        }
    }
}
