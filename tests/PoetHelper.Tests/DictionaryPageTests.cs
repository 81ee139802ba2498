/*
 * Exercises Form1's dictionary page: the word and rhyme boxes, the lvDic view, the lvSearch list,
 * and the insert, change, delete and create buttons. Each test starts the form inside Ui.Run,
 * usually on a .dct file written from word and '@'-wrapped rhyme pairs. It checks the messages in
 * Ui.Shown and the file read back through Ui.ReadDct.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PoetHelper.Tests
{
    [Collection("Ui")]
    public class DictionaryPageTests
    {
        [Fact]
        public void UnnamedDictionaryAsksWhereToSaveAnInsertedWord()
        {
            Ui.Run(() =>
            {
                string path = Path.Combine(Ui.NewFolder(), "new.dct");
                Form1 form = Ui.Start();
                Ui.Get<RichTextBox>(form, "rtbWord").Text = "дом";
                Ui.Get<RichTextBox>(form, "rtbRhyme").Text = "ком";
                // With no dictionary loaded, bChange reports that the word has no rhymes.
                Ui.Click(form, "bChange");
                Assert.Equal(" Словарь не содержит рифм к слову дом!!", Ui.Shown.Last());

                // No declines saving the new dictionary, so it stays unnamed and the insert below
                // asks for a file through the save dialog.
                Ui.Answer("No");
                Ui.Click(form, "bCreate");
                Ui.Get<RichTextBox>(form, "rtbWord").Text = "дом";
                Ui.Get<RichTextBox>(form, "rtbRhyme").Text = "ком";

                Ui.Answer(path);
                Ui.Click(form, "bInsertRhyme");

                // The chosen file receives the word and becomes the working dictionary.
                Assert.Equal("@ком@", Ui.ReadDct(path).Translate("дом"));
                Assert.Equal(path, Ui.Setting("sWorkDict"));
                Assert.Equal("дом", Ui.Get<ListView>(form, "lvDic").Items[0].Text);
            });
        }

        /// <summary>
        /// The two-letter word ли and the longer words starting with it let the search tests tell
        /// an exact match from longer ones; лес shares only its first letter.
        /// </summary>
        private static readonly string[] Words = { "ли", "@пли@", "лиса", "@краса@", "лист", "@свист@", "лес", "@вес@" };

        [Fact]
        public void ChosenRowFillsTheWordAndItsRhymes()
        {
            Ui.Run(() =>
            {
                string path;
                Form1 form = Ui.StartWith(out path, Words);
                ListView lvDic = Ui.Get<ListView>(form, "lvDic");
                Assert.Contains("лиса|краса", Ui.Rows(form, "lvDic"));

                Ui.ShowPageOf(form, lvDic);
                // Selecting a row copies its word, and its rhyme without the '@' marks, into the
                // edit boxes.
                lvDic.FindItemWithText("лист").Selected = true;

                Assert.Equal("лист", Ui.Get<RichTextBox>(form, "rtbWord").Text);
                Assert.Equal("свист", Ui.Get<RichTextBox>(form, "rtbRhyme").Text);
            });
        }

        [Fact]
        public void SearchAsYouTypeStartsAtTwoLettersAndListsOnlyLongerWords()
        {
            Ui.Run(() =>
            {
                string path;
                Form1 form = Ui.StartWith(out path, Words);
                ListView lvSearch = Ui.Get<ListView>(form, "lvSearch");

                // A single letter starts no search.
                Ui.Type(form, "rtbWord", "Л");
                Assert.Empty(lvSearch.Items);

                // At "Ли" the exact word ли fills in its rhyme despite the capital letter, and
                // lvSearch lists only the longer words beginning with it.
                Ui.Type(form, "rtbWord", "и");
                Assert.Equal("пли", Ui.Get<RichTextBox>(form, "rtbRhyme").Text);
                Assert.Equal(new[] { "лиса", "лист" }, Ui.Rows(form, "lvSearch").OrderBy(w => w));

                ListView lvDic = Ui.Get<ListView>(form, "lvDic");
                lvDic.FindItemWithText("лес").Checked = true;
                lvDic.FindItemWithText("лист").Checked = true;
                // Picking from lvSearch fills both boxes and leaves only that word checked in
                // lvDic, clearing the earlier checks.
                lvSearch.FindItemWithText("лиса").Selected = true;
                Assert.Equal("лиса", Ui.Get<RichTextBox>(form, "rtbWord").Text);
                Assert.Equal("краса", Ui.Get<RichTextBox>(form, "rtbRhyme").Text);
                Assert.Equal("лиса", lvDic.CheckedItems.Cast<ListViewItem>().Single().Text);
            });
        }

        [Fact]
        public void InsertAndChangeSplitRhymesAtSemicolonsAndCommas()
        {
            Ui.Run(() =>
            {
                string path;
                Form1 form = Ui.StartWith(out path, Words);
                RichTextBox rtbWord = Ui.Get<RichTextBox>(form, "rtbWord");
                RichTextBox rtbRhyme = Ui.Get<RichTextBox>(form, "rtbRhyme");
                // With both boxes empty, insert reports the missing word; with only a word, change
                // reports the missing rhymes.
                Ui.Click(form, "bInsertRhyme");
                rtbWord.Text = "Сад";
                Ui.Click(form, "bChange");
                Assert.Equal(new[] { " Отсутствует текст слова для поиска рифма!!", " Отсутствует текст рифм к слову!!" }, Ui.Shown);

                // Rhymes may be separated by ';' or ',', with or without spaces, and the word is
                // lowercased, so "Сад" is stored as "сад".
                rtbRhyme.Text = "лад; град,ряд";
                Ui.Click(form, "bInsertRhyme");
                Assert.Equal("@лад@град@ряд@", Ui.ReadDct(path).Translate("сад"));

                rtbWord.Text = "сад";
                rtbRhyme.Text = "клад, взгляд";
                Ui.Answer("Yes");
                // Change replaces the whole rhyme string, and lvDic shows the rhymes joined with
                // "; ".
                Ui.Click(form, "bChange");
                Assert.Equal("@клад@взгляд@", Ui.ReadDct(path).Translate("сад"));
                Assert.Contains("сад|клад; взгляд", Ui.Rows(form, "lvDic"));
            });
        }

        [Fact]
        public void CheckedWordsAreDeletedAndSaved()
        {
            Ui.Run(() =>
            {
                string path;
                Form1 form = Ui.StartWith(out path, Words);
                Ui.Click(form, "bDelRhymeFromDic");
                Assert.Equal(" В панели отображения словаря нет строк помеченных галочкой для удаления??", Ui.Shown.Single());

                // Yes confirms deleting the checked word; the file is rewritten and lvDic keeps
                // three rows.
                Ui.Get<ListView>(form, "lvDic").FindItemWithText("лес").Checked = true;
                Ui.Answer("Yes");
                Ui.Click(form, "bDelRhymeFromDic");

                Assert.False(Ui.ReadDct(path).Contains("лес"));
                Assert.Equal(3, Ui.Rows(form, "lvDic").Length);

                // A dictionary file that can't be written gives the code's message.
                Ui.Get<ListView>(form, "lvDic").FindItemWithText("лиса").Checked = true;
                // FileShare.None holds the file open exclusively, so the form's save fails while
                // this stream is open.
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    Ui.Answer("Yes", "OK");
                    Ui.Click(form, "bDelRhymeFromDic");
                }
                Assert.Equal("Ошибка сохранения словаря в файл " + path + "\nПопробуйте сохранить словарь по кнопке!", Ui.Shown.Last());
            });
        }
    }
}
