/*
 * Runs the main window of a rhyme dictionary tool: it keeps window geometry, folders, the working
 * dictionary path and all colors and fonts in a per-user registry subkey, and it creates, saves
 * and reloads the working dictionary. On load the form fills default values, reads the registry
 * through iRegistry(0), applies colors and fonts with vSetFontColor and, if a dictionary path was
 * stored, leaves the actual loading to the first timer1 tick. Saving goes through vSaveDic, which
 * serializes workDict with BinaryFormatter into a .dct file and then refills cbDicts and the
 * parallel list lbFiles from every .dct file in that folder. The flags fBlock, fBack and fLoadDict
 * coordinate these programmatic combobox changes with the timer. sWorkDict, workDict and the
 * registry value "sWorkDict" are kept in step: an empty path means an unsaved or missing
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace PoetHelper
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Startup folder of the application, set in Form1_Load; the help file path and the default
        /// dictionary folder are built from it.
        /// </summary>
        private string sCurDir = string.Empty;
        /// <summary>
        /// Shared scratch string that almost every method overwrites with message text or loop
        /// values, so its content is never valid across calls.
        /// </summary>
        private string s = string.Empty;
        /// <summary>
        /// Form1_Load forces its decimal separator to ".", so any number formatted or parsed with
        /// it does not depend on the user's culture.
        /// </summary>
        System.Globalization.NumberFormatInfo inf = new
    System.Globalization.NumberFormatInfo();
        /// <summary>
        /// Full path of the working dictionary file. Empty means the dictionary is new and unnamed,
        /// or none is set. It is stored in the registry by iRegistry(2) and read back at startup to
        /// decide whether to auto-load.
        /// </summary>
        private string sWorkDict = string.Empty;
        /// <summary>
        /// Folder used by the save dialog and scanned for .dct files when the combobox is refilled;
        /// Form1_Load replaces this default with the startup folder plus "Dictions", and a stored
        /// registry value then overrides that.
        /// </summary>
        private string sDirSave = @"C:\";
        private string sDirSavePoema = @"C:\";
        /// <summary>
        /// Folder for importing files; only persisted here, through iRegistry(3).
        /// </summary>
        private string sDirFiles = string.Empty;
        private int viHideIndecs = -1;      // для восстановления позиции выбора комбобокса после неудачной попытки загрузки dct  
        private int viLength = 10;          // кол-во показываемых строк сходства последних двух слов
        // настройки 
        private Color clButton1Start = Color.MediumBlue;
        /// <summary>
        /// Each setting exists as a "...Start" default and a current value. iRegistry(0) overwrites
        /// only the current values, vSetFontColor applies them to the controls, and iRegistry(6)
        /// writes them back.
        /// </summary>
        private Color clButton1 = Color.MediumBlue;
        private Color clButton2Start = Color.Maroon;
        private Color clButton2 = Color.Maroon;
        private Color clFont1Start = Color.MediumBlue;
        private Color clFont1 = Color.MediumBlue;
        private Color clFont2Start = Color.MediumBlue;
        private Color clFont2 = Color.MediumBlue;
        /// <summary>
        /// fFont1 is applied to rtbPoet, fFont2 to the word box, rhyme list and add box, and fFont3
        /// to labels and buttons. Each is stored as Font.ToString() plus its Style text and parsed
        /// back in iRegistry(0).
        /// </summary>
        private Font fFont1Start = new Font("Arial", 9.75f, FontStyle.Bold);
        private Font fFont1 = new Font("Arial", 9.75f, FontStyle.Bold);
        private Font fFont2 = new Font("Arial", 9.75f, FontStyle.Bold);
        private Font fFont3Start = new Font("Arial", 12, FontStyle.Bold);
        private Font fFont3 = new Font("Arial", 12, FontStyle.Bold);
        /// <summary>
        /// Form1_Load sets this from menuStrip1's color before reading the registry, so a stored
        /// clBackPane value wins when present.
        /// </summary>
        private Color clBackPane = Color.White;
        private Color clBackPaneStart = Color.White;
        private Color clBackWindow1Start = Color.White;
        private Color clBackWindow1 = Color.White;
        private Color clBackWindow2 = Color.White;
        private Color clBackButton = Color.White;
        private Color clBackButtonStart = Color.White;
        // состояние программы
        private bool fBlock = false;        // блокировка событий комбобокса словарей
        private bool fBlock1 = false;       // загрузка словаря по кнопке - без итогового сообщения
        /// <summary>
        /// When set, the next timer1 tick puts cbDicts back to the index held in viHideIndecs.
        /// </summary>
        private bool fBack = false;         // вернуть выбор словаря по таймеру
        /// <summary>
        /// Set in Form1_Load only when the registry gave a non-empty sWorkDict; timer1_Tick clears
        /// it before loading.
        /// </summary>
        private bool fLoadDict = false;     // загрузить рабочий словарь по таймеру при старте
        /// <summary>
        /// Gates the overwrite question in bCreate_Click; cleared when a new dictionary is created
        /// and after every save attempt that reaches the file stage.
        /// </summary>
        private bool fChangeDic = false;    // в словаре есть несохраненные изменения
        private bool fChangePoem = false;   // в окне произведения есть несохраненный текст
        /// <summary>
        /// Null means no dictionary exists. Its Count is checked against a limit of 500 before
        /// saving, and the whole object is serialized in one call.
        /// </summary>
        private Dictionary workDict = null; // рабочий словарь
        /// <summary>
        /// Recreated on every save and filled in the same order as cbDicts, so index i in cbDicts
        /// names the file whose full path is item i here.
        /// </summary>
        private ListBox lbFiles;            // полные пути словарей из cbDicts
        private Microsoft.Office.Interop.Word.Application wordapp;
        private Microsoft.Office.Interop.Word.Document worddocument;
        private string[] vsrgString1;
        private string[] vsrgString2;
        private System.Text.StringBuilder sStringBuilder;
        private string[] sS;                // строки подготовленного текста
        private System.Collections.SortedList slRhyme; // найденные пары "слово@рифма" - число повторов
        /// <summary>
        /// Working area of the first entry in Screen.AllScreens; iRegistry(1) uses it to decide
        /// whether the stored left and top positions are kept.
        /// </summary>
        private Size screen;                // рабочая область экрана

        /// <summary>
        /// Only builds the designer controls; settings, colors and the dictionary are applied later
        /// in Form1_Load.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Order matters here: defaults are taken from the menu strip and startup folder first, the
        /// registry read may then override them, and only afterwards are colors and fonts pushed to
        /// the controls, so stored values are the ones shown.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // сформировать параметры экрана
            clBackPane = menuStrip1.BackColor;
            // Buttons start with the menu strip color as their background, both as current and
            // default value.
            clBackButton = clBackPane;
            clBackButtonStart = clBackPane;
            clBackPaneStart = menuStrip1.BackColor;
            inf.NumberDecimalSeparator = ".";
            sCurDir = Application.StartupPath;
            // Default dictionary folder, used when the registry holds no "sDirSave".
            sDirSave = sCurDir + "\\Dictions";
            Screen[] sc;
            sc = Screen.AllScreens;
            // Only the first screen is measured, so on several monitors the bounds check in
            // iRegistry(1) is made against that screen alone.
            screen.Width = sc[0].WorkingArea.Width;
            screen.Height = sc[0].WorkingArea.Height;
            // конфигурировать данные
            iRegistry(0);
            // запустить загрузку рабочего словаря
            if (!string.IsNullOrEmpty(sWorkDict))
            {
                // The dictionary is not loaded here; timer1_Tick does it on its first tick, after
                // Form1_Load has returned.
                fLoadDict = true;
                timer1.Enabled = true;
            }
            // Called after iRegistry(0) so the stored colors and fonts are the ones applied; it
            // also rewrites them to the registry.
            vSetFontColor();
        }
        /// <summary>
        /// Copies the current color and font fields onto the controls in groups (button
        /// backgrounds, panes and edit areas, text colors, fonts) and then calls iRegistry(6), so
        /// every call also rewrites all color and font values in the registry.
        /// </summary>
        private void vSetFontColor()
        {
            // All six action buttons share one background color, clBackButton.
            bSearchRh.BackColor = clBackButton;
            bAddRh.BackColor = clBackButton;
            bDelRh.BackColor = clBackButton;
            bLoad.BackColor = clBackButton;
            bSave.BackColor = clBackButton;
            bClear.BackColor = clBackButton;
            // панели
            tabControl1.BackColor = clBackPane;
            tableLayoutPanel3.BackColor = clBackPane;
            // The poem editor uses the Window1 background; the word box, rhyme list and add box
            // share the Window2 background.
            rtbPoet.BackColor = clBackWindow1;
            tbWord.BackColor = clBackWindow2;
            lvRh.BackColor = clBackWindow2;
            tbAddRh.BackColor = clBackWindow2;
            // кнопки
            labSearchRh.ForeColor = clButton1;
            bSearchRh.ForeColor = clButton1;
            lbRhSearch.ForeColor = clButton1;
            bAddRh.ForeColor = clButton1;
            bDelRh.ForeColor = clButton1;
            bLoad.ForeColor = clButton1;
            bSave.ForeColor = clButton1;
            // bClear is the only button drawn with clButton2; all other buttons and labels use
            // clButton1.
            bClear.ForeColor = clButton2;
            // шрифты
            rtbPoet.ForeColor = clFont1;
            tbWord.ForeColor = clFont2;
            lvRh.ForeColor = clFont2;
            tbAddRh.ForeColor = clFont2;
            // задать шрифты - правильность
            rtbPoet.Font = fFont1;
            // fFont2 goes to the rhyme list, add box and word box, while fFont3 below covers every
            // label and button.
            lvRh.Font = fFont2;
            tbAddRh.Font = fFont2;
            tbWord.Font = fFont2;
            // задать шрифты - детали проги
            labSearchRh.Font = fFont3;
            bSearchRh.Font = fFont3;
            lbRhSearch.Font = fFont3;
            bAddRh.Font = fFont3;
            bDelRh.Font = fFont3;
            bLoad.Font = fFont3;
            bSave.Font = fFont3;
            bClear.Font = fFont3;
            // удалить несохраненные параметры и записать новые
            iRegistry(6);
        }
        /// <summary>
        /// Opens the per-user registry subkey for writing, creating it if missing, and acts on the
        /// selector: 0 reads every known value into fields and controls, 1 writes window geometry,
        /// 2 the save folder and working dictionary, 3 the import folder, 4 viLength, 5 the poem
        /// folder, 6 all colors and fonts. Any other selector just opens and closes the key. It
        /// always returns 0, whatever happened.
        /// </summary>
        private int iRegistry(int viGde)
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Draralin\poethelper", true);
            if (key == null)
            {
                // On first run the key is created empty, so selector 0 finds no names and only the
                // minimum size clamp below takes effect.
                key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Draralin\poethelper");
            }
            if (key != null)
            {
                if (viGde == 0)
                {
                    // зарегестрировать данные
                    string[] nazv;
                    // Values are handled by name as they are found; a name missing from the key
                    // leaves the field at its current value.
                    nazv = key.GetValueNames();
                    if (nazv.Length != 0)
                    {
                        foreach (string st in nazv)
                        {
                            switch (st)
                            {
                                // Geometry and viLength are written as int values by the writing
                                // cases, which is what the (int) casts here expect.
                                case "width":
                                    this.Width = (int)key.GetValue("width"); break;
                                case "height":
                                    this.Height = (int)key.GetValue("height"); break;
                                case "top":
                                    this.Top = (int)key.GetValue("top"); break;
                                case "left":
                                    this.Left = (int)key.GetValue("left"); break;
                                case "viLength":
                                    // The stored count is shown in tbLength as well as kept in
                                    // viLength.
                                    viLength = (int)key.GetValue("viLength");
                                    tbLength.Text = viLength.ToString();
                                    break;
                                case "sDirSave":
                                    sDirSave = (string)key.GetValue("sDirSave"); break;
                                case "sDirSavePoema":
                                    sDirSavePoema = (string)key.GetValue("sDirSavePoema"); break;
                                case "sWorkDict":
                                    sWorkDict = (string)key.GetValue("sWorkDict"); break;
                                case "sDirFiles":
                                    sDirFiles = (string)key.GetValue("sDirFiles"); break;
                                // Colors are stored as three int values per color. Only the name
                                // ending in R triggers the case, and it reads the G and B names
                                // directly; those two names then fall to the default branch.
                                // Example: R=240, G=240, B=200 gives Color.FromArgb(240, 240,
                                // 200), which is fully opaque.
                                case "clBackButtonR":
                                    clBackButton = Color.FromArgb(
                                    (int)key.GetValue("clBackButtonR"),
                                    (int)key.GetValue("clBackButtonG"),
                                    (int)key.GetValue("clBackButtonB")); break;
                                case "clBackWindow1R":
                                    clBackWindow1 = Color.FromArgb(
                                    (int)key.GetValue("clBackWindow1R"),
                                    (int)key.GetValue("clBackWindow1G"),
                                    (int)key.GetValue("clBackWindow1B")); break;
                                case "clBackWindow2R":
                                    clBackWindow2 = Color.FromArgb(
                                    (int)key.GetValue("clBackWindow2R"),
                                    (int)key.GetValue("clBackWindow2G"),
                                    (int)key.GetValue("clBackWindow2B")); break;
                                case "clBackPaneR":
                                    clBackPane = Color.FromArgb(
                                    (int)key.GetValue("clBackPaneR"),
                                    (int)key.GetValue("clBackPaneG"),
                                    (int)key.GetValue("clBackPaneB")); break;
                                case "clButton1R":
                                    clButton1 = Color.FromArgb(
                                    (int)key.GetValue("clButton1R"),
                                    (int)key.GetValue("clButton1G"),
                                    (int)key.GetValue("clButton1B")); break;
                                case "clButton2R":
                                    clButton2 = Color.FromArgb(
                                    (int)key.GetValue("clButton2R"),
                                    (int)key.GetValue("clButton2G"),
                                    (int)key.GetValue("clButton2B")); break;
                                case "clFont1R":
                                    clFont1 = Color.FromArgb(
                                    (int)key.GetValue("clFont1R"),
                                    (int)key.GetValue("clFont1G"),
                                    (int)key.GetValue("clFont1B")); break;
                                case "clFont2R":
                                    clFont2 = Color.FromArgb(
                                    (int)key.GetValue("clFont2R"),
                                    (int)key.GetValue("clFont2G"),
                                    (int)key.GetValue("clFont2B")); break;
                                // fFont10 holds Font.ToString() text such as "[Font: Name=Arial,
                                // Size=9.75, Units=3, ...]". The text after the first colon is
                                // split on ", ", the part containing NAME supplies the family and
                                // the part containing SIZE supplies the size. fFont11 holds the
                                // Style text, for example "Bold, Italic".
                                case "fFont10":
                                    string fFont10 = (string)key.GetValue("fFont10");
                                    // Uppercasing the style text lets the checks below match
                                    // "Bold", "Italic" and "Underline" as plain substrings.
                                    string sStyle1 = ((string)key.GetValue("fFont11")).ToUpper();
                                    string sIm1 = string.Empty;
                                    string ss1 = string.Empty;
                                    // Fallbacks of Arial at 8 points are used when no Name or Size
                                    // part is found.
                                    float ff1 = 8f;
                                    string sName1 = "Arial";
                                    // Without a colon the text cannot be parsed, and fFont1 keeps
                                    // its value.
                                    if (!fFont10.Contains(":"))
                                    {
                                        break;
                                    }
                                    // Keeps everything after the first colon, for example "
                                    // Name=Arial, Size=9.75, Units=3, ...".
                                    fFont10 = fFont10.Substring(fFont10.IndexOf(":") + 1, fFont10.Length - fFont10.IndexOf(":") - 1);
                                    Regex re1 = new Regex(", ");
                                    string[] arrIm1 = re1.Split(fFont10);
                                    if (arrIm1.Length < 1)
                                    {
                                        break;
                                    }
                                    for (int ii = 0; ii < arrIm1.Length; ii++)
                                    {
                                        sIm1 = arrIm1[ii].ToUpper();
                                        if (sIm1.Contains("NAME") && sIm1.Contains("="))
                                        {
                                            // Takes everything after the first "=", so "
                                            // Name=Arial" gives "Arial".
                                            sName1 = arrIm1[ii].Substring(arrIm1[ii].IndexOf("=") + 1, arrIm1[ii].Length - arrIm1[ii].IndexOf("=") - 1);
                                        }
                                        if (sIm1.Contains("SIZE") && sIm1.Contains("="))
                                        {
                                            ss1 = arrIm1[ii].Substring(arrIm1[ii].IndexOf("=") + 1, arrIm1[ii].Length - arrIm1[ii].IndexOf("=") - 1);
                                            // The size text is trimmed and read by float.Parse
                                            // with the current culture.
                                            ff1 = float.Parse(ss1.Trim());
                                        }
                                    }
                                    // Combinations are tested before single styles, so "BOLD,
                                    // ITALIC" produces Bold | Italic rather than stopping at Bold.
                                    // Strikeout in the text is ignored, and no match gives a
                                    // regular font.
                                    if (sStyle1.Contains("BOLD") && sStyle1.Contains("ITALIC") && sStyle1.Contains("UNDERLINE"))
                                    {
                                        fFont1 = new Font(sName1, ff1, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                                    }
                                    else if (sStyle1.Contains("BOLD") && sStyle1.Contains("ITALIC"))
                                    {
                                        fFont1 = new Font(sName1, ff1, FontStyle.Bold | FontStyle.Italic);
                                    }
                                    else if (sStyle1.Contains("BOLD") && sStyle1.Contains("UNDERLINE"))
                                    {
                                        fFont1 = new Font(sName1, ff1, FontStyle.Bold | FontStyle.Underline);
                                    }
                                    else if (sStyle1.Contains("ITALIC") && sStyle1.Contains("UNDERLINE"))
                                    {
                                        fFont1 = new Font(sName1, ff1, FontStyle.Italic | FontStyle.Underline);
                                    }
                                    else if (sStyle1.Contains("BOLD"))
                                    {
                                        fFont1 = new Font(sName1, ff1, FontStyle.Bold);
                                    }
                                    else if (sStyle1.Contains("ITALIC"))
                                    {
                                        fFont1 = new Font(sName1, ff1, FontStyle.Italic);
                                    }
                                    else if (sStyle1.Contains("UNDERLINE"))
                                    {
                                        fFont1 = new Font(sName1, ff1, FontStyle.Underline);
                                    }
                                    else
                                    {
                                        fFont1 = new Font(sName1, ff1);
                                    }
                                    // Moves to the next value name; since nothing follows the
                                    // switch inside the loop, this has the same effect as break.
                                    continue;
                                // Same parsing as for fFont1, using "fFont20" and "fFont21" and
                                // assigning fFont2.
                                case "fFont20":
                                    string fFont20 = (string)key.GetValue("fFont20");
                                    string sStyle2 = ((string)key.GetValue("fFont21")).ToUpper();
                                    string sIm2 = string.Empty;
                                    string ss2 = string.Empty;
                                    float ff2 = 8f;
                                    string sName2 = "Arial";
                                    if (!fFont20.Contains(":"))
                                    {
                                        break;
                                    }
                                    fFont20 = fFont20.Substring(fFont20.IndexOf(":") + 1, fFont20.Length - fFont20.IndexOf(":") - 1);
                                    Regex re2 = new Regex(", ");
                                    string[] arrIm2 = re2.Split(fFont20);
                                    if (arrIm2.Length < 1)
                                    {
                                        break;
                                    }
                                    for (int ii = 0; ii < arrIm2.Length; ii++)
                                    {
                                        sIm2 = arrIm2[ii].ToUpper();
                                        if (sIm2.Contains("NAME") && sIm2.Contains("="))
                                        {
                                            sName2 = arrIm2[ii].Substring(arrIm2[ii].IndexOf("=") + 1, arrIm2[ii].Length - arrIm2[ii].IndexOf("=") - 1);
                                        }
                                        if (sIm2.Contains("SIZE") && sIm2.Contains("="))
                                        {
                                            ss2 = arrIm2[ii].Substring(arrIm2[ii].IndexOf("=") + 1, arrIm2[ii].Length - arrIm2[ii].IndexOf("=") - 1);
                                            ff2 = float.Parse(ss2.Trim());
                                        }
                                    }
                                    if (sStyle2.Contains("BOLD") && sStyle2.Contains("ITALIC") && sStyle2.Contains("UNDERLINE"))
                                    {
                                        fFont2 = new Font(sName2, ff2, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                                    }
                                    else if (sStyle2.Contains("BOLD") && sStyle2.Contains("ITALIC"))
                                    {
                                        fFont2 = new Font(sName2, ff2, FontStyle.Bold | FontStyle.Italic);
                                    }
                                    else if (sStyle2.Contains("BOLD") && sStyle2.Contains("UNDERLINE"))
                                    {
                                        fFont2 = new Font(sName2, ff2, FontStyle.Bold | FontStyle.Underline);
                                    }
                                    else if (sStyle2.Contains("ITALIC") && sStyle2.Contains("UNDERLINE"))
                                    {
                                        fFont2 = new Font(sName2, ff2, FontStyle.Italic | FontStyle.Underline);
                                    }
                                    else if (sStyle2.Contains("BOLD"))
                                    {
                                        fFont2 = new Font(sName2, ff2, FontStyle.Bold);
                                    }
                                    else if (sStyle2.Contains("ITALIC"))
                                    {
                                        fFont2 = new Font(sName2, ff2, FontStyle.Italic);
                                    }
                                    else if (sStyle2.Contains("UNDERLINE"))
                                    {
                                        fFont2 = new Font(sName2, ff2, FontStyle.Underline);
                                    }
                                    else
                                    {
                                        fFont2 = new Font(sName2, ff2);
                                    }
                                    continue;
                                // Same parsing again, using "fFont30" and "fFont31" and assigning
                                // fFont3.
                                case "fFont30":
                                    string fFont30 = (string)key.GetValue("fFont30");
                                    string sStyle3 = ((string)key.GetValue("fFont31")).ToUpper();
                                    string sIm3 = string.Empty;
                                    string ss3 = string.Empty;
                                    float ff3 = 8f;
                                    string sName3 = "Arial";
                                    if (!fFont30.Contains(":"))
                                    {
                                        break;
                                    }
                                    fFont30 = fFont30.Substring(fFont30.IndexOf(":") + 1, fFont30.Length - fFont30.IndexOf(":") - 1);
                                    Regex re3 = new Regex(", ");
                                    string[] arrIm3 = re3.Split(fFont30);
                                    if (arrIm3.Length < 1)
                                    {
                                        break;
                                    }
                                    for (int ii = 0; ii < arrIm3.Length; ii++)
                                    {
                                        sIm3 = arrIm3[ii].ToUpper();
                                        if (sIm3.Contains("NAME") && sIm3.Contains("="))
                                        {
                                            sName3 = arrIm3[ii].Substring(arrIm3[ii].IndexOf("=") + 1, arrIm3[ii].Length - arrIm3[ii].IndexOf("=") - 1);
                                        }
                                        if (sIm3.Contains("SIZE") && sIm3.Contains("="))
                                        {
                                            ss3 = arrIm3[ii].Substring(arrIm3[ii].IndexOf("=") + 1, arrIm3[ii].Length - arrIm3[ii].IndexOf("=") - 1);
                                            ff3 = float.Parse(ss3.Trim());
                                        }
                                    }
                                    if (sStyle3.Contains("BOLD") && sStyle3.Contains("ITALIC") && sStyle3.Contains("UNDERLINE"))
                                    {
                                        fFont3 = new Font(sName3, ff3, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                                    }
                                    else if (sStyle3.Contains("BOLD") && sStyle3.Contains("ITALIC"))
                                    {
                                        fFont3 = new Font(sName3, ff3, FontStyle.Bold | FontStyle.Italic);
                                    }
                                    else if (sStyle3.Contains("BOLD") && sStyle3.Contains("UNDERLINE"))
                                    {
                                        fFont3 = new Font(sName3, ff3, FontStyle.Bold | FontStyle.Underline);
                                    }
                                    else if (sStyle3.Contains("ITALIC") && sStyle3.Contains("UNDERLINE"))
                                    {
                                        fFont3 = new Font(sName3, ff3, FontStyle.Italic | FontStyle.Underline);
                                    }
                                    else if (sStyle3.Contains("BOLD"))
                                    {
                                        fFont3 = new Font(sName3, ff3, FontStyle.Bold);
                                    }
                                    else if (sStyle3.Contains("ITALIC"))
                                    {
                                        fFont3 = new Font(sName3, ff3, FontStyle.Italic);
                                    }
                                    else if (sStyle3.Contains("UNDERLINE"))
                                    {
                                        fFont3 = new Font(sName3, ff3, FontStyle.Underline);
                                    }
                                    else
                                    {
                                        fFont3 = new Font(sName3, ff3);
                                    }
                                    break;
                                // Names handled inside other cases, such as the G and B parts and
                                // the fFontN1 style names, land here and are skipped.
                                default: continue;
                            }
                        }
                    }
                    // Applied after every read, including the first run, so the window never opens
                    // smaller than 800 by 600.
                    if (this.Width < 800)
                    {
                        this.Width = 800;
                    }
                    if (this.Height < 600)
                    {
                        this.Height = 600;
                    }
                    key.Close();
                    return 0;
                }
                switch (viGde)
                {
                    // Width is stored only when at least 1000 and height only when at least 800; a
                    // smaller window leaves the previously stored value in place. Left must lie
                    // between 0 and screen width minus 800, otherwise 0 is stored. Example: with a
                    // 1920 wide screen and Left at 1200, 1200 is not below 1120, so left becomes
                    // 0.
                    case 1: // отправить данные ------------------------------------------------------------ 
                        if (this.Width >= 1000)
                        {
                            key.SetValue("width", this.Width);
                        }
                        if (this.Height >= 800)
                        {
                            key.SetValue("height", this.Height);
                        }
                        if (this.Left >= 0 && this.Left < screen.Width - 800)
                        {
                            key.SetValue("left", this.Left);
                        }
                        else
                        {
                            key.SetValue("left", 0);
                        }
                        if (this.Top >= 0 && this.Top < screen.Height - 600)
                        {
                            key.SetValue("top", this.Top);
                        }
                        else
                        {
                            key.SetValue("top", 0);
                        }
                        break;
                    // Written whenever the working dictionary changes, is cleared or fails to
                    // save, so the next startup loads or skips the right file.
                    case 2: // записать данные - директорию и словарь по умолчанию -------------------------- 
                        key.SetValue("sDirSave", sDirSave);
                        key.SetValue("sWorkDict", sWorkDict);
                        break;
                    case 3: // записать данные - директорию импорта файлов ----------------------------------
                        key.SetValue("sDirFiles", sDirFiles);
                        break;
                    case 4: // записать данные - кол-во показываемых строк сходства ----------------------------------
                        key.SetValue("viLength", viLength);
                        break;
                    case 5: // записать данные - директорию сохранения поэмы ----------------------------------
                        key.SetValue("sDirSavePoema", sDirSavePoema);
                        break;
                    // Only R, G and B are stored, so alpha is lost and colors read back through
                    // iRegistry(0) are opaque. Fonts are written as ToString and Style text in the
                    // format that case 0 parses.
                    case 6: // записать данные - параметры цветовые и шрифтов ----------------------------------
                        key.SetValue("clBackButtonR", (int)clBackButton.R);
                        key.SetValue("clBackButtonG", (int)clBackButton.G);
                        key.SetValue("clBackButtonB", (int)clBackButton.B);
                        key.SetValue("clBackWindow2R", (int)clBackWindow2.R);
                        key.SetValue("clBackWindow2G", (int)clBackWindow2.G);
                        key.SetValue("clBackWindow2B", (int)clBackWindow2.B);
                        key.SetValue("clBackWindow1R", (int)clBackWindow1.R);
                        key.SetValue("clBackWindow1G", (int)clBackWindow1.G);
                        key.SetValue("clBackWindow1B", (int)clBackWindow1.B);
                        key.SetValue("clBackPaneR", (int)clBackPane.R);
                        key.SetValue("clBackPaneG", (int)clBackPane.G);
                        key.SetValue("clBackPaneB", (int)clBackPane.B);
                        key.SetValue("clButton1R", (int)clButton1.R);
                        key.SetValue("clButton1G", (int)clButton1.G);
                        key.SetValue("clButton1B", (int)clButton1.B);
                        key.SetValue("clButton2R", (int)clButton2.R);
                        key.SetValue("clButton2G", (int)clButton2.G);
                        key.SetValue("clButton2B", (int)clButton2.B);
                        key.SetValue("clFont1R", (int)clFont1.R);
                        key.SetValue("clFont1G", (int)clFont1.G);
                        key.SetValue("clFont1B", (int)clFont1.B);
                        key.SetValue("clFont2R", (int)clFont2.R);
                        key.SetValue("clFont2G", (int)clFont2.G);
                        key.SetValue("clFont2B", (int)clFont2.B);
                        key.SetValue("fFont10", fFont1.ToString());
                        key.SetValue("fFont11", fFont1.Style.ToString());
                        key.SetValue("fFont20", fFont2.ToString());
                        key.SetValue("fFont21", fFont2.Style.ToString());
                        key.SetValue("fFont30", fFont3.ToString());
                        key.SetValue("fFont31", fFont3.Style.ToString());
                        break;
                    default: break;
                }
                // Both paths close the key before returning.
                key.Close();
                return 0;
            }
            return 0;
        }
        /// <summary>
        /// Asks for confirmation with No as the default button; Close then raises FormClosing,
        /// which may ask a second question about the poem.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // проверить необходимость записи
            s = "Вы уверены, что хотите выйти из программы?";
            if (MessageBox.Show(s, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
     MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            Close();
        }
        /// <summary>
        /// Runs for every way of closing the form. It asks only when fChangePoem is set and the
        /// editor holds text; answering No cancels the close and also skips saving the window
        /// geometry.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // проверить изменения в поэме
            if (fChangePoem && !string.IsNullOrEmpty(rtbPoet.Text))
            {
                s = "В окне произведения содержится не сохраненнй текст! Вы уверены, что хотите выйти из программы?";
                if (MessageBox.Show(s, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
         MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // сохранить все параметры
            iRegistry(1);
        }
        /// <summary>
        /// Shows the about box modally, blocking the main window until it is closed.
        /// </summary>
        private void aboutMI_Click(object sender, EventArgs e)
        {
            // вызов About
            AboutBox1 form = new AboutBox1();
            form.ShowDialog();
        }
        /// <summary>
        /// Starts a process for poethelper.html in the startup folder so the system opens it with
        /// its associated program, and shows an error box when the file does not exist.
        /// </summary>
        private void helpMI_Click(object sender, EventArgs e)
        {
            // вызвать форму справки
            if (File.Exists(sCurDir + "\\poethelper.html"))
            {
                Process proc = new Process();
                proc.StartInfo.FileName = sCurDir + "\\poethelper.html";
                proc.EnableRaisingEvents = true;
                proc.Start();
                return;
            }
            MessageBox.Show(" Отсутствует файл poethelper.html в директории программы!!", "Ошибка!",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Paints each tab header itself, which happens only when the tab control is owner-drawn: a
        /// LightSteelBlue background with the tab text centered in white bold italic Arial 10. The
        /// font and format are created and disposed on every paint.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.LightSteelBlue, e.Bounds);
            TabControl tabControl = sender as TabControl;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            FontStyle style = FontStyle.Bold | FontStyle.Italic;
            System.Drawing.Font font = new System.Drawing.Font("Arial", 10, style);
            e.Graphics.DrawString(tabControl.TabPages[e.Index].Text, font, Brushes.White, e.Bounds, format);
            font.Dispose();
            format.Dispose();
        }
        /// <summary>
        /// Replaces the working dictionary with a new empty one. A confirmation is asked only when
        /// a dictionary exists and has unsaved changes. Declining the offer to save leaves an
        /// unnamed dictionary; accepting calls vSaveDic(0), which discards the new dictionary if
        /// writing fails.
        /// </summary>
        private void bCreate_Click(object sender, EventArgs e)
        {
            // если словарь создан - сначала спросить - нужно ли нового
            if (workDict != null)
            {
                // The message names the current file only when there is one; an unnamed dictionary
                // gets the unsaved wording.
                if (string.IsNullOrEmpty(sWorkDict))
                {
                    s = "В программе уже создан словарь, но он пока не сохранен!\n";
                }
                else
                {
                    s = "В программе уже создан или выбран в качестве рабочего словарь\n" + sWorkDict + "!\n";
                }
                s += "Если Вы продолжите, то новые данные в этом словаре будут утрачены\n     Продолжить?";
                // The short-circuit means that without unsaved changes the question is never shown
                // and the dictionary is replaced straight away.
                if (fChangeDic && MessageBox.Show(s, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
         MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            // создать словарь
            fChangeDic = false;
            // The old dictionary, its path and the combobox list are all dropped before the save
            // question, so answering either way leaves only the new dictionary.
            workDict = new Dictionary();
            sWorkDict = string.Empty;
            cbDicts.Items.Clear();
            vClear();
            cbDicts.Text = "Словарь не сохранен в рабочую директорию";
            s = "Вы создали новый пустой словарь, который пока не сохранен!";
            s += "\nБез сохранения он станет безымянным рабочим словарем.";
            s += "\nРекомендуется сразу сохранить этот словарь. Сохранить?";
            if (MessageBox.Show(s, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                // пользователь не сохраняет словарь и он становится безымянным
                slb.Text = "Рабочий словарь - новый, безымянный!";
                sWorkDict = string.Empty;
                // Storing the empty path makes Form1_Load skip the automatic load at the next
                // startup.
                iRegistry(2);
                return;
            }
            // инициировать процедуру сохранения словаря
            vSaveDic(0);
            // словарь, который не удалось сохранить, удален в vSaveDic
            if (workDict == null)
            {
                // vSaveDic(0) sets workDict to null when writing fails, so there is nothing to
                // report.
                return;
            }
            // сообщить о создании словаря
            slb.Text = "Создан словарь " + sWorkDict + " объемом " + workDict.Count.ToString() + " записей";
        }
        /// <summary>
        /// Writes workDict to a user-chosen .dct file and makes it the working dictionary. gde 0 is
        /// the creation path: on failure the dictionary is discarded and the registry cleared, on
        /// success a message box is shown. Any other gde keeps the dictionary on failure and
        /// reports success in the status bar. A refused size or a cancelled dialog returns with
        /// nothing changed.
        /// </summary>
        private void vSaveDic(int gde)
        {
            // проверить наличие словаря
            if (workDict == null)
            {
                s = "Словарь не может быть сохранен - он не создан или не загружен!";
                MessageBox.Show(s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // сформировать параметры опроса диалога
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Dictionary file|*.dct";
            saveFileDialog1.InitialDirectory = sDirSave;
            saveFileDialog1.FileName = string.Empty;
            // переменная записи 
            BinaryFormatter formatter = null;
            // для фиксации ошибки
            bool fError = false;
            // проверить - запрет на создание больших словарей
            if (workDict.Count > 500)
            {
                s = "В демоверсии словарь, содержащий более 500 рифм, не может быть ни создан, ни сохранен!";
                MessageBox.Show(s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // опросить пользователя
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Assigned before File.Create, so the error message below names the chosen file
                // even when it could not be created.
                sWorkDict = saveFileDialog1.FileName;
                FileStream fs = null;
                try
                {
                    // File.Create overwrites an existing file of the same name.
                    fs = File.Create(sWorkDict);
                    // сформировать имя файла
                    sWorkDict = saveFileDialog1.FileName;
                    // The folder of the chosen file becomes the save folder, so the listing below
                    // and the next dialog use it.
                    sDirSave = Path.GetDirectoryName(saveFileDialog1.FileName);
                    // сохранить dct - словарь
                    formatter = new BinaryFormatter();
                    formatter.Serialize(fs, workDict);
                    // запсь в регистр
                    iRegistry(2);
                    // обработать неожиданный перезапуск
                    bool fBlockStart = false;
                    // fBlockStart records whether this call took the lock, so it releases only its
                    // own lock and leaves fBlock set when a caller already held it.
                    if (!fBlock)
                    {
                        fBlockStart = true;
                        fBlock = true;
                    }
                    // заполнить новым содержимым
                    string[] AllFile = Directory.GetFiles(sDirSave, "*.dct");
                    cbDicts.Items.Clear();
                    // A fresh ListBox replaces the previous one, keeping lbFiles in step with the
                    // new combobox items.
                    lbFiles = new ListBox();
                    lbFiles.Items.Clear();
                    int indSet = -1;
                    // The saved file is found by case-insensitive comparison of full paths.
                    // Example: with a.dct and b.dct in the folder and b.dct just saved, indSet is
                    // 1, so cbDicts selects index 1 and lbFiles[1] holds its full path.
                    for (int ii = 0; ii < AllFile.Length; ii++)
                    {
                        s = AllFile[ii];
                        if (!string.IsNullOrEmpty(s))
                        {
                            if (s.ToUpper() == sWorkDict.ToUpper())
                            {
                                indSet = ii;
                            }
                            cbDicts.Items.Add(Path.GetFileName(s));
                            lbFiles.Items.Add(s);
                        }
                    }
                    // indSet stays -1 when the saved path is not found in the listing, and the
                    // selection is then left as it is.
                    if (indSet != -1)
                    {
                        cbDicts.SelectedIndex = indSet;
                        // Remembered so the fBack branch of timer1_Tick can restore this choice
                        // after a later failed load.
                        viHideIndecs = indSet;
                    }
                    if (fBlockStart)
                    {
                        fBlock = false;
                    }
                }
                catch (System.Runtime.Serialization.SerializationException)
                {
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
                    // The file is closed whether serialization succeeded or not.
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    if (formatter != null)
                    {
                        formatter = null;
                    }
                }
                if (fError)
                {
                    // On the creation path a failed write discards the new dictionary, clears its
                    // path and stores the empty path in the registry.
                    if (gde == 0)
                    {
                        s = "Ошибка сохранения словаря в файл " + sWorkDict + "\n";
                        s += "Попытка создания словаря неудачна!!!";
                        workDict = null;
                        sWorkDict = string.Empty;
                        cbDicts.Items.Clear();
                        cbDicts.Text = "Словарь не установлен";
                        iRegistry(2);
                    }
                    else
                    {
                        s = "Ошибка сохранения словаря в файл " + sWorkDict + "\n";
                    }
                    MessageBox.Show(s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    fChangeDic = false;
                    return;
                }
                else
                {
                    // On success the path is stored in the registry again and the unsaved-changes
                    // flag is cleared.
                    if (gde == 0)
                    {
                        s = "Словарь " + sWorkDict + " сохранен и установлен в качестве рабочено словаря программы!";
                        MessageBox.Show(s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        slb.Text = "Загружен рабочий словарь: " + sWorkDict + " объемом " + workDict.Count.ToString()
                            + " записей";
                    }
                    iRegistry(2);
                    fChangeDic = false;
                    return;
                }
            }
        }
        /// <summary>
        /// Performs two one-shot jobs, each of which switches the timer off: loading the working
        /// dictionary at startup when fLoadDict is set, and restoring the combobox selection when
        /// fBack is set.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (fLoadDict)
            {
                // отключить лишние events
                fBlock = true;
                fLoadDict = false;
                timer1.Enabled = false;
                // проверить наличие
                if (File.Exists(sWorkDict))
                {
                    // загрузить
                    iDicLoad(sWorkDict);
                    // Keeps the index selected after loading for a later restore through fBack.
                    viHideIndecs = cbDicts.SelectedIndex;
                    // сформировать инфо
                    vLoadView();
                }
                else
                {
                    // A missing file clears the path in memory and in the registry, so the next
                    // startup does not look for it again.
                    s = "Последний словарь с которым вы работали - " + sWorkDict + "\nне найден и не установлен в качестве рабочего!\n";
                    s += "Создайте или выберите рабочий словарь - закладка \"Формирование словарей\"";
                    MessageBox.Show(s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sWorkDict = string.Empty;
                    workDict = null;
                    iRegistry(2);
                }
                // снять блокиратор
                fBlock = false;
            }
            // восстановить выбор словаря после неудачной загрузки
            if (fBack)
            {
                fBack = false;
                timer1.Enabled = false;
                try
                {
                    // Setting SelectedIndex to -1 clears the selection, while a value below -1 or
                    // at or beyond Count throws ArgumentOutOfRangeException; the empty catch below
                    // swallows such a failure.
                    if (cbDicts.Items.Count > 0)
                    {
                        cbDicts.SelectedIndex = viHideIndecs;
                    }
                    else
                    {
                        // With an empty list there is nothing to select, so placeholder texts are
                        // shown instead.
                        cbDicts.Text = "Словарь не установлен";
                        slb.Text = "Словарь не загружен";
                    }
                }
                catch (Exception)
                {
                }
                // Cleared whether or not the restore succeeded, releasing the lock taken before
                // fBack was set.
                fBlock = false;
            }
        }
    }
}
