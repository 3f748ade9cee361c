/*
 * Shows DCU collection records in a read-only grid filtered by a row of search controls, and
 * applies bulk column updates to every row matching the same filters. On load it takes the db and
 * com objects from the main form, fills the filter and edit-key combo boxes, then runs the first
 * search. setWhere turns the current filter controls into a WHERE text that both refresh_dgv and
 * btnModify_Click use, so an update hits the rows the filters select at the moment of the click.
 * setQuery builds the SET list from up to eleven edit-key and text pairs and returns an empty
 * string to cancel the update. A resize handler spreads the window's width change across the
 * filter and edit rows, and closing the form clears the main form's reference to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalbevio
{
    public partial class frmDcuDataManager : Form

    {
        /// <summary>
        /// Database helper copied from jalbevioForm in the Load handler; btnModify_Click runs the
        /// UPDATE statement through it.
        /// </summary>
        private dbCommon db;
        /// <summary>
        /// Query helper copied from jalbevioForm on load; it supplies the grid rows, row counts,
        /// department lists and the user's area scope used here.
        /// </summary>
        private common com;
        private commonUtil cu = new commonUtil();
        /// <summary>
        /// Must be assigned before the form is shown, because the Load handler reads db and com
        /// from it without a null check.
        /// </summary>
        public frmJalbevio jalbevioForm = null;
        /// <summary>
        /// Form width at the last layout pass; frmDcuDataManager_ResizeEnd subtracts it from the
        /// new width to get the pixels to distribute, then stores the new width.
        /// </summary>
        private int formWidth = 0;
        private logWriter lw = new logWriter();

        public frmDcuDataManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the search box setup fills the combos and date boxes that setWhere
        /// reads, so it has to run before the first refresh_dgv call.
        /// </summary>
        private void frmDcuDataManager_Load(object sender, EventArgs e)
        {
            // The window title shows the connected database from Program.Database.
            this.Text = "DCU 자료관리 :: " + Program.Database;
            db = jalbevioForm.db;
            com = jalbevioForm.com;

            // Cleared until refresh_dgv writes the number of rows found.
            lblMessage.Text = "";

            dgv.Dock = DockStyle.Fill;
            // Checked by default so the first search only covers the date range, which
            // setSearchBox sets to today for both ends.
            chkSearchTerm.Checked = true;

            setSearchBox();
            
            refresh_dgv();

            // Captured after the first search so the first resize measures its change from the
            // loaded width.
            formWidth = this.Width;
        }

        /// <summary>
        /// Applies grid styling and sets captions, widths and alignment by column position.
        /// refresh_dgv calls it after every binding so the bound columns get these settings.
        /// Captions are matched only by index, so the bound table must have at least 72 columns in
        /// this order, or Columns[cell] throws ArgumentOutOfRangeException.
        /// </summary>
        private void setDgv()
        {
            dgv.ReadOnly = true;

            // Plain and alternating rows get two shades of blue so neighbouring records are easy
            // to tell apart in the wide grid.
            dgv.DefaultCellStyle.BackColor = Color.FromArgb(228, 239, 255);
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(188, 199, 216);
            // One row at a time, no resizing of rows and no blank new-row line, which matches the
            // read-only grid; edits go through the edit panel instead.
            dgv.MultiSelect = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AllowUserToAddRows = false;

            dgv.RowHeadersVisible = false;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            // Index 0 is captioned as a running number; indices 1 to 71 follow the column order of
            // the table returned by getZENVITEC_DCULIST.
            setDgvColumn(0, "순번", 60, "center");

            setDgvColumn(1, "식별번호", 80, "center");
            setDgvColumn(2, "수집구분", 80, "center");
            setDgvColumn(3, "차수", 80, "center");
            setDgvColumn(4, "사업소 코드", 70, "center");
            setDgvColumn(5, "본부", 120, "center");
            setDgvColumn(6, "지사", 120, "center");
            setDgvColumn(7, "전주번호", 80, "center");
            setDgvColumn(8, "전주명", 120, "left");
            setDgvColumn(9, "통신방식", 100, "center");
            setDgvColumn(10, "시설형태", 100, "center");
            setDgvColumn(11, "설비명", 100, "center");
            setDgvColumn(12, "설비ID", 70, "center");
            setDgvColumn(13, "제조번호", 70, "center");
            setDgvColumn(14, "설비정보1", 80, "center");
            setDgvColumn(15, "설비정보2", 80, "center");
            setDgvColumn(16, "설비정보3", 80, "center");
            setDgvColumn(17, "설비정보4", 80, "center");
            setDgvColumn(18, "설비정보5", 80, "center");
            setDgvColumn(19, "인하선공정", 80, "center");
            setDgvColumn(20, "CT형수량", 80, "center");
            setDgvColumn(21, "전압형수량", 80, "center");
            setDgvColumn(22, "옵션4", 80, "center");
            setDgvColumn(23, "옵션5", 80, "center");
            setDgvColumn(24, "옵션6", 80, "center");
            setDgvColumn(25, "옵션7", 80, "center");
            setDgvColumn(26, "옵션8", 80, "center");
            setDgvColumn(27, "옵션9", 80, "center");
            setDgvColumn(28, "옵션10", 80, "center");
            setDgvColumn(29, "암타이밴드", 80, "center");
            setDgvColumn(30, "필름밴드", 80, "center");
            setDgvColumn(31, "크래들", 80, "center");
            setDgvColumn(32, "접지선", 80, "center");
            setDgvColumn(33, "자재5", 80, "center");
            setDgvColumn(34, "자재6", 80, "center");
            setDgvColumn(35, "자재7", 80, "center");
            setDgvColumn(36, "자재8", 80, "center");
            setDgvColumn(37, "자재9", 80, "center");
            setDgvColumn(38, "자재10", 80, "center");
            setDgvColumn(39, "전주명찰사진", 100, "center");
            setDgvColumn(40, "시공전사진", 100, "center");
            setDgvColumn(41, "시공후사진", 100, "center");
            setDgvColumn(42, "크래들사진", 100, "center");
            setDgvColumn(43, "DCU내부사진", 100, "center");
            setDgvColumn(44, "사진6", 100, "center");
            setDgvColumn(45, "사진7", 100, "center");
            setDgvColumn(46, "사진8", 100, "center");
            setDgvColumn(47, "사진9", 100, "center");
            setDgvColumn(48, "사진10", 100, "center");
            setDgvColumn(49, "비고", 120, "center");
            setDgvColumn(50, "메모2", 120, "center");
            setDgvColumn(51, "메모3", 120, "center");
            setDgvColumn(52, "메모4", 120, "center");
            setDgvColumn(53, "메모5", 120, "center");
            setDgvColumn(54, "작업자", 120, "center");
            setDgvColumn(55, "작업자사진", 100, "center");
            setDgvColumn(56, "작업자사진2", 100, "center");
            setDgvColumn(57, "위치", 80, "center");
            setDgvColumn(58, "수집자", 80, "center");
            setDgvColumn(59, "승인여부", 80, "center");
            setDgvColumn(60, "수집일자", 80, "center");
            setDgvColumn(61, "수정일자", 80, "center");
            setDgvColumn(62, "중복여부", 80, "center");
            setDgvColumn(63, "철거여부", 80, "center");
            setDgvColumn(64, "사용여부", 80, "center");
            setDgvColumn(65, "작업ID", 80, "center");
            setDgvColumn(66, "우편번호", 80, "center");
            setDgvColumn(67, "주소", 200, "center");
            setDgvColumn(68, "도로명주소", 200, "center");
            setDgvColumn(69, "건물명", 80, "center");
            setDgvColumn(70, "수집자명", 100, "center");
            setDgvColumn(71, "소속업체", 100, "center");
        }

        /// <summary>
        /// Alignment text is compared case-insensitively: "center" gives MiddleCenter, "right"
        /// gives MiddleRight, and any other text, such as "left", falls back to MiddleLeft. Header
        /// captions are always centred whatever the cell alignment.
        /// </summary>
        private void setDgvColumn(int cell, string caption, int width, string align)
        {
            dgv.Columns[cell].HeaderText = caption;
            dgv.Columns[cell].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[cell].Width = width;
            dgv.Columns[cell].DefaultCellStyle.Alignment = (align.ToLower().Equals("center") ? DataGridViewContentAlignment.MiddleCenter : (align.ToLower().Equals("right") ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft));
        }

        /// <summary>
        /// Rebuilds the WHERE text from the current filters, fetches matching rows, binds them
        /// through a fresh BindingSource, shows the count and re-applies the column settings. The
        /// search button and the post-update refresh both go through here.
        /// </summary>
        private void refresh_dgv()
        {
            string where = setWhere();

            // al[0] carries the row count and al[1] a DataSet whose first table is bound to the
            // grid; the other arguments are passed exactly as shown.
            ArrayList al = com.getZENVITEC_DCULIST("", 0, 0, where, "SEQ");
            BindingSource bs = new BindingSource();
            bs.DataSource = ((DataSet)al[1]).Tables[0];
            dgv.DataSource = bs;

            // The count is formatted with thousands separators, so 12345 displays as "12,345".
            lblMessage.Text = cu.nlz(al[0]).ToString("n0") + "개의 자료가 검색되었습니다.";

            // Runs after DataSource is set, since the columns it indexes exist only once the table
            // is bound.
            setDgv();
        }

        /// <summary>
        /// Fills every filter and edit combo and sets the default date range. In each list the item
        /// at index 0 means "no selection", which setWhere and setQuery both treat as skip.
        /// </summary>
        private void setSearchBox()
        {
            string[] list;
            // The result is a '|'-separated list whose entries are "code\tname"; an empty first
            // entry skips the area setup entirely, leaving cboArea and cboDepart unbound.
            string area = com.getDepartCode("");
            list = area.Split('|');
            
            if (!cu.cmp(list[0], ""))
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                // The "- 전체 -" item with an empty value sits at index 0 so selecting it applies no
                // area filter.
                dic.Add("- 전체 -", "");

                foreach (string s in list)
                {
                    string[] temp = s.Split('\t');
                    // Keyed by display name so the combo shows names and returns codes through
                    // ValueMember; a repeated name makes Dictionary.Add throw, and an entry
                    // without a tab throws on temp[1].
                    dic.Add(temp[1], temp[0]);
                }

                cboArea.DataSource = new BindingSource(dic, null);
                cboArea.DisplayMember = "Key";
                cboArea.ValueMember = "Value";
                cboArea.SelectedIndex = 0;

                // Called directly so cboDepart is filled for the initial selection; assigning
                // SelectedIndex 0 when it is already 0 does not by itself guarantee the event
                // fires.
                cboArea_SelectedIndexChanged(null, null);
            }

            // The empty first entry keeps index 0 as "any kind"; only index 1 adds a KIND filter.
            Dictionary<string, string> dic2 = new Dictionary<string, string>();
            dic2.Add("", "");
            dic2.Add("DCU", "DCU");

            cboKind.DataSource = new BindingSource(dic2, null);
            cboKind.DisplayMember = "Key";
            cboKind.ValueMember = "Value";
            cboKind.SelectedIndex = 0;

            cboWorkType.Items.Clear();
            // Index 0 is blank so the default applies no WORKTYPE filter; the other items are sent
            // as the literal text shown.
            cboWorkType.Items.AddRange(new string[] { "", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            cboWorkType.SelectedIndex = 0;

            cboCommType.Items.Clear();
            // The leading comma makes the first split item empty, so "A,B" becomes "", "A", "B"
            // and index 0 stays as "no filter".
            cboCommType.Items.AddRange(("," + Program.option["DCU_COMMTYPE"]).Split(','));
            cboCommType.SelectedIndex = 0;

            cboEquip.Items.Clear();
            cboEquip.Items.AddRange(("," + Program.option["DCU_EQUIP"]).Split(','));
            cboEquip.SelectedIndex = 0;

            cboSetType.Items.Clear();
            cboSetType.Items.AddRange(("," + Program.option["DCU_SETTYPE"]).Split(','));
            cboSetType.SelectedIndex = 0;

            // Maps on-screen labels to table column names. setWhere and setQuery put the chosen
            // Value straight into the SQL text as the column name, so every Value here must be a
            // real column of zenvitec_dcu.
            Dictionary<string, string> setKey = new Dictionary<string, string>();
            setKey.Add("", "");
            setKey.Add("수집구분", "KIND");
            setKey.Add("차수", "WORKTYPE");
            setKey.Add("사업소코드", "CODE");
            setKey.Add("1차사업소", "AREA");
            setKey.Add("2차사업소", "DEPART");
            setKey.Add("변대주번호", "POLENO");
            setKey.Add("변대주이름", "POLENAME");
            setKey.Add("통신방식", "COMMTYPE");
            setKey.Add("시설형태", "SETTYPE");
            setKey.Add("설비", "EQUIP");
            setKey.Add("설비ID", "EQUIPID");
            setKey.Add("설비제조번호", "MAKENO");
            setKey.Add("설비정보1", "VALUE1");
            setKey.Add("설비정보2", "VALUE2");
            setKey.Add("설비정보3", "VALUE3");
            setKey.Add("설비정보4", "VALUE4");
            setKey.Add("설비정보5", "VALUE5");
            setKey.Add("인하선공정", "OPTION1");
            setKey.Add("CT형수량", "OPTION2");
            setKey.Add("전압형수량", "OPTION3");
            setKey.Add("옵션4", "OPTION4");
            setKey.Add("옵션5", "OPTION5");
            setKey.Add("옵션6", "OPTION6");
            setKey.Add("옵션7", "OPTION7");
            setKey.Add("옵션8", "OPTION8");
            setKey.Add("옵션9", "OPTION9");
            setKey.Add("옵션10", "OPTION10");
            setKey.Add("암타이밴드", "PART1");
            setKey.Add("필름밴드", "PART2");
            setKey.Add("크래들", "PART3");
            setKey.Add("접지선", "PART4");
            setKey.Add("자재5", "PART5");
            setKey.Add("자재6", "PART6");
            setKey.Add("자재7", "PART7");
            setKey.Add("자재8", "PART8");
            setKey.Add("자재9", "PART9");
            setKey.Add("자재10", "PART10");
            setKey.Add("변대주사진", "PHOTO1");
            setKey.Add("시공전사진", "PHOTO2");
            setKey.Add("시공후사진", "PHOTO3");
            setKey.Add("커플러사진", "PHOTO4");
            setKey.Add("DCU내부사진", "PHOTO5");
            setKey.Add("사진6", "PHOTO6");
            setKey.Add("사진7", "PHOTO7");
            setKey.Add("사진8", "PHOTO8");
            setKey.Add("사진9", "PHOTO9");
            setKey.Add("사진10", "PHOTO10");
            setKey.Add("비고", "MEMO1");
            setKey.Add("메모2", "MEMO2");
            setKey.Add("메모3", "MEMO3");
            setKey.Add("메모4", "MEMO4");
            setKey.Add("메모5", "MEMO5");
            setKey.Add("작업자", "WORKERS");
            setKey.Add("작업자사진", "WORKERSPHOTO1");
            setKey.Add("작업자사진2", "WORKERSPHOTO2");
            setKey.Add("수집일자", "REGDATE");
            setKey.Add("수집자HP", "PHONENO");
            setKey.Add("중복여부", "DUP");
            setKey.Add("철거여부", "DISPOSE");
            setKey.Add("작업ID", "JOBID");
            setKey.Add("우편번호", "POST");
            setKey.Add("지번주소", "ADDR");
            setKey.Add("도로명주", "ROAD");
            setKey.Add("건물명", "BUILDING");
            setKey.Add("사용여부", "USEYN");

            // One dictionary feeds three search combos and eleven edit combos, but each gets its
            // own BindingSource, so each combo keeps its own current position and selection.
            cboSearchKey1.DataSource = new BindingSource(setKey, null);
            cboSearchKey1.DisplayMember = "Key";
            cboSearchKey1.ValueMember = "Value";
            cboSearchKey1.SelectedIndex = 0;

            cboSearchKey2.DataSource = new BindingSource(setKey, null);
            cboSearchKey2.DisplayMember = "Key";
            cboSearchKey2.ValueMember = "Value";
            cboSearchKey2.SelectedIndex = 0;

            cboSearchKey3.DataSource = new BindingSource(setKey, null);
            cboSearchKey3.DisplayMember = "Key";
            cboSearchKey3.ValueMember = "Value";
            cboSearchKey3.SelectedIndex = 0;

            cboEditKey1.DataSource = new BindingSource(setKey, null);
            cboEditKey1.DisplayMember = "Key";
            cboEditKey1.ValueMember = "Value";
            cboEditKey1.SelectedIndex = 0;

            cboEditKey2.DataSource = new BindingSource(setKey, null);
            cboEditKey2.DisplayMember = "Key";
            cboEditKey2.ValueMember = "Value";
            cboEditKey2.SelectedIndex = 0;

            cboEditKey3.DataSource = new BindingSource(setKey, null);
            cboEditKey3.DisplayMember = "Key";
            cboEditKey3.ValueMember = "Value";
            cboEditKey3.SelectedIndex = 0;

            cboEditKey4.DataSource = new BindingSource(setKey, null);
            cboEditKey4.DisplayMember = "Key";
            cboEditKey4.ValueMember = "Value";
            cboEditKey4.SelectedIndex = 0;

            cboEditKey5.DataSource = new BindingSource(setKey, null);
            cboEditKey5.DisplayMember = "Key";
            cboEditKey5.ValueMember = "Value";
            cboEditKey5.SelectedIndex = 0;

            cboEditKey6.DataSource = new BindingSource(setKey, null);
            cboEditKey6.DisplayMember = "Key";
            cboEditKey6.ValueMember = "Value";
            cboEditKey6.SelectedIndex = 0;

            cboEditKey7.DataSource = new BindingSource(setKey, null);
            cboEditKey7.DisplayMember = "Key";
            cboEditKey7.ValueMember = "Value";
            cboEditKey7.SelectedIndex = 0;

            cboEditKey8.DataSource = new BindingSource(setKey, null);
            cboEditKey8.DisplayMember = "Key";
            cboEditKey8.ValueMember = "Value";
            cboEditKey8.SelectedIndex = 0;

            cboEditKey9.DataSource = new BindingSource(setKey, null);
            cboEditKey9.DisplayMember = "Key";
            cboEditKey9.ValueMember = "Value";
            cboEditKey9.SelectedIndex = 0;

            cboEditKey10.DataSource = new BindingSource(setKey, null);
            cboEditKey10.DisplayMember = "Key";
            cboEditKey10.ValueMember = "Value";
            cboEditKey10.SelectedIndex = 0;

            cboEditKey11.DataSource = new BindingSource(setKey, null);
            cboEditKey11.DisplayMember = "Key";
            cboEditKey11.ValueMember = "Value";
            cboEditKey11.SelectedIndex = 0;

            // Both ends default to today in yyyy-MM-dd form; setWhere removes the dashes before
            // comparing them with REGDATE.
            txtSdate.Text = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
            txtEdate.Text = txtSdate.Text;
        }

        /// <summary>
        /// Refills cboDepart with the departments of the selected area. At index 0 (all areas) it
        /// only holds the "- 전체 -" entry, so no department filter is possible until an area is
        /// chosen.
        /// </summary>
        private void cboArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            KeyValuePair<string, string> kvp = (KeyValuePair<string, string>)cboArea.SelectedItem;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("- 전체 -", "");

            // SelectedItem is read before this test, so cboArea must already be bound to the
            // dictionary when this runs.
            if (cboArea.SelectedIndex > 0)
            {
                // The area code, not its name, is passed to getDepartCode to list that area's
                // departments in the same "code\tname" format.
                string area = com.getDepartCode(kvp.Value);

                string[] list = area.Split('|');
                foreach (string s in list)
                {
                    string[] temp = s.Split('\t');
                    dic.Add(temp[1], temp[0]);
                }
            }

            cboDepart.DataSource = new BindingSource(dic, null);
            cboDepart.DisplayMember = "Key";
            cboDepart.ValueMember = "Value";
            // Resetting to index 0 drops any department chosen under the previous area.
            cboDepart.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the WHERE text from every filter control. It starts with "1=1" so each condition
        /// can be appended with a leading AND. Selected values are inserted inside single quotes as
        /// literal text.
        /// </summary>
        private string setWhere()
        {
            string where = "1=1";

            if (cboKind.SelectedIndex > 0)
            {
                KeyValuePair<string, string> kvp = (KeyValuePair<string, string>)cboKind.SelectedItem;
                where += " AND KIND='" + kvp.Value + "' ";
            }

            // A logged-in user with an admin scope is limited to that AREA regardless of the area
            // combo; if cboArea also picks a different area, both AREA conditions are ANDed and no
            // row matches.
            string userArea = Program.userid.Equals("") ? "" : com.getAdminScope(Program.userid);
            if (!userArea.Equals("")) where += " AND AREA = '" + userArea + "' ";

            // The first eight characters of REGDATE are compared as text with the dashless dates,
            // so "yyyy-MM-dd" becomes "yyyyMMdd"; SQLite uses SUBSTR and the other database kinds
            // use SUBSTRING.
            if (chkSearchTerm.Checked)
            {
                where += " AND " + (Program.dbKind.Equals("SQLITE") ? "SUBSTR(REGDATE, 1, 8)" : "SUBSTRING(REGDATE, 1, 8)") + " >= '" + txtSdate.Text.Replace("-", "").Trim() + "' AND " + (Program.dbKind.Equals("SQLITE") ? "SUBSTR(REGDATE, 1, 8)" : "SUBSTRING(REGDATE, 1, 8)") + " <= '" + txtEdate.Text.Replace("-", "").Trim() + "' ";
            }

            // For these plain item lists the combo's visible text is the value that is compared.
            if (cboWorkType.SelectedIndex > 0) where += " AND  WORKTYPE='" + cboWorkType.Text.Trim() + "' ";

            if (cboCommType.SelectedIndex > 0) where += " AND  COMMTYPE='" + cboCommType.Text.Trim() + "' ";

            if (cboEquip.SelectedIndex > 0) where += " AND  EQUIP='" + cboEquip.Text.Trim() + "' ";

            if (cboSetType.SelectedIndex > 0) where += " AND  SETTYPE='" + cboSetType.Text.Trim() + "' ";

            // The department filter compares DEPART with the displayed name (Key), while the area
            // filter below compares AREA with the code (Value).
            if (cboDepart.SelectedIndex > 0)
            {
                KeyValuePair<string, string> kvp = (KeyValuePair<string, string>)cboDepart.SelectedItem;
                where += (where.Equals("") ? "" : " AND ") + " DEPART = '" + kvp.Key + "' ";
            }

            if (cboArea.SelectedIndex > 0)
            {
                KeyValuePair<string, string> kvp = (KeyValuePair<string, string>)cboArea.SelectedItem;
                where += (where.Equals("") ? "" : " AND ") + " AREA = '" + kvp.Value + "' ";
            }

            // Each search combo is paired with the text box that has the same numeric suffix, such
            // as cboSearchKey2 with txtSearchText2, looked up through nested controls of
            // pnlOption.
            foreach (Control ctrl in pnlOption.Controls)
            {
                if (ctrl.Name.IndexOf("cboSearchKey") > -1)
                {
                    // Index 0 is the blank key, so that pair is skipped even when its text box has
                    // text.
                    if (((ComboBox)ctrl).SelectedIndex == 0) continue;

                    KeyValuePair<string, string> kvp = (KeyValuePair<string, string>)((ComboBox)ctrl).SelectedItem;
                    string cntlNO = ctrl.Name.Replace("cboSearchKey", "");
                    Control[] foundControls = pnlOption.Controls.Find("txtSearchText" + cntlNO, true);

                    // A selected key with empty text still adds "column = ''"; single quotes are
                    // stripped from the typed text before it is inserted.
                    if (foundControls.Length > 0)
                    {
                        where += (where.Equals("") ? "" : " AND ") + " " + kvp.Value + " = '" + ((TextBox)foundControls[0]).Text.Trim().Replace("'", "") + "' ";
                    }
                }
            }

            // The same text is used by both the grid search and the bulk update.
            return where;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            refresh_dgv();
        }

        /// <summary>
        /// Applies the edit panel's changes to every row matching the current filters. It counts
        /// the target rows first, asks for confirmation with that count, runs one UPDATE and then
        /// refreshes the grid.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            // The WHERE text comes from the filters at click time, not from the last search, so
            // changing filters without searching changes which rows are updated.
            string where = setWhere();
            string setQuery = this.setQuery();

            // setQuery returns an empty string both when no edit key is chosen and when a
            // validation or confirmation step cancels, and the update stops here in either case.
            if (setQuery.Equals("")) return;

            // The count uses the same WHERE text as the UPDATE, so the number in the confirmation
            // matches the rows targeted at that moment.
            int cnt = com.getCountZENVITEC_DCULIST(where);
            if (cnt < 1)
            {
                MessageBox.Show("적용할 대상 자료가 없습니다.", "적용대상 없음", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (cu.cmp(setQuery, ""))
            {
                MessageBox.Show("변경 내용이 없습니다.", "변경내용 없음", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Default button is Yes; any other answer leaves the data untouched.
            DialogResult msg = MessageBox.Show(cnt.ToString("n0") + "개의 자료에 변경내용이 적용됩니다.\n\n실행할까요?", "자료변경 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (msg == DialogResult.Yes)
            {
                // The whole statement is a single UPDATE against zenvitec_dcu, so all matching
                // rows receive the same new values.
                string query = "update zenvitec_dcu set " + setQuery + " where " + where;

                // The reported number is the value returned by db.simpleUpdate, shown in the
                // message box and in the status label.
                int updCnt = db.simpleUpdate(query);

                MessageBox.Show(updCnt.ToString("n0") + "개의 자료가 변경되었습니다.", "변경 완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                lblMessage.Text = updCnt.ToString("n0") + "개의 자료가 변경되었습니다.";

                // Re-runs the search so the grid shows the updated values.
                btnSearch_Click(btnSearch, null);
            }
        }

        /// <summary>
        /// Builds the SET list from each edit combo with a selected column and its paired text box.
        /// Any failed check shows a message, focuses the text box and returns "", which cancels the
        /// whole update, not just that pair. Pairs are visited in pnlEdit's control order, which
        /// decides both the order of assignments and which error is shown first.
        /// </summary>
        private string setQuery()
        {
            string query = "";

            foreach (Control ctrl in pnlEdit.Controls)
            {
                if (ctrl.Name.IndexOf("cboEditKey") > -1)
                {
                    if (((ComboBox)ctrl).SelectedIndex == 0) continue;

                    KeyValuePair<string, string> kvp = (KeyValuePair<string, string>)((ComboBox)ctrl).SelectedItem;
                    string cntlNO = ctrl.Name.Replace("cboEditKey", "");
                    // The paired text box is searched for under pnlOption, including nested
                    // controls; if no box with that name is found there, the selected key adds
                    // nothing to the query.
                    Control[] foundControls = pnlOption.Controls.Find("txtEditText" + cntlNO, true);

                    if (foundControls.Length > 0)
                    {
                        // These columns cannot be set to empty: CODE, AREA, DEPART, WORKTYPE,
                        // POLENO, EQUIP, COMMTYPE, SETTYPE, REGDATE and PHONENO each have a block
                        // like this.
                        if (kvp.Value.Equals("CODE"))
                        {
                            if (cu.cmp(((TextBox)foundControls[0]).Text, ""))
                            {
                                MessageBox.Show("사업소 코드는 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }

                        if (kvp.Value.Equals("AREA"))
                        {
                            if (cu.cmp(((TextBox)foundControls[0]).Text, ""))
                            {
                                MessageBox.Show("1차사업소는 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }

                        if (kvp.Value.Equals("DEPART"))
                        {
                            if (cu.cmp(((TextBox)foundControls[0]).Text, ""))
                            {
                                MessageBox.Show("2차사업소는 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }

                        if (kvp.Value.Equals("WORKTYPE"))
                        {
                            if (cu.cmp(((TextBox)foundControls[0]).Text, ""))
                            {
                                MessageBox.Show("차수 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }

                        if (kvp.Value.Equals("POLENO"))
                        {
                            if (cu.cmp(((TextBox)foundControls[0]).Text, ""))
                            {
                                MessageBox.Show("변대주번호는 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }
                        
                        if (kvp.Value.Equals("EQUIP"))
                        {
                            if (cu.cmp(((TextBox)foundControls[0]).Text, ""))
                            {
                                MessageBox.Show("시설설비는 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }

                        if (kvp.Value.Equals("COMMTYPE"))
                        {
                            if (cu.cmp(((TextBox)foundControls[0]).Text, ""))
                            {
                                MessageBox.Show("통신방식은 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }

                        if (kvp.Value.Equals("SETTYPE"))
                        {
                            if (cu.cmp(((TextBox)foundControls[0]).Text, ""))
                            {
                                MessageBox.Show("시설형태 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }

                        if (kvp.Value.Equals("REGDATE"))
                        {
                            if (cu.cmp(((TextBox)foundControls[0]).Text, ""))
                            {
                                MessageBox.Show("수집일자는 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }

                        if (kvp.Value.Equals("PHONENO"))
                        {
                            if (cu.cmp(((TextBox)foundControls[0]).Text, ""))
                            {
                                MessageBox.Show("수집자HP는 공백으로 변경할 수 없습니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }

                        // DUP, DISPOSE and USEYN only accept "Y" or "N", checked with the same
                        // comparison helper as the empty checks.
                        if (kvp.Value.Equals("DUP"))
                        {
                            if (!cu.cmp(((TextBox)foundControls[0]).Text, "Y") && !cu.cmp(((TextBox)foundControls[0]).Text, "N"))
                            {
                                MessageBox.Show("중복여부는 Y 또는 N을 입력하여야 합니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }

                        if (kvp.Value.Equals("DISPOSE"))
                        {
                            if (!cu.cmp(((TextBox)foundControls[0]).Text, "Y") && !cu.cmp(((TextBox)foundControls[0]).Text, "N"))
                            {
                                MessageBox.Show("철거여부는 Y 또는 N을 입력하여야 합니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }

                        if (kvp.Value.Equals("USEYN"))
                        {
                            if (!cu.cmp(((TextBox)foundControls[0]).Text, "Y") && !cu.cmp(((TextBox)foundControls[0]).Text, "N"))
                            {
                                MessageBox.Show("사용여부는 Y 또는 N을 입력하여야 합니다.", "필수 입력항목 누락", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }

                        // Any other column may be cleared, but only after the user confirms;
                        // answering No cancels the whole update.
                        if (cu.cmp(((TextBox)foundControls[0]).Text, ""))
                        {
                            DialogResult dr = MessageBox.Show(kvp.Key + " 항목을 공란으로 변경하는것이 맞습니까?", "공란 변경 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (dr == System.Windows.Forms.DialogResult.No)
                            {
                                ((TextBox)foundControls[0]).Focus();
                                return "";
                            }
                        }
                        
                        // Assignments are joined with commas; for example MEMO1 with "ok" and
                        // USEYN with "N" give " MEMO1 = 'ok' ,  USEYN = 'N' ". The text is trimmed
                        // and single quotes are removed before insertion, and choosing the same
                        // column in two combos writes it twice.
                        query += (query.Equals("") ? "" : ", ") + " " + kvp.Value + " = '" + ((TextBox)foundControls[0]).Text.Trim().Replace("'", "") + "' ";
                    }

                }
            }

            // An empty result means nothing was selected to change.
            return query;

        }

        /// <summary>
        /// Moves and widens the edit and search controls in proportion to the width change since
        /// the last resize, then records the new width as the baseline. Shrinking gives a negative
        /// change, so controls move left and narrow by the same rules.
        /// </summary>
        private void frmDcuDataManager_ResizeEnd(object sender, EventArgs e)
        {
            int add_xwidth = this.Width - formWidth;

            // The division is integer division before the value is stored in a double, so the
            // fraction is dropped: a 100-pixel change gives 9 per slot, and -100 gives -9.
            double dWidth = add_xwidth / 11;
            foreach (Control ctrl in pnlEdit.Controls)
            {
                // The control's number comes from removing ASCII letters from its name, so
                // "cboEditKey3" yields "3"; every ComboBox, Label or TextBox in pnlEdit needs a
                // name whose remaining characters parse as an integer, or int.Parse throws.
                string cntlNO = System.Text.RegularExpressions.Regex.Replace(ctrl.Name, "[a-zA-Z]", "");
                if (ctrl.GetType() == typeof(ComboBox) || ctrl.GetType() == typeof(Label) || ctrl.GetType() == typeof(TextBox))
                {
                    // Pair 1 sits at the left edge, so it only widens.
                    if (ctrl.Name.Equals("cboEditKey1") || ctrl.Name.Equals("txtEditText1"))
                    {
                        ctrl.Width = ctrl.Width + (int)dWidth;
                    }
                    else
                    {
                        // Pair n moves right by the widening of the n-1 pairs before it and then
                        // widens itself, keeping the eleven columns evenly spread.
                        ctrl.Left = ctrl.Left + (int)(dWidth * (int.Parse(cntlNO)-1));
                        ctrl.Width = ctrl.Width + (int)dWidth;
                    }
                }
            }

            // The search row is split into twelve slots; each control below shifts by the widening
            // of the slots to its left and grows by one slot.
            dWidth = add_xwidth / 12;

            // The date-range checkbox grows by two slots, so the controls after it start their
            // shift at two slots.
            chkSearchTerm.Width = chkSearchTerm.Width + (int)(dWidth * 2);
            txtSdate.Width = txtSdate.Width + (int)dWidth;

            txtEdate.Left = txtEdate.Left + (int)dWidth;
            txtEdate.Width = txtEdate.Width + (int)dWidth;

            lblArea.Left = lblArea.Left + (int)(dWidth * 2);
            lblArea.Width = lblArea.Width + (int)dWidth;

            cboArea.Left = cboArea.Left + (int)(dWidth * 2);
            cboArea.Width = cboArea.Width + (int)dWidth;

            lblDepart.Left = lblDepart.Left + (int)(dWidth * 3);
            lblDepart.Width = lblDepart.Width + (int)dWidth;

            cboDepart.Left = cboDepart.Left + (int)(dWidth * 3);
            cboDepart.Width = cboDepart.Width + (int)dWidth;

            lblKind.Left = lblKind.Left + (int)(dWidth * 4);
            lblKind.Width = lblKind.Width + (int)dWidth;

            cboKind.Left = cboKind.Left + (int)(dWidth * 4);
            cboKind.Width = cboKind.Width + (int)dWidth;

            lblWorkType.Left = lblWorkType.Left + (int)(dWidth * 5);
            lblWorkType.Width = lblWorkType.Width + (int)dWidth;

            cboWorkType.Left = cboWorkType.Left + (int)(dWidth * 5);
            cboWorkType.Width = cboWorkType.Width + (int)dWidth;

            lblCommType.Left = lblCommType.Left + (int)(dWidth * 6);
            lblCommType.Width = lblCommType.Width + (int)dWidth;

            cboCommType.Left = cboCommType.Left + (int)(dWidth * 6);
            cboCommType.Width = cboCommType.Width + (int)dWidth;

            lblEquip.Left = lblEquip.Left + (int)(dWidth * 7);
            lblEquip.Width = lblEquip.Width + (int)dWidth;

            cboEquip.Left = cboEquip.Left + (int)(dWidth * 7);
            cboEquip.Width = cboEquip.Width + (int)dWidth;

            lblSetType.Left = lblSetType.Left + (int)(dWidth * 8);
            lblSetType.Width = lblSetType.Width + (int)dWidth;

            cboSetType.Left = cboSetType.Left + (int)(dWidth * 8);
            cboSetType.Width = cboSetType.Width + (int)dWidth;

            // The three search key and text pairs occupy slots 9 to 11 and shift by that many slot
            // widths.
            cboSearchKey1.Left = cboSearchKey1.Left + (int)(dWidth * 9);
            cboSearchKey1.Width = cboSearchKey1.Width + (int)dWidth;

            txtSearchText1.Left = txtSearchText1.Left + (int)(dWidth * 9);
            txtSearchText1.Width = txtSearchText1.Width + (int)dWidth;

            cboSearchKey2.Left = cboSearchKey2.Left + (int)(dWidth * 10);
            cboSearchKey2.Width = cboSearchKey2.Width + (int)dWidth;

            txtSearchText2.Left = txtSearchText2.Left + (int)(dWidth * 10);
            txtSearchText2.Width = txtSearchText2.Width + (int)dWidth;

            cboSearchKey3.Left = cboSearchKey3.Left + (int)(dWidth * 11);
            cboSearchKey3.Width = cboSearchKey3.Width + (int)dWidth;

            txtSearchText3.Left = txtSearchText3.Left + (int)(dWidth * 11);
            txtSearchText3.Width = txtSearchText3.Width + (int)dWidth;

            // Without this update the next resize would add the same change again, measured from
            // the old width.
            formWidth = this.Width;
        }

        private void frmDcuDataManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the main form's reference so it no longer points at this closed instance.
            if (jalbevioForm != null) jalbevioForm.fmDcuDataManager = null;
        }
    }
}
