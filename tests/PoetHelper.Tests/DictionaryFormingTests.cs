/*
 * Drives Form1 through its dictionary and text pages and checks what reaches the disk, the
 * settings and the user. Each test runs inside Ui.Run and starts the form on a .dct file written
 * from alternating word and '@'-wrapped rhyme strings. Ui.Answer sets, in order, the replies for
 * the message boxes and file dialogs that the next clicks open. Assertions read the messages in
 * Ui.Shown, the files through Ui.ReadDct, the settings through Ui.Setting, and list rows through
 * Ui.Rows, whose columns are joined with '|'. The "Ui" collection, with parallel runs off for the
 * assembly, keeps these tests from running at the same time.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PoetHelper.Tests
{
    [Collection("Ui")]
    public class DictionaryFormingTests
    {
        [Fact]
        public void CreatedDictionaryIsSavedWhereTheUserChoosesOrStaysUnnamed()
        {
            Ui.Run(() =>
            {
                string old;
                // The old file holds one word, so its count shows whether later steps wrote over
                // it.
                Form1 form = Ui.StartWith(out old, "кот", "@рот@");
                string path = Path.Combine(Path.GetDirectoryName(old), "new.dct");

                // A cancelled save leaves the new dictionary unnamed, so an inserted word asks
                // where to go and the old dictionary's file stays as it was.
                Ui.Answer("Yes", null);
                Ui.Click(form, "bCreate");
                Ui.Get<RichTextBox>(form, "rtbWord").Text = "дом";
                Ui.Get<RichTextBox>(form, "rtbRhyme").Text = "ком";
                // The null reply cancels the save dialog the insert opens, so the last thing shown
                // is that dialog.
                Ui.Answer((string)null);
                Ui.Click(form, "bInsertRhyme");
                Assert.Equal("dialog", Ui.Shown.Last());
                Assert.Equal(1, Ui.ReadDct(old).Count);

                // Yes, the path and OK answer, in turn, the create question, the save dialog and
                // the message confirming the save.
                Ui.Answer("Yes", path, "OK");
                Ui.Click(form, "bCreate");

                // A created dictionary has no entries and becomes the working one: its path is
                // stored as sWorkDict and its file name is shown in cbDicts.
                Assert.Equal(0, Ui.ReadDct(path).Count);
                Assert.Equal(path, Ui.Setting("sWorkDict"));
                Assert.Equal("new.dct", Ui.Get<ComboBox>(form, "cbDicts").Text);
                Assert.Equal("Словарь " + path + " сохранен и установлен в качестве рабочено словаря программы!", Ui.Shown.Last());

                // A file that can't be written gives the code's message and leaves no dictionary.
                string lost = Path.Combine(Path.GetDirectoryName(old), "gone", "new.dct");
                Ui.Answer("Yes", lost, "OK");
                Ui.Click(form, "bCreate");
                Assert.Equal("Ошибка сохранения словаря в файл " + lost + "\nПопытка создания словаря неудачна!!!", Ui.Shown.Last());
                Assert.Null(Ui.Get<Dictionary>(form, "workDict"));
            });
        }

        [Fact]
        public void DemoLimitSavesFiveHundredEntriesAndNeitherSavesNorChangesMore()
        {
            Ui.Run(() =>
            {
                string path;
                // SelectMany yields "слово0", "@рифма@", "слово1" and so on, so the file holds
                // exactly 500 entries, which the demo still saves.
                Form1 form = Ui.StartWith(out path, Enumerable.Range(0, 500).SelectMany(i => new[] { "слово" + i, "@рифма@" }).ToArray());
                string copy = Path.Combine(Path.GetDirectoryName(path), "copy.dct");

                Ui.Answer(copy);
                Ui.Click(form, "bSaveDic");
                Assert.Equal(500, Ui.ReadDct(copy).Count);

                Ui.Get<RichTextBox>(form, "rtbWord").Text = "новое";
                Ui.Get<RichTextBox>(form, "rtbRhyme").Text = "слово";
                Ui.Answer("OK");
                // One more word would pass the limit, so the insert shows the demo message and the
                // saved copy keeps 500 entries.
                Ui.Click(form, "bInsertRhyme");
                Assert.Equal("В демоверсии в словарь, содержащий более 500 рифм не могут быть внесены изменения и сам словарь сохранен!", Ui.Shown.Last());
                Assert.Equal(500, Ui.ReadDct(copy).Count);

                // Clearing Ui.Shown lets the next assertion check that a second save shows only
                // the demo message.
                Ui.Shown.Clear();
                Ui.Answer("OK");
                Ui.Click(form, "bSaveDic");
                Assert.Equal(new[] { "В демоверсии словарь, содержащий более 500 рифм, не может быть ни создан, ни сохранен!" }, Ui.Shown);
            });
        }

        [Fact]
        public void SwitchingDictionaryAsksFirstWhenChangesAreUnsaved()
        {
            Ui.Run(() =>
            {
                // The two dictionaries share one folder so cbDicts can offer both; the form starts
                // on work.dct.
                string folder = Ui.NewFolder();
                string other = Path.Combine(folder, "other.dct");
                Ui.WriteDct(Path.Combine(folder, "work.dct"), "дом", "@ком@");
                Ui.WriteDct(other, "кот", "@рот@");
                Form1 form = Ui.StartWith(Path.Combine(folder, "work.dct"));
                ComboBox cbDicts = Ui.Get<ComboBox>(form, "cbDicts");
                string copy = Path.Combine(folder, "copy.dct");
                // Saving a copy makes copy.dct the working dictionary, as the status line checked
                // below shows.
                Ui.Answer(copy);
                Ui.Click(form, "bSaveDic");
                Ui.Get<RichTextBox>(form, "rtbWord").Text = "дом";
                Ui.Get<RichTextBox>(form, "rtbRhyme").Text = "ком";
                // Answering No to bChange's question leaves the in-memory change unsaved.
                Ui.Answer("No");
                Ui.Click(form, "bChange");

                // Declining the switch keeps the current dictionary. After Ui.Pump runs the queued
                // UI work, cbDicts shows copy.dct again and lvDic is unchanged.
                Ui.Answer("No");
                cbDicts.SelectedItem = "other.dct";
                Ui.Pump();
                Assert.Equal("copy.dct", cbDicts.Text);
                Assert.Equal("Загружен рабочий словарь: " + copy + " объемом 1 записей", Ui.Get<ToolStripStatusLabel>(form, "slb").Text);
                Assert.Equal(new[] { "дом|ком" }, Ui.Rows(form, "lvDic"));

                // Yes and then OK let the switch go ahead; the other file is loaded and recorded
                // as sWorkDict.
                Ui.Answer("Yes", "OK");
                cbDicts.SelectedItem = "other.dct";
                Assert.Equal(new[] { "кот|рот" }, Ui.Rows(form, "lvDic"));
                Assert.Equal(other, Ui.Setting("sWorkDict"));

                Ui.Get<RichTextBox>(form, "rtbWord").Text = "кот";
                Ui.Get<RichTextBox>(form, "rtbRhyme").Text = "рот";
                // The first No leaves the new change unsaved and the second declines the switch
                // that follows, so cbDicts returns to other.dct.
                Ui.Answer("No", "No");
                Ui.Click(form, "bChange");
                cbDicts.SelectedItem = "work.dct";
                Ui.Pump();
                Assert.Equal("other.dct", cbDicts.Text);
            });
        }

        [Fact]
        public void MergedDictionaryAddsItsRhymesOnceAndIsSaved()
        {
            Ui.Run(() =>
            {
                string path;
                // Merging "@лом@сом@" into "@ком@лом@" should add сом alone, while кот arrives as
                // a new word.
                Form1 form = Ui.StartWith(out path, "дом", "@ком@лом@");
                string other = Path.Combine(Ui.NewFolder(), "other.dct");
                Ui.WriteDct(other, "дом", "@лом@сом@", "кот", "@рот@");

                Ui.Answer(other, "OK");
                Ui.Click(form, "bAddDct");

                // The merge is saved to the working file itself, so reading that file back shows
                // the combined rhymes.
                Dictionary saved = Ui.ReadDct(path);
                Assert.Equal("@ком@лом@сом@", saved.Translate("дом"));
                Assert.Equal("@рот@", saved.Translate("кот"));
                Assert.Equal(2, Ui.Rows(form, "lvDic").Length);

                // A file that holds a type other than the dictionary's is refused before that
                // type is made, and nothing is merged.
                Foreign.WriteDct(other);
                Ui.Answer(other, "OK");
                Ui.Click(form, "bAddDct");
                Assert.StartsWith("Не удалось загрузить словарь - " + other, Ui.Shown.Last());
                // Made stays 0, and the working file still has its two entries.
                Assert.Equal(0, Foreign.Made);
                Assert.Equal(2, Ui.ReadDct(path).Count);
            });
        }

        [Fact]
        public void TextFromAFileIsShownAndCleanedIntoLines()
        {
            Ui.Run(() =>
            {
                string path;
                Form1 form = Ui.StartWith(out path, "дом", "@ком@");

                Ui.LoadText(form, "Я помню чудное мгновенье:", "Ах!", "В 1825 году, (осенью)");

                // tbText shows the file as read, with every line ending in CRLF.
                Assert.Equal("Я помню чудное мгновенье:\r\nАх!\r\nВ 1825 году, (осенью)\r\n", Ui.Get<TextBox>(form, "tbText").Text);
                // Empty items are dropped before comparing, so only lines with content are
                // checked.
                string[] lines = Ui.Get<ListBox>(form, "lbText").Items.Cast<string>().Where(l => l != "").ToArray();
                // Punctuation and digits are removed from the kept lines, leaving two spaces where
                // "1825" stood; "Ах!" gives no line.
                Assert.Equal(new[] { "Я помню чудное мгновенье", "В  году осенью" }, lines);
            });
        }

        [Fact]
        public void TextFromTheClipboardIsShown()
        {
            Ui.Run(() =>
            {
                string path;
                Form1 form = Ui.StartWith(out path, "дом", "@ком@");
                Clipboard.SetText("Передо мной явилась ты");

                // button1 takes its text from the clipboard instead of a file, and lbWorkerFile
                // names that source.
                Ui.Click(form, "button1");

                Assert.Equal("Передо мной явилась ты", Ui.Get<TextBox>(form, "tbText").Text);
                Assert.Equal("Загружен текст из буфера обмена", Ui.Get<Label>(form, "lbWorkerFile").Text);
            });
        }

        [Fact]
        public void LineLengthTakesDigitsOnlyAndIsKept()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                TextBox tbLength = Ui.Get<TextBox>(form, "tbLength");
                tbLength.Clear();

                // Typed key by key, the letter in "1x5" is rejected, and the digits that remain
                // are stored as the viLength setting.
                Ui.Type(form, "tbLength", "1x5");

                Assert.Equal("15", tbLength.Text);
                Assert.Equal(15, Ui.Setting("viLength"));
            });
        }

        // Lines of more than 10 letters; "abcde fghi" is no longer than tbLength and ends a stanza.
        private static readonly string[] Song =
        {
            "We were singing", "a golden ring", "joy is bringing", "gifts to the king", "abcde fghi",
            "out in the night", "a lamp of light", "a lovely sight", "abcde fghi",
            "I climbed a tree", "and I was free", "abcde fghi",
            "under the tree", "the bird is free", "abcde fghi",
            "look at the moon", "we leave soon",
        };

        [Fact]
        public void RhymeSearchPairsLongestEndingsOncePerPassAndCountsRepeats()
        {
            Ui.Run(() =>
            {
                string path;
                Form1 form = Ui.StartWith(out path, "дом", "@ком@");
                Label labRhymes = Ui.Get<Label>(form, "labRhymes");
                Ui.LoadText(form, Song);

                // Without cbMirror each pair is counted in both orders. Six pairs, with tree/free
                // found twice, give 12 rows' worth, of which 10 differ.
                Ui.Click(form, "bgetRhume");
                Assert.Equal("Всего рифм (с зеркальными) 12 - не повторенных: 10", labRhymes.Text);
                // A row holds the word, its rhyme and a five-digit count.
                Assert.Contains("bringing|singing|00001", Ui.Rows(form, "lvRhyme"));

                // Checking cbMirror alone reruns the search and keeps one direction per pair,
                // halving the totals to 6 and 5.
                Ui.Get<CheckBox>(form, "cbMirror").Checked = true;
                // "singing" takes "bringing" on four letters before "ring" on three; "night" pairs
                // with "light" only, and "sight" is left.
                Assert.Equal(new[] { "moon|soon|00001", "night|light|00001", "ring|king|00001", "singing|bringing|00001", "tree|free|00002" }, Ui.Rows(form, "lvRhyme"));
                Assert.Equal("Всего рифм (без зеркальных) 6 - не повторенных: 5", labRhymes.Text);

                // rbSort2 puts the count first, and the only pair found twice comes to the top.
                Ui.Get<RadioButton>(form, "rbSort2").Checked = true;
                Assert.Equal("00002|tree|free", Ui.Rows(form, "lvRhyme")[0]);
            });
        }

        [Fact]
        public void ShortLineEndsAStanzaUnlessTheWholeTextIsOne()
        {
            Ui.Run(() =>
            {
                string path;
                Form1 form = Ui.StartWith(out path, "дом", "@ком@");
                Ui.Get<CheckBox>(form, "cbMirror").Checked = true;
                // The short line "abcde fghi" splits these lines into two stanzas, putting moon
                // and soon in different ones.
                Ui.LoadText(form, "look at the moon", "under the tree", "abcde fghi", "we leave soon", "blue is the sky");

                Ui.Click(form, "bgetRhume");
                Assert.Empty(Ui.Rows(form, "lvRhyme"));

                // cbList treats the whole text as one stanza, so moon and soon pair.
                Ui.Get<CheckBox>(form, "cbList").Checked = true;
                Ui.Click(form, "bgetRhume");
                Assert.Equal(new[] { "moon|soon|00001" }, Ui.Rows(form, "lvRhyme"));
            });
        }

        [Fact]
        public void CheckedPairsAreDroppedFromTheList()
        {
            Ui.Run(() =>
            {
                string path;
                Form1 form = Ui.StartWith(out path, "дом", "@ком@");
                Ui.LoadText(form, "look at the moon", "we leave soon");
                Ui.Click(form, "bgetRhume");
                ListView lvRhyme = Ui.Get<ListView>(form, "lvRhyme");
                // Without cbMirror the search lists both moon|soon and soon|moon; checking the
                // first row and deleting leaves the mirrored row.
                lvRhyme.Items[0].Checked = true;

                Ui.Click(form, "bDelRhyme");

                Assert.Equal(new[] { "soon|moon|00001" }, Ui.Rows(form, "lvRhyme"));
            });
        }

        [Fact]
        public void FoundPairsAreAddedOnceAndSavedOnYes()
        {
            Ui.Run(() =>
            {
                string path;
                Form1 form = Ui.StartWith(out path, "moon", "@spoon@");
                Ui.LoadText(form, "look at the moon", "we leave soon");
                Ui.Click(form, "bgetRhume");

                // Each click on bRhymeInDic is answered with Yes and then OK.
                Ui.Answer("Yes", "OK", "Yes", "OK");
                Ui.Click(form, "bRhymeInDic");
                Ui.Click(form, "bRhymeInDic");

                Dictionary saved = Ui.ReadDct(path);
                // soon is appended to moon's existing rhymes only once despite two clicks, and
                // soon is added as a new word rhyming with moon.
                Assert.Equal("@spoon@soon@", saved.Translate("moon"));
                Assert.Equal("@moon@", saved.Translate("soon"));
            });
        }
    }
}
