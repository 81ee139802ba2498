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
            if (this.workDict == null)
            {
                this.s = "Словарь не может быть дополнен - он не создан или не загружен!";
                MessageBox.Show(this.s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.openFileDialog1.Filter = "Файлы словарей (*.dct)|*.dct";
            bool flag = false;
            if (Directory.Exists(this.sDirSave))
            {
                this.openFileDialog1.InitialDirectory = this.sDirSave;
            }
            PoetHelper.Dictionary dictionary = null;
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string str = string.Empty;
                string str1 = string.Empty;
                string str2 = string.Empty;
                string str3 = string.Empty;
                Stream stream = null;
                BinaryFormatter binaryFormatter = null;
                dictionary = new PoetHelper.Dictionary();
                try
                {
                    try
                    {
                        stream = new FileStream(this.openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                        binaryFormatter = new BinaryFormatter();
                        binaryFormatter.Binder = new DictionaryBinder();
                        dictionary = binaryFormatter.Deserialize(stream) as PoetHelper.Dictionary;
                    }
                    catch (System.Runtime.Serialization.SerializationException)
                    {
                        flag = true;
                    }
                    catch (IOException)
                    {
                        flag = true;
                    }
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    if (binaryFormatter != null)
                    {
                        binaryFormatter = null;
                    }
                }
                if (flag || dictionary == null)
                {
                    str = string.Concat("Не удалось загрузить словарь - ", this.openFileDialog1.FileName, "!\n");
                    str = string.Concat(str, "Возможно файл словаря поврежден или создан в другой версии программы!!!!");
                    MessageBox.Show(str, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    dictionary = null;
                    return;
                }
                Regex regex = new Regex("@");
                this.pb2.Value = 0;
                this.pb2.Maximum = dictionary.Count + 1;
                foreach (System.Collections.DictionaryEntry dictionaryEntry in dictionary.HashTable)
                {
                    this.pb2.Value = this.pb2.Value + 1;
                    str1 = dictionaryEntry.Value as string;
                    str = dictionaryEntry.Key as string;
                    if (!this.workDict.Contains(str))
                    {
                        this.workDict.Add(str, str1);
                    }
                    else
                    {
                        str2 = this.workDict.Translate(str);
                        string[] strArrays1 = regex.Split(str1);
                        for (int i = 0; i < strArrays1.Length; i++)
                        {
                            str3 = strArrays1[i];
                            if (!string.IsNullOrEmpty(str3))
                            {
                                if (!str2.Contains(string.Concat("@", str3, "@")))
                                {
                                    str2 = string.Concat(str2, str3, "@");
                                }
                            }
                        }
                        this.workDict.HashTable.Remove(str);
                        this.workDict.Add(str, str2);
                    }
                }
                this.pb2.Value = 0;
                this.vSaveThis();
                this.vClear();
                this.vLoadView();
                this.slb.Text = string.Concat(new string[] { "Загружен и сохранен рабочий словарь: ", this.sWorkDict, " объемом ", this.workDict.Count.ToString(), " записей" });
                this.vClearSgeetDic();
                this.fChangeDic = false;
            }
        }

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
            this.saveFileDialog1.InitialDirectory = this.sDirSavePoema;
            this.saveFileDialog1.FileName = string.Empty;
            if (this.saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            bool fError = false;
            try
            {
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
            if (fError)
            {
                this.s = "Ошибка сохранения произведения в файл " + this.saveFileDialog1.FileName;
                MessageBox.Show(this.s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.sDirSavePoema = Path.GetDirectoryName(this.saveFileDialog1.FileName);
            this.iRegistry(5);
            this.fChangePoem = false;
        }

        private void bClear_Click(object sender, EventArgs e)
        {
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
            string str = this.tbWord.Text.ToLower();
            if (string.IsNullOrEmpty(str))
            {
                MessageBox.Show(" Отсутствует текст слова для поиска рифма!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            return str;
        }

        // показать в lvRh рифмы слова из рабочего словаря
        private void vShowPoemRhymes(string str)
        {
            this.lvRh.Items.Clear();
            if (this.workDict.Contains(str))
            {
                foreach (string str2 in this.workDict.Translate(str).Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    this.lvRh.Items.Add(str2);
                }
            }
            if (this.lvRh.Items.Count > 0)
            {
                this.lbRhSearch.Text = "Найдено рифм: " + this.lvRh.Items.Count.ToString();
            }
            else
            {
                this.lbRhSearch.Text = "Рифмы к слову \"" + str + "\" не найдены";
            }
        }

        private void bSearchRh_Click(object sender, EventArgs e)
        {
            string str = this.sGetPoemWord();
            if (str != null)
            {
                this.vShowPoemRhymes(str);
            }
        }

        private void bAddRh_Click(object sender, EventArgs e)
        {
            string str = this.sGetPoemWord();
            if (str == null)
            {
                return;
            }
            string str2 = this.tbAddRh.Text.Trim().ToLower();
            if (string.IsNullOrEmpty(str2))
            {
                MessageBox.Show(" Отсутствует текст рифм к слову!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.vAddRhymeToDic(str, str2);
            this.vSaveThis();
            this.vLoadView();
            this.vShowPoemRhymes(str);
        }

        private void bDelRh_Click(object sender, EventArgs e)
        {
            string str = this.sGetPoemWord();
            if (str == null)
            {
                return;
            }
            if (this.lvRh.CheckedItems.Count <= 0 || !this.workDict.Contains(str))
            {
                this.s = " В списке рифм нет строк помеченных галочкой для удаления??";
                MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.s = this.workDict.Translate(str);
            foreach (ListViewItem item in this.lvRh.CheckedItems)
            {
                this.s = this.s.Replace("@" + item.Text + "@", "@");
            }
            this.workDict.HashTable.Remove(str);
            // слово, у которого не осталось рифм, удаляется из словаря
            if (this.s != "@")
            {
                this.workDict.Add(str, this.s);
            }
            this.vSaveThis();
            this.vLoadView();
            this.vShowPoemRhymes(str);
        }
    }
}
