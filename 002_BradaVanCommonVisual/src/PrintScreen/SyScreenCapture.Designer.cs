using BradaVan.Common.Visual.Images.Components;

namespace BradaVan.Common.Visual.PrintScreen
{
    partial class SyScreenCapture
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.ToolStrip mainToolStrip;
        private SyImageToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private SyImageToolStripButton tsbSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private SyImageToolStripSplitButton tsbDraw;
        private SyImageToolStripMenuItem drawRectangleToolStripMenuItem;
        private SyImageToolStripMenuItem drawCircleToolStripMenuItem;
        private SyImageToolStripMenuItem drawPolygonToolStripMenuItem;
        private SyImageToolStripMenuItem freeDrawToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator tssDraw;
        private SyImageToolStripButton tsbCrop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private SyImageToolStripButton tsbZoomIn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private SyImageToolStripButton tsbZoomOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private SyImageToolStripButton tsbOrigSize;
        private PicBox picBox1;
        public System.Windows.Forms.ToolStrip cropToolStrip;
        private SyImageToolStripButton cropTsbSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private SyImageToolStripButton cropTsbDoCrop;
        private SySplitterCnt splitContainer1;
        private SyImageToolStripButton tsbEmail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private EmailPic emailPic1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private SyImageToolStripButton tsbResize;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cropToolStrip = new System.Windows.Forms.ToolStrip();
            this.cropTsbSelect = new BradaVan.Common.Visual.Images.Components.SyImageToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.cropTsbDoCrop = new BradaVan.Common.Visual.Images.Components.SyImageToolStripButton();
            this.splitContainer1 = new BradaVan.Common.Visual.PrintScreen.SySplitterCnt();
            this.emailPic1 = new BradaVan.Common.Visual.PrintScreen.EmailPic();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbPrint = new BradaVan.Common.Visual.Images.Components.SyImageToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSaveAs = new BradaVan.Common.Visual.Images.Components.SyImageToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbEmail = new BradaVan.Common.Visual.Images.Components.SyImageToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDraw = new BradaVan.Common.Visual.Images.Components.SyImageToolStripSplitButton();
            this.drawRectangleToolStripMenuItem = new BradaVan.Common.Visual.Images.Components.SyImageToolStripMenuItem();
            this.drawCircleToolStripMenuItem = new BradaVan.Common.Visual.Images.Components.SyImageToolStripMenuItem();
            this.drawPolygonToolStripMenuItem = new BradaVan.Common.Visual.Images.Components.SyImageToolStripMenuItem();
            this.freeDrawToolStripMenuItem = new BradaVan.Common.Visual.Images.Components.SyImageToolStripMenuItem();
            this.tssDraw = new System.Windows.Forms.ToolStripSeparator();
            this.tsbZoomOut = new BradaVan.Common.Visual.Images.Components.SyImageToolStripButton();
            this.tsbCrop = new BradaVan.Common.Visual.Images.Components.SyImageToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbZoomIn = new BradaVan.Common.Visual.Images.Components.SyImageToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOrigSize = new BradaVan.Common.Visual.Images.Components.SyImageToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbResize = new BradaVan.Common.Visual.Images.Components.SyImageToolStripButton();
            this.picBox1 = new BradaVan.Common.Visual.PrintScreen.PicBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cropToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // cropToolStrip
            // 
            this.cropToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.cropToolStrip.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cropToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cropTsbSelect,
            this.toolStripSeparator7,
            this.cropTsbDoCrop});
            this.cropToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.cropToolStrip.Location = new System.Drawing.Point(189, 54);
            this.cropToolStrip.Name = "cropToolStrip";
            this.cropToolStrip.ShowItemToolTips = false;
            this.cropToolStrip.Size = new System.Drawing.Size(80, 25);
            this.cropToolStrip.Stretch = true;
            this.cropToolStrip.TabIndex = 4;
            // 
            // cropTsbSelect
            // 
            this.cropTsbSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.cropTsbSelect.ImageCropSize = BradaVan.Common.Visual.Images.Components.SyTransparentImageSciz.Bitmap;
            this.cropTsbSelect.ImageHeight = 0;
            this.cropTsbSelect.ImageName = "select_black";
            this.cropTsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cropTsbSelect.ImageWidth = 16;
            this.cropTsbSelect.Name = "cropTsbSelect";
            this.cropTsbSelect.Size = new System.Drawing.Size(23, 22);
            this.cropTsbSelect.Text = "toolStripButton1";
            this.cropTsbSelect.Click += new System.EventHandler(this.cropTsbSelect_Click);
            this.cropTsbSelect.Paint += new System.Windows.Forms.PaintEventHandler(this.cropTsbSelect_Paint);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // cropTsbDoCrop
            // 
            this.cropTsbDoCrop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cropTsbDoCrop.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.cropTsbDoCrop.ImageCropSize = BradaVan.Common.Visual.Images.Components.SyTransparentImageSciz.Bitmap;
            this.cropTsbDoCrop.ImageHeight = 0;
            this.cropTsbDoCrop.ImageName = null;
            this.cropTsbDoCrop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cropTsbDoCrop.ImageWidth = 16;
            this.cropTsbDoCrop.Name = "cropTsbDoCrop";
            this.cropTsbDoCrop.Size = new System.Drawing.Size(39, 22);
            this.cropTsbDoCrop.Text = "Crop It";
            this.cropTsbDoCrop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cropTsbDoCrop.Click += new System.EventHandler(this.cropTsbDoCrop_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.splitContainer1.Panel1.Controls.Add(this.cropToolStrip);
            this.splitContainer1.Panel1.Controls.Add(this.emailPic1);
            this.splitContainer1.Panel1.Controls.Add(this.mainToolStrip);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
            this.splitContainer1.Panel2.Controls.Add(this.picBox1);
            this.splitContainer1.Size = new System.Drawing.Size(790, 600);
            this.splitContainer1.SplitterDistance = 306;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 5;
            // 
            // emailPic1
            // 
            this.emailPic1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emailPic1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.emailPic1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.emailPic1.Location = new System.Drawing.Point(0, 57);
            this.emailPic1.Name = "emailPic1";
            this.emailPic1.Size = new System.Drawing.Size(788, 253);
            this.emailPic1.TabIndex = 5;
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.AllowMerge = false;
            this.mainToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.mainToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mainToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.mainToolStrip.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrint,
            this.toolStripSeparator1,
            this.tsbSaveAs,
            this.toolStripSeparator2,
            this.tsbEmail,
            this.toolStripSeparator3,
            this.tsbDraw,
            this.tssDraw,
            this.tsbZoomOut,
            this.tsbCrop,
            this.toolStripSeparator4,
            this.toolStripSeparator6,
            this.tsbZoomIn,
            this.toolStripSeparator5,
            this.tsbOrigSize,
            this.toolStripSeparator8,
            this.tsbResize});
            this.mainToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.ShowItemToolTips = false;
            this.mainToolStrip.Size = new System.Drawing.Size(579, 62);
            this.mainToolStrip.TabIndex = 2;
            // 
            // tsbPrint
            // 
            this.tsbPrint.AutoSize = false;
            this.tsbPrint.AutoToolTip = false;
            this.tsbPrint.BackColor = System.Drawing.Color.Transparent;
            this.tsbPrint.ImageCropSize = BradaVan.Common.Visual.Images.Components.SyTransparentImageSciz.Bitmap;
            this.tsbPrint.ImageHeight = 0;
            this.tsbPrint.ImageName = "printer_black";
            this.tsbPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.ImageWidth = 40;
            this.tsbPrint.MergeIndex = 7;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(72, 59);
            this.tsbPrint.Text = "    Print    ";
            this.tsbPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.toolStripSeparator1.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 62);
            this.toolStripSeparator1.Visible = false;
            // 
            // tsbSaveAs
            // 
            this.tsbSaveAs.AutoSize = false;
            this.tsbSaveAs.AutoToolTip = false;
            this.tsbSaveAs.ImageCropSize = BradaVan.Common.Visual.Images.Components.SyTransparentImageSciz.Bitmap;
            this.tsbSaveAs.ImageHeight = 0;
            this.tsbSaveAs.ImageName = "save_black";
            this.tsbSaveAs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveAs.ImageWidth = 40;
            this.tsbSaveAs.MergeIndex = 6;
            this.tsbSaveAs.Name = "tsbSaveAs";
            this.tsbSaveAs.Size = new System.Drawing.Size(72, 59);
            this.tsbSaveAs.Text = "Save as";
            this.tsbSaveAs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbSaveAs.Click += new System.EventHandler(this.tsbSaveAs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 62);
            this.toolStripSeparator2.Visible = false;
            // 
            // tsbEmail
            // 
            this.tsbEmail.AutoSize = false;
            this.tsbEmail.AutoToolTip = false;
            this.tsbEmail.ImageCropSize = BradaVan.Common.Visual.Images.Components.SyTransparentImageSciz.Bitmap;
            this.tsbEmail.ImageHeight = 0;
            this.tsbEmail.ImageName = "envelope_black";
            this.tsbEmail.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbEmail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEmail.ImageWidth = 40;
            this.tsbEmail.MergeIndex = 6;
            this.tsbEmail.Name = "tsbEmail";
            this.tsbEmail.Size = new System.Drawing.Size(72, 59);
            this.tsbEmail.Text = "   Email   ";
            this.tsbEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbEmail.Click += new System.EventHandler(this.tsbEmail_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 62);
            this.toolStripSeparator3.Visible = false;
            // 
            // tsbDraw
            // 
            this.tsbDraw.AutoSize = false;
            this.tsbDraw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDraw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.drawRectangleToolStripMenuItem,
            this.drawCircleToolStripMenuItem,
            this.drawPolygonToolStripMenuItem,
            this.freeDrawToolStripMenuItem});
            this.tsbDraw.ImageName = "draw_pen";
            this.tsbDraw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDraw.Name = "tsbDraw";
            this.tsbDraw.Size = new System.Drawing.Size(72, 59);
            this.tsbDraw.Text = "  Draw  ";
            this.tsbDraw.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDraw.Visible = false;
            this.tsbDraw.ButtonClick += new System.EventHandler(this.tsbDraw_ButtonClick);
            // 
            // drawRectangleToolStripMenuItem
            // 
            this.drawRectangleToolStripMenuItem.ImageName = "draw_box";
            this.drawRectangleToolStripMenuItem.Name = "drawRectangleToolStripMenuItem";
            this.drawRectangleToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.drawRectangleToolStripMenuItem.Text = "Draw Rectangle";
            this.drawRectangleToolStripMenuItem.Click += new System.EventHandler(this.drawRectangleToolStripMenuItem_Click);
            // 
            // drawCircleToolStripMenuItem
            // 
            this.drawCircleToolStripMenuItem.ImageName = "draw_circle";
            this.drawCircleToolStripMenuItem.Name = "drawCircleToolStripMenuItem";
            this.drawCircleToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.drawCircleToolStripMenuItem.Text = "Draw Circle";
            this.drawCircleToolStripMenuItem.Click += new System.EventHandler(this.drawCircleToolStripMenuItem_Click);
            // 
            // drawPolygonToolStripMenuItem
            // 
            this.drawPolygonToolStripMenuItem.ImageName = "draw_polygon";
            this.drawPolygonToolStripMenuItem.Name = "drawPolygonToolStripMenuItem";
            this.drawPolygonToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.drawPolygonToolStripMenuItem.Text = "Draw Polygon";
            this.drawPolygonToolStripMenuItem.Click += new System.EventHandler(this.drawPolygonToolStripMenuItem_Click);
            // 
            // freeDrawToolStripMenuItem
            // 
            this.freeDrawToolStripMenuItem.ImageName = "draw_freeform";
            this.freeDrawToolStripMenuItem.Name = "freeDrawToolStripMenuItem";
            this.freeDrawToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.freeDrawToolStripMenuItem.Text = "Free Draw";
            this.freeDrawToolStripMenuItem.Click += new System.EventHandler(this.freeDrawToolStripMenuItem_Click);
            // 
            // tssDraw
            // 
            this.tssDraw.Name = "tssDraw";
            this.tssDraw.Size = new System.Drawing.Size(6, 62);
            this.tssDraw.Visible = false;
            // 
            // tsbZoomOut
            // 
            this.tsbZoomOut.AutoSize = false;
            this.tsbZoomOut.ImageCropSize = BradaVan.Common.Visual.Images.Components.SyTransparentImageSciz.Bitmap;
            this.tsbZoomOut.ImageHeight = 0;
            this.tsbZoomOut.ImageName = "magnify_minus_black";
            this.tsbZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoomOut.ImageWidth = 40;
            this.tsbZoomOut.Name = "tsbZoomOut";
            this.tsbZoomOut.Size = new System.Drawing.Size(72, 59);
            this.tsbZoomOut.Text = "Zoom out";
            this.tsbZoomOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbZoomOut.Click += new System.EventHandler(this.tsbZoomOut_Click);
            // 
            // tsbCrop
            // 
            this.tsbCrop.AutoSize = false;
            this.tsbCrop.AutoToolTip = false;
            this.tsbCrop.ImageCropSize = BradaVan.Common.Visual.Images.Components.SyTransparentImageSciz.Bitmap;
            this.tsbCrop.ImageHeight = 0;
            this.tsbCrop.ImageName = "crop_black";
            this.tsbCrop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbCrop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCrop.ImageWidth = 40;
            this.tsbCrop.MergeIndex = 7;
            this.tsbCrop.Name = "tsbCrop";
            this.tsbCrop.Size = new System.Drawing.Size(72, 59);
            this.tsbCrop.Text = "    Crop    ";
            this.tsbCrop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbCrop.Click += new System.EventHandler(this.tsbCrop_Click);
            this.tsbCrop.LocationChanged += new System.EventHandler(this.tsbCrop_LocationChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 62);
            this.toolStripSeparator4.Visible = false;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 62);
            this.toolStripSeparator6.Visible = false;
            // 
            // tsbZoomIn
            // 
            this.tsbZoomIn.AutoSize = false;
            this.tsbZoomIn.ImageCropSize = BradaVan.Common.Visual.Images.Components.SyTransparentImageSciz.Bitmap;
            this.tsbZoomIn.ImageHeight = 0;
            this.tsbZoomIn.ImageName = "magnify_plus_black";
            this.tsbZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoomIn.ImageWidth = 40;
            this.tsbZoomIn.Name = "tsbZoomIn";
            this.tsbZoomIn.Size = new System.Drawing.Size(72, 59);
            this.tsbZoomIn.Text = "Zoom in";
            this.tsbZoomIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbZoomIn.Click += new System.EventHandler(this.tsbZoomIn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 62);
            this.toolStripSeparator5.Visible = false;
            // 
            // tsbOrigSize
            // 
            this.tsbOrigSize.AutoSize = false;
            this.tsbOrigSize.BackColor = System.Drawing.Color.Transparent;
            this.tsbOrigSize.ImageCropSize = BradaVan.Common.Visual.Images.Components.SyTransparentImageSciz.Bitmap;
            this.tsbOrigSize.ImageHeight = 0;
            this.tsbOrigSize.ImageName = "magnify_black";
            this.tsbOrigSize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbOrigSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOrigSize.ImageWidth = 40;
            this.tsbOrigSize.Name = "tsbOrigSize";
            this.tsbOrigSize.Size = new System.Drawing.Size(72, 59);
            this.tsbOrigSize.Text = "100%";
            this.tsbOrigSize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbOrigSize.Click += new System.EventHandler(this.tsbOrigSize_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 62);
            this.toolStripSeparator8.Visible = false;
            // 
            // tsbResize
            // 
            this.tsbResize.AutoSize = false;
            this.tsbResize.BackColor = System.Drawing.Color.Transparent;
            this.tsbResize.ImageCropSize = BradaVan.Common.Visual.Images.Components.SyTransparentImageSciz.Bitmap;
            this.tsbResize.ImageHeight = 0;
            this.tsbResize.ImageName = "arrows_resize_black";
            this.tsbResize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbResize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbResize.ImageWidth = 40;
            this.tsbResize.Name = "tsbResize";
            this.tsbResize.Size = new System.Drawing.Size(72, 59);
            this.tsbResize.Text = "   Resize   ";
            this.tsbResize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbResize.Click += new System.EventHandler(this.tsbResize_Click);
            // 
            // picBox1
            // 
            this.picBox1.BackColor = System.Drawing.Color.Transparent;
            this.picBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBox1.Location = new System.Drawing.Point(0, 0);
            this.picBox1.Margin = new System.Windows.Forms.Padding(0);
            this.picBox1.Name = "picBox1";
            this.picBox1.PicSize = new System.Drawing.Size(551, 386);
            this.picBox1.Size = new System.Drawing.Size(788, 284);
            this.picBox1.TabIndex = 3;
            // 
            // SyScreenCapture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 600);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "SyScreenCapture";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZALVOTOR Screen Capture Tool";
            this.SizeChanged += new System.EventHandler(this.ScreenCapture_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SyScreenCapture_KeyDown);
            this.cropToolStrip.ResumeLayout(false);
            this.cropToolStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
