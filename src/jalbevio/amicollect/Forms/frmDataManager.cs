/*
 * Runs a search-and-bulk-edit screen over the collection list table. The top panel's filter
 * controls are turned into one SQL WHERE string by setWhere. refresh_dgv uses that string to load
 * and format the grid, and btnModify_Click reuses it as the target of a bulk UPDATE whose SET list
 * comes from setQuery reading the edit panel's key/value pairs. Load has to run after jalbevioForm
 * is assigned, because db and com come from it, and setSearchBox has to fill every combo before
 * the first refresh_dgv reads their selections. ResizeEnd spreads each change in form width over
 * the fixed-position controls, using formWidth as the last known width.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalbevio {
    public partial class frmDataManager : Form {
        private commonUtil cu = new commonUtil();
        private logWriter lw = new logWriter();
        /// <summary>
        /// Assigned from the parent form in Load and used here only by btnModify_Click to run the
        /// UPDATE, so it is null until the form has loaded.
        /// </summary>
        private dbCommon db;
        /// <summary>
        /// Taken from the parent form in Load. It supplies the department lists, the admin scope,
        /// the record count and the grid data, so no handler that uses it may run before Load.
        /// </summary>
        private common com;
        /// <summary>
        /// Owning form. It must be set before the form is shown, because Load reads its db and com
        /// without a null check. FormClosing clears that form's back-reference to this one.
        /// </summary>
        public frmJalbevio jalbevioForm = null;
        /// <summary>
        /// Form width after the last layout pass, 0 until Load finishes. ResizeEnd subtracts it
        /// from the new width to get the pixel delta to distribute, then stores the new width, so
        /// each resize moves controls only by the change since the previous one.
        /// </summary>
        private int formWidth = 0;
        public frmDataManager() { InitializeComponent(); }

        /// <summary>
        /// Steps run in a fixed order: shared helpers first, then combo contents, then the first
        /// search. The date-range checkbox is ticked and setSearchBox sets both pickers to today,
        /// so the first grid load shows only records collected today. The width is captured last,
        /// after layout, so ResizeEnd starts from the loaded size.
        /// </summary>
        private void frmDataManager_Load(object sender, EventArgs e) {
            // The title shows which database is in use, taken from Program.Database.
            this.Text = "JALBEVIO 자료관리 :: " + Program.Database;
            // 현재 사용할 DB와 Util
            db = jalbevioForm.db;
            com = jalbevioForm.com;
            // Cleared here so the designer placeholder text never shows; refresh_dgv fills it with
            // the match count.
            lblMessage.Text = "";

            // 그리드 화면 채움설정
            dgv.Dock = DockStyle.Fill;

            // 수집일자지정 체크
            chkSearchTerm.Checked = true;

            // 컨트롤 항목 CODE 설정
            setSearchBox();

            // dgv 채움
            refresh_dgv();

            // 화면 크기 기억
            formWidth = this.Width;


        }
        /// <summary>
        /// Styles the grid and labels its columns by position, so it must run after DataSource is
        /// bound, when the columns exist. Any change to the column order of the query behind
        /// refresh_dgv must be mirrored here.
        /// </summary>
        private void setDgv() {
            // The grid is display only; edits go through the edit panel and btnModify_Click, never
            // through cells.
            dgv.ReadOnly = true;
            dgv.DefaultCellStyle.BackColor = Color.FromArgb(228, 239, 255);
            // Alternate rows take the same colour as the filter panel background, so rows stripe
            // between two blues.
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(188, 199, 216);
            dgv.MultiSelect = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AllowUserToAddRows = false;
            dgv.RowHeadersVisible = false;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            // Indexes 0 to 46 are hard-coded, so the result set needs at least 47 columns. Fewer
            // would make the indexer throw when the grid is set up.
            dgv.Columns[0].HeaderText = "순번";
            dgv.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[0].Width = 60;

            dgv.Columns[1].HeaderText = "식별번호";
            dgv.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[1].Width = 80;

            dgv.Columns[2].HeaderText = "수집구분";
            dgv.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[2].Width = 80;
            dgv.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgv.Columns[3].HeaderText = "자료구분";
            dgv.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[3].Width = 80;
            dgv.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgv.Columns[4].HeaderText = "사업소 코드";
            dgv.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[4].Width = 70;
            dgv.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgv.Columns[5].HeaderText = "본부";
            dgv.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[5].Width = 120;
            dgv.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgv.Columns[6].HeaderText = "지사";
            dgv.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[6].Width = 120;
            dgv.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgv.Columns[7].HeaderText = "시설유형";
            dgv.Columns[7].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[7].Width = 80;
            dgv.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgv.Columns[8].HeaderText = "계기Type";
            dgv.Columns[8].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[8].Width = 80;
            dgv.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[9].HeaderText = "모뎀Type";
            dgv.Columns[9].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[9].Width = 80;
            dgv.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[10].HeaderText = "계기번호";
            dgv.Columns[10].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[10].Width = 100;
            dgv.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[11].HeaderText = "모뎀번호";
            dgv.Columns[11].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[11].Width = 120;
            dgv.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[12].HeaderText = "계기교체";
            dgv.Columns[12].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[12].Width = 100;
            dgv.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // The embedded newline gives a two-line header. The AutoSize header height mode set
            // above lets the header row grow to show both lines.
            dgv.Columns[13].HeaderText = "모뎀교체\n(신호측정)";
            dgv.Columns[13].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[13].Width = 120;
            dgv.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[14].HeaderText = "계기종류";
            dgv.Columns[14].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[14].Width = 80;
            dgv.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[15].HeaderText = "계기용량\n(신호강도)";
            dgv.Columns[15].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[15].Width = 90;
            dgv.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[16].HeaderText = "함체봉인";
            dgv.Columns[16].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[16].Width = 90;
            dgv.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[17].HeaderText = "계기봉인1";
            dgv.Columns[17].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[17].Width = 90;
            dgv.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[18].HeaderText = "계기봉인2";
            dgv.Columns[18].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[18].Width = 90;
            dgv.Columns[18].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[19].HeaderText = "분기기";
            dgv.Columns[19].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[19].Width = 70;
            dgv.Columns[19].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[20].HeaderText = "기술TYPE";
            dgv.Columns[20].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[20].Width = 80;
            dgv.Columns[20].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // This column holds the work type or, for records that could not be installed, the
            // reason category, hence the combined two-line header.
            dgv.Columns[21].HeaderText = "작업구분/\n설치불가구분";
            dgv.Columns[21].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[21].Width = 120;
            dgv.Columns[21].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[22].HeaderText = "비고";
            dgv.Columns[22].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[22].Width = 200;
            dgv.Columns[22].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[23].HeaderText = "설치불가사유";
            dgv.Columns[23].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[23].Width = 200;
            dgv.Columns[23].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[24].HeaderText = "위치";
            dgv.Columns[24].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[24].Width = 200;
            dgv.Columns[24].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[25].HeaderText = "수집자HP";
            dgv.Columns[25].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[25].Width = 100;
            dgv.Columns[25].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[26].HeaderText = "계기사진";
            dgv.Columns[26].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[26].Width = 200;
            dgv.Columns[26].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[27].HeaderText = "모뎀사진";
            dgv.Columns[27].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[27].Width = 200;
            dgv.Columns[27].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[28].HeaderText = "승인 여부";
            dgv.Columns[28].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[28].Width = 60;
            dgv.Columns[28].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[29].HeaderText = "수집일자";
            dgv.Columns[29].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[29].Width = 100;
            dgv.Columns[29].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[30].HeaderText = "수정일자";
            dgv.Columns[30].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[30].Width = 100;
            dgv.Columns[30].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[31].HeaderText = "중복 여부";
            dgv.Columns[31].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[31].Width = 60;
            dgv.Columns[31].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[32].HeaderText = "철거 여부";
            dgv.Columns[32].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[32].Width = 60;
            dgv.Columns[32].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[33].HeaderText = "사용 여부";
            dgv.Columns[33].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[33].Width = 60;
            dgv.Columns[33].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[34].HeaderText = "작업구분";
            dgv.Columns[34].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[34].Width = 80;
            dgv.Columns[34].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[35].HeaderText = "변대주";
            dgv.Columns[35].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[35].Width = 80;
            dgv.Columns[35].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[36].HeaderText = "DCU ID";
            dgv.Columns[36].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[36].Width = 80;
            dgv.Columns[36].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[37].HeaderText = "공종";
            dgv.Columns[37].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[37].Width = 80;
            dgv.Columns[37].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[38].HeaderText = "작업ID";
            dgv.Columns[38].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[38].Width = 100;
            dgv.Columns[38].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[39].HeaderText = "작업자";
            dgv.Columns[39].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[39].Width = 100;
            dgv.Columns[39].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[40].HeaderText = "신호강도사진";
            dgv.Columns[40].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[40].Width = 200;
            dgv.Columns[40].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[41].HeaderText = "참고사진";
            dgv.Columns[41].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[41].Width = 200;
            dgv.Columns[41].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[42].HeaderText = "우편번호";
            dgv.Columns[42].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[42].Width = 80;
            dgv.Columns[42].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[43].HeaderText = "주소";
            dgv.Columns[43].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[43].Width = 200;
            dgv.Columns[43].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[44].HeaderText = "도로명주소";
            dgv.Columns[44].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[44].Width = 200;
            dgv.Columns[44].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[45].HeaderText = "건물명";
            dgv.Columns[45].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[45].Width = 80;
            dgv.Columns[45].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgv.Columns[46].HeaderText = "수집자";
            dgv.Columns[46].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[46].Width = 80;
            // Last configured column. Any extra columns returned after index 46 keep the default
            // header text and width.
            dgv.Columns[46].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
        /// <summary>
        /// Rebuilds the filter from the current controls on each call, so the grid always reflects
        /// what the panel shows at the moment of the search, not when it was last edited.
        /// </summary>
        private void refresh_dgv() {
            string where = setWhere();
            // Element 0 of the returned list is shown as the match count and element 1 is a
            // DataSet whose first table holds the rows, ordered by SEQ.
            ArrayList al = com.getZENVITEC_COLLIST("", 0, 0, where, "SEQ");
            BindingSource bs = new System.Windows.Forms.BindingSource();
            // A new BindingSource is made on each refresh, so the previous grid binding and its
            // current position are dropped.
            bs.DataSource = ((DataSet)al[1]).Tables[0];
            dgv.DataSource = bs;
            // The count is converted by cu.nlz and formatted with "n0", giving group separators;
            // for example, 12345 is shown as 12,345 before the message text.
            lblMessage.Text = cu.nlz(al[0]).ToString("n0") + "개의 자료가 검색되었습니다.";

            // 그리드 설정
            setDgv();
        }
        /// <summary>
        /// Fills every combo on the form. Index 0 is always a blank or "all" entry, and setWhere
        /// and setQuery treat index 0 as "no condition", so that first entry must stay in place.
        /// </summary>
        private void setSearchBox() {
            // 사업소 콤보컨트롤 채움
            string departList = com.getDepartCode("");
            // Reused below for each record of the department list and split again on tab.
            string[] depart, work;
            Dictionary<string, string> list;
            // Records are separated by '|', and each record is a code and a name separated by a
            // tab.
            depart = departList.Split('|');
            // An empty list splits to a single empty string. In that case cboArea is left unbound
            // and cboDepart is never filled, and setWhere then skips both filters because their
            // SelectedIndex is not above 0.
            if (!cu.cmp(depart[0], "")) {
                list = new Dictionary<string, string>();
                // The "all" entry with an empty code is added first so it lands at index 0.
                // Dictionary.Add throws on a repeated key, so two departments with the same name
                // would stop the form from loading.
                list.Add("- 전체 -", ""); foreach (string s in depart) {
                    work = s.Split('\t');
                    // Keyed by the name and valued by the code: for a record "A1\tNorth", the
                    // combo shows North and its Value is A1.
                    list.Add(work[1], work[0]);
                }
                // The handler runs explicitly after SelectedIndex is set to 0, because setting an
                // index that is already selected raises no SelectedIndexChanged, and cboDepart
                // would stay empty.
                cboArea.DataSource = new BindingSource(list, null);
                cboArea.DisplayMember = "Key";
                cboArea.ValueMember = "Value";
                cboArea.SelectedIndex = 0;
                cboArea_SelectedIndexChanged(null, null);
            }

            // 수집 종류
            Dictionary<string, string> flow = new Dictionary<string, string>();
            // Blank first entry so that index 0 means any kind.
            flow.Add("", "");
            flow.Add("현장", "현장");
            flow.Add("창고", "창고");
            // The "설치불가" choice filters on KIND = '-' because setWhere uses the Value, not the
            // displayed Key.
            flow.Add("설치불가", "-");
            flow.Add("DCU", "DCU");
            cboKind.DataSource = new BindingSource(flow, null);
            cboKind.DisplayMember = "Key";
            cboKind.ValueMember = "Value";
            cboKind.SelectedIndex = 0;

            // Tech Type 채우기
            cboTechType.Items.Clear();
            // The leading comma makes the split start with an empty item, which becomes the "no
            // filter" entry at index 0. For an option value "A,B", the items are "", "A" and "B".
            // The same pattern fills the meter, house and modem combos below.
            cboTechType.Items.AddRange(("," + Program.option["JALBEVIO_TECHTYPE"]).Split(','));
            cboTechType.SelectedIndex = 0;

            // Meter Type 채우기
            cboMeterType.Items.Clear();
            cboMeterType.Items.AddRange(("," + Program.option["JALBEVIO_METERTYPE"]).Split(','));
            cboMeterType.SelectedIndex = 0;

            // 설치시설 채우기
            cboHouse.Items.Clear();
            cboHouse.Items.AddRange(("," + Program.option["JALBEVIO_HOUSETYPE"]).Split(','));
            cboHouse.SelectedIndex = 0;

            // 모뎀 Type 채우기
            cboModemType.Items.Clear();
            cboModemType.Items.AddRange(("," + Program.option["JALBEVIO_MODEMTYPE"]).Split(','));
            cboModemType.SelectedIndex = 0;

            // 작업종류에 따른 Key 채우기
            Dictionary<string, string> worklistKey = new Dictionary<string, string>();
            // Maps a display label to a column name. The same map feeds the three search-key
            // combos and the eleven edit-key combos, so any column listed here can be both
            // filtered on and overwritten.
            worklistKey.Add("", "");
            worklistKey.Add("수집구분", "KIND");
            worklistKey.Add("자료구분", "WORKTYPE");
            worklistKey.Add("사업소코드", "CODE");
            worklistKey.Add("1차사업소", "AREA");
            worklistKey.Add("2차사업소", "DEPART");
            worklistKey.Add("공종", "WORKFLOW");
            worklistKey.Add("작업ID", "JOBID");
            worklistKey.Add("기술Type", "LINETYPE");
            worklistKey.Add("계기Type", "METERTYPE");
            worklistKey.Add("시설유형", "HOUSE");
            worklistKey.Add("모뎀유형", "MODEMTYPE");
            worklistKey.Add("계기번호", "OMETERNO");
            worklistKey.Add("모뎀MAC", "OMODEMNO");
            worklistKey.Add("교체계기", "CMETERNO");
            worklistKey.Add("교체모뎀/신호측정", "CMODEMNO");
            worklistKey.Add("함체봉인", "OSEAL");
            worklistKey.Add("계기봉인1", "CSEAL");
            worklistKey.Add("계기봉인2", "ESEAL");
            worklistKey.Add("분기기", "LINELEN");
            worklistKey.Add("계기종류", "METERKIND");
            worklistKey.Add("계기용량/신호강도", "METERCAPA");
            worklistKey.Add("비고1", "MEMO1");
            worklistKey.Add("비고2", "MEMO2");
            // Two labels share the MEMO1 column, which Dictionary allows because only keys must be
            // unique. Either label filters or edits the same column.
            worklistKey.Add("설치불가구분", "MEMO1");
            worklistKey.Add("설치불가사유", "REASON");
            worklistKey.Add("수집일자", "REGDATE");
            worklistKey.Add("수집자HP", "PHONENO");
            worklistKey.Add("계기사진", "METERIMG");
            worklistKey.Add("모뎀사진", "MODEMIMG");
            worklistKey.Add("신호강도사진", "POWERIMG");
            worklistKey.Add("참고사진", "ETCIMG");
            worklistKey.Add("작업자", "WORKER");
            worklistKey.Add("작업구분", "SAVETYPE");
            worklistKey.Add("변대주", "POLE");
            worklistKey.Add("DCU", "DCU");
            worklistKey.Add("승인여부", "APPR");
            worklistKey.Add("중복여부", "DUP");
            worklistKey.Add("철거여부", "DISPOSE");
            worklistKey.Add("우편번호", "POST");
            worklistKey.Add("지번주소", "ADDR");
            worklistKey.Add("도로명주", "ROAD");
            worklistKey.Add("건물명", "BUILDING");
            worklistKey.Add("사용여부", "USEYN");

            // Each combo gets its own BindingSource over the shared dictionary. Combos bound to
            // one shared source would share a current position and change selection together.
            cboSearchKey1.DataSource = new BindingSource(worklistKey, null);
            cboSearchKey1.DisplayMember = "Key";
            cboSearchKey1.ValueMember = "Value";
            cboSearchKey1.SelectedIndex = 0;
            cboSearchKey2.DataSource = new BindingSource(worklistKey, null);
            cboSearchKey2.DisplayMember = "Key";
            cboSearchKey2.ValueMember = "Value";
            cboSearchKey2.SelectedIndex = 0;
            cboSearchKey3.DataSource = new BindingSource(worklistKey, null);
            cboSearchKey3.DisplayMember = "Key";
            cboSearchKey3.ValueMember = "Value";
            cboSearchKey3.SelectedIndex = 0;
            cboEditKey1.DataSource = new BindingSource(worklistKey, null);
            cboEditKey1.DisplayMember = "Key";
            cboEditKey1.ValueMember = "Value";
            cboEditKey1.SelectedIndex = 0;
            cboEditKey2.DataSource = new BindingSource(worklistKey, null);
            cboEditKey2.DisplayMember = "Key";
            cboEditKey2.ValueMember = "Value";
            cboEditKey2.SelectedIndex = 0;
            cboEditKey3.DataSource = new BindingSource(worklistKey, null);
            cboEditKey3.DisplayMember = "Key";
            cboEditKey3.ValueMember = "Value";
            cboEditKey3.SelectedIndex = 0;
            cboEditKey4.DataSource = new BindingSource(worklistKey, null);
            cboEditKey4.DisplayMember = "Key";
            cboEditKey4.ValueMember = "Value";
            cboEditKey4.SelectedIndex = 0;
            cboEditKey5.DataSource = new BindingSource(worklistKey, null);
            cboEditKey5.DisplayMember = "Key";
            cboEditKey5.ValueMember = "Value";
            cboEditKey5.SelectedIndex = 0;
            cboEditKey6.DataSource = new BindingSource(worklistKey, null);
            cboEditKey6.DisplayMember = "Key";
            cboEditKey6.ValueMember = "Value";
            cboEditKey6.SelectedIndex = 0;
            cboEditKey7.DataSource = new BindingSource(worklistKey, null);
            cboEditKey7.DisplayMember = "Key";
            cboEditKey7.ValueMember = "Value";
            cboEditKey7.SelectedIndex = 0;
            cboEditKey8.DataSource = new BindingSource(worklistKey, null);
            cboEditKey8.DisplayMember = "Key";
            cboEditKey8.ValueMember = "Value";
            cboEditKey8.SelectedIndex = 0;
            cboEditKey9.DataSource = new BindingSource(worklistKey, null);
            cboEditKey9.DisplayMember = "Key";
            cboEditKey9.ValueMember = "Value";
            cboEditKey9.SelectedIndex = 0;
            cboEditKey10.DataSource = new BindingSource(worklistKey, null);
            cboEditKey10.DisplayMember = "Key";
            cboEditKey10.ValueMember = "Value";
            cboEditKey10.SelectedIndex = 0;
            cboEditKey11.DataSource = new BindingSource(worklistKey, null);
            cboEditKey11.DisplayMember = "Key";
            cboEditKey11.ValueMember = "Value";
            cboEditKey11.SelectedIndex = 0;

            // Both pickers start at today. setWhere strips the dashes from this text, so the
            // filter relies on the picker text using '-' separators to form yyyyMMdd.
            txtSdate.Text = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
            txtEdate.Text = txtSdate.Text;
        }
        /// <summary>
        /// Rebuilds the department combo for the chosen area. The direct call from setSearchBox
        /// passes null arguments, which is fine because neither argument is read.
        /// </summary>
        private void cboArea_SelectedIndexChanged(object sender, EventArgs e) {
            // The cast runs before the index check and unboxes SelectedItem into a KeyValuePair.
            KeyValuePair<string, string> list = (KeyValuePair<string, string>)cboArea.SelectedItem;
            Dictionary<string, string> dutyDepart = new Dictionary<string, string>();
            dutyDepart.Add("- 전체 -", "");
            // For index 0 ("all areas") only the "all" entry is listed, so no department filter
            // can be picked without first choosing an area.
            if (cboArea.SelectedIndex > 0) {
                // The department list is requested with the selected area's code, and its records
                // are parsed the same way as in setSearchBox.
                string departList = com.getDepartCode(list.Value);
                string[] depart, work;
                depart = departList.Split('|');
                foreach (string s in depart) {
                    work = s.Split('\t');
                    dutyDepart.Add(work[1], work[0]);
                }
            }
            // A new binding on each area change resets cboDepart to its "all" entry at index 0, so
            // a department from the previous area can never stay selected.
            cboDepart.DataSource = new BindingSource(dutyDepart, null);
            cboDepart.DisplayMember = "Key";
            cboDepart.ValueMember = "Value";
            cboDepart.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the WHERE clause from every filter control. Each condition is appended with AND,
        /// so all filters must match. The string starts as "1=1", so each term can always be
        /// prefixed with AND.
        /// </summary>
        private string setWhere() {
            // The seed is never empty, so each later where.Equals("") test is false and every term
            // gets " AND ".
            string where = "1=1";

            // For example, choosing 현장 appends " AND KIND='현장' ".
            if (cboKind.SelectedIndex > 0) {
                KeyValuePair<string, string> wtype = (KeyValuePair<string, string>)cboKind.SelectedItem;
                where += " AND KIND='" + wtype.Value + "' ";
            }

            // 사용자 관리사업소 검색 - 21.9.11
            string adminArea = Program.userid.Equals("") ? "" : com.getAdminScope(Program.userid);
            // An empty userid skips the lookup. A non-empty admin scope restricts AREA, and this
            // is AND-ed with any area chosen in cboArea, so a different choice there matches no
            // rows.
            if (!adminArea.Equals("")) where += " AND AREA = '" + adminArea + "' ";

            // 수집 일자
            if (chkSearchTerm.Checked) {
                where += " AND " +
                    (Program.dbKind.Equals("SQLITE") ? "SUBSTR(REGDATE, 1, 8)" : "SUBSTRING(REGDATE, 1, 8)") +
                    " >= '" + txtSdate.Text.Replace("-", "").Trim() + "' AND " +
                   (Program.dbKind.Equals("SQLITE") ? "SUBSTR(REGDATE, 1, 8)" : "SUBSTRING(REGDATE, 1, 8)") +
                    " <= '" + txtEdate.Text.Replace("-", "").Trim() + "' ";
            }

            // 설치 시설
            if (cboHouse.SelectedIndex > 0)
                where += " AND  HOUSE='" + cboHouse.Text.Trim() + "' ";

            // Tech Type
            if (cboTechType.SelectedIndex > 0)
                where += " AND  LINETYPE='" + cboTechType.Text.Trim() + "' ";

            // Meter Type
            if (cboMeterType.SelectedIndex > 0)
                where += " AND  METERTYPE='" + cboMeterType.Text.Trim() + "' ";

            // Modem Type
            if (cboModemType.SelectedIndex > 0)
                where += " AND  MODEMTYPE='" + cboModemType.Text.Trim() + "' ";

            // 사업소 검색
            if (cboDepart.SelectedIndex > 0) {
                // DEPART is compared with the selected entry's Key, the display text from the
                // department list.
                KeyValuePair<string, string> depart = (KeyValuePair<string, string>)cboDepart.SelectedItem;
                where += (where.Equals("") ? "" : " AND ") + " DEPART = '" + depart.Key + "' ";
            }
            // AREA is compared with the selected entry's Value, the code from the department list.
            if (cboArea.SelectedIndex > 0) {
                KeyValuePair<string, string> area = (KeyValuePair<string, string>)cboArea.SelectedItem;
                where += (where.Equals("") ? "" : " AND ") + " AREA = '" + area.Value + "' ";
            }

            // 기타검색 항목
            foreach (Control c in pnlOption.Controls) {
                // The loop walks only the direct children of pnlOption, so the edit combos inside
                // pnlEdit are never picked up here. Search combos left at index 0 add nothing.
                if (c.Name.IndexOf("cboSearchKey") > -1) {
                    if (((ComboBox)c).SelectedIndex == 0) continue;
                    KeyValuePair<string, string> key = (KeyValuePair<string, string>)((ComboBox)c).SelectedItem;
                    // The numeric suffix links each key combo to its text box: cboSearchKey2 pairs
                    // with txtSearchText2.
                    string num = c.Name.Replace("cboSearchKey", "");
                    // The value is always compared with '=', and single quotes are stripped from
                    // it, so searching for O'Neil compares against ONeil. An empty text box adds a
                    // condition column = ''.
                    Control[] tmp = pnlOption.Controls.Find("txtSearchText" + num, true);
                    if (tmp.Length > 0) {
                        where += (where.Equals("") ? "" : " AND ") + " " + key.Value + " = '" + ((TextBox)tmp[0]).Text.Trim().Replace("'","") + "' ";
                    }
                }
            }
            // With only the date range ticked and a start and end date of the same day D, the
            // result is "1=1 AND SUBSTR(REGDATE, 1, 8) >= 'D' AND SUBSTR(REGDATE, 1, 8) <= 'D' ".
            // The string compare is inclusive at both ends and orders correctly because both sides
            // are fixed-width digits. On databases other than SQLite, SUBSTRING is used instead of
            // SUBSTR.
            return where;
        }
        /// <summary>
        /// Also called from btnModify_Click after an update so the grid shows the changed rows.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) {
            refresh_dgv();
        }
        /// <summary>
        /// Applies the edit panel to every record that matches the current search filters, not to
        /// the rows now in the grid. Filters changed since the last search therefore pick a
        /// different set.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e) {
            // Built once and used for both the count and the UPDATE, so the confirmed count and
            // the updated set come from the same condition.
            string where = setWhere();
            string column = setQuery();
            // An empty SET list means validation failed or the user declined a blank value, or no
            // edit key was chosen; in each case the method stops silently, since setQuery has
            // already shown its own message.
            if(column.Equals("")) return;

            // Counted before asking, so the user sees how many records will change. A count below
            // 1 stops here with a notice.
            int effCount = com.getCountZENVITEC_COLLIST(where);
            if (effCount < 1) {
                System.Windows.Forms.MessageBox.Show("적용할 대상 자료가 없습니다.", "적용대상 없음"
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } else if(cu.cmp(column, "")) {
                System.Windows.Forms.MessageBox.Show("변경 내용이 없습니다.", "변경내용 없음"
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } else {
                // The default button is Yes, so pressing Enter runs the update.
                DialogResult dr = System.Windows.Forms.MessageBox.Show(effCount.ToString("n0") + "개의 자료에 변경내용이 적용됩니다.\n\n실행할까요?", "자료변경 확인"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.Yes) {
                    // The table name comes from Program.tbl. For example, with APPR set to Y and
                    // only a kind filter, the query reads "update <table> set APPR = 'Y' where 1=1
                    // AND KIND='현장' ".
                    string query = "update " + Program.tbl["COLLIST"] + " set " + column + " where " + where;
                    // The count returned here is shown to the user and may differ from effCount if
                    // data changed between the two calls.
                    int c = db.simpleUpdate(query);
                    System.Windows.Forms.MessageBox.Show(c.ToString("n0") + "개의 자료가 변경되었습니다.", "변경 완료"
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    lblMessage.Text = c.ToString("n0") + "개의 자료가 변경되었습니다.";
                    // Re-runs the search with the same filters, which now reflect the updated
                    // values. Rows changed in a filtered column can drop out of the grid.
                    btnSearch_Click(btnSearch, null);
                }
            }
        }
        
        /// <summary>
        /// Builds the SET list from the edit pairs and returns an empty string on any failed check.
        /// The checks are: key columns such as CODE, AREA, DEPART and REGDATE must not be blank;
        /// the APPR, DUP, DISPOSE and USEYN flags accept only Y or N; and any other blank value
        /// needs explicit confirmation.
        /// </summary>
        private string setQuery() {
            string column = "";
            // Edit pairs are visited in pnlEdit.Controls order. The designer added pair 11 first,
            // so the SET list runs from pair 11 down to pair 1. Picking the same column in two
            // pairs puts it in the list twice.
            foreach (Control c in pnlEdit.Controls) {
                if (c.Name.IndexOf("cboEditKey") > -1) {
                    if (((ComboBox)c).SelectedIndex == 0) continue;
                    KeyValuePair<string, string> key = (KeyValuePair<string, string>)((ComboBox)c).SelectedItem;
                    string num = c.Name.Replace("cboEditKey", "");
                    // The search is recursive, so starting from pnlOption still reaches the text
                    // boxes inside its child pnlEdit.
                    Control[] tmp = pnlOption.Controls.Find("txtEditText" + num, true);
                    if (tmp.Length > 0) {

                        // Each required-field check puts the focus on the offending text box and
                        // returns at once, so later pairs are not checked and nothing is updated.
                        if (key.Value.Equals("CODE") && cu.cmp(((TextBox)tmp[0]).Text, ""))
                        {
                            System.Windows.Forms.MessageBox.Show("사업소 코드는 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }
                        if (key.Value.Equals("AREA") && cu.cmp(((TextBox)tmp[0]).Text, ""))
                        {
                            System.Windows.Forms.MessageBox.Show("1차사업소는 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }
                        if (key.Value.Equals("DEPART") && cu.cmp(((TextBox)tmp[0]).Text, ""))
                        {
                            System.Windows.Forms.MessageBox.Show("2차사업소는 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }
                        if (key.Value.Equals("LINETYPE") && cu.cmp(((TextBox)tmp[0]).Text, ""))
                        {
                            System.Windows.Forms.MessageBox.Show("기술Type은 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }
                        if (key.Value.Equals("METERTYPE") && cu.cmp(((TextBox)tmp[0]).Text, ""))
                        {
                            System.Windows.Forms.MessageBox.Show("계기Type은 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }
                        if (key.Value.Equals("HOUSE") && cu.cmp(((TextBox)tmp[0]).Text, ""))
                        {
                            System.Windows.Forms.MessageBox.Show("시설유형은 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }
                        if (key.Value.Equals("MODEMTYPE") && cu.cmp(((TextBox)tmp[0]).Text, ""))
                        {
                            System.Windows.Forms.MessageBox.Show("모뎀유형은 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }
                        if (key.Value.Equals("LINELEN") && cu.cmp(((TextBox)tmp[0]).Text, ""))
                        {
                            System.Windows.Forms.MessageBox.Show("분기기는 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }
                        if (key.Value.Equals("REGDATE") && cu.cmp(((TextBox)tmp[0]).Text, ""))
                        {
                            System.Windows.Forms.MessageBox.Show("수집일자는 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }
                        if (key.Value.Equals("PHONENO") && cu.cmp(((TextBox)tmp[0]).Text, ""))
                        {
                            System.Windows.Forms.MessageBox.Show("수집자HP는 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }
                        // The flag columns reject anything but Y or N, including blank, so they
                        // never reach the blank confirmation below.
                        if (key.Value.Equals("APPR") && !cu.cmp(((TextBox)tmp[0]).Text, "Y") && !cu.cmp(((TextBox)tmp[0]).Text, "N"))
                        {
                            System.Windows.Forms.MessageBox.Show("승인여부는 Y 또는 N을 입력하여야 합니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }
                        if (key.Value.Equals("DUP") && !cu.cmp(((TextBox)tmp[0]).Text, "Y") && !cu.cmp(((TextBox)tmp[0]).Text, "N"))
                        {
                            System.Windows.Forms.MessageBox.Show("중복여부는 Y 또는 N을 입력하여야 합니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }
                        if (key.Value.Equals("DISPOSE") && !cu.cmp(((TextBox)tmp[0]).Text, "Y") && !cu.cmp(((TextBox)tmp[0]).Text, "N"))
                        {
                            System.Windows.Forms.MessageBox.Show("철거여부는 Y 또는 N을 입력하여야 합니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }
                        if (key.Value.Equals("USEYN") && !cu.cmp(((TextBox)tmp[0]).Text, "Y") && !cu.cmp(((TextBox)tmp[0]).Text, "N"))
                        {
                            System.Windows.Forms.MessageBox.Show("사용여부는 Y 또는 N을 입력하여야 합니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((TextBox)tmp[0]).Focus();
                            return "";
                        }

                        // This check is reached only for optional columns left blank. Answering No
                        // stops the whole edit; Yes writes '' to that column.
                        if (cu.cmp(((TextBox)tmp[0]).Text, "")) {
                            DialogResult result = System.Windows.Forms.MessageBox.Show(key.Key + " 항목을 공란으로 변경하는것이 맞습니까?",
                                "공란 변경 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.No) {
                                ((TextBox)tmp[0]).Focus();
                                return "";
                            }
                        }
                        // The text is trimmed and single quotes are removed before it is quoted.
                        // Pairs are joined with ", ": APPR = Y with MEMO1 = x gives " APPR = 'Y' ,
                        // MEMO1 = 'x' ".
                        column += (column.Equals("") ? "" : ", ") + " " + key.Value + " = '" + ((TextBox)tmp[0]).Text.Trim().Replace("'", "") + "' ";
                    }
                }
            }
            // Empty when every edit key is at index 0, which btnModify_Click treats the same as a
            // failed check.
            return column;
        }
        /// <summary>
        /// Moves and widens controls by the change in form width since the last pass. Each column
        /// gets an equal share of the change, and each control is shifted by the shares of the
        /// columns to its left. btnModify and btnSearch are buttons and are not touched here; they
        /// follow the right edge through their Top|Right anchor.
        /// </summary>
        private void frmDataManager_ResizeEnd(object sender, EventArgs e) {
            // A negative gap when the form is shrunk moves and narrows controls the same way in
            // reverse.
            int gap = this.Width - formWidth;
            // Integer division happens before the conversion to double, so the share is a whole
            // number. Growing by 230 pixels gives 230/11 = 20, and shrinking by 230 gives -20
            // because division truncates toward zero. The remainder is never applied.
            double width = gap / 11;
            string num;
            foreach (Control c in pnlEdit.Controls) {
                // Removing the letters leaves the pair number, so cboEditKey11 and txtEditText11
                // both give "11". Any control handled below needs a name ending in digits for
                // int.Parse to succeed.
                num = System.Text.RegularExpressions.Regex.Replace(c.Name, "[a-zA-Z]", "");
                if (c.GetType() == typeof(ComboBox) || c.GetType() == typeof(Label) || c.GetType() == typeof(TextBox)) {
                    // Pair 1 sits at the left edge, so it only widens.
                    if (c.Name.Equals("cboEditKey1") || c.Name.Equals("txtEditText1"))
                    {
                        c.Width = c.Width + (int)width;
                    }
                    else
                    {
                        // Pair n moves by the shares of the n-1 pairs to its left. With a share of
                        // 20, pair 11 moves from 1003 to 1203 and widens from 99 to 119, ending at
                        // 1322, just short of btnModify, which the anchor moves from 1104 to 1334.
                        c.Left = c.Left + (int)(width * (int.Parse(num) - 1));
                        c.Width = c.Width + (int)width;
                    }
                }
            }

            // 수집일자
            width = gap / 12;
            // The top row is split into 12 shares, 230/12 = 19 for the same resize. The checkbox
            // spans both date pickers, so it takes two shares while each picker takes one.
            chkSearchTerm.Width = chkSearchTerm.Width + (int)(width * 2);
            txtSdate.Width = txtSdate.Width + (int)width;
            txtEdate.Left = txtEdate.Left + (int)width;
            txtEdate.Width = txtEdate.Width + (int)width;

            // From here, each label/combo pair moves by the shares of all the columns to its left
            // (two for the dates, then one per pair) and widens by one share.
            lblArea.Left = lblArea.Left + (int)(width * 2);
            lblArea.Width = lblArea.Width + (int)width;
            cboArea.Left = cboArea.Left + (int)(width * 2);
            cboArea.Width = cboArea.Width + (int)width;

            lblDepart.Left = lblDepart.Left + (int)(width * 3);
            lblDepart.Width = lblDepart.Width + (int)width;
            cboDepart.Left = cboDepart.Left + (int)(width * 3);
            cboDepart.Width = cboDepart.Width + (int)width;

            lblKind.Left = lblKind.Left + (int)(width * 4);
            lblKind.Width = lblKind.Width + (int)width;
            cboKind.Left = cboKind.Left + (int)(width * 4);
            cboKind.Width = cboKind.Width + (int)width;

            lblTechType.Left = lblTechType.Left + (int)(width * 5);
            lblTechType.Width = lblTechType.Width + (int)width;
            cboTechType.Left = cboTechType.Left + (int)(width * 5);
            cboTechType.Width = cboTechType.Width + (int)width;

            lblMtrType.Left = lblMtrType.Left + (int)(width * 6);
            lblMtrType.Width = lblMtrType.Width + (int)width;
            cboMeterType.Left = cboMeterType.Left + (int)(width * 6);
            cboMeterType.Width = cboMeterType.Width + (int)width;

            lblHouse.Left = lblHouse.Left + (int)(width * 7);
            lblHouse.Width = lblHouse.Width + (int)width;
            cboHouse.Left = cboHouse.Left + (int)(width * 7);
            cboHouse.Width = cboHouse.Width + (int)width;

            lblModType.Left = lblModType.Left + (int)(width * 8);
            lblModType.Width = lblModType.Width + (int)width;
            cboModemType.Left = cboModemType.Left + (int)(width * 8);
            cboModemType.Width = cboModemType.Width + (int)width;


            // The three search pairs continue the same pattern. Search pair 3 moves by 11 shares,
            // 209 pixels in the example, from 1004 to 1213, and widens from 98 to 117.
            cboSearchKey1.Left = cboSearchKey1.Left + (int)(width * 9);
            cboSearchKey1.Width = cboSearchKey1.Width + (int)width;
            txtSearchText1.Left = txtSearchText1.Left + (int)(width * 9);
            txtSearchText1.Width = txtSearchText1.Width + (int)width;

            cboSearchKey2.Left = cboSearchKey2.Left + (int)(width * 10);
            cboSearchKey2.Width = cboSearchKey2.Width + (int)width;
            txtSearchText2.Left = txtSearchText2.Left + (int)(width * 10);
            txtSearchText2.Width = txtSearchText2.Width + (int)width;

            cboSearchKey3.Left = cboSearchKey3.Left + (int)(width * 11);
            cboSearchKey3.Width = cboSearchKey3.Width + (int)width;
            txtSearchText3.Left = txtSearchText3.Left + (int)(width * 11);
            txtSearchText3.Width = txtSearchText3.Width + (int)width;

            // Stored so the next resize is measured from this width. Pixels lost to rounding are
            // not carried over, so repeated resizes can drift from the designer layout.
            formWidth = this.Width;
        }

        /// <summary>
        /// Clears the owner's reference to this form when it closes, so the owner no longer points
        /// at a closed form.
        /// </summary>
        private void frmDataManager_FormClosing(object sender, FormClosingEventArgs e) {
            if (jalbevioForm != null) jalbevioForm.fmDataManager = null;
        }
    }
}
