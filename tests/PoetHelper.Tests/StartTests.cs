/*
 * Tests of what Form1 reads at start-up and when a dictionary is loaded. They cover the last
 * working dictionary named by sWorkDict, the .dct files of its folder, and refusal of damaged or
 * foreign files. They also cover window, length, colour and font settings written to the registry
 * and read back on the next start. Foreign writes a dictionary file that holds an extra serialized
 * type and counts how often that type is deserialized, which shows the loader rejects such a file
 * before building it. Like PoemTests the class is in the "Ui" collection, so the two never run at
 * once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PoetHelper.Tests
{
    [Collection("Ui")]
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheLastWorkingDictionaryOrSaysItIsGone()
        {
            Ui.Run(() =>
            {
                string path = Path.Combine(Ui.NewFolder(), "rhymes.dct");
                // One word with a single rhyme, so the status line reports a volume of 1 record.
                Ui.WriteDct(path, "мечта", "@красота@");
                Form1 form = Ui.StartWith(path);
                Assert.Equal(3, Ui.Get<TabControl>(form, "tabControl1").TabPages.Count);
                // Each lvDic row is compared as word|rhymes.
                Assert.Equal(new[] { "мечта|красота" }, Ui.Rows(form, "lvDic"));
                Assert.Equal("Загружен рабочий словарь: " + path + " объемом 1 записей", Ui.Get<ToolStripStatusLabel>(form, "slb").Text);
                form.Close();

                // With the file deleted, the next start shows exactly one message naming that path
                // and clears sWorkDict.
                File.Delete(path);
                Ui.StartWith(path);
                Assert.StartsWith("Последний словарь с которым вы работали - " + path, Ui.Shown.Single());
                Assert.Equal("", Ui.Setting("sWorkDict"));
            });
        }

        [Fact]
        public void LoadedDictionaryShowsItsWordsAndItsFolderFillsTheList()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                string path = Path.Combine(folder, "rhymes.dct");
                // A rhyme string with several rhymes is shown joined by "; ", so @кровь@вновь@
                // becomes "кровь; вновь".
                Ui.WriteDct(path, "любовь", "@кровь@вновь@", "мечта", "@красота@");
                // An empty second .dct in the same folder must also appear in cbDicts, which lists
                // bare file names.
                Ui.WriteDct(Path.Combine(folder, "other.dct"));
                Form1 form = Ui.Start();

                Ui.Answer(path);
                Ui.Click(form, "bLoadDic");

                // Both lists are sorted before comparing, so the test does not depend on the order
                // in which the form fills them.
                Assert.Equal(new[] { "любовь|кровь; вновь", "мечта|красота" }, Ui.Rows(form, "lvDic").OrderBy(r => r));
                Assert.Equal(new[] { "other.dct", "rhymes.dct" }, Ui.Get<ComboBox>(form, "cbDicts").Items.Cast<string>().OrderBy(n => n));
                Assert.Equal(path, Ui.Setting("sWorkDict"));
            });
        }

        [Fact]
        public void DamagedDictionaryGivesTheErrorAndLeavesNoWorkingDictionary()
        {
            Ui.Run(() =>
            {
                string path = Path.Combine(Ui.NewFolder(), "bad.dct");
                File.WriteAllText(path, "not a dictionary");
                Form1 form = Ui.Start();

                Ui.Answer(path);
                Ui.Click(form, "bLoadDic");

                // The error is expected at index 1, with one earlier message before it.
                Assert.Equal("Не удалось загрузить словарь - " + path + "!\nВозможно файл словаря поврежден или создан в другой версии программы!!!!", Ui.Shown[1]);
                Assert.Null(Ui.Get<Dictionary>(form, "workDict"));
                Assert.Equal("", Ui.Setting("sWorkDict"));

                // A file that holds a type other than the dictionary's is refused before that
                // type is made.
                Foreign.WriteDct(path);
                Ui.Answer(path);
                Ui.Click(form, "bLoadDic");
                // Searched among all messages after the first two, since this load may show more
                // than one.
                Assert.Contains("Не удалось загрузить словарь - " + path + "!\nВозможно файл словаря поврежден или создан в другой версии программы!!!!", Ui.Shown.Skip(2));
                // Made stays 0 only if no Foreign object was deserialized, so the file was refused
                // before its contents were built.
                Assert.Equal(0, Foreign.Made);
                Assert.Null(Ui.Get<Dictionary>(form, "workDict"));
            });
        }

        [Fact]
        public void SettingsAreReadBackAtTheNextStart()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                form.Bounds = new Rectangle(30, 20, 1100, 850);
                Ui.Get<TextBox>(form, "tbLength").Clear();
                Ui.Type(form, "tbLength", "7");
                form.Close();
                // These values are written to the key after the close, so the next start reads
                // them: a folder, a colour in three RGB parts, and a font string with its style
                // stored separately.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryBackup.Key))
                {
                    key.SetValue("sDirFiles", "/texts");
                    key.SetValue("clButton1R", 10);
                    key.SetValue("clButton1G", 20);
                    key.SetValue("clButton1B", 30);
                    // A font string from Font.ToString for 14-point Arial; fFont11 supplies the
                    // style, so rtbPoet ends up 14-point italic.
                    key.SetValue("fFont10", new Font("Arial", 14f).ToString());
                    key.SetValue("fFont11", "Italic");
                }

                form = Ui.Start(false);

                Assert.Equal(new Rectangle(30, 20, 1100, 850), form.Bounds);
                Assert.Equal("7", Ui.Get<TextBox>(form, "tbLength").Text);
                Assert.Equal("/texts", Ui.Get<string>(form, "sDirFiles"));
                // The stored R, G and B of 10, 20 and 30 become the ForeColor of bSearchRh.
                Assert.Equal(Color.FromArgb(10, 20, 30), Ui.Get<Button>(form, "bSearchRh").ForeColor);
                Font font = Ui.Get<RichTextBox>(form, "rtbPoet").Font;
                Assert.Equal(14f, font.Size);
                Assert.Equal(FontStyle.Italic, font.Style);
            });
        }
    }

    // A type that no dictionary file holds; it counts how often a file brings it to life.
    [Serializable]
    public class Foreign
    {
        /// <summary>
        /// Static and never reset here, so it counts across every test that runs in this process.
        /// </summary>
        public static int Made;

        /// <summary>
        /// [OnDeserialized] makes the formatter call this after the object is rebuilt, so each
        /// Foreign read from a stream adds one to Made.
        /// </summary>
        [OnDeserialized]
        private void Count(StreamingContext context)
        {
            Made++;
        }

        /// <summary>
        /// Writes an otherwise empty Dictionary whose HashTable maps one word to a Foreign,
        /// serialized with BinaryFormatter into a new file at path.
        /// </summary>
        public static void WriteDct(string path)
        {
            Dictionary dictionary = new Dictionary();
            dictionary.HashTable["кот"] = new Foreign();
            using (FileStream stream = File.Create(path))
            {
                new BinaryFormatter().Serialize(stream, dictionary);
            }
        }
    }
}
