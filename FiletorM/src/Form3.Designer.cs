namespace FiletorM
{
    partial class Form3
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHome = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLicenzse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonabout = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanelCentrale = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelAlto = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxBA = new System.Windows.Forms.CheckBox();
            this.checkBoxUNC = new System.Windows.Forms.CheckBox();
            this.checkBoxG = new System.Windows.Forms.CheckBox();
            this.checkBoxUNEF = new System.Windows.Forms.CheckBox();
            this.checkBoxPG = new System.Windows.Forms.CheckBox();
            this.checkBoxUNF = new System.Windows.Forms.CheckBox();
            this.checkBoxBSF = new System.Windows.Forms.CheckBox();
            this.checkBoxWW = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelBasso = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxISOMF = new System.Windows.Forms.CheckBox();
            this.checkBoxISOM = new System.Windows.Forms.CheckBox();
            this.pictureBoxSinistra = new System.Windows.Forms.PictureBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanelCentrale.SuspendLayout();
            this.tableLayoutPanelAlto.SuspendLayout();
            this.tableLayoutPanelBasso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSinistra)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonExit,
            this.toolStripButtonHome,
            this.toolStripButtonLicenzse,
            this.toolStripButtonabout});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(630, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonExit
            // 
            this.toolStripButtonExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExit.Image = global::FiletorM.Properties.Resources.glyphicons_389_exit;
            this.toolStripButtonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExit.Name = "toolStripButtonExit";
            this.toolStripButtonExit.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonExit.Text = "toolStripButton2";
            this.toolStripButtonExit.Click += new System.EventHandler(this.toolStripButtonExit_Click);
            // 
            // toolStripButtonHome
            // 
            this.toolStripButtonHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHome.Enabled = false;
            this.toolStripButtonHome.Image = global::FiletorM.Properties.Resources.glyphicons_home;
            this.toolStripButtonHome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHome.Name = "toolStripButtonHome";
            this.toolStripButtonHome.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHome.Text = "toolStripButton2";
            this.toolStripButtonHome.Click += new System.EventHandler(this.toolStripButtonHome_Click);
            // 
            // toolStripButtonLicenzse
            // 
            this.toolStripButtonLicenzse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLicenzse.Image = global::FiletorM.Properties.Resources.glyphicons_45_keys;
            this.toolStripButtonLicenzse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLicenzse.Name = "toolStripButtonLicenzse";
            this.toolStripButtonLicenzse.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLicenzse.Text = "toolStripButton2";
            this.toolStripButtonLicenzse.Click += new System.EventHandler(this.toolStripButtonLicenzse_Click);
            // 
            // toolStripButtonabout
            // 
            this.toolStripButtonabout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonabout.Image = global::FiletorM.Properties.Resources.glyphicons_196_circle_info;
            this.toolStripButtonabout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonabout.Name = "toolStripButtonabout";
            this.toolStripButtonabout.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonabout.Text = "toolStripButton3";
            this.toolStripButtonabout.Click += new System.EventHandler(this.toolStripButtonabout_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // tableLayoutPanelCentrale
            // 
            this.tableLayoutPanelCentrale.ColumnCount = 12;
            this.tableLayoutPanelCentrale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.425277F));
            this.tableLayoutPanelCentrale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.324976F));
            this.tableLayoutPanelCentrale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.324976F));
            this.tableLayoutPanelCentrale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.324976F));
            this.tableLayoutPanelCentrale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.324976F));
            this.tableLayoutPanelCentrale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.324976F));
            this.tableLayoutPanelCentrale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.324976F));
            this.tableLayoutPanelCentrale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.324976F));
            this.tableLayoutPanelCentrale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.324976F));
            this.tableLayoutPanelCentrale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.324976F));
            this.tableLayoutPanelCentrale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.324976F));
            this.tableLayoutPanelCentrale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.324976F));
            this.tableLayoutPanelCentrale.Controls.Add(this.tableLayoutPanelAlto, 0, 0);
            this.tableLayoutPanelCentrale.Controls.Add(this.tableLayoutPanelBasso, 0, 4);
            this.tableLayoutPanelCentrale.Controls.Add(this.pictureBoxSinistra, 0, 2);
            this.tableLayoutPanelCentrale.Controls.Add(this.comboBox1, 1, 1);
            this.tableLayoutPanelCentrale.Controls.Add(this.comboBox2, 1, 3);
            this.tableLayoutPanelCentrale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCentrale.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanelCentrale.Name = "tableLayoutPanelCentrale";
            this.tableLayoutPanelCentrale.RowCount = 5;
            this.tableLayoutPanelCentrale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelCentrale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelCentrale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelCentrale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelCentrale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelCentrale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCentrale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCentrale.Size = new System.Drawing.Size(630, 335);
            this.tableLayoutPanelCentrale.TabIndex = 9;
            // 
            // tableLayoutPanelAlto
            // 
            this.tableLayoutPanelAlto.ColumnCount = 8;
            this.tableLayoutPanelCentrale.SetColumnSpan(this.tableLayoutPanelAlto, 12);
            this.tableLayoutPanelAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAlto.Controls.Add(this.checkBoxBA, 0, 0);
            this.tableLayoutPanelAlto.Controls.Add(this.checkBoxUNC, 7, 0);
            this.tableLayoutPanelAlto.Controls.Add(this.checkBoxG, 2, 0);
            this.tableLayoutPanelAlto.Controls.Add(this.checkBoxUNEF, 6, 0);
            this.tableLayoutPanelAlto.Controls.Add(this.checkBoxPG, 1, 0);
            this.tableLayoutPanelAlto.Controls.Add(this.checkBoxUNF, 5, 0);
            this.tableLayoutPanelAlto.Controls.Add(this.checkBoxBSF, 4, 0);
            this.tableLayoutPanelAlto.Controls.Add(this.checkBoxWW, 3, 0);
            this.tableLayoutPanelAlto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAlto.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelAlto.Name = "tableLayoutPanelAlto";
            this.tableLayoutPanelAlto.RowCount = 1;
            this.tableLayoutPanelAlto.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAlto.Size = new System.Drawing.Size(624, 27);
            this.tableLayoutPanelAlto.TabIndex = 11;
            // 
            // checkBoxBA
            // 
            this.checkBoxBA.AutoSize = true;
            this.checkBoxBA.Checked = true;
            this.checkBoxBA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxBA.Location = new System.Drawing.Point(3, 3);
            this.checkBoxBA.Name = "checkBoxBA";
            this.checkBoxBA.Size = new System.Drawing.Size(72, 21);
            this.checkBoxBA.TabIndex = 2;
            this.checkBoxBA.Text = "BA";
            this.checkBoxBA.UseVisualStyleBackColor = true;
            this.checkBoxBA.CheckedChanged += new System.EventHandler(this.checkBox_ALTO_CheckedChanged);
            // 
            // checkBoxUNC
            // 
            this.checkBoxUNC.AutoSize = true;
            this.checkBoxUNC.Checked = true;
            this.checkBoxUNC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUNC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxUNC.Location = new System.Drawing.Point(549, 3);
            this.checkBoxUNC.Name = "checkBoxUNC";
            this.checkBoxUNC.Size = new System.Drawing.Size(72, 21);
            this.checkBoxUNC.TabIndex = 5;
            this.checkBoxUNC.Text = "UNC";
            this.checkBoxUNC.UseVisualStyleBackColor = true;
            this.checkBoxUNC.CheckedChanged += new System.EventHandler(this.checkBox_ALTO_CheckedChanged);
            // 
            // checkBoxG
            // 
            this.checkBoxG.AutoSize = true;
            this.checkBoxG.Checked = true;
            this.checkBoxG.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxG.Location = new System.Drawing.Point(159, 3);
            this.checkBoxG.Name = "checkBoxG";
            this.checkBoxG.Size = new System.Drawing.Size(72, 21);
            this.checkBoxG.TabIndex = 0;
            this.checkBoxG.Text = "G";
            this.checkBoxG.UseVisualStyleBackColor = true;
            this.checkBoxG.CheckedChanged += new System.EventHandler(this.checkBox_ALTO_CheckedChanged);
            // 
            // checkBoxUNEF
            // 
            this.checkBoxUNEF.AutoSize = true;
            this.checkBoxUNEF.Checked = true;
            this.checkBoxUNEF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUNEF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxUNEF.Location = new System.Drawing.Point(471, 3);
            this.checkBoxUNEF.Name = "checkBoxUNEF";
            this.checkBoxUNEF.Size = new System.Drawing.Size(72, 21);
            this.checkBoxUNEF.TabIndex = 4;
            this.checkBoxUNEF.Text = "UNEF";
            this.checkBoxUNEF.UseVisualStyleBackColor = true;
            this.checkBoxUNEF.CheckedChanged += new System.EventHandler(this.checkBox_ALTO_CheckedChanged);
            // 
            // checkBoxPG
            // 
            this.checkBoxPG.AutoSize = true;
            this.checkBoxPG.Checked = true;
            this.checkBoxPG.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxPG.Location = new System.Drawing.Point(81, 3);
            this.checkBoxPG.Name = "checkBoxPG";
            this.checkBoxPG.Size = new System.Drawing.Size(72, 21);
            this.checkBoxPG.TabIndex = 1;
            this.checkBoxPG.Text = "PG";
            this.checkBoxPG.UseVisualStyleBackColor = true;
            this.checkBoxPG.CheckedChanged += new System.EventHandler(this.checkBox_ALTO_CheckedChanged);
            // 
            // checkBoxUNF
            // 
            this.checkBoxUNF.AutoSize = true;
            this.checkBoxUNF.Checked = true;
            this.checkBoxUNF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUNF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxUNF.Location = new System.Drawing.Point(393, 3);
            this.checkBoxUNF.Name = "checkBoxUNF";
            this.checkBoxUNF.Size = new System.Drawing.Size(72, 21);
            this.checkBoxUNF.TabIndex = 7;
            this.checkBoxUNF.Text = "UNF";
            this.checkBoxUNF.UseVisualStyleBackColor = true;
            this.checkBoxUNF.CheckedChanged += new System.EventHandler(this.checkBox_ALTO_CheckedChanged);
            // 
            // checkBoxBSF
            // 
            this.checkBoxBSF.AutoSize = true;
            this.checkBoxBSF.Checked = true;
            this.checkBoxBSF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBSF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxBSF.Location = new System.Drawing.Point(315, 3);
            this.checkBoxBSF.Name = "checkBoxBSF";
            this.checkBoxBSF.Size = new System.Drawing.Size(72, 21);
            this.checkBoxBSF.TabIndex = 6;
            this.checkBoxBSF.Text = "BSF";
            this.checkBoxBSF.UseVisualStyleBackColor = true;
            this.checkBoxBSF.CheckedChanged += new System.EventHandler(this.checkBox_ALTO_CheckedChanged);
            // 
            // checkBoxWW
            // 
            this.checkBoxWW.AutoSize = true;
            this.checkBoxWW.Checked = true;
            this.checkBoxWW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxWW.Location = new System.Drawing.Point(237, 3);
            this.checkBoxWW.Name = "checkBoxWW";
            this.checkBoxWW.Size = new System.Drawing.Size(72, 21);
            this.checkBoxWW.TabIndex = 3;
            this.checkBoxWW.Text = "Ww";
            this.checkBoxWW.UseVisualStyleBackColor = true;
            this.checkBoxWW.CheckedChanged += new System.EventHandler(this.checkBox_ALTO_CheckedChanged);
            // 
            // tableLayoutPanelBasso
            // 
            this.tableLayoutPanelBasso.ColumnCount = 2;
            this.tableLayoutPanelCentrale.SetColumnSpan(this.tableLayoutPanelBasso, 12);
            this.tableLayoutPanelBasso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBasso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBasso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelBasso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelBasso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelBasso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelBasso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelBasso.Controls.Add(this.checkBoxISOMF, 1, 0);
            this.tableLayoutPanelBasso.Controls.Add(this.checkBoxISOM, 0, 0);
            this.tableLayoutPanelBasso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBasso.Location = new System.Drawing.Point(3, 303);
            this.tableLayoutPanelBasso.Name = "tableLayoutPanelBasso";
            this.tableLayoutPanelBasso.RowCount = 1;
            this.tableLayoutPanelBasso.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBasso.Size = new System.Drawing.Size(624, 29);
            this.tableLayoutPanelBasso.TabIndex = 12;
            // 
            // checkBoxISOMF
            // 
            this.checkBoxISOMF.AutoSize = true;
            this.checkBoxISOMF.Checked = true;
            this.checkBoxISOMF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxISOMF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxISOMF.Enabled = false;
            this.checkBoxISOMF.Location = new System.Drawing.Point(315, 3);
            this.checkBoxISOMF.Name = "checkBoxISOMF";
            this.checkBoxISOMF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxISOMF.Size = new System.Drawing.Size(306, 23);
            this.checkBoxISOMF.TabIndex = 9;
            this.checkBoxISOMF.Text = "ISO MF";
            this.checkBoxISOMF.UseVisualStyleBackColor = true;
            this.checkBoxISOMF.CheckedChanged += new System.EventHandler(this.checkBox_BASSO_CheckedChanged);
            // 
            // checkBoxISOM
            // 
            this.checkBoxISOM.AutoSize = true;
            this.checkBoxISOM.Checked = true;
            this.checkBoxISOM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxISOM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxISOM.Enabled = false;
            this.checkBoxISOM.Location = new System.Drawing.Point(3, 3);
            this.checkBoxISOM.Name = "checkBoxISOM";
            this.checkBoxISOM.Size = new System.Drawing.Size(306, 23);
            this.checkBoxISOM.TabIndex = 8;
            this.checkBoxISOM.Text = "ISO M";
            this.checkBoxISOM.UseVisualStyleBackColor = true;
            this.checkBoxISOM.CheckedChanged += new System.EventHandler(this.checkBox_BASSO_CheckedChanged);
            // 
            // pictureBoxSinistra
            // 
            this.tableLayoutPanelCentrale.SetColumnSpan(this.pictureBoxSinistra, 12);
            this.pictureBoxSinistra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxSinistra.Image = global::FiletorM.Properties.Resources.centro;
            this.pictureBoxSinistra.Location = new System.Drawing.Point(3, 69);
            this.pictureBoxSinistra.Name = "pictureBoxSinistra";
            this.pictureBoxSinistra.Size = new System.Drawing.Size(624, 195);
            this.pictureBoxSinistra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSinistra.TabIndex = 13;
            this.pictureBoxSinistra.TabStop = false;
            // 
            // comboBox1
            // 
            this.tableLayoutPanelCentrale.SetColumnSpan(this.comboBox1, 3);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(56, 36);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 21);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.tableLayoutPanelCentrale.SetColumnSpan(this.comboBox2, 3);
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(56, 270);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(150, 21);
            this.comboBox2.TabIndex = 1;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(630, 360);
            this.Controls.Add(this.tableLayoutPanelCentrale);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form3";
            this.Text = "FiletM";
            this.Load += new System.EventHandler(this.Form3_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanelCentrale.ResumeLayout(false);
            this.tableLayoutPanelAlto.ResumeLayout(false);
            this.tableLayoutPanelAlto.PerformLayout();
            this.tableLayoutPanelBasso.ResumeLayout(false);
            this.tableLayoutPanelBasso.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSinistra)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PanelLIcenza panelLIcenza1;
        private PanelAbout panelAbout;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButtonExit;
        private System.Windows.Forms.ToolStripButton toolStripButtonHome;
        private System.Windows.Forms.ToolStripButton toolStripButtonLicenzse;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCentrale;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAlto;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBasso;
        private System.Windows.Forms.CheckBox checkBoxG;
        private System.Windows.Forms.CheckBox checkBoxBSF;
        private System.Windows.Forms.CheckBox checkBoxUNC;
        private System.Windows.Forms.CheckBox checkBoxUNEF;
        private System.Windows.Forms.CheckBox checkBoxWW;
        private System.Windows.Forms.CheckBox checkBoxBA;
        private System.Windows.Forms.CheckBox checkBoxPG;
        private System.Windows.Forms.CheckBox checkBoxUNF;
        private System.Windows.Forms.CheckBox checkBoxISOMF;
        private System.Windows.Forms.CheckBox checkBoxISOM;
        private System.Windows.Forms.PictureBox pictureBoxSinistra;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButtonabout;
    }
}
