namespace CodePageConverter
{
    partial class MainForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtInFile = new System.Windows.Forms.TextBox();
            this.btnBrowseInput = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lstInCodePage = new System.Windows.Forms.ComboBox();
            this.btnBrowseOutput = new System.Windows.Forms.Button();
            this.txtOutFile = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnConvert = new System.Windows.Forms.Button();
            this.lstOutCodePage = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnShowAll1 = new System.Windows.Forms.Button();
            this.btnShowAll2 = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Input File";
            // 
            // txtInFile
            // 
            this.txtInFile.Location = new System.Drawing.Point(68, 13);
            this.txtInFile.Name = "txtInFile";
            this.txtInFile.Size = new System.Drawing.Size(425, 20);
            this.txtInFile.TabIndex = 1;
            // 
            // btnBrowseInput
            // 
            this.btnBrowseInput.Location = new System.Drawing.Point(499, 10);
            this.btnBrowseInput.Name = "btnBrowseInput";
            this.btnBrowseInput.Size = new System.Drawing.Size(29, 23);
            this.btnBrowseInput.TabIndex = 2;
            this.btnBrowseInput.Text = "...";
            this.btnBrowseInput.UseVisualStyleBackColor = true;
            this.btnBrowseInput.Click += new System.EventHandler(this.btnBrowseInput_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Input Code Page";
            // 
            // lstInCodePage
            // 
            this.lstInCodePage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstInCodePage.FormattingEnabled = true;
            this.lstInCodePage.Location = new System.Drawing.Point(149, 44);
            this.lstInCodePage.Name = "lstInCodePage";
            this.lstInCodePage.Size = new System.Drawing.Size(258, 21);
            this.lstInCodePage.TabIndex = 4;
            // 
            // btnBrowseOutput
            // 
            this.btnBrowseOutput.Location = new System.Drawing.Point(499, 92);
            this.btnBrowseOutput.Name = "btnBrowseOutput";
            this.btnBrowseOutput.Size = new System.Drawing.Size(29, 23);
            this.btnBrowseOutput.TabIndex = 7;
            this.btnBrowseOutput.Text = "...";
            this.btnBrowseOutput.UseVisualStyleBackColor = true;
            this.btnBrowseOutput.Click += new System.EventHandler(this.btnBrowseOutput_Click);
            // 
            // txtOutFile
            // 
            this.txtOutFile.Location = new System.Drawing.Point(68, 95);
            this.txtOutFile.Name = "txtOutFile";
            this.txtOutFile.Size = new System.Drawing.Size(425, 20);
            this.txtOutFile.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Output File";
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(453, 166);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(75, 23);
            this.btnConvert.TabIndex = 8;
            this.btnConvert.Text = "&Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // lstOutCodePage
            // 
            this.lstOutCodePage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstOutCodePage.FormattingEnabled = true;
            this.lstOutCodePage.Location = new System.Drawing.Point(149, 127);
            this.lstOutCodePage.Name = "lstOutCodePage";
            this.lstOutCodePage.Size = new System.Drawing.Size(258, 21);
            this.lstOutCodePage.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Output Code Page";
            // 
            // btnShowAll1
            // 
            this.btnShowAll1.Location = new System.Drawing.Point(413, 44);
            this.btnShowAll1.Name = "btnShowAll1";
            this.btnShowAll1.Size = new System.Drawing.Size(115, 23);
            this.btnShowAll1.TabIndex = 11;
            this.btnShowAll1.Text = "Show All Encodings";
            this.btnShowAll1.UseVisualStyleBackColor = true;
            this.btnShowAll1.Click += new System.EventHandler(this.btnShowAll1_Click);
            // 
            // btnShowAll2
            // 
            this.btnShowAll2.Location = new System.Drawing.Point(413, 127);
            this.btnShowAll2.Name = "btnShowAll2";
            this.btnShowAll2.Size = new System.Drawing.Size(115, 23);
            this.btnShowAll2.TabIndex = 12;
            this.btnShowAll2.Text = "Show All Encodings";
            this.btnShowAll2.UseVisualStyleBackColor = true;
            this.btnShowAll2.Click += new System.EventHandler(this.btnShowAll2_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(15, 163);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(75, 23);
            this.btnAbout.TabIndex = 13;
            this.btnAbout.Text = "&About";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 198);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnShowAll2);
            this.Controls.Add(this.btnShowAll1);
            this.Controls.Add(this.lstOutCodePage);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.btnBrowseOutput);
            this.Controls.Add(this.txtOutFile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lstInCodePage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnBrowseInput);
            this.Controls.Add(this.txtInFile);
            this.Controls.Add(this.label1);
            this.Name = "MainForm";
            this.Text = "Code Page File Converter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtInFile;
        private System.Windows.Forms.Button btnBrowseInput;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox lstInCodePage;
        private System.Windows.Forms.Button btnBrowseOutput;
        private System.Windows.Forms.TextBox txtOutFile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.ComboBox lstOutCodePage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnShowAll1;
        private System.Windows.Forms.Button btnShowAll2;
        private System.Windows.Forms.Button btnAbout;
    }
}
