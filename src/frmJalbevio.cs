using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalbevio {
    /// <summary>
    /// Main window: four grids of collection rows split by KIND and WORKTYPE, plus a toolbar that
    /// opens single-instance child forms.
    /// </summary>
    public class frmJalbevio : Form {
        public dbCommon db;
        public common com;
        commonUtil cu = new commonUtil();

        /// <summary>
        /// A non-null field means that child form is already open, so the handlers activate it
        /// instead of creating a second one.
        /// </summary>
        public frmEditInside fmEditInside = null;
        public frmDataManager fmDataManager = null;
        public frmDcuDataManager fmDcuDataManager = null;
        public frmDatabase fmDatabase = null;
        public frmImport fmImport = null;
        public frmMyDaemon fmMyDaemon = null;

        public DataGridView dgvTab1;
        public DataGridView dgvTab2;
        public DataGridView dgvTab3;
        public DataGridView dgvTab4;
        public TabControl tabMain;
        public ToolStrip toolMain;
        public ToolStripButton btnAdd;
        public ToolStripButton btnDataManager;
        public ToolStripButton btnDcuDataManager;
        public ToolStripButton btnDatabase;
        public ToolStripButton btnImport;
        public ToolStripButton btnMyDaemon;

        // 그리드 컬럼 : 필드, 제목
        private string[,] columns = {
            { "SEQ", "순번" }, { "KIND", "구분" }, { "WORKTYPE", "작업" }, { "AREA", "1차사업소" }, { "DEPART", "2차사업소" },
            { "OMETERNO", "계기번호" }, { "OMODEMNO", "모뎀번호" }, { "PHONENO", "수집자HP" }, { "REGDATE", "수집일자" }, { "MODDATE", "수정일자" }
        };

        public frmJalbevio(common com) {
            this.com = com;
            this.db = com.db;
            InitializeComponent();
        }

        private void frmJalbevio_Load(object sender, EventArgs e) {
            this.Text = "AMI시공관리 :: " + Program.Database;
            btnDcuDataManager.Visible = Program.useDcu;
            fillDgv(dgvTab1, "KIND='현장'");
            fillDgv(dgvTab2, "KIND='창고'");
            // Tabs 3 and 4 split KIND '-' rows by WORKTYPE '3' versus any other value.
            fillDgv(dgvTab3, "KIND='-' AND WORKTYPE='3'");
            fillDgv(dgvTab4, "KIND='-' AND WORKTYPE<>'3'");
        }

        private void fillDgv(DataGridView dgv, string where) {
            dgv.Rows.Clear();
            // Only USEYN='Y' rows are listed, ordered by SEQ, and the DataSet is expected at index
            // 1 of the returned list.
            ArrayList al = com.getZENVITEC_COLLIST("", 0, 0, "USEYN='Y' AND " + where, "SEQ");
            DataSet ds = (DataSet)al[1];
            if (ds == null || ds.Tables.Count < 1) return;
            foreach (DataRow r in ds.Tables[0].Rows) {
                object[] values = new object[columns.GetLength(0)];
                // Cells are filled by field name in the order of columns, so every field listed
                // there must exist in the result table.
                for (int i = 0; i < values.Length; i++) values[i] = cu.nlb(r[columns[i, 0]]);
                dgv.Rows.Add(values);
            }
        }

        /// <summary>
        /// Any number other than 1 to 3 selects the fourth grid.
        /// </summary>
        private DataGridView getDgv(int tab) {
            return tab == 1 ? dgvTab1 : tab == 2 ? dgvTab2 : tab == 3 ? dgvTab3 : dgvTab4;
        }

        public void refreshDgvRow(int tab, int rowIdx, plc_collist cl, bool isNew) {
            DataGridView dgv = getDgv(tab);
            if (isNew) {
                // For a new record the passed cl and rowIdx are ignored. The row with the highest
                // SEQ is reloaded and appended at the bottom.
                cl = com.selectZenvitecColList("SEQ", db.getScalarResult("SELECT MAX(SEQ) FROM " + Program.tbl["COLLIST"]));
                rowIdx = dgv.Rows.Add();
            }
            // This order must match the columns table, which defines the grid columns.
            string[] values = { cl.seq, cl.kind, cl.workType, cl.area, cl.depart, cl.oMeterNo, cl.oModemNo, cl.phoneNo, cl.regDate, cl.modDate };
            for (int i = 0; i < values.Length; i++) dgv.Rows[rowIdx].Cells[i].Value = values[i];
        }

        /// <summary>
        /// Only one edit window is open at a time. While it is open, another request just brings it
        /// forward and its seq and row are not used.
        /// </summary>
        private void openEdit(string seq, int rowIdx) {
            if (fmEditInside != null) {
                fmEditInside.Activate();
                return;
            }
            fmEditInside = new frmEditInside();
            fmEditInside.seq = seq;
            // SelectedIndex is zero-based while getDgv expects 1 to 4.
            fmEditInside.tab = tabMain.SelectedIndex + 1;
            fmEditInside.rowIdx = rowIdx;
            fmEditInside.jalbevioForm = this;
            fmEditInside.Show();
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // Row index -1 is the header row.
            if (e.RowIndex < 0) return;
            openEdit(cu.nlb(((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value), e.RowIndex);
        }

        private void btnAdd_Click(object sender, EventArgs e) {
            // Seq "0" and row -1 mark a new record, and refreshDgvRow replaces the row index when
            // isNew is set.
            openEdit("0", -1);
        }

        private void btnDataManager_Click(object sender, EventArgs e) {
            if (fmDataManager == null) {
                fmDataManager = new frmDataManager();
                fmDataManager.jalbevioForm = this;
                fmDataManager.Show();
            } else fmDataManager.Activate();
        }

        private void btnDcuDataManager_Click(object sender, EventArgs e) {
            if (fmDcuDataManager == null) {
                fmDcuDataManager = new frmDcuDataManager();
                fmDcuDataManager.jalbevioForm = this;
                fmDcuDataManager.Show();
            } else fmDcuDataManager.Activate();
        }

        private void btnDatabase_Click(object sender, EventArgs e) {
            if (fmDatabase == null) {
                fmDatabase = new frmDatabase();
                fmDatabase.jalbevioForm = this;
                fmDatabase.Show();
            } else fmDatabase.Activate();
        }

        private void btnImport_Click(object sender, EventArgs e) {
            if (fmImport == null) {
                fmImport = new frmImport();
                fmImport.jalbevioForm = this;
                fmImport.Show();
            } else fmImport.Activate();
        }

        private void btnMyDaemon_Click(object sender, EventArgs e) {
            if (fmMyDaemon == null) {
                fmMyDaemon = new frmMyDaemon();
                fmMyDaemon.jalbevioForm = this;
                fmMyDaemon.Show();
            } else fmMyDaemon.Activate();
        }

        private DataGridView newDgv(string title) {
            DataGridView dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
            dgv.ReadOnly = true;
            // Without the extra input row, grid row indexes match the loaded rows.
            dgv.AllowUserToAddRows = false;
            dgv.RowHeadersVisible = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.DefaultCellStyle.BackColor = Color.FromArgb(228, 239, 255);
            for (int i = 0; i < columns.GetLength(0); i++) dgv.Columns.Add(columns[i, 0], columns[i, 1]);
            dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            TabPage page = new TabPage(title);
            page.Controls.Add(dgv);
            // Pages are added in call order, so the order of the newDgv calls fixes the tab
            // numbering.
            tabMain.TabPages.Add(page);
            return dgv;
        }

        private ToolStripButton newButton(string text, Image image, EventHandler click) {
            ToolStripButton btn = new ToolStripButton(text, image, click);
            btn.TextImageRelation = TextImageRelation.ImageAboveText;
            toolMain.Items.Add(btn);
            return btn;
        }

        /// <summary>
        /// tabMain and toolMain must exist before newDgv and newButton add to them. The tool strip
        /// is added after the tab control so it docks first and the tabs fill the remaining space.
        /// </summary>
        private void InitializeComponent() {
            this.tabMain = new TabControl();
            this.toolMain = new ToolStrip();
            this.tabMain.Dock = DockStyle.Fill;
            this.dgvTab1 = newDgv("현장");
            this.dgvTab2 = newDgv("창고");
            this.dgvTab3 = newDgv("설치불가");
            this.dgvTab4 = newDgv("유지보수");
            this.btnAdd = newButton("자료추가", Properties.Resources.database_add, this.btnAdd_Click);
            this.btnDataManager = newButton("자료관리", Properties.Resources.database_table, this.btnDataManager_Click);
            this.btnDcuDataManager = newButton("DCU 자료관리", Properties.Resources.database_table, this.btnDcuDataManager_Click);
            this.btnDatabase = newButton("데이터베이스 관리", Properties.Resources.database_gear, this.btnDatabase_Click);
            this.btnImport = newButton("엑셀자료 가져오기", Properties.Resources.database_go1, this.btnImport_Click);
            this.btnMyDaemon = newButton("메일 전송자료 수집", Properties.Resources.database_refresh, this.btnMyDaemon_Click);
            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.toolMain);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmJalbevio_Load);
        }
    }
}
