/*
 * A Windows Forms tool with two batch jobs over a folder tree. The first makes a thumbnail of each
 * matching image, optionally with rounded corners, a border, an image watermark and a text
 * watermark. The second renames files from a placeholder pattern plus a running counter. Settings
 * are read straight from the controls at the moment of processing, through ProcessImage for images
 * and rename.renameFile for names. Every change to an image setting re-renders a preview from a
 * sample image, so the preview goes through the same ProcessImage path as the batch. The log boxes
 * trim themselves to bound their size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;
namespace BrariDor
{
    /// <summary>
    /// The controls are fields created in InitializeComponent; the handlers hold no copies of their
    /// values and read them when they run.
    /// </summary>
    public class ThumbnailForm : Form
    {
        //属性定义
        private IContainer components = null;
        /// <summary>
        /// One dialog is shared by the source, output and rename folder pickers.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private RichTextBox rtbMessage;
        private RichTextBox rtbEx;
        private GroupBox groupBox2;
        private TextBox textBoxPrefix;
        private TextBox textBoxHeight;
        private TextBox textBoxWidth;
        private Label label2;
        private Label label3;
        private ComboBox comboBoxThumbFormat;
        private Label label6;
        private Label label5;
        /// <summary>
        /// Preview box; RefreshPictureBox and searchSubDir both put new images into it and dispose
        /// the one they replace.
        /// </summary>
        private PictureBox pictureBox1;
        /// <summary>
        /// Source root; when an output folder is set, this text is also what gets swapped out of
        /// each thumbnail path.
        /// </summary>
        private TextBox TextBoxSelectDir;
        private Button btnSelectDir;
        private Button btnCreateThumbnail;
        private Button btnRenameSelectDir;
        private GroupBox groupBox3;
        private Label label1;
        private TextBox textBoxRenamePath;
        /// <summary>
        /// Rename pattern, built up by the placeholder buttons and passed on together with the
        /// counter format.
        /// </summary>
        private TextBox tbRenameFormat;
        private Button btnRename;
        private Label label4;
        private TextBox tbRenameExt;
        private Button btnReFormatOriName;
        private Button btnReFormatMillisecond;
        private Button btnReFormatMinute;
        private Button btnReFormatHour;
        private Button btnReFormatDay;
        private Button btnReFormatMonth;
        private Button btnReFormatYear;
        private Button btnReFormatDir;
        private Label label7;
        private Button btnReFormatFullDate;
        private Button btnReFormatSecond;
        private RichTextBox rtbRenameMessage;
        private Button btnClearTbRenameFormat;
        private Label labelExample;
        private Label label9;
        /// <summary>
        /// Start number for the rename counter; parsed once per folder by renameFile.
        /// </summary>
        private TextBox tbAutoNumIni;
        private TextBox tbAutoNumFormat;
        private Label labelExampleOri;
        private ToolStripProgressBar toolStripProgressBar1;
        private Label label8;
        /// <summary>
        /// Regular expression tested against each file name; a match skips the file.
        /// </summary>
        private TextBox tbNotPre;
        /// <summary>
        /// Search pattern handed to DirectoryInfo.GetFiles, for example "*.jpg".
        /// </summary>
        private TextBox tbFileExt;
        private Label label11;
        private Label label10;
        private ComboBox cobMode;
        private CheckBox cbCorner;
        private ColorDialog colorDialog1;
        private Label lbCornerColor;
        private GroupBox gbWaterMark;
        private CheckBox cbWaterMark;
        private Button btnSelectWaterMark;
        private OpenFileDialog openFileDialog1;
        private PictureBox pbWaterMark;
        private Label label15;
        private TabPage tabPage4;
        private Label label31;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label32;
        /// <summary>
        /// Quality figure passed on as an Int64 both when resizing and when saving; trackBar1
        /// writes into it.
        /// </summary>
        private TextBox tbCompressQuality;
        /// <summary>
        /// Ranges from 0 to 100 and starts at 80; scrolling copies the value into
        /// tbCompressQuality.
        /// </summary>
        private TrackBar trackBar1;
        private Label label34;
        private CheckBox cbCornerAntiAlias;
        private CheckBox cbBorder;
        private Label label13;
        private TextBox tbCornerSize;
        private Label lbBorderColor;
        private Label label14;
        private TextBox tbBorderWidth;
        private ComboBox cbMarkPosition;
        private Label label35;
        private ImageList imageList1;
        private Label label12;
        private Label label16;
        private RichTextBox richTextBox1;
        /// <summary>
        /// The three panels are enabled only while their matching check box is ticked; values
        /// inside a disabled panel are kept.
        /// </summary>
        private Panel panelCorner;
        private Panel panelBorder;
        private Panel panelWaterMark;
        private CheckBox cbFontWaterMark;
        private Panel panelFontWaterMark;
        /// <summary>
        /// The chosen text colour is kept in this label's BackColor, and lbFontWaterMarkFont keeps
        /// the chosen font in its Font.
        /// </summary>
        private Label lbFontWaterMarkColor;
        private Label lbFontWaterMarkFont;
        private TextBox tbFontWaterMarkText;
        private Label label19;
        private FontDialog fontDialog1;
        private ComboBox cbFontMarkPosition;
        private Label label17;
        /// <summary>
        /// Optional output root; empty means thumbnails are written beside their source files.
        /// </summary>
        private TextBox tbThumbDir;
        private Button btnThumbDirSelect;

        /// <summary>
        /// Only builds the controls; the combo box data sources are bound later, in
        /// ThumbnailForm_Load.
        /// </summary>
        public ThumbnailForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Releases the container's components first, then lets Form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. Layout is suspended at the start and resumed at the
        /// end so positions from the resources are applied in one pass. Most text, sizes and
        /// positions come from the form's resources, and the event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThumbnailForm));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tbThumbDir = new System.Windows.Forms.TextBox();
            this.btnThumbDirSelect = new System.Windows.Forms.Button();
            this.gbWaterMark = new System.Windows.Forms.GroupBox();
            this.panelFontWaterMark = new System.Windows.Forms.Panel();
            this.cbFontMarkPosition = new System.Windows.Forms.ComboBox();
            this.lbFontWaterMarkColor = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbFontWaterMarkFont = new System.Windows.Forms.Label();
            this.tbFontWaterMarkText = new System.Windows.Forms.TextBox();
            this.panelWaterMark = new System.Windows.Forms.Panel();
            this.btnSelectWaterMark = new System.Windows.Forms.Button();
            this.pbWaterMark = new System.Windows.Forms.PictureBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cbMarkPosition = new System.Windows.Forms.ComboBox();
            this.cbFontWaterMark = new System.Windows.Forms.CheckBox();
            this.panelBorder = new System.Windows.Forms.Panel();
            this.lbBorderColor = new System.Windows.Forms.Label();
            this.tbBorderWidth = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panelCorner = new System.Windows.Forms.Panel();
            this.lbCornerColor = new System.Windows.Forms.Label();
            this.cbCornerAntiAlias = new System.Windows.Forms.CheckBox();
            this.tbCornerSize = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbCorner = new System.Windows.Forms.CheckBox();
            this.cbBorder = new System.Windows.Forms.CheckBox();
            this.cbWaterMark = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbFileExt = new System.Windows.Forms.TextBox();
            this.tbNotPre = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.rtbMessage = new System.Windows.Forms.RichTextBox();
            this.rtbEx = new System.Windows.Forms.RichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.cobMode = new System.Windows.Forms.ComboBox();
            this.tbCompressQuality = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBoxPrefix = new System.Windows.Forms.TextBox();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.textBoxWidth = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxThumbFormat = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.TextBoxSelectDir = new System.Windows.Forms.TextBox();
            this.btnSelectDir = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnCreateThumbnail = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.rtbRenameMessage = new System.Windows.Forms.RichTextBox();
            this.btnRename = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tbRenameExt = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tbAutoNumFormat = new System.Windows.Forms.TextBox();
            this.tbAutoNumIni = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelExample = new System.Windows.Forms.Label();
            this.labelExampleOri = new System.Windows.Forms.Label();
            this.btnClearTbRenameFormat = new System.Windows.Forms.Button();
            this.btnReFormatFullDate = new System.Windows.Forms.Button();
            this.btnReFormatOriName = new System.Windows.Forms.Button();
            this.btnReFormatMillisecond = new System.Windows.Forms.Button();
            this.btnReFormatSecond = new System.Windows.Forms.Button();
            this.btnReFormatMinute = new System.Windows.Forms.Button();
            this.btnReFormatHour = new System.Windows.Forms.Button();
            this.btnReFormatDay = new System.Windows.Forms.Button();
            this.btnReFormatMonth = new System.Windows.Forms.Button();
            this.btnReFormatYear = new System.Windows.Forms.Button();
            this.btnReFormatDir = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.tbRenameFormat = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxRenamePath = new System.Windows.Forms.TextBox();
            this.btnRenameSelectDir = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbWaterMark.SuspendLayout();
            this.panelFontWaterMark.SuspendLayout();
            this.panelWaterMark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaterMark)).BeginInit();
            this.panelBorder.SuspendLayout();
            this.panelCorner.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            resources.ApplyResources(this.toolStripProgressBar1, "toolStripProgressBar1");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.tbThumbDir);
            this.tabPage1.Controls.Add(this.btnThumbDirSelect);
            this.tabPage1.Controls.Add(this.gbWaterMark);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.tbFileExt);
            this.tabPage1.Controls.Add(this.tbNotPre);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.rtbMessage);
            this.tabPage1.Controls.Add(this.rtbEx);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.TextBoxSelectDir);
            this.tabPage1.Controls.Add(this.btnSelectDir);
            this.tabPage1.Controls.Add(this.btnCreateThumbnail);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // tbThumbDir
            // 
            resources.ApplyResources(this.tbThumbDir, "tbThumbDir");
            this.tbThumbDir.Name = "tbThumbDir";
            // 
            // btnThumbDirSelect
            // 
            resources.ApplyResources(this.btnThumbDirSelect, "btnThumbDirSelect");
            this.btnThumbDirSelect.Name = "btnThumbDirSelect";
            this.btnThumbDirSelect.UseVisualStyleBackColor = true;
            this.btnThumbDirSelect.Click += new System.EventHandler(this.btnThumbDirSelect_Click);
            // 
            // gbWaterMark
            // 
            this.gbWaterMark.Controls.Add(this.panelFontWaterMark);
            this.gbWaterMark.Controls.Add(this.panelWaterMark);
            this.gbWaterMark.Controls.Add(this.cbFontWaterMark);
            this.gbWaterMark.Controls.Add(this.panelBorder);
            this.gbWaterMark.Controls.Add(this.panelCorner);
            this.gbWaterMark.Controls.Add(this.cbCorner);
            this.gbWaterMark.Controls.Add(this.cbBorder);
            this.gbWaterMark.Controls.Add(this.cbWaterMark);
            resources.ApplyResources(this.gbWaterMark, "gbWaterMark");
            this.gbWaterMark.Name = "gbWaterMark";
            this.gbWaterMark.TabStop = false;
            // 
            // panelFontWaterMark
            // 
            this.panelFontWaterMark.Controls.Add(this.cbFontMarkPosition);
            this.panelFontWaterMark.Controls.Add(this.lbFontWaterMarkColor);
            this.panelFontWaterMark.Controls.Add(this.label19);
            this.panelFontWaterMark.Controls.Add(this.label17);
            this.panelFontWaterMark.Controls.Add(this.lbFontWaterMarkFont);
            this.panelFontWaterMark.Controls.Add(this.tbFontWaterMarkText);
            resources.ApplyResources(this.panelFontWaterMark, "panelFontWaterMark");
            this.panelFontWaterMark.Name = "panelFontWaterMark";
            // 
            // cbFontMarkPosition
            // 
            this.cbFontMarkPosition.FormattingEnabled = true;
            resources.ApplyResources(this.cbFontMarkPosition, "cbFontMarkPosition");
            this.cbFontMarkPosition.Name = "cbFontMarkPosition";
            this.cbFontMarkPosition.SelectedIndexChanged += new System.EventHandler(this.cbFontMarkPosition_SelectedIndexChanged);
            // 
            // lbFontWaterMarkColor
            // 
            this.lbFontWaterMarkColor.BackColor = System.Drawing.Color.Black;
            this.lbFontWaterMarkColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbFontWaterMarkColor.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.lbFontWaterMarkColor, "lbFontWaterMarkColor");
            this.lbFontWaterMarkColor.Name = "lbFontWaterMarkColor";
            this.lbFontWaterMarkColor.Click += new System.EventHandler(this.lbFontWaterMarkColor_Click);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // lbFontWaterMarkFont
            // 
            this.lbFontWaterMarkFont.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbFontWaterMarkFont, "lbFontWaterMarkFont");
            this.lbFontWaterMarkFont.Name = "lbFontWaterMarkFont";
            this.lbFontWaterMarkFont.Click += new System.EventHandler(this.lbFontWaterMarkFont_Click);
            // 
            // tbFontWaterMarkText
            // 
            resources.ApplyResources(this.tbFontWaterMarkText, "tbFontWaterMarkText");
            this.tbFontWaterMarkText.Name = "tbFontWaterMarkText";
            this.tbFontWaterMarkText.TextChanged += new System.EventHandler(this.tbFontWaterMarkText_TextChanged);
            // 
            // panelWaterMark
            // 
            this.panelWaterMark.Controls.Add(this.btnSelectWaterMark);
            this.panelWaterMark.Controls.Add(this.pbWaterMark);
            this.panelWaterMark.Controls.Add(this.label35);
            this.panelWaterMark.Controls.Add(this.label15);
            this.panelWaterMark.Controls.Add(this.cbMarkPosition);
            resources.ApplyResources(this.panelWaterMark, "panelWaterMark");
            this.panelWaterMark.Name = "panelWaterMark";
            // 
            // btnSelectWaterMark
            // 
            this.btnSelectWaterMark.Image = global::BrariDor.Properties.Resources.dot_9;
            resources.ApplyResources(this.btnSelectWaterMark, "btnSelectWaterMark");
            this.btnSelectWaterMark.Name = "btnSelectWaterMark";
            this.btnSelectWaterMark.UseVisualStyleBackColor = true;
            this.btnSelectWaterMark.Click += new System.EventHandler(this.btnSelectWaterMark_Click);
            // 
            // pbWaterMark
            // 
            this.pbWaterMark.BackColor = System.Drawing.Color.White;
            this.pbWaterMark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbWaterMark.Image = global::BrariDor.Properties.Resources.dot_9;
            resources.ApplyResources(this.pbWaterMark, "pbWaterMark");
            this.pbWaterMark.Name = "pbWaterMark";
            this.pbWaterMark.TabStop = false;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // cbMarkPosition
            // 
            this.cbMarkPosition.FormattingEnabled = true;
            resources.ApplyResources(this.cbMarkPosition, "cbMarkPosition");
            this.cbMarkPosition.Name = "cbMarkPosition";
            this.cbMarkPosition.SelectedIndexChanged += new System.EventHandler(this.cbMarkPosition_SelectedIndexChanged);
            // 
            // cbFontWaterMark
            // 
            resources.ApplyResources(this.cbFontWaterMark, "cbFontWaterMark");
            this.cbFontWaterMark.Name = "cbFontWaterMark";
            this.cbFontWaterMark.UseVisualStyleBackColor = true;
            this.cbFontWaterMark.CheckedChanged += new System.EventHandler(this.cbFontWaterMark_CheckedChanged);
            // 
            // panelBorder
            // 
            this.panelBorder.Controls.Add(this.lbBorderColor);
            this.panelBorder.Controls.Add(this.tbBorderWidth);
            this.panelBorder.Controls.Add(this.label14);
            resources.ApplyResources(this.panelBorder, "panelBorder");
            this.panelBorder.Name = "panelBorder";
            // 
            // lbBorderColor
            // 
            this.lbBorderColor.BackColor = System.Drawing.Color.Black;
            this.lbBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbBorderColor.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.lbBorderColor, "lbBorderColor");
            this.lbBorderColor.Name = "lbBorderColor";
            this.lbBorderColor.Click += new System.EventHandler(this.lbBorderColor_Click);
            // 
            // tbBorderWidth
            // 
            resources.ApplyResources(this.tbBorderWidth, "tbBorderWidth");
            this.tbBorderWidth.Name = "tbBorderWidth";
            this.tbBorderWidth.TextChanged += new System.EventHandler(this.tbBorderWidth_TextChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // panelCorner
            // 
            this.panelCorner.Controls.Add(this.lbCornerColor);
            this.panelCorner.Controls.Add(this.cbCornerAntiAlias);
            this.panelCorner.Controls.Add(this.tbCornerSize);
            this.panelCorner.Controls.Add(this.label13);
            resources.ApplyResources(this.panelCorner, "panelCorner");
            this.panelCorner.Name = "panelCorner";
            // 
            // lbCornerColor
            // 
            this.lbCornerColor.BackColor = System.Drawing.Color.White;
            this.lbCornerColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbCornerColor, "lbCornerColor");
            this.lbCornerColor.Name = "lbCornerColor";
            this.lbCornerColor.Click += new System.EventHandler(this.lbCornerColor_Click);
            // 
            // cbCornerAntiAlias
            // 
            resources.ApplyResources(this.cbCornerAntiAlias, "cbCornerAntiAlias");
            this.cbCornerAntiAlias.Name = "cbCornerAntiAlias";
            this.cbCornerAntiAlias.UseVisualStyleBackColor = true;
            this.cbCornerAntiAlias.CheckedChanged += new System.EventHandler(this.cbCornerAntiAlias_CheckedChanged);
            // 
            // tbCornerSize
            // 
            resources.ApplyResources(this.tbCornerSize, "tbCornerSize");
            this.tbCornerSize.Name = "tbCornerSize";
            this.tbCornerSize.TextChanged += new System.EventHandler(this.tbCornerSize_TextChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // cbCorner
            // 
            resources.ApplyResources(this.cbCorner, "cbCorner");
            this.cbCorner.Name = "cbCorner";
            this.cbCorner.UseVisualStyleBackColor = true;
            this.cbCorner.CheckedChanged += new System.EventHandler(this.cbCorner_CheckedChanged);
            // 
            // cbBorder
            // 
            resources.ApplyResources(this.cbBorder, "cbBorder");
            this.cbBorder.Name = "cbBorder";
            this.cbBorder.UseVisualStyleBackColor = true;
            this.cbBorder.CheckedChanged += new System.EventHandler(this.cbBorder_CheckedChanged);
            // 
            // cbWaterMark
            // 
            resources.ApplyResources(this.cbWaterMark, "cbWaterMark");
            this.cbWaterMark.Name = "cbWaterMark";
            this.cbWaterMark.UseVisualStyleBackColor = true;
            this.cbWaterMark.CheckedChanged += new System.EventHandler(this.cbWaterMark_CheckedChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tbFileExt
            // 
            resources.ApplyResources(this.tbFileExt, "tbFileExt");
            this.tbFileExt.Name = "tbFileExt";
            // 
            // tbNotPre
            // 
            resources.ApplyResources(this.tbNotPre, "tbNotPre");
            this.tbNotPre.Name = "tbNotPre";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // rtbMessage
            // 
            this.rtbMessage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.rtbMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.rtbMessage, "rtbMessage");
            this.rtbMessage.Name = "rtbMessage";
            this.rtbMessage.TextChanged += new System.EventHandler(this.rtbMessage_TextChanged);
            // 
            // rtbEx
            // 
            this.rtbEx.BackColor = System.Drawing.Color.LemonChiffon;
            this.rtbEx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.rtbEx, "rtbEx");
            this.rtbEx.Name = "rtbEx";
            this.rtbEx.TextChanged += new System.EventHandler(this.rtbEx_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.trackBar1);
            this.groupBox2.Controls.Add(this.cobMode);
            this.groupBox2.Controls.Add(this.tbCompressQuality);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.textBoxPrefix);
            this.groupBox2.Controls.Add(this.textBoxHeight);
            this.groupBox2.Controls.Add(this.textBoxWidth);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBoxThumbFormat);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // trackBar1
            // 
            resources.ApplyResources(this.trackBar1, "trackBar1");
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.SmallChange = 10;
            this.trackBar1.TickFrequency = 10;
            this.trackBar1.Value = 80;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // cobMode
            // 
            this.cobMode.FormattingEnabled = true;
            resources.ApplyResources(this.cobMode, "cobMode");
            this.cobMode.Name = "cobMode";
            this.cobMode.SelectedIndexChanged += new System.EventHandler(this.cobMode_SelectedIndexChanged);
            // 
            // tbCompressQuality
            // 
            resources.ApplyResources(this.tbCompressQuality, "tbCompressQuality");
            this.tbCompressQuality.Name = "tbCompressQuality";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // textBoxPrefix
            // 
            resources.ApplyResources(this.textBoxPrefix, "textBoxPrefix");
            this.textBoxPrefix.Name = "textBoxPrefix";
            this.textBoxPrefix.Tag = "所有生产的缩略图文件名都将加上这个前缀";
            // 
            // textBoxHeight
            // 
            resources.ApplyResources(this.textBoxHeight, "textBoxHeight");
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.TextChanged += new System.EventHandler(this.textBoxHeight_TextChanged);
            // 
            // textBoxWidth
            // 
            resources.ApplyResources(this.textBoxWidth, "textBoxWidth");
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.TextChanged += new System.EventHandler(this.textBoxWidth_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBoxThumbFormat
            // 
            this.comboBoxThumbFormat.FormattingEnabled = true;
            this.comboBoxThumbFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxThumbFormat.Items"),
            resources.GetString("comboBoxThumbFormat.Items1"),
            resources.GetString("comboBoxThumbFormat.Items2"),
            resources.GetString("comboBoxThumbFormat.Items3"),
            resources.GetString("comboBoxThumbFormat.Items4"),
            resources.GetString("comboBoxThumbFormat.Items5"),
            resources.GetString("comboBoxThumbFormat.Items6"),
            resources.GetString("comboBoxThumbFormat.Items7"),
            resources.GetString("comboBoxThumbFormat.Items8")});
            resources.ApplyResources(this.comboBoxThumbFormat, "comboBoxThumbFormat");
            this.comboBoxThumbFormat.Name = "comboBoxThumbFormat";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.InitialImage = global::BrariDor.Properties.Resources.sample1;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // TextBoxSelectDir
            // 
            resources.ApplyResources(this.TextBoxSelectDir, "TextBoxSelectDir");
            this.TextBoxSelectDir.Name = "TextBoxSelectDir";
            // 
            // btnSelectDir
            // 
            resources.ApplyResources(this.btnSelectDir, "btnSelectDir");
            this.btnSelectDir.ImageList = this.imageList1;
            this.btnSelectDir.Name = "btnSelectDir";
            this.btnSelectDir.UseVisualStyleBackColor = true;
            this.btnSelectDir.Click += new System.EventHandler(this.btnSelectDir_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "png-1684.png");
            this.imageList1.Images.SetKeyName(6, "png-1696.png");
            this.imageList1.Images.SetKeyName(7, "png-1699.png");
            this.imageList1.Images.SetKeyName(8, "png-1978.png");
            this.imageList1.Images.SetKeyName(9, "bul73.gif");
            this.imageList1.Images.SetKeyName(10, "png-0048.png");
            this.imageList1.Images.SetKeyName(11, "png-0644.png");
            this.imageList1.Images.SetKeyName(12, "png-0650.png");
            this.imageList1.Images.SetKeyName(13, "png-0651.png");
            this.imageList1.Images.SetKeyName(14, "png-0651.png");
            this.imageList1.Images.SetKeyName(15, "png-0048.png");
            this.imageList1.Images.SetKeyName(16, "png-0644.png");
            this.imageList1.Images.SetKeyName(17, "png-0650.png");
            // 
            // btnCreateThumbnail
            // 
            resources.ApplyResources(this.btnCreateThumbnail, "btnCreateThumbnail");
            this.btnCreateThumbnail.BackColor = System.Drawing.SystemColors.Control;
            this.btnCreateThumbnail.BackgroundImage = global::BrariDor.Properties.Resources.btn_bg;
            this.btnCreateThumbnail.Image = global::BrariDor.Properties.Resources._41;
            this.btnCreateThumbnail.Name = "btnCreateThumbnail";
            this.btnCreateThumbnail.UseVisualStyleBackColor = false;
            this.btnCreateThumbnail.Click += new System.EventHandler(this.btnCreateThumbnail_Click);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.rtbRenameMessage);
            this.tabPage2.Controls.Add(this.btnRename);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.tbRenameExt);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.textBoxRenamePath);
            this.tabPage2.Controls.Add(this.btnRenameSelectDir);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // rtbRenameMessage
            // 
            this.rtbRenameMessage.BackColor = System.Drawing.Color.LemonChiffon;
            this.rtbRenameMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.rtbRenameMessage, "rtbRenameMessage");
            this.rtbRenameMessage.Name = "rtbRenameMessage";
            this.rtbRenameMessage.TextChanged += new System.EventHandler(this.rtbRenameMessage_TextChanged);
            // 
            // btnRename
            // 
            this.btnRename.BackgroundImage = global::BrariDor.Properties.Resources.btn_bg2;
            resources.ApplyResources(this.btnRename, "btnRename");
            this.btnRename.ForeColor = System.Drawing.Color.Black;
            this.btnRename.Image = global::BrariDor.Properties.Resources._41;
            this.btnRename.Name = "btnRename";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tbRenameExt
            // 
            resources.ApplyResources(this.tbRenameExt, "tbRenameExt");
            this.tbRenameExt.Name = "tbRenameExt";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.tbAutoNumFormat);
            this.groupBox3.Controls.Add(this.tbAutoNumIni);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.labelExample);
            this.groupBox3.Controls.Add(this.labelExampleOri);
            this.groupBox3.Controls.Add(this.btnClearTbRenameFormat);
            this.groupBox3.Controls.Add(this.btnReFormatFullDate);
            this.groupBox3.Controls.Add(this.btnReFormatOriName);
            this.groupBox3.Controls.Add(this.btnReFormatMillisecond);
            this.groupBox3.Controls.Add(this.btnReFormatSecond);
            this.groupBox3.Controls.Add(this.btnReFormatMinute);
            this.groupBox3.Controls.Add(this.btnReFormatHour);
            this.groupBox3.Controls.Add(this.btnReFormatDay);
            this.groupBox3.Controls.Add(this.btnReFormatMonth);
            this.groupBox3.Controls.Add(this.btnReFormatYear);
            this.groupBox3.Controls.Add(this.btnReFormatDir);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.tbRenameFormat);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // tbAutoNumFormat
            // 
            resources.ApplyResources(this.tbAutoNumFormat, "tbAutoNumFormat");
            this.tbAutoNumFormat.Name = "tbAutoNumFormat";
            // 
            // tbAutoNumIni
            // 
            resources.ApplyResources(this.tbAutoNumIni, "tbAutoNumIni");
            this.tbAutoNumIni.Name = "tbAutoNumIni";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // labelExample
            // 
            resources.ApplyResources(this.labelExample, "labelExample");
            this.labelExample.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelExample.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelExample.Name = "labelExample";
            // 
            // labelExampleOri
            // 
            resources.ApplyResources(this.labelExampleOri, "labelExampleOri");
            this.labelExampleOri.BackColor = System.Drawing.Color.White;
            this.labelExampleOri.Name = "labelExampleOri";
            // 
            // btnClearTbRenameFormat
            // 
            resources.ApplyResources(this.btnClearTbRenameFormat, "btnClearTbRenameFormat");
            this.btnClearTbRenameFormat.Name = "btnClearTbRenameFormat";
            this.btnClearTbRenameFormat.UseVisualStyleBackColor = true;
            this.btnClearTbRenameFormat.Click += new System.EventHandler(this.btnClearTbRenameFormat_Click);
            // 
            // btnReFormatFullDate
            // 
            resources.ApplyResources(this.btnReFormatFullDate, "btnReFormatFullDate");
            this.btnReFormatFullDate.Name = "btnReFormatFullDate";
            this.btnReFormatFullDate.UseVisualStyleBackColor = true;
            this.btnReFormatFullDate.Click += new System.EventHandler(this.btnReFormatFullDate_Click);
            // 
            // btnReFormatOriName
            // 
            resources.ApplyResources(this.btnReFormatOriName, "btnReFormatOriName");
            this.btnReFormatOriName.Name = "btnReFormatOriName";
            this.btnReFormatOriName.UseVisualStyleBackColor = true;
            this.btnReFormatOriName.Click += new System.EventHandler(this.btnReFormatOriName_Click);
            // 
            // btnReFormatMillisecond
            // 
            resources.ApplyResources(this.btnReFormatMillisecond, "btnReFormatMillisecond");
            this.btnReFormatMillisecond.Name = "btnReFormatMillisecond";
            this.btnReFormatMillisecond.UseVisualStyleBackColor = true;
            this.btnReFormatMillisecond.Click += new System.EventHandler(this.btnReFormatMillisecond_Click);
            // 
            // btnReFormatSecond
            // 
            resources.ApplyResources(this.btnReFormatSecond, "btnReFormatSecond");
            this.btnReFormatSecond.Name = "btnReFormatSecond";
            this.btnReFormatSecond.UseVisualStyleBackColor = true;
            this.btnReFormatSecond.Click += new System.EventHandler(this.btnReFormatSecond_Click);
            // 
            // btnReFormatMinute
            // 
            resources.ApplyResources(this.btnReFormatMinute, "btnReFormatMinute");
            this.btnReFormatMinute.Name = "btnReFormatMinute";
            this.btnReFormatMinute.UseVisualStyleBackColor = true;
            this.btnReFormatMinute.Click += new System.EventHandler(this.btnReFormatMinute_Click);
            // 
            // btnReFormatHour
            // 
            resources.ApplyResources(this.btnReFormatHour, "btnReFormatHour");
            this.btnReFormatHour.Name = "btnReFormatHour";
            this.btnReFormatHour.UseVisualStyleBackColor = true;
            this.btnReFormatHour.Click += new System.EventHandler(this.btnReFormatHour_Click);
            // 
            // btnReFormatDay
            // 
            resources.ApplyResources(this.btnReFormatDay, "btnReFormatDay");
            this.btnReFormatDay.Name = "btnReFormatDay";
            this.btnReFormatDay.UseVisualStyleBackColor = true;
            this.btnReFormatDay.Click += new System.EventHandler(this.btnReFormatDay_Click);
            // 
            // btnReFormatMonth
            // 
            resources.ApplyResources(this.btnReFormatMonth, "btnReFormatMonth");
            this.btnReFormatMonth.Name = "btnReFormatMonth";
            this.btnReFormatMonth.UseVisualStyleBackColor = true;
            this.btnReFormatMonth.Click += new System.EventHandler(this.btnReFormatMonth_Click);
            // 
            // btnReFormatYear
            // 
            resources.ApplyResources(this.btnReFormatYear, "btnReFormatYear");
            this.btnReFormatYear.Name = "btnReFormatYear";
            this.btnReFormatYear.UseVisualStyleBackColor = true;
            this.btnReFormatYear.Click += new System.EventHandler(this.btnReFormatYear_Click);
            // 
            // btnReFormatDir
            // 
            resources.ApplyResources(this.btnReFormatDir, "btnReFormatDir");
            this.btnReFormatDir.Name = "btnReFormatDir";
            this.btnReFormatDir.UseVisualStyleBackColor = true;
            this.btnReFormatDir.Click += new System.EventHandler(this.btnReFormatDir_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tbRenameFormat
            // 
            resources.ApplyResources(this.tbRenameFormat, "tbRenameFormat");
            this.tbRenameFormat.Name = "tbRenameFormat";
            this.tbRenameFormat.TextChanged += new System.EventHandler(this.tbRenameFormat_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxRenamePath
            // 
            resources.ApplyResources(this.textBoxRenamePath, "textBoxRenamePath");
            this.textBoxRenamePath.Name = "textBoxRenamePath";
            // 
            // btnRenameSelectDir
            // 
            this.btnRenameSelectDir.Image = global::BrariDor.Properties.Resources.bul73;
            resources.ApplyResources(this.btnRenameSelectDir, "btnRenameSelectDir");
            this.btnRenameSelectDir.Name = "btnRenameSelectDir";
            this.btnRenameSelectDir.UseVisualStyleBackColor = true;
            this.btnRenameSelectDir.Click += new System.EventHandler(this.btnRenameSelectDir_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.richTextBox1);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // richTextBox1
            // 
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ThumbnailForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "ThumbnailForm";
            this.Load += new System.EventHandler(this.ThumbnailForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbWaterMark.ResumeLayout(false);
            this.gbWaterMark.PerformLayout();
            this.panelFontWaterMark.ResumeLayout(false);
            this.panelFontWaterMark.PerformLayout();
            this.panelWaterMark.ResumeLayout(false);
            this.panelWaterMark.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaterMark)).EndInit();
            this.panelBorder.ResumeLayout(false);
            this.panelBorder.PerformLayout();
            this.panelCorner.ResumeLayout(false);
            this.panelCorner.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 事件处理及内部方法
        /// <summary>
        /// Binds the option lists. No DisplayMember is set, so each combo box shows the ToString of
        /// its items. Binding a data source can raise SelectedIndexChanged, which renders the
        /// preview before the later lists are bound.
        /// </summary>
        private void ThumbnailForm_Load(object sender, EventArgs e)
        {

            List<ScaleMode> mList = new List<ScaleMode>();
            mList.Add(new ScaleMode("自动", ScaleType.Auto));
            mList.Add(new ScaleMode("剪切", ScaleType.Cut));
            mList.Add(new ScaleMode("宽度优先", ScaleType.WidthFirst));
            mList.Add(new ScaleMode("高度优先", ScaleType.HightFirst));
            mList.Add(new ScaleMode("强制拉伸", ScaleType.Constraint));
            this.cobMode.DataSource = mList;

            List<imageFormat> formatList = new List<imageFormat>();
            formatList.Add(new imageFormat("image/jpeg", "JPG"));
            formatList.Add(new imageFormat("image/gif", "GIF"));
            formatList.Add(new imageFormat("image/png", "PNG"));
            formatList.Add(new imageFormat("image/bmp", "BMP"));
            formatList.Add(new imageFormat("image/tiff", "TIF"));
            this.comboBoxThumbFormat.DataSource = formatList;

            // Two separate lists are used because two combo boxes bound to the same list instance
            // share one currency position, so picking a position in one would move the other.
            List<WaterPosition> pList = new List<WaterPosition>();
            pList.Add(new WaterPosition(MarkPosition.LeftTop, "左上"));
            pList.Add(new WaterPosition(MarkPosition.RightTop, "右上"));
            pList.Add(new WaterPosition(MarkPosition.LeftBottom, "左下"));
            pList.Add(new WaterPosition(MarkPosition.RightBottom, "右下"));
            pList.Add(new WaterPosition(MarkPosition.Top, "上"));
            pList.Add(new WaterPosition(MarkPosition.Bottom, "下"));
            pList.Add(new WaterPosition(MarkPosition.Left, "左"));
            pList.Add(new WaterPosition(MarkPosition.Right, "右"));
            pList.Add(new WaterPosition(MarkPosition.Center, "中"));

            this.cbMarkPosition.DataSource = pList;

            List<WaterPosition> p2List = new List<WaterPosition>();
            p2List.Add(new WaterPosition(MarkPosition.LeftTop, "左上"));
            p2List.Add(new WaterPosition(MarkPosition.RightTop, "右上"));
            p2List.Add(new WaterPosition(MarkPosition.LeftBottom, "左下"));
            p2List.Add(new WaterPosition(MarkPosition.RightBottom, "右下"));
            p2List.Add(new WaterPosition(MarkPosition.Top, "上"));
            p2List.Add(new WaterPosition(MarkPosition.Bottom, "下"));
            p2List.Add(new WaterPosition(MarkPosition.Left, "左"));
            p2List.Add(new WaterPosition(MarkPosition.Right, "右"));
            p2List.Add(new WaterPosition(MarkPosition.Center, "中"));
            this.cbFontMarkPosition.DataSource = p2List;

        }

        /// <summary>
        /// Collects every matching file under path, including those in subfolders, then handles
        /// them one at a time: it builds the thumbnail path, skips or processes the file, logs it
        /// and steps the progress bar. Exceptions are not caught here and end the whole batch.
        /// </summary>
        private void searchSubDir(string path)
        {
            DirectoryInfo info = new DirectoryInfo(path);
            string prefix = this.textBoxPrefix.Text;
            string procDir = "";

            // The full list is read up front so its length can set the progress bar's maximum.
            FileInfo[] fileInfo = info.GetFiles(this.tbFileExt.Text, SearchOption.AllDirectories);

            toolStripProgressBar1.Maximum = fileInfo.Length;
            toolStripProgressBar1.Value = 0;
            for (int i = 0; i < fileInfo.Length; i++)
            {
                string procFile = fileInfo[i].FullName;
                procDir = fileInfo[i].DirectoryName;
                string orgName = fileInfo[i].Name;
                // Drops the last four characters of the name and adds the prefix and the chosen
                // format's shown text in lower case. For example, C:\pics\a\cat.jpg with prefix s_
                // and format JPG gives C:\pics\a\s_cat.jpg.
                string thumbFile = procDir + Path.DirectorySeparatorChar + prefix + orgName.Substring(0,orgName.Length-4) + "." + comboBoxThumbFormat.Text.ToLower();

                if (tbThumbDir.Text != String.Empty)
                {
                    // With source C:\pics and output D:\out, C:\pics\a\s_cat.jpg becomes
                    // D:\out\a\s_cat.jpg, so the folder tree is mirrored under the output root.
                    thumbFile = thumbFile.Replace(TextBoxSelectDir.Text, tbThumbDir.Text);
                    // Takes the path up to and including the last separator. CreateDirectory also
                    // creates any missing parent folders.
                    if (!Directory.Exists(thumbFile.Substring(0, thumbFile.LastIndexOf(Path.DirectorySeparatorChar) + 1))) Directory.CreateDirectory(thumbFile.Substring(0, thumbFile.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                }
                toolStripStatusLabel1.Text = procFile;
                // Skips a file when its name matches the tbNotPre regular expression or its
                // thumbnail already exists. An empty pattern skips nothing.
                if ((this.tbNotPre.Text == "" || !Regex.IsMatch(orgName, this.tbNotPre.Text)) && !File.Exists(thumbFile))
                {
                    Thumb oriThumb = new Thumb();
                    // Image.FromFile keeps the source file locked until the image is disposed,
                    // which happens right after processing.
                    Image orgImg = Image.FromFile(procFile);
                    Image thumbImage = ProcessImage(orgImg);
                    orgImg.Dispose();
                    // The preview shows the most recently generated thumbnail during a batch; the
                    // one it replaces is released.
                    Image oldPreview = this.pictureBox1.Image;
                    this.pictureBox1.Image = thumbImage;
                    if (oldPreview != null) oldPreview.Dispose();

                    // The MIME type comes from the selected format item. A quality box that is not
                    // numeric makes Convert.ToInt64 throw, which ends the batch.
                    oriThumb.SaveImage(thumbImage, thumbFile, (comboBoxThumbFormat.SelectedItem as imageFormat).Mimetype, Convert.ToInt64(tbCompressQuality.Text));
                    rtbMessage.AppendText(thumbFile + "\n");
                }
                else
                {
                    // The path of every skipped file lands here, whether it was skipped by the
                    // name pattern or because the thumbnail already exists.
                    rtbEx.AppendText(thumbFile + " 已存在\n");
                }
                toolStripProgressBar1.Value += 1;
                // Lets the form repaint the status text, progress bar and logs between files.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 此方法只调用Thumb类中的方法，做的事情包括：按设置尺寸并设置压缩质量生成压缩率，加圆角，加边框，加水印
        /// </summary>
        public Image ProcessImage(Image image)
        {
            // The steps run in a fixed order: resize, then corners and border, then the image
            // watermark, then the text watermark. Each step works on the result of the one before,
            // so watermarks are drawn over the border.
            Thumb readyThumb = new Thumb();
            image = readyThumb.MakeThumbnail(image, Convert.ToInt32(textBoxWidth.Text), Convert.ToInt32(textBoxHeight.Text), ((ScaleMode)cobMode.SelectedItem).ScaleType, Convert.ToInt64(tbCompressQuality.Text));
            // With both corners and border on, one AddArcCorner call draws both, passing the
            // anti-alias box for two arguments together with the border colour and width. With
            // only the border on, the call gets a corner size of 1, corner anti-aliasing off, and
            // the border colour in place of the corner colour.
            if (this.cbCorner.Checked && this.cbBorder.Checked) image = readyThumb.AddArcCorner(image, lbCornerColor.BackColor, Convert.ToInt32(tbCornerSize.Text), cbCornerAntiAlias.Checked, cbCornerAntiAlias.Checked, lbBorderColor.BackColor, Convert.ToSingle(tbBorderWidth.Text));
            else if (this.cbCorner.Checked) image = readyThumb.AddArcCorner(image, lbCornerColor.BackColor, Convert.ToInt32(tbCornerSize.Text), cbCornerAntiAlias.Checked);
            else if (this.cbBorder.Checked) image = readyThumb.AddArcCorner(image, lbBorderColor.BackColor, 1, false, cbCornerAntiAlias.Checked, lbBorderColor.BackColor, Convert.ToSingle(tbBorderWidth.Text));

            // The position is the MarkPosition of the WaterPosition item selected in the combo
            // box.
            if (this.cbWaterMark.Checked) image=readyThumb.AddWaterMark(image, pbWaterMark.Image, (cbMarkPosition.SelectedItem as WaterPosition).Position);
            if (this.cbFontWaterMark.Checked) image = readyThumb.AddFontWaterMark(image, tbFontWaterMarkText.Text, lbFontWaterMarkColor.BackColor, lbFontWaterMarkFont.Font, (cbFontMarkPosition.SelectedItem as WaterPosition).Position);

            return image;
        }

        /// <summary>
        /// The create button is enabled only once a folder has been picked.
        /// </summary>
        private void btnSelectDir_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.TextBoxSelectDir.Text = this.folderBrowserDialog1.SelectedPath;
                this.btnCreateThumbnail.Enabled = true;
            }
        }

        /// <summary>
        /// Checks for an empty source path, then runs the batch and reports completion in the
        /// status bar.
        /// </summary>
        private void btnCreateThumbnail_Click(object sender, EventArgs e)
        {
            if (this.TextBoxSelectDir.Text == "")
            {
                MessageBox.Show("请先选择一个目录！");
                return;
            }
            // The button is off while the batch runs, as Application.DoEvents in the loop would
            // otherwise let a second click start a nested batch.
            this.btnCreateThumbnail.Enabled = false;
            try
            {
                searchSubDir(this.TextBoxSelectDir.Text);
            }
            finally
            {
                this.btnCreateThumbnail.Enabled = true;
            }
            toolStripStatusLabel1.Text = "操作完毕！";
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the application's message loop, which closes all of its forms.
            Application.Exit();
        }

        private void textBoxExt_TextChanged(object sender, EventArgs e)
        {
            MessageBox.Show("你真的想改扩展名？三思呀。\n不填这个就是保留原来的扩展名！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void btnRenameSelectDir_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                this.textBoxRenamePath.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// Each placeholder button appends one token to the end of the pattern. The change raises
        /// tbRenameFormat_TextChanged, which refreshes the example name.
        /// </summary>
        private void btnReFormatDir_Click(object sender, EventArgs e)
        {
            this.tbRenameFormat.Text += "{dir}" ;
        }

        private void btnReFormatFullDate_Click(object sender, EventArgs e)
        {
            this.tbRenameFormat.Text += "{fullDate}";
        }

        private void btnReFormatYear_Click(object sender, EventArgs e)
        {
            this.tbRenameFormat.Text += "{year}";
        }

        private void btnReFormatMonth_Click(object sender, EventArgs e)
        {
            this.tbRenameFormat.Text += "{month}";
        }

        private void btnReFormatDay_Click(object sender, EventArgs e)
        {
            this.tbRenameFormat.Text += "{day}";
        }

        private void btnReFormatHour_Click(object sender, EventArgs e)
        {
            this.tbRenameFormat.Text += "{hour}";
        }

        private void btnReFormatMinute_Click(object sender, EventArgs e)
        {
            this.tbRenameFormat.Text += "{minute}";
        }

        private void btnReFormatSecond_Click(object sender, EventArgs e)
        {
            this.tbRenameFormat.Text += "{second}";
        }

        private void btnReFormatMillisecond_Click(object sender, EventArgs e)
        {
            this.tbRenameFormat.Text += "{millisecond}";
        }

        private void btnReFormatOriName_Click(object sender, EventArgs e)
        {
            this.tbRenameFormat.Text += "{oriName}";
        }

        private void btnClearTbRenameFormat_Click(object sender, EventArgs e)
        {
            // Clearing the pattern also refreshes the example, through TextChanged.
            this.tbRenameFormat.Text = "";
        }

        private void tbRenameFormat_TextChanged(object sender, EventArgs e)
        {
            // The preview appends the counter format to the pattern, just as the real rename does.
            // A start number box that is empty or not numeric leaves the example as it was.
            if (int.TryParse(tbAutoNumIni.Text, out int autoNum)) this.labelExample.Text = rename.renameFile(this.labelExampleOri.Text, this.tbRenameFormat.Text + tbAutoNumFormat.Text, autoNum);

        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            // The maximum counts files of every extension in all subfolders, while renameFile
            // steps only for renamed files, so the bar can stop short of full.
            int fileCount = Directory.GetFiles(this.textBoxRenamePath.Text,"*",SearchOption.AllDirectories).Length;
            toolStripProgressBar1.Maximum = fileCount;
            toolStripProgressBar1.Value = 0;
            // Off while renaming, as for the thumbnail batch; renameFile catches its own errors.
            this.btnRename.Enabled = false;
            this.renameFile(this.textBoxRenamePath.Text);
            this.btnRename.Enabled = true;
            toolStripStatusLabel1.Text = " 操作完成！";
        }

        /// <summary>
        /// Renames the matching files in one folder, then calls itself for each subfolder. The
        /// counter is read again from tbAutoNumIni in every folder, so numbering restarts per
        /// folder: with a start of 1, a.jpg and b.jpg get 1 and 2, and files in a subfolder start
        /// again at 1. An exception ends the rest of the current folder and its subfolders; its
        /// message is logged and the caller carries on with the next sibling folder.
        /// </summary>
        private void renameFile(string folderPath)
        {
            try
            {
                int startNum = Convert.ToInt32(tbAutoNumIni.Text);
                string[] files = Directory.GetFiles(folderPath);
                foreach (string filePath in files)
                {
                    // Compares the last three characters of the path with tbRenameExt, ignoring
                    // case, so IMG.JPG matches jpg. The extension is entered without a dot, and an
                    // entry whose length is not three never matches.
                    if (filePath.Substring(filePath.Length - 3, 3).ToLower() != this.tbRenameExt.Text.ToLower()) continue;
                    string newFileName = rename.renameFile(filePath, this.tbRenameFormat.Text + this.tbAutoNumFormat.Text, startNum);
                    // The new name is placed in the same folder as the old file; a name that
                    // already exists makes File.Move throw into the catch below.
                    File.Move(filePath, filePath.Substring(0, filePath.LastIndexOf(Path.DirectorySeparatorChar) + 1) + newFileName);
                    startNum++;
                    // Logs the original path, then moves the caret to the end so the newest line
                    // stays in view.
                    this.rtbRenameMessage.AppendText("\n" + filePath);
                    this.rtbRenameMessage.Focus();
                    this.rtbRenameMessage.Select(this.rtbRenameMessage.Text.Length, 0);
                    toolStripStatusLabel1.Text = filePath;
                    toolStripProgressBar1.Value += 1;
                    Application.DoEvents();
                }

                string[] folders = Directory.GetDirectories(folderPath);
                foreach (string dirPath in folders)
                {
                    // A header line marks where each subfolder's entries begin in the log.
                    rtbRenameMessage.Text += "\n\n---> " + dirPath;
                    renameFile(dirPath);
                }
            }
            catch (System.Exception e)
            {
                rtbRenameMessage.Text += "\n" + e.Message;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        private void 帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("试用版的试用的版，我的Email:developer@mail.example", "软件开发中……");
        }

        private void btnSelectWaterMark_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                this.pbWaterMark.Load(this.openFileDialog1.FileName);
            RefreshPictureBox();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://thumbnail-tool.example/");
        }

        #endregion

        /// <summary>
        /// Keeps the log bounded: once it passes 5000 characters, only the last 1000 remain.
        /// Assigning Text raises this handler again, but the shorter text passes through unchanged.
        /// The caret is then put at the end and scrolled into view.
        /// </summary>
        private void rtbMessage_TextChanged(object sender, EventArgs e)
        {
            this.rtbMessage.Text = TakePartRearString(this.rtbMessage.Text, 5000, 1000);
            this.rtbMessage.Focus();
            this.rtbMessage.Select(this.rtbMessage.TextLength, 0);
            this.rtbMessage.ScrollToCaret();
        }

        private void rtbEx_TextChanged(object sender, EventArgs e)
        {
            this.rtbEx.Text = TakePartRearString(this.rtbEx.Text, 5000, 1000);
            this.rtbEx.Focus();
            this.rtbEx.Select(this.rtbEx.TextLength, 0);
            this.rtbEx.ScrollToCaret();
        }

        private void rtbRenameMessage_TextChanged(object sender, EventArgs e)
        {
            this.rtbRenameMessage.Text = TakePartRearString(this.rtbRenameMessage.Text, 5000, 1000);
            this.rtbRenameMessage.Focus();
            this.rtbRenameMessage.Select(this.rtbRenameMessage.TextLength, 0);
            this.rtbRenameMessage.ScrollToCaret();
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // Keeps the text box in step with the slider; typing in the box does not move the
            // slider.
            this.tbCompressQuality.Text = trackBar1.Value.ToString();
        }

        private void RefreshPictureBox()
        {
            // Resets to the sample image before processing, so repeated refreshes do not stack
            // effects on the previous preview. The replaced preview and the sample are released.
            Image oldPreview = this.pictureBox1.Image;
            this.pictureBox1.Image = Properties.Resources.sample1;
            if (oldPreview != null) oldPreview.Dispose();
            oldPreview = this.pictureBox1.Image;
            this.pictureBox1.Image = ProcessImage(pictureBox1.Image);
            oldPreview.Dispose();
        }
        /// <summary>
        /// The colour is kept in the label's BackColor, which ProcessImage reads. The preview
        /// refreshes even if the dialog is cancelled.
        /// </summary>
        private void lbCornerColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lbCornerColor.BackColor = this.colorDialog1.Color;
            }
            RefreshPictureBox();
        }

        private void lbBorderColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lbBorderColor.BackColor = this.colorDialog1.Color;
            }
            RefreshPictureBox();
        }

        private void cbCorner_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the corner settings only while rounding is on, then re-renders so the
            // preview matches.
            if (this.cbCorner.Checked) this.panelCorner.Enabled = true; else this.panelCorner.Enabled = false;
            RefreshPictureBox();
        }

        private void cbCornerAntiAlias_CheckedChanged(object sender, EventArgs e)
        {
            RefreshPictureBox();
        }

        private void cbBorder_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbBorder.Checked) this.panelBorder.Enabled = true; else this.panelBorder.Enabled = false;
            RefreshPictureBox();
        }

        private void cbWaterMark_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbWaterMark.Checked) this.panelWaterMark.Enabled = true; else this.panelWaterMark.Enabled = false;
            RefreshPictureBox();
        }

        private void cbFontWaterMark_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbFontWaterMark.Checked) this.panelFontWaterMark.Enabled = true; else this.panelFontWaterMark.Enabled = false;
            RefreshPictureBox();
        }

        private void lbFontWaterMarkFont_Click(object sender, EventArgs e)
        {
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                // The font is kept in the label's Font, so the label itself shows it, and
                // ProcessImage passes it on.
                this.lbFontWaterMarkFont.Font = this.fontDialog1.Font;
            }
            RefreshPictureBox();
        }

        private void lbFontWaterMarkColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK) this.lbFontWaterMarkColor.BackColor = this.colorDialog1.Color;
            RefreshPictureBox();
        }

        private void tbCornerSize_TextChanged(object sender, EventArgs e)
        {
            // Only digits pass. Anything else, empty text included, shows the message, and setting
            // "1" raises this handler again, which then refreshes.
            if (Regex.IsMatch(this.tbCornerSize.Text, @"^\d+$")) RefreshPictureBox();
            else
            {
                MessageBox.Show("请填入一个数字", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.tbCornerSize.Text = "1";
            }
        }

        private void tbBorderWidth_TextChanged(object sender, EventArgs e)
        {
            // Same digits-only rule as the corner size, so ProcessImage's Convert.ToSingle always
            // gets a whole number here.
            if (Regex.IsMatch(this.tbBorderWidth.Text, @"^\d+$")) RefreshPictureBox();
            else
            {
                MessageBox.Show("请填入一个数字", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.tbBorderWidth.Text = "1";
            }
        }

        private void cbMarkPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshPictureBox();
        }

        private void tbFontWaterMarkText_TextChanged(object sender, EventArgs e)
        {
            RefreshPictureBox();
        }

        private void cbFontMarkPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshPictureBox();
        }

        private void textBoxWidth_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the corner size box: only digits pass, and anything else is reset to
            // "1".
            if (Regex.IsMatch(this.textBoxWidth.Text, @"^\d+$")) RefreshPictureBox();
            else
            {
                MessageBox.Show("请填入一个数字", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.textBoxWidth.Text = "1";
            }
        }

        private void textBoxHeight_TextChanged(object sender, EventArgs e)
        {
            // Same digits-only rule as the width box; a value of 0 passes the check.
            if (Regex.IsMatch(this.textBoxHeight.Text, @"^\d+$")) RefreshPictureBox();
            else
            {
                MessageBox.Show("请填入一个数字", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.textBoxHeight.Text = "1";
            }
        }

        private void cobMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshPictureBox();
        }

        /// <summary>
        /// Keeps only the last n characters when s is longer than m and m is at least n; otherwise
        /// s comes back unchanged. For example, 5200 characters with m 5000 and n 1000 lose the
        /// first 4200, leaving 1000.
        /// </summary>
        private string TakePartRearString(string s, int m, int n)
        {
            if ((s.Length > m) && (m >= n)) s = s.Remove(0, s.Length - n);
            return s;
        }

        private void btnThumbDirSelect_Click(object sender, EventArgs e)
        {
            // Picks the output root; thumbnails keep their subfolder layout beneath it.
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK) 
            {
                this.tbThumbDir.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

    }
}
