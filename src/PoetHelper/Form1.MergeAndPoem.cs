/*
 * Merges another saved dictionary into the working one, runs the poem editor (changed flag, save
 * to a text file, clear with confirmation), and looks up, adds and deletes rhymes for the word in
 * tbWord. A word's rhymes are kept as one string with each rhyme between '@' marks, such as
 * "@ком@лом@", and merging, listing and deleting all split or match on those marks. Every
 * dictionary edit here is followed by vSaveThis and vLoadView, so the file and the lvDic view
 * follow the in-memory workDict. sGetPoemWord is the shared guard for the rhyme buttons: it checks
 * that workDict exists and returns the lowercased word, or null after showing a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using System.Text.RegularExpressions;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace PoetHelper
{
    public partial class Form1 : Form
    {
        private void bAddDct_Click(object sender, EventArgs e)
        {
            // Merging needs a working dictionary to receive the entries; without one the method
            // stops before any dialog opens.
            if (this.workDict == null)
            {
                this.s = "Словарь не может быть дополнен - он не создан или не загружен!";
                MessageBox.Show(this.s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.openFileDialog1.Filter = "Файлы словарей (*.dct)|*.dct";
            bool fError = false;
            // The dialog starts in sDirSave only when that folder still exists; otherwise it keeps
            // its own default folder.
            if (Directory.Exists(this.sDirSave))
            {
                this.openFileDialog1.InitialDirectory = this.sDirSave;
            }
            Dictionary dictionary = null;
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string sWord = string.Empty;
                string sNewRhymes = string.Empty;
                string sRhymes = string.Empty;
                string sRhyme = string.Empty;
                Stream stream = null;
                BinaryFormatter binaryFormatter = null;
                // This empty instance is replaced by the deserialized object; if deserialization
                // throws, fError reports the failure instead.
                dictionary = new Dictionary();
                try
                {
                    stream = new FileStream(this.openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                    binaryFormatter = new BinaryFormatter();
                    // The binder maps each type name in the stream to a type, so it decides which
                    // types the file may produce.
                    binaryFormatter.Binder = new DictionaryBinder();
                    // The 'as' cast turns an object of any other type into null, and the check
                    // after the try treats that like a read error.
                    dictionary = binaryFormatter.Deserialize(stream) as Dictionary;
                }
                catch (System.Runtime.Serialization.SerializationException)
                {
                    // Only serialization and I/O failures become the error message; other
                    // exceptions leave the method.
                    fError = true;
                }
                catch (IOException)
                {
                    fError = true;
                }
                finally
                {
                    // The stream is closed on every path, including a failed deserialization, so
                    // the chosen file is not left open.
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    if (binaryFormatter != null)
                    {
                        binaryFormatter = null;
                    }
                }
                if (fError || dictionary == null)
                {
                    this.s = "Не удалось загрузить словарь - " + this.openFileDialog1.FileName + "!\n";
                    this.s += "Возможно файл словаря поврежден или создан в другой версии программы!!!!";
                    MessageBox.Show(this.s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    dictionary = null;
                    return;
                }
                // Splitting "@лом@сом@" on '@' gives "", "лом", "сом", "", and the empty pieces
                // are skipped below.
                Regex regex = new Regex("@");
                this.pb2.Value = 0;
                // There is one step per entry, and the extra one keeps Value within Maximum; for
                // an empty dictionary Maximum is 1.
                this.pb2.Maximum = dictionary.Count + 1;
                foreach (System.Collections.DictionaryEntry dictionaryEntry in dictionary.HashTable)
                {
                    this.pb2.Value = this.pb2.Value + 1;
                    sNewRhymes = dictionaryEntry.Value as string;
                    sWord = dictionaryEntry.Key as string;
                    // A word that is new to the working dictionary is taken with its whole rhyme
                    // string unchanged.
                    if (!this.workDict.Contains(sWord))
                    {
                        this.workDict.Add(sWord, sNewRhymes);
                    }
                    else
                    {
                        sRhymes = this.workDict.Translate(sWord);
                        string[] arrNewRhymes = regex.Split(sNewRhymes);
                        for (int i = 0; i < arrNewRhymes.Length; i++)
                        {
                            sRhyme = arrNewRhymes[i];
                            if (!string.IsNullOrEmpty(sRhyme))
                            {
                                // The '@' on both sides makes this a whole-rhyme match, so "ом" is
                                // not found inside "@ком@". Appending the rhyme plus '@' keeps the
                                // closing mark the next check needs. Example: "@ком@лом@" merged
                                // with "@лом@сом@" skips лом and gives "@ком@лом@сом@".
                                if (!sRhymes.Contains("@" + sRhyme + "@"))
                                {
                                    sRhymes = sRhymes + sRhyme + "@";
                                }
                            }
                        }
                        // The old entry is removed before Add, so the word ends with a single
                        // entry holding the merged string.
                        this.workDict.HashTable.Remove(sWord);
                        this.workDict.Add(sWord, sRhymes);
                    }
                }
                this.pb2.Value = 0;
                // The merge is written to the working dictionary's file at once. The view is then
                // rebuilt, and the text and rhyme-search panels are reset because their results
                // came from the earlier contents.
                this.vSaveThis();
                this.vClear();
                this.vLoadView();
                this.slb.Text = "Загружен и сохранен рабочий словарь: " + this.sWorkDict + " объемом " + this.workDict.Count.ToString() + " записей";
                this.vClearSgeetDic();
                // The flag is cleared after the save because the in-memory dictionary now matches
                // its file.
                this.fChangeDic = false;
            }
        }

        /// <summary>
        /// Returns the text page and the rhyme-search list to their empty state; lvRhyme loses its
        /// columns as well as its rows.
        /// </summary>
        private void vClearSgeetDic()
        {
            this.lbWorkerFile.Text = "Текст не выбран";
            this.lbCreatetText.Text = "Текст не выбран";
            this.labRhymes.Text = "Поиск рифм не выполнялся";
            this.lvRhyme.Items.Clear();
            this.lvRhyme.Columns.Clear();
            this.tbText.Text = string.Empty;
            this.lbText.Items.Clear();
        }

        private void rtbPoet_KeyUp(object sender, KeyEventArgs e)
        {
            // Only a key that leaves text in the box sets the flag. A key that empties the box
            // keeps the earlier value, and bClear does not ask about an empty box.
            if (!string.IsNullOrEmpty(this.rtbPoet.Text))
            {
                this.fChangePoem = true;
            }
        }

        private void bLoad_Click(object sender, EventArgs e)
        {
            this.vCreateTextFromFile(1);
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            // сохранить произведение в текстовый файл
            this.saveFileDialog1.Filter = "Текстовые(.txt) файлы|*.txt";
            // The dialog opens where the last poem was saved, with no file name filled in.
            this.saveFileDialog1.InitialDirectory = this.sDirSavePoema;
            this.saveFileDialog1.FileName = string.Empty;
            if (this.saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            bool fError = false;
            try
            {
                // Each line of rtbPoet becomes a line of the file, written with Encoding.Default;
                // an existing file of that name is overwritten.
                File.WriteAllLines(this.saveFileDialog1.FileName, this.rtbPoet.Lines, System.Text.Encoding.Default);
            }
            catch (IOException)
            {
                fError = true;
            }
            catch (UnauthorizedAccessException)
            {
                fError = true;
            }
            // Only I/O and access errors get here; the remembered folder and fChangePoem keep
            // their values.
            if (fError)
            {
                this.s = "Ошибка сохранения произведения в файл " + this.saveFileDialog1.FileName;
                MessageBox.Show(this.s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // After a successful save, the folder is kept for the next dialog and stored through
            // iRegistry(5), and the poem counts as saved.
            this.sDirSavePoema = Path.GetDirectoryName(this.saveFileDialog1.FileName);
            this.iRegistry(5);
            this.fChangePoem = false;
        }

        private void bClear_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only for unsaved, non-empty text. The default button is No, so
            // pressing Enter keeps the poem.
            if (this.fChangePoem && !string.IsNullOrEmpty(this.rtbPoet.Text))
            {
                this.s = "В окне произведения содержится не сохраненный текст! Вы уверены, что хотите его удалить?";
                if (MessageBox.Show(this.s, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            this.rtbPoet.Text = string.Empty;
            this.fChangePoem = false;
        }

        // слово из tbWord для работы с рифмами; null - словарь не загружен или слово пустое
        private string sGetPoemWord()
        {
            if (this.workDict == null)
            {
                this.s = "Рифмы не могут быть подготовлены - не создан или не загружен рабочий словарь!";
                MessageBox.Show(this.s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            // The word is lowercased but not trimmed, unlike the rhyme text in bAddRh_Click.
            string sWord = this.tbWord.Text.ToLower();
            if (string.IsNullOrEmpty(sWord))
            {
                MessageBox.Show(" Отсутствует текст слова для поиска рифма!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            return sWord;
        }

        // показать в lvRh рифмы слова из рабочего словаря
        private void vShowPoemRhymes(string sWord)
        {
            // The list is cleared first, so a word missing from the dictionary shows an empty list
            // and the not-found label.
            this.lvRh.Items.Clear();
            if (this.workDict.Contains(sWord))
            {
                // RemoveEmptyEntries drops the pieces before the first and after the last '@', so
                // "@ком@лом@" lists ком and лом.
                foreach (string sRhyme in this.workDict.Translate(sWord).Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    this.lvRh.Items.Add(sRhyme);
                }
            }
            if (this.lvRh.Items.Count > 0)
            {
                this.lbRhSearch.Text = "Найдено рифм: " + this.lvRh.Items.Count.ToString();
            }
            else
            {
                this.lbRhSearch.Text = "Рифмы к слову \"" + sWord + "\" не найдены";
            }
        }

        private void bSearchRh_Click(object sender, EventArgs e)
        {
            // A null word means a message has already been shown, so nothing more is done.
            string sWord = this.sGetPoemWord();
            if (sWord != null)
            {
                this.vShowPoemRhymes(sWord);
            }
        }

        private void bAddRh_Click(object sender, EventArgs e)
        {
            string sWord = this.sGetPoemWord();
            if (sWord == null)
            {
                return;
            }
            // The rhyme text is trimmed and lowercased, then passed to vAddRhymeToDic as one
            // piece.
            string sRhyme = this.tbAddRh.Text.Trim().ToLower();
            if (string.IsNullOrEmpty(sRhyme))
            {
                MessageBox.Show(" Отсутствует текст рифм к слову!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.vAddRhymeToDic(sWord, sRhyme);
            // Saving, reloading the view and refreshing the rhyme list run in this order, so lvRh
            // shows what was just stored.
            this.vSaveThis();
            this.vLoadView();
            this.vShowPoemRhymes(sWord);
        }

        private void bDelRh_Click(object sender, EventArgs e)
        {
            string sWord = this.sGetPoemWord();
            if (sWord == null)
            {
                return;
            }
            // An unknown word gets the same message as having nothing checked, because there is no
            // rhyme string to edit.
            if (this.lvRh.CheckedItems.Count <= 0 || !this.workDict.Contains(sWord))
            {
                this.s = " В списке рифм нет строк помеченных галочкой для удаления??";
                MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.s = this.workDict.Translate(sWord);
            foreach (ListViewItem item in this.lvRh.CheckedItems)
            {
                // Each checked rhyme is cut out with its marks and one '@' is put back. With лом
                // checked, "@ком@лом@" becomes "@ком@"; with both checked it ends as just "@".
                this.s = this.s.Replace("@" + item.Text + "@", "@");
            }
            // Removing the entry before the conditional Add replaces it instead of leaving two
            // entries for the same word.
            this.workDict.HashTable.Remove(sWord);
            // слово, у которого не осталось рифм, удаляется из словаря
            if (this.s != "@")
            {
                this.workDict.Add(sWord, this.s);
            }
            // The result is saved, and both the dictionary view and lvRh are rebuilt from it.
            this.vSaveThis();
            this.vLoadView();
            this.vShowPoemRhymes(sWord);
        }
    }
}
