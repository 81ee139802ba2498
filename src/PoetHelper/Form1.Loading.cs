/*
 * Loads the working dictionary and the text to be worked on for the main form. A dictionary is
 * read from a binary-serialized .dct file, chosen either in a file dialog or from the combo box of
 * dictionaries in the same folder. iDicLoad also refills that combo box and a parallel list of
 * full paths. Text comes from a .txt file, a Word document opened through COM automation, or the
 * clipboard; all three fill sStringBuilder and then go through vCreateText, which shows the text
 * and, for the rhyme workflow, splits it into cleaned lines in lbText. The flags fBlock, fBlock1
 * and fChangeDic are shared with the rest of the form: they stop reentrant combo box events and
 * make the form ask before unsaved dictionary edits are thrown away.
 */
namespace PoetHelper
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Microsoft.Office.Interop.Word;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns 0 when the file deserializes to a Dictionary and 1 otherwise. On failure it also
        /// clears the working dictionary, its name and the combo box and calls iRegistry(2), so
        /// callers only show their own follow-up message. On success it sets sDirSave to the file's
        /// folder and lists every .dct file there. sWorkDict is not changed here, so callers assign
        /// it after a 0 result.
        /// </summary>
        private int iDicLoad(string sFileName)
        {
            string sText = string.Empty;
            BinaryFormatter formatter = null;
            FileStream fStream = null;
            var fError = false;
            try
            {
                if (this.workDict == null)
                {
                    this.workDict = new Dictionary();
                }

                fStream = new FileStream(sFileName, FileMode.Open, FileAccess.Read);
                formatter = new BinaryFormatter();
                // The binder is consulted to resolve the type names stored in the file while it is
                // deserialized.
                formatter.Binder = new DictionaryBinder();
                // The as-cast yields null instead of throwing when the file holds another type,
                // and the failure check below treats that null like a thrown exception.
                this.workDict = formatter.Deserialize(fStream) as Dictionary;
                // Set only after a successful read, so a failed load keeps the previous folder for
                // the next file dialog.
                this.sDirSave = Path.GetDirectoryName(sFileName);
            }
            catch (SerializationException)
            {
                fError = true;
            }
            catch (IOException)
            {
                fError = true;
            }
            finally
            {
                if (fStream != null)
                {
                    fStream.Close();
                }

                if (formatter != null)
                {
                    formatter = null;
                }
            }

            if (fError || this.workDict == null)
            {
                sText = "Не удалось загрузить словарь - " + sFileName + "!\n";
                sText += "Возможно файл словаря поврежден или создан в другой версии программы!!!!";
                MessageBox.Show(sText, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.workDict = null;
                this.sWorkDict = string.Empty;
                this.cbDicts.Items.Clear();
                this.cbDicts.Text = "Словарь не установлен";
                this.iRegistry(2);
                return 1;
            }

            // The folder is scanned again on every load, so the combo box shows the .dct files
            // present now. cbDicts gets bare file names for display and lbFiles gets full paths at
            // the same positions; cbDicts_SelectedIndexChanged uses that shared index to find the
            // path.
            var AllFile = Directory.GetFiles(this.sDirSave, "*.dct");
            this.cbDicts.Items.Clear();
            this.lbFiles = new ListBox();
            this.lbFiles.Items.Clear();
            int index = -1;
            for (var i = 0; i < AllFile.Length; i++)
            {
                sText = AllFile[i];
                if (string.IsNullOrEmpty(sText))
                {
                    continue;
                }

                // The comparison ignores case, so Main.dct and MAIN.DCT in the same folder count
                // as the loaded file, and that entry is preselected.
                if (sText.ToUpper() == sFileName.ToUpper())
                {
                    index = i;
                }

                this.cbDicts.Items.Add(Path.GetFileName(sText));
                this.lbFiles.Items.Add(sText);
            }

            if (index != -1)
            {
                // Setting SelectedIndex raises cbDicts_SelectedIndexChanged; both callers here set
                // fBlock first, so that handler returns at once instead of loading the dictionary
                // again.
                this.cbDicts.SelectedIndex = index;
                this.viHideIndecs = index;
            }

            // Uses sWorkDict as it stood before this call, because callers assign the new name
            // only after success; both callers then rewrite slb with the new name.
            this.slb.Text = "Загружен рабочий словарь: " + this.sWorkDict + " объемом " + this.workDict.Count.ToString(CultureInfo.InvariantCulture) + " записей";
            // A freshly loaded dictionary has no unsaved edits.
            this.fChangeDic = false;
            return 0;
        }

        /// <summary>
        /// fBlock1 makes vChoiseDic skip its final message box, and fBlock stops the combo box
        /// refill in iDicLoad from starting a second load; both flags are cleared once the choice
        /// is finished.
        /// </summary>
        private void bLoadDic_Click(object sender, EventArgs e)
        {
            this.fBlock1 = true;
            this.fBlock = true;
            this.lbWorkerFile.Text = "Текст не выбран";
            this.vChoiseDic();
            this.fBlock1 = false;
            this.fBlock = false;
        }

        /// <summary>
        /// Asks before replacing a dictionary that has unsaved edits (fChangeDic), then lets the
        /// user pick a .dct file. canselLoad marks a chosen file that failed to load and canselOp a
        /// cancelled dialog; each gets its own message. Only after a successful load are the views
        /// cleared and rebuilt through vLoadView.
        /// </summary>
        private void vChoiseDic()
        {
            var canselOp = false;
            var canselLoad = false;
            if (this.workDict != null && this.fChangeDic)
            {
                this.s = "Словарь" + this.sWorkDict
                             + " уже загружен!\n При повторной загрузке сделанные Вами изменения после старта программы пропадут! Продолжить??";
                if (MessageBox.Show(this.s, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            this.fChangeDic = false;
            this.openFileDialog1.Filter = "Файлы словарей (*.dct)|*.dct";
            // If the stored folder no longer exists, the dialog keeps its own start folder.
            if (Directory.Exists(this.sDirSave))
            {
                this.openFileDialog1.InitialDirectory = this.sDirSave;
            }

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The old dictionary is dropped only once a file is chosen; a cancelled dialog
                // keeps it in use.
                this.workDict = null;
                if (this.iDicLoad(this.openFileDialog1.FileName) == 1)
                {
                    canselLoad = true;
                }
                else
                {
                    this.sDirSave = Path.GetDirectoryName(this.openFileDialog1.FileName);
                    // The name is stored only after iDicLoad returned 0, and is then saved through
                    // iRegistry(2).
                    this.sWorkDict = this.openFileDialog1.FileName;
                    this.iRegistry(2);
                }
            }
            else
            {
                canselOp = true;
            }

            if (canselLoad)
            {
                this.s = "Новый cловарь не загружен! Рабочий словарь не выбран!";
                MessageBox.Show(this.s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (canselOp)
            {
                this.s = "Новый cловарь не загружен!";
                // After a cancel, workDict is null only when no dictionary was loaded before, so
                // the extra line appears just in that case.
                if (this.workDict == null)
                {
                    this.s += "\nРабочий словарь не выбран!";
                }

                MessageBox.Show(this.s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            this.vClear();
            this.vLoadView();
            this.s = "Загружен рабочий словарь: " + this.sWorkDict + " объемом " + this.workDict.Count.ToString(CultureInfo.InvariantCulture) + " записей";
            this.slb.Text = this.s;
            // When called from bLoadDic_Click, fBlock1 is true, so the status bar line is the only
            // notice.
            if (this.fBlock1)
            {
                return;
            }

            MessageBox.Show(this.s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.fChangeDic = false;
        }

        private void bSaveDic_Click(object sender, EventArgs e)
        {
            this.vSaveDic(1);
        }

        /// <summary>
        /// Loads the dictionary picked in the combo box; its index also picks the full path in
        /// lbFiles. fBlock makes the handler return early during changes made in code, and it is
        /// set here so the refill done by iDicLoad does not re-enter.
        /// </summary>
        private void cbDicts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.fBlock)
            {
                return;
            }

            this.fBlock = true;
            int index = this.cbDicts.SelectedIndex;
            // Relies on lbFiles holding the full path at the same index, because iDicLoad fills
            // both lists together.
            var sFile = (string)this.lbFiles.Items[index];
            var fNotLoad = false;
            if (this.workDict != null && this.fChangeDic)
            {
                this.s = "Словарь" + this.sWorkDict
                             + " загружен и в нем выполнялись изменения!\n При выборе нового словаря сделанные Вами изменения пропадут! Продолжить??";
                if (MessageBox.Show(this.s, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // If the user refuses, the old dictionary stays loaded; in this case and on a
                    // failed load, fBack is set, timer1 is started and fBlock is left set.
                    this.fBack = true;
                    this.timer1.Enabled = true;
                    return;
                }
            }

            // From here on the old dictionary is gone, even if the new file fails to load.
            this.workDict = null;
            if (this.iDicLoad(sFile) == 1)
            {
                fNotLoad = true;
            }
            else
            {
                this.sDirSave = Path.GetDirectoryName(sFile);
                this.sWorkDict = sFile;
                this.iRegistry(2);
            }

            if (fNotLoad)
            {
                this.s = "Новый cловарь не загружен! Рабочий словарь не выбран!";
                MessageBox.Show(this.s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.fBack = true;
                this.timer1.Enabled = true;
                this.cbDicts.Text = "Словарь не установлен";
                return;
            }

            this.sWorkDict = sFile;
            this.s = "Загружен рабочий словарь: " + this.sWorkDict + " объемом " + this.workDict.Count.ToString(CultureInfo.InvariantCulture) + " записей";
            this.slb.Text = this.s;
            MessageBox.Show(this.s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // fBlock is released only after the success message, so later selections by the user
            // are handled again.
            this.fBlock = false;
            this.lbCreatetText.Text = "Подготовлен текст ";
            this.labRhymes.Text = "Поиск рифм не выполнялся";
            // Clears the views and rebuilds them from the new dictionary, as the dialog path in
            // vChoiseDic does.
            this.vClear();
            this.vLoadView();
            this.fChangeDic = false;
        }

        /// <summary>
        /// Starts the rhyme-text workflow with target 0.
        /// </summary>
        private void bAddDik_Click(object sender, EventArgs e)
        {
            this.vCreateTextFromFile(0);
        }

        /// <summary>
        /// gde selects the target. 0 loads the text to search rhymes in: its start folder is
        /// sDirFiles, the folder is stored with iRegistry(3), and the text is shown in tbText and
        /// split into lbText. 1 loads a poem into rtbPoet, with folder sDirSavePoema stored through
        /// iRegistry(5). Both targets need a loaded dictionary, and the loader is chosen by file
        /// extension.
        /// </summary>
        private void vCreateTextFromFile(int gde)
        {
            if (this.workDict == null)
            {
                switch (gde)
                {
                    case 0:
                        this.s = "Рифмы не могут быть подготовлены - не создан или не загружен рабочий словарь!";
                        break;
                    case 1:
                        this.s = "Для продолжения работы с файлом произведения должен быть загружен словарь! !";
                        break;
                }

                MessageBox.Show(this.s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.openFileDialog1.Filter = "Текстовые(.txt) файлы|*.txt|Документ Word(.doc,docx)файлы|*.doc*";
            switch (gde)
            {
                case 0:
                    this.openFileDialog1.InitialDirectory = this.sDirFiles;
                    break;
                case 1:
                    this.openFileDialog1.InitialDirectory = this.sDirSavePoema;
                    break;
            }

            this.openFileDialog1.FileName = string.Empty;
            // The views are cleared before the dialog opens, so cancelling also leaves them empty.
            this.vClear();
            if (this.openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            switch (gde)
            {
                case 0:
                    this.sDirFiles = Path.GetDirectoryName(this.openFileDialog1.FileName);
                    this.lbWorkerFile.Text = "Загружен файл: " + this.openFileDialog1.FileName;
                    this.iRegistry(3);
                    break;
                case 1:
                    this.sDirSavePoema = Path.GetDirectoryName(this.openFileDialog1.FileName);
                    this.iRegistry(5);
                    break;
            }

            string sff;
            sff = Path.GetExtension(this.openFileDialog1.FileName);
            // Matches on the upper-cased extension: .txt and .TXT go to vLoadText, while .doc,
            // .docx and .DOCX all contain DOC and go to vLoadDoc. Any other extension loads
            // nothing.
            if (sff.ToUpper().Contains("TXT"))
            {
                this.vLoadText(this.openFileDialog1.FileName, gde);
                return;
            }

            if (sff.ToUpper().Contains("DOC"))
            {
                this.vLoadDoc(this.openFileDialog1.FileName, gde);
            }
        }

        // завершаются только скрытые экземпляры Word (без окна), какие запускает программа;
        // Word пользователя с открытыми документами не трогается
        private void vKillWord()
        {
            // GetProcessesByName takes a process name without extension; the second lookup, with
            // WINWORD.EXE, runs only when the first one finds no process.
            Process[] procWord =
                Process.GetProcessesByName("WINWORD");
            if (procWord.Length > 0)
            {
                for (var i = 0; i < procWord.Length; i++)
                {
                    // A zero MainWindowHandle means the process has no main window; this is how
                    // hidden instances are told apart.
                    if (procWord[i].MainWindowHandle == IntPtr.Zero)
                    {
                        procWord[i].Kill();
                    }
                }

                return;
            }

            procWord =
                Process.GetProcessesByName("WINWORD.EXE");
            if (procWord.Length <= 0)
            {
                return;
            }

            for (var j = 0; j < procWord.Length; j++)
            {
                if (procWord[j].MainWindowHandle == IntPtr.Zero)
                {
                    procWord[j].Kill();
                }
            }
        }

        /// <summary>
        /// Reads the whole text of a Word document through COM automation and passes it to
        /// vCreateText. Hidden Word processes are ended first. Then a new hidden instance opens the
        /// file, the selection is stretched over the entire main story, and its text is copied into
        /// sStringBuilder. Any error while opening or reading shows one message and returns before
        /// Quit is called.
        /// </summary>
        private void vLoadDoc(string sFile, int gde)
        {
            this.vKillWord();
            try
            {
                var clsidWord = new Guid("000209FF-0000-0000-C000-000000000046");
                // The object is created from its COM class id and cast to the Word Application
                // interface; setting Visible to false keeps it without a window.
                this.wordapp =
                    (Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(clsidWord));
                this.wordapp.Visible = false;
                // Documents.Open takes every argument by reference as object, so each one needs a
                // local; Type.Missing leaves that option at Word's default.
                object fileName = sFile;
                object confirmConversions = true;
                object readOnly = false;
                object addToRecentFiles = true;
                object passwordDocument = Type.Missing;
                object passwordTemplate = Type.Missing;
                object revert = false;
                object writePasswordDocument = Type.Missing;
                object writePasswordTemplate = Type.Missing;
                var format = Type.Missing;
                var encoding = Type.Missing;
                object visible = Type.Missing;
                object openAndRepair = Type.Missing;
                object docDirection = Type.Missing;
                object noEncodingDialog = false;
                object xmlTransform = Type.Missing;
                this.worddocument = this.wordapp.Documents.Open(
                    ref fileName,
                    ref confirmConversions,
                    ref readOnly,
                    ref addToRecentFiles,
                    ref passwordDocument,
                    ref passwordTemplate,
                    ref revert,
                    ref writePasswordDocument,
                    ref writePasswordTemplate,
                    ref format,
                    ref encoding,
                    ref visible,
                    ref openAndRepair,
                    ref docDirection,
                    ref noEncodingDialog,
                    ref xmlTransform);
                // Both arrays are sized to the document's paragraph count.
                this.vsrgString1 = new string[this.worddocument.Paragraphs.Count];
                this.vsrgString2 = new string[this.worddocument.Paragraphs.Count];
                object unit = WdUnits.wdStory;
                object extend = WdMovementType.wdMove;
                // HomeKey with wdMove puts the cursor at the start of the story, and EndKey with
                // wdExtend then extends the selection to its end. Range.Text is then the whole
                // main text, with Word's paragraph marks (\r) and manual line breaks (\v) still in
                // it.
                this.wordapp.Selection.HomeKey(ref unit, ref extend);
                unit = WdUnits.wdStory;
                extend = WdMovementType.wdExtend;
                this.wordapp.Selection.EndKey(ref unit, ref extend);
                this.sStringBuilder = new StringBuilder();
                var str = this.wordapp.Selection.Range.Text;
                this.sStringBuilder.Append(str);
                this.vCreateText(gde);
                // Only gde 0 resets the rhyme status label; the two labels after the try block are
                // set for both targets.
                if (gde == 0)
                {
                    this.lbWorkerFile.Text = "Загружен файл: " + this.openFileDialog1.FileName;
                    this.lbCreatetText.Text = "Подготовлен текст ";
                    this.labRhymes.Text = "Поиск рифм не выполнялся";
                }
            }
            catch (Exception)
            {
                MessageBox.Show(" Ошибка при разборе документа Word!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.lbWorkerFile.Text = "Загружен файл: " + this.openFileDialog1.FileName;
            this.lbCreatetText.Text = "Подготовлен текст ";
            try
            {
                // Quit is called through _Application because Application also exposes a Quit
                // event with the same name. Any error while quitting is ignored, since the text is
                // already loaded.
                object format = WdOriginalFormat.wdWordDocument, saveChanges = WdSaveOptions.wdPromptToSaveChanges,
                       originalFormat = Type.Missing;
                ((_Application)this.wordapp).Quit(ref saveChanges, ref format, ref originalFormat);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Normalizes the line ends of the text in sStringBuilder and shows it; for gde 0 it also
        /// strips punctuation and digits and splits the result into lines in lbText. sStringBuilder
        /// is changed in place, so afterwards it holds the stripped text. lbText is only appended
        /// to, so callers clear it first through vClear.
        /// </summary>
        private void vCreateText(int gde)
        {
            // Word's manual line breaks become ordinary line ends.
            this.sStringBuilder.Replace('\v', '\r');
            this.s = this.sStringBuilder.ToString();
            // Example: Word text a\rb becomes a\r\nb. File text a\r\nb first becomes a\r\n\nb, and
            // the \n\n step turns it back into a\r\nb, so both sources end up with one \r\n per
            // line.
            this.s = this.s.Replace("\r", "\r\n");
            this.s = this.s.Replace("\r\r", "\r");
            this.s = this.s.Replace("\n\n", "\n");
            if (gde == 0)
            {
                this.tbText.Text = this.s;
            }
            else
            {
                // A poem is only displayed, so no word list is built.
                this.rtbPoet.Text = this.s;
                return;
            }

            // The builder still holds the raw line ends here; they are normalized the same way
            // below, before splitting.
            this.sStringBuilder.Replace("'", string.Empty);
            this.sStringBuilder.Replace("«", string.Empty);
            this.sStringBuilder.Replace("»", string.Empty);
            this.sStringBuilder.Replace(",", string.Empty);
            this.sStringBuilder.Replace(".", string.Empty);
            this.sStringBuilder.Replace(")", string.Empty);
            this.sStringBuilder.Replace("(", string.Empty);
            this.sStringBuilder.Replace("!", string.Empty);
            this.sStringBuilder.Replace("?", string.Empty);
            this.sStringBuilder.Replace(":", string.Empty);
            this.sStringBuilder.Replace(";", string.Empty);
            // Both dash kinds become spaces so that words joined by a dash stay separate instead
            // of merging into one.
            this.sStringBuilder.Replace("—", " ");
            this.sStringBuilder.Replace("-", " ");
            this.sStringBuilder.Replace("=", string.Empty);
            this.sStringBuilder.Replace("+", string.Empty);
            this.sStringBuilder.Replace("_", string.Empty);
            this.sStringBuilder.Replace("*", string.Empty);
            this.sStringBuilder.Replace("&", string.Empty);
            this.sStringBuilder.Replace("^", string.Empty);
            this.sStringBuilder.Replace("%", string.Empty);
            this.sStringBuilder.Replace("$", string.Empty);
            this.sStringBuilder.Replace("@", string.Empty);
            this.sStringBuilder.Replace("\"", string.Empty);
            this.sStringBuilder.Replace("`", string.Empty);
            this.sStringBuilder.Replace("~", string.Empty);
            this.sStringBuilder.Replace("{", string.Empty);
            this.sStringBuilder.Replace("}", string.Empty);
            this.sStringBuilder.Replace("[", string.Empty);
            this.sStringBuilder.Replace("]", string.Empty);
            this.sStringBuilder.Replace("|", string.Empty);
            this.sStringBuilder.Replace("/", string.Empty);
            this.sStringBuilder.Replace("\\", string.Empty);
            this.sStringBuilder.Replace(">", string.Empty);
            this.sStringBuilder.Replace("<", string.Empty);
            // Each pass halves a run of spaces, so five passes reduce a run of up to 32 spaces to
            // one: 32, 16, 8, 4, 2, 1. Digits are removed after this, so a number standing alone
            // between words leaves two spaces.
            this.sStringBuilder.Replace("  ", " ");
            this.sStringBuilder.Replace("  ", " ");
            this.sStringBuilder.Replace("  ", " ");
            this.sStringBuilder.Replace("  ", " ");
            this.sStringBuilder.Replace("  ", " ");
            this.sStringBuilder.Replace("1", string.Empty);
            this.sStringBuilder.Replace("2", string.Empty);
            this.sStringBuilder.Replace("3", string.Empty);
            this.sStringBuilder.Replace("4", string.Empty);
            this.sStringBuilder.Replace("5", string.Empty);
            this.sStringBuilder.Replace("6", string.Empty);
            this.sStringBuilder.Replace("7", string.Empty);
            this.sStringBuilder.Replace("8", string.Empty);
            this.sStringBuilder.Replace("9", string.Empty);
            this.sStringBuilder.Replace("0", string.Empty);
            this.sStringBuilder.Replace("\r", "\r\n");
            this.sStringBuilder.Replace("\r\r", "\r");
            this.sStringBuilder.Replace("\n\n", "\n");
            // строки разделены "\r\n" (выше) или "\n" (буфер обмена); Environment.NewLine под Mono - "\n"
            var regex = new Regex("\r?\n");
            // sS keeps every line, empty ones included.
            this.sS = regex.Split(this.sStringBuilder.ToString());
            for (var i = 0; i < this.sS.Length; i++)
            {
                this.s = this.sS[i];
                // Lines no longer than viLength become empty entries, which keeps each lbText
                // index equal to the line's position in the text. Example with viLength 3: cat
                // becomes an empty entry, cats is kept.
                if (!string.IsNullOrEmpty(this.s) && this.s.Length > this.viLength)
                {
                    this.lbText.Items.Add(this.sS[i]);
                }
                else
                {
                    this.lbText.Items.Add(string.Empty);
                }
            }
        }

        /// <summary>
        /// Empties the text boxes and the rhyme, search and dictionary list views, including their
        /// columns, so whatever fills a list view next has to add its columns again.
        /// </summary>
        private void vClear()
        {
            this.tbText.Text = string.Empty;
            this.rtbWord.Text = string.Empty;
            this.rtbRhyme.Text = string.Empty;
            this.lbText.Items.Clear();
            this.lvRhyme.Items.Clear();
            this.lvRhyme.Columns.Clear();
            this.lvSearch.Items.Clear();
            this.lvSearch.Columns.Clear();
            this.lvDic.Items.Clear();
            this.lvDic.Columns.Clear();
        }

        /// <summary>
        /// Reads with the system default encoding. Each line is appended with \r\n, so the last
        /// line ends with one too, and vCreateText sees one line end per line.
        /// </summary>
        private void vLoadText(string path, int gde)
        {
            this.sStringBuilder = new StringBuilder();
            using (TextReader textReader = new StreamReader(path, Encoding.Default))
            {
                // Peek returns -1 at end of file, which ends the loop.
                while (textReader.Peek() != -1)
                {
                    this.s = textReader.ReadLine();
                    this.sStringBuilder.Append(this.s + "\r\n");
                }

                this.vCreateText(gde);
                if (gde == 0)
                {
                    this.lbWorkerFile.Text = "Загружен файл: " + this.openFileDialog1.FileName;
                    this.lbCreatetText.Text = "Подготовлен текст ";
                    this.labRhymes.Text = "Поиск рифм не выполнялся";
                }
            }
        }

        /// <summary>
        /// Only backspace and digits get through; setting e.Handled drops every other typed
        /// character.
        /// </summary>
        private void tbLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\b')
            {
                return;
            }

            if (!char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// TryParse fails on empty text or on a value beyond the int range, and then viLength keeps
        /// its old value. A parsed value such as 12 is stored and saved through iRegistry(4).
        /// </summary>
        private void tbLength_KeyUp(object sender, KeyEventArgs e)
        {
            int length;
            if (int.TryParse(this.tbLength.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out length))
            {
                this.viLength = length;
                this.iRegistry(4);
            }
        }

        /// <summary>
        /// Loads the clipboard text into the rhyme workflow, the same as a text file with gde 0. A
        /// dictionary must be loaded first. The views are cleared before the clipboard is checked,
        /// so a clipboard without text leaves them empty.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.workDict == null)
            {
                this.s = "Рифмы не могут быть подготовлены - не создан или не загружен рабочий словарь!";
                MessageBox.Show(this.s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.vClear();
            if (!Clipboard.ContainsText())
            {
                return;
            }

            this.sStringBuilder = new StringBuilder();
            try
            {
                // A failure reading the clipboard or preparing the text ends in the catch below,
                // after the views were already cleared.
                this.s = Clipboard.GetText();
                this.sStringBuilder.Append(this.s);
                this.vCreateText(0);
                this.lbCreatetText.Text = "Подготовлен текст ";
                this.lbWorkerFile.Text = "Загружен текст из буфера обмена";
                this.labRhymes.Text = "Поиск рифм не выполнялся";
            }
            catch (Exception)
            {
                MessageBox.Show(" Ошибка при чтении текста из буфера обмена!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The rhyme search itself runs in vGetRhymeView.
        /// </summary>
        private void bgetRhume_Click(object sender, EventArgs e)
        {
            this.vGetRhymeView();
        }
    }
}
