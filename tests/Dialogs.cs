using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fontSearchRiceStringBulder.Tests
{
    /// <summary>
    /// Answers, in order, the modal windows that a handler opens (message boxes, file dialogs, the
    /// help and about windows) from a timer that ticks inside their modal loops, and records them.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private Form waiting;
        private readonly Timer timer = new Timer { Interval = 50 };

        /// <summary>Each modal window as it was shown: a message box's text, else its type name.</summary>
        public readonly List<string> Shown = new List<string>();
        public readonly List<string[]> Buttons = new List<string[]>();

        public Dialogs()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        /// <summary>Answers the next message box; whileShown runs before the answer.</summary>
        public Dialogs Answer(DialogResult result, Action whileShown = null)
        {
            answers.Enqueue(form =>
            {
                whileShown?.Invoke();
                form.DialogResult = result;
            });
            return this;
        }

        /// <summary>Types path into the next file dialog and presses its Open or Save button.</summary>
        public Dialogs File(string path)
        {
            answers.Enqueue(form =>
            {
                form.Controls.OfType<ComboBox>().Last(box => box.GetType() == typeof(ComboBox)).Text = path;
                form.Controls.OfType<Button>().First(button => button.Text.Replace("&", "") == "Open" || button.Text.Replace("&", "") == "Save").PerformClick();
            });
            return this;
        }

        /// <summary>Closes the next window once it is shown.</summary>
        public Dialogs Close()
        {
            answers.Enqueue(form => form.Close());
            return this;
        }

        private void Tick(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(open => open.Modal && open.Visible && !seen.Contains(open));
            // A window is read on the tick after the one that found it, once the application has
            // been idle and MessageBoxManager has relabelled its buttons.
            if (form == null || form != waiting)
            {
                waiting = form;
                return;
            }
            seen.Add(form);
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            Shown.Add(text != null ? (string)text.GetValue(form) : form.GetType().Name);
            Buttons.Add(form.Controls.OfType<Button>().Select(button => button.Text).ToArray());
            if (answers.Count > 0)
            {
                answers.Dequeue()(form);
            }
            else
            {
                form.DialogResult = DialogResult.Cancel;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        /// <summary>Form1 as Program.Main creates it, shown.</summary>
        public static Form1 Open()
        {
            var form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>A control or component of Form1 by its field name.</summary>
        public static T Get<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>RTF of runs given as font name, text, font name, text, ...</summary>
        public static string Rtf(params string[] runs)
        {
            var fonts = new StringBuilder();
            var body = new StringBuilder();
            for (int i = 0; i < runs.Length; i += 2)
            {
                fonts.Append(@"{\f" + i / 2 + " " + runs[i] + ";}");
                body.Append(@"\f" + i / 2 + " ");
                foreach (char c in runs[i + 1])
                {
                    body.Append(c < 128 ? c.ToString() : @"\u" + (int)c + "?");
                }
            }
            return @"{\rtf1\ansi{\fonttbl" + fonts + "}" + body + "}";
        }
    }
}
