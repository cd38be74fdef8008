namespace conditie
{
    partial class inspectie_wijzig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtInspectieEen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkVerwijder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbGebrek;
        private System.Windows.Forms.TextBox txtGebrek;
        private System.Windows.Forms.TextBox txtGrootte;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtInspectieTwee;
        private System.Windows.Forms.TextBox txtInspectieDrie;
        private System.Windows.Forms.PictureBox pbUp;
        private System.Windows.Forms.PictureBox pbDown;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader i1;
        private System.Windows.Forms.ColumnHeader i2;
        private System.Windows.Forms.ColumnHeader i3;
        private System.Windows.Forms.ColumnHeader o;
        private System.Windows.Forms.ColumnHeader bron;
        private System.Windows.Forms.ColumnHeader graad;
        private System.Windows.Forms.ColumnHeader uitval;
        private System.Windows.Forms.ColumnHeader g;
        private System.Windows.Forms.ColumnHeader ins1;
        private System.Windows.Forms.ColumnHeader ins2;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.DomainUpDown dudGraad;
        private System.Windows.Forms.ColumnHeader g_1;
        private System.Windows.Forms.ComboBox cbBron;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DomainUpDown dudBron;
        private System.Windows.Forms.ColumnHeader b1;
        private System.Windows.Forms.DomainUpDown dudOorzaak;
        private System.Windows.Forms.ColumnHeader o1;
        private System.Windows.Forms.Label lblBron;
        private System.Windows.Forms.Label lblOorzaak;
        private System.Windows.Forms.ComboBox cbOorzaak;
        private System.Windows.Forms.ComboBox cbLoop;
        private System.Windows.Forms.Label lblLoop;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColumnHeader lo;
        private System.Windows.Forms.ColumnHeader lk;
        private System.Windows.Forms.Button ProductieFlits;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbInspectie;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbVrijCode;
        private System.Windows.Forms.Label lblVrijCode;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(inspectie_wijzig));
            this.label1 = new System.Windows.Forms.Label();
            this.txtInspectieEen = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkVerwijder = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbGebrek = new System.Windows.Forms.ComboBox();
            this.txtGebrek = new System.Windows.Forms.TextBox();
            this.txtGrootte = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbLoop = new System.Windows.Forms.ComboBox();
            this.lblLoop = new System.Windows.Forms.Label();
            this.cbOorzaak = new System.Windows.Forms.ComboBox();
            this.lblOorzaak = new System.Windows.Forms.Label();
            this.lblBron = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbBron = new System.Windows.Forms.ComboBox();
            this.cbInspectie = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ProductieFlits = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.dudGraad = new System.Windows.Forms.DomainUpDown();
            this.cbVrijCode = new System.Windows.Forms.ComboBox();
            this.lblVrijCode = new System.Windows.Forms.Label();
            this.dudBron = new System.Windows.Forms.DomainUpDown();
            this.dudOorzaak = new System.Windows.Forms.DomainUpDown();
            this.txtInspectieTwee = new System.Windows.Forms.TextBox();
            this.txtInspectieDrie = new System.Windows.Forms.TextBox();
            this.pbUp = new System.Windows.Forms.PictureBox();
            this.pbDown = new System.Windows.Forms.PictureBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.i1 = new System.Windows.Forms.ColumnHeader();
            this.ins1 = new System.Windows.Forms.ColumnHeader();
            this.i2 = new System.Windows.Forms.ColumnHeader();
            this.i3 = new System.Windows.Forms.ColumnHeader();
            this.graad = new System.Windows.Forms.ColumnHeader();
            this.o = new System.Windows.Forms.ColumnHeader();
            this.o1 = new System.Windows.Forms.ColumnHeader();
            this.lo = new System.Windows.Forms.ColumnHeader();
            this.bron = new System.Windows.Forms.ColumnHeader();
            this.b1 = new System.Windows.Forms.ColumnHeader();
            this.uitval = new System.Windows.Forms.ColumnHeader();
            this.lk = new System.Windows.Forms.ColumnHeader();
            this.g = new System.Windows.Forms.ColumnHeader();
            this.ins2 = new System.Windows.Forms.ColumnHeader();
            this.g_1 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(482, 197);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "&Omschr.:";
            this.label1.Visible = false;
            // 
            // txtInspectieEen
            // 
            this.txtInspectieEen.Location = new System.Drawing.Point(83, 87);
            this.txtInspectieEen.MaxLength = 40;
            this.txtInspectieEen.Name = "txtInspectieEen";
            this.txtInspectieEen.Size = new System.Drawing.Size(344, 22);
            this.txtInspectieEen.TabIndex = 6;
            this.txtInspectieEen.TextChanged += new System.EventHandler(this.txtInspectieEen_TextChanged);
            this.txtInspectieEen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 37;
            this.label2.Text = "Inspectie &1:";
            // 
            // chkVerwijder
            // 
            this.chkVerwijder.AutoSize = true;
            this.chkVerwijder.Location = new System.Drawing.Point(273, 58);
            this.chkVerwijder.Name = "chkVerwijder";
            this.chkVerwijder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkVerwijder.Size = new System.Drawing.Size(32, 17);
            this.chkVerwijder.TabIndex = 4;
            this.chkVerwijder.Text = "X";
            this.chkVerwijder.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(143, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Inspectie &grp:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(322, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "&Spoor/s:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 32;
            this.label7.Text = "&Afstand:";
            // 
            // cbGebrek
            // 
            this.cbGebrek.FormattingEnabled = true;
            this.cbGebrek.Items.AddRange(new object[] {
            "OR",
            "RO",
            "FO",
            "FR",
            "LO"});
            this.cbGebrek.Location = new System.Drawing.Point(374, 55);
            this.cbGebrek.Name = "cbGebrek";
            this.cbGebrek.Size = new System.Drawing.Size(53, 21);
            this.cbGebrek.TabIndex = 5;
            // 
            // txtGebrek
            // 
            this.txtGebrek.Location = new System.Drawing.Point(214, 55);
            this.txtGebrek.Name = "txtGebrek";
            this.txtGebrek.Size = new System.Drawing.Size(53, 22);
            this.txtGebrek.TabIndex = 3;
            this.txtGebrek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGebrek.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGebrek_KeyPress);
            // 
            // txtGrootte
            // 
            this.txtGrootte.Location = new System.Drawing.Point(83, 55);
            this.txtGrootte.MaxLength = 4;
            this.txtGrootte.Name = "txtGrootte";
            this.txtGrootte.Size = new System.Drawing.Size(53, 22);
            this.txtGrootte.TabIndex = 2;
            this.txtGrootte.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGrootte_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cbLoop);
            this.groupBox1.Controls.Add(this.cbOorzaak);
            this.groupBox1.Controls.Add(this.lblLoop);
            this.groupBox1.Controls.Add(this.lblOorzaak);
            this.groupBox1.Controls.Add(this.lblBron);
            this.groupBox1.Controls.Add(this.cbInspectie);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbBron);
            this.groupBox1.Controls.Add(this.ProductieFlits);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.dudGraad);
            this.groupBox1.Controls.Add(this.cbVrijCode);
            this.groupBox1.Controls.Add(this.dudBron);
            this.groupBox1.Controls.Add(this.txtInspectieDrie);
            this.groupBox1.Controls.Add(this.dudOorzaak);
            this.groupBox1.Controls.Add(this.txtInspectieTwee);
            this.groupBox1.Controls.Add(this.txtGebrek);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnSet);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.chkVerwijder);
            this.groupBox1.Controls.Add(this.cbGebrek);
            this.groupBox1.Controls.Add(this.txtGrootte);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtInspectieEen);
            this.groupBox1.Controls.Add(this.lblVrijCode);
            this.groupBox1.Location = new System.Drawing.Point(12, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(577, 260);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "&Meetkaart";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(322, 232);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 24);
            this.label9.TabIndex = 56;
            this.label9.Text = "label9";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(322, 210);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 22);
            this.label10.TabIndex = 55;
            this.label10.Text = "label10";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(322, 193);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 23);
            this.label6.TabIndex = 54;
            this.label6.Text = "label6";
            // 
            // cbLoop
            // 
            this.cbLoop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoop.FormattingEnabled = true;
            this.cbLoop.Location = new System.Drawing.Point(83, 229);
            this.cbLoop.Name = "cbLoop";
            this.cbLoop.Size = new System.Drawing.Size(222, 21);
            this.cbLoop.TabIndex = 53;
            // 
            // lblLoop
            // 
            this.lblLoop.Location = new System.Drawing.Point(8, 232);
            this.lblLoop.Name = "lblLoop";
            this.lblLoop.Size = new System.Drawing.Size(69, 24);
            this.lblLoop.TabIndex = 51;
            this.lblLoop.Text = "Loop";
            // 
            // cbOorzaak
            // 
            this.cbOorzaak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOorzaak.FormattingEnabled = true;
            this.cbOorzaak.Location = new System.Drawing.Point(83, 207);
            this.cbOorzaak.Name = "cbOorzaak";
            this.cbOorzaak.Size = new System.Drawing.Size(222, 21);
            this.cbOorzaak.TabIndex = 52;
            // 
            // lblOorzaak
            // 
            this.lblOorzaak.Location = new System.Drawing.Point(8, 210);
            this.lblOorzaak.Name = "lblOorzaak";
            this.lblOorzaak.Size = new System.Drawing.Size(69, 22);
            this.lblOorzaak.TabIndex = 50;
            this.lblOorzaak.Text = "Oorzaak";
            // 
            // lblBron
            // 
            this.lblBron.AutoSize = true;
            this.lblBron.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBron.ForeColor = System.Drawing.Color.Blue;
            this.lblBron.Location = new System.Drawing.Point(472, 16);
            this.lblBron.Name = "lblBron";
            this.lblBron.Size = new System.Drawing.Size(97, 15);
            this.lblBron.TabIndex = 40;
            this.lblBron.Text = "Bron toegevoegd";
            this.lblBron.Visible = false;
            // 
            // cbInspectie
            // 
            this.cbInspectie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInspectie.FormattingEnabled = true;
            this.cbInspectie.Location = new System.Drawing.Point(83, 22);
            this.cbInspectie.Name = "cbInspectie";
            this.cbInspectie.Size = new System.Drawing.Size(139, 21);
            this.cbInspectie.TabIndex = 49;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(228, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 47;
            this.label5.Text = "B&ron/sub:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 46;
            this.label8.Text = "Inspectie 1";
            // 
            // cbBron
            // 
            this.cbBron.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBron.FormattingEnabled = true;
            this.cbBron.Location = new System.Drawing.Point(288, 22);
            this.cbBron.Name = "cbBron";
            this.cbBron.Size = new System.Drawing.Size(139, 21);
            this.cbBron.TabIndex = 48;
            // 
            // ProductieFlits
            // 
            this.ProductieFlits.Image = global::conditie.Properties.Resources.ResourceImage02;
            this.ProductieFlits.Location = new System.Drawing.Point(475, 136);
            this.ProductieFlits.Name = "ProductieFlits";
            this.ProductieFlits.Size = new System.Drawing.Size(26, 23);
            this.ProductieFlits.TabIndex = 40;
            this.ProductieFlits.UseVisualStyleBackColor = true;
            this.ProductieFlits.Click += new System.EventHandler(this.ProductieFlits_Click);
            // 
            // btnSet
            // 
            this.btnSet.Image = global::conditie.Properties.Resources.ResourceImage12;
            this.btnSet.Location = new System.Drawing.Point(443, 136);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(26, 23);
            this.btnSet.TabIndex = 0;
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // dudGraad
            // 
            this.dudGraad.Location = new System.Drawing.Point(432, 113);
            this.dudGraad.Name = "dudGraad";
            this.dudGraad.ReadOnly = true;
            this.dudGraad.Size = new System.Drawing.Size(139, 22);
            this.dudGraad.TabIndex = 1;
            this.dudGraad.Text = "dudGraad";
            this.dudGraad.Visible = false;
            // 
            // cbVrijCode
            // 
            this.cbVrijCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVrijCode.FormattingEnabled = true;
            this.cbVrijCode.Location = new System.Drawing.Point(83, 167);
            this.cbVrijCode.Name = "cbVrijCode";
            this.cbVrijCode.Size = new System.Drawing.Size(223, 21);
            this.cbVrijCode.TabIndex = 9;
            // 
            // lblVrijCode
            // 
            this.lblVrijCode.Location = new System.Drawing.Point(8, 170);
            this.lblVrijCode.Name = "lblVrijCode";
            this.lblVrijCode.Size = new System.Drawing.Size(89, 24);
            this.lblVrijCode.TabIndex = 43;
            this.lblVrijCode.Text = "lblVrijCode";
            // 
            // dudBron
            // 
            this.dudBron.Location = new System.Drawing.Point(6, 139);
            this.dudBron.Name = "dudBron";
            this.dudBron.ReadOnly = true;
            this.dudBron.Size = new System.Drawing.Size(61, 22);
            this.dudBron.TabIndex = 42;
            this.dudBron.Text = "dudBron";
            this.dudBron.Visible = false;
            // 
            // dudOorzaak
            // 
            this.dudOorzaak.Location = new System.Drawing.Point(433, 87);
            this.dudOorzaak.Name = "dudOorzaak";
            this.dudOorzaak.ReadOnly = true;
            this.dudOorzaak.Size = new System.Drawing.Size(139, 22);
            this.dudOorzaak.TabIndex = 0;
            this.dudOorzaak.Text = "dudOorzaak";
            this.dudOorzaak.Visible = false;
            // 
            // txtInspectieTwee
            // 
            this.txtInspectieTwee.Location = new System.Drawing.Point(83, 113);
            this.txtInspectieTwee.MaxLength = 40;
            this.txtInspectieTwee.Name = "txtInspectieTwee";
            this.txtInspectieTwee.Size = new System.Drawing.Size(344, 22);
            this.txtInspectieTwee.TabIndex = 7;
            this.txtInspectieTwee.TextChanged += new System.EventHandler(this.txtInspectieTwee_TextChanged);
            this.txtInspectieTwee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // txtInspectieDrie
            // 
            this.txtInspectieDrie.Location = new System.Drawing.Point(83, 139);
            this.txtInspectieDrie.MaxLength = 40;
            this.txtInspectieDrie.Name = "txtInspectieDrie";
            this.txtInspectieDrie.Size = new System.Drawing.Size(344, 22);
            this.txtInspectieDrie.TabIndex = 8;
            this.txtInspectieDrie.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // pbUp
            // 
            this.pbUp.Image = global::conditie.Properties.Resources.ResourceImage23;
            this.pbUp.Location = new System.Drawing.Point(595, 12);
            this.pbUp.Name = "pbUp";
            this.pbUp.Size = new System.Drawing.Size(16, 16);
            this.pbUp.TabIndex = 38;
            this.pbUp.TabStop = false;
            this.pbUp.Click += new System.EventHandler(this.pbUp_Click);
            // 
            // pbDown
            // 
            this.pbDown.Image = global::conditie.Properties.Resources.ResourceImage24;
            this.pbDown.Location = new System.Drawing.Point(618, 12);
            this.pbDown.Name = "pbDown";
            this.pbDown.Size = new System.Drawing.Size(16, 16);
            this.pbDown.TabIndex = 37;
            this.pbDown.TabStop = false;
            this.pbDown.Click += new System.EventHandler(this.pbDown_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.i1,
            this.ins1,
            this.i2,
            this.i3,
            this.graad,
            this.o,
            this.o1,
            this.lo,
            this.bron,
            this.b1,
            this.uitval,
            this.lk,
            this.g,
            this.ins2,
            this.g_1});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 275);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(622, 334);
            this.listView1.TabIndex = 39;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // i1
            // 
            this.i1.Text = "Inspectie 1";
            // 
            // ins1
            // 
            this.ins1.Text = "Omschrijving";
            this.ins1.Width = 120;
            // 
            // i2
            // 
            this.i2.Text = "Insp2";
            this.i2.Width = 40;
            // 
            // i3
            // 
            this.i3.Text = "Insp3";
            this.i3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // graad
            // 
            this.graad.Text = "Grp";
            this.graad.Width = 40;
            // 
            // o
            // 
            this.o.Text = "Afs.";
            this.o.Width = 31;
            // 
            // o1
            // 
            this.o1.Text = "Ggrond";
            this.o1.Width = 154;
            // 
            // lo
            // 
            this.lo.Text = "Lok";
            // 
            // bron
            // 
            this.bron.Text = "Bron";
            // 
            // b1
            // 
            this.b1.Text = "gebreksoort";
            this.b1.Width = 0;
            // 
            // uitval
            // 
            this.uitval.Text = "Fl.";
            // 
            // lk
            // 
            this.lk.Text = "Fl";
            this.lk.Width = 40;
            // 
            // g
            // 
            this.g.Text = "Matapp";
            this.g.Width = 0;
            // 
            // ins2
            // 
            this.ins2.Tag = "pk_prio";
            this.ins2.Text = "Reparatie";
            this.ins2.Width = 40;
            // 
            // g_1
            // 
            this.g_1.Tag = "pk_lus";
            this.g_1.Text = "Foutsoort";
            this.g_1.Width = 40;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.AliceBlue;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new System.Drawing.Point(-1, 621);
            this.panel1.MinimumSize = new System.Drawing.Size(383, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(652, 55);
            this.panel1.TabIndex = 40;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::conditie.Properties.Resources.ResourceImage16;
            this.btnOK.Location = new System.Drawing.Point(593, 18);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(31, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Image = global::conditie.Properties.Resources.ResourceImage12;
            this.btnCancel.Location = new System.Drawing.Point(556, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(31, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // inspectie_wijzig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(648, 675);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.pbUp);
            this.Controls.Add(this.pbDown);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(543, 342);
            this.Name = "inspectie_wijzig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meetkaart wijzigen/toevoegen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.inspectie_wijzig_FormClosing);
            this.Load += new System.EventHandler(this.inspectie_wijzig_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        #endregion

    }
}
