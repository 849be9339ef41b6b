using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.StandIns;
using Quest.ServerDiscovery.UI;
using Xunit;

namespace Quest.ServerDiscovery.Tests
{
    /// <summary>Drives the plug-in's windows in a test: their parts, their message loop and the dialogs they open.</summary>
    internal static class Ui
    {
        // A timer ticks in the message loop of the thread that made it, so each test thread has its own.
        [ThreadStatic] private static Queue<Action<Form>> s_answers;
        [ThreadStatic] private static HashSet<Form> s_answered;
        [ThreadStatic] private static System.Windows.Forms.Timer s_timer;

        /// <summary>The host window (the start program's) holding the document of one discovery of the server.</summary>
        public static MainControl Window(SqlServerStandIn server, string range = null)
        {
            Discovery discovery = EngineTests.LoopbackDiscovery(server);
            if (range != null) Assert.True(discovery.AddressRangesToSearch[0].FromString(range));
            Assert.True(discovery.Discover());
            var document = new DiscoveryDocument();
            document.AddDiscovery(discovery);
            string file = System.IO.Path.GetTempFileName();
            document.SaveDocument(file);
            Form window = Host.Program.CreateWindow(file);
            window.Show();
            return All(window).OfType<MainControl>().Single();
        }

        public static T Get<T>(object owner, string field)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null) return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        public static void Click(object owner, string barItem)
        {
            Get<DevExpress.XtraBars.BarItem>(owner, barItem).PerformClick();
        }

        /// <summary>Runs the message loop until the condition holds.</summary>
        public static void Until(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Answers the next dialogs that open, in turn, each with its action.</summary>
        public static void Answer(params Action<Form>[] answers)
        {
            if (s_timer == null)
            {
                s_answers = new Queue<Action<Form>>();
                s_answered = new HashSet<Form>();
                s_timer = new System.Windows.Forms.Timer { Interval = 100 };
                s_timer.Tick += answerNext;
                s_timer.Start();
            }
            foreach (Action<Form> answer in answers) s_answers.Enqueue(answer);
        }

        private static void answerNext(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !s_answered.Contains(f));
            if (dialog == null || s_answers.Count == 0) return;
            s_answered.Add(dialog);
            Action<Form> answer = s_answers.Dequeue();
            // Answered from the dialog's own loop, so a dialog that it opens in turn gets answered too.
            dialog.BeginInvoke((Action)(() => answer(dialog)));
        }

        public static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Clicks the dialog's button with the text (without its &amp;).</summary>
        public static void Press(Form dialog, string text)
        {
            All(dialog).OfType<Button>().First(b => b.Text.Replace("&", string.Empty) == text).PerformClick();
        }

        /// <summary>Types the file name into a file dialog and accepts it.</summary>
        public static Action<Form> FileName(string file, string button)
        {
            return dialog =>
            {
                All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Press(dialog, button);
            };
        }
    }
}
