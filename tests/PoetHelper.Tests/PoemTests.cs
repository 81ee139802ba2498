/*
 * End-to-end tests of Form1's poem and rhyme features. Typing sets fChangePoem, and saving,
 * clearing and closing then act on that flag; loading fills rtbPoet from a text file. The rhyme
 * buttons search, add to and delete from the working dictionary, and its file is read back
 * afterwards to check what was stored. In every test, Ui.Answer is called before the click or
 * close that needs an answer, and Ui.Shown is compared with the messages the form displayed. The
 * class is in the "Ui" collection, so xUnit never runs it in parallel with StartTests.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PoetHelper.Tests
{
    [Collection("Ui")]
    public class PoemTests
    {
        /// <summary>
        /// The entry for луна, with its rhymes held as one @-separated string; the rhyme list shows
        /// them as three items in stored order: струна, волна, весна.
        /// </summary>
        private static readonly string[] Luna = { "луна", "@струна@волна@весна@" };

        /// <summary>
        /// Returns the item texts in display order, so the asserts also check the order in which
        /// the form listed the rhymes.
        /// </summary>
        private static string[] Rhymes(Form1 form)
        {
            return Ui.Get<ListView>(form, "lvRh").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void TypedPoemIsSavedAndClosingNoLongerWarns()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                string poem = Path.Combine(folder, "poem.txt");
                Form1 form = Ui.Start();
                Ui.Type(form, "rtbPoet", "moon june");
                // Typing alone must set fChangePoem, and the save checks below depend on it being
                // true beforehand.
                Assert.True(Ui.Get<bool>(form, "fChangePoem"));

                // A file that can't be written gives a message and leaves the poem unsaved.
                string lost = Path.Combine(folder, "gone", "poem.txt");
                Ui.Answer(lost, "OK");
                Ui.Click(form, "bSave");
                Assert.Equal("Ошибка сохранения произведения в файл " + lost, Ui.Shown.Last());
                // After the failed save the flag is still true, so the form would still warn on
                // close.
                Assert.True(Ui.Get<bool>(form, "fChangePoem"));
                // This clear means the final check on Ui.Shown sees only what came after it.
                Ui.Shown.Clear();

                Ui.Answer(poem);
                Ui.Click(form, "bSave");

                // TrimEnd ignores trailing whitespace after the text, so only the typed words are
                // compared.
                Assert.Equal("moon june", File.ReadAllText(poem).TrimEnd());
                // A successful save stores the poem's folder under sDirSavePoema, not the full
                // file path.
                Assert.Equal(folder, Ui.Setting("sDirSavePoema"));
                form.Close();
                Assert.True(form.IsDisposed);
                // The only entry recorded since the clear is "dialog", so neither the save nor the
                // close showed a message, and the close went through without asking.
                Assert.Equal(new[] { "dialog" }, Ui.Shown);
            });
        }

        [Fact]
        public void ClosingWithAnUnsavedPoemAsksFirst()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Type(form, "rtbPoet", "moon");

                // With the answer "No" the close is cancelled: the form stays undisposed, and
                // exactly one message is shown, the unsaved-text warning.
                Ui.Answer("No");
                form.Close();

                Assert.False(form.IsDisposed);
                Assert.StartsWith("В окне произведения содержится не сохраненнй текст!", Ui.Shown.Single());
            });
        }

        [Fact]
        public void ClearAsksWhileThePoemIsUnsaved()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                RichTextBox rtbPoet = Ui.Get<RichTextBox>(form, "rtbPoet");
                Ui.Type(form, "rtbPoet", "moon");

                // Answering No keeps the text. Answering Yes empties it and resets fChangePoem,
                // and each click asks once, two messages in all.
                Ui.Answer("No");
                Ui.Click(form, "bClear");
                Assert.Equal("moon", rtbPoet.Text);

                Ui.Answer("Yes");
                Ui.Click(form, "bClear");
                Assert.Equal("", rtbPoet.Text);
                Assert.False(Ui.Get<bool>(form, "fChangePoem"));
                Assert.Equal(2, Ui.Shown.Count);
            });
        }

        [Fact]
        public void PoemIsLoadedFromATextFile()
        {
            Ui.Run(() =>
            {
                string dictionary;
                Form1 form = Ui.StartWith(out dictionary, Luna);
                string poem = Path.Combine(Ui.NewFolder(), "poem.txt");
                // The text ends in a newline, and the assert below drops empty lines, so any blank
                // last line that newline leaves is not compared.
                File.WriteAllText(poem, "Светит луна\nЗвенит струна\n");

                Ui.Answer(poem);
                Ui.Click(form, "bLoad");

                Assert.Equal(new[] { "Светит луна", "Звенит струна" }, Ui.Get<RichTextBox>(form, "rtbPoet").Lines.Where(l => l != "").ToArray());
                // Loading, like saving, records the file's folder under sDirSavePoema.
                Assert.Equal(Path.GetDirectoryName(poem), Ui.Setting("sDirSavePoema"));
            });
        }

        [Fact]
        public void RhymesOfAWordAreListedWithTheirCount()
        {
            Ui.Run(() =>
            {
                string dictionary;
                Form1 form = Ui.StartWith(out dictionary, Luna);
                Label lbRhSearch = Ui.Get<Label>(form, "lbRhSearch");

                // With tbWord empty the search shows a message instead of listing anything.
                Ui.Click(form, "bSearchRh");
                Assert.Equal(" Отсутствует текст слова для поиска рифма!!", Ui.Shown.Last());

                // "Луна" is typed capitalised yet finds the lower-case entry; its three rhymes
                // give the label "Найдено рифм: 3".
                Ui.Get<TextBox>(form, "tbWord").Text = "Луна";
                Ui.Click(form, "bSearchRh");
                Assert.Equal(new[] { "струна", "волна", "весна" }, Rhymes(form));
                Assert.Equal("Найдено рифм: 3", lbRhSearch.Text);

                // A word missing from the dictionary empties the list, and the label quotes that
                // word.
                Ui.Get<TextBox>(form, "tbWord").Text = "солнце";
                Ui.Click(form, "bSearchRh");
                Assert.Empty(Rhymes(form));
                Assert.Equal("Рифмы к слову \"солнце\" не найдены", lbRhSearch.Text);
            });
        }

        [Fact]
        public void AddedRhymeIsInTheDictionaryFileAfterARestart()
        {
            Ui.Run(() =>
            {
                string dictionary;
                Form1 form = Ui.StartWith(out dictionary, Luna);
                Ui.Get<TextBox>(form, "tbWord").Text = "луна";
                // Typed as "Страна" but listed and stored as "страна", so an added rhyme is
                // lower-cased and appended after the existing ones.
                Ui.Get<TextBox>(form, "tbAddRh").Text = "Страна";

                Ui.Answer("OK");
                Ui.Click(form, "bAddRh");
                Assert.Equal(new[] { "струна", "волна", "весна", "страна" }, Rhymes(form));
                // A second click with the same rhyme must not add it twice; after the restart the
                // list still holds exactly four rhymes.
                Ui.Click(form, "bAddRh");
                form.Close();

                form = Ui.Start(false);
                Ui.Get<TextBox>(form, "tbWord").Text = "луна";
                Ui.Click(form, "bSearchRh");
                Assert.Equal(new[] { "струна", "волна", "весна", "страна" }, Rhymes(form));
                // The file keeps the @-separated form, with the new rhyme at the end followed by a
                // closing @.
                Assert.Equal("@струна@волна@весна@страна@", Ui.ReadDct(dictionary).Translate("луна"));
            });
        }

        [Fact]
        public void CheckedRhymesAreDeletedAndAWordWithoutRhymesGoes()
        {
            Ui.Run(() =>
            {
                string dictionary;
                Form1 form = Ui.StartWith(out dictionary, Luna);
                Ui.Get<TextBox>(form, "tbWord").Text = "луна";
                // No rhyme is checked yet, so deleting only shows a message.
                Ui.Click(form, "bDelRh");
                Assert.Equal(" В списке рифм нет строк помеченных галочкой для удаления??", Ui.Shown.Last());

                Ui.Click(form, "bSearchRh");
                ListView lvRh = Ui.Get<ListView>(form, "lvRh");
                // Checking items 0 and 2 removes струна and весна, leaving волна both in the list
                // and in the stored string.
                lvRh.Items[0].Checked = true;
                lvRh.Items[2].Checked = true;
                Ui.Answer("OK");
                Ui.Click(form, "bDelRh");
                Assert.Equal(new[] { "волна" }, Rhymes(form));
                Assert.Equal("@волна@", Ui.ReadDct(dictionary).Translate("луна"));

                // Deleting the last remaining rhyme removes the word itself from the dictionary
                // file and from lvDic.
                lvRh.Items[0].Checked = true;
                Ui.Answer("OK");
                Ui.Click(form, "bDelRh");
                Assert.False(Ui.ReadDct(dictionary).Contains("луна"));
                Assert.Empty(Ui.Get<ListView>(form, "lvDic").Items);
            });
        }
    }
}
