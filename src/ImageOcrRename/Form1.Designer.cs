namespace ImageOcrRename
{
    partial class form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRun = new System.Windows.Forms.Button();
            this.txtOcr = new System.Windows.Forms.TextBox();
            this.txtImgFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtImgFile = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOcr = new System.Windows.Forms.Button();
            this.rdoJpn = new System.Windows.Forms.RadioButton();
            this.rdoEng = new System.Windows.Forms.RadioButton();
            this.grpLang = new System.Windows.Forms.GroupBox();
            this.grpRect = new System.Windows.Forms.GroupBox();
            this.btnDelXml = new System.Windows.Forms.Button();
            this.btnUpdXml = new System.Windows.Forms.Button();
            this.btnAddXml = new System.Windows.Forms.Button();
            this.txtNewPresetName = new System.Windows.Forms.TextBox();
            this.btnRemain = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.btnDownH = new System.Windows.Forms.Button();
            this.btnUpH = new System.Windows.Forms.Button();
            this.btnDownW = new System.Windows.Forms.Button();
            this.btnUpW = new System.Windows.Forms.Button();
            this.cmbPreset = new System.Windows.Forms.ComboBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRecH = new System.Windows.Forms.TextBox();
            this.txtRecW = new System.Windows.Forms.TextBox();
            this.txtRecY = new System.Windows.Forms.TextBox();
            this.txtRecX = new System.Windows.Forms.TextBox();
            this.cmbUnder = new System.Windows.Forms.ComboBox();
            this.btnUnder = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.btnNextImg = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.btnPrevImg = new System.Windows.Forms.Button();
            this.btnReflesh = new System.Windows.Forms.Button();
            this.btnImgFolder = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDicFolder = new System.Windows.Forms.TextBox();
            this.btnDicFolder = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnLogFolder = new System.Windows.Forms.Button();
            this.txtLogFolder = new System.Windows.Forms.TextBox();
            this.lblFileNow = new System.Windows.Forms.Label();
            this.lblFileAll = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.chkBeep = new System.Windows.Forms.CheckBox();
            this.chkDialog = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.grpLang.SuspendLayout();
            this.grpRect.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRun
            // 
            this.btnRun.BackColor = System.Drawing.Color.Red;
            this.btnRun.Location = new System.Drawing.Point(831, 651);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(69, 27);
            this.btnRun.TabIndex = 4;
            this.btnRun.Text = "テスト";
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Visible = false;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // txtOcr
            // 
            this.txtOcr.Location = new System.Drawing.Point(12, 880);
            this.txtOcr.Multiline = true;
            this.txtOcr.Name = "txtOcr";
            this.txtOcr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOcr.Size = new System.Drawing.Size(461, 63);
            this.txtOcr.TabIndex = 14;
            // 
            // txtImgFolder
            // 
            this.txtImgFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtImgFolder.Location = new System.Drawing.Point(176, 567);
            this.txtImgFolder.Name = "txtImgFolder";
            this.txtImgFolder.ReadOnly = true;
            this.txtImgFolder.Size = new System.Drawing.Size(774, 19);
            this.txtImgFolder.TabIndex = 1;
            this.txtImgFolder.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 573);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "画像フォルダ";
            // 
            // txtMsg
            // 
            this.txtMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtMsg.Location = new System.Drawing.Point(490, 880);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ReadOnly = true;
            this.txtMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg.Size = new System.Drawing.Size(460, 63);
            this.txtMsg.TabIndex = 999;
            this.txtMsg.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(490, 865);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "システムメッセージ";
            // 
            // PictureBox1
            // 
            this.PictureBox1.Location = new System.Drawing.Point(15, 12);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(960, 540);
            this.PictureBox1.TabIndex = 4;
            this.PictureBox1.TabStop = false;
            this.PictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox1_MouseDown);
            this.PictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox1_MouseUp);
            // 
            // txtImgFile
            // 
            this.txtImgFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtImgFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtImgFile.Location = new System.Drawing.Point(12, 686);
            this.txtImgFile.Name = "txtImgFile";
            this.txtImgFile.ReadOnly = true;
            this.txtImgFile.Size = new System.Drawing.Size(799, 19);
            this.txtImgFile.TabIndex = 2;
            this.txtImgFile.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 670);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "ファイル名";
            // 
            // btnOcr
            // 
            this.btnOcr.BackColor = System.Drawing.Color.Lime;
            this.btnOcr.Location = new System.Drawing.Point(57, 723);
            this.btnOcr.Name = "btnOcr";
            this.btnOcr.Size = new System.Drawing.Size(73, 27);
            this.btnOcr.TabIndex = 6;
            this.btnOcr.Text = "OCR";
            this.btnOcr.UseVisualStyleBackColor = false;
            this.btnOcr.Click += new System.EventHandler(this.btnOcr_Click);
            // 
            // rdoJpn
            // 
            this.rdoJpn.AutoSize = true;
            this.rdoJpn.Checked = true;
            this.rdoJpn.Location = new System.Drawing.Point(12, 19);
            this.rdoJpn.Name = "rdoJpn";
            this.rdoJpn.Size = new System.Drawing.Size(59, 16);
            this.rdoJpn.TabIndex = 7;
            this.rdoJpn.TabStop = true;
            this.rdoJpn.Text = "日本語";
            this.rdoJpn.UseVisualStyleBackColor = true;
            // 
            // rdoEng
            // 
            this.rdoEng.AutoSize = true;
            this.rdoEng.Location = new System.Drawing.Point(12, 41);
            this.rdoEng.Name = "rdoEng";
            this.rdoEng.Size = new System.Drawing.Size(47, 16);
            this.rdoEng.TabIndex = 8;
            this.rdoEng.Text = "英語";
            this.rdoEng.UseVisualStyleBackColor = true;
            // 
            // grpLang
            // 
            this.grpLang.Controls.Add(this.rdoJpn);
            this.grpLang.Controls.Add(this.rdoEng);
            this.grpLang.Location = new System.Drawing.Point(192, 716);
            this.grpLang.Name = "grpLang";
            this.grpLang.Size = new System.Drawing.Size(79, 73);
            this.grpLang.TabIndex = 8;
            this.grpLang.TabStop = false;
            this.grpLang.Text = "言語";
            // 
            // grpRect
            // 
            this.grpRect.Controls.Add(this.btnDelXml);
            this.grpRect.Controls.Add(this.btnUpdXml);
            this.grpRect.Controls.Add(this.btnAddXml);
            this.grpRect.Controls.Add(this.txtNewPresetName);
            this.grpRect.Controls.Add(this.btnRemain);
            this.grpRect.Controls.Add(this.btnAll);
            this.grpRect.Controls.Add(this.btnDownH);
            this.grpRect.Controls.Add(this.btnUpH);
            this.grpRect.Controls.Add(this.btnDownW);
            this.grpRect.Controls.Add(this.btnUpW);
            this.grpRect.Controls.Add(this.cmbPreset);
            this.grpRect.Controls.Add(this.btnClear);
            this.grpRect.Controls.Add(this.label8);
            this.grpRect.Controls.Add(this.label7);
            this.grpRect.Controls.Add(this.label17);
            this.grpRect.Controls.Add(this.label2);
            this.grpRect.Controls.Add(this.label6);
            this.grpRect.Controls.Add(this.label5);
            this.grpRect.Controls.Add(this.txtRecH);
            this.grpRect.Controls.Add(this.txtRecW);
            this.grpRect.Controls.Add(this.txtRecY);
            this.grpRect.Controls.Add(this.txtRecX);
            this.grpRect.Location = new System.Drawing.Point(292, 716);
            this.grpRect.Name = "grpRect";
            this.grpRect.Size = new System.Drawing.Size(586, 136);
            this.grpRect.TabIndex = 9;
            this.grpRect.TabStop = false;
            this.grpRect.Text = "読取範囲（未入力だと全範囲）";
            // 
            // btnDelXml
            // 
            this.btnDelXml.Location = new System.Drawing.Point(501, 50);
            this.btnDelXml.Name = "btnDelXml";
            this.btnDelXml.Size = new System.Drawing.Size(69, 26);
            this.btnDelXml.TabIndex = 1017;
            this.btnDelXml.Text = "削除";
            this.btnDelXml.UseVisualStyleBackColor = true;
            this.btnDelXml.Click += new System.EventHandler(this.btnDelXml_Click);
            // 
            // btnUpdXml
            // 
            this.btnUpdXml.Location = new System.Drawing.Point(501, 17);
            this.btnUpdXml.Name = "btnUpdXml";
            this.btnUpdXml.Size = new System.Drawing.Size(69, 26);
            this.btnUpdXml.TabIndex = 1017;
            this.btnUpdXml.Text = "変更";
            this.btnUpdXml.UseVisualStyleBackColor = true;
            this.btnUpdXml.Click += new System.EventHandler(this.btnUpdXml_Click);
            // 
            // btnAddXml
            // 
            this.btnAddXml.Location = new System.Drawing.Point(501, 95);
            this.btnAddXml.Name = "btnAddXml";
            this.btnAddXml.Size = new System.Drawing.Size(69, 26);
            this.btnAddXml.TabIndex = 1016;
            this.btnAddXml.Text = "追加";
            this.btnAddXml.UseVisualStyleBackColor = true;
            this.btnAddXml.Click += new System.EventHandler(this.btnAddXml_Click);
            // 
            // txtNewPresetName
            // 
            this.txtNewPresetName.Location = new System.Drawing.Point(274, 102);
            this.txtNewPresetName.Name = "txtNewPresetName";
            this.txtNewPresetName.Size = new System.Drawing.Size(218, 19);
            this.txtNewPresetName.TabIndex = 1015;
            // 
            // btnRemain
            // 
            this.btnRemain.Location = new System.Drawing.Point(170, 23);
            this.btnRemain.Name = "btnRemain";
            this.btnRemain.Size = new System.Drawing.Size(69, 27);
            this.btnRemain.TabIndex = 1014;
            this.btnRemain.Text = "残り範囲";
            this.btnRemain.UseVisualStyleBackColor = true;
            this.btnRemain.Click += new System.EventHandler(this.btnRemain_Click);
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(170, 58);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(69, 27);
            this.btnAll.TabIndex = 1014;
            this.btnAll.Text = "全範囲";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnDownH
            // 
            this.btnDownH.Location = new System.Drawing.Point(118, 104);
            this.btnDownH.Name = "btnDownH";
            this.btnDownH.Size = new System.Drawing.Size(22, 20);
            this.btnDownH.TabIndex = 1011;
            this.btnDownH.Text = "↓";
            this.btnDownH.UseVisualStyleBackColor = true;
            this.btnDownH.Click += new System.EventHandler(this.btnDownH_Click);
            // 
            // btnUpH
            // 
            this.btnUpH.Location = new System.Drawing.Point(90, 104);
            this.btnUpH.Name = "btnUpH";
            this.btnUpH.Size = new System.Drawing.Size(22, 20);
            this.btnUpH.TabIndex = 1011;
            this.btnUpH.Text = "↑";
            this.btnUpH.UseVisualStyleBackColor = true;
            this.btnUpH.Click += new System.EventHandler(this.btnUpH_Click);
            // 
            // btnDownW
            // 
            this.btnDownW.Location = new System.Drawing.Point(50, 104);
            this.btnDownW.Name = "btnDownW";
            this.btnDownW.Size = new System.Drawing.Size(22, 20);
            this.btnDownW.TabIndex = 1011;
            this.btnDownW.Text = "↓";
            this.btnDownW.UseVisualStyleBackColor = true;
            this.btnDownW.Click += new System.EventHandler(this.btnDownW_Click);
            // 
            // btnUpW
            // 
            this.btnUpW.Location = new System.Drawing.Point(22, 104);
            this.btnUpW.Name = "btnUpW";
            this.btnUpW.Size = new System.Drawing.Size(22, 20);
            this.btnUpW.TabIndex = 1011;
            this.btnUpW.Text = "↑";
            this.btnUpW.UseVisualStyleBackColor = true;
            this.btnUpW.Click += new System.EventHandler(this.btnUpW_Click);
            // 
            // cmbPreset
            // 
            this.cmbPreset.FormattingEnabled = true;
            this.cmbPreset.Location = new System.Drawing.Point(274, 35);
            this.cmbPreset.Name = "cmbPreset";
            this.cmbPreset.Size = new System.Drawing.Size(219, 20);
            this.cmbPreset.TabIndex = 1010;
            this.cmbPreset.SelectedValueChanged += new System.EventHandler(this.cmbPreset_SelectedValueChanged);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(170, 96);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(69, 26);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(89, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "高さ(h)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "幅(w)";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(273, 85);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(94, 12);
            this.label17.TabIndex = 10;
            this.label17.Text = "新規プリセット名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(272, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "プリセット選択";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(88, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "開始（ｙ）";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "開始（x）";
            // 
            // txtRecH
            // 
            this.txtRecH.Location = new System.Drawing.Point(90, 75);
            this.txtRecH.Name = "txtRecH";
            this.txtRecH.Size = new System.Drawing.Size(50, 19);
            this.txtRecH.TabIndex = 12;
            this.txtRecH.TextChanged += new System.EventHandler(this.txtRecH_TextChanged);
            // 
            // txtRecW
            // 
            this.txtRecW.Location = new System.Drawing.Point(22, 75);
            this.txtRecW.Name = "txtRecW";
            this.txtRecW.Size = new System.Drawing.Size(50, 19);
            this.txtRecW.TabIndex = 11;
            this.txtRecW.TextChanged += new System.EventHandler(this.txtRecW_TextChanged);
            // 
            // txtRecY
            // 
            this.txtRecY.Location = new System.Drawing.Point(90, 37);
            this.txtRecY.Name = "txtRecY";
            this.txtRecY.Size = new System.Drawing.Size(50, 19);
            this.txtRecY.TabIndex = 10;
            this.txtRecY.TextChanged += new System.EventHandler(this.txtRecY_TextChanged);
            // 
            // txtRecX
            // 
            this.txtRecX.Location = new System.Drawing.Point(22, 37);
            this.txtRecX.Name = "txtRecX";
            this.txtRecX.Size = new System.Drawing.Size(50, 19);
            this.txtRecX.TabIndex = 9;
            this.txtRecX.TextChanged += new System.EventHandler(this.txtRecX_TextChanged);
            // 
            // cmbUnder
            // 
            this.cmbUnder.BackColor = System.Drawing.Color.Red;
            this.cmbUnder.FormattingEnabled = true;
            this.cmbUnder.Location = new System.Drawing.Point(676, 655);
            this.cmbUnder.Name = "cmbUnder";
            this.cmbUnder.Size = new System.Drawing.Size(43, 20);
            this.cmbUnder.TabIndex = 1013;
            this.cmbUnder.Visible = false;
            // 
            // btnUnder
            // 
            this.btnUnder.BackColor = System.Drawing.Color.Red;
            this.btnUnder.Location = new System.Drawing.Point(742, 651);
            this.btnUnder.Name = "btnUnder";
            this.btnUnder.Size = new System.Drawing.Size(69, 26);
            this.btnUnder.TabIndex = 1012;
            this.btnUnder.Text = "より下部";
            this.btnUnder.UseVisualStyleBackColor = false;
            this.btnUnder.Visible = false;
            this.btnUnder.Click += new System.EventHandler(this.btnUnder_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(725, 658);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 10;
            this.label15.Text = "%";
            this.label15.Visible = false;
            // 
            // btnNextImg
            // 
            this.btnNextImg.Location = new System.Drawing.Point(136, 723);
            this.btnNextImg.Name = "btnNextImg";
            this.btnNextImg.Size = new System.Drawing.Size(37, 27);
            this.btnNextImg.TabIndex = 5;
            this.btnNextImg.Text = "→";
            this.btnNextImg.UseVisualStyleBackColor = true;
            this.btnNextImg.Click += new System.EventHandler(this.btnNextImg_Click);
            // 
            // btnRename
            // 
            this.btnRename.BackColor = System.Drawing.Color.Yellow;
            this.btnRename.Location = new System.Drawing.Point(12, 850);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(78, 27);
            this.btnRename.TabIndex = 15;
            this.btnRename.Text = "リネーム";
            this.btnRename.UseVisualStyleBackColor = false;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 834);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(159, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "※下記内容＋元ファイル拡張子";
            // 
            // btnPrevImg
            // 
            this.btnPrevImg.Location = new System.Drawing.Point(14, 723);
            this.btnPrevImg.Name = "btnPrevImg";
            this.btnPrevImg.Size = new System.Drawing.Size(37, 27);
            this.btnPrevImg.TabIndex = 3;
            this.btnPrevImg.Text = "←";
            this.btnPrevImg.UseVisualStyleBackColor = true;
            this.btnPrevImg.Click += new System.EventHandler(this.btnPrevImg_Click);
            // 
            // btnReflesh
            // 
            this.btnReflesh.Location = new System.Drawing.Point(831, 680);
            this.btnReflesh.Name = "btnReflesh";
            this.btnReflesh.Size = new System.Drawing.Size(114, 28);
            this.btnReflesh.TabIndex = 999;
            this.btnReflesh.TabStop = false;
            this.btnReflesh.Text = "ファイル名取得";
            this.btnReflesh.UseVisualStyleBackColor = true;
            this.btnReflesh.Click += new System.EventHandler(this.btnReflesh_Click);
            // 
            // btnImgFolder
            // 
            this.btnImgFolder.Location = new System.Drawing.Point(90, 567);
            this.btnImgFolder.Name = "btnImgFolder";
            this.btnImgFolder.Size = new System.Drawing.Size(80, 22);
            this.btnImgFolder.TabIndex = 999;
            this.btnImgFolder.TabStop = false;
            this.btnImgFolder.Text = "フォルダ選択";
            this.btnImgFolder.UseVisualStyleBackColor = true;
            this.btnImgFolder.Click += new System.EventHandler(this.btnImgFolder_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 600);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "辞書フォルダ";
            // 
            // txtDicFolder
            // 
            this.txtDicFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtDicFolder.Location = new System.Drawing.Point(176, 598);
            this.txtDicFolder.Name = "txtDicFolder";
            this.txtDicFolder.ReadOnly = true;
            this.txtDicFolder.Size = new System.Drawing.Size(774, 19);
            this.txtDicFolder.TabIndex = 1000;
            this.txtDicFolder.TabStop = false;
            // 
            // btnDicFolder
            // 
            this.btnDicFolder.Location = new System.Drawing.Point(90, 595);
            this.btnDicFolder.Name = "btnDicFolder";
            this.btnDicFolder.Size = new System.Drawing.Size(80, 22);
            this.btnDicFolder.TabIndex = 1001;
            this.btnDicFolder.TabStop = false;
            this.btnDicFolder.Text = "フォルダ選択";
            this.btnDicFolder.UseVisualStyleBackColor = true;
            this.btnDicFolder.Click += new System.EventHandler(this.btnDicFolder_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(202, 669);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(116, 12);
            this.label11.TabIndex = 1002;
            this.label11.Text = "（オリジナル画像サイズ：";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(325, 670);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(29, 12);
            this.lblWidth.TabIndex = 1003;
            this.lblWidth.Text = "1920";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(369, 670);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(11, 12);
            this.label12.TabIndex = 1002;
            this.label12.Text = "*";
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(392, 670);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(29, 12);
            this.lblHeight.TabIndex = 1003;
            this.lblHeight.Text = "1920";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(427, 670);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 1002;
            this.label14.Text = "）";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(13, 628);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 12);
            this.label13.TabIndex = 1004;
            this.label13.Text = "ログフォルダ";
            // 
            // btnLogFolder
            // 
            this.btnLogFolder.Location = new System.Drawing.Point(90, 624);
            this.btnLogFolder.Name = "btnLogFolder";
            this.btnLogFolder.Size = new System.Drawing.Size(80, 22);
            this.btnLogFolder.TabIndex = 1005;
            this.btnLogFolder.Text = "フォルダ選択";
            this.btnLogFolder.UseVisualStyleBackColor = true;
            this.btnLogFolder.Click += new System.EventHandler(this.btnLogFolder_Click);
            // 
            // txtLogFolder
            // 
            this.txtLogFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtLogFolder.Location = new System.Drawing.Point(176, 626);
            this.txtLogFolder.Name = "txtLogFolder";
            this.txtLogFolder.ReadOnly = true;
            this.txtLogFolder.Size = new System.Drawing.Size(774, 19);
            this.txtLogFolder.TabIndex = 1006;
            // 
            // lblFileNow
            // 
            this.lblFileNow.Location = new System.Drawing.Point(58, 753);
            this.lblFileNow.Name = "lblFileNow";
            this.lblFileNow.Size = new System.Drawing.Size(29, 12);
            this.lblFileNow.TabIndex = 1003;
            this.lblFileNow.Text = "xxxxx";
            this.lblFileNow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFileAll
            // 
            this.lblFileAll.Location = new System.Drawing.Point(98, 753);
            this.lblFileAll.Name = "lblFileAll";
            this.lblFileAll.Size = new System.Drawing.Size(29, 12);
            this.lblFileAll.TabIndex = 1003;
            this.lblFileAll.Text = "xxxxx";
            this.lblFileAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(87, 754);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(11, 12);
            this.label16.TabIndex = 1002;
            this.label16.Text = "/";
            // 
            // chkBeep
            // 
            this.chkBeep.AutoSize = true;
            this.chkBeep.Checked = true;
            this.chkBeep.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBeep.Location = new System.Drawing.Point(100, 858);
            this.chkBeep.Name = "chkBeep";
            this.chkBeep.Size = new System.Drawing.Size(99, 16);
            this.chkBeep.TabIndex = 1007;
            this.chkBeep.Text = "警告音を鳴らす";
            this.chkBeep.UseVisualStyleBackColor = true;
            // 
            // chkDialog
            // 
            this.chkDialog.AutoSize = true;
            this.chkDialog.Location = new System.Drawing.Point(202, 858);
            this.chkDialog.Name = "chkDialog";
            this.chkDialog.Size = new System.Drawing.Size(93, 16);
            this.chkDialog.TabIndex = 1008;
            this.chkDialog.Text = "確認ダイアログ";
            this.chkDialog.UseVisualStyleBackColor = true;
            // 
            // form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 957);
            this.Controls.Add(this.chkDialog);
            this.Controls.Add(this.chkBeep);
            this.Controls.Add(this.cmbUnder);
            this.Controls.Add(this.txtLogFolder);
            this.Controls.Add(this.btnUnder);
            this.Controls.Add(this.btnLogFolder);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lblFileAll);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.lblFileNow);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnDicFolder);
            this.Controls.Add(this.txtDicFolder);
            this.Controls.Add(this.btnImgFolder);
            this.Controls.Add(this.btnReflesh);
            this.Controls.Add(this.btnPrevImg);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnNextImg);
            this.Controls.Add(this.grpRect);
            this.Controls.Add(this.grpLang);
            this.Controls.Add(this.btnOcr);
            this.Controls.Add(this.txtImgFile);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtImgFolder);
            this.Controls.Add(this.txtOcr);
            this.Controls.Add(this.btnRun);
            this.Name = "form1";
            this.Text = "画像から文字列を取得";
            this.Load += new System.EventHandler(this.form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.grpLang.ResumeLayout(false);
            this.grpLang.PerformLayout();
            this.grpRect.ResumeLayout(false);
            this.grpRect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.TextBox txtOcr;
        private System.Windows.Forms.TextBox txtImgFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMsg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox PictureBox1;
        private System.Windows.Forms.TextBox txtImgFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnOcr;
        private System.Windows.Forms.RadioButton rdoJpn;
        private System.Windows.Forms.RadioButton rdoEng;
        private System.Windows.Forms.GroupBox grpLang;
        private System.Windows.Forms.GroupBox grpRect;
        private System.Windows.Forms.TextBox txtRecX;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtRecH;
        private System.Windows.Forms.TextBox txtRecW;
        private System.Windows.Forms.TextBox txtRecY;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnNextImg;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnPrevImg;
        private System.Windows.Forms.Button btnReflesh;
        private System.Windows.Forms.Button btnImgFolder;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtDicFolder;
        private System.Windows.Forms.Button btnDicFolder;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnLogFolder;
        private System.Windows.Forms.TextBox txtLogFolder;
        private System.Windows.Forms.Label lblFileNow;
        private System.Windows.Forms.Label lblFileAll;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox chkBeep;
        private System.Windows.Forms.CheckBox chkDialog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbPreset;
        private System.Windows.Forms.Button btnDownH;
        private System.Windows.Forms.Button btnUpH;
        private System.Windows.Forms.Button btnDownW;
        private System.Windows.Forms.Button btnUpW;
        private System.Windows.Forms.Button btnUnder;
        private System.Windows.Forms.ComboBox cmbUnder;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Button btnRemain;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtNewPresetName;
        private System.Windows.Forms.Button btnAddXml;
        private System.Windows.Forms.Button btnUpdXml;
        private System.Windows.Forms.Button btnDelXml;
    }
}
