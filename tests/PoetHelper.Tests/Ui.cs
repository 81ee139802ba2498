/*
 * Drives the program's main window from tests on one background STA thread that runs queued
 * delegates in order. Run posts a test there, waits for it, disposes any forms still open and
 * rethrows the test's exception on the caller's thread. While that thread dispatches messages, a
 * 50 ms timer finds newly visible dialogs, answers each from the answers queue and records what it
 * showed in Shown. Settings live under a current-user registry key, which the collection fixture
 * snapshots first and restores at the end, and which Start and StartWith clear or seed. Dictionary
 * files are written and read with BinaryFormatter in fresh temp folders.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PoetHelper.Tests
{
    /// <summary>
    /// Test classes in this collection share one RegistryBackup, created before the first of them
    /// and disposed after the last, and they do not run in parallel with each other, which the
    /// static, unsynchronised state in Ui needs.
    /// </summary>
    [CollectionDefinition("Ui")]
    public class UiCollection : ICollectionFixture<RegistryBackup>
    {
    }

    // The program keeps its settings under this key; the tests clear it, so it is put back afterwards.
    public class RegistryBackup : IDisposable
    {
        public const string Key = @"Software\Draralin\poethelper";
        /// <summary>
        /// Value name to value as read; stays empty when the key is absent or holds no values.
        /// </summary>
        private readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        public RegistryBackup()
        {
            // OpenSubKey returns null when the key does not exist, so nothing is saved.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Key))
            {
                if (key != null)
                {
                    foreach (string name in key.GetValueNames())
                    {
                        saved[name] = key.GetValue(name);
                    }
                }
            }
        }

        public void Dispose()
        {
            // The false argument keeps this from throwing when the key is already gone; anything
            // the tests wrote, subkeys included, is removed before the saved values go back.
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
            if (saved.Count == 0)
            {
                return;
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
            {
                foreach (KeyValuePair<string, object> value in saved)
                {
                    // SetValue picks the registry kind from the value's .NET type, so an int goes
                    // back as a DWORD and a string array as a multi-string.
                    key.SetValue(value.Key, value.Value);
                }
            }
        }
    }

    // Runs the program's forms on one GUI thread, as Program does, and answers the modal
    // message boxes and file dialogs that they open, in the order the test queued the answers.
    public static class Ui
    {
        /// <summary>
        /// Filled by Run on the test thread and consumed only by the GUI thread.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// Consumed oldest first, one entry per dialog, by AnswerDialogs; Start empties it.
        /// </summary>
        private static readonly Queue<string> answers = new Queue<string>();
        /// <summary>
        /// Dialogs already answered, so one still visible at the next tick is not answered twice.
        /// </summary>
        private static readonly HashSet<Form> handled = new HashSet<Form>();

        // The text of every message box shown, "dialog" for every file dialog and the title of any
        // other dialog, which is closed through its accept button.
        public static readonly List<string> Shown = new List<string>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                // Created on the GUI thread, so Tick fires there and only while that thread
                // dispatches messages: inside Pump, or inside the loop of a modal dialog, which is
                // how a blocking dialog gets answered.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                // Blocks until work arrives; nothing marks the collection complete, so the loop
                // lasts as long as the process, which IsBackground lets exit.
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            // Must be set before Start; Windows Forms controls and dialogs need a single-threaded
            // apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action test)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    test();
                }
                catch (Exception ex)
                {
                    // Caught rather than left to escape, so cleanup still runs and the GUI thread
                    // survives for later tests.
                    error = ex;
                }
                finally
                {
                    // A copy is walked because disposing a form removes it from OpenForms during
                    // the loop.
                    foreach (Form form in new ArrayList(Application.OpenForms))
                    {
                        form.Dispose();
                    }
                    done.Set();
                }
            });
            // Wait returns only after Set, so the error written on the GUI thread is seen here.
            done.Wait();
            if (error != null)
            {
                // Rethrows while keeping the original stack trace, so the failure points into the
                // test.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        // A button's text for a message box ("Yes", "No", "OK"), a full path for a file dialog,
        // or null to cancel a file dialog.
        public static void Answer(params string[] texts)
        {
            // Answers must be queued before the action that opens the dialogs; Answer("Yes", path)
            // gives "Yes" to the first dialog and path to the second.
            foreach (string text in texts)
            {
                answers.Enqueue(text);
            }
        }

        // Starts the main window on fresh settings, or on the settings a test wrote.
        public static Form1 Start(bool freshSettings = true)
        {
            if (freshSettings)
            {
                Registry.CurrentUser.DeleteSubKeyTree(RegistryBackup.Key, false);
            }
            // Leftovers from an earlier test would otherwise be given to this test's dialogs.
            answers.Clear();
            Shown.Clear();
            Form1 form = new Form1();
            form.Show();
            // Lets the form's startup handlers and any dialogs they open run before the test
            // inspects the form.
            Pump();
            return form;
        }

        // Starts the main window as after a session that ended with this working dictionary.
        public static Form1 StartWith(string dictionary)
        {
            Registry.CurrentUser.DeleteSubKeyTree(RegistryBackup.Key, false);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryBackup.Key))
            {
                key.SetValue("sWorkDict", dictionary);
            }
            return Start(false);
        }

        // Starts the main window on a new dictionary file holding these words and rhymes.
        public static Form1 StartWith(out string dictionary, params string[] wordsAndRhymes)
        {
            // A new folder per call keeps tests from sharing files.
            dictionary = Path.Combine(NewFolder(), "work.dct");
            WriteDct(dictionary, wordsAndRhymes);
            return StartWith(dictionary);
        }

        public static object Setting(string name)
        {
            // The key must exist; otherwise key is null and the call throws. A missing value
            // yields null.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryBackup.Key))
            {
                return key.GetValue(name);
            }
        }

        public static void Pump(int milliseconds = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                // Dispatches queued messages, including timer ticks, every 10 ms until the time is
                // up.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object form, string field)
        {
            // Finds only fields declared on the object's own type; a wrong name makes GetField
            // return null and the call throw, and a wrong T makes the cast throw.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Set(object form, string field, object value)
        {
            form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        // Clicks a button as the user does: its page is brought to the front first.
        public static void Click(Form1 form, string button)
        {
            Button control = Get<Button>(form, button);
            ShowPageOf(form, control);
            // PerformClick does nothing for a button that cannot be selected, such as one on a
            // hidden tab page, hence ShowPageOf first.
            control.PerformClick();
            Pump(100);
        }

        public static void ShowPageOf(Form1 form, Control control)
        {
            Control page = control;
            // The control must sit on a tab page; otherwise the walk reaches a null parent and
            // throws.
            while (!(page is TabPage))
            {
                page = page.Parent;
            }
            Get<TabControl>(form, "tabControl1").SelectedTab = (TabPage)page;
            Pump(100);
        }

        // Types into a text control as the user does: each key raises KeyPress, which may refuse
        // it, and KeyUp. Xvfb has no window manager to give the form the keyboard.
        public static void Type(Form1 form, string field, string keys)
        {
            TextBoxBase control = Get<TextBoxBase>(form, field);
            ShowPageOf(form, control);
            foreach (char key in keys)
            {
                // A KeyPress handler refuses the character by setting Handled.
                KeyPressEventArgs press = new KeyPressEventArgs(key);
                Raise(control, "OnKeyPress", press);
                if (!press.Handled)
                {
                    // Appends at the end whatever the caret position.
                    control.AppendText(key.ToString());
                }
                Raise(control, "OnKeyUp", new KeyEventArgs(Keys.None));
            }
            Pump(100);
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // These methods are protected, so reflection is used; the call still dispatches
            // virtually, so overrides and subscribed handlers run.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        // Loads a text on the dictionary-forming page from a .txt file, as bAddDik does.
        public static void LoadText(Form1 form, params string[] lines)
        {
            string path = Path.Combine(NewFolder(), "text.txt");
            File.WriteAllLines(path, lines);
            // The path is the answer to the open dialog that the button shows.
            Answer(path);
            Click(form, "bAddDik");
        }

        // A list's rows, their cells joined by "|".
        public static string[] Rows(Form1 form, string listView)
        {
            // The first cell is the item's own text: an item "rose" with sub-item "nose" gives
            // "rose|nose".
            List<string> rows = new List<string>();
            foreach (ListViewItem item in Get<ListView>(form, listView).Items)
            {
                List<string> cells = new List<string>();
                foreach (ListViewItem.ListViewSubItem cell in item.SubItems)
                {
                    cells.Add(cell.Text);
                }
                rows.Add(string.Join("|", cells));
            }
            return rows.ToArray();
        }

        public static void WriteDct(string path, params string[] wordsAndRhymes)
        {
            Dictionary dictionary = new Dictionary();
            // Arguments go in word, rhyme pairs: ("rose","nose","day","way") adds two entries; an
            // odd count throws at the last index.
            for (int i = 0; i < wordsAndRhymes.Length; i += 2)
            {
                dictionary.Add(wordsAndRhymes[i], wordsAndRhymes[i + 1]);
            }
            using (FileStream stream = File.Create(path))
            {
                new BinaryFormatter().Serialize(stream, dictionary);
            }
        }

        public static Dictionary ReadDct(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return (Dictionary)new BinaryFormatter().Deserialize(stream);
            }
        }

        public static string NewFolder()
        {
            // "N" gives 32 hex digits without hyphens; the folders are not deleted here.
            string folder = Path.Combine(Path.GetTempPath(), "poethelper-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static void AnswerDialogs()
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                // Skips the main window, hidden forms and forms answered already.
                if (form is Form1 || !form.Visible || handled.Contains(form))
                {
                    continue;
                }
                // Mono shows a file dialog's form again at the next ShowDialog.
                handled.Add(form);
                // Unsubscribes itself on the first visibility change, so a form shown again is
                // answered again.
                EventHandler hidden = null;
                hidden = (s, e) =>
                {
                    handled.Remove(form);
                    form.VisibleChanged -= hidden;
                };
                form.VisibleChanged += hidden;
                // With nothing queued, each kind of dialog falls back to its default below.
                string answer = answers.Count > 0 ? answers.Dequeue() : null;
                // In this runtime only message-box forms carry this private field, which holds the
                // shown text.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Shown.Add((string)text.GetValue(form));
                    // With no answer, an OK box gets OK and a Yes/No box gets No; a given answer
                    // is tried as both texts.
                    PressButton(form, answer ?? "OK", answer ?? "No");
                    continue;
                }
                if (form.GetType().Name != "DialogForm")
                {
                    Shown.Add(form.Text);
                    ((Button)form.AcceptButton).PerformClick();
                    continue;
                }
                Shown.Add("dialog");
                if (answer == null)
                {
                    // Cancel is tried first, then OK.
                    PressButton(form, "Cancel", "OK");
                    continue;
                }
                foreach (Control control in form.Controls)
                {
                    ComboBox box = control as ComboBox;
                    // The editable combo is the file-name box; drop-down-list combos such as the
                    // file-type filter are left alone.
                    if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        box.Text = answer;
                    }
                }
                // Open for an open dialog, Save for a save dialog.
                PressButton(form, "Open", "Save");
            }
        }

        private static void PressButton(Form form, string text, string otherText)
        {
            // Only direct children are searched; if no button matches, the dialog stays open and
            // stays in handled until it is hidden.
            foreach (Control control in form.Controls)
            {
                if (control is Button && (control.Text == text || control.Text == otherText))
                {
                    ((Button)control).PerformClick();
                    return;
                }
            }
        }
    }
}
