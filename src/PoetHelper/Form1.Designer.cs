namespace PoetHelper
{
    partial class Form1
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMI = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMI = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.slb = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.rtbPoet = new System.Windows.Forms.RichTextBox();
            this.labSearchRh = new System.Windows.Forms.Label();
            this.tbWord = new System.Windows.Forms.TextBox();
            this.bSearchRh = new System.Windows.Forms.Button();
            this.lbRhSearch = new System.Windows.Forms.Label();
            this.lvRh = new System.Windows.Forms.ListView();
            this.chRh = new System.Windows.Forms.ColumnHeader();
            this.tbAddRh = new System.Windows.Forms.TextBox();
            this.bAddRh = new System.Windows.Forms.Button();
            this.bDelRh = new System.Windows.Forms.Button();
            this.bLoad = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.bClear = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.bCreate = new System.Windows.Forms.Button();
            this.bLoadDic = new System.Windows.Forms.Button();
            this.bSaveDic = new System.Windows.Forms.Button();
            this.bAddDct = new System.Windows.Forms.Button();
            this.cbDicts = new System.Windows.Forms.ComboBox();
            this.pb2 = new System.Windows.Forms.ProgressBar();
            this.bAddDik = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbLength = new System.Windows.Forms.TextBox();
            this.lbWorkerFile = new System.Windows.Forms.Label();
            this.lbCreatetText = new System.Windows.Forms.Label();
            this.tbText = new System.Windows.Forms.TextBox();
            this.lbText = new System.Windows.Forms.ListBox();
            this.bgetRhume = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbSort1 = new System.Windows.Forms.RadioButton();
            this.rbSort2 = new System.Windows.Forms.RadioButton();
            this.cbMirror = new System.Windows.Forms.CheckBox();
            this.cbList = new System.Windows.Forms.CheckBox();
            this.labRhymes = new System.Windows.Forms.Label();
            this.lvRhyme = new System.Windows.Forms.ListView();
            this.bDelRhyme = new System.Windows.Forms.Button();
            this.bRhymeInDic = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lvDic = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this.rtbWord = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rtbRhyme = new System.Windows.Forms.RichTextBox();
            this.bChange = new System.Windows.Forms.Button();
            this.bInsertRhyme = new System.Windows.Forms.Button();
            this.bDelRhymeFromDic = new System.Windows.Forms.Button();
            this.lvSearch = new System.Windows.Forms.ListView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem,
            this.helpMI,
            this.aboutMI});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.exitToolStripMenuItem.Text = "Выход";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpMI
            // 
            this.helpMI.Name = "helpMI";
            this.helpMI.Size = new System.Drawing.Size(65, 20);
            this.helpMI.Text = "Справка";
            this.helpMI.Click += new System.EventHandler(this.helpMI_Click);
            // 
            // aboutMI
            // 
            this.aboutMI.Name = "aboutMI";
            this.aboutMI.Size = new System.Drawing.Size(94, 20);
            this.aboutMI.Text = "О программе";
            this.aboutMI.Click += new System.EventHandler(this.aboutMI_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slb});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // slb
            // 
            this.slb.Name = "slb";
            this.slb.Size = new System.Drawing.Size(130, 17);
            this.slb.Text = "Словарь не загружен";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(200, 22);
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1000, 654);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(992, 628);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Произведение";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel3.Controls.Add(this.rtbPoet, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labSearchRh, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tbWord, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.bSearchRh, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lbRhSearch, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.lvRh, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.tbAddRh, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.bAddRh, 1, 6);
            this.tableLayoutPanel3.Controls.Add(this.bDelRh, 1, 7);
            this.tableLayoutPanel3.Controls.Add(this.bLoad, 1, 8);
            this.tableLayoutPanel3.Controls.Add(this.bSave, 1, 9);
            this.tableLayoutPanel3.Controls.Add(this.bClear, 1, 10);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 11;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(992, 628);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // rtbPoet
            // 
            this.rtbPoet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbPoet.Location = new System.Drawing.Point(3, 3);
            this.rtbPoet.Name = "rtbPoet";
            this.tableLayoutPanel3.SetRowSpan(this.rtbPoet, 11);
            this.rtbPoet.Size = new System.Drawing.Size(638, 622);
            this.rtbPoet.TabIndex = 0;
            this.rtbPoet.Text = "";
            this.rtbPoet.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtbPoet_KeyUp);
            // 
            // labSearchRh
            // 
            this.labSearchRh.AutoSize = true;
            this.labSearchRh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSearchRh.Name = "labSearchRh";
            this.labSearchRh.TabIndex = 1;
            this.labSearchRh.Text = "Слово для поиска рифм:";
            // 
            // tbWord
            // 
            this.tbWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbWord.Name = "tbWord";
            this.tbWord.TabIndex = 2;
            // 
            // bSearchRh
            // 
            this.bSearchRh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bSearchRh.Name = "bSearchRh";
            this.bSearchRh.Size = new System.Drawing.Size(342, 30);
            this.bSearchRh.TabIndex = 3;
            this.bSearchRh.Text = "Найти рифмы";
            this.bSearchRh.UseVisualStyleBackColor = false;
            this.bSearchRh.Click += new System.EventHandler(this.bSearchRh_Click);
            // 
            // lbRhSearch
            // 
            this.lbRhSearch.AutoSize = true;
            this.lbRhSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRhSearch.Name = "lbRhSearch";
            this.lbRhSearch.TabIndex = 4;
            this.lbRhSearch.Text = "Поиск рифм не выполнялся";
            // 
            // lvRh
            // 
            this.lvRh.CheckBoxes = true;
            this.lvRh.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chRh});
            this.lvRh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRh.FullRowSelect = true;
            this.lvRh.GridLines = true;
            this.lvRh.Name = "lvRh";
            this.lvRh.TabIndex = 5;
            this.lvRh.UseCompatibleStateImageBehavior = false;
            this.lvRh.View = System.Windows.Forms.View.Details;
            // 
            // chRh
            // 
            this.chRh.Text = "Рифма";
            this.chRh.Width = 300;
            // 
            // tbAddRh
            // 
            this.tbAddRh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAddRh.Name = "tbAddRh";
            this.tbAddRh.TabIndex = 6;
            // 
            // bAddRh
            // 
            this.bAddRh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bAddRh.Name = "bAddRh";
            this.bAddRh.Size = new System.Drawing.Size(342, 30);
            this.bAddRh.TabIndex = 7;
            this.bAddRh.Text = "Добавить рифму";
            this.bAddRh.UseVisualStyleBackColor = false;
            this.bAddRh.Click += new System.EventHandler(this.bAddRh_Click);
            // 
            // bDelRh
            // 
            this.bDelRh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bDelRh.Name = "bDelRh";
            this.bDelRh.Size = new System.Drawing.Size(342, 30);
            this.bDelRh.TabIndex = 8;
            this.bDelRh.Text = "Удалить отмеченные рифмы";
            this.bDelRh.UseVisualStyleBackColor = false;
            this.bDelRh.Click += new System.EventHandler(this.bDelRh_Click);
            // 
            // bLoad
            // 
            this.bLoad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bLoad.Name = "bLoad";
            this.bLoad.Size = new System.Drawing.Size(342, 30);
            this.bLoad.TabIndex = 9;
            this.bLoad.Text = "Загрузить произведение";
            this.bLoad.UseVisualStyleBackColor = false;
            this.bLoad.Click += new System.EventHandler(this.bLoad_Click);
            // 
            // bSave
            // 
            this.bSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(342, 30);
            this.bSave.TabIndex = 10;
            this.bSave.Text = "Сохранить произведение";
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bClear
            // 
            this.bClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bClear.Name = "bClear";
            this.bClear.Size = new System.Drawing.Size(342, 30);
            this.bClear.TabIndex = 11;
            this.bClear.Text = "Очистить";
            this.bClear.UseVisualStyleBackColor = false;
            this.bClear.Click += new System.EventHandler(this.bClear_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.bCreate);
            this.tabPage2.Controls.Add(this.bLoadDic);
            this.tabPage2.Controls.Add(this.bSaveDic);
            this.tabPage2.Controls.Add(this.bAddDct);
            this.tabPage2.Controls.Add(this.cbDicts);
            this.tabPage2.Controls.Add(this.pb2);
            this.tabPage2.Controls.Add(this.bAddDik);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.tbLength);
            this.tabPage2.Controls.Add(this.lbWorkerFile);
            this.tabPage2.Controls.Add(this.lbCreatetText);
            this.tabPage2.Controls.Add(this.tbText);
            this.tabPage2.Controls.Add(this.lbText);
            this.tabPage2.Controls.Add(this.bgetRhume);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.cbMirror);
            this.tabPage2.Controls.Add(this.cbList);
            this.tabPage2.Controls.Add(this.labRhymes);
            this.tabPage2.Controls.Add(this.lvRhyme);
            this.tabPage2.Controls.Add(this.bDelRhyme);
            this.tabPage2.Controls.Add(this.bRhymeInDic);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(992, 628);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Формирование словарей";
            // 
            // bCreate
            // 
            this.bCreate.Location = new System.Drawing.Point(10, 10);
            this.bCreate.Name = "bCreate";
            this.bCreate.Size = new System.Drawing.Size(180, 30);
            this.bCreate.TabIndex = 0;
            this.bCreate.Text = "Создать словарь";
            this.bCreate.Click += new System.EventHandler(this.bCreate_Click);
            // 
            // bLoadDic
            // 
            this.bLoadDic.Location = new System.Drawing.Point(200, 10);
            this.bLoadDic.Name = "bLoadDic";
            this.bLoadDic.Size = new System.Drawing.Size(180, 30);
            this.bLoadDic.TabIndex = 1;
            this.bLoadDic.Text = "Загрузить словарь";
            this.bLoadDic.Click += new System.EventHandler(this.bLoadDic_Click);
            // 
            // bSaveDic
            // 
            this.bSaveDic.Location = new System.Drawing.Point(390, 10);
            this.bSaveDic.Name = "bSaveDic";
            this.bSaveDic.Size = new System.Drawing.Size(180, 30);
            this.bSaveDic.TabIndex = 2;
            this.bSaveDic.Text = "Сохранить словарь как";
            this.bSaveDic.Click += new System.EventHandler(this.bSaveDic_Click);
            // 
            // bAddDct
            // 
            this.bAddDct.Location = new System.Drawing.Point(580, 10);
            this.bAddDct.Name = "bAddDct";
            this.bAddDct.Size = new System.Drawing.Size(180, 30);
            this.bAddDct.TabIndex = 3;
            this.bAddDct.Text = "Дополнить словарь";
            this.bAddDct.Click += new System.EventHandler(this.bAddDct_Click);
            // 
            // cbDicts
            // 
            this.cbDicts.Location = new System.Drawing.Point(10, 50);
            this.cbDicts.Name = "cbDicts";
            this.cbDicts.Size = new System.Drawing.Size(370, 21);
            this.cbDicts.TabIndex = 4;
            this.cbDicts.Text = "Словарь не установлен";
            this.cbDicts.SelectedIndexChanged += new System.EventHandler(this.cbDicts_SelectedIndexChanged);
            // 
            // pb2
            // 
            this.pb2.Location = new System.Drawing.Point(390, 50);
            this.pb2.Name = "pb2";
            this.pb2.Size = new System.Drawing.Size(370, 21);
            this.pb2.TabIndex = 5;
            // 
            // bAddDik
            // 
            this.bAddDik.Location = new System.Drawing.Point(10, 85);
            this.bAddDik.Name = "bAddDik";
            this.bAddDik.Size = new System.Drawing.Size(180, 30);
            this.bAddDik.TabIndex = 6;
            this.bAddDik.Text = "Текст из файла";
            this.bAddDik.Click += new System.EventHandler(this.bAddDik_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(200, 85);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(180, 30);
            this.button1.TabIndex = 7;
            this.button1.Text = "Текст из буфера обмена";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(390, 93);
            this.label1.Name = "label1";
            this.label1.TabIndex = 8;
            this.label1.Text = "Минимальная длина строки:";
            // 
            // tbLength
            // 
            this.tbLength.Location = new System.Drawing.Point(560, 90);
            this.tbLength.Name = "tbLength";
            this.tbLength.Size = new System.Drawing.Size(50, 20);
            this.tbLength.TabIndex = 9;
            this.tbLength.Text = "10";
            this.tbLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLength_KeyPress);
            this.tbLength.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbLength_KeyUp);
            // 
            // lbWorkerFile
            // 
            this.lbWorkerFile.AutoSize = true;
            this.lbWorkerFile.Location = new System.Drawing.Point(10, 125);
            this.lbWorkerFile.Name = "lbWorkerFile";
            this.lbWorkerFile.TabIndex = 10;
            this.lbWorkerFile.Text = "Текст не выбран";
            // 
            // lbCreatetText
            // 
            this.lbCreatetText.AutoSize = true;
            this.lbCreatetText.Location = new System.Drawing.Point(500, 125);
            this.lbCreatetText.Name = "lbCreatetText";
            this.lbCreatetText.TabIndex = 11;
            this.lbCreatetText.Text = "Текст не выбран";
            // 
            // tbText
            // 
            this.tbText.Location = new System.Drawing.Point(10, 145);
            this.tbText.Multiline = true;
            this.tbText.Name = "tbText";
            this.tbText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbText.Size = new System.Drawing.Size(480, 180);
            this.tbText.TabIndex = 12;
            // 
            // lbText
            // 
            this.lbText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbText.Location = new System.Drawing.Point(500, 145);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(480, 180);
            this.lbText.TabIndex = 13;
            // 
            // bgetRhume
            // 
            this.bgetRhume.Location = new System.Drawing.Point(10, 340);
            this.bgetRhume.Name = "bgetRhume";
            this.bgetRhume.Size = new System.Drawing.Size(150, 30);
            this.bgetRhume.TabIndex = 14;
            this.bgetRhume.Text = "Найти рифмы";
            this.bgetRhume.Click += new System.EventHandler(this.bgetRhume_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbSort1);
            this.groupBox1.Controls.Add(this.rbSort2);
            this.groupBox1.Location = new System.Drawing.Point(170, 330);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 45);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Сортировка";
            // 
            // rbSort1
            // 
            this.rbSort1.AutoSize = true;
            this.rbSort1.Checked = true;
            this.rbSort1.Location = new System.Drawing.Point(10, 18);
            this.rbSort1.Name = "rbSort1";
            this.rbSort1.TabIndex = 0;
            this.rbSort1.TabStop = true;
            this.rbSort1.Text = "по словам";
            this.rbSort1.CheckedChanged += new System.EventHandler(this.rbSort1_CheckedChanged);
            // 
            // rbSort2
            // 
            this.rbSort2.AutoSize = true;
            this.rbSort2.Location = new System.Drawing.Point(130, 18);
            this.rbSort2.Name = "rbSort2";
            this.rbSort2.TabIndex = 1;
            this.rbSort2.Text = "по повторам";
            // 
            // cbMirror
            // 
            this.cbMirror.AutoSize = true;
            this.cbMirror.Location = new System.Drawing.Point(440, 348);
            this.cbMirror.Name = "cbMirror";
            this.cbMirror.TabIndex = 16;
            this.cbMirror.Text = "Без зеркальных";
            this.cbMirror.CheckedChanged += new System.EventHandler(this.cbMirror_CheckedChanged);
            // 
            // cbList
            // 
            this.cbList.AutoSize = true;
            this.cbList.Location = new System.Drawing.Point(590, 348);
            this.cbList.Name = "cbList";
            this.cbList.TabIndex = 17;
            this.cbList.Text = "Весь текст - одна строфа";
            // 
            // labRhymes
            // 
            this.labRhymes.AutoSize = true;
            this.labRhymes.Location = new System.Drawing.Point(10, 380);
            this.labRhymes.Name = "labRhymes";
            this.labRhymes.TabIndex = 18;
            this.labRhymes.Text = "Поиск рифм не выполнялся";
            // 
            // lvRhyme
            // 
            this.lvRhyme.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvRhyme.Location = new System.Drawing.Point(10, 400);
            this.lvRhyme.Name = "lvRhyme";
            this.lvRhyme.Size = new System.Drawing.Size(780, 218);
            this.lvRhyme.TabIndex = 19;
            this.lvRhyme.UseCompatibleStateImageBehavior = false;
            // 
            // bDelRhyme
            // 
            this.bDelRhyme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bDelRhyme.Location = new System.Drawing.Point(800, 400);
            this.bDelRhyme.Name = "bDelRhyme";
            this.bDelRhyme.Size = new System.Drawing.Size(180, 30);
            this.bDelRhyme.TabIndex = 20;
            this.bDelRhyme.Text = "Удалить отмеченные";
            this.bDelRhyme.Click += new System.EventHandler(this.bDelRhyme_Click);
            // 
            // bRhymeInDic
            // 
            this.bRhymeInDic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bRhymeInDic.Location = new System.Drawing.Point(800, 440);
            this.bRhymeInDic.Name = "bRhymeInDic";
            this.bRhymeInDic.Size = new System.Drawing.Size(180, 30);
            this.bRhymeInDic.TabIndex = 21;
            this.bRhymeInDic.Text = "Добавить в словарь";
            this.bRhymeInDic.Click += new System.EventHandler(this.bRhymeInDic_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lvDic);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.rtbWord);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.rtbRhyme);
            this.tabPage3.Controls.Add(this.bChange);
            this.tabPage3.Controls.Add(this.bInsertRhyme);
            this.tabPage3.Controls.Add(this.bDelRhymeFromDic);
            this.tabPage3.Controls.Add(this.lvSearch);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(992, 628);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Словарь";
            // 
            // lvDic
            // 
            this.lvDic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDic.HideSelection = false;
            this.lvDic.Location = new System.Drawing.Point(10, 10);
            this.lvDic.Name = "lvDic";
            this.lvDic.Size = new System.Drawing.Size(600, 608);
            this.lvDic.TabIndex = 0;
            this.lvDic.UseCompatibleStateImageBehavior = false;
            this.lvDic.SelectedIndexChanged += new System.EventHandler(this.lvDic_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(620, 10);
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "Слово:";
            // 
            // rtbWord
            // 
            this.rtbWord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbWord.Location = new System.Drawing.Point(620, 30);
            this.rtbWord.Multiline = false;
            this.rtbWord.Name = "rtbWord";
            this.rtbWord.Size = new System.Drawing.Size(360, 30);
            this.rtbWord.TabIndex = 2;
            this.rtbWord.Text = "";
            this.rtbWord.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtbWord_KeyUp);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(620, 65);
            this.label3.Name = "label3";
            this.label3.TabIndex = 3;
            this.label3.Text = "Рифмы (через \";\" или \",\"):";
            // 
            // rtbRhyme
            // 
            this.rtbRhyme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbRhyme.Location = new System.Drawing.Point(620, 85);
            this.rtbRhyme.Name = "rtbRhyme";
            this.rtbRhyme.Size = new System.Drawing.Size(360, 90);
            this.rtbRhyme.TabIndex = 4;
            this.rtbRhyme.Text = "";
            // 
            // bChange
            // 
            this.bChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bChange.Location = new System.Drawing.Point(620, 185);
            this.bChange.Name = "bChange";
            this.bChange.Size = new System.Drawing.Size(175, 30);
            this.bChange.TabIndex = 5;
            this.bChange.Text = "Изменить рифмы";
            this.bChange.Click += new System.EventHandler(this.bChange_Click);
            // 
            // bInsertRhyme
            // 
            this.bInsertRhyme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bInsertRhyme.Location = new System.Drawing.Point(805, 185);
            this.bInsertRhyme.Name = "bInsertRhyme";
            this.bInsertRhyme.Size = new System.Drawing.Size(175, 30);
            this.bInsertRhyme.TabIndex = 6;
            this.bInsertRhyme.Text = "Добавить слово";
            this.bInsertRhyme.Click += new System.EventHandler(this.bInsertRhyme_Click);
            // 
            // bDelRhymeFromDic
            // 
            this.bDelRhymeFromDic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bDelRhymeFromDic.Location = new System.Drawing.Point(620, 225);
            this.bDelRhymeFromDic.Name = "bDelRhymeFromDic";
            this.bDelRhymeFromDic.Size = new System.Drawing.Size(360, 30);
            this.bDelRhymeFromDic.TabIndex = 7;
            this.bDelRhymeFromDic.Text = "Удалить отмеченные слова";
            this.bDelRhymeFromDic.Click += new System.EventHandler(this.bDelRhymeFromDic_Click);
            // 
            // lvSearch
            // 
            this.lvSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSearch.HideSelection = false;
            this.lvSearch.Location = new System.Drawing.Point(620, 265);
            this.lvSearch.Name = "lvSearch";
            this.lvSearch.Size = new System.Drawing.Size(360, 353);
            this.lvSearch.TabIndex = 8;
            this.lvSearch.UseCompatibleStateImageBehavior = false;
            this.lvSearch.SelectedIndexChanged += new System.EventHandler(this.lvSearch_SelectedIndexChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "PoetHelper - помощник поэта";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMI;
        private System.Windows.Forms.ToolStripMenuItem aboutMI;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel slb;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.RichTextBox rtbPoet;
        private System.Windows.Forms.Label labSearchRh;
        private System.Windows.Forms.TextBox tbWord;
        private System.Windows.Forms.Button bSearchRh;
        private System.Windows.Forms.Label lbRhSearch;
        private System.Windows.Forms.ListView lvRh;
        private System.Windows.Forms.ColumnHeader chRh;
        private System.Windows.Forms.TextBox tbAddRh;
        private System.Windows.Forms.Button bAddRh;
        private System.Windows.Forms.Button bDelRh;
        private System.Windows.Forms.Button bLoad;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bClear;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button bCreate;
        private System.Windows.Forms.Button bLoadDic;
        private System.Windows.Forms.Button bSaveDic;
        private System.Windows.Forms.Button bAddDct;
        private System.Windows.Forms.ComboBox cbDicts;
        private System.Windows.Forms.ProgressBar pb2;
        private System.Windows.Forms.Button bAddDik;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbLength;
        private System.Windows.Forms.Label lbWorkerFile;
        private System.Windows.Forms.Label lbCreatetText;
        private System.Windows.Forms.TextBox tbText;
        private System.Windows.Forms.ListBox lbText;
        private System.Windows.Forms.Button bgetRhume;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbSort1;
        private System.Windows.Forms.RadioButton rbSort2;
        private System.Windows.Forms.CheckBox cbMirror;
        private System.Windows.Forms.CheckBox cbList;
        private System.Windows.Forms.Label labRhymes;
        private System.Windows.Forms.ListView lvRhyme;
        private System.Windows.Forms.Button bDelRhyme;
        private System.Windows.Forms.Button bRhymeInDic;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ListView lvDic;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox rtbWord;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox rtbRhyme;
        private System.Windows.Forms.Button bChange;
        private System.Windows.Forms.Button bInsertRhyme;
        private System.Windows.Forms.Button bDelRhymeFromDic;
        private System.Windows.Forms.ListView lvSearch;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
