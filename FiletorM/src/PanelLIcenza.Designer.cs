namespace FiletorM
{
    partial class PanelLIcenza
    {

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSosftware = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVersione = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLicenza = new System.Windows.Forms.RichTextBox();
            this.labelRiepilogo = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(661, 317);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelRiepilogo);
            this.tabPage1.Controls.Add(this.txtLicenza);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtVersione);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtSosftware);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(653, 291);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(192, 74);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Software";
            // 
            // txtSosftware
            // 
            this.txtSosftware.Enabled = false;
            this.txtSosftware.Location = new System.Drawing.Point(80, 15);
            this.txtSosftware.Name = "txtSosftware";
            this.txtSosftware.Size = new System.Drawing.Size(175, 20);
            this.txtSosftware.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Version";
            // 
            // txtVersione
            // 
            this.txtVersione.Enabled = false;
            this.txtVersione.Location = new System.Drawing.Point(80, 44);
            this.txtVersione.Name = "txtVersione";
            this.txtVersione.Size = new System.Drawing.Size(92, 20);
            this.txtVersione.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "License Key";
            // 
            // txtLicenza
            // 
            this.txtLicenza.Location = new System.Drawing.Point(80, 84);
            this.txtLicenza.Name = "txtLicenza";
            this.txtLicenza.Size = new System.Drawing.Size(498, 183);
            this.txtLicenza.TabIndex = 5;
            this.txtLicenza.Text = "";
            this.txtLicenza.TextChanged += new System.EventHandler(this.txtLicenza_TextChanged);
            // 
            // labelRiepilogo
            // 
            this.labelRiepilogo.BackColor = System.Drawing.Color.Bisque;
            this.labelRiepilogo.Location = new System.Drawing.Point(286, 15);
            this.labelRiepilogo.Name = "labelRiepilogo";
            this.labelRiepilogo.Size = new System.Drawing.Size(292, 49);
            this.labelRiepilogo.TabIndex = 6;
            // 
            // PanelLIcenza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "PanelLIcenza";
            this.Size = new System.Drawing.Size(661, 317);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// tabs
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;

        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// testo
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// nome del software
        /// </summary>
        private System.Windows.Forms.TextBox txtSosftware;
        /// <summary>
        /// versione software
        /// </summary>
        private System.Windows.Forms.TextBox txtVersione;
        /// <summary>
        /// etichetta versione
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// codice di licenza
        /// </summary>
        private System.Windows.Forms.RichTextBox txtLicenza;
        /// <summary>
        /// licenza
        /// </summary>
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// riepilogo
        /// </summary>
        private System.Windows.Forms.Label labelRiepilogo;


    }
}
