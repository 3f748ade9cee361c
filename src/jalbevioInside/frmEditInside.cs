/*
 * Lets the user edit one stored collection record, or fill in a new one, and pushes the result
 * back into the owner form's grid. Before the form loads, the caller sets seq, tab, rowIdx and
 * jalbevioForm. Load takes db and com from the owner, fills the combo boxes, then reads the record
 * by seq into the controls and loads up to four photos. Save reloads the same record, or creates
 * one when seq is "0", and overwrites only the fields the form edits. After a successful write it
 * removes or refreshes the grid row named by tab and rowIdx, then closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalbevio {
    public class frmEditInside : Form {
        dbCommon db;
        common com;
        commonUtil cu = new commonUtil();
        /// <summary>
        /// Key of the record to edit. "" or "0" skips loading in Load, and "0" makes Save build a
        /// new record instead of rereading one.
        /// </summary>
        public string seq = "";
        /// <summary>
        /// Picks which owner grid Save updates: 1 to 4 map to dgvTab1 to dgvTab4, and any other
        /// value leaves every grid untouched on removal.
        /// </summary>
        public int tab;
        /// <summary>
        /// Row of that grid to update. A value of -1 or less skips row removal and goes straight to
        /// refreshDgvRow.
        /// </summary>
        public int rowIdx;
        /// <summary>
        /// Owning form. It must be set before Load, which takes db and com from it and dereferences
        /// it without a null check.
        /// </summary>
        public frmJalbevio jalbevioForm;

        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txtModemNo;
        private Label label9;
        private TextBox txtMeterNo;
        private Label label10;
        private Label label17;
        private Label label18;
        private TextBox txtModdate;
        private Label label19;
        private TextBox txtRegdate;
        private Label label21;
        private TextBox txtCollector;
        private Label label26;
        private ComboBox cboDepart;
        private ComboBox cboArea;
        private Button btnSave;
        private Button btnClose;
        private ComboBox cboWorkKind;
        private ComboBox cboKind;
        private ComboBox cboCapa;
        private ComboBox cboMeterKind;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label36;
        private Label label37;
        private Label label38;
        private CheckBox chkDup;
        private CheckBox chkUse;
        private Label lblDup;
        private Label lblDispose;
        private Label lblUse;
        private TextBox txtGeodata;
        private Button btnGeo;
        public TextBox txtSeq;
        private Label label15;
        private ComboBox cboAppr;
        private PictureBox pic4;
        private Label label24;
        private PictureBox pic3;
        private Label label5;
        private PictureBox pic2;
        private PictureBox pic1;
        private Label label28;
        private Label label27;
        private TextBox txtMemo2;
        private TextBox txtWorker;
        private Label label11;
        private TextBox txtMemo1;
        private Label label22;
        private TextBox txtJobId;
        private TextBox txtWorkFlow;
        private Label label25;

        public frmEditInside() {
            InitializeComponent();
        }

        /// <summary>
        /// Controls are filled in dependency order: bindCombo first so the lists exist, then kind
        /// before work type and area before depart, because each parent change rebuilds its child's
        /// list.
        /// </summary>
        private void frmEditInside_Load(object sender, EventArgs e) {
            this.Text = "창고수집 자료 수정 :: " + Program.Database;

            db = jalbevioForm.db;
            com = jalbevioForm.com;

            bindCombo();

            if(!seq.Equals("") && !seq.Equals("0")) {
                plc_collist cl = com.selectZenvitecColList("SEQ", seq);

                txtSeq.Text = cl.seq;
                // Setting the kind raises cboKind_SelectedIndexChanged, which rebuilds
                // cboWorkKind. Only after that can the stored work type be selected.
                cboKind.SelectedValue = cl.kind;
                cboWorkKind.SelectedValue = cl.workType;
                cboArea.Text = cl.area;
                // Called directly so cboDepart holds this area's departs before its Text is set on
                // the next line. Otherwise the stored depart name would not match any item.
                cboArea_SelectedIndexChanged(cboArea, null);
                cboDepart.Text = cl.depart;
                txtMeterNo.Text = cl.oMeterNo;
                txtModemNo.Text = cl.oModemNo;
                cboAppr.SelectedValue = cl.appr;
                // The checkbox handlers already keep the labels in step. Setting visibility here
                // as well keeps the labels right even when Checked does not change and no event
                // fires.
                if(cu.cmp(cl.dup, "Y")) {
                    chkDup.Checked = true;
                    lblDup.Visible = true;
                } else {
                    chkDup.Checked = false;
                    lblDup.Visible = false;
                }
                if(cu.cmp(cl.useYN, "Y")) {
                    chkUse.Checked = true;
                    lblUse.Visible = false;
                } else {
                    chkUse.Checked = false;
                    lblUse.Visible = true;
                }
                txtCollector.Text = cl.phoneNo;
                txtRegdate.Text = cu.setDateFormat(cl.regDate, "-", ":");
                txtModdate.Text = cu.setDateFormat(cl.modDate, "-", ":");
                txtGeodata.Text = cl.geoData;
                txtWorkFlow.Text = cl.workFlow;
                txtJobId.Text = cl.jobId;
                txtWorker.Text = cl.worker;
                txtMemo1.Text = cl.memo1;
                txtMemo2.Text = cl.memo2;

                // Each photo is Program.dataPath\img\<name>.jpg and is loaded only when the name
                // is non-empty and the file exists. An empty name or a missing file leaves that
                // box blank. The bytes are read into a MemoryStream, so the image is decoded from
                // memory, not from the path.
                if(!cl.meterImg.Equals("") && System.IO.File.Exists(Program.dataPath + "\\img\\" + cl.meterImg + ".jpg"))
                    pic1.Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Program.dataPath + "\\img\\" + cl.meterImg + ".jpg")));
                if(!cl.modemImg.Equals("") && System.IO.File.Exists(Program.dataPath + "\\img\\" + cl.modemImg + ".jpg"))
                    pic2.Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Program.dataPath + "\\img\\" + cl.modemImg + ".jpg")));
                if(!cl.powerimg.Equals("") && System.IO.File.Exists(Program.dataPath + "\\img\\" + cl.powerimg + ".jpg"))
                    pic3.Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Program.dataPath + "\\img\\" + cl.powerimg + ".jpg")));
                else if(!cl.cModemNo.Equals("") && System.IO.File.Exists(Program.dataPath + "\\img\\" + cl.cModemNo + ".jpg"))
                    pic3.Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Program.dataPath + "\\img\\" + cl.cModemNo + ".jpg")));
                if(!cl.etcimg.Equals("") && System.IO.File.Exists(Program.dataPath + "\\img\\" + cl.etcimg + ".jpg"))
                    pic4.Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Program.dataPath + "\\img\\" + cl.etcimg + ".jpg")));
            }
        }

        /// <summary>
        /// Toggles the photo between full-form size and its thumbnail slot, using its width as the
        /// state flag. At 217 wide it maximizes the form and covers it; any other width restores
        /// the form and puts it back at (609,73), 217x122. Resizing the box to exactly 217 by other
        /// means would confuse the toggle.
        /// </summary>
        private void pic1_DoubleClick(object sender, EventArgs e) {
            if(pic1.Width == 217) {
                WindowState = FormWindowState.Maximized;
                pic1.Left = 0;
                pic1.Top = 0;
                pic1.Width = this.Width;
                pic1.Height = this.Height;
                pic1.BringToFront();
            } else {
                WindowState = FormWindowState.Normal;
                pic1.Left = 609;
                pic1.Top = 73;
                pic1.Width = 217;
                pic1.Height = 122;
                pic1.BringToFront();
            }
        }

        /// <summary>
        /// Same toggle as pic1, with the thumbnail slot at (609,223).
        /// </summary>
        private void pic2_DoubleClick(object sender, EventArgs e) {
            if(pic2.Width == 217) {
                WindowState = FormWindowState.Maximized;
                pic2.Left = 0;
                pic2.Top = 0;
                pic2.Width = this.Width;
                pic2.Height = this.Height;
                pic2.BringToFront();
            } else {
                WindowState = FormWindowState.Normal;
                pic2.Left = 609;
                pic2.Top = 223;
                pic2.Width = 217;
                pic2.Height = 122;
                pic2.BringToFront();
            }
        }

        /// <summary>
        /// Same toggle for the narrower 107-wide slot at (609,373). The width checked must match
        /// the thumbnail width set in the else branch.
        /// </summary>
        private void pic3_DoubleClick(object sender, EventArgs e) {
            if(pic3.Width == 107) {
                WindowState = FormWindowState.Maximized;
                pic3.Left = 0;
                pic3.Top = 0;
                pic3.Width = this.Width;
                pic3.Height = this.Height;
                pic3.BringToFront();
            } else {
                WindowState = FormWindowState.Normal;
                pic3.Left = 609;
                pic3.Top = 373;
                pic3.Width = 107;
                pic3.Height = 122;
                pic3.BringToFront();
            }
        }

        /// <summary>
        /// Same toggle as pic3, with the slot at (719,373).
        /// </summary>
        private void pic4_DoubleClick(object sender, EventArgs e) {
            if(pic4.Width == 107) {
                WindowState = FormWindowState.Maximized;
                pic4.Left = 0;
                pic4.Top = 0;
                pic4.Width = this.Width;
                pic4.Height = this.Height;
                pic4.BringToFront();
            } else {
                WindowState = FormWindowState.Normal;
                pic4.Left = 719;
                pic4.Top = 373;
                pic4.Width = 107;
                pic4.Height = 122;
                pic4.BringToFront();
            }
        }

        /// <summary>
        /// Each list is a Dictionary bound through a BindingSource, showing Key and returning
        /// Value. Adding a key twice throws, so duplicate display names in getDepartCode output
        /// would stop the load.
        /// </summary>
        private void bindCombo() {
            // getDepartCode returns records separated by '|', each one "code\tname". The name
            // becomes the key shown and the code becomes the value. A record without a tab would
            // fail at arr_sp[1].
            string[] arr_data = com.getDepartCode("").Split('|');
            Dictionary<string, string> dic_area = new Dictionary<string, string>();
            foreach(string str in arr_data) {
                string[] arr_sp = str.Split('\t');
                dic_area.Add(arr_sp[1], arr_sp[0]);
            }

            cboArea.DataSource = new BindingSource(dic_area, null);
            cboArea.DisplayMember = "Key";
            cboArea.ValueMember = "Value";
            cboArea.SelectedIndex = 0;
            // Called explicitly so cboDepart is filled for the first area even if setting
            // SelectedIndex to 0 does not raise the event.
            cboArea_SelectedIndexChanged(null, null);

            Dictionary<string, string> dic_kind = new Dictionary<string, string>();
            dic_kind.Add("현장", "현장");
            dic_kind.Add("창고", "창고");
            // The kind whose value is "-" is the only one that unlocks the four work types in
            // cboKind_SelectedIndexChanged.
            dic_kind.Add("유지보수", "-");

            cboKind.DataSource = new BindingSource(dic_kind, null);
            cboKind.DisplayMember = "Key";
            cboKind.ValueMember = "Value";
            cboKind.SelectedIndex = 0;

            Dictionary<string, string> dic_appr = new Dictionary<string, string>();
            dic_appr.Add("인가", "Y");
            dic_appr.Add("비인가", "N");

            cboAppr.DataSource = new BindingSource(dic_appr, null);
            cboAppr.DisplayMember = "Key";
            cboAppr.ValueMember = "Value";
            cboAppr.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds cboDepart for the selected area. The list always begins with an entry whose
        /// value is empty, so a depart code of "" can be chosen and saved.
        /// </summary>
        private void cboArea_SelectedIndexChanged(object sender, EventArgs e) {
            KeyValuePair<string, string> area = (KeyValuePair<string, string>)cboArea.SelectedItem;
            Dictionary<string, string> departList = new Dictionary<string, string>();
            departList.Add("- 전체 -", "");
            if(cboArea.SelectedIndex > -1) {
                string[] arr_data = com.getDepartCode(area.Value).Split('|');
                foreach(string str in arr_data) {
                    string[] arr_sp = str.Split('\t');
                    departList.Add(arr_sp[1], arr_sp[0]);
                }
            }

            cboDepart.DataSource = new BindingSource(departList, null);
            cboDepart.DisplayMember = "Key";
            cboDepart.ValueMember = "Value";
            cboDepart.SelectedIndex = 0;
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }

        private void btnGeo_Click(object sender, EventArgs e) {
            // The coordinate pair is expected as "first,second". With fewer than two parts nothing
            // opens, and extra parts are ignored.
            string[] geoData = txtGeodata.Text.Split(',');
            if(geoData.Length > 1) {
                string url = "http://maps.google.com/maps?f=q&source=s_q&hl=ko&geocode=&q=" + geoData[0] + "," + geoData[1] + "&ie=UTF8&z=17&iwloc=A";
                // The URL is passed to Process.Start, so the system's default handler opens the
                // map query.
                System.Diagnostics.Process.Start(url);
            }
        }

        /// <summary>
        /// Value "-" lists four work types coded "0" to "3". Every other kind gets a single "-"
        /// entry coded "0". The list always ends up with item 0 selected.
        /// </summary>
        private void cboKind_SelectedIndexChanged(object sender, EventArgs e) {
            Dictionary<string, string> dic_wk = new Dictionary<string, string>();

            if(cboKind.SelectedValue.Equals("-")) {
                dic_wk.Add("모뎀교체", "0");
                dic_wk.Add("계기교체", "1");
                dic_wk.Add("모뎀철거", "2");
                dic_wk.Add("모뎀설치불가", "3");
            } else {
                dic_wk.Add("-", "0");
            }

            cboWorkKind.DataSource = new BindingSource(dic_wk, null);
            cboWorkKind.DisplayMember = "Key";
            cboWorkKind.ValueMember = "Value";
            cboWorkKind.SelectedIndex = 0;
        }

        /// <summary>
        /// For an existing record the stored copy is reread, so fields the form does not edit, such
        /// as images, geodata and dates, keep their stored values. A new record only gets phoneNo,
        /// taken from the current user.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            plc_collist cl;

            if(seq == "0") {
                cl = new plc_collist();
                cl.phoneNo = Program.userid;
            } else {
                cl = com.selectZenvitecColList("SEQ", seq);
            }
            KeyValuePair<string, string> kind = (KeyValuePair<string, string>)cboKind.SelectedItem;
            cl.kind = kind.Value;
            KeyValuePair<string, string> wk = (KeyValuePair<string, string>)cboWorkKind.SelectedItem;
            cl.workType = wk.Value.Equals("-") ? "0" : wk.Value;
            KeyValuePair<string, string> depart = (KeyValuePair<string, string>)cboDepart.SelectedItem;
            // Area and depart are saved by display text, and code takes the depart's value, so
            // picking the empty first entry saves an empty code.
            cl.area = cboArea.Text;
            cl.depart = cboDepart.Text;
            cl.code = depart.Value;
            cl.oMeterNo = txtMeterNo.Text;
            cl.oModemNo = txtModemNo.Text;
            KeyValuePair<string, string> appr = (KeyValuePair<string, string>)cboAppr.SelectedItem;
            cl.appr = appr.Value;
            cl.dup = chkDup.Checked ? "Y" : "N";
            cl.useYN = chkUse.Checked ? "Y" : "N";
            cl.workFlow = txtWorkFlow.Text;
            cl.jobId = txtJobId.Text;
            cl.worker = txtWorker.Text;
            cl.memo1 = txtMemo1.Text;
            cl.memo2 = txtMemo2.Text;

            // A result above zero counts as success. Anything else keeps the form open with an
            // error box and leaves the grid unchanged.
            if(com.saveZENVITECColList(cl) > 0) {
                // Marking the record unused with a valid row removes that row from the grid.
                // Otherwise the row is refreshed, and the last argument is true when cl.seq is
                // "0".
                if(rowIdx > -1 && cl.useYN.Equals("N")) {
                    if(tab == 1) {
                        jalbevioForm.dgvTab1.Rows.Remove(jalbevioForm.dgvTab1.Rows[rowIdx]);
                    } else if(tab == 2) {
                        jalbevioForm.dgvTab2.Rows.Remove(jalbevioForm.dgvTab2.Rows[rowIdx]);
                    } else if(tab == 3) {
                        jalbevioForm.dgvTab3.Rows.Remove(jalbevioForm.dgvTab3.Rows[rowIdx]);
                    } else if(tab == 4) {
                        jalbevioForm.dgvTab4.Rows.Remove(jalbevioForm.dgvTab4.Rows[rowIdx]);
                    }
                } else {
                    jalbevioForm.refreshDgvRow(tab, rowIdx, cl, cl.seq.Equals("0"));
                }
                Close();
            } else {
                MessageBox.Show("저장 오류입니다.", "저장 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void chkDup_CheckedChanged(object sender, EventArgs e) {
            lblDup.Visible = chkDup.Checked;
        }

        private void chkUse_CheckedChanged(object sender, EventArgs e) {
            lblUse.Visible = !chkUse.Checked;
        }

        /// <summary>
        /// Clears the owner's reference so it no longer points at this closing form.
        /// </summary>
        private void frmEditInside_FormClosing(object sender, FormClosingEventArgs e) {
            jalbevioForm.fmEditInside = null;
        }

        /// <summary>
        /// Releases designer components first, then lets the base class dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The picture sizes and positions set here must match the thumbnail
        /// values used in the double-click toggles.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEditInside));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtModemNo = new TextBox();
            this.label9 = new Label();
            this.txtMeterNo = new TextBox();
            this.label10 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.txtModdate = new TextBox();
            this.label19 = new Label();
            this.txtRegdate = new TextBox();
            this.label21 = new Label();
            this.txtCollector = new TextBox();
            this.label26 = new Label();
            this.cboDepart = new ComboBox();
            this.cboArea = new ComboBox();
            this.cboWorkKind = new ComboBox();
            this.cboKind = new ComboBox();
            this.cboCapa = new ComboBox();
            this.cboMeterKind = new ComboBox();
            this.txtSeq = new TextBox();
            this.label29 = new Label();
            this.label30 = new Label();
            this.label31 = new Label();
            this.label36 = new Label();
            this.label37 = new Label();
            this.label38 = new Label();
            this.chkDup = new CheckBox();
            this.chkUse = new CheckBox();
            this.txtGeodata = new TextBox();
            this.btnGeo = new Button();
            this.lblUse = new Label();
            this.lblDispose = new Label();
            this.lblDup = new Label();
            this.btnClose = new Button();
            this.btnSave = new Button();
            this.label15 = new Label();
            this.cboAppr = new ComboBox();
            this.pic4 = new PictureBox();
            this.label24 = new Label();
            this.pic3 = new PictureBox();
            this.label5 = new Label();
            this.pic2 = new PictureBox();
            this.pic1 = new PictureBox();
            this.label28 = new Label();
            this.label27 = new Label();
            this.txtMemo2 = new TextBox();
            this.txtWorker = new TextBox();
            this.label11 = new Label();
            this.txtMemo1 = new TextBox();
            this.label22 = new Label();
            this.txtJobId = new TextBox();
            this.txtWorkFlow = new TextBox();
            this.label25 = new Label();
            ((ISupportInitialize)(this.pic4)).BeginInit();
            ((ISupportInitialize)(this.pic3)).BeginInit();
            ((ISupportInitialize)(this.pic2)).BeginInit();
            ((ISupportInitialize)(this.pic1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(73, 97, 132);
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(42, 65);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 25);
            this.label1.TabIndex = 31;
            this.label1.Text = "자료구분";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(73, 97, 132);
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(323, 65);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 25);
            this.label2.TabIndex = 33;
            this.label2.Text = "작업구분";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = Color.FromArgb(73, 97, 132);
            this.label3.BorderStyle = BorderStyle.FixedSingle;
            this.label3.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(323, 98);
            this.label3.Name = "label3";
            this.label3.Size = new Size(100, 25);
            this.label3.TabIndex = 37;
            this.label3.Text = "지사";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = Color.FromArgb(73, 97, 132);
            this.label4.BorderStyle = BorderStyle.FixedSingle;
            this.label4.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(42, 98);
            this.label4.Name = "label4";
            this.label4.Size = new Size(100, 25);
            this.label4.TabIndex = 35;
            this.label4.Text = "사업소(본부)";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtModemNo
            // 
            this.txtModemNo.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtModemNo.Location = new Point(424, 156);
            this.txtModemNo.Name = "txtModemNo";
            this.txtModemNo.Size = new Size(178, 25);
            this.txtModemNo.TabIndex = 48;
            // 
            // label9
            // 
            this.label9.BackColor = Color.FromArgb(73, 97, 132);
            this.label9.BorderStyle = BorderStyle.FixedSingle;
            this.label9.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label9.ForeColor = Color.White;
            this.label9.Location = new Point(323, 156);
            this.label9.Name = "label9";
            this.label9.Size = new Size(100, 25);
            this.label9.TabIndex = 49;
            this.label9.Text = "모뎀MAC";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtMeterNo
            // 
            this.txtMeterNo.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtMeterNo.Location = new Point(143, 156);
            this.txtMeterNo.Name = "txtMeterNo";
            this.txtMeterNo.Size = new Size(178, 25);
            this.txtMeterNo.TabIndex = 46;
            // 
            // label10
            // 
            this.label10.BackColor = Color.FromArgb(73, 97, 132);
            this.label10.BorderStyle = BorderStyle.FixedSingle;
            this.label10.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(42, 156);
            this.label10.Name = "label10";
            this.label10.Size = new Size(100, 25);
            this.label10.TabIndex = 47;
            this.label10.Text = "계기번호";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.BackColor = Color.FromArgb(73, 97, 132);
            this.label17.BorderStyle = BorderStyle.FixedSingle;
            this.label17.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label17.ForeColor = Color.White;
            this.label17.Location = new Point(323, 189);
            this.label17.Name = "label17";
            this.label17.Size = new Size(100, 25);
            this.label17.TabIndex = 65;
            this.label17.Text = "용량";
            this.label17.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.BackColor = Color.FromArgb(73, 97, 132);
            this.label18.BorderStyle = BorderStyle.FixedSingle;
            this.label18.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label18.ForeColor = Color.White;
            this.label18.Location = new Point(42, 189);
            this.label18.Name = "label18";
            this.label18.Size = new Size(100, 25);
            this.label18.TabIndex = 63;
            this.label18.Text = "계기구분";
            this.label18.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtModdate
            // 
            this.txtModdate.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtModdate.Location = new Point(424, 320);
            this.txtModdate.Name = "txtModdate";
            this.txtModdate.ReadOnly = true;
            this.txtModdate.Size = new Size(178, 25);
            this.txtModdate.TabIndex = 80;
            // 
            // label19
            // 
            this.label19.BackColor = Color.FromArgb(73, 97, 132);
            this.label19.BorderStyle = BorderStyle.FixedSingle;
            this.label19.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label19.ForeColor = Color.White;
            this.label19.Location = new Point(323, 320);
            this.label19.Name = "label19";
            this.label19.Size = new Size(100, 25);
            this.label19.TabIndex = 81;
            this.label19.Text = "자료수정일";
            this.label19.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtRegdate
            // 
            this.txtRegdate.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtRegdate.Location = new Point(143, 320);
            this.txtRegdate.Name = "txtRegdate";
            this.txtRegdate.ReadOnly = true;
            this.txtRegdate.Size = new Size(178, 25);
            this.txtRegdate.TabIndex = 78;
            // 
            // label21
            // 
            this.label21.BackColor = Color.FromArgb(73, 97, 132);
            this.label21.BorderStyle = BorderStyle.FixedSingle;
            this.label21.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label21.ForeColor = Color.White;
            this.label21.Location = new Point(42, 320);
            this.label21.Name = "label21";
            this.label21.Size = new Size(100, 25);
            this.label21.TabIndex = 79;
            this.label21.Text = "자료수집일";
            this.label21.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtCollector
            // 
            this.txtCollector.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtCollector.Location = new Point(424, 286);
            this.txtCollector.Name = "txtCollector";
            this.txtCollector.ReadOnly = true;
            this.txtCollector.Size = new Size(178, 25);
            this.txtCollector.TabIndex = 82;
            // 
            // label26
            // 
            this.label26.BackColor = Color.FromArgb(73, 97, 132);
            this.label26.BorderStyle = BorderStyle.FixedSingle;
            this.label26.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label26.ForeColor = Color.White;
            this.label26.Location = new Point(323, 286);
            this.label26.Name = "label26";
            this.label26.Size = new Size(100, 25);
            this.label26.TabIndex = 83;
            this.label26.Text = "자료수집자";
            this.label26.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboDepart
            // 
            this.cboDepart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDepart.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboDepart.FormattingEnabled = true;
            this.cboDepart.Location = new Point(424, 98);
            this.cboDepart.Name = "cboDepart";
            this.cboDepart.Size = new Size(178, 25);
            this.cboDepart.TabIndex = 87;
            // 
            // cboArea
            // 
            this.cboArea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboArea.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboArea.FormattingEnabled = true;
            this.cboArea.Location = new Point(143, 98);
            this.cboArea.Name = "cboArea";
            this.cboArea.Size = new Size(178, 25);
            this.cboArea.TabIndex = 86;
            this.cboArea.SelectedIndexChanged += new EventHandler(this.cboArea_SelectedIndexChanged);
            // 
            // cboWorkKind
            // 
            this.cboWorkKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboWorkKind.Enabled = false;
            this.cboWorkKind.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboWorkKind.FormattingEnabled = true;
            this.cboWorkKind.Location = new Point(425, 65);
            this.cboWorkKind.Name = "cboWorkKind";
            this.cboWorkKind.Size = new Size(178, 25);
            this.cboWorkKind.TabIndex = 95;
            // 
            // cboKind
            // 
            this.cboKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboKind.Enabled = false;
            this.cboKind.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboKind.FormattingEnabled = true;
            this.cboKind.Location = new Point(144, 65);
            this.cboKind.Name = "cboKind";
            this.cboKind.Size = new Size(178, 25);
            this.cboKind.TabIndex = 94;
            this.cboKind.SelectedIndexChanged += new EventHandler(this.cboKind_SelectedIndexChanged);
            // 
            // cboCapa
            // 
            this.cboCapa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCapa.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboCapa.FormattingEnabled = true;
            this.cboCapa.Location = new Point(424, 189);
            this.cboCapa.Name = "cboCapa";
            this.cboCapa.Size = new Size(178, 25);
            this.cboCapa.TabIndex = 103;
            // 
            // cboMeterKind
            // 
            this.cboMeterKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMeterKind.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboMeterKind.FormattingEnabled = true;
            this.cboMeterKind.Location = new Point(143, 189);
            this.cboMeterKind.Name = "cboMeterKind";
            this.cboMeterKind.Size = new Size(178, 25);
            this.cboMeterKind.TabIndex = 102;
            // 
            // txtSeq
            // 
            this.txtSeq.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtSeq.Location = new Point(154, 455);
            this.txtSeq.Name = "txtSeq";
            this.txtSeq.Size = new Size(60, 25);
            this.txtSeq.TabIndex = 106;
            this.txtSeq.Text = "일련번호";
            this.txtSeq.Visible = false;
            // 
            // label29
            // 
            this.label29.BackColor = Color.SaddleBrown;
            this.label29.BorderStyle = BorderStyle.FixedSingle;
            this.label29.Font = new Font("나눔고딕 ExtraBold", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label29.ForeColor = Color.White;
            this.label29.Location = new Point(12, 140);
            this.label29.Name = "label29";
            this.label29.Size = new Size(24, 256);
            this.label29.TabIndex = 108;
            this.label29.Text = "창고수집자료";
            this.label29.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            this.label30.BackColor = SystemColors.MenuHighlight;
            this.label30.BorderStyle = BorderStyle.FixedSingle;
            this.label30.Font = new Font("나눔고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label30.ForeColor = Color.White;
            this.label30.Location = new Point(12, 138);
            this.label30.Name = "label30";
            this.label30.Size = new Size(590, 2);
            this.label30.TabIndex = 107;
            this.label30.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            this.label31.BackColor = SystemColors.MenuHighlight;
            this.label31.BorderStyle = BorderStyle.FixedSingle;
            this.label31.Font = new Font("나눔고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label31.ForeColor = Color.White;
            this.label31.Location = new Point(12, 395);
            this.label31.Name = "label31";
            this.label31.Size = new Size(590, 2);
            this.label31.TabIndex = 109;
            this.label31.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.BackColor = Color.DarkViolet;
            this.label36.BorderStyle = BorderStyle.FixedSingle;
            this.label36.Font = new Font("나눔고딕 ExtraBold", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label36.ForeColor = Color.White;
            this.label36.Location = new Point(12, 48);
            this.label36.Name = "label36";
            this.label36.Size = new Size(24, 91);
            this.label36.TabIndex = 115;
            this.label36.Text = "구분";
            this.label36.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label37
            // 
            this.label37.BackColor = SystemColors.MenuHighlight;
            this.label37.BorderStyle = BorderStyle.FixedSingle;
            this.label37.Font = new Font("나눔고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label37.ForeColor = Color.White;
            this.label37.Location = new Point(12, 47);
            this.label37.Name = "label37";
            this.label37.Size = new Size(590, 2);
            this.label37.TabIndex = 114;
            this.label37.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new Font("맑은 고딕", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label38.Location = new Point(12, 7);
            this.label38.Name = "label38";
            this.label38.Size = new Size(195, 30);
            this.label38.TabIndex = 116;
            this.label38.Text = "창고수집 자료 수정";
            // 
            // chkDup
            // 
            this.chkDup.AutoSize = true;
            this.chkDup.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.chkDup.Location = new Point(96, 288);
            this.chkDup.Name = "chkDup";
            this.chkDup.Size = new Size(79, 21);
            this.chkDup.TabIndex = 119;
            this.chkDup.Text = "중복자료";
            this.chkDup.UseVisualStyleBackColor = true;
            this.chkDup.CheckedChanged += new EventHandler(this.chkDup_CheckedChanged);
            // 
            // chkUse
            // 
            this.chkUse.AutoSize = true;
            this.chkUse.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.chkUse.Location = new Point(214, 288);
            this.chkUse.Name = "chkUse";
            this.chkUse.Size = new Size(53, 21);
            this.chkUse.TabIndex = 121;
            this.chkUse.Text = "사용";
            this.chkUse.UseVisualStyleBackColor = true;
            this.chkUse.CheckedChanged += new EventHandler(this.chkUse_CheckedChanged);
            // 
            // txtGeodata
            // 
            this.txtGeodata.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtGeodata.Location = new Point(143, 353);
            this.txtGeodata.Name = "txtGeodata";
            this.txtGeodata.ReadOnly = true;
            this.txtGeodata.Size = new Size(459, 25);
            this.txtGeodata.TabIndex = 125;
            // 
            // btnGeo
            // 
            this.btnGeo.Font = new Font("맑은 고딕", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.btnGeo.Image = Properties.Resources.map;
            this.btnGeo.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnGeo.Location = new Point(42, 352);
            this.btnGeo.Name = "btnGeo";
            this.btnGeo.Padding = new Padding(5, 0, 5, 0);
            this.btnGeo.Size = new Size(100, 28);
            this.btnGeo.TabIndex = 126;
            this.btnGeo.Text = "위치정보";
            this.btnGeo.TextAlign = ContentAlignment.MiddleRight;
            this.btnGeo.UseVisualStyleBackColor = true;
            this.btnGeo.Click += new EventHandler(this.btnGeo_Click);
            // 
            // lblUse
            // 
            this.lblUse.BackColor = Color.Transparent;
            this.lblUse.BorderStyle = BorderStyle.FixedSingle;
            this.lblUse.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblUse.ForeColor = Color.FromArgb(192, 0, 192);
            this.lblUse.Image = Properties.Resources.Stop_sign;
            this.lblUse.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblUse.Location = new Point(756, 8);
            this.lblUse.Name = "lblUse";
            this.lblUse.Size = new Size(69, 33);
            this.lblUse.TabIndex = 124;
            this.lblUse.Text = "제외";
            this.lblUse.TextAlign = ContentAlignment.MiddleRight;
            this.lblUse.Visible = false;
            // 
            // lblDispose
            // 
            this.lblDispose.BackColor = Color.Transparent;
            this.lblDispose.BorderStyle = BorderStyle.FixedSingle;
            this.lblDispose.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblDispose.ForeColor = Color.Red;
            this.lblDispose.Image = Properties.Resources.Abort1;
            this.lblDispose.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblDispose.Location = new Point(610, 8);
            this.lblDispose.Name = "lblDispose";
            this.lblDispose.Size = new Size(69, 33);
            this.lblDispose.TabIndex = 123;
            this.lblDispose.Text = "철거";
            this.lblDispose.TextAlign = ContentAlignment.MiddleRight;
            this.lblDispose.Visible = false;
            // 
            // lblDup
            // 
            this.lblDup.BackColor = Color.Transparent;
            this.lblDup.BorderStyle = BorderStyle.FixedSingle;
            this.lblDup.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblDup.ForeColor = Color.Blue;
            this.lblDup.Image = Properties.Resources.How_to;
            this.lblDup.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblDup.Location = new Point(683, 8);
            this.lblDup.Name = "lblDup";
            this.lblDup.Size = new Size(69, 33);
            this.lblDup.TabIndex = 122;
            this.lblDup.Text = "중복";
            this.lblDup.TextAlign = ContentAlignment.MiddleRight;
            this.lblDup.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.btnClose.Image = Properties.Resources.Turn_off;
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new Point(12, 455);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new Padding(15, 0, 15, 0);
            this.btnClose.Size = new Size(136, 38);
            this.btnClose.TabIndex = 89;
            this.btnClose.Text = "닫  기";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.btnSave.Image = Properties.Resources.Apply;
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(464, 455);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new Padding(15, 0, 15, 0);
            this.btnSave.Size = new Size(136, 38);
            this.btnSave.TabIndex = 88;
            this.btnSave.Text = "저  장";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // label15
            // 
            this.label15.BackColor = Color.FromArgb(73, 97, 132);
            this.label15.BorderStyle = BorderStyle.FixedSingle;
            this.label15.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label15.ForeColor = Color.White;
            this.label15.Location = new Point(323, 222);
            this.label15.Name = "label15";
            this.label15.Size = new Size(100, 25);
            this.label15.TabIndex = 61;
            this.label15.Text = "계기인가여부";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboAppr
            // 
            this.cboAppr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAppr.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboAppr.FormattingEnabled = true;
            this.cboAppr.Location = new Point(424, 222);
            this.cboAppr.Name = "cboAppr";
            this.cboAppr.Size = new Size(178, 25);
            this.cboAppr.TabIndex = 101;
            // 
            // pic4
            // 
            this.pic4.BorderStyle = BorderStyle.FixedSingle;
            this.pic4.Location = new Point(719, 373);
            this.pic4.Name = "pic4";
            this.pic4.Size = new Size(107, 122);
            this.pic4.SizeMode = PictureBoxSizeMode.Zoom;
            this.pic4.TabIndex = 146;
            this.pic4.TabStop = false;
            this.pic4.DoubleClick += new EventHandler(this.pic4_DoubleClick);
            // 
            // label24
            // 
            this.label24.BackColor = SystemColors.MenuHighlight;
            this.label24.BorderStyle = BorderStyle.FixedSingle;
            this.label24.Font = new Font("나눔고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label24.ForeColor = Color.White;
            this.label24.Location = new Point(719, 347);
            this.label24.Name = "label24";
            this.label24.Size = new Size(107, 25);
            this.label24.TabIndex = 145;
            this.label24.Text = "참고 사진";
            this.label24.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pic3
            // 
            this.pic3.BorderStyle = BorderStyle.FixedSingle;
            this.pic3.Location = new Point(609, 373);
            this.pic3.Name = "pic3";
            this.pic3.Size = new Size(107, 122);
            this.pic3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pic3.TabIndex = 144;
            this.pic3.TabStop = false;
            this.pic3.DoubleClick += new EventHandler(this.pic3_DoubleClick);
            // 
            // label5
            // 
            this.label5.BackColor = SystemColors.MenuHighlight;
            this.label5.BorderStyle = BorderStyle.FixedSingle;
            this.label5.Font = new Font("나눔고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(609, 347);
            this.label5.Name = "label5";
            this.label5.Size = new Size(107, 25);
            this.label5.TabIndex = 143;
            this.label5.Text = "참고 사진";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pic2
            // 
            this.pic2.BorderStyle = BorderStyle.FixedSingle;
            this.pic2.Location = new Point(609, 223);
            this.pic2.Name = "pic2";
            this.pic2.Size = new Size(217, 122);
            this.pic2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pic2.TabIndex = 142;
            this.pic2.TabStop = false;
            this.pic2.DoubleClick += new EventHandler(this.pic2_DoubleClick);
            // 
            // pic1
            // 
            this.pic1.BorderStyle = BorderStyle.FixedSingle;
            this.pic1.Location = new Point(609, 73);
            this.pic1.Name = "pic1";
            this.pic1.Size = new Size(217, 122);
            this.pic1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pic1.TabIndex = 141;
            this.pic1.TabStop = false;
            this.pic1.DoubleClick += new EventHandler(this.pic1_DoubleClick);
            // 
            // label28
            // 
            this.label28.BackColor = SystemColors.MenuHighlight;
            this.label28.BorderStyle = BorderStyle.FixedSingle;
            this.label28.Font = new Font("나눔고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label28.ForeColor = Color.White;
            this.label28.Location = new Point(609, 197);
            this.label28.Name = "label28";
            this.label28.Size = new Size(217, 25);
            this.label28.TabIndex = 140;
            this.label28.Text = "모뎀MAC";
            this.label28.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.BackColor = SystemColors.MenuHighlight;
            this.label27.BorderStyle = BorderStyle.FixedSingle;
            this.label27.Font = new Font("나눔고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label27.ForeColor = Color.White;
            this.label27.Location = new Point(609, 47);
            this.label27.Name = "label27";
            this.label27.Size = new Size(217, 25);
            this.label27.TabIndex = 139;
            this.label27.Text = "계기번호";
            this.label27.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtMemo2
            // 
            this.txtMemo2.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtMemo2.Location = new Point(423, 253);
            this.txtMemo2.Name = "txtMemo2";
            this.txtMemo2.Size = new Size(179, 25);
            this.txtMemo2.TabIndex = 151;
            // 
            // txtWorker
            // 
            this.txtWorker.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtWorker.Location = new Point(143, 222);
            this.txtWorker.Name = "txtWorker";
            this.txtWorker.Size = new Size(178, 25);
            this.txtWorker.TabIndex = 150;
            // 
            // label11
            // 
            this.label11.BackColor = Color.FromArgb(73, 97, 132);
            this.label11.BorderStyle = BorderStyle.FixedSingle;
            this.label11.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label11.ForeColor = Color.White;
            this.label11.Location = new Point(41, 222);
            this.label11.Name = "label11";
            this.label11.Size = new Size(100, 25);
            this.label11.TabIndex = 149;
            this.label11.Text = "작업자";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtMemo1
            // 
            this.txtMemo1.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtMemo1.Location = new Point(143, 253);
            this.txtMemo1.Name = "txtMemo1";
            this.txtMemo1.Size = new Size(280, 25);
            this.txtMemo1.TabIndex = 147;
            // 
            // label22
            // 
            this.label22.BackColor = Color.FromArgb(73, 97, 132);
            this.label22.BorderStyle = BorderStyle.FixedSingle;
            this.label22.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label22.ForeColor = Color.White;
            this.label22.Location = new Point(42, 253);
            this.label22.Name = "label22";
            this.label22.Size = new Size(100, 25);
            this.label22.TabIndex = 148;
            this.label22.Text = "비고";
            this.label22.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtJobId
            // 
            this.txtJobId.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtJobId.Location = new Point(472, 12);
            this.txtJobId.Name = "txtJobId";
            this.txtJobId.Size = new Size(130, 25);
            this.txtJobId.TabIndex = 162;
            // 
            // txtWorkFlow
            // 
            this.txtWorkFlow.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtWorkFlow.Location = new Point(274, 12);
            this.txtWorkFlow.Name = "txtWorkFlow";
            this.txtWorkFlow.Size = new Size(198, 25);
            this.txtWorkFlow.TabIndex = 161;
            // 
            // label25
            // 
            this.label25.BackColor = Color.FromArgb(73, 97, 132);
            this.label25.BorderStyle = BorderStyle.FixedSingle;
            this.label25.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label25.ForeColor = Color.White;
            this.label25.Location = new Point(210, 12);
            this.label25.Name = "label25";
            this.label25.Size = new Size(64, 25);
            this.label25.TabIndex = 160;
            this.label25.Text = "공정/ID";
            this.label25.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmEditInside
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(188, 199, 216);
            this.ClientSize = new Size(837, 507);
            this.Controls.Add(this.txtJobId);
            this.Controls.Add(this.txtWorkFlow);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtMemo2);
            this.Controls.Add(this.txtWorker);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtMemo1);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.pic4);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.pic3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pic2);
            this.Controls.Add(this.pic1);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.btnGeo);
            this.Controls.Add(this.txtGeodata);
            this.Controls.Add(this.lblUse);
            this.Controls.Add(this.lblDispose);
            this.Controls.Add(this.lblDup);
            this.Controls.Add(this.chkUse);
            this.Controls.Add(this.chkDup);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.txtSeq);
            this.Controls.Add(this.cboCapa);
            this.Controls.Add(this.cboMeterKind);
            this.Controls.Add(this.cboAppr);
            this.Controls.Add(this.cboWorkKind);
            this.Controls.Add(this.cboKind);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cboDepart);
            this.Controls.Add(this.cboArea);
            this.Controls.Add(this.txtCollector);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtModdate);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtRegdate);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtModemNo);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtMeterNo);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmEditInside";
            this.Text = "창고수집 자료 수정";
            this.FormClosing += new FormClosingEventHandler(this.frmEditInside_FormClosing);
            this.Load += new EventHandler(this.frmEditInside_Load);
            ((ISupportInitialize)(this.pic4)).EndInit();
            ((ISupportInitialize)(this.pic3)).EndInit();
            ((ISupportInitialize)(this.pic2)).EndInit();
            ((ISupportInitialize)(this.pic1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
