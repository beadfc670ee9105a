using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// One window system for the whole run: tests that show forms and dialogs go one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RadiationMeter.Tests
{
    static class TestWindows
    {
        /// <summary>
        /// Answers the first modal form that <paramref name="answer"/> accepts, from a timer
        /// that ticks inside the dialog's own modal loop.
        /// </summary>
        public static void Answer(Func<Form, bool> answer)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible);
                if (dialog != null && answer(dialog))
                {
                    timer.Dispose();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Makes and shows the main window as Program.Main does, with a new working folder that
        /// holds the given COM entries for the registry stand-in.
        /// </summary>
        public static Form1 ShowMainWindow(params string[] comEntries)
        {
            Environment.CurrentDirectory = NewFolder();
            foreach (string name in comEntries)
            {
                File.WriteAllText(name, "");
            }
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
