using System.ComponentModel;
using System.Windows.Forms;

namespace QmvViewer
{
    public partial class frmMain
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.TextBox txtInputFile1;
        private System.Windows.Forms.Button btnFile1;
        private System.Windows.Forms.Panel panelMap;
        private System.Windows.Forms.TextBox txtInputFile2;
        private System.Windows.Forms.Button btnFile2;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.CheckBox chkDontLoadfromDb;
        private System.Windows.Forms.NumericUpDown nudZoomOffsetLine;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnStyle;
        private System.Windows.Forms.CheckBox chkDontRender;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudLinewitdhFactor;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.ComboBox cmbThemes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.ComboBox cmbFind;
        private System.Windows.Forms.Button btnCounts;
        private System.Windows.Forms.GroupBox groupBoxTest;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudMaxElementsStyle;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbPois;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkRoute;
        private System.Windows.Forms.CheckBox chkRenderUnknown;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ComboBox cmbRoutingProfile;
        private System.Windows.Forms.Button btnEditXml;
        private System.Windows.Forms.Label lblCenter;
        private System.Windows.Forms.Button btnRecalcRoute;


        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnFind = new System.Windows.Forms.Button();
            this.txtInputFile1 = new System.Windows.Forms.TextBox();
            this.btnFile1 = new System.Windows.Forms.Button();
            this.panelMap = new System.Windows.Forms.Panel();
            this.lblCenter = new System.Windows.Forms.Label();
            this.lblZoom = new System.Windows.Forms.Label();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.txtInputFile2 = new System.Windows.Forms.TextBox();
            this.btnFile2 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.chkDontLoadfromDb = new System.Windows.Forms.CheckBox();
            this.nudZoomOffsetLine = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnStyle = new System.Windows.Forms.Button();
            this.chkDontRender = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nudLinewitdhFactor = new System.Windows.Forms.NumericUpDown();
            this.cmbThemes = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.cmbFind = new System.Windows.Forms.ComboBox();
            this.btnCounts = new System.Windows.Forms.Button();
            this.groupBoxTest = new System.Windows.Forms.GroupBox();
            this.chkRenderUnknown = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbPois = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.nudMaxElementsStyle = new System.Windows.Forms.NumericUpDown();
            this.chkRoute = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.cmbRoutingProfile = new System.Windows.Forms.ComboBox();
            this.btnEditXml = new System.Windows.Forms.Button();
            this.btnRecalcRoute = new System.Windows.Forms.Button();
            this.panelMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomOffsetLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLinewitdhFactor)).BeginInit();
            this.groupBoxTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxElementsStyle)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(349, 64);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(61, 24);
            this.btnFind.TabIndex = 0;
            this.btnFind.Text = "Find";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // txtInputFile1
            // 
            this.txtInputFile1.Location = new System.Drawing.Point(59, 92);
            this.txtInputFile1.Name = "txtInputFile1";
            this.txtInputFile1.Size = new System.Drawing.Size(284, 20);
            this.txtInputFile1.TabIndex = 1;
            // 
            // btnFile1
            // 
            this.btnFile1.Location = new System.Drawing.Point(349, 90);
            this.btnFile1.Name = "btnFile1";
            this.btnFile1.Size = new System.Drawing.Size(39, 24);
            this.btnFile1.TabIndex = 3;
            this.btnFile1.Text = "...";
            this.btnFile1.UseVisualStyleBackColor = true;
            this.btnFile1.Click += new System.EventHandler(this.btnFile1_Click);
            // 
            // panelMap
            // 
            this.panelMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMap.Controls.Add(this.lblCenter);
            this.panelMap.Controls.Add(this.lblZoom);
            this.panelMap.Controls.Add(this.btnZoomOut);
            this.panelMap.Controls.Add(this.btnZoomIn);
            this.panelMap.Location = new System.Drawing.Point(12, 311);
            this.panelMap.Name = "panelMap";
            this.panelMap.Size = new System.Drawing.Size(874, 406);
            this.panelMap.TabIndex = 6;
            // 
            // lblCenter
            // 
            this.lblCenter.BackColor = System.Drawing.Color.Red;
            this.lblCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCenter.Location = new System.Drawing.Point(321, 188);
            this.lblCenter.Name = "lblCenter";
            this.lblCenter.Size = new System.Drawing.Size(7, 7);
            this.lblCenter.TabIndex = 23;
            this.lblCenter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblZoom
            // 
            this.lblZoom.AutoSize = true;
            this.lblZoom.BackColor = System.Drawing.Color.Transparent;
            this.lblZoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoom.Location = new System.Drawing.Point(91, 9);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(10, 13);
            this.lblZoom.TabIndex = 21;
            this.lblZoom.Text = "-";
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Location = new System.Drawing.Point(47, 3);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(38, 24);
            this.btnZoomOut.TabIndex = 20;
            this.btnZoomOut.Text = "Z -";
            this.btnZoomOut.UseVisualStyleBackColor = true;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Location = new System.Drawing.Point(3, 3);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(38, 24);
            this.btnZoomIn.TabIndex = 19;
            this.btnZoomIn.Text = "Z +";
            this.btnZoomIn.UseVisualStyleBackColor = true;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // txtInputFile2
            // 
            this.txtInputFile2.Location = new System.Drawing.Point(59, 14);
            this.txtInputFile2.Name = "txtInputFile2";
            this.txtInputFile2.Size = new System.Drawing.Size(351, 20);
            this.txtInputFile2.TabIndex = 7;
            // 
            // btnFile2
            // 
            this.btnFile2.Location = new System.Drawing.Point(416, 11);
            this.btnFile2.Name = "btnFile2";
            this.btnFile2.Size = new System.Drawing.Size(38, 24);
            this.btnFile2.TabIndex = 8;
            this.btnFile2.Text = "...";
            this.btnFile2.UseVisualStyleBackColor = true;
            this.btnFile2.Click += new System.EventHandler(this.btnFile2_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.Location = new System.Drawing.Point(12, 134);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(556, 162);
            this.richTextBox1.TabIndex = 9;
            this.richTextBox1.Text = "status";
            // 
            // chkDontLoadfromDb
            // 
            this.chkDontLoadfromDb.AutoSize = true;
            this.chkDontLoadfromDb.Location = new System.Drawing.Point(11, 115);
            this.chkDontLoadfromDb.Name = "chkDontLoadfromDb";
            this.chkDontLoadfromDb.Size = new System.Drawing.Size(107, 17);
            this.chkDontLoadfromDb.TabIndex = 10;
            this.chkDontLoadfromDb.Text = "DontLoadfromDb";
            this.chkDontLoadfromDb.UseVisualStyleBackColor = true;
            this.chkDontLoadfromDb.CheckedChanged += new System.EventHandler(this.chkDontLoadfromDb_CheckedChanged);
            // 
            // nudZoomOffsetLine
            // 
            this.nudZoomOffsetLine.Location = new System.Drawing.Point(109, 21);
            this.nudZoomOffsetLine.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudZoomOffsetLine.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.nudZoomOffsetLine.Name = "nudZoomOffsetLine";
            this.nudZoomOffsetLine.Size = new System.Drawing.Size(58, 20);
            this.nudZoomOffsetLine.TabIndex = 11;
            this.nudZoomOffsetLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudZoomOffsetLine.ValueChanged += new System.EventHandler(this.nudZoomOffset_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Zoom offset line/poi";
            // 
            // btnStyle
            // 
            this.btnStyle.Enabled = false;
            this.btnStyle.Location = new System.Drawing.Point(331, 37);
            this.btnStyle.Name = "btnStyle";
            this.btnStyle.Size = new System.Drawing.Size(61, 24);
            this.btnStyle.TabIndex = 13;
            this.btnStyle.Text = "Reload";
            this.btnStyle.UseVisualStyleBackColor = true;
            this.btnStyle.Click += new System.EventHandler(this.btnStyle_Click);
            // 
            // chkDontRender
            // 
            this.chkDontRender.AutoSize = true;
            this.chkDontRender.Location = new System.Drawing.Point(11, 132);
            this.chkDontRender.Name = "chkDontRender";
            this.chkDontRender.Size = new System.Drawing.Size(84, 17);
            this.chkDontRender.TabIndex = 14;
            this.chkDontRender.Text = "DontRender";
            this.chkDontRender.UseVisualStyleBackColor = true;
            this.chkDontRender.CheckedChanged += new System.EventHandler(this.chkDontRender_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Theme";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Linewidth factor";
            // 
            // nudLinewitdhFactor
            // 
            this.nudLinewitdhFactor.DecimalPlaces = 1;
            this.nudLinewitdhFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudLinewitdhFactor.Location = new System.Drawing.Point(109, 44);
            this.nudLinewitdhFactor.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudLinewitdhFactor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudLinewitdhFactor.Name = "nudLinewitdhFactor";
            this.nudLinewitdhFactor.Size = new System.Drawing.Size(58, 20);
            this.nudLinewitdhFactor.TabIndex = 17;
            this.nudLinewitdhFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLinewitdhFactor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLinewitdhFactor.ValueChanged += new System.EventHandler(this.nudLinewitdhFactor_ValueChanged);
            // 
            // cmbThemes
            // 
            this.cmbThemes.FormattingEnabled = true;
            this.cmbThemes.Location = new System.Drawing.Point(59, 40);
            this.cmbThemes.Name = "cmbThemes";
            this.cmbThemes.Size = new System.Drawing.Size(181, 21);
            this.cmbThemes.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Map";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Find";
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(59, 66);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(181, 20);
            this.txtFind.TabIndex = 22;
            // 
            // cmbFind
            // 
            this.cmbFind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFind.FormattingEnabled = true;
            this.cmbFind.Items.AddRange(new object[] {
            "Line Label",
            "Poi Label",
            "Poi Info"});
            this.cmbFind.Location = new System.Drawing.Point(246, 66);
            this.cmbFind.Name = "cmbFind";
            this.cmbFind.Size = new System.Drawing.Size(97, 21);
            this.cmbFind.TabIndex = 23;
            // 
            // btnCounts
            // 
            this.btnCounts.Location = new System.Drawing.Point(254, 17);
            this.btnCounts.Name = "btnCounts";
            this.btnCounts.Size = new System.Drawing.Size(52, 24);
            this.btnCounts.TabIndex = 24;
            this.btnCounts.Text = "Counts";
            this.btnCounts.UseVisualStyleBackColor = true;
            this.btnCounts.Click += new System.EventHandler(this.btnCounts_Click);
            // 
            // groupBoxTest
            // 
            this.groupBoxTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTest.Controls.Add(this.chkRenderUnknown);
            this.groupBoxTest.Controls.Add(this.label7);
            this.groupBoxTest.Controls.Add(this.cmbPois);
            this.groupBoxTest.Controls.Add(this.label6);
            this.groupBoxTest.Controls.Add(this.nudMaxElementsStyle);
            this.groupBoxTest.Controls.Add(this.chkDontLoadfromDb);
            this.groupBoxTest.Controls.Add(this.btnCounts);
            this.groupBoxTest.Controls.Add(this.nudZoomOffsetLine);
            this.groupBoxTest.Controls.Add(this.label1);
            this.groupBoxTest.Controls.Add(this.chkDontRender);
            this.groupBoxTest.Controls.Add(this.nudLinewitdhFactor);
            this.groupBoxTest.Controls.Add(this.label3);
            this.groupBoxTest.Enabled = false;
            this.groupBoxTest.Location = new System.Drawing.Point(574, 134);
            this.groupBoxTest.Name = "groupBoxTest";
            this.groupBoxTest.Size = new System.Drawing.Size(312, 162);
            this.groupBoxTest.TabIndex = 25;
            this.groupBoxTest.TabStop = false;
            this.groupBoxTest.Text = "Test";
            // 
            // chkRenderUnknown
            // 
            this.chkRenderUnknown.AutoSize = true;
            this.chkRenderUnknown.Location = new System.Drawing.Point(135, 115);
            this.chkRenderUnknown.Name = "chkRenderUnknown";
            this.chkRenderUnknown.Size = new System.Drawing.Size(150, 17);
            this.chkRenderUnknown.TabIndex = 29;
            this.chkRenderUnknown.Text = "RenderUnknownElements";
            this.chkRenderUnknown.UseVisualStyleBackColor = true;
            this.chkRenderUnknown.CheckedChanged += new System.EventHandler(this.chkRenderUnknown_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "Pois";
            // 
            // cmbPois
            // 
            this.cmbPois.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPois.FormattingEnabled = true;
            this.cmbPois.Location = new System.Drawing.Point(109, 88);
            this.cmbPois.Name = "cmbPois";
            this.cmbPois.Size = new System.Drawing.Size(97, 21);
            this.cmbPois.TabIndex = 27;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "Max elements/style";
            // 
            // nudMaxElementsStyle
            // 
            this.nudMaxElementsStyle.Increment = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudMaxElementsStyle.Location = new System.Drawing.Point(109, 66);
            this.nudMaxElementsStyle.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudMaxElementsStyle.Name = "nudMaxElementsStyle";
            this.nudMaxElementsStyle.Size = new System.Drawing.Size(58, 20);
            this.nudMaxElementsStyle.TabIndex = 25;
            this.nudMaxElementsStyle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMaxElementsStyle.ThousandsSeparator = true;
            this.nudMaxElementsStyle.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudMaxElementsStyle.ValueChanged += new System.EventHandler(this.nudMaxElementsStyle_ValueChanged);
            // 
            // chkRoute
            // 
            this.chkRoute.AutoSize = true;
            this.chkRoute.Location = new System.Drawing.Point(611, 94);
            this.chkRoute.Name = "chkRoute";
            this.chkRoute.Size = new System.Drawing.Size(84, 17);
            this.chkRoute.TabIndex = 29;
            this.chkRoute.Text = "Route mode";
            this.chkRoute.UseVisualStyleBackColor = true;
            this.chkRoute.CheckedChanged += new System.EventHandler(this.chkRoute_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 95);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 26;
            this.label8.Text = "Routing";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(848, 12);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(38, 24);
            this.btnHelp.TabIndex = 31;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // cmbRoutingProfile
            // 
            this.cmbRoutingProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoutingProfile.FormattingEnabled = true;
            this.cmbRoutingProfile.Location = new System.Drawing.Point(394, 92);
            this.cmbRoutingProfile.Name = "cmbRoutingProfile";
            this.cmbRoutingProfile.Size = new System.Drawing.Size(211, 21);
            this.cmbRoutingProfile.TabIndex = 32;
            // 
            // btnEditXml
            // 
            this.btnEditXml.Enabled = false;
            this.btnEditXml.Location = new System.Drawing.Point(246, 37);
            this.btnEditXml.Name = "btnEditXml";
            this.btnEditXml.Size = new System.Drawing.Size(79, 24);
            this.btnEditXml.TabIndex = 33;
            this.btnEditXml.Text = "Edit Xml";
            this.btnEditXml.UseVisualStyleBackColor = true;
            this.btnEditXml.Click += new System.EventHandler(this.btnEditXml_Click);
            // 
            // btnRecalcRoute
            // 
            this.btnRecalcRoute.Location = new System.Drawing.Point(709, 90);
            this.btnRecalcRoute.Name = "btnRecalcRoute";
            this.btnRecalcRoute.Size = new System.Drawing.Size(32, 24);
            this.btnRecalcRoute.TabIndex = 34;
            this.btnRecalcRoute.Text = "R";
            this.btnRecalcRoute.UseVisualStyleBackColor = true;
            this.btnRecalcRoute.Click += new System.EventHandler(this.btnRecalcRoute_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 729);
            this.Controls.Add(this.btnRecalcRoute);
            this.Controls.Add(this.btnEditXml);
            this.Controls.Add(this.cmbRoutingProfile);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.chkRoute);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBoxTest);
            this.Controls.Add(this.cmbFind);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnStyle);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.btnFile2);
            this.Controls.Add(this.cmbThemes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtInputFile2);
            this.Controls.Add(this.panelMap);
            this.Controls.Add(this.btnFile1);
            this.Controls.Add(this.txtInputFile1);
            this.Controls.Add(this.btnFind);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "QmvVierer";
            this.panelMap.ResumeLayout(false);
            this.panelMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomOffsetLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLinewitdhFactor)).EndInit();
            this.groupBoxTest.ResumeLayout(false);
            this.groupBoxTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxElementsStyle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
