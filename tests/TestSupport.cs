using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

// The GUI keeps static state and the stand-ins are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IrisTests
{
    /// <summary>
    /// Helpers for driving the program's own forms from tests.
    /// </summary>
    static class TestSupport
    {
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The test host is not IrisGui.exe, so Application.StartupPath would name the test host's
        /// folder. This makes the process look started as IrisGui.exe from the test output folder,
        /// where the build copied the GUI's data files, and loads the shipped theme once.
        /// </summary>
        static TestSupport()
        {
            mono_runtime_set_main_args(1, new[] { Path.Combine(Folder, "IrisGui.exe") });
            IrisGui.IrisGuiVariables.Init("Iris5");
        }

        public static void Start()
        {
        }

        /// <summary>
        /// Runs the action; every modal window it opens meanwhile is handed to answer (or, without
        /// one, closed as if by its No or Cancel button). Returns the text of each message box seen.
        /// </summary>
        public static List<string> Answering(Action action, Func<Form, DialogResult> answer = null)
        {
            List<string> messages = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                        messages.Add((string)text.GetValue(form));
                    form.DialogResult = answer == null ? DialogResult.No : answer(form);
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
            return messages;
        }

        /// <summary>
        /// Answers a name dialog (script or theme) with the given name, or picks it in a choice
        /// dialog, and confirms.
        /// </summary>
        public static DialogResult Name(Form dialog, string name)
        {
            if (dialog is IrisGui.ScriptBuilder.RobixSaveAs)
                Get<TextBox>(dialog, "txtFilename").Text = name;
            if (dialog is IrisGui.ScriptBuilder.RobixLoad)
                Get<ListBox>(dialog, "lstScripts").SelectedItem = name;
            return DialogResult.OK;
        }

        public static T Get<T>(object target, string field)
        {
            Type type = target as Type ?? target.GetType();
            while (type.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public) == null)
                type = type.BaseType;
            return (T)type.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .GetValue(target is Type ? null : target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo info = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            return info.Invoke(target is Type ? null : target, args);
        }

        /// <summary>
        /// Keeps a copy of the data files under the output folder and puts them back on Dispose.
        /// </summary>
        public sealed class Restore : IDisposable
        {
            private readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();

            public Restore(params string[] files)
            {
                foreach (string file in files)
                    saved[file] = File.ReadAllBytes(Path.Combine(Folder, file));
            }

            public void Dispose()
            {
                foreach (KeyValuePair<string, byte[]> file in saved)
                    File.WriteAllBytes(Path.Combine(Folder, file.Key), file.Value);
            }
        }

        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return true;
        }
    }
}
