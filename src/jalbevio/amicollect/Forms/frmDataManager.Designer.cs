namespace jalbevio {
    partial class frmDataManager {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataManager));
            this.pnlOption = new System.Windows.Forms.Panel();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.btnModify = new System.Windows.Forms.Button();
            this.cboEditKey11 = new System.Windows.Forms.ComboBox();
            this.txtEditText11 = new System.Windows.Forms.TextBox();
            this.cboEditKey10 = new System.Windows.Forms.ComboBox();
            this.txtEditText10 = new System.Windows.Forms.TextBox();
            this.cboEditKey9 = new System.Windows.Forms.ComboBox();
            this.txtEditText9 = new System.Windows.Forms.TextBox();
            this.cboEditKey8 = new System.Windows.Forms.ComboBox();
            this.txtEditText8 = new System.Windows.Forms.TextBox();
            this.cboEditKey7 = new System.Windows.Forms.ComboBox();
            this.txtEditText7 = new System.Windows.Forms.TextBox();
            this.cboEditKey6 = new System.Windows.Forms.ComboBox();
            this.txtEditText6 = new System.Windows.Forms.TextBox();
            this.cboEditKey5 = new System.Windows.Forms.ComboBox();
            this.txtEditText5 = new System.Windows.Forms.TextBox();
            this.cboEditKey4 = new System.Windows.Forms.ComboBox();
            this.txtEditText4 = new System.Windows.Forms.TextBox();
            this.cboEditKey3 = new System.Windows.Forms.ComboBox();
            this.txtEditText3 = new System.Windows.Forms.TextBox();
            this.cboEditKey2 = new System.Windows.Forms.ComboBox();
            this.txtEditText2 = new System.Windows.Forms.TextBox();
            this.cboEditKey1 = new System.Windows.Forms.ComboBox();
            this.txtEditText1 = new System.Windows.Forms.TextBox();
            this.cboSearchKey3 = new System.Windows.Forms.ComboBox();
            this.txtSearchText3 = new System.Windows.Forms.TextBox();
            this.cboSearchKey2 = new System.Windows.Forms.ComboBox();
            this.txtSearchText2 = new System.Windows.Forms.TextBox();
            this.cboKind = new System.Windows.Forms.ComboBox();
            this.lblKind = new System.Windows.Forms.Label();
            this.lblDepart = new System.Windows.Forms.Label();
            this.cboSearchKey1 = new System.Windows.Forms.ComboBox();
            this.txtSearchText1 = new System.Windows.Forms.TextBox();
            this.cboModemType = new System.Windows.Forms.ComboBox();
            this.lblModType = new System.Windows.Forms.Label();
            this.cboTechType = new System.Windows.Forms.ComboBox();
            this.lblTechType = new System.Windows.Forms.Label();
            this.cboMeterType = new System.Windows.Forms.ComboBox();
            this.lblMtrType = new System.Windows.Forms.Label();
            this.cboDepart = new System.Windows.Forms.ComboBox();
            this.txtSdate = new System.Windows.Forms.DateTimePicker();
            this.txtEdate = new System.Windows.Forms.DateTimePicker();
            this.chkSearchTerm = new System.Windows.Forms.CheckBox();
            this.cboArea = new System.Windows.Forms.ComboBox();
            this.lblArea = new System.Windows.Forms.Label();
            this.cboHouse = new System.Windows.Forms.ComboBox();
            this.lblHouse = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.pnlProcess = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlOption.SuspendLayout();
            this.pnlEdit.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlProcess.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOption
            // 
            this.pnlOption.BackColor = System.Drawing.Color.FromArgb(188, 199, 216);
            this.pnlOption.Controls.Add(this.pnlEdit);
            this.pnlOption.Controls.Add(this.cboSearchKey3);
            this.pnlOption.Controls.Add(this.txtSearchText3);
            this.pnlOption.Controls.Add(this.cboSearchKey2);
            this.pnlOption.Controls.Add(this.txtSearchText2);
            this.pnlOption.Controls.Add(this.cboKind);
            this.pnlOption.Controls.Add(this.lblKind);
            this.pnlOption.Controls.Add(this.lblDepart);
            this.pnlOption.Controls.Add(this.cboSearchKey1);
            this.pnlOption.Controls.Add(this.txtSearchText1);
            this.pnlOption.Controls.Add(this.cboModemType);
            this.pnlOption.Controls.Add(this.lblModType);
            this.pnlOption.Controls.Add(this.cboTechType);
            this.pnlOption.Controls.Add(this.lblTechType);
            this.pnlOption.Controls.Add(this.cboMeterType);
            this.pnlOption.Controls.Add(this.lblMtrType);
            this.pnlOption.Controls.Add(this.cboDepart);
            this.pnlOption.Controls.Add(this.txtSdate);
            this.pnlOption.Controls.Add(this.txtEdate);
            this.pnlOption.Controls.Add(this.chkSearchTerm);
            this.pnlOption.Controls.Add(this.cboArea);
            this.pnlOption.Controls.Add(this.lblArea);
            this.pnlOption.Controls.Add(this.cboHouse);
            this.pnlOption.Controls.Add(this.lblHouse);
            this.pnlOption.Controls.Add(this.btnSearch);
            this.pnlOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOption.Location = new System.Drawing.Point(0, 0);
            this.pnlOption.Name = "pnlOption";
            this.pnlOption.Size = new System.Drawing.Size(1213, 114);
            this.pnlOption.TabIndex = 50;
            // 
            // pnlEdit
            // 
            this.pnlEdit.BackColor = System.Drawing.Color.FromArgb(73, 97, 132);
            this.pnlEdit.Controls.Add(this.btnModify);
            this.pnlEdit.Controls.Add(this.cboEditKey11);
            this.pnlEdit.Controls.Add(this.txtEditText11);
            this.pnlEdit.Controls.Add(this.cboEditKey10);
            this.pnlEdit.Controls.Add(this.txtEditText10);
            this.pnlEdit.Controls.Add(this.cboEditKey9);
            this.pnlEdit.Controls.Add(this.txtEditText9);
            this.pnlEdit.Controls.Add(this.cboEditKey8);
            this.pnlEdit.Controls.Add(this.txtEditText8);
            this.pnlEdit.Controls.Add(this.cboEditKey7);
            this.pnlEdit.Controls.Add(this.txtEditText7);
            this.pnlEdit.Controls.Add(this.cboEditKey6);
            this.pnlEdit.Controls.Add(this.txtEditText6);
            this.pnlEdit.Controls.Add(this.cboEditKey5);
            this.pnlEdit.Controls.Add(this.txtEditText5);
            this.pnlEdit.Controls.Add(this.cboEditKey4);
            this.pnlEdit.Controls.Add(this.txtEditText4);
            this.pnlEdit.Controls.Add(this.cboEditKey3);
            this.pnlEdit.Controls.Add(this.txtEditText3);
            this.pnlEdit.Controls.Add(this.cboEditKey2);
            this.pnlEdit.Controls.Add(this.txtEditText2);
            this.pnlEdit.Controls.Add(this.cboEditKey1);
            this.pnlEdit.Controls.Add(this.txtEditText1);
            this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEdit.Location = new System.Drawing.Point(0, 57);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(1213, 57);
            this.pnlEdit.TabIndex = 81;
            // 
            // btnModify
            // 
            this.btnModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModify.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnModify.Image = global::jalbevio.Properties.Resources.Save2;
            this.btnModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnModify.Location = new System.Drawing.Point(1104, 2);
            this.btnModify.Name = "btnModify";
            this.btnModify.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnModify.Size = new System.Drawing.Size(105, 53);
            this.btnModify.TabIndex = 103;
            this.btnModify.Text = "변 경";
            this.btnModify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // cboEditKey11
            // 
            this.cboEditKey11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEditKey11.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEditKey11.FormattingEnabled = true;
            this.cboEditKey11.Location = new System.Drawing.Point(1003, 3);
            this.cboEditKey11.Name = "cboEditKey11";
            this.cboEditKey11.Size = new System.Drawing.Size(99, 25);
            this.cboEditKey11.TabIndex = 102;
            // 
            // txtEditText11
            // 
            this.txtEditText11.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtEditText11.Location = new System.Drawing.Point(1003, 29);
            this.txtEditText11.Name = "txtEditText11";
            this.txtEditText11.Size = new System.Drawing.Size(99, 25);
            this.txtEditText11.TabIndex = 101;
            // 
            // cboEditKey10
            // 
            this.cboEditKey10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEditKey10.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEditKey10.FormattingEnabled = true;
            this.cboEditKey10.Location = new System.Drawing.Point(903, 3);
            this.cboEditKey10.Name = "cboEditKey10";
            this.cboEditKey10.Size = new System.Drawing.Size(99, 25);
            this.cboEditKey10.TabIndex = 100;
            // 
            // txtEditText10
            // 
            this.txtEditText10.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtEditText10.Location = new System.Drawing.Point(903, 29);
            this.txtEditText10.Name = "txtEditText10";
            this.txtEditText10.Size = new System.Drawing.Size(99, 25);
            this.txtEditText10.TabIndex = 99;
            // 
            // cboEditKey9
            // 
            this.cboEditKey9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEditKey9.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEditKey9.FormattingEnabled = true;
            this.cboEditKey9.Location = new System.Drawing.Point(803, 3);
            this.cboEditKey9.Name = "cboEditKey9";
            this.cboEditKey9.Size = new System.Drawing.Size(99, 25);
            this.cboEditKey9.TabIndex = 98;
            // 
            // txtEditText9
            // 
            this.txtEditText9.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtEditText9.Location = new System.Drawing.Point(803, 29);
            this.txtEditText9.Name = "txtEditText9";
            this.txtEditText9.Size = new System.Drawing.Size(99, 25);
            this.txtEditText9.TabIndex = 97;
            // 
            // cboEditKey8
            // 
            this.cboEditKey8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEditKey8.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEditKey8.FormattingEnabled = true;
            this.cboEditKey8.Location = new System.Drawing.Point(703, 3);
            this.cboEditKey8.Name = "cboEditKey8";
            this.cboEditKey8.Size = new System.Drawing.Size(99, 25);
            this.cboEditKey8.TabIndex = 96;
            // 
            // txtEditText8
            // 
            this.txtEditText8.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtEditText8.Location = new System.Drawing.Point(703, 29);
            this.txtEditText8.Name = "txtEditText8";
            this.txtEditText8.Size = new System.Drawing.Size(99, 25);
            this.txtEditText8.TabIndex = 95;
            // 
            // cboEditKey7
            // 
            this.cboEditKey7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEditKey7.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEditKey7.FormattingEnabled = true;
            this.cboEditKey7.Location = new System.Drawing.Point(603, 3);
            this.cboEditKey7.Name = "cboEditKey7";
            this.cboEditKey7.Size = new System.Drawing.Size(99, 25);
            this.cboEditKey7.TabIndex = 94;
            // 
            // txtEditText7
            // 
            this.txtEditText7.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtEditText7.Location = new System.Drawing.Point(603, 29);
            this.txtEditText7.Name = "txtEditText7";
            this.txtEditText7.Size = new System.Drawing.Size(99, 25);
            this.txtEditText7.TabIndex = 93;
            // 
            // cboEditKey6
            // 
            this.cboEditKey6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEditKey6.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEditKey6.FormattingEnabled = true;
            this.cboEditKey6.Location = new System.Drawing.Point(503, 3);
            this.cboEditKey6.Name = "cboEditKey6";
            this.cboEditKey6.Size = new System.Drawing.Size(99, 25);
            this.cboEditKey6.TabIndex = 92;
            // 
            // txtEditText6
            // 
            this.txtEditText6.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtEditText6.Location = new System.Drawing.Point(503, 29);
            this.txtEditText6.Name = "txtEditText6";
            this.txtEditText6.Size = new System.Drawing.Size(99, 25);
            this.txtEditText6.TabIndex = 91;
            // 
            // cboEditKey5
            // 
            this.cboEditKey5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEditKey5.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEditKey5.FormattingEnabled = true;
            this.cboEditKey5.Location = new System.Drawing.Point(403, 3);
            this.cboEditKey5.Name = "cboEditKey5";
            this.cboEditKey5.Size = new System.Drawing.Size(99, 25);
            this.cboEditKey5.TabIndex = 90;
            // 
            // txtEditText5
            // 
            this.txtEditText5.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtEditText5.Location = new System.Drawing.Point(403, 29);
            this.txtEditText5.Name = "txtEditText5";
            this.txtEditText5.Size = new System.Drawing.Size(99, 25);
            this.txtEditText5.TabIndex = 89;
            // 
            // cboEditKey4
            // 
            this.cboEditKey4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEditKey4.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEditKey4.FormattingEnabled = true;
            this.cboEditKey4.Location = new System.Drawing.Point(303, 3);
            this.cboEditKey4.Name = "cboEditKey4";
            this.cboEditKey4.Size = new System.Drawing.Size(99, 25);
            this.cboEditKey4.TabIndex = 88;
            // 
            // txtEditText4
            // 
            this.txtEditText4.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtEditText4.Location = new System.Drawing.Point(303, 29);
            this.txtEditText4.Name = "txtEditText4";
            this.txtEditText4.Size = new System.Drawing.Size(99, 25);
            this.txtEditText4.TabIndex = 87;
            // 
            // cboEditKey3
            // 
            this.cboEditKey3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEditKey3.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEditKey3.FormattingEnabled = true;
            this.cboEditKey3.Location = new System.Drawing.Point(203, 3);
            this.cboEditKey3.Name = "cboEditKey3";
            this.cboEditKey3.Size = new System.Drawing.Size(99, 25);
            this.cboEditKey3.TabIndex = 86;
            // 
            // txtEditText3
            // 
            this.txtEditText3.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtEditText3.Location = new System.Drawing.Point(203, 29);
            this.txtEditText3.Name = "txtEditText3";
            this.txtEditText3.Size = new System.Drawing.Size(99, 25);
            this.txtEditText3.TabIndex = 85;
            // 
            // cboEditKey2
            // 
            this.cboEditKey2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEditKey2.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEditKey2.FormattingEnabled = true;
            this.cboEditKey2.Location = new System.Drawing.Point(103, 3);
            this.cboEditKey2.Name = "cboEditKey2";
            this.cboEditKey2.Size = new System.Drawing.Size(99, 25);
            this.cboEditKey2.TabIndex = 84;
            // 
            // txtEditText2
            // 
            this.txtEditText2.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtEditText2.Location = new System.Drawing.Point(103, 29);
            this.txtEditText2.Name = "txtEditText2";
            this.txtEditText2.Size = new System.Drawing.Size(99, 25);
            this.txtEditText2.TabIndex = 83;
            // 
            // cboEditKey1
            // 
            this.cboEditKey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEditKey1.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEditKey1.FormattingEnabled = true;
            this.cboEditKey1.Location = new System.Drawing.Point(3, 3);
            this.cboEditKey1.Name = "cboEditKey1";
            this.cboEditKey1.Size = new System.Drawing.Size(99, 25);
            this.cboEditKey1.TabIndex = 82;
            // 
            // txtEditText1
            // 
            this.txtEditText1.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtEditText1.Location = new System.Drawing.Point(3, 29);
            this.txtEditText1.Name = "txtEditText1";
            this.txtEditText1.Size = new System.Drawing.Size(99, 25);
            this.txtEditText1.TabIndex = 81;
            // 
            // cboSearchKey3
            // 
            this.cboSearchKey3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearchKey3.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboSearchKey3.FormattingEnabled = true;
            this.cboSearchKey3.Location = new System.Drawing.Point(1004, 3);
            this.cboSearchKey3.Name = "cboSearchKey3";
            this.cboSearchKey3.Size = new System.Drawing.Size(98, 25);
            this.cboSearchKey3.TabIndex = 80;
            // 
            // txtSearchText3
            // 
            this.txtSearchText3.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtSearchText3.Location = new System.Drawing.Point(1004, 29);
            this.txtSearchText3.Name = "txtSearchText3";
            this.txtSearchText3.Size = new System.Drawing.Size(98, 25);
            this.txtSearchText3.TabIndex = 79;
            // 
            // cboSearchKey2
            // 
            this.cboSearchKey2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearchKey2.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboSearchKey2.FormattingEnabled = true;
            this.cboSearchKey2.Location = new System.Drawing.Point(905, 3);
            this.cboSearchKey2.Name = "cboSearchKey2";
            this.cboSearchKey2.Size = new System.Drawing.Size(98, 25);
            this.cboSearchKey2.TabIndex = 78;
            // 
            // txtSearchText2
            // 
            this.txtSearchText2.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtSearchText2.Location = new System.Drawing.Point(905, 29);
            this.txtSearchText2.Name = "txtSearchText2";
            this.txtSearchText2.Size = new System.Drawing.Size(98, 25);
            this.txtSearchText2.TabIndex = 77;
            // 
            // cboKind
            // 
            this.cboKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKind.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboKind.FormattingEnabled = true;
            this.cboKind.Location = new System.Drawing.Point(417, 29);
            this.cboKind.Name = "cboKind";
            this.cboKind.Size = new System.Drawing.Size(79, 25);
            this.cboKind.TabIndex = 76;
            // 
            // lblKind
            // 
            this.lblKind.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.lblKind.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblKind.ForeColor = System.Drawing.Color.White;
            this.lblKind.Location = new System.Drawing.Point(417, 3);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(79, 25);
            this.lblKind.TabIndex = 75;
            this.lblKind.Text = "수집구분";
            this.lblKind.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDepart
            // 
            this.lblDepart.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.lblDepart.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblDepart.ForeColor = System.Drawing.Color.White;
            this.lblDepart.Location = new System.Drawing.Point(301, 3);
            this.lblDepart.Name = "lblDepart";
            this.lblDepart.Size = new System.Drawing.Size(115, 25);
            this.lblDepart.TabIndex = 74;
            this.lblDepart.Text = "지사";
            this.lblDepart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboSearchKey1
            // 
            this.cboSearchKey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearchKey1.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboSearchKey1.FormattingEnabled = true;
            this.cboSearchKey1.Location = new System.Drawing.Point(806, 3);
            this.cboSearchKey1.Name = "cboSearchKey1";
            this.cboSearchKey1.Size = new System.Drawing.Size(98, 25);
            this.cboSearchKey1.TabIndex = 73;
            // 
            // txtSearchText1
            // 
            this.txtSearchText1.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtSearchText1.Location = new System.Drawing.Point(806, 29);
            this.txtSearchText1.Name = "txtSearchText1";
            this.txtSearchText1.Size = new System.Drawing.Size(98, 25);
            this.txtSearchText1.TabIndex = 71;
            // 
            // cboModemType
            // 
            this.cboModemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModemType.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboModemType.FormattingEnabled = true;
            this.cboModemType.Location = new System.Drawing.Point(728, 29);
            this.cboModemType.Name = "cboModemType";
            this.cboModemType.Size = new System.Drawing.Size(76, 25);
            this.cboModemType.TabIndex = 68;
            // 
            // lblModType
            // 
            this.lblModType.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.lblModType.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblModType.ForeColor = System.Drawing.Color.White;
            this.lblModType.Location = new System.Drawing.Point(728, 3);
            this.lblModType.Name = "lblModType";
            this.lblModType.Size = new System.Drawing.Size(76, 25);
            this.lblModType.TabIndex = 67;
            this.lblModType.Text = "모뎀Type";
            this.lblModType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboTechType
            // 
            this.cboTechType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTechType.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboTechType.FormattingEnabled = true;
            this.cboTechType.Location = new System.Drawing.Point(497, 29);
            this.cboTechType.Name = "cboTechType";
            this.cboTechType.Size = new System.Drawing.Size(76, 25);
            this.cboTechType.TabIndex = 62;
            // 
            // lblTechType
            // 
            this.lblTechType.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.lblTechType.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTechType.ForeColor = System.Drawing.Color.White;
            this.lblTechType.Location = new System.Drawing.Point(497, 3);
            this.lblTechType.Name = "lblTechType";
            this.lblTechType.Size = new System.Drawing.Size(76, 25);
            this.lblTechType.TabIndex = 61;
            this.lblTechType.Text = "기술Type";
            this.lblTechType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboMeterType
            // 
            this.cboMeterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMeterType.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboMeterType.FormattingEnabled = true;
            this.cboMeterType.Location = new System.Drawing.Point(574, 29);
            this.cboMeterType.Name = "cboMeterType";
            this.cboMeterType.Size = new System.Drawing.Size(76, 25);
            this.cboMeterType.TabIndex = 66;
            // 
            // lblMtrType
            // 
            this.lblMtrType.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.lblMtrType.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMtrType.ForeColor = System.Drawing.Color.White;
            this.lblMtrType.Location = new System.Drawing.Point(574, 3);
            this.lblMtrType.Name = "lblMtrType";
            this.lblMtrType.Size = new System.Drawing.Size(76, 25);
            this.lblMtrType.TabIndex = 64;
            this.lblMtrType.Text = "계기Type";
            this.lblMtrType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboDepart
            // 
            this.cboDepart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDepart.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboDepart.FormattingEnabled = true;
            this.cboDepart.Location = new System.Drawing.Point(301, 29);
            this.cboDepart.Name = "cboDepart";
            this.cboDepart.Size = new System.Drawing.Size(115, 25);
            this.cboDepart.TabIndex = 55;
            // 
            // txtSdate
            // 
            this.txtSdate.CalendarFont = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtSdate.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtSdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtSdate.Location = new System.Drawing.Point(3, 30);
            this.txtSdate.Name = "txtSdate";
            this.txtSdate.Size = new System.Drawing.Size(87, 25);
            this.txtSdate.TabIndex = 50;
            // 
            // txtEdate
            // 
            this.txtEdate.CalendarFont = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtEdate.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtEdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtEdate.Location = new System.Drawing.Point(94, 30);
            this.txtEdate.Name = "txtEdate";
            this.txtEdate.Size = new System.Drawing.Size(87, 25);
            this.txtEdate.TabIndex = 52;
            // 
            // chkSearchTerm
            // 
            this.chkSearchTerm.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.chkSearchTerm.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkSearchTerm.ForeColor = System.Drawing.Color.White;
            this.chkSearchTerm.Location = new System.Drawing.Point(4, 3);
            this.chkSearchTerm.Name = "chkSearchTerm";
            this.chkSearchTerm.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.chkSearchTerm.Size = new System.Drawing.Size(177, 25);
            this.chkSearchTerm.TabIndex = 54;
            this.chkSearchTerm.Text = "수집일자 지정";
            this.chkSearchTerm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSearchTerm.UseVisualStyleBackColor = false;
            // 
            // cboArea
            // 
            this.cboArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboArea.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboArea.FormattingEnabled = true;
            this.cboArea.Location = new System.Drawing.Point(182, 29);
            this.cboArea.Name = "cboArea";
            this.cboArea.Size = new System.Drawing.Size(118, 25);
            this.cboArea.TabIndex = 53;
            this.cboArea.SelectedIndexChanged += new System.EventHandler(this.cboArea_SelectedIndexChanged);
            // 
            // lblArea
            // 
            this.lblArea.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.lblArea.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblArea.ForeColor = System.Drawing.Color.White;
            this.lblArea.Location = new System.Drawing.Point(182, 3);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(118, 25);
            this.lblArea.TabIndex = 51;
            this.lblArea.Text = "사업소(본부)";
            this.lblArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboHouse
            // 
            this.cboHouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHouse.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboHouse.FormattingEnabled = true;
            this.cboHouse.Location = new System.Drawing.Point(651, 29);
            this.cboHouse.Name = "cboHouse";
            this.cboHouse.Size = new System.Drawing.Size(76, 25);
            this.cboHouse.TabIndex = 58;
            // 
            // lblHouse
            // 
            this.lblHouse.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.lblHouse.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblHouse.ForeColor = System.Drawing.Color.White;
            this.lblHouse.Location = new System.Drawing.Point(651, 3);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(76, 25);
            this.lblHouse.TabIndex = 57;
            this.lblHouse.Text = "시설유형";
            this.lblHouse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSearch.Image = global::jalbevio.Properties.Resources.Zoom;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(1104, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnSearch.Size = new System.Drawing.Size(105, 53);
            this.btnSearch.TabIndex = 56;
            this.btnSearch.Text = "검 색";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.dgv);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 114);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(1213, 479);
            this.pnlGrid.TabIndex = 0;
            // 
            // dgv
            // 
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Location = new System.Drawing.Point(12, 6);
            this.dgv.Name = "dgv";
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(400, 257);
            this.dgv.TabIndex = 51;
            // 
            // pnlProcess
            // 
            this.pnlProcess.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnlProcess.Controls.Add(this.lblMessage);
            this.pnlProcess.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProcess.Location = new System.Drawing.Point(0, 593);
            this.pnlProcess.Name = "pnlProcess";
            this.pnlProcess.Size = new System.Drawing.Size(1213, 32);
            this.pnlProcess.TabIndex = 51;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMessage.Location = new System.Drawing.Point(10, 8);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(43, 17);
            this.lblMessage.TabIndex = 53;
            this.lblMessage.Text = "label1";
            // 
            // frmDataManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1213, 625);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlProcess);
            this.Controls.Add(this.pnlOption);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDataManager";
            this.Text = "JALBEVIO 자료관리";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDataManager_FormClosing);
            this.Load += new System.EventHandler(this.frmDataManager_Load);
            this.ResizeEnd += new System.EventHandler(this.frmDataManager_ResizeEnd);
            this.pnlOption.ResumeLayout(false);
            this.pnlOption.PerformLayout();
            this.pnlEdit.ResumeLayout(false);
            this.pnlEdit.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pnlProcess.ResumeLayout(false);
            this.pnlProcess.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlOption;
        private System.Windows.Forms.ComboBox cboSearchKey1;
        private System.Windows.Forms.TextBox txtSearchText1;
        private System.Windows.Forms.ComboBox cboModemType;
        private System.Windows.Forms.Label lblModType;
        private System.Windows.Forms.ComboBox cboTechType;
        private System.Windows.Forms.Label lblTechType;
        private System.Windows.Forms.ComboBox cboMeterType;
        private System.Windows.Forms.Label lblMtrType;
        private System.Windows.Forms.ComboBox cboDepart;
        private System.Windows.Forms.DateTimePicker txtSdate;
        private System.Windows.Forms.DateTimePicker txtEdate;
        private System.Windows.Forms.CheckBox chkSearchTerm;
        private System.Windows.Forms.ComboBox cboArea;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.ComboBox cboHouse;
        private System.Windows.Forms.Label lblHouse;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Panel pnlProcess;
        private System.Windows.Forms.ComboBox cboKind;
        private System.Windows.Forms.Label lblKind;
        private System.Windows.Forms.Label lblDepart;
        private System.Windows.Forms.Panel pnlEdit;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.ComboBox cboEditKey11;
        private System.Windows.Forms.TextBox txtEditText11;
        private System.Windows.Forms.ComboBox cboEditKey10;
        private System.Windows.Forms.TextBox txtEditText10;
        private System.Windows.Forms.ComboBox cboEditKey9;
        private System.Windows.Forms.TextBox txtEditText9;
        private System.Windows.Forms.ComboBox cboEditKey8;
        private System.Windows.Forms.TextBox txtEditText8;
        private System.Windows.Forms.ComboBox cboEditKey7;
        private System.Windows.Forms.TextBox txtEditText7;
        private System.Windows.Forms.ComboBox cboEditKey6;
        private System.Windows.Forms.TextBox txtEditText6;
        private System.Windows.Forms.ComboBox cboEditKey5;
        private System.Windows.Forms.TextBox txtEditText5;
        private System.Windows.Forms.ComboBox cboEditKey4;
        private System.Windows.Forms.TextBox txtEditText4;
        private System.Windows.Forms.ComboBox cboEditKey3;
        private System.Windows.Forms.TextBox txtEditText3;
        private System.Windows.Forms.ComboBox cboEditKey2;
        private System.Windows.Forms.TextBox txtEditText2;
        private System.Windows.Forms.ComboBox cboEditKey1;
        private System.Windows.Forms.TextBox txtEditText1;
        private System.Windows.Forms.ComboBox cboSearchKey3;
        private System.Windows.Forms.TextBox txtSearchText3;
        private System.Windows.Forms.ComboBox cboSearchKey2;
        private System.Windows.Forms.TextBox txtSearchText2;
        private System.Windows.Forms.Label lblMessage;
    }
}
