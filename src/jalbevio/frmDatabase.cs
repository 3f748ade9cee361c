/*
 * Provides a Windows Forms screen for maintaining the open database. It filters collected rows or
 * DCU rows, counts the matches, and then copies, deletes or rebuilds those tables, or creates a
 * new database seeded with the filtered rows. It also backs up, restores and repairs the database,
 * copies, drops or empties single tables, and merges user records with collectors found in the
 * data. Load takes the db and com objects from the owning form and fills the filter combos. Search
 * stores the WHERE text in gWhere and gWhereAll and the match count in gRowCount, and the copy and
 * delete actions reuse them. Any filter change clears the message label, so checkOption blocks
 * those actions until the user searches again. Most actions branch on Program.dbKind, either
 * SQLITE (one file per database) or MYSQL (server databases).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace jalbevio
{
    /// <summary>
    /// Keeps its search state in fields between clicks. The radio buttons switch the whole screen
    /// between collected-data mode and DCU mode, and that choice decides which table the filter and
    /// the visible buttons act on.
    /// </summary>
    public class frmDatabase : Form
    {
        private dbCommon db;
        private common com;
        private commonUtil cu = new commonUtil();
        private logWriter lw = new logWriter();
        /// <summary>
        /// Match count from the last search. initOption resets it to 0 and checkOption refuses to
        /// run while it is below 1.
        /// </summary>
        private int gRowCount = 0;
        /// <summary>
        /// Full WHERE clause from the last search, including kind, type and extra key conditions.
        /// The copy, delete and create actions pass it straight into their SQL.
        /// </summary>
        private string gWhere = "";
        /// <summary>
        /// Holds only the admin scope, the date range and the area/branch conditions, never the
        /// KIND, type or extra search-key conditions. That keeps it valid for both the collected
        /// table and the DCU table.
        /// </summary>
        private string gWhereAll = ""; // 수집자료, DCU 공통 조건 (데이터베이스 생성시 검색하지 않은 테이블에 적용)
        /// <summary>
        /// The owner must set this before the form loads, because Load reads db and com from it.
        /// FormClosing clears the owner's fmDatabase reference back through it.
        /// </summary>
        public frmJalbevio jalbevioForm;
        private IContainer components = null;
        private Panel panel1;
        private Label label7;
        private Label label5;
        private Label label6;
        private Label label4;
        private Button btnRestore;
        private Button btnBackup;
        private Label label3;
        private Panel panel2;
        private Label label13;
        private TextBox txtTableName;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label12;
        private Button btnInit;
        private Button btnCopyCollect;
        private Panel panel3;
        private Panel pnlOption;
        private Label label2;
        private TextBox txtDBname;
        private Button btnCreate;
        private ComboBox cboSearchKey3;
        private TextBox txtSearchText3;
        private ComboBox cboSearchKey2;
        private TextBox txtSearchText2;
        private ComboBox cboKind;
        private Label lblKind;
        private Label lblDepart;
        private ComboBox cboSearchKey1;
        private TextBox txtSearchText1;
        private ComboBox cboModemType;
        private Label lblModType;
        private ComboBox cboTechType;
        private Label lblTechType;
        private ComboBox cboMeterType;
        private Label lblMtrType;
        private ComboBox cboDepart;
        private DateTimePicker txtSdate;
        private DateTimePicker txtEdate;
        private CheckBox chkSearchTerm;
        private ComboBox cboArea;
        private Label lblArea;
        private ComboBox cboHouse;
        private Label lblHouse;
        private Label label14;
        private Label label1;
        private Label label11;
        private Button btnSearch;
        private Label lblMessage;
        private Label label15;
        private Label label16;
        private Button btnRepair;
        private Label label17;
        private Label label18;
        private Label label19;
        private Button btnDelete;
        private Label label21;
        private Label label20;
        private Panel panel4;
        private Label label23;
        private TextBox txtTargetTable;
        private Label label24;
        private Label label25;
        private Button btnTblToTblCopy;
        private Panel panel5;
        private Label label27;
        private Label label26;
        private ComboBox cboDropTable;
        private Label label22;
        private Button btnTblDrop;
        private ComboBox cboSourceTable;
        private Label label28;
        private Label label29;
        private Button btnDeleteTable;
        private Label label30;
        private Button btnDbDrop;
        private Button btnRemoteUser;
        private Label label31;
        private Label label32;
        private Button btnAdjustUser;
        private Button btnCopyDcu;
        private Button btnDeleteDcu;
        private Button btnInitDcu;
        private RadioButton rdoDcu;
        private RadioButton rdoJalbevio;

        public frmDatabase()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets up the screen once the owner has assigned jalbevioForm. db and com are copied
        /// before setSearchBox runs, because the combo setup queries com for branch codes.
        /// </summary>
        private void frmDatabase_Load(object sender, EventArgs e)
        {
            // Without DCU support the mode radios are hidden, and rdoJalbevio stays checked as the
            // designer set it, so the screen stays in collected-data mode.
            if (!Program.useDcu)
            {
                rdoJalbevio.Visible = false;
                rdoDcu.Visible = false;
            }
            this.Text = "데이터베이스 관리 :: " + Program.Database;
            db = jalbevioForm.db;
            com = jalbevioForm.com;
            setSearchBox();
            // The date filter is on by default, so a first search covers only today's rows, since
            // both pickers start at today.
            chkSearchTerm.Checked = true;
            // Backup, restore and repair work on local files or local executables, so they are
            // disabled for a remote connection.
            if (Program.isRemote)
            {
                btnBackup.Enabled = false;
                btnRestore.Enabled = false;
                btnRepair.Enabled = false;
            }
            // The database-drop button appears only for the user id "admin" whose admin level from
            // com is below 1. The SQLite check below can hide it again.
            if (Program.userid.Equals("admin") && com.getAdminLevel(Program.userid) < 1)
            {
                btnDbDrop.Visible = true;
            }
            else
            {
                btnDbDrop.Visible = false;
            }
            // Creating a remote account and dropping a database are MySQL server commands, so
            // SQLite hides both buttons whatever the user check above decided.
            if (Program.dbKind.Equals("SQLITE"))
            {
                btnRemoteUser.Visible = false;
                btnDbDrop.Visible = false;
            }
            // Fills the source and drop table combos from the current schema.
            this.bindTableName();
        }
        
        /// <summary>
        /// 콤보박스 및 기본값 설정
        /// </summary>
        private void setSearchBox()
        {
            // getDepartCode("") returns records split by '|', each holding a code and a display
            // name split by a tab. For example "A1\tNorth|A2\tSouth" gives the entries "- 전체
            // -"→"", "North"→"A1" and "South"→"A2". The display name becomes the dictionary key,
            // so names must be unique, because Dictionary.Add throws on a repeated key.
            string dOption = com.getDepartCode("");
            string[] dS1;

            //사업소 콤보박스
            dS1 = dOption.Split('|');
            // An empty result splits into a single empty element. The area combo is then left
            // unbound and the branch combo is never filled here.
            if (!cu.cmp(dS1[0], ""))
            {
                Dictionary<string, string> dicArea = new Dictionary<string, string>();
                dicArea.Add("- 전체 -", "");
                string[] dS2;
                foreach (string s1 in dS1)
                {
                    dS2 = s1.Split('\t');
                    dicArea.Add(dS2[1], dS2[0]);
                }

                cboArea.DataSource = new BindingSource(dicArea, null);
                cboArea.DisplayMember = "Key";
                cboArea.ValueMember = "Value";

                // The branch handler is called directly so cboDepart is bound right away with just
                // its "- 전체 -" entry.
                cboArea.SelectedIndex = 0;
                cboArea_SelectedIndexChanged(null, null);
            }

            //기술Type 콤보박스
            cboTechType.Items.Clear();
            // The leading comma puts an empty item at index 0. For example, an option value "A,B"
            // becomes ",A,B", which gives "", "A" and "B". setWhere treats index 0 as no filter
            // and filters only when the index is above 0.
            cboTechType.Items.AddRange(("," + Program.option["JALBEVIO_TECHTYPE"]).Split(','));
            cboTechType.SelectedIndex = 0;

            //계기Type 콤보박스
            cboMeterType.Items.Clear();
            cboMeterType.Items.AddRange(("," + Program.option["JALBEVIO_METERTYPE"]).Split(','));
            cboMeterType.SelectedIndex = 0;

            //특별 콤보박스
            cboHouse.Items.Clear();
            cboHouse.Items.AddRange(("," + Program.option["JALBEVIO_HOUSETYPE"]).Split(','));
            cboHouse.SelectedIndex = 0;

            //모뎀Type 콤보박스
            cboModemType.Items.Clear();
            cboModemType.Items.AddRange(("," + Program.option["JALBEVIO_MODEMTYPE"]).Split(','));
            cboModemType.SelectedIndex = 0;

            // Binds the kind combo and the search-key combos for collected-data mode, and refills
            // the tech-type combo a second time.
            bindJalbevioOption();

            // Both ends of the date range start at today. setWhere removes the dashes from this
            // text to compare it with REGDATE.
            txtSdate.Text = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
            txtEdate.Text = txtSdate.Text;
        }

        /// <summary>
        /// Switches the screen to collected-data mode. The collected-data and DCU buttons sit at
        /// the same spots in the designer, so toggling Visible swaps one set for the other.
        /// </summary>
        private void bindJalbevioOption()
        {
            btnCopyCollect.Visible = true;
            btnDelete.Visible = true;
            btnInit.Visible = true;
            btnCopyDcu.Visible = false;
            btnDeleteDcu.Visible = false;
            btnInitDcu.Visible = false;

            Dictionary<string, string> dKind = new Dictionary<string, string>();
            // The blank first entry at index 0 stands for "any kind". setWhere adds a KIND
            // condition only for index 0 and up, that is only when the index is above 0.
            dKind.Add("", "");
            dKind.Add("현장", "현장");
            dKind.Add("창고", "창고");
            // The display text and the stored KIND value can differ. Here the "not installable"
            // label filters on KIND '-'.
            dKind.Add("설치불가", "-");

            cboKind.DataSource = new BindingSource(dKind, null);
            cboKind.DisplayMember = "Key";
            cboKind.ValueMember = "Value";
            cboKind.SelectedIndex = 0;

            // In DCU mode this combo holds communication types, so the technology list is restored
            // here and the combo is labelled again.
            cboTechType.Enabled = true;
            cboTechType.Items.Clear();
            cboTechType.Items.AddRange(("," + Program.option["JALBEVIO_TECHTYPE"]).Split(','));
            cboTechType.SelectedIndex = 0;
            cboMeterType.Enabled = true;
            cboHouse.Enabled = true;
            cboModemType.Enabled = true;
            lblTechType.Text = "기술Type";

            // Maps each display label to the column it searches. setWhere puts the value into the
            // SQL unquoted as a column name, so values must be real column names. Labels are the
            // keys and must stay unique, while two labels may share a column, as MEMO1 does.
            Dictionary<string, string> dJalbevio = new Dictionary<string, string>();
            dJalbevio.Add("", "");
            dJalbevio.Add("사업소코드", "CODE");
            dJalbevio.Add("1차사업소", "AREA");
            dJalbevio.Add("2차사업소", "DEPART");
            dJalbevio.Add("기술Type", "LINETYPE");
            dJalbevio.Add("계기Type", "METERTYPE");
            dJalbevio.Add("시설유형", "HOUSE");
            dJalbevio.Add("모뎀유형", "MODEMTYPE");
            dJalbevio.Add("계기번호", "OMETERNO");
            dJalbevio.Add("모뎀MAC", "OMODEMNO");
            dJalbevio.Add("교체계기", "CMETERNO");
            dJalbevio.Add("교체모뎀/신호측정", "CMODEMNO");
            dJalbevio.Add("함체봉인", "OSEAL");
            dJalbevio.Add("계기봉인1", "CSEAL");
            dJalbevio.Add("계기봉인2", "ESEAL");
            dJalbevio.Add("분기기", "LINELEN");
            dJalbevio.Add("계기종류", "METERKIND");
            dJalbevio.Add("계기용량/신호강도", "METERCAPA");
            dJalbevio.Add("작업구분", "MEMO1");
            dJalbevio.Add("비고", "MEMO2");
            dJalbevio.Add("설치불가구분", "MEMO1");
            dJalbevio.Add("설치불가사유", "REASON");
            dJalbevio.Add("수집일자", "REGDATE");
            dJalbevio.Add("수집자HP", "PHONENO");
            dJalbevio.Add("계기사진", "METERIMG");
            dJalbevio.Add("모뎀사진", "MODEMIMG");
            dJalbevio.Add("승인여부", "APPR");
            dJalbevio.Add("중복여부", "DUP");
            dJalbevio.Add("철거여부", "DISPOSE");
            dJalbevio.Add("사용여부", "USEYN");

            // Each combo gets its own BindingSource. If one source were shared, the three combos
            // would share one current position and always show the same key.
            cboSearchKey1.DataSource = new BindingSource(dJalbevio, null);
            cboSearchKey1.DisplayMember = "Key";
            cboSearchKey1.ValueMember = "Value";
            cboSearchKey1.SelectedIndex = 0;
            cboSearchKey2.DataSource = new BindingSource(dJalbevio, null);
            cboSearchKey2.DisplayMember = "Key";
            cboSearchKey2.ValueMember = "Value";
            cboSearchKey2.SelectedIndex = 0;
            cboSearchKey3.DataSource = new BindingSource(dJalbevio, null);
            cboSearchKey3.DisplayMember = "Key";
            cboSearchKey3.ValueMember = "Value";
            cboSearchKey3.SelectedIndex = 0;
        }

        /// <summary>
        /// Switches the screen to DCU mode. It shows the DCU copy, delete and init buttons in place
        /// of the collected-data ones and rebinds the kind and search-key combos to DCU columns.
        /// </summary>
        private void bindDcuOption()
        {
            btnCopyDcu.Visible = true;
            btnDeleteDcu.Visible = true;
            btnInitDcu.Visible = true;
            btnCopyCollect.Visible = false;
            btnDelete.Visible = false;
            btnInit.Visible = false;

            Dictionary<string, string> dKind = new Dictionary<string, string>();
            dKind.Add("", "");
            dKind.Add("DCU", "DCU");

            cboKind.DataSource = new BindingSource(dKind, null);
            cboKind.DisplayMember = "Key";
            cboKind.ValueMember = "Value";
            cboKind.SelectedIndex = 0;

            cboTechType.Enabled = true;
            cboTechType.Items.Clear();
            // The tech-type combo now lists DCU_COMMTYPE values. In DCU mode setWhere turns its
            // selection into a COMMTYPE condition.
            cboTechType.Items.AddRange(("," + Program.option["DCU_COMMTYPE"]).Split(','));
            cboTechType.SelectedIndex = 0;
            // setWhere ignores the meter, facility and modem combos in DCU mode, so they are
            // disabled and reset to their blank entry so they show no filter.
            cboMeterType.Enabled = false;
            cboHouse.Enabled = false;
            cboModemType.Enabled = false;
            cboTechType.SelectedIndex = 0;
            cboMeterType.SelectedIndex = 0;
            cboHouse.SelectedIndex = 0;
            cboModemType.SelectedIndex = 0;
            lblTechType.Text = "통신방식";

            // DCU search-key labels mapped to the DCU table's columns, used the same way as the
            // collected-data map.
            Dictionary<string, string> dJalbevio = new Dictionary<string, string>();
            dJalbevio.Add("", "");
            dJalbevio.Add("수집구분", "KIND");
            dJalbevio.Add("자료구분", "WORKTYPE");
            dJalbevio.Add("사업소코드", "CODE");
            dJalbevio.Add("1차사업소", "AREA");
            dJalbevio.Add("2차사업소", "DEPART");
            dJalbevio.Add("변대주번호", "POLENO");
            dJalbevio.Add("변대주이름", "POLENAME");
            dJalbevio.Add("통신방식", "COMMTYPE");
            dJalbevio.Add("시설형태", "SETTYPE");
            dJalbevio.Add("설비", "EQUIP");
            dJalbevio.Add("설비ID", "EQUIPID");
            dJalbevio.Add("설비제조번호", "MAKENO");
            dJalbevio.Add("설비정보1", "VALUE1");
            dJalbevio.Add("설비정보2", "VALUE2");
            dJalbevio.Add("설비정보3", "VALUE3");
            dJalbevio.Add("설비정보4", "VALUE4");
            dJalbevio.Add("설비정보5", "VALUE5");
            dJalbevio.Add("인하선공정", "OPTION1");
            dJalbevio.Add("CT형수량", "OPTION2");
            dJalbevio.Add("전압형수량", "OPTION3");
            dJalbevio.Add("옵션4", "OPTION4");
            dJalbevio.Add("옵션5", "OPTION5");
            dJalbevio.Add("옵션6", "OPTION6");
            dJalbevio.Add("옵션7", "OPTION7");
            dJalbevio.Add("옵션8", "OPTION8");
            dJalbevio.Add("옵션9", "OPTION9");
            dJalbevio.Add("옵션10", "OPTION10");
            dJalbevio.Add("암타이밴드", "PART1");
            dJalbevio.Add("필름밴드", "PART2");
            dJalbevio.Add("크래들", "PART3");
            dJalbevio.Add("접지선", "PART4");
            dJalbevio.Add("자재5", "PART5");
            dJalbevio.Add("자재6", "PART6");
            dJalbevio.Add("자재7", "PART7");
            dJalbevio.Add("자재8", "PART8");
            dJalbevio.Add("자재9", "PART9");
            dJalbevio.Add("자재10", "PART10");
            dJalbevio.Add("변대주사진", "PHOTO1");
            dJalbevio.Add("시공전사진", "PHOTO2");
            dJalbevio.Add("시공후사진", "PHOTO3");
            dJalbevio.Add("커플러사진", "PHOTO4");
            dJalbevio.Add("DCU내부사진", "PHOTO5");
            dJalbevio.Add("사진6", "PHOTO6");
            dJalbevio.Add("사진7", "PHOTO7");
            dJalbevio.Add("사진8", "PHOTO8");
            dJalbevio.Add("사진9", "PHOTO9");
            dJalbevio.Add("사진10", "PHOTO10");
            dJalbevio.Add("비고", "MEMO1");
            dJalbevio.Add("메모2", "MEMO2");
            dJalbevio.Add("메모3", "MEMO3");
            dJalbevio.Add("메모4", "MEMO4");
            dJalbevio.Add("메모5", "MEMO5");
            dJalbevio.Add("작업자", "WORKERS");
            dJalbevio.Add("작업자사진", "WORKERSPHOTO1");
            dJalbevio.Add("작업자사진2", "WORKERSPHOTO2");
            dJalbevio.Add("수집일자", "REGDATE");
            dJalbevio.Add("수집자HP", "PHONENO");
            dJalbevio.Add("중복여부", "DUP");
            dJalbevio.Add("철거여부", "DISPOSE");
            dJalbevio.Add("사용여부", "USEYN");

            cboSearchKey1.DataSource = new BindingSource(dJalbevio, null);
            cboSearchKey1.DisplayMember = "Key";
            cboSearchKey1.ValueMember = "Value";
            cboSearchKey1.SelectedIndex = 0;
            cboSearchKey2.DataSource = new BindingSource(dJalbevio, null);
            cboSearchKey2.DisplayMember = "Key";
            cboSearchKey2.ValueMember = "Value";
            cboSearchKey2.SelectedIndex = 0;
            cboSearchKey3.DataSource = new BindingSource(dJalbevio, null);
            cboSearchKey3.DisplayMember = "Key";
            cboSearchKey3.ValueMember = "Value";
            cboSearchKey3.SelectedIndex = 0;
        }        
        
        /// <summary>
        /// 사업소 변경시 지사 콤보박스 설정
        /// </summary>
        private void cboArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            //지사 콤보박스
            KeyValuePair<string, string> selectCbo = (KeyValuePair<string, string>)cboArea.SelectedItem;

            // The branch list always starts with "- 전체 -" mapped to an empty value, so index 0
            // means no branch filter.
            Dictionary<string, string> dicDepart = new Dictionary<string, string>();
            dicDepart.Add("- 전체 -", "");

            // Branches load only for a specific area. With "- 전체 -" selected, only the all entry
            // is offered.
            if (cboArea.SelectedIndex > 0)
            {
                // Same record format as the area list, restricted to the chosen area's code.
                string dOption = com.getDepartCode(selectCbo.Value);
                string[] dS1;
                dS1 = dOption.Split('|');
                string[] dS2;
                foreach (string s1 in dS1)
                {
                    dS2 = s1.Split('\t');
                    dicDepart.Add(dS2[1], dS2[0]);
                }
            }
            
            // Rebinding resets the branch choice to index 0 each time the area changes, so a
            // branch from another area cannot stay selected.
            cboDepart.DataSource = new BindingSource(dicDepart, null);
            cboDepart.DisplayMember = "Key";
            cboDepart.ValueMember = "Value";
            cboDepart.SelectedIndex = 0;
        }        
        
        /// <summary>
        /// 콤보박스 변경시 이벤트 처리
        /// </summary>
        private void combobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer wires this to every filter control's change event: date pickers, the
            // date checkbox, the combos and the search text boxes. Any edit therefore makes the
            // last search stale.
            initOption();
        }

        /// <summary>
        /// 검색조건 초기화
        /// </summary>
        private void initOption()
        {
            // An empty message makes checkOption reject copy, delete and create until Search runs
            // again, and the zeroed count is a second guard.
            this.lblMessage.Text = "";
            gRowCount = 0;
        }        

        /// <summary>
        /// 조회를 위한 조건절 문자열 리턴
        /// </summary>
        /// <returns></returns>
        private string setWhere()
        {
            // Starting with "1=1" lets every later condition be added with " AND " without
            // checking whether it is the first one.
            string rtn = "1=1";
            
            if (cboKind.SelectedIndex > 0)
            {
                KeyValuePair<string, string> selectCbo = (KeyValuePair<string, string>)cboKind.SelectedItem;
                rtn = rtn + " AND KIND='" + selectCbo.Value + "' ";
            }
            // Marks where the KIND condition ends, so gWhereAll can take everything after it and
            // leave KIND out.
            int kindEnd = rtn.Length;
            
            // A non-empty admin scope from com limits every search to that AREA. It goes into
            // gWhereAll too, so it applies to both tables.
            string chkAdUser = Program.userid.Equals("") ? "" : this.com.getAdminScope(Program.userid);
            if (!chkAdUser.Equals("")) rtn = rtn + " AND AREA = '" + chkAdUser + "' ";
            
            //수집일자
            if (chkSearchTerm.Checked)
            {
                // Compares the first 8 characters of REGDATE, as text, with the pickers' dates
                // without dashes (yyyyMMdd), including both ends. SQLite's function is SUBSTR and
                // MySQL's is SUBSTRING, so the expression is chosen by Program.dbKind.
                rtn = rtn + " AND " + (Program.dbKind.Equals("SQLITE") ? "SUBSTR(REGDATE,1,8)" : "SUBSTRING(REGDATE, 1, 8)") + " >= '" + txtSdate.Text.Replace("-", "").Trim() + "' AND " + (Program.dbKind.Equals("SQLITE") ? "SUBSTR(REGDATE,1,8)" : "SUBSTRING(REGDATE, 1, 8)") + " <= '" + txtEdate.Text.Replace("-", "").Trim() + "' ";
            }
            // For example, with KIND chosen, rtn is "1=1 AND KIND='X' " followed by the date part,
            // and gWhereAll becomes "1=1" plus only the date part.
            gWhereAll = "1=1" + rtn.Substring(kindEnd);
            // Type conditions depend on the mode. Collected data can filter HOUSE, LINETYPE,
            // METERTYPE and MODEMTYPE, while DCU filters only COMMTYPE, using the same combo.
            if (this.rdoJalbevio.Checked)
            {
                if (cboHouse.SelectedIndex > 0) rtn = rtn + " AND  HOUSE='" + cboHouse.Text.Trim() + "' ";
                if (cboTechType.SelectedIndex > 0) rtn = rtn + " AND  LINETYPE='" + cboTechType.Text.Trim() + "' ";
                if (cboMeterType.SelectedIndex > 0) rtn = rtn + " AND  METERTYPE='" + cboMeterType.Text.Trim() + "' ";
                if (cboModemType.SelectedIndex > 0) rtn = rtn + " AND  MODEMTYPE='" + cboModemType.Text.Trim() + "' ";
            }
            else
            {
                if (cboTechType.SelectedIndex > 0) rtn = rtn + " AND  COMMTYPE='" + cboTechType.Text.Trim() + "' ";
            }
            // Marks the end of the type conditions, so only the branch and area conditions added
            // next are appended to gWhereAll.
            int typeEnd = rtn.Length;

            if (cboDepart.SelectedIndex > 0)
            {
                KeyValuePair<string, string> selectCbo = (KeyValuePair<string, string>)cboDepart.SelectedItem;
                // DEPART is compared with the branch's display name (Key), while AREA below uses
                // the code (Value), matching what each column stores here.
                rtn = rtn + (rtn.Equals("") ? "" : " AND ") + " DEPART = '" + selectCbo.Key + "' ";
            }
            if (cboArea.SelectedIndex > 0)
            {
                KeyValuePair<string, string> selectCbo = (KeyValuePair<string, string>)cboArea.SelectedItem;
                rtn = rtn + (rtn.Equals("") ? "" : " AND ") + " AREA = '" + selectCbo.Value + "' ";
            }
            // gWhereAll now holds the admin scope, the date range, branch and area, and leaves out
            // KIND and the type columns.
            gWhereAll += rtn.Substring(typeEnd);

            //추가 검색조건
            foreach (Control con in pnlOption.Controls)
            {
                if (con.Name.IndexOf("cboSearchKey") > -1)
                {
                    if (((ComboBox)con).SelectedIndex == 0) continue;
                    KeyValuePair<string, string> selectCbo = (KeyValuePair<string, string>)((ComboBox)con).SelectedItem;
                    string num = con.Name.Replace("cboSearchKey", "");
                    Control[] txts = pnlOption.Controls.Find("txtSearchText" + num, true);
                    if (txts.Length > 0)
                    {
                        rtn = rtn + (rtn.Equals("") ? "" : " AND ") + " " + selectCbo.Value + " = '" + ((TextBox)txts[0]).Text.Trim().Replace("'", "") + "' ";
                    }
                }
            }

            return rtn;
        }

        /// <summary>
        /// 검색
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // gWhere is frozen here. Later actions use this stored text, not the current control
            // values, which is why initOption forces a new search after any change.
            gWhere = this.setWhere();
            // Counts in the collected table or the DCU table according to the mode radio, with the
            // same WHERE text.
            gRowCount = this.rdoJalbevio.Checked ? this.com.getCountZENVITEC_COLLIST(gWhere) : this.com.getCountZENVITEC_DCULIST(gWhere);
            
            // "n0" adds group separators, for example 12345 shows as "12,345".
            this.lblMessage.Text = gRowCount.ToString("n0") + "개의 자료가 선택되었습니다.";
        }

        /// <summary>
        /// 옵션 선택체크
        /// </summary>
        /// <returns></returns>
        private bool checkOption()
        {
            // An empty message means filters changed after the last search, or no search ran yet.
            if (this.lblMessage.Text.Equals(""))
            {
                MessageBox.Show("먼저 검색기준을 입력하고 검색을 눌러 저장할 자료를 선택하세요.", "자료선택", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // A search that matched nothing leaves nothing to copy or delete, so the action stops
            // here.
            if (gRowCount < 1)
            {
                MessageBox.Show("저장할 자료가 없습니다.", "자료선택", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 데이터베이스 생성
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Creating needs a fresh search with matches. The name is then checked against
            // existing databases for the engine in use.
            if (!this.checkOption()) return;
            if (txtDBname.Text.Equals(""))
            {
                MessageBox.Show("생성할 데이터베이스 이름을 입력하세요.", "데이터베이스 이름", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtDBname.Focus();
                return;
            }
            else
            {
                // For SQLite each database is a .sqlite3 file under dataPath\database. The new
                // name must not match any file base name, ignoring case.
                if (Program.dbKind.Equals("SQLITE"))
                {
                    DirectoryInfo di = new DirectoryInfo(Program.dataPath + "\\database");
                    FileInfo[] afi = di.GetFiles();
                    foreach (FileInfo fi in afi)
                    {
                        if (fi.Extension.Equals(".sqlite3"))
                        {
                            if (fi.Name.Replace(fi.Extension, "").ToLower().Equals(txtDBname.Text.ToLower()))
                            {
                                MessageBox.Show("입력하신 데이터베이스 이름은 이미 존재합니다. 다른이름을 입력하세요.", "데이터베이스이름 중복", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtDBname.Focus();
                                return;
                            }
                        }
                    }
                }
                else if (Program.dbKind.Equals("MYSQL"))
                {
                    // SHOW DATABASES LIKE returns the matching name or an empty value. A
                    // case-insensitive match with the name (quotes removed) means it already
                    // exists.
                    if (db.getScalarResult("SHOW DATABASES LIKE '" + txtDBname.Text.ToLower().Replace("'", "") + "'").ToLower().Equals(txtDBname.Text.ToLower().Replace("'", "")))
                    {
                        MessageBox.Show("입력하신 데이터베이스 이름은 이미 존재합니다. 다른이름을 입력하세요.", "데이터베이스이름 중복", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtDBname.Focus();
                        return;
                    }
                }

                DialogResult r = MessageBox.Show("데이터베이스가 복사됩니다.\n\n계속 진행하시겠습니까?", "데이터베이스 복사 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (r == DialogResult.No)
                {
                    return;
                }

                // The name is lowercased with quotes removed, both for the MySQL database and for
                // the SQLite file name.
                string tdb = txtDBname.Text.ToLower().Replace("'", "");
                // Counts failed steps. Zero at the end shows the success message, otherwise the
                // count is reported as errors.
                int icnt = 0;
                if (Program.dbKind.Equals("MYSQL"))
                {
                    // Creates the database, then reads it back with SHOW DATABASES. Stopping here
                    // keeps the copy steps from running against a database that does not exist.
                    string s = "create database `" + tdb + "`";
                    db.simpleUpdate(s);

                    if (!db.getScalarResult("SHOW DATABASES LIKE '" + tdb + "'").ToLower().Equals(tdb))
                    {
                        MessageBox.Show("입력하신 데이터베이스 생성 오류입니다.", "데이터베이스 생성 오류", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtDBname.Focus();
                        return;
                    }

                    // Each table is copied the same way: copyTableScheme builds the empty table in
                    // tdb, then INSERT…SELECT fills it from the current database. A false result
                    // counts one error and skips the insert, and the insert's own result is not
                    // checked.
                    if (db.copyTableScheme(Program.tbl["CODE"], tdb, ""))
                    {
                        db.simpleUpdate("insert into `" + tdb + "`.`" + Program.tbl["CODE"] + "` select * from `" + Program.Database + "`.`" + Program.tbl["CODE"] + "`");
                    }
                    else
                    {
                        icnt++;
                    }
                    if (db.copyTableScheme(Program.tbl["DEPART"], tdb, ""))
                    {
                        db.simpleUpdate("insert into `" + tdb + "`.`" + Program.tbl["DEPART"] + "` select * from `" + Program.Database + "`.`" + Program.tbl["DEPART"] + "`");
                    }
                    else
                    {
                        icnt++;
                    }
                    if (db.copyTableScheme(Program.tbl["USER"], tdb, ""))
                    {
                        db.simpleUpdate("insert into `" + tdb + "`.`" + Program.tbl["USER"] + "` select * from `" + Program.Database + "`.`" + Program.tbl["USER"] + "`");
                    }
                    else
                    {
                        icnt++;
                    }
                    // The table the mode radio points at gets the full gWhere. The other data
                    // table gets gWhereAll, so its rows are cut only by scope, date, area and
                    // branch.
                    if (db.copyTableScheme(Program.tbl["COLLIST"], tdb, ""))
                    {
                        db.simpleUpdate("insert into `" + tdb + "`.`" + Program.tbl["COLLIST"] + "` select * from `" + Program.Database + "`.`" + Program.tbl["COLLIST"] + "` where " + (rdoJalbevio.Checked ? gWhere : gWhereAll));
                    }
                    else
                    {
                        icnt++;
                    }
                    if (db.copyTableScheme("zenvitec_dcu", tdb, ""))
                    {
                        db.simpleUpdate("insert into `" + tdb + "`.`zenvitec_dcu` select * from `" + Program.Database + "`.`zenvitec_dcu` where " + (rdoJalbevio.Checked ? gWhereAll : gWhere));
                    }
                    else
                    {
                        icnt++;
                    }
                    // The remaining tables are copied whole, with no filter.
                    if (db.copyTableScheme("zenvitec_update", tdb, ""))
                    {
                        db.simpleUpdate("insert into `" + tdb + "`.`zenvitec_update` select * from `" + Program.Database + "`.`zenvitec_update`");
                    }
                    else
                    {
                        icnt++;
                    }
                    if (db.copyTableScheme("zenvitec_proc_log", tdb, ""))
                    {
                        db.simpleUpdate("insert into `" + tdb + "`.`zenvitec_proc_log` select * from `" + Program.Database + "`.`zenvitec_proc_log`");
                    }
                    else
                    {
                        icnt++;
                    }
                    if (db.copyTableScheme(Program.tbl["ADMIN"], tdb, ""))
                    {
                        db.simpleUpdate("insert into `" + tdb + "`.`" + Program.tbl["ADMIN"] + "` select * from `" + Program.Database + "`.`" + Program.tbl["ADMIN"] + "`");
                    }
                    else
                    {
                        icnt++;
                    }
                    if (db.copyTableScheme(Program.tbl["PERMISSION"], tdb, ""))
                    {
                        db.simpleUpdate("insert into `" + tdb + "`.`" + Program.tbl["PERMISSION"] + "` select * from `" + Program.Database + "`.`" + Program.tbl["PERMISSION"] + "`");
                    }
                    else
                    {
                        icnt++;
                    }
                }
                else if (Program.dbKind.Equals("SQLITE"))
                {
                    // SQLite starts from a full copy of the current file. Only the collected and
                    // DCU tables are cut back to the filtered rows afterwards, inside the new
                    // file.
                    File.Copy(Program.dataPath + "\\database\\" + Program.Database + ".sqlite3", Program.dataPath + "\\database\\" + tdb + ".sqlite3");

                    // The CREATE statements are read from the current database through db before
                    // the new file is opened, so each table can be rebuilt later with its exact
                    // definition.
                    string strTable = db.getScalarResult("SELECT sql FROM sqlite_master WHERE name = '" + Program.tbl["COLLIST"] + "'");
                    string strDcu = db.getScalarResult("SELECT sql FROM sqlite_master WHERE name = 'zenvitec_dcu'");
                    
                    SQLiteConnection dbConnection = null;
                    SQLiteCommand cmd = null;
                    SQLiteDataReader dr = null;
                    try
                    {
                        int ipass, iint;
                        string sresult, sDB, cnString;

                        ipass = 1;
                        iint = 0;
                        sresult = "";
                        sDB = tdb + ".sqlite3";
                        // All later commands run on a separate connection to the new file, so the
                        // current database is not touched.
                        cnString = string.Format(@"Data Source={0};Version=3;", Program.dataPath + "\\database\\" + sDB);
                        dbConnection = new SQLiteConnection(cnString);
                        dbConnection.Open();

                        // 수집자료 테이블 복제
                        cmd = new SQLiteCommand(strTable.Replace("`" + Program.tbl["COLLIST"] + "`", "`" + tdb + "_collist_temp`"), dbConnection);
                        cmd.ExecuteNonQuery();
                        sresult = "";
                        cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE name = '" + tdb + "_collist_temp'", dbConnection);
                        dr = cmd.ExecuteReader();
                        if (dr.HasRows && dr.Read()) sresult = dr.GetValue(0).ToString();
                        dr.Close();
                        // Filtered rows go into the temp table and iint keeps their count. The
                        // original table is then dropped, checked gone, recreated from the saved
                        // SQL, checked present, and refilled from the temp table. ipass starts at
                        // 1 and becomes 0 only when that whole chain succeeds.
                        if (sresult.Equals(tdb + "_collist_temp"))
                        {
                            cmd = new SQLiteCommand("insert into `" + tdb + "_collist_temp` select * from `" + Program.tbl["COLLIST"] + "` where " + (rdoJalbevio.Checked ? gWhere : gWhereAll), dbConnection);
                            iint = cmd.ExecuteNonQuery();

                            cmd = new SQLiteCommand("drop table " + Program.tbl["COLLIST"], dbConnection);
                            cmd.ExecuteNonQuery();
                            sresult = "";
                            cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE name = '" + Program.tbl["COLLIST"] + "'", dbConnection);
                            dr = cmd.ExecuteReader();
                            if (dr.HasRows && dr.Read()) sresult = dr.GetValue(0).ToString();
                            dr.Close();
                            if (sresult.Equals(""))
                            {
                                cmd = new SQLiteCommand(strTable, dbConnection);
                                cmd.ExecuteNonQuery();
                                sresult = "";
                                cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE name = '" + Program.tbl["COLLIST"] + "'", dbConnection);
                                dr = cmd.ExecuteReader();
                                if (dr.HasRows && dr.Read()) sresult = dr.GetValue(0).ToString();
                                dr.Close();
                                if (sresult.Equals(Program.tbl["COLLIST"]))
                                {
                                    // With zero filtered rows nothing is copied back, and an empty
                                    // recreated table still counts as success.
                                    if (iint > 0)
                                    {
                                        cmd = new SQLiteCommand("insert into `" + Program.tbl["COLLIST"] + "` select * from `" + tdb + "_collist_temp`", dbConnection);
                                        if (cmd.ExecuteNonQuery() > 0) ipass = 0;
                                    }
                                    else ipass = 0;
                                    cmd = new SQLiteCommand("drop table " + tdb + "_collist_temp", dbConnection);
                                    cmd.ExecuteNonQuery();
                                    sresult = "";
                                    cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE name = '" + tdb + "_collist_temp'", dbConnection);
                                    dr = cmd.ExecuteReader();
                                    if (dr.HasRows && dr.Read()) sresult = dr.GetValue(0).ToString();
                                    dr.Close();
                                    // A temp table that is still there after its drop counts as a
                                    // failure even if the rows were restored.
                                    if (!sresult.Equals(""))
                                        ipass = 1;
                                }
                            }
                        }
                        icnt += ipass;

                        // zenvitec_dcu 테이블 복제
                        ipass = 0;
                        cmd = new SQLiteCommand(strDcu.Replace("`zenvitec_dcu`", "`" + tdb + "_dcu_temp`"), dbConnection);
                        cmd.ExecuteNonQuery();
                        sresult = "";
                        cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE name = '" + tdb + "_dcu_temp'", dbConnection);
                        dr = cmd.ExecuteReader();
                        if (dr.HasRows && dr.Read()) sresult = dr.GetValue(0).ToString();
                        dr.Close();
                        if (sresult.Equals(tdb + "_dcu_temp"))
                        {
                            cmd = new SQLiteCommand("insert into `" + tdb + "_dcu_temp` select * from `zenvitec_dcu` where " + (rdoJalbevio.Checked ? gWhereAll : gWhere), dbConnection);
                            iint = cmd.ExecuteNonQuery();

                            cmd = new SQLiteCommand("drop table zenvitec_dcu", dbConnection);
                            cmd.ExecuteNonQuery();
                            sresult = "";
                            cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE name = 'zenvitec_dcu'", dbConnection);
                            dr = cmd.ExecuteReader();
                            if (dr.HasRows && dr.Read()) sresult = dr.GetValue(0).ToString();
                            dr.Close();
                            if (sresult.Equals(""))
                            {
                                cmd = new SQLiteCommand(strDcu, dbConnection);
                                cmd.ExecuteNonQuery();
                                sresult = "";
                                cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE name = 'zenvitec_dcu'", dbConnection);
                                dr = cmd.ExecuteReader();
                                if (dr.HasRows && dr.Read()) sresult = dr.GetValue(0).ToString();
                                dr.Close();
                                if (sresult.Equals("zenvitec_dcu"))
                                {
                                    if (iint > 0)
                                    {
                                        cmd = new SQLiteCommand("insert into `zenvitec_dcu` select * from `" + tdb + "_dcu_temp`", dbConnection);
                                        if (cmd.ExecuteNonQuery() > 0) ipass = 0;
                                    }
                                    cmd = new SQLiteCommand("drop table " + tdb + "_dcu_temp", dbConnection);
                                    cmd.ExecuteNonQuery();
                                    sresult = "";
                                    cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE name = '" + tdb + "_dcu_temp'", dbConnection);
                                    dr = cmd.ExecuteReader();
                                    if (dr.HasRows && dr.Read()) sresult = dr.GetValue(0).ToString();
                                    dr.Close();
                                    if (!sresult.Equals(""))
                                        ipass = 1;
                                }
                            }
                            else
                            {
                                cmd = new SQLiteCommand("drop table " + tdb + "_dcu_temp", dbConnection);
                                cmd.ExecuteNonQuery();
                                sresult = "";
                                cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE name = '" + tdb + "_dcu_temp'", dbConnection);
                                dr = cmd.ExecuteReader();
                                if (dr.HasRows && dr.Read()) sresult = dr.GetValue(0).ToString();
                                dr.Close();
                                if (sresult.Equals(""))
                                    ipass = 0;
                            }
                        }
                        icnt += ipass;

                        // Any exception goes to lw.textLog and skips the rest of the try block.
                        // icnt keeps what it had counted so far.
                        dbConnection.Close();
                    }
                    catch (Exception ex)
                    {
                        lw.textLog(ex.Message + ex.StackTrace);
                    }
                    finally
                    {
                        if (dr != null) dr.Close();
                        if (dbConnection != null) dbConnection.Close();
                    }
                }
                // For SQLite only the two rebuild blocks can add to icnt. In the MySQL branch each
                // failed schema copy adds 1.
                if (icnt == 0)
                    MessageBox.Show("데이터베이스가 생성되었습니다.", "데이터 베이스 생성", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show("데이터베이스가 생성중 " + icnt.ToString() + "/" + "8" + " 개의 오류가 발생하였습니다.", "데이터 베이스 생성", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 검색결과 수집 테이블로 복사
        /// </summary>
        private void btnCopyCollect_Click(object sender, EventArgs e)
        {
            // Copies the filtered collected rows into a new table inside the current database. The
            // button is visible only in collected-data mode, and the copy always uses gWhere.
            if (!this.checkOption()) return;
            if (txtTableName.Text.Equals(""))
            {
                MessageBox.Show("복사할 테이블의 이름을 입력하세요.", "테이블 이름", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtTableName.Focus();
                return;
            }
            else
            {
                // Existence is checked in sqlite_master for SQLite or with SHOW TABLES LIKE for
                // MySQL. A case-insensitive match with the quote-free name blocks the copy.
                if (db.getScalarResult(Program.dbKind.Equals("SQLITE") ? "SELECT name FROM sqlite_master WHERE name = '" + txtTableName.Text.ToLower().Replace("'", "") + "'" : "SHOW TABLES LIKE '" + txtTableName.Text.ToLower().Replace("'", "") + "'").ToLower().Equals(txtTableName.Text.ToLower().Replace("'", "")))
                {
                    MessageBox.Show("입력하신 테이블 이름은 이미 존재합니다. 다른이름을 입력하세요.", "테이블이름 중복", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtTableName.Focus();
                    return;
                }

                DialogResult r = MessageBox.Show("JALBEVIO 자료를 " + txtTableName.Text + " 테이블로 복사하시겠습니까?", "JALBEVIO 자료 복사확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (r == DialogResult.Yes)
                {
                    string tdb = txtTableName.Text.ToLower().Replace("'", "");

                    // The third argument names the new table inside Program.Database. SQLite needs
                    // no schema prefix, and MySQL qualifies both tables with the database name.
                    if (db.copyTableScheme(Program.tbl["COLLIST"], Program.Database, tdb))
                    {
                        if (Program.dbKind.Equals("SQLITE"))
                        {
                            db.simpleUpdate("insert into `" + tdb + "` select * from `" + Program.tbl["COLLIST"] + "` where " + gWhere);
                        }
                        else
                        {
                            db.simpleUpdate("insert into `" + Program.Database + "`.`" + tdb + "` select * from `" + Program.Database + "`.`" + Program.tbl["COLLIST"] + "` where " + gWhere);
                        }
                        MessageBox.Show("JALBEVIO 자료가 복사되었습니다.", "JALBEVIO 자료 복사", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Refreshes the table combos so the new table can be picked for copying or
                        // dropping.
                        bindTableName();
                    }
                    else
                        MessageBox.Show("JALBEVIO 자료가 복사 오류입니다.", "JALBEVIO 자료 복사 실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 검색결과 DCU 테이블로 복사
        /// </summary>
        private void btnCopyDcu_Click(object sender, EventArgs e)
        {
            // DCU version of the collected-data copy. It runs the same name check and copies the
            // DCU table's rows that match gWhere into a new table.
            if (!this.checkOption()) return;
            if (txtTableName.Text.Equals(""))
            {
                MessageBox.Show("복사할 테이블의 이름을 입력하세요.", "테이블 이름", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtTableName.Focus();
                return;
            }
            else
            {
                if (db.getScalarResult(Program.dbKind.Equals("SQLITE") ? "SELECT name FROM sqlite_master WHERE name = '" + txtTableName.Text.ToLower().Replace("'", "") + "'" : "SHOW TABLES LIKE '" + txtTableName.Text.ToLower().Replace("'", "") + "'").ToLower().Equals(txtTableName.Text.ToLower().Replace("'", "")))
                {
                    MessageBox.Show("입력하신 테이블 이름은 이미 존재합니다. 다른이름을 입력하세요.", "테이블이름 중복", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtTableName.Focus();
                    return;
                }

                DialogResult r = MessageBox.Show("DCU 자료를 " + txtTableName.Text + " 테이블로 복사하시겠습니까?", "DCU 자료 복사확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (r == DialogResult.Yes)
                {
                    string tdb = txtTableName.Text.ToLower().Replace("'", "");

                    if (db.copyTableScheme("zenvitec_dcu", Program.Database, tdb))
                    {
                        // The schema prefix is added only for MySQL, because SQLite has just the
                        // one open file.
                        db.simpleUpdate("insert into " + (Program.dbKind.Equals("SQLITE") ? "" : "`" + Program.Database + "`.") + "`" + tdb + "` select * from " + (Program.dbKind.Equals("SQLITE") ? "" : "`" + Program.Database + "`.") + "`zenvitec_dcu` where " + gWhere);

                        MessageBox.Show("DCU 자료가 복사되었습니다.", "DCU 자료 복사", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.bindTableName();
                    }
                    else
                        MessageBox.Show("DCU 자료가 복사 오류입니다.", "DCU 자료 복사 실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 검색결과 수집자료 삭제
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes only the rows matched by the last search. MessageBoxDefaultButton.Button2
            // makes No the default answer.
            if (!this.checkOption()) return;
            DialogResult r = MessageBox.Show("JALBEVIO 자료를 삭제하시겠습니까?", "JALBEVIO 자료 삭제확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (r == DialogResult.Yes)
            {
                // A MySQL delete is qualified with the current database, while SQLite uses the
                // bare table name.
                string s = "delete from " + (Program.dbKind.Equals("SQLITE") ? "" : "`" + Program.Database + "`.") + "`" + Program.tbl["COLLIST"] + "` where " + gWhere;
                db.simpleUpdate(s);

                MessageBox.Show("JALBEVIO 자료가 삭제되었습니다.", "JALBEVIO 자료 삭제", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 검색결과 DCU 삭제
        /// </summary>
        private void btnDeleteDcu_Click(object sender, EventArgs e)
        {
            // Same as the collected-data delete, applied to the DCU table in DCU mode.
            if (!this.checkOption()) return;
            DialogResult r = MessageBox.Show("DCU 자료를 삭제하시겠습니까?", "DCU 자료 삭제확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (r == DialogResult.Yes)
            {
                string s = "delete from " + (Program.dbKind.Equals("SQLITE") ? "" : "`" + Program.Database + "`.") + "`zenvitec_dcu` where " + gWhere;
                db.simpleUpdate(s);

                MessageBox.Show("DCU 자료가 삭제되었습니다.", "DCU 자료 삭제", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 수집자료 테이블 초기화
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            // Needs no search, because it drops the whole collected table and builds it again
            // empty from the CREATE text that getCreateZenvitecCollect returns.
            DialogResult r = MessageBox.Show("모든 JALBEVIO 자료가 삭제됩니다.\n\n진행하시겠습니까?", "JALBEVIO 자료 초기화", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (r == DialogResult.Yes)
            {
                db.simpleUpdate("drop table if exists " + (Program.dbKind.Equals("SQLITE") ? "" : "`" + Program.Database + "`.") + "`" + Program.tbl["COLLIST"] + "`");
                db.simpleUpdate(db.getCreateZenvitecCollect());
                MessageBox.Show("JALBEVIO 자료 테이블이 초기화되었습니다.", "JALBEVIO 자료 초기화", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// DCU데이터 초기화
        /// </summary>
        private void btnInitDcu_Click(object sender, EventArgs e)
        {
            // Drops the DCU table, whatever the filters, and lets createDcuTable build it again
            // empty.
            DialogResult r = MessageBox.Show("모든 DCU 자료가 삭제됩니다.\n\n진행하시겠습니까?", "DCU 자료 초기화", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (r == DialogResult.Yes)
            {
                db.simpleUpdate("drop table if exists " + (Program.dbKind.Equals("SQLITE") ? "" : "`" + Program.Database + "`.") + "`zenvitec_dcu`");
                db.createDcuTable();
                MessageBox.Show("DCU 자료 테이블이 초기화되었습니다.", "DCU 자료 초기화", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 데이터베이스 백업 - mysqldump
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            // MySQL backup runs mysqldump through process_cmd, which first changes into
            // Program.dbPath. So dbPath must be set and must exist, presumably as the folder
            // holding the client tools.
            if (Program.dbKind.Equals("MYSQL"))
            {
                if (cu.cmp(Program.dbPath, ""))
                {
                    MessageBox.Show("설정 파일에 db 경로가 지정되지 않았습니다.", "DB설정 필요", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (!Directory.Exists(Program.dbPath))
                {
                    MessageBox.Show("설정 파일에 유효한 db 경로를 지정하세요.", "DB설정 필요", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    SaveFileDialog saveFileDlg = new SaveFileDialog();
                    DialogResult isSave = saveFileDlg.ShowDialog();
                    if (isSave == DialogResult.OK)
                    {
                        // cmd redirects the dump to the chosen file with the euckr character set.
                        // Errors come back through process_cmd's stderr handling.
                        string strCmd = "mysqldump.exe -u"+Program.User+" -p"+Program.Pwd+" "+Program.Database+" --default-character-set=euckr > \"" + saveFileDlg.FileName + "\"";
                        process_cmd(strCmd);
                    }
                }
            }
            else if (Program.dbKind.Equals("SQLITE"))
            {
                // For SQLite, backup is a file copy of the current .sqlite3 file. Overwrite is
                // allowed, because the save dialog has already confirmed the target.
                SaveFileDialog saveFileDlg = new SaveFileDialog();
                saveFileDlg.Filter = "Database File(*.sqlite3)|*.sqlite3";
                saveFileDlg.AddExtension = true;
                DialogResult isSave = saveFileDlg.ShowDialog();
                if (isSave == DialogResult.OK)
                {
                    // Success is judged only by the target file existing after the copy.
                    File.Copy(Program.dataPath + "\\database\\" + Program.Database + ".sqlite3", saveFileDlg.FileName, true);
                    if (File.Exists(saveFileDlg.FileName))
                    {
                        MessageBox.Show("백업이 생성되었습니다.", "Database 백업", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("백업이 생성에 실패하였습니다.", "Database 백업", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("해당 Database엔진에서는 지원하지 않는 기능입니다.", "Database 백업", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Restores a MySQL dump by feeding the chosen file to mysql.exe through process_cmd, with
        /// the same dbPath checks and character set as backup.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (Program.dbKind.Equals("MYSQL"))
            {
                if (cu.cmp(Program.dbPath, ""))
                {
                    MessageBox.Show("설정 파일에 db 경로가 지정되지 않았습니다.", "DB설정 필요", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (!Directory.Exists(Program.dbPath))
                {
                    MessageBox.Show("설정 파일에 유효한 db 경로를 지정하세요.", "DB설정 필요", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    OpenFileDialog openFileDlg = new OpenFileDialog();
                    DialogResult isOpen = openFileDlg.ShowDialog();
                    if (isOpen == DialogResult.OK)
                    {
                        string strCmd = "mysql.exe -u" + Program.User + " -p" + Program.Pwd + " " + Program.Database + " --default-character-set=euckr < \"" + openFileDlg.FileName + "\"";
                        process_cmd(strCmd);
                    }
                }
            }
            else if (Program.dbKind.Equals("SQLITE"))
            {
                // SQLite cannot be restored from here. The user is told to replace the file in the
                // database folder by hand while the program is closed.
                MessageBox.Show("AMI시공관리 종료후 백업된 DB 파일로 " + Program.dataPath + "\\database 폴더의 현재 DB파일을 대체하고 다시 AMI시공관리를 실행하세요.", "Database 복원", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("해당 Database엔진에서는 지원하지 않는 기능입니다.", "Database 복원", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// DOS 처리
        /// </summary>
        private void process_cmd(string cmd)
        {
            // Runs one command line in a hidden cmd process and shows its error output or a
            // success message.
            try
            {
                ProcessStartInfo start = new ProcessStartInfo();
                Process p = new Process();
                start.FileName = "cmd";
                start.CreateNoWindow = true;
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                start.RedirectStandardInput = true;
                start.RedirectStandardError = true;
                p.StartInfo = start;
                p.Start();
                // The cd line runs first so the executable in the command is found in
                // Program.dbPath. /d also switches drives.
                p.StandardInput.Write("cd /d " + Program.dbPath + System.Environment.NewLine);
                p.StandardInput.Write(cmd + System.Environment.NewLine);
                // Closing standard input ends the cmd session after the two lines, so the
                // ReadToEnd calls that follow can finish.
                p.StandardInput.Close();
                p.StandardOutput.ReadToEnd();
                // Removes the MySQL client's warning about a password given on the command line.
                // Whatever is left on stderr is treated as an error and shown to the user.
                string reString = System.Text.RegularExpressions.Regex.Replace(p.StandardError.ReadToEnd(), ".*Using a password on the command line interface can be insecure.*\\r?\\n?", "");
                p.WaitForExit();
                p.Close();
                if (!reString.Equals(""))
                    MessageBox.Show(reString, "처리 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("정상적으로 처리되었습니다.", "처리완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch 
            {
                // Any exception in starting or reading the process ends with a generic error box.
                MessageBox.Show("오류가 발생하였습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Runs mysqlcheck with --auto-repair on the current database through process_cmd. It
        /// checks only the dbPath setting, not the engine, and Load disables it for remote use.
        /// </summary>
        private void btnRepair_Click(object sender, EventArgs e)
        {
            if (cu.cmp(Program.dbPath, ""))
            {
                MessageBox.Show("설정 파일에 db 경로가 지정되지 않았습니다.", "DB설정 필요", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!Directory.Exists(Program.dbPath))
            {
                MessageBox.Show("설정 파일에 유효한 db 경로를 지정하세요.", "DB경로 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                string strCmd = "mysqlcheck.exe -u" + Program.User + " -p" + Program.Pwd + " --auto-repair " + Program.Database;
                process_cmd(strCmd);
            }
        }

        /// <summary>
        /// Copies any table's full contents into a named table in the current database, replacing
        /// that target when it already exists.
        /// </summary>
        private void btnTblToTblCopy_Click(object sender, EventArgs e)
        {
            if (cboSourceTable.Items.Count < 1)
            {
                MessageBox.Show("원본 테이블이 없습니다.", "테이블 없음", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (cu.cmp(txtTargetTable.Text, ""))
            {
                MessageBox.Show("복사할 테이블이름을 입력하세요.", "테이블이름 입력", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtTargetTable.Focus();
                return;
            }
            else
            {
                // Looks for the target by its exact text with quotes removed. cu.cmp decides
                // whether the returned name counts as a match.
                string dt = db.getScalarResult(Program.dbKind.Equals("SQLITE") ? "SELECT name FROM sqlite_master WHERE name = '" + txtTargetTable.Text.Replace("'", "") + "'" : "show tables like '" + txtTargetTable.Text.Replace("'", "") + "'");
                if (cu.cmp(dt, txtTargetTable.Text))
                {
                    // An existing target is replaced only after a confirmation whose default is
                    // No.
                    DialogResult dlgR = MessageBox.Show("대상 테이블이 이미 존재합니다.\n테이블 복사를 하면 기존 테이블이 완전히 삭제됩니다.\n\n계속 진행하시겠습니까?", "테이블 복사 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dlgR == DialogResult.No)
                    {
                        return;
                    }
                }

                string tdb = txtTargetTable.Text.Trim();
                // The target is dropped before copyTableScheme runs, so the schema copy always
                // starts from no table. This uses the untrimmed-quote name and no schema prefix.
                db.simpleUpdate("drop table if exists `" + txtTargetTable.Text.Trim() + "`");
                if (db.copyTableScheme(cboSourceTable.Text.Trim(), Program.Database, tdb))
                {
                    // Copies every row, with no filter, from the source selected in the combo.
                    db.simpleUpdate("insert into " + (Program.dbKind.Equals("SQLITE") ? "" : "`" + Program.Database + "`.") + "`" + tdb + "` select * from " + (Program.dbKind.Equals("SQLITE") ? "" : "`" + Program.Database + "`.") + "`" + cboSourceTable.Text.Trim() + "`");
                    MessageBox.Show("테이블이 복사되었습니다.", "테이블 복사", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.bindTableName();
                }
                else
                    MessageBox.Show("테이블 복사 오류입니다.", "테이블 복사 실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Drops the table chosen in cboDropTable. cboDropTable_SelectedIndexChanged keeps this
        /// button disabled for the core tables.
        /// </summary>
        private void btnTblDrop_Click(object sender, EventArgs e)
        {
            if (cboDropTable.Items.Count < 1)
            {
                MessageBox.Show("삭제할 테이블이 없습니다.", "테이블 없음", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                DialogResult dlgR = MessageBox.Show("테이블 삭제를 하면 완전히 삭제되고 복구할 수 없습니다.\n\n계속 진행하시겠습니까?", "테이블 삭제 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlgR == DialogResult.No)
                {
                    return;
                }
                // The drop uses the combo text as typed, in backticks and without a schema prefix.
                db.simpleUpdate("drop table if exists `" + cboDropTable.Text.Trim() + "`");
                MessageBox.Show("테이블이 삭제되었습니다.", "테이블 삭제", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.bindTableName();
            }
        }

        /// <summary>
        /// Lists names for the table combos. For SQLite the query reads every object in
        /// sqlite_master, so index and trigger names appear too.
        /// </summary>
        private void bindTableName()
        {
            DataSet ds = db.getSelectResult(Program.dbKind.Equals("SQLITE") ? "SELECT name FROM sqlite_master" : "show tables");

            List<String> lists = new List<string>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                lists.Add(cu.nlb(dr[0]));
            }
            // cboDropTable gets its own copy of the list, so the two combos do not share one
            // binding position and can be chosen independently.
            cboSourceTable.DataSource = lists;
            cboDropTable.DataSource = new List<string>(lists);
        }

        /// <summary>
        /// Clears the owner's reference so the owner knows this window has closed.
        /// </summary>
        private void frmDatabase_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (jalbevioForm != null) jalbevioForm.fmDatabase = null;
        }

        /// <summary>
        /// Removes all rows from the chosen table but keeps the table. Only the ADMIN table is
        /// protected here, by cboDropTable_SelectedIndexChanged.
        /// </summary>
        private void btnDeleteTable_Click(object sender, EventArgs e)
        {
            if (cboDropTable.Items.Count < 1)
            {
                MessageBox.Show("자료를 삭제할 테이블이 없습니다.", "테이블 없음", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                DialogResult dlgR = MessageBox.Show("선택하신 테이블의 자료를 모두 삭제합니다.\n\n계속 진행하시겠습니까?", "자료 삭제 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlgR == DialogResult.No)
                {
                    return;
                }
                db.simpleUpdate("delete from `" + cboDropTable.Text.Trim() + "`");
                MessageBox.Show(cboDropTable.Text.Trim() + "테이블의 자료가 삭제되었습니다.", "자료 삭제", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Drops another MySQL database named in txtDBname, after several guards.
        /// </summary>
        private void btnDbDrop_Click(object sender, EventArgs e)
        {
            if (txtDBname.Text.Equals(""))
            {
                MessageBox.Show("삭제할 데이터베이스 이름을 입력하세요.", "데이터베이스 이름", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtDBname.Focus();
                return;
            }
            // The default database name cannot be dropped, whatever its case.
            if (cu.cmp(txtDBname.Text.ToLower(), "zenvitec"))
            {
                MessageBox.Show("기본 데이터베이스는 삭제할 수 없습니다.", "기본 데이터베이스", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtDBname.Focus();
                return;
            }
            // The database in use is refused too, compared without regard to case.
            if (cu.cmp(txtDBname.Text.ToLower(), Program.Database.ToLower()))
            {
                MessageBox.Show("현재 사용중인 데이터베이스는 삭제할 수 없습니다.", "데이터베이스 사용중", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtDBname.Focus();
                return;
            }
            // The name must come back from SHOW DATABASES LIKE before the drop is offered.
            if (!db.getScalarResult("SHOW DATABASES LIKE '" + txtDBname.Text.ToLower().Replace("'", "") + "'").ToLower().Equals(txtDBname.Text.ToLower().Replace("'", "")))
            {
                MessageBox.Show("입력하신 데이터베이스 이름은 존재하지 않습니다.", "데이터베이스 없음", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtDBname.Focus();
                return;
            }

            DialogResult dlgR = MessageBox.Show("데이터베이스가 삭제됩니다.\n\n계속 진행하시겠습니까?", "데이터베이스 삭제 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dlgR == DialogResult.No)
            {
                return;
            }

            // The same lowercasing and quote removal as database creation, so a name made there
            // can be dropped here.
            string tdb = txtDBname.Text.ToLower().Replace("'", "");

            string s = "drop database `" + tdb + "`";
            db.simpleUpdate(s);

            MessageBox.Show("데이터베스가 삭제되었습니다.", "데이터베이스 삭제", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Creates one fixed MySQL account allowed from any host, with all privileges on every
        /// database and the current connection password. It stops first if mysql.user already has
        /// that account.
        /// </summary>
        private void btnRemoteUser_Click(object sender, EventArgs e)
        {
            if (db.getScalarResult("select User from `mysql`.`user` where User='remote_user1'").Equals("remote_user1"))
            {
                MessageBox.Show("이미 등록된 원격 사용자 remote_user1 이 있습니다.", "원격사용자 있음", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DialogResult dlgR = MessageBox.Show("전체 데이터베이스에 대한 원격 사용자 remote_user1을 생성합니다.\n\n계속 진행하시겠습니까?", "원격사용자 : remote_user1 생성", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgR == DialogResult.Yes)
            {
                db.simpleUpdate("grant all privileges on *.* to remote_user1@\"%\" identified by '" + Program.Pwd + "'");
                // FLUSH PRIVILEGES reloads the grant tables, so the new account works at once.
                db.simpleUpdate("flush privileges");
                MessageBox.Show("사용자가 생성되었습니다.", "사용자 생성", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Cleans up the user table, then adds a user record for each collector phone number found
        /// in active collected rows that matches no user.
        /// </summary>
        private void btnAdjustUser_Click(object sender, EventArgs e)
        {
            DialogResult dlgR = MessageBox.Show("수집자료에 누락된 수집자를 찾아 수집자 정보에 추가합니다.\n\n계속 진행 하시겠습니까?", "수집자 정리", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgR == DialogResult.Yes)
            {
                int iCnt = 0;
                // Removes ':' from employee numbers and MAC values so they compare as plain
                // strings with PHONENO values later.
                db.simpleUpdate("UPDATE zenvitec_user SET USR_EMP_NO = REPLACE(USR_EMP_NO, ':', ''), USR_MAC = REPLACE(USR_MAC, ':', '')");
                // Finds groups of active users that share the same phone, MAC and employee number,
                // where the group has more than one row.
                DataSet ds = db.getSelectResult("SELECT A.* FROM (SELECT COUNT(*) CNT, USR_HP, USR_MAC, USR_EMP_NO FROM zenvitec_user WHERE USR_USE='Y' GROUP BY USR_HP, USR_MAC, USR_EMP_NO) A WHERE CNT > 1");
                DataSet ds1;
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        // For each group, gets the active users whose phone equals the group's
                        // phone or employee number, or whose MAC matches, sorted by USR_SEQ.
                        ds1 = db.getSelectResult("select USR_SEQ FROM zenvitec_user where (USR_HP in ('" + r["USR_HP"] + "', '" + r["USR_EMP_NO"] + "') OR USR_MAC='" + r["USR_MAC"] + "') and USR_USE='Y' order by USR_SEQ");
                        if (ds1 != null && ds1.Tables.Count > 0)
                        {
                            // The first row is kept and every later row is deleted. For example,
                            // sequences 3, 7 and 9 leave 3 and delete 7 and 9.
                            bool loopOut = false;
                            foreach (DataRow r1 in ds1.Tables[0].Rows)
                            {
                                if (loopOut)
                                {
                                    db.simpleUpdate("delete from zenvitec_user where USR_SEQ=" + r1["USR_SEQ"]);
                                }
                                loopOut = true;
                            }
                        }
                    }
                }
                // Users with no employee number get their phone number as one, so the NOT IN test
                // below has a value to match.
                db.simpleUpdate("update zenvitec_user set USR_EMP_NO=USR_HP where USR_EMP_NO='' or USR_EMP_NO is null");

                // Distinct phone numbers from active collected rows that are no user's employee
                // number. Each is then checked against MAC, phone and employee number before a
                // user is added.
                string strSql = "SELECT DISTINCT PHONENO FROM zenvitec_collect WHERE USEYN='Y' AND PHONENO NOT IN (SELECT USR_EMP_NO FROM zenvitec_user)";
                ds = db.getSelectResult(strSql);
                if (ds != null && ds.Tables.Count > 0)
                {
                    DataRow dr;
                    employ employ;
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        if (cu.nlz(db.getScalarResult("SELECT COUNT(*) FROM zenvitec_user WHERE USR_MAC='" + r[0] + "' OR USR_HP='" + r[0] + "' OR USR_EMP_NO='" + r[0] + "'")) < 1)
                        {
                            // The new user takes AREA and DEPART from any one collected row with
                            // that phone number. If no row comes back, no user is added.
                            dr = db.getScalarRowResult("select AREA, DEPART from zenvitec_collect where PHONENO='" + r[0] + "' limit 1");
                            if (dr != null)
                            {
                                // The phone number fills name, phone, employee number and MAC
                                // alike. The account is saved as allowed and in use through
                                // com.saveEmp.
                                employ = new employ();
                                employ.state = cu.nlb(dr[0]);
                                employ.zone = cu.nlb(dr[1]);
                                employ.vendor = "ZENVITEC";
                                employ.name = cu.nlb(r[0]);
                                employ.hp = cu.nlb(r[0]);
                                employ.emp_no = cu.nlb(r[0]);
                                employ.mac = cu.nlb(r[0]);
                                employ.allow = "Y";
                                employ.use = "Y";
                                com.saveEmp(employ);
                                iCnt++;
                            }
                        }
                        
                    }
                    // Reports how many users were added. The message appears only when the
                    // phone-number query returned a table.
                    MessageBox.Show(iCnt.ToString("n0") + "명의 사용자가 추가되었습니다.", "수집자 정리", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Wired to both SelectedIndexChanged and TextChanged, so a typed name is checked as well
        /// as a picked one. Comparisons ignore case.
        /// </summary>
        private void cboDropTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Dropping is blocked for the nine tables the program needs: code, branch, user,
            // collected, update, proc log, DCU, admin and permission.
            if (cboDropTable.Text.ToLower().Equals(Program.tbl["CODE"].ToLower())
                || cboDropTable.Text.ToLower().Equals(Program.tbl["DEPART"].ToLower())
                || cboDropTable.Text.ToLower().Equals(Program.tbl["USER"].ToLower())
                || cboDropTable.Text.ToLower().Equals(Program.tbl["COLLIST"].ToLower())
                || cboDropTable.Text.ToLower().Equals("zenvitec_update")
                || cboDropTable.Text.ToLower().Equals("zenvitec_proc_log")
                || cboDropTable.Text.ToLower().Equals("zenvitec_dcu")
                || cboDropTable.Text.ToLower().Equals(Program.tbl["ADMIN"].ToLower())
                || cboDropTable.Text.ToLower().Equals(Program.tbl["PERMISSION"].ToLower()))
                this.btnTblDrop.Enabled = false;
            else
                this.btnTblDrop.Enabled = true;

            // Only the admin table is protected from having its rows deleted.
            if (cboDropTable.Text.ToLower().Equals(Program.tbl["ADMIN"].ToLower()))
                this.btnDeleteTable.Enabled = false;
            else
                this.btnDeleteTable.Enabled = true;
        }

        /// <summary>
        /// CheckedChanged fires on both radios during a switch. Each handler acts only when its own
        /// radio becomes checked, so the combos are rebound once per switch.
        /// </summary>
        private void rdoJalbevio_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoJalbevio.Checked) this.bindJalbevioOption();
        }

        private void rdoDcu_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoDcu.Checked) this.bindDcuOption();
        }

        /// <summary>
        /// Standard designer disposal of the components container, followed by the base Form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. rdoJalbevio.Checked is set before its CheckedChanged handler
        /// is attached, so the collected-data binding first happens in Load through setSearchBox.
        /// The collected-data and DCU buttons share positions, and the mode methods show one set at
        /// a time.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDatabase));
            this.panel1 = new Panel();
            this.label15 = new Label();
            this.label16 = new Label();
            this.btnRepair = new Button();
            this.label7 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.btnRestore = new Button();
            this.btnBackup = new Button();
            this.label3 = new Label();
            this.panel2 = new Panel();
            this.btnCopyDcu = new Button();
            this.btnDeleteDcu = new Button();
            this.btnInitDcu = new Button();
            this.label31 = new Label();
            this.label32 = new Label();
            this.btnAdjustUser = new Button();
            this.label29 = new Label();
            this.label21 = new Label();
            this.label20 = new Label();
            this.label18 = new Label();
            this.label19 = new Label();
            this.btnDelete = new Button();
            this.label17 = new Label();
            this.label13 = new Label();
            this.txtTableName = new TextBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label12 = new Label();
            this.btnInit = new Button();
            this.btnCopyCollect = new Button();
            this.panel3 = new Panel();
            this.btnRemoteUser = new Button();
            this.btnDbDrop = new Button();
            this.lblMessage = new Label();
            this.label14 = new Label();
            this.label1 = new Label();
            this.label11 = new Label();
            this.pnlOption = new Panel();
            this.btnSearch = new Button();
            this.cboSearchKey3 = new ComboBox();
            this.txtSearchText3 = new TextBox();
            this.cboSearchKey2 = new ComboBox();
            this.txtSearchText2 = new TextBox();
            this.cboKind = new ComboBox();
            this.lblKind = new Label();
            this.lblDepart = new Label();
            this.cboSearchKey1 = new ComboBox();
            this.txtSearchText1 = new TextBox();
            this.cboModemType = new ComboBox();
            this.lblModType = new Label();
            this.cboTechType = new ComboBox();
            this.lblTechType = new Label();
            this.cboMeterType = new ComboBox();
            this.lblMtrType = new Label();
            this.cboDepart = new ComboBox();
            this.txtSdate = new DateTimePicker();
            this.txtEdate = new DateTimePicker();
            this.chkSearchTerm = new CheckBox();
            this.cboArea = new ComboBox();
            this.lblArea = new Label();
            this.cboHouse = new ComboBox();
            this.lblHouse = new Label();
            this.label2 = new Label();
            this.txtDBname = new TextBox();
            this.btnCreate = new Button();
            this.panel4 = new Panel();
            this.label28 = new Label();
            this.cboSourceTable = new ComboBox();
            this.label23 = new Label();
            this.txtTargetTable = new TextBox();
            this.label24 = new Label();
            this.label25 = new Label();
            this.btnTblToTblCopy = new Button();
            this.panel5 = new Panel();
            this.label30 = new Label();
            this.btnDeleteTable = new Button();
            this.label27 = new Label();
            this.label26 = new Label();
            this.cboDropTable = new ComboBox();
            this.label22 = new Label();
            this.btnTblDrop = new Button();
            this.rdoJalbevio = new RadioButton();
            this.rdoDcu = new RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlOption.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.OldLace;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.btnRepair);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btnRestore);
            this.panel1.Controls.Add(this.btnBackup);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new Point(626, 179);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(616, 269);
            this.panel1.TabIndex = 74;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label15.Location = new Point(13, 210);
            this.label15.Name = "label15";
            this.label15.Size = new Size(374, 17);
            this.label15.TabIndex = 70;
            this.label15.Text = "데이터베이스의 오류를 검사하고 오류가 있는경우 복구합니다.";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label16.Location = new Point(13, 181);
            this.label16.Name = "label16";
            this.label16.Size = new Size(176, 21);
            this.label16.TabIndex = 69;
            this.label16.Text = "데이터베이스 오류수정";
            // 
            // btnRepair
            // 
            this.btnRepair.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRepair.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnRepair.Image = global::jalbevio.Properties.Resources.database_gear;
            this.btnRepair.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnRepair.Location = new Point(394, 184);
            this.btnRepair.Name = "btnRepair";
            this.btnRepair.Padding = new Padding(10, 0, 10, 0);
            this.btnRepair.Size = new Size(203, 42);
            this.btnRepair.TabIndex = 2;
            this.btnRepair.Text = "데이터베이스 오류수정";
            this.btnRepair.TextAlign = ContentAlignment.MiddleRight;
            this.btnRepair.UseVisualStyleBackColor = true;
            this.btnRepair.Click += new EventHandler(this.btnRepair_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(159, 104);
            this.label7.Name = "label7";
            this.label7.Size = new Size(154, 17);
            this.label7.TabIndex = 67;
            this.label7.Text = "(기존자료는 삭제됩니다.)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label5.Location = new Point(13, 131);
            this.label5.Name = "label5";
            this.label5.Size = new Size(273, 17);
            this.label5.TabIndex = 66;
            this.label5.Text = "백업파일을 읽어 데이터베이스를 복원합니다.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label6.Location = new Point(13, 49);
            this.label6.Name = "label6";
            this.label6.Size = new Size(247, 17);
            this.label6.TabIndex = 65;
            this.label6.Text = "데이터베이스 내용을 파일로 저장합니다.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new Point(13, 102);
            this.label4.Name = "label4";
            this.label4.Size = new Size(144, 21);
            this.label4.TabIndex = 64;
            this.label4.Text = "데이터베이스 복원";
            // 
            // btnRestore
            // 
            this.btnRestore.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRestore.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnRestore.Image = global::jalbevio.Properties.Resources.database_go1;
            this.btnRestore.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnRestore.Location = new Point(430, 101);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Padding = new Padding(10, 0, 10, 0);
            this.btnRestore.Size = new Size(167, 42);
            this.btnRestore.TabIndex = 1;
            this.btnRestore.Text = "데이터베이스 복원";
            this.btnRestore.TextAlign = ContentAlignment.MiddleRight;
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBackup.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnBackup.Image = global::jalbevio.Properties.Resources.database_save;
            this.btnBackup.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnBackup.Location = new Point(430, 20);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Padding = new Padding(10, 0, 10, 0);
            this.btnBackup.Size = new Size(167, 42);
            this.btnBackup.TabIndex = 0;
            this.btnBackup.Text = "데이터베이스 백업";
            this.btnBackup.TextAlign = ContentAlignment.MiddleRight;
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new EventHandler(this.btnBackup_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new Point(13, 20);
            this.label3.Name = "label3";
            this.label3.Size = new Size(144, 21);
            this.label3.TabIndex = 61;
            this.label3.Text = "데이터베이스 백업";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.LightGoldenrodYellow;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnCopyDcu);
            this.panel2.Controls.Add(this.btnDeleteDcu);
            this.panel2.Controls.Add(this.btnInitDcu);
            this.panel2.Controls.Add(this.label31);
            this.panel2.Controls.Add(this.label32);
            this.panel2.Controls.Add(this.btnAdjustUser);
            this.panel2.Controls.Add(this.label29);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtTableName);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.btnInit);
            this.panel2.Controls.Add(this.btnCopyCollect);
            this.panel2.Font = new Font("맑은 고딕", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.panel2.Location = new Point(4, 179);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(616, 269);
            this.panel2.TabIndex = 75;
            // 
            // btnCopyDcu
            // 
            this.btnCopyDcu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCopyDcu.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnCopyDcu.Image = global::jalbevio.Properties.Resources.database_table;
            this.btnCopyDcu.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCopyDcu.Location = new Point(439, 18);
            this.btnCopyDcu.Name = "btnCopyDcu";
            this.btnCopyDcu.Padding = new Padding(10, 0, 10, 0);
            this.btnCopyDcu.Size = new Size(158, 42);
            this.btnCopyDcu.TabIndex = 1;
            this.btnCopyDcu.Text = "DCU자료 복사";
            this.btnCopyDcu.TextAlign = ContentAlignment.MiddleRight;
            this.btnCopyDcu.UseVisualStyleBackColor = true;
            this.btnCopyDcu.Click += new EventHandler(this.btnCopyDcu_Click);
            // 
            // btnDeleteDcu
            // 
            this.btnDeleteDcu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDeleteDcu.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnDeleteDcu.Image = global::jalbevio.Properties.Resources.database_delete;
            this.btnDeleteDcu.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDeleteDcu.Location = new Point(439, 83);
            this.btnDeleteDcu.Name = "btnDeleteDcu";
            this.btnDeleteDcu.Padding = new Padding(10, 0, 10, 0);
            this.btnDeleteDcu.Size = new Size(158, 42);
            this.btnDeleteDcu.TabIndex = 3;
            this.btnDeleteDcu.Text = "DCU자료 삭제";
            this.btnDeleteDcu.TextAlign = ContentAlignment.MiddleRight;
            this.btnDeleteDcu.UseVisualStyleBackColor = true;
            this.btnDeleteDcu.Click += new EventHandler(this.btnDeleteDcu_Click);
            // 
            // btnInitDcu
            // 
            this.btnInitDcu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnInitDcu.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnInitDcu.Image = global::jalbevio.Properties.Resources.database_refresh;
            this.btnInitDcu.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnInitDcu.Location = new Point(439, 147);
            this.btnInitDcu.Name = "btnInitDcu";
            this.btnInitDcu.Padding = new Padding(10, 0, 10, 0);
            this.btnInitDcu.Size = new Size(158, 42);
            this.btnInitDcu.TabIndex = 5;
            this.btnInitDcu.Text = "DCU자료 초기화";
            this.btnInitDcu.TextAlign = ContentAlignment.MiddleRight;
            this.btnInitDcu.UseVisualStyleBackColor = true;
            this.btnInitDcu.Click += new EventHandler(this.btnInitDcu_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label31.ForeColor = Color.Blue;
            this.label31.Location = new Point(111, 220);
            this.label31.Name = "label31";
            this.label31.Size = new Size(255, 17);
            this.label31.TabIndex = 95;
            this.label31.Text = "(수집자료에 누락된 수집자를 추가합니다.)";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label32.Location = new Point(13, 217);
            this.label32.Name = "label32";
            this.label32.Size = new Size(96, 21);
            this.label32.TabIndex = 94;
            this.label32.Text = "수집자 정리";
            // 
            // btnAdjustUser
            // 
            this.btnAdjustUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAdjustUser.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnAdjustUser.Image = global::jalbevio.Properties.Resources.special_offer;
            this.btnAdjustUser.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAdjustUser.Location = new Point(439, 210);
            this.btnAdjustUser.Name = "btnAdjustUser";
            this.btnAdjustUser.Padding = new Padding(10, 0, 10, 0);
            this.btnAdjustUser.Size = new Size(158, 42);
            this.btnAdjustUser.TabIndex = 7;
            this.btnAdjustUser.Text = "수집자 정리";
            this.btnAdjustUser.TextAlign = ContentAlignment.MiddleRight;
            this.btnAdjustUser.UseVisualStyleBackColor = true;
            this.btnAdjustUser.Click += new EventHandler(this.btnAdjustUser_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label29.ForeColor = Color.Blue;
            this.label29.Location = new Point(147, 152);
            this.label29.Name = "label29";
            this.label29.Size = new Size(120, 17);
            this.label29.TabIndex = 92;
            this.label29.Text = "(DROP -> CREATE)";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label21.ForeColor = Color.Blue;
            this.label21.Location = new Point(128, 93);
            this.label21.Name = "label21";
            this.label21.Size = new Size(195, 17);
            this.label21.TabIndex = 80;
            this.label21.Text = "(검색결과 삭제 : 데이터만 삭제)";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label20.ForeColor = Color.Blue;
            this.label20.Location = new Point(128, 18);
            this.label20.Name = "label20";
            this.label20.Size = new Size(99, 17);
            this.label20.TabIndex = 79;
            this.label20.Text = "(검색결과 복사)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label18.Location = new Point(13, 114);
            this.label18.Name = "label18";
            this.label18.Size = new Size(195, 17);
            this.label18.TabIndex = 78;
            this.label18.Text = "선택된 수집자료를 삭제 합니다.";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label19.Location = new Point(13, 89);
            this.label19.Name = "label19";
            this.label19.Size = new Size(112, 21);
            this.label19.TabIndex = 77;
            this.label19.Text = "수집자료 삭제";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnDelete.Image = global::jalbevio.Properties.Resources.database_delete;
            this.btnDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new Point(439, 83);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new Padding(10, 0, 10, 0);
            this.btnDelete.Size = new Size(158, 42);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "AMI자료 삭제";
            this.btnDelete.TextAlign = ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label17.Location = new Point(14, 58);
            this.label17.Name = "label17";
            this.label17.Size = new Size(76, 17);
            this.label17.TabIndex = 75;
            this.label17.Text = "복사합니다.";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label13.Location = new Point(333, 40);
            this.label13.Name = "label13";
            this.label13.Size = new Size(34, 17);
            this.label13.TabIndex = 74;
            this.label13.Text = "으로";
            // 
            // txtTableName
            // 
            this.txtTableName.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtTableName.Location = new Point(200, 35);
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new Size(127, 25);
            this.txtTableName.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label8.Location = new Point(13, 174);
            this.label8.Name = "label8";
            this.label8.Size = new Size(322, 17);
            this.label8.TabIndex = 70;
            this.label8.Text = "수집자료 테이블을 완전히 삭제하고 다시 생성합니다.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label9.Location = new Point(13, 40);
            this.label9.Name = "label9";
            this.label9.Size = new Size(188, 17);
            this.label9.TabIndex = 69;
            this.label9.Text = "현재 DB의 수집자료 테이블을 ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label10.Location = new Point(13, 149);
            this.label10.Name = "label10";
            this.label10.Size = new Size(128, 21);
            this.label10.TabIndex = 68;
            this.label10.Text = "수집자료 초기화";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label12.Location = new Point(13, 14);
            this.label12.Name = "label12";
            this.label12.Size = new Size(112, 21);
            this.label12.TabIndex = 67;
            this.label12.Text = "수집자료 복사";
            // 
            // btnInit
            // 
            this.btnInit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnInit.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnInit.Image = global::jalbevio.Properties.Resources.database_refresh;
            this.btnInit.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnInit.Location = new Point(439, 147);
            this.btnInit.Name = "btnInit";
            this.btnInit.Padding = new Padding(10, 0, 10, 0);
            this.btnInit.Size = new Size(158, 42);
            this.btnInit.TabIndex = 6;
            this.btnInit.Text = "AMI자료 초기화";
            this.btnInit.TextAlign = ContentAlignment.MiddleRight;
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new EventHandler(this.btnInit_Click);
            // 
            // btnCopyCollect
            // 
            this.btnCopyCollect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCopyCollect.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnCopyCollect.Image = global::jalbevio.Properties.Resources.database_table;
            this.btnCopyCollect.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCopyCollect.Location = new Point(439, 18);
            this.btnCopyCollect.Name = "btnCopyCollect";
            this.btnCopyCollect.Padding = new Padding(10, 0, 10, 0);
            this.btnCopyCollect.Size = new Size(158, 42);
            this.btnCopyCollect.TabIndex = 2;
            this.btnCopyCollect.Text = "AMI자료 복사";
            this.btnCopyCollect.TextAlign = ContentAlignment.MiddleRight;
            this.btnCopyCollect.UseVisualStyleBackColor = true;
            this.btnCopyCollect.Click += new EventHandler(this.btnCopyCollect_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(73, 97, 132);
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.rdoDcu);
            this.panel3.Controls.Add(this.rdoJalbevio);
            this.panel3.Controls.Add(this.btnRemoteUser);
            this.panel3.Controls.Add(this.btnDbDrop);
            this.panel3.Controls.Add(this.lblMessage);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.pnlOption);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.txtDBname);
            this.panel3.Controls.Add(this.btnCreate);
            this.panel3.Location = new Point(4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1238, 169);
            this.panel3.TabIndex = 76;
            // 
            // btnRemoteUser
            // 
            this.btnRemoteUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRemoteUser.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnRemoteUser.Image = global::jalbevio.Properties.Resources.my_account;
            this.btnRemoteUser.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnRemoteUser.Location = new Point(826, 135);
            this.btnRemoteUser.Name = "btnRemoteUser";
            this.btnRemoteUser.Size = new Size(24, 24);
            this.btnRemoteUser.TabIndex = 91;
            this.btnRemoteUser.TextAlign = ContentAlignment.MiddleRight;
            this.btnRemoteUser.UseVisualStyleBackColor = true;
            this.btnRemoteUser.Click += new EventHandler(this.btnRemoteUser_Click);
            // 
            // btnDbDrop
            // 
            this.btnDbDrop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDbDrop.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnDbDrop.Image = global::jalbevio.Properties.Resources.database_delete;
            this.btnDbDrop.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDbDrop.Location = new Point(990, 135);
            this.btnDbDrop.Name = "btnDbDrop";
            this.btnDbDrop.Size = new Size(24, 24);
            this.btnDbDrop.TabIndex = 90;
            this.btnDbDrop.TextAlign = ContentAlignment.MiddleRight;
            this.btnDbDrop.UseVisualStyleBackColor = true;
            this.btnDbDrop.Click += new EventHandler(this.btnDbDrop_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.lblMessage.ForeColor = Color.FromArgb(128, 255, 255);
            this.lblMessage.Location = new Point(1031, 69);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(184, 17);
            this.lblMessage.TabIndex = 89;
            this.lblMessage.Text = "0개의 자료가 선택되었습니다.";
            this.lblMessage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label14.ForeColor = Color.White;
            this.label14.Location = new Point(14, 131);
            this.label14.Name = "label14";
            this.label14.Size = new Size(593, 17);
            this.label14.TabIndex = 88;
            this.label14.Text = "메인화면의 설정>데이터베이스선택 메뉴에서 생성된 데이터베이스를 선택하여 열람할 수 있습니다.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(12, 107);
            this.label1.Name = "label1";
            this.label1.Size = new Size(493, 17);
            this.label1.TabIndex = 87;
            this.label1.Text = "현재 데이터베이스의  자료중 선택된 자료들을 새로운 데이터베이스로 생성합니다.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label11.ForeColor = Color.White;
            this.label11.Location = new Point(12, 78);
            this.label11.Name = "label11";
            this.label11.Size = new Size(188, 21);
            this.label11.TabIndex = 86;
            this.label11.Text = "데이터베이스 생성(복사)";
            // 
            // pnlOption
            // 
            this.pnlOption.AccessibleDescription = "";
            this.pnlOption.Controls.Add(this.btnSearch);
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
            this.pnlOption.Location = new Point(3, 4);
            this.pnlOption.Name = "pnlOption";
            this.pnlOption.Size = new Size(1231, 58);
            this.pnlOption.TabIndex = 85;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.btnSearch.Image = global::jalbevio.Properties.Resources.Zoom;
            this.btnSearch.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new Point(1131, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Padding = new Padding(10, 0, 10, 0);
            this.btnSearch.Size = new Size(97, 53);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.Text = "검색";
            this.btnSearch.TextAlign = ContentAlignment.MiddleRight;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // cboSearchKey3
            // 
            this.cboSearchKey3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSearchKey3.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboSearchKey3.FormattingEnabled = true;
            this.cboSearchKey3.Location = new Point(1036, 3);
            this.cboSearchKey3.Name = "cboSearchKey3";
            this.cboSearchKey3.Size = new Size(94, 25);
            this.cboSearchKey3.TabIndex = 103;
            this.cboSearchKey3.SelectedIndexChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // txtSearchText3
            // 
            this.txtSearchText3.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtSearchText3.Location = new Point(1036, 29);
            this.txtSearchText3.Name = "txtSearchText3";
            this.txtSearchText3.Size = new Size(94, 25);
            this.txtSearchText3.TabIndex = 11;
            this.txtSearchText3.TextChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // cboSearchKey2
            // 
            this.cboSearchKey2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSearchKey2.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboSearchKey2.FormattingEnabled = true;
            this.cboSearchKey2.Location = new Point(941, 3);
            this.cboSearchKey2.Name = "cboSearchKey2";
            this.cboSearchKey2.Size = new Size(94, 25);
            this.cboSearchKey2.TabIndex = 101;
            this.cboSearchKey2.SelectedIndexChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // txtSearchText2
            // 
            this.txtSearchText2.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtSearchText2.Location = new Point(941, 29);
            this.txtSearchText2.Name = "txtSearchText2";
            this.txtSearchText2.Size = new Size(94, 25);
            this.txtSearchText2.TabIndex = 10;
            this.txtSearchText2.TextChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // cboKind
            // 
            this.cboKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboKind.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboKind.FormattingEnabled = true;
            this.cboKind.Location = new Point(424, 29);
            this.cboKind.Name = "cboKind";
            this.cboKind.Size = new Size(92, 25);
            this.cboKind.TabIndex = 4;
            this.cboKind.SelectedIndexChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // lblKind
            // 
            this.lblKind.BackColor = Color.FromArgb(128, 128, 255);
            this.lblKind.Font = new Font("맑은 고딕", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblKind.ForeColor = Color.White;
            this.lblKind.Location = new Point(424, 3);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new Size(92, 25);
            this.lblKind.TabIndex = 98;
            this.lblKind.Text = "수집구분";
            this.lblKind.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDepart
            // 
            this.lblDepart.BackColor = Color.FromArgb(128, 128, 255);
            this.lblDepart.Font = new Font("맑은 고딕", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblDepart.ForeColor = Color.White;
            this.lblDepart.Location = new Point(303, 3);
            this.lblDepart.Name = "lblDepart";
            this.lblDepart.Size = new Size(120, 25);
            this.lblDepart.TabIndex = 97;
            this.lblDepart.Text = "지사";
            this.lblDepart.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboSearchKey1
            // 
            this.cboSearchKey1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSearchKey1.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboSearchKey1.FormattingEnabled = true;
            this.cboSearchKey1.Location = new Point(846, 3);
            this.cboSearchKey1.Name = "cboSearchKey1";
            this.cboSearchKey1.Size = new Size(94, 25);
            this.cboSearchKey1.TabIndex = 96;
            this.cboSearchKey1.SelectedIndexChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // txtSearchText1
            // 
            this.txtSearchText1.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtSearchText1.Location = new Point(846, 29);
            this.txtSearchText1.Name = "txtSearchText1";
            this.txtSearchText1.Size = new Size(94, 25);
            this.txtSearchText1.TabIndex = 9;
            this.txtSearchText1.TextChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // cboModemType
            // 
            this.cboModemType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboModemType.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboModemType.FormattingEnabled = true;
            this.cboModemType.Location = new Point(763, 29);
            this.cboModemType.Name = "cboModemType";
            this.cboModemType.Size = new Size(81, 25);
            this.cboModemType.TabIndex = 8;
            this.cboModemType.SelectedIndexChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // lblModType
            // 
            this.lblModType.BackColor = Color.FromArgb(128, 128, 255);
            this.lblModType.Font = new Font("맑은 고딕", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblModType.ForeColor = Color.White;
            this.lblModType.Location = new Point(763, 3);
            this.lblModType.Name = "lblModType";
            this.lblModType.Size = new Size(81, 25);
            this.lblModType.TabIndex = 93;
            this.lblModType.Text = "모뎀Type";
            this.lblModType.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboTechType
            // 
            this.cboTechType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTechType.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboTechType.FormattingEnabled = true;
            this.cboTechType.Location = new Point(517, 29);
            this.cboTechType.Name = "cboTechType";
            this.cboTechType.Size = new Size(81, 25);
            this.cboTechType.TabIndex = 5;
            this.cboTechType.SelectedIndexChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // lblTechType
            // 
            this.lblTechType.BackColor = Color.FromArgb(128, 128, 255);
            this.lblTechType.Font = new Font("맑은 고딕", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblTechType.ForeColor = Color.White;
            this.lblTechType.Location = new Point(517, 3);
            this.lblTechType.Name = "lblTechType";
            this.lblTechType.Size = new Size(81, 25);
            this.lblTechType.TabIndex = 89;
            this.lblTechType.Text = "기술Type";
            this.lblTechType.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboMeterType
            // 
            this.cboMeterType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMeterType.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboMeterType.FormattingEnabled = true;
            this.cboMeterType.Location = new Point(599, 29);
            this.cboMeterType.Name = "cboMeterType";
            this.cboMeterType.Size = new Size(81, 25);
            this.cboMeterType.TabIndex = 6;
            this.cboMeterType.SelectedIndexChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // lblMtrType
            // 
            this.lblMtrType.BackColor = Color.FromArgb(128, 128, 255);
            this.lblMtrType.Font = new Font("맑은 고딕", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblMtrType.ForeColor = Color.White;
            this.lblMtrType.Location = new Point(599, 3);
            this.lblMtrType.Name = "lblMtrType";
            this.lblMtrType.Size = new Size(81, 25);
            this.lblMtrType.TabIndex = 91;
            this.lblMtrType.Text = "계기Type";
            this.lblMtrType.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboDepart
            // 
            this.cboDepart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDepart.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboDepart.FormattingEnabled = true;
            this.cboDepart.Location = new Point(303, 29);
            this.cboDepart.Name = "cboDepart";
            this.cboDepart.Size = new Size(120, 25);
            this.cboDepart.TabIndex = 3;
            this.cboDepart.SelectedIndexChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // txtSdate
            // 
            this.txtSdate.CalendarFont = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtSdate.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtSdate.Format = DateTimePickerFormat.Short;
            this.txtSdate.Location = new Point(2, 30);
            this.txtSdate.Name = "txtSdate";
            this.txtSdate.Size = new Size(87, 25);
            this.txtSdate.TabIndex = 0;
            this.txtSdate.ValueChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // txtEdate
            // 
            this.txtEdate.CalendarFont = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtEdate.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtEdate.Format = DateTimePickerFormat.Short;
            this.txtEdate.Location = new Point(93, 30);
            this.txtEdate.Name = "txtEdate";
            this.txtEdate.Size = new Size(87, 25);
            this.txtEdate.TabIndex = 1;
            this.txtEdate.ValueChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // chkSearchTerm
            // 
            this.chkSearchTerm.BackColor = Color.FromArgb(128, 128, 255);
            this.chkSearchTerm.Font = new Font("맑은 고딕", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.chkSearchTerm.ForeColor = Color.White;
            this.chkSearchTerm.Location = new Point(3, 3);
            this.chkSearchTerm.Name = "chkSearchTerm";
            this.chkSearchTerm.Padding = new Padding(15, 0, 15, 0);
            this.chkSearchTerm.Size = new Size(177, 25);
            this.chkSearchTerm.TabIndex = 85;
            this.chkSearchTerm.Text = "수집일자 지정";
            this.chkSearchTerm.TextAlign = ContentAlignment.MiddleCenter;
            this.chkSearchTerm.UseVisualStyleBackColor = false;
            this.chkSearchTerm.CheckedChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // cboArea
            // 
            this.cboArea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboArea.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboArea.FormattingEnabled = true;
            this.cboArea.Location = new Point(182, 29);
            this.cboArea.Name = "cboArea";
            this.cboArea.Size = new Size(120, 25);
            this.cboArea.TabIndex = 2;
            this.cboArea.SelectedIndexChanged += new EventHandler(this.cboArea_SelectedIndexChanged);
            // 
            // lblArea
            // 
            this.lblArea.BackColor = Color.FromArgb(128, 128, 255);
            this.lblArea.Font = new Font("맑은 고딕", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblArea.ForeColor = Color.White;
            this.lblArea.Location = new Point(182, 3);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new Size(120, 25);
            this.lblArea.TabIndex = 82;
            this.lblArea.Text = "사업소(본부)";
            this.lblArea.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboHouse
            // 
            this.cboHouse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboHouse.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboHouse.FormattingEnabled = true;
            this.cboHouse.Location = new Point(681, 29);
            this.cboHouse.Name = "cboHouse";
            this.cboHouse.Size = new Size(81, 25);
            this.cboHouse.TabIndex = 7;
            this.cboHouse.SelectedIndexChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            // 
            // lblHouse
            // 
            this.lblHouse.BackColor = Color.FromArgb(128, 128, 255);
            this.lblHouse.Font = new Font("맑은 고딕", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblHouse.ForeColor = Color.White;
            this.lblHouse.Location = new Point(681, 3);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new Size(81, 25);
            this.lblHouse.TabIndex = 87;
            this.lblHouse.Text = "시설유형";
            this.lblHouse.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(764, 112);
            this.label2.Name = "label2";
            this.label2.Size = new Size(51, 17);
            this.label2.TabIndex = 84;
            this.label2.Text = "DB이름";
            // 
            // txtDBname
            // 
            this.txtDBname.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtDBname.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtDBname.Location = new Point(826, 107);
            this.txtDBname.Name = "txtDBname";
            this.txtDBname.Size = new Size(188, 25);
            this.txtDBname.TabIndex = 2;
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCreate.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnCreate.Image = global::jalbevio.Properties.Resources.database_add;
            this.btnCreate.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCreate.Location = new Point(1058, 106);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Padding = new Padding(10, 0, 10, 0);
            this.btnCreate.Size = new Size(161, 42);
            this.btnCreate.TabIndex = 3;
            this.btnCreate.Text = "데이터베이스생성";
            this.btnCreate.TextAlign = ContentAlignment.MiddleRight;
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.PaleGreen;
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label28);
            this.panel4.Controls.Add(this.cboSourceTable);
            this.panel4.Controls.Add(this.label23);
            this.panel4.Controls.Add(this.txtTargetTable);
            this.panel4.Controls.Add(this.label24);
            this.panel4.Controls.Add(this.label25);
            this.panel4.Controls.Add(this.btnTblToTblCopy);
            this.panel4.Location = new Point(4, 455);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(616, 74);
            this.panel4.TabIndex = 77;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label28.ForeColor = Color.Blue;
            this.label28.Location = new Point(115, 9);
            this.label28.Name = "label28";
            this.label28.Size = new Size(309, 17);
            this.label28.TabIndex = 87;
            this.label28.Text = "(기존의 테이블을 초기화하고 복사 : 자료복구 불가)";
            // 
            // cboSourceTable
            // 
            this.cboSourceTable.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboSourceTable.FormattingEnabled = true;
            this.cboSourceTable.Location = new Point(17, 36);
            this.cboSourceTable.Name = "cboSourceTable";
            this.cboSourceTable.Size = new Size(147, 25);
            this.cboSourceTable.TabIndex = 81;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label23.Location = new Point(357, 41);
            this.label23.Name = "label23";
            this.label23.Size = new Size(107, 17);
            this.label23.TabIndex = 80;
            this.label23.Text = "으로 복사합니다.";
            // 
            // txtTargetTable
            // 
            this.txtTargetTable.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.txtTargetTable.Location = new Point(227, 36);
            this.txtTargetTable.Name = "txtTargetTable";
            this.txtTargetTable.Size = new Size(127, 25);
            this.txtTargetTable.TabIndex = 76;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label24.Location = new Point(164, 41);
            this.label24.Name = "label24";
            this.label24.Size = new Size(60, 17);
            this.label24.TabIndex = 79;
            this.label24.Text = "테이블을";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label25.Location = new Point(13, 7);
            this.label25.Name = "label25";
            this.label25.Size = new Size(96, 21);
            this.label25.TabIndex = 78;
            this.label25.Text = "테이블 복사";
            // 
            // btnTblToTblCopy
            // 
            this.btnTblToTblCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnTblToTblCopy.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnTblToTblCopy.Image = global::jalbevio.Properties.Resources.page_copy;
            this.btnTblToTblCopy.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnTblToTblCopy.Location = new Point(469, 16);
            this.btnTblToTblCopy.Name = "btnTblToTblCopy";
            this.btnTblToTblCopy.Padding = new Padding(10, 0, 10, 0);
            this.btnTblToTblCopy.Size = new Size(128, 42);
            this.btnTblToTblCopy.TabIndex = 77;
            this.btnTblToTblCopy.Text = "테이블 복사";
            this.btnTblToTblCopy.TextAlign = ContentAlignment.MiddleRight;
            this.btnTblToTblCopy.UseVisualStyleBackColor = true;
            this.btnTblToTblCopy.Click += new EventHandler(this.btnTblToTblCopy_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.FromArgb(40, 55, 82);
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.label30);
            this.panel5.Controls.Add(this.btnDeleteTable);
            this.panel5.Controls.Add(this.label27);
            this.panel5.Controls.Add(this.label26);
            this.panel5.Controls.Add(this.cboDropTable);
            this.panel5.Controls.Add(this.label22);
            this.panel5.Controls.Add(this.btnTblDrop);
            this.panel5.Location = new Point(626, 455);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(616, 74);
            this.panel5.TabIndex = 78;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label30.ForeColor = Color.DodgerBlue;
            this.label30.Location = new Point(332, 7);
            this.label30.Name = "label30";
            this.label30.Size = new Size(86, 17);
            this.label30.TabIndex = 93;
            this.label30.Text = "(자료만 삭제)";
            // 
            // btnDeleteTable
            // 
            this.btnDeleteTable.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDeleteTable.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnDeleteTable.Image = global::jalbevio.Properties.Resources.database_delete3;
            this.btnDeleteTable.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDeleteTable.Location = new Point(319, 28);
            this.btnDeleteTable.Name = "btnDeleteTable";
            this.btnDeleteTable.Padding = new Padding(10, 0, 10, 0);
            this.btnDeleteTable.Size = new Size(112, 36);
            this.btnDeleteTable.TabIndex = 92;
            this.btnDeleteTable.Text = "자료 삭제";
            this.btnDeleteTable.TextAlign = ContentAlignment.MiddleRight;
            this.btnDeleteTable.UseVisualStyleBackColor = true;
            this.btnDeleteTable.Click += new EventHandler(this.btnDeleteTable_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label27.ForeColor = Color.Tomato;
            this.label27.Location = new Point(468, 7);
            this.label27.Name = "label27";
            this.label27.Size = new Size(134, 17);
            this.label27.TabIndex = 91;
            this.label27.Text = "(DB에서 완전히 제거)";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label26.ForeColor = Color.White;
            this.label26.Location = new Point(173, 43);
            this.label26.Name = "label26";
            this.label26.Size = new Size(110, 17);
            this.label26.TabIndex = 90;
            this.label26.Text = "테이블에 대하여..";
            // 
            // cboDropTable
            // 
            this.cboDropTable.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboDropTable.FormattingEnabled = true;
            this.cboDropTable.Location = new Point(20, 39);
            this.cboDropTable.Name = "cboDropTable";
            this.cboDropTable.Size = new Size(147, 25);
            this.cboDropTable.TabIndex = 89;
            this.cboDropTable.SelectedIndexChanged += new EventHandler(this.cboDropTable_SelectedIndexChanged);
            this.cboDropTable.TextChanged += new EventHandler(this.cboDropTable_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label22.ForeColor = Color.OrangeRed;
            this.label22.Location = new Point(16, 10);
            this.label22.Name = "label22";
            this.label22.Size = new Size(96, 21);
            this.label22.TabIndex = 88;
            this.label22.Text = "테이블 삭제";
            // 
            // btnTblDrop
            // 
            this.btnTblDrop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnTblDrop.Font = new Font("맑은 고딕", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnTblDrop.Image = global::jalbevio.Properties.Resources.cancel;
            this.btnTblDrop.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnTblDrop.Location = new Point(470, 28);
            this.btnTblDrop.Name = "btnTblDrop";
            this.btnTblDrop.Padding = new Padding(10, 0, 10, 0);
            this.btnTblDrop.Size = new Size(128, 36);
            this.btnTblDrop.TabIndex = 87;
            this.btnTblDrop.Text = "테이블 삭제";
            this.btnTblDrop.TextAlign = ContentAlignment.MiddleRight;
            this.btnTblDrop.UseVisualStyleBackColor = true;
            this.btnTblDrop.Click += new EventHandler(this.btnTblDrop_Click);
            // 
            // rdoJalbevio
            // 
            this.rdoJalbevio.AutoSize = true;
            this.rdoJalbevio.Checked = true;
            this.rdoJalbevio.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.rdoJalbevio.ForeColor = Color.White;
            this.rdoJalbevio.Location = new Point(621, 83);
            this.rdoJalbevio.Name = "rdoJalbevio";
            this.rdoJalbevio.Size = new Size(59, 25);
            this.rdoJalbevio.TabIndex = 92;
            this.rdoJalbevio.TabStop = true;
            this.rdoJalbevio.Text = "JALBEVIO";
            this.rdoJalbevio.UseVisualStyleBackColor = true;
            this.rdoJalbevio.CheckedChanged += new EventHandler(this.rdoJalbevio_CheckedChanged);
            // 
            // rdoDcu
            // 
            this.rdoDcu.AutoSize = true;
            this.rdoDcu.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.rdoDcu.ForeColor = Color.White;
            this.rdoDcu.Location = new Point(697, 83);
            this.rdoDcu.Name = "rdoDcu";
            this.rdoDcu.Size = new Size(62, 25);
            this.rdoDcu.TabIndex = 93;
            this.rdoDcu.Text = "DCU";
            this.rdoDcu.UseVisualStyleBackColor = true;
            this.rdoDcu.CheckedChanged += new EventHandler(this.rdoDcu_CheckedChanged);
            // 
            // frmDatabase
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1245, 535);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDatabase";
            this.Text = "데이터베이스 관리";
            this.FormClosing += new FormClosingEventHandler(this.frmDatabase_FormClosing);
            this.Load += new EventHandler(this.frmDatabase_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlOption.ResumeLayout(false);
            this.pnlOption.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
