/*
 * Finds rhyming line endings in the loaded text and keeps a word-to-rhymes dictionary, workDict,
 * in step with them. vGetRhymeView splits the lines of lbText into stanzas and takes the last word
 * of each line. It pairs those words by shared endings of four, three, two and one letters, then
 * by a second-to-last letter test and a backward search. Each pair is counted in slRhyme and shown
 * in lvRhyme. bRhymeInDic_Click copies the listed pairs into workDict through vAddRhymeToDic and
 * can save it with vSaveThis. The dictionary page (lvDic, lvSearch, rtbWord, rtbRhyme) shows,
 * edits, inserts, deletes and prefix-searches entries, storing rhyme lists as "@a@b@" and showing
 * them as "a; b". Many methods use the shared field s as scratch, so its value should not be
 * relied on across calls.
 */
namespace PoetHelper
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds slRhyme and the lvRhyme list from scratch from the lines in lbText. The rbSort1
        /// and cbMirror handlers call it, so toggling either option recounts everything. It returns
        /// at once, leaving the old list untouched, when no dictionary is loaded.
        /// </summary>
        private void vGetRhymeView()
        {
            if (this.workDict == null)
            {
                return;
            }
            // The list and tbAddRh are cleared before the input check below, so a text with fewer
            // than two lines leaves lvRhyme empty. In that case labRhymes keeps its previous text.
            this.lvRhyme.Items.Clear();
            this.tbAddRh.Text = string.Empty;
            // fWord means a stanza is being gathered in lbStanza. fStanzaEnd means a short or blank
            // line has closed that stanza. num3 counts the stanza's lines at first, and is later
            // reused as the suffix length of each pass.
            bool fWord = false;
            bool fStanzaEnd = false;
            int num3 = 0;
            ListBox lbStanza = null;
            string[] sWords = null;
            string[] sLastWords = null;
            string[] sLastWordsCopy = null;
            // Lines have their spaces turned into "@" before splitting, so this regex splits a
            // line into its words.
            Regex regex = new Regex("@");
            string str = string.Empty;
            string str2 = string.Empty;
            string str3 = string.Empty;
            string str4 = string.Empty;
            // num4 counts every pair recorded, repeats and mirrored keys included. num5 counts
            // only keys added for the first time. num6 holds the incremented count before it is
            // written back.
            int num4 = 0;
            int num5 = 0;
            int num6 = 0;
            // Keys are "word@rhyme" and values are counts padded to five digits, such as "00002".
            // The padding makes string order match numeric order, which the count-sorted view
            // below depends on.
            this.slRhyme = new SortedList();
            // Nothing is counted unless tbText holds text and lbText has at least two lines.
            // Neither condition holds for an empty document.
            if ((this.tbText.Text != string.Empty) && (this.lbText.Items.Count >= 2))
            {
                int num8;
                int num9;
                int num10;
                int num11;
                int num12;
                int num13;
                int num14;
                int num15;
                int num16;
                int num17;

                for (num8 = 0; num8 < this.lbText.Items.Count; num8++)
                {
                    // The shared field s holds the current line. The cast assumes every item in
                    // lbText is a string.
                    this.s = (string)this.lbText.Items[num8];
                    // A line counts as verse only if it is longer than viLength characters before
                    // trimming, so leading or trailing spaces count toward the limit. For example,
                    // with viLength 3, "Oh" is treated as a break line.
                    if (!string.IsNullOrEmpty(this.s) && (this.s.Length > this.viLength))
                    {
                        this.s = this.s.Trim();
                        // The first qualifying line after a break opens a new ListBox that
                        // collects the stanza's trimmed lines. The ListBox is used only as a list
                        // and is never shown.
                        if (!fWord)
                        {
                            fWord = true;
                            num3 = 0;
                            lbStanza = new ListBox();
                        }
                        if (fWord)
                        {
                            lbStanza.Items.Add(s);
                            num3++;
                        }
                    }
                    else
                    {
                        // When cbList is checked, short and blank lines are skipped without
                        // closing the stanza. The whole text then forms one stanza, which is
                        // flushed at the last line of lbText.
                        if (!this.cbList.Checked)
                        {
                            if (fWord)
                            {
                                fStanzaEnd = true;
                            }
                        }
                    }
                    // A stanza is processed when a break line has closed it, or at the last line
                    // of lbText whatever the state. If that last line qualifies, it has already
                    // been added above. The break line itself is never part of a stanza.
                    if ((fStanzaEnd && fWord) || (num8 == (this.lbText.Items.Count - 1)))
                    {
                        // A one-line stanza is discarded because a pair needs two words.
                        // sLastWords is not replaced in that case, so the arrays still hold the
                        // last stanza that had two or more lines.
                        if (num3 >= 2)
                        {
                            // sLastWords has its matched words blanked out as passes go on.
                            // sLastWordsCopy keeps an untouched copy of the same words for the
                            // backward pass further down.
                            sLastWords = new string[num3];
                            sLastWordsCopy = new string[num3];
                            // num3 becomes the write index into both arrays while they are filled.
                            num3 = 0;
                            for (num9 = 0; num9 < lbStanza.Items.Count; num9++)
                            {
                                // Runs of spaces are collapsed to a single "@" so the split yields
                                // no empty pieces, and the last piece is the line's final word.
                                // For example, "The  moon," becomes "The@moon,", so the last word
                                // is "moon,". Punctuation stays attached, so "moon," and "moon"
                                // are different words in every comparison below.
                                this.s = ((string)lbStanza.Items[num9]).Trim().Replace(" ", "@");
                                while (this.s.Contains("@@"))
                                {
                                    this.s = this.s.Replace("@@", "@");
                                }
                                sWords = regex.Split(this.s);
                                // Words are lowercased so that capital letters at the start of a
                                // line do not prevent a match.
                                sLastWords[num3] = sWords[sWords.Length - 1].ToLower();
                                sLastWordsCopy[num3] = sLastWords[num3];
                                num3++;
                            }
                            // Pass 1 compares endings of four letters. Each word of at least four
                            // letters looks for the first later word with the same last four
                            // characters and a different spelling. For example, "night" and
                            // "light" share "ight". Both words are then blanked so that no shorter
                            // pass pairs them again.
                            num3 = 4;
                            for (num10 = 0; num10 < sLastWords.Length; num10++)
                            {
                                this.s = sLastWords[num10];
                                if (!string.IsNullOrEmpty(this.s))
                                {
                                    str = this.s;
                                    if (str.Length >= num3)
                                    {
                                        // The literal 4 here must stay equal to num3, which guards
                                        // the length. A larger literal with a smaller num3 would
                                        // make Substring throw.
                                        str3 = this.s.Substring(str.Length - 4, 4);
                                        for (num11 = num10 + 1; num11 < sLastWords.Length; num11++)
                                        {
                                            this.s = sLastWords[num11];
                                            if (!string.IsNullOrEmpty(this.s))
                                            {
                                                str2 = this.s;
                                                if (str2.Length >= num3)
                                                {
                                                    str4 = this.s.Substring(str2.Length - 4, 4);
                                                    // A word never pairs with an identical word, for
                                                    // example two lines ending in "love". Such words
                                                    // stay available to the shorter passes.
                                                    if ((str4 == str3) && (str != str2))
                                                    {
                                                        // An existing key is updated by reading its padded
                                                        // count, parsing it, adding one and storing it again
                                                        // under the same key. For example, "00001" becomes 2
                                                        // and is stored as "00002". The format gives at
                                                        // least five digits.
                                                        if (this.slRhyme.Contains(str + "@" + str2))
                                                        {
                                                            this.s = (string)this.slRhyme.GetByIndex(this.slRhyme.IndexOfKey(str + "@" + str2));
                                                            num6 = int.Parse(this.s) + 1;
                                                            this.slRhyme.Remove(str + "@" + str2);
                                                            this.slRhyme.Add(str + "@" + str2, num6.ToString("00000"));
                                                            num4++;
                                                        }
                                                        else
                                                        {
                                                            this.slRhyme.Add(str + "@" + str2, "00001");
                                                            num4++;
                                                            num5++;
                                                        }
                                                        // Unless cbMirror is checked, the reversed key
                                                        // "rhyme@word" is counted as well. Each pair then
                                                        // appears twice and adds two to num4, and to num5
                                                        // when both keys are new.
                                                        if (!this.cbMirror.Checked)
                                                        {
                                                            if (this.slRhyme.Contains(str2 + "@" + str))
                                                            {
                                                                this.s = (string)this.slRhyme.GetByIndex(this.slRhyme.IndexOfKey(str2 + "@" + str));
                                                                num6 = int.Parse(this.s) + 1;
                                                                this.slRhyme.Remove(str2 + "@" + str);
                                                                this.slRhyme.Add(str2 + "@" + str, num6.ToString("00000"));
                                                                num4++;
                                                            }
                                                            else
                                                            {
                                                                this.slRhyme.Add(str2 + "@" + str, "00001");
                                                                num4++;
                                                                num5++;
                                                            }
                                                        }
                                                        // Blanking both words takes them out of all later
                                                        // passes and out of the leftover pass. The break
                                                        // then stops the search after the first partner, so
                                                        // a word joins at most one pair per pass.
                                                        sLastWords[num11] = string.Empty;
                                                        sLastWords[num10] = string.Empty;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            this.s = string.Empty;
                            // Pass 2 applies the same rules to endings of three letters. For
                            // example, "rain" and "again" fail in pass 1 ("rain" against "gain")
                            // but share "ain" here.
                            num3 = 3;
                            for (num12 = 0; num12 < sLastWords.Length; num12++)
                            {
                                this.s = sLastWords[num12];
                                if (!string.IsNullOrEmpty(this.s))
                                {
                                    str = this.s;
                                    if (str.Length >= num3)
                                    {
                                        str3 = this.s.Substring(str.Length - 3, 3);
                                        for (num13 = num12 + 1; num13 < sLastWords.Length; num13++)
                                        {
                                            this.s = sLastWords[num13];
                                            if (!string.IsNullOrEmpty(this.s))
                                            {
                                                str2 = this.s;
                                                if (str2.Length >= num3)
                                                {
                                                    str4 = this.s.Substring(str2.Length - 3, 3);
                                                    if ((str4 == str3) && (str != str2))
                                                    {
                                                        if (this.slRhyme.Contains(str + "@" + str2))
                                                        {
                                                            this.s = (string)this.slRhyme.GetByIndex(this.slRhyme.IndexOfKey(str + "@" + str2));
                                                            num6 = int.Parse(this.s) + 1;
                                                            this.slRhyme.Remove(str + "@" + str2);
                                                            this.slRhyme.Add(str + "@" + str2, num6.ToString("00000"));
                                                            num4++;
                                                        }
                                                        else
                                                        {
                                                            this.slRhyme.Add(str + "@" + str2, "00001");
                                                            num4++;
                                                            num5++;
                                                        }
                                                        if (!this.cbMirror.Checked)
                                                        {
                                                            if (this.slRhyme.Contains(str2 + "@" + str))
                                                            {
                                                                this.s = (string)this.slRhyme.GetByIndex(this.slRhyme.IndexOfKey(str2 + "@" + str));
                                                                num6 = int.Parse(this.s) + 1;
                                                                this.slRhyme.Remove(str2 + "@" + str);
                                                                this.slRhyme.Add(str2 + "@" + str, num6.ToString("00000"));
                                                                num4++;
                                                            }
                                                            else
                                                            {
                                                                this.slRhyme.Add(str2 + "@" + str, "00001");
                                                                num4++;
                                                                num5++;
                                                            }
                                                        }
                                                        sLastWords[num13] = string.Empty;
                                                        sLastWords[num12] = string.Empty;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            this.s = string.Empty;
                            // Pass 3 uses endings of two letters. For example, "day" and "away"
                            // differ in their last three letters ("day" against "way") but share
                            // "ay".
                            num3 = 2;
                            for (num14 = 0; num14 < sLastWords.Length; num14++)
                            {
                                this.s = sLastWords[num14];
                                if (!string.IsNullOrEmpty(this.s))
                                {
                                    str = this.s;
                                    if (str.Length >= num3)
                                    {
                                        str3 = this.s.Substring(str.Length - 2, 2);
                                        for (num15 = num14 + 1; num15 < sLastWords.Length; num15++)
                                        {
                                            this.s = sLastWords[num15];
                                            if (!string.IsNullOrEmpty(this.s))
                                            {
                                                str2 = this.s;
                                                if (str2.Length >= num3)
                                                {
                                                    str4 = this.s.Substring(str2.Length - 2, 2);
                                                    if ((str4 == str3) && (str != str2))
                                                    {
                                                        if (this.slRhyme.Contains(str + "@" + str2))
                                                        {
                                                            this.s = (string)this.slRhyme.GetByIndex(this.slRhyme.IndexOfKey(str + "@" + str2));
                                                            num6 = int.Parse(this.s) + 1;
                                                            this.slRhyme.Remove(str + "@" + str2);
                                                            this.slRhyme.Add(str + "@" + str2, num6.ToString("00000"));
                                                            num4++;
                                                        }
                                                        else
                                                        {
                                                            this.slRhyme.Add(str + "@" + str2, "00001");
                                                            num4++;
                                                            num5++;
                                                        }
                                                        if (!this.cbMirror.Checked)
                                                        {
                                                            if (this.slRhyme.Contains(str2 + "@" + str))
                                                            {
                                                                this.s = (string)this.slRhyme.GetByIndex(this.slRhyme.IndexOfKey(str2 + "@" + str));
                                                                num6 = int.Parse(this.s) + 1;
                                                                this.slRhyme.Remove(str2 + "@" + str);
                                                                this.slRhyme.Add(str2 + "@" + str, num6.ToString("00000"));
                                                                num4++;
                                                            }
                                                            else
                                                            {
                                                                this.slRhyme.Add(str2 + "@" + str, "00001");
                                                                num4++;
                                                                num5++;
                                                            }
                                                        }
                                                        sLastWords[num15] = string.Empty;
                                                        sLastWords[num14] = string.Empty;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            this.s = string.Empty;
                            // Pass 4 uses only the last letter, so almost any two remaining words
                            // that end alike pair here. For example, "sun" and "green" share only
                            // "n". After this pass, no two leftover words of different spelling
                            // end in the same letter.
                            num3 = 1;
                            for (num16 = 0; num16 < sLastWords.Length; num16++)
                            {
                                this.s = sLastWords[num16];
                                if (!string.IsNullOrEmpty(this.s))
                                {
                                    str = this.s;
                                    if (str.Length >= num3)
                                    {
                                        str3 = this.s.Substring(str.Length - 1, 1);
                                        for (num17 = num16 + 1; num17 < sLastWords.Length; num17++)
                                        {
                                            this.s = sLastWords[num17];
                                            if (!string.IsNullOrEmpty(this.s))
                                            {
                                                str2 = this.s;
                                                if (str2.Length >= num3)
                                                {
                                                    str4 = this.s.Substring(str2.Length - 1, 1);
                                                    if ((str4 == str3) && (str != str2))
                                                    {
                                                        if (this.slRhyme.Contains(str + "@" + str2))
                                                        {
                                                            this.s = (string)this.slRhyme.GetByIndex(this.slRhyme.IndexOfKey(str + "@" + str2));
                                                            num6 = int.Parse(this.s) + 1;
                                                            this.slRhyme.Remove(str + "@" + str2);
                                                            this.slRhyme.Add(str + "@" + str2, num6.ToString("00000"));
                                                            num4++;
                                                        }
                                                        else
                                                        {
                                                            this.slRhyme.Add(str + "@" + str2, "00001");
                                                            num4++;
                                                            num5++;
                                                        }
                                                        if (!this.cbMirror.Checked)
                                                        {
                                                            if (this.slRhyme.Contains(str2 + "@" + str))
                                                            {
                                                                this.s = (string)this.slRhyme.GetByIndex(this.slRhyme.IndexOfKey(str2 + "@" + str));
                                                                num6 = int.Parse(this.s) + 1;
                                                                this.slRhyme.Remove(str2 + "@" + str);
                                                                this.slRhyme.Add(str2 + "@" + str, num6.ToString("00000"));
                                                                num4++;
                                                            }
                                                            else
                                                            {
                                                                this.slRhyme.Add(str2 + "@" + str, "00001");
                                                                num4++;
                                                                num5++;
                                                            }
                                                        }
                                                        sLastWords[num17] = string.Empty;
                                                        sLastWords[num16] = string.Empty;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Resets the stanza state so the next qualifying line opens a new lbStanza.
                        fWord = false;
                        fStanzaEnd = false;
                        num3 = 0;
                    }
                }
                // Runs after the stanza loop, so sLastWords here holds only the words of the
                // stanza flushed most recently. It pairs leftover words whose second-to-last
                // letter matches, for example "cat," and "sad" on 'a'. The null test covers a text
                // in which no stanza had two lines.
                for (int i = 0; sLastWords != null && i < sLastWords.Length; i++)
                {
                    s = sLastWords[i];

                    if (!string.IsNullOrEmpty(s))
                    {
                        str = s;
                        if (str.Length >= 2)
                        {
                            // Substring(length - 2, 1) takes only the second-to-last character,
                            // not the last two.
                            str3 = s.Substring(str.Length - 2, 1);
                            for (int j = i + 1; j < sLastWords.Length; j++)
                            {
                                s = sLastWords[j];
                                if (!string.IsNullOrEmpty(s))
                                {
                                    str2 = s;
                                    if (str2.Length >= 2)
                                    {
                                        str4 = s.Substring(str2.Length - 2, 1);
                                        if ((str4 == str3) && (str != str2))
                                        {
                                            if (this.slRhyme.Contains(str + "@" + str2))
                                            {
                                                s = (string)this.slRhyme.GetByIndex(this.slRhyme.IndexOfKey(str + "@" + str2));
                                                num6 = int.Parse(s) + 1;
                                                this.slRhyme.Remove(str + "@" + str2);
                                                this.slRhyme.Add(str + "@" + str2, num6.ToString("00000"));
                                                num4++;
                                            }
                                            else
                                            {
                                                this.slRhyme.Add(str + "@" + str2, "00001");
                                                num4++;
                                                num5++;
                                            }
                                            if (!this.cbMirror.Checked)
                                            {
                                                if (this.slRhyme.Contains(str2 + "@" + str))
                                                {
                                                    s = (string)this.slRhyme.GetByIndex(this.slRhyme.IndexOfKey(str2 + "@" + str));
                                                    num6 = int.Parse(s) + 1;
                                                    this.slRhyme.Remove(str2 + "@" + str);
                                                    this.slRhyme.Add(str2 + "@" + str, num6.ToString("00000"));
                                                    num4++;
                                                }
                                                else
                                                {
                                                    this.slRhyme.Add(str2 + "@" + str, "00001");
                                                    num4++;
                                                    num5++;
                                                }
                                            }
                                            sLastWords[j] = string.Empty;
                                            sLastWords[i] = string.Empty;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                // sLast1 and sLast2 hold the final letters of the current word and the earlier
                // word for the backward test.
                string sLast1 = string.Empty;
                string sLast2 = string.Empty;

                // Backward pass for words still unpaired. Each one is compared with earlier words
                // from the untouched copy sLastWordsCopy, so a word already used in another pair can
                // be a partner again. Either the second-to-last or the last letter must match. The
                // first earlier match wins, searching from the nearest line back.
                for (int i = 0; sLastWords != null && i < sLastWords.Length; i++)
                {
                    s = sLastWords[i];
                    if (!string.IsNullOrEmpty(s))
                    {
                        str = s;
                        if (str.Length >= 2)
                        {
                            str3 = s.Substring(str.Length - 2, 1);
                            sLast1 = s.Substring(str.Length - 1, 1);
                            // The search runs from i - 1 down to 0, so only earlier lines are
                            // examined and the first line has no candidates. Pass 4 has already
                            // paired every earlier word that ends in the same letter and is still
                            // unblanked. A match on the last letter can therefore only come from a
                            // word that an earlier pass already paired, which the copy still
                            // holds.
                            for (int j = i - 1; j >= 0; j--)
                            {
                                s = sLastWordsCopy[j];
                                if (!string.IsNullOrEmpty(s))
                                {
                                    str2 = s;

                                    if (str2.Length >= 2)
                                    {
                                        str4 = s.Substring(str2.Length - 2, 1);
                                        sLast2 = s.Substring(str2.Length - 1, 1);
                                        if (((str4 == str3) || (sLast2 == sLast1)) && (str != str2))
                                        {
                                            if (this.slRhyme.Contains(str + "@" + str2))
                                            {
                                                s = (string)this.slRhyme.GetByIndex(this.slRhyme.IndexOfKey(str + "@" + str2));
                                                num6 = int.Parse(s) + 1;
                                                this.slRhyme.Remove(str + "@" + str2);
                                                this.slRhyme.Add(str + "@" + str2, num6.ToString("00000"));
                                                num4++;
                                            }
                                            else
                                            {
                                                this.slRhyme.Add(str + "@" + str2, "00001");
                                                num4++;
                                                num5++;
                                            }
                                            if (!this.cbMirror.Checked)
                                            {
                                                if (this.slRhyme.Contains(str2 + "@" + str))
                                                {
                                                    s = (string)this.slRhyme.GetByIndex(this.slRhyme.IndexOfKey(str2 + "@" + str));
                                                    num6 = int.Parse(s) + 1;
                                                    this.slRhyme.Remove(str2 + "@" + str);
                                                    this.slRhyme.Add(str2 + "@" + str, num6.ToString("00000"));
                                                    num4++;
                                                }
                                                else
                                                {
                                                    this.slRhyme.Add(str2 + "@" + str, "00001");
                                                    num4++;
                                                    num5++;
                                                }
                                            }
                                            // Only the current word is blanked here. The earlier
                                            // partner comes from sLastWordsCopy and stays available to
                                            // later words.
                                            sLastWords[i] = string.Empty;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The list is rebuilt only when at least one pair was counted. Otherwise lvRhyme
                // keeps its earlier columns, with no rows.
                if (num4 > 0)
                {
                    // Column widths are taken in eighths of the list width: two eighths for the
                    // count and three for each word, less 10 pixels. For example, a width of 800
                    // gives 190, 290 and 290 with rbSort2, and 290, 290 and 210 otherwise.
                    this.lvRhyme.ForeColor = Color.FromArgb(0, 0, 0xc0);
                    this.lvRhyme.Font = this.bgetRhume.Font;
                    this.lvRhyme.CheckBoxes = true;
                    this.lvRhyme.Columns.Clear();
                    this.lvRhyme.GridLines = true;
                    this.lvRhyme.View = View.Details;
                    this.lvRhyme.FullRowSelect = true;
                    // With rbSort2 the count comes first and rows are ordered by count. Otherwise
                    // rows follow the key order of slRhyme, which is sorted by word and then
                    // rhyme. bRhymeInDic_Click reads the columns back in this same layout.
                    if (this.rbSort2.Checked)
                    {
                        this.lvRhyme.Columns.Add("Повторов", 2 * this.lvRhyme.Width / 8 - 10, HorizontalAlignment.Left);
                        this.lvRhyme.Columns.Add("Слово", 3 * this.lvRhyme.Width / 8 - 10, HorizontalAlignment.Left);
                        this.lvRhyme.Columns.Add("Рифма", 3 * this.lvRhyme.Width / 8 - 10, HorizontalAlignment.Left);
                    }
                    else
                    {
                        this.lvRhyme.Columns.Add("Слово", 3 * this.lvRhyme.Width / 8 - 10, HorizontalAlignment.Left);
                        this.lvRhyme.Columns.Add("Рифма", 3 * this.lvRhyme.Width / 8 - 10, HorizontalAlignment.Left);
                        this.lvRhyme.Columns.Add("Повторов", 2 * this.lvRhyme.Width / 8 + 10, HorizontalAlignment.Left);
                    }
                    int index = 0;
                    string sWord = string.Empty;
                    SortedList slByCount = new SortedList();
                    if (this.rbSort2.Checked)
                    {
                        string sRow = string.Empty;
                        string sRhyme = string.Empty;
                        foreach (DictionaryEntry entry in this.slRhyme)
                        {
                            // The count is put in front of the key, as in "00003|moon@soon". slByCount
                            // then sorts by count first and by word pair second. Because the old
                            // key stays in the string, the keys stay unique.
                            this.s = entry.Value.ToString() + "|" + entry.Key.ToString();
                            slByCount.Add(this.s, entry.Key);
                        }
                        string[] sRows = new string[slByCount.Count];
                        num10 = 0;
                        foreach (DictionaryEntry entry2 in slByCount)
                        {
                            // The key is split at the first "|": the text before it is the count
                            // and the text after it is "word@rhyme". These two parts are joined
                            // into rows of sRows in the order of slByCount.
                            this.s = (string)entry2.Key;
                            index = this.s.IndexOf("|") + 1;
                            num3 = this.s.Length - index;
                            sWord = this.s.Substring(index, num3).Trim();
                            this.s = this.s.Substring(0, this.s.IndexOf("|")).Trim();
                            sRows[num10] = this.s + "|" + sWord;
                            num10++;
                        }
                        // slByCount is ascending, so reading the array from the end lists the highest
                        // counts first. Equal counts come out in reverse word order.
                        for (num11 = sRows.Length - 1; num11 >= 0; num11--)
                        {
                            sRow = sRows[num11].Trim();
                            this.s = sRow.Substring(0, sRow.IndexOf("|")).Trim();
                            // The row is split at its first "|" into the count and the key, and
                            // the key at its first "@" into the word and the rhyme. Words cannot
                            // contain "@" because the earlier split removed it.
                            sWord = sRow.Substring(sRow.IndexOf("|") + 1, sRows[num11].Length - sRows[num11].IndexOf("|") - 1).Trim();
                            sRhyme = sWord.Substring(sWord.IndexOf("@") + 1, sWord.Length - sWord.IndexOf("@") - 1);
                            sWord = sWord.Substring(0, sWord.IndexOf("@"));
                            this.vWriteRhyme(this.s, sWord, sRhyme);
                        }
                    }
                    else
                    {
                        // The key is split at its first "@". The padded count goes into the third
                        // column as it is, with its leading zeros.
                        foreach (DictionaryEntry entry3 in this.slRhyme)
                        {
                            this.s = ((string)entry3.Key).Trim();
                            sWord = this.s.Substring(0, this.s.IndexOf("@"));
                            this.s = this.s.Substring(this.s.IndexOf("@") + 1, this.s.Length - this.s.IndexOf("@") - 1);
                            this.vWriteRhyme(sWord, this.s, (string)entry3.Value);
                        }
                    }
                }
                // The label shows num4 and num5 and changes its wording with cbMirror. For
                // example, one pair found once with cbMirror unchecked gives a total of 2 and 2
                // unrepeated.
                if (!this.cbMirror.Checked)
                {
                    this.labRhymes.Text = "Всего рифм (с зеркальными) " + num4.ToString() + " - не повторенных: " + num5.ToString();
                }
                else
                {
                    this.labRhymes.Text = "Всего рифм (без зеркальных) " + num4.ToString() + " - не повторенных: " + num5.ToString();
                }
            }
        }

        /// <summary>
        /// Adds one three-column row. The values land in columns by position, so callers pass them
        /// in the display order chosen in vGetRhymeView.
        /// </summary>
        private void vWriteRhyme(string sp1, string sp2, string sp3)
        {
            ListViewItem item = new ListViewItem(new string[] { sp1, sp2, sp3 });
            this.lvRhyme.Items.Add(item);
        }
        /// <summary>
        /// Copies every row still in lvRhyme into workDict, reading the columns by the rbSort2
        /// layout. Rows removed with bDelRhyme_Click are therefore not added. With mirrored keys
        /// shown, both directions of each pair are added.
        /// </summary>
        private void bRhymeInDic_Click(object sender, EventArgs e)
        {
            string sWord = null;
            string sRhyme = null;
            // The size before any additions is kept for the message that reports the change.
            int count = this.workDict.Count;
            string sRepeats = string.Empty;
            // An empty list ends with an error message, and workDict is not changed.
            if (this.lvRhyme.Items.Count > 0)
            {
                int iRow;
                for (iRow = 0; iRow < this.lvRhyme.Items.Count; iRow++)
                {
                    if (this.rbSort2.Checked)
                    {
                        sRepeats = this.lvRhyme.Items[iRow].Text;
                        sWord = this.lvRhyme.Items[iRow].SubItems[1].Text;
                        sRhyme = this.lvRhyme.Items[iRow].SubItems[2].Text;
                    }
                    else
                    {
                        sWord = this.lvRhyme.Items[iRow].Text;
                        sRhyme = this.lvRhyme.Items[iRow].SubItems[1].Text;
                        sRepeats = this.lvRhyme.Items[iRow].SubItems[2].Text;
                    }
                    // Each row goes through vAddRhymeToDic, which creates the word or appends the
                    // rhyme. A rhyme the word already holds is skipped, so running the same list
                    // twice changes nothing the second time.
                    this.vAddRhymeToDic(sWord, sRhyme);
                }
            }
            else
            {

                this.s = "Перед добавлением рифм они должны быть подготовлены из загруженных в программу данных!";
                MessageBox.Show(this.s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.s = "Рабочий словарь изменен с объема " + count.ToString() + " до " + this.workDict.Count.ToString();
            slb.Text = this.s;
            this.s = this.s + "\nСохранить словарь?";
            // The default button is No. Any other answer marks the dictionary as changed and saves
            // it: an unnamed dictionary goes straight to vSaveDic(1), a named one to vSaveThis.
            // Answering No leaves workDict changed in memory without touching fChangeDic.
            if (MessageBox.Show(this.s, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.No)
            {
                this.fChangeDic = true;
                if (this.sWorkDict == string.Empty)
                {
                    this.vSaveDic(1);
                }
                else
                {
                    this.vSaveThis();
                }
            }
        }

        /// <summary>
        /// Adds one pair to workDict: a new word gets "@rhyme@", a known word gains the rhyme
        /// unless it holds it already.
        /// </summary>
        private void vAddRhymeToDic(string sWord, string sRhyme)
        {
            if (this.workDict.Contains(sWord))
            {
                this.s = this.workDict.Translate(sWord);
                // The rhyme is searched with "@" on both sides so that only whole entries match.
                // For example, "moon" is not found inside "@moonlight@".
                if (!this.s.Contains("@" + sRhyme + "@"))
                {
                    // The entry is replaced by removing the key from HashTable and adding the
                    // extended list back.
                    this.workDict.HashTable.Remove(sWord);
                    this.s = this.s + "@" + sRhyme + "@";
                    // Appending "@rhyme@" to a list that already ends in "@" creates "@@", which
                    // is collapsed here. For example, "@soon@" followed by "@june@" gives
                    // "@soon@@june@", which becomes "@soon@june@".
                    this.s = this.s.Replace("@@", "@");
                    this.workDict.Add(sWord, this.s);
                }
            }
            else
            {
                // A new word starts with a list of one entry, such as "@soon@".
                this.workDict.Add(sWord, "@" + sRhyme + "@");
            }
        }

        /// <summary>
        /// Writes workDict to sWorkDict with BinaryFormatter. An unnamed dictionary goes through
        /// vSaveDic(1), which asks for a file name. A dictionary of more than 500 entries is not
        /// written at all, and exactly 500 is still saved. A null workDict does nothing.
        /// </summary>
        private void vSaveThis()
        {
            if (this.workDict != null)
            {
                if (this.sWorkDict == string.Empty)
                {
                    this.vSaveDic(1);
                }
                else if (this.workDict.Count > 500)
                {
                    this.s = "В демоверсии в словарь, содержащий более 500 рифм не могут быть внесены изменения и сам словарь сохранен!";
                    MessageBox.Show(this.s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {

                    bool fError = false;
                    FileStream stream = null;
                    BinaryFormatter formatter = new BinaryFormatter();
                    try
                    {
                        // File.Create replaces any existing file at sWorkDict. The whole
                        // dictionary is then written as one serialized object.
                        stream = File.Create(this.sWorkDict);
                        formatter.Serialize(stream, this.workDict);
                    }
                    catch (SerializationException)
                    {
                        // Only serialization, I/O and access errors are caught and reported.
                        // Any other exception leaves this method.
                        fError = true;
                    }
                    catch (IOException)
                    {
                        fError = true;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        fError = true;
                    }
                    finally
                    {
                        // The stream is closed on success and on a caught error alike, and also
                        // when an uncaught exception leaves the method.
                        if (stream != null)
                        {
                            stream.Close();
                        }
                        if (formatter != null)
                        {
                            formatter = null;
                        }
                    }
                    // fError selects which of two message boxes is shown. No exception is passed
                    // on from the caught cases.
                    if (fError)
                    {

                        this.s = "Ошибка сохранения словаря в файл " + this.sWorkDict + "\nПопробуйте сохранить словарь по кнопке!";
                        MessageBox.Show(this.s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {

                        this.s = "Словарь " + this.sWorkDict + " сохранен!";
                        MessageBox.Show(this.s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Only a successful write clears fChangeDic.
                        this.fChangeDic = false;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the rhyme list in the other sort order. This also brings back rows that were
        /// deleted from lvRhyme.
        /// </summary>
        private void rbSort1_CheckedChanged(object sender, EventArgs e)
        {
            this.vGetRhymeView();
        }

        /// <summary>
        /// Recounts with or without mirrored keys. The totals in labRhymes change with it.
        /// </summary>
        private void cbMirror_CheckedChanged(object sender, EventArgs e)
        {
            this.vGetRhymeView();
        }

        /// <summary>
        /// Removes the checked rows from lvRhyme only. slRhyme and workDict keep them until the
        /// next rebuild.
        /// </summary>
        private void bDelRhyme_Click(object sender, EventArgs e)
        {
            int iRow;
            for (iRow = 0; iRow < this.lvRhyme.Items.Count; iRow++)
            {
                if (this.lvRhyme.Items[iRow].Checked)
                {
                    this.lvRhyme.Items[iRow].Remove();
                    // Removing a row shifts the indices of the rows after it, so the scan restarts
                    // at row 0 (the loop's increment takes iRow from -1 to 0). Each pass stops at
                    // the first checked row.
                    iRow = -1;
                }
            }
        }

        /// <summary>
        /// Rebuilds the dictionary page from workDict and clears the search list, whose rows
        /// pointed into the old page. The caller must ensure that workDict is not null.
        /// </summary>
        private void vGetAllWord()
        {
            this.lvDic.Items.Clear();
            this.lvDic.Columns.Clear();
            this.lvSearch.Items.Clear();
            this.lvSearch.Columns.Clear();
            this.lvDic.ForeColor = Color.FromArgb(0, 0, 0xc0);
            this.lvDic.Font = this.bgetRhume.Font;
            this.lvDic.CheckBoxes = true;
            this.lvDic.GridLines = true;
            this.lvDic.View = View.Details;
            this.lvDic.FullRowSelect = true;
            this.lvDic.Columns.Add("Слово", this.lvDic.Width / 5, HorizontalAlignment.Left);
            // A width of -2 lets the ListView size the rhyme column itself.
            this.lvDic.Columns.Add("Рифма", -2, HorizontalAlignment.Left);
            // Rows appear in the Hashtable's enumeration order, not sorted by word. The casts
            // assume that keys and values are strings.
            foreach (DictionaryEntry entry in this.workDict.HashTable)
            {
                this.s = (string)entry.Value;
                // A value that starts with "@" is a stored rhyme list. Its outer "@" characters
                // are dropped and the inner ones become "; ", so "@soon@june@" is shown as "soon;
                // june". Other values are shown as stored.
                if (this.s.IndexOf("@") == 0)
                {
                    this.s = this.s.Substring(1, this.s.Length - 2);
                    this.s = this.s.Replace("@", "; ");
                }
                this.vWriteDic((string)entry.Key, this.s);
            }
        }

        /// <summary>
        /// Fills the dictionary page from workDict after every load and change of the dictionary.
        /// With no dictionary loaded it does nothing.
        /// </summary>
        private void vLoadView()
        {
            if (this.workDict != null)
            {
                this.vGetAllWord();
            }
        }

        /// <summary>
        /// Adds one row with the word in the first column and the displayed rhyme list in the
        /// second.
        /// </summary>
        private void vWriteDic(string sp1, string sp2)
        {
            ListViewItem item = new ListViewItem(new string[] { sp1, sp2 });
            this.lvDic.Items.Add(item);
        }

        /// <summary>
        /// Copies the first selected row into the two edit boxes, so that bChange_Click can rewrite
        /// that entry. When the selection is cleared, the boxes keep their text.
        /// </summary>
        private void lvDic_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvDic.SelectedItems.Count > 0)
            {
                this.rtbWord.Text = this.lvDic.SelectedItems[0].Text;
                this.rtbRhyme.Text = this.lvDic.SelectedItems[0].SubItems[1].Text;
            }
        }

        /// <summary>
        /// Replaces the whole rhyme list of a word that already exists. New words must go through
        /// bInsertRhyme_Click, and a null workDict falls through to the "not found" message.
        /// </summary>
        private void bChange_Click(object sender, EventArgs e)
        {
            // Keys are matched in lowercase, as words from the text are lowercased before they
            // reach the dictionary.
            string sWord = this.rtbWord.Text.ToLower();
            if (string.IsNullOrEmpty(sWord))
            {
                MessageBox.Show(" Отсутствует текст слова для поиска рифма!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (string.IsNullOrEmpty(this.rtbRhyme.Text))
            {
                MessageBox.Show(" Отсутствует текст рифм к слову!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.workDict != null && this.workDict.Contains(sWord))
            {
                this.workDict.HashTable.Remove(sWord);
                this.s = this.rtbRhyme.Text;
                // The shown separators are turned back into the stored form. Semicolons and commas
                // become "@" and every space is removed, so "soon; june" gives "@soon@june@".
                // Spaces inside a multi-word rhyme are removed as well.
                this.s = this.s.Replace(";", "@");
                this.s = this.s.Replace(",", "@");
                this.s = this.s.Replace(" ", string.Empty);
                this.workDict.Add(sWord, "@" + this.s.Trim() + "@");
                this.s = " Изменения внесены в словарь, сохранить!!";
                // workDict already holds the edit before the question. If the answer is No, the
                // change stays in memory and fChangeDic stays true.
                this.fChangeDic = true;
                if (MessageBox.Show(this.s, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.No)
                {
                    // After saving, the edit boxes are cleared and the page is rebuilt, so the
                    // edited row shows its new list.
                    this.vSaveThis();
                    this.rtbWord.Text = string.Empty;
                    this.rtbRhyme.Text = string.Empty;
                    this.vLoadView();
                    this.fChangeDic = false;
                }
            }
            else
            {
                MessageBox.Show(" Словарь не содержит рифм к слову " + sWord + "!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Deletes whole words, with all their rhymes, for every row checked in lvDic. If workDict
        /// is null, nothing happens and no message is shown.
        /// </summary>
        private void bDelRhymeFromDic_Click(object sender, EventArgs e)
        {
            if (this.lvDic.CheckedItems.Count <= 0)
            {
                this.s = " В панели отображения словаря нет строк помеченных галочкой для удаления??";
                MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.workDict != null)
            {
                this.s = " Вы уверены, что хотите удалить рифмы, помеченные галочками??";
                if (MessageBox.Show(this.s, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.No)
                {
                    int iRow;
                    for (iRow = 0; iRow < this.lvDic.Items.Count; iRow++)
                    {
                        if (this.lvDic.Items[iRow].Checked)
                        {
                            this.s = this.lvDic.Items[iRow].Text;
                            // The word is read before its row is removed, because removing the row
                            // shifts the remaining indices. The scan then restarts from row 0, as
                            // in bDelRhyme_Click.
                            this.lvDic.Items[iRow].Remove();
                            this.workDict.HashTable.Remove(this.s);
                            iRow = -1;
                        }
                    }
                    // The dictionary is saved at once, with no second question, and the page is
                    // rebuilt from workDict.
                    this.vSaveThis();
                    this.rtbWord.Text = string.Empty;
                    this.rtbRhyme.Text = string.Empty;
                    this.vGetAllWord();
                    this.fChangeDic = false;
                }
            }
        }

        /// <summary>
        /// Adds a word that is not yet in the dictionary, with the rhyme list typed into rtbRhyme.
        /// The separators are converted as in bChange_Click, and the dictionary is saved without
        /// asking.
        /// </summary>
        private void bInsertRhyme_Click(object sender, EventArgs e)
        {
            if (this.workDict != null)
            {
                string key = this.rtbWord.Text.ToLower();
                if (string.IsNullOrEmpty(key))
                {
                    MessageBox.Show(" Отсутствует текст слова для поиска рифма!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (string.IsNullOrEmpty(this.rtbRhyme.Text))
                {
                    MessageBox.Show(" Отсутствует текст рифм к слову!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (!this.workDict.Contains(key))
                {
                    this.s = this.rtbRhyme.Text;
                    this.s = this.s.Replace(";", "@");
                    this.s = this.s.Replace(",", "@");
                    this.s = this.s.Replace(" ", string.Empty);
                    this.workDict.Add(key, "@" + this.s + "@");
                    this.vSaveThis();
                    this.rtbWord.Text = string.Empty;
                    this.rtbRhyme.Text = string.Empty;
                    this.vGetAllWord();
                    this.fChangeDic = false;
                }
                else
                {
                    // An existing word is refused here. Its list can only be changed through
                    // bChange_Click.
                    MessageBox.Show(" Словарь содержит уже рифму к введенному слову \"" + key + "\"!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Runs the live search for the word in rtbWord. An exact match shows its rhyme list, and
        /// for words of two or more letters every longer key that starts with the typed text is
        /// listed in lvSearch.
        /// </summary>
        private void vGetRhyme()
        {
            // Each row is unchecked through CheckedItems[0], because unchecking a row removes it
            // from that collection. Stepping through the collection by index would skip rows.
            while (this.lvDic.CheckedItems.Count > 0)
            {
                this.lvDic.CheckedItems[0].Checked = false;
            }
            this.rtbRhyme.Text = string.Empty;
            string key = string.Empty;
            if (this.workDict != null)
            {
                if (!string.IsNullOrEmpty(this.rtbWord.Text))
                {
                    string sWord = this.rtbWord.Text.ToLower();
                    if (!(string.IsNullOrEmpty(sWord) || (sWord == "")))
                    {
                        this.rtbRhyme.Text = string.Empty;
                        if (this.workDict.Contains(sWord))
                        {
                            this.s = this.workDict.Translate(sWord);
                            // Only stored lists that start with "@" are shown, converted to the
                            // "a; b" form.
                            if (this.s.IndexOf("@") == 0)
                            {
                                this.s = this.s.Substring(1, this.s.Length - 2);
                                this.s = this.s.Replace("@", "; ");
                                this.rtbRhyme.Text = this.s;
                            }
                        }
                        this.lvSearch.Items.Clear();
                        this.lvSearch.Columns.Clear();
                        this.lvSearch.ForeColor = Color.FromArgb(0, 0, 0xc0);
                        this.lvSearch.Font = this.bgetRhume.Font;
                        this.lvSearch.CheckBoxes = false;
                        this.lvSearch.GridLines = true;
                        this.lvSearch.View = View.Details;
                        this.lvSearch.FullRowSelect = true;
                        this.lvSearch.Columns.Add("Слова поиска", this.lvSearch.Width - 10, HorizontalAlignment.Left);
                        string sFound = string.Empty;
                        // With a single letter, no prefix search runs and lvSearch keeps only its
                        // header.
                        if (sWord.Length >= 2)
                        {
                            StringBuilder builder = new StringBuilder();
                            foreach (DictionaryEntry entry in this.workDict.HashTable)
                            {
                                key = (string)entry.Key;
                                // Only keys longer than the typed word are kept, and their first
                                // letters must equal it. For example, "mo" matches "moon" and
                                // "more" but not "mo" itself.
                                if ((((sWord.Length != 2) || (key.Length != 2)) && ((sWord.Length != 3) || (key.Length != 3))) && ((sWord.Length != 4) || (key.Length != 4)))
                                {
                                    if (sWord.Length < key.Length)
                                    {
                                        this.s = key.Substring(0, sWord.Length);
                                        if (this.s == sWord)
                                        {
                                            // Each found key is wrapped in "@" so that the
                                            // Contains test below matches whole keys only. For
                                            // example, "@moon@" does not match a row "moo".
                                            builder.Append("@" + key + "@");
                                        }
                                    }
                                }
                            }
                            int iFound = 0;
                            sFound = builder.ToString();
                            if (!string.IsNullOrEmpty(sFound) && (this.lvDic.Items.Count > 0))
                            {
                                int iRow;
                                // Matches are listed in lvDic row order, and only rows present in
                                // lvDic are found. The first match is scrolled into view and
                                // checked.
                                for (iRow = 0; iRow < this.lvDic.Items.Count; iRow++)
                                {
                                    this.s = "@" + this.lvDic.Items[iRow].Text + "@";
                                    if (sFound.Contains(this.s))
                                    {
                                        this.vWriteSearch(this.lvDic.Items[iRow].Text);
                                        if (iFound == 0)
                                        {
                                            this.lvDic.EnsureVisible(iRow);
                                            this.lvDic.Items[iRow].Checked = true;
                                            iFound++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void vWriteSearch(string sp1)
        {
            ListViewItem item = new ListViewItem(sp1);
            this.lvSearch.Items.Add(item);
        }

        /// <summary>
        /// The search runs again on every key release. The dictionary page is loaded first if it is
        /// still empty, because vGetRhyme finds matches only among lvDic rows.
        /// </summary>
        private void rtbWord_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.lvDic.Items.Count < 1)
            {
                this.vLoadView();
            }
            this.vGetRhyme();
        }

        private void lvSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // fBlock prevents nested runs of this handler while it rewrites rtbWord and the checks
            // in lvDic. It is released at the end of each run.
            if (!this.fBlock)
            {
                this.fBlock = true;
                string sRhymes = string.Empty;
                if (this.lvSearch.SelectedItems.Count > 0)
                {
                    this.s = this.lvSearch.SelectedItems[0].Text;
                    this.rtbWord.Text = this.s;
                    // The selected text came from a workDict key, so its stored list is looked up
                    // directly.
                    sRhymes = this.workDict.Translate(this.s);
                    // For a stored list starting with "@", the rhymes are shown. The other checks
                    // are cleared and only the row holding exactly this word is checked and
                    // scrolled into view.
                    if (sRhymes.IndexOf("@") == 0)
                    {
                        sRhymes = sRhymes.Substring(1, sRhymes.Length - 2);
                        sRhymes = sRhymes.Replace("@", "; ");
                        this.rtbRhyme.Text = sRhymes;
                        if (this.lvDic.CheckedItems.Count > 0)
                        {
                            while (this.lvDic.CheckedItems.Count > 0)
                            {
                                this.lvDic.CheckedItems[0].Checked = false;
                            }
                        }
                        if (this.lvDic.Items.Count > 0)
                        {
                            int iRow;
                            for (iRow = 0; iRow < this.lvDic.Items.Count; iRow++)
                            {
                                if (this.lvDic.Items[iRow].Text == this.s)
                                {
                                    this.lvDic.EnsureVisible(iRow);
                                    this.lvDic.Items[iRow].Checked = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                this.fBlock = false;
            }
        }
    }
}
