using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace jalbevio
{
    public partial class frmImport : Form
    {
        dbCommon db;
        common com;
        commonUtil cu = new commonUtil();
        logWriter lw = new logWriter();
        BackgroundWorker worker;

        public frmJalbevio jalbevioForm = null;
        string work = "";
        int counter = 0;
        int total_row = 0;
        string filename = "";
        bool runable = true;

        public frmImport()
        {
            InitializeComponent();
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.DefaultExt = "*.xls;*.xlsx";
            DialogResult dr = fd.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                txtFileName.Text = fd.FileName;
            }
        }

        private void btnImportCollect_Click(object sender, EventArgs e)
        {
            // An empty path is refused before any button is disabled or the worker starts.
            if (txtFileName.Text.Equals(""))
            {
                MessageBox.Show("업로드할 엑셀 파일을 선택하세요.", "파일선택", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            disableBtn();
            lblMsg.Text = "엑셀 파일 읽는중....";
            work = "outside";
            worker.RunWorkerAsync();
        }

        private void frmImport_Load(object sender, EventArgs e)
        {
            // The DCU import button is shown only when Program.useDcu is set.
            if (!Program.useDcu)
            {
                btnImportDcu.Visible = false;
            }
            

            this.Text = "수집자료 엑셀 가져오기 :: " + Program.Database;
            // jalbevioForm must be set before the form loads, since the database and common
            // helpers come from it.
            db = jalbevioForm.db;
            com = jalbevioForm.com;
            pnl_progress.Visible = false;

            // The worker reports progress for the bar and accepts cancellation requests. Stopping
            // itself is driven by the runable flag.
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

        }

        /// <summary>
        /// Copies the file name into a field so the worker never reads the text box off the UI
        /// thread. Resets the counters and the stop flag. The buttons stay disabled so
        /// RunWorkerAsync, which throws while the worker is busy, cannot be started twice.
        /// </summary>
        void disableBtn()
        {
            filename = txtFileName.Text;
            total_row = 0;
            counter = 0;
            runable = true;

            pnl_progress.Visible = true;
            txtFileName.Enabled = false;
            btnSelectFile.Enabled = false;
            btnImportCollect.Enabled = false;
            btnImportIndoor.Enabled = false;
            btnImportDisable.Enabled = false;
            btnImportDcu.Enabled = false;
        }

        void enableBtn()
        {
            pnl_progress.Visible = false;
            txtFileName.Enabled = true;
            btnSelectFile.Enabled = true;
            btnImportCollect.Enabled = true;
            btnImportIndoor.Enabled = true;
            btnImportDisable.Enabled = true;
            btnImportDcu.Enabled = true;
        }


        void importDept()
        {
            OdbcConnection conn = null;
            OdbcCommand cmd = null;
            OdbcTransaction tran = null;

            OleDbConnection conn2 = null;
            OleDbDataReader rdr2 = null;
            OleDbCommand cmd2 = null;

            try
            {
                // ACE picks the Excel 12.0 Xml format for .xlsx and Excel 8.0 for any other name.
                // HDR=No reads the first row as data, so columns are addressed by position. The
                // sheet must be named Sheet1.
                string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filename + ";" +
                                    "Extended Properties='" + (filename.ToLower().EndsWith(".xlsx") ? "Excel 12.0 Xml" : "Excel 8.0") + ";HDR=No'";
                conn2 = new OleDbConnection(connectionString);
                conn2.Open();
                // The row count is taken first so progress has a denominator. With HDR=No it
                // includes any header row.
                cmd2 = new OleDbCommand("SELECT count(*) FROM [Sheet1$]", conn2);
                rdr2 = cmd2.ExecuteReader();
                if (rdr2.HasRows)
                {
                    if (rdr2.Read()) total_row = (int) cu.nlz(rdr2[0]);
                }
                rdr2.Close();

                cmd2 = new OleDbCommand("SELECT * FROM [Sheet1$]", conn2);
                rdr2 = cmd2.ExecuteReader();
                if (rdr2.HasRows)
                {
                    conn = new OdbcConnection(db.getConnectionString());
                    conn.Open();
                    tran = conn.BeginTransaction();

                    while (rdr2.Read())
                    {
                        if (!runable)
                        {
                            break;
                        }

                        // Rows whose first cell is not a whole number, such as headers, are
                        // skipped without moving the progress counter.
                        if (!cu.isLong(rdr2[0]))
                        {
                            continue;
                        }

                        string dsql = "insert into dept (dept_code, dept1, dept2) values (@p1, @p2, @p3)";
                        // A failing insert is only logged, so the loop goes on and the rest of the
                        // rows still commit with the transaction.
                        try
                        {
                            cmd = new OdbcCommand(dsql, conn);
                            cmd.Transaction = tran;
                            cmd.Parameters.Add(new OdbcParameter("@p1", cu.nlb(rdr2[0])));
                            cmd.Parameters.Add(new OdbcParameter("@p2", cu.nlb(rdr2[1])));
                            cmd.Parameters.Add(new OdbcParameter("@p3", cu.nlb(rdr2[2])));
                            cmd.ExecuteNonQuery();
                        }
                        catch (OdbcException od)
                        {
                            lw.textLog(od.Message + od.StackTrace);
                        }

                        // Progress is counted over total_row from the count query, e.g. 30 of 120
                        // rows gives 25.
                        int PercentProgress = ((++counter) * 100) / total_row;
                        worker.ReportProgress(PercentProgress);
                    }
                    tran.Commit();
                    cmd.Dispose();
                    conn.Close();
                }
                rdr2.Close();
                cmd2.Dispose();
                conn2.Close();
            }
            catch (Exception ex)
            {
                lw.textLog(ex.Message + ex.StackTrace);
                throw;
            }
            finally
            {
                if (cmd2 != null) cmd2.Dispose();
                if (rdr2 != null) rdr2.Close();
                if (conn2 != null) conn2.Close();

                if (cmd != null) cmd.Dispose();
                if (conn != null) conn.Close();
            }
        }

        /// <summary>
        /// Reads Sheet1 into memory, maps each row by the layout opt names, and saves it through
        /// com. Rows are saved one at a time rather than in a shared transaction here.
        /// </summary>
        void importData(string opt)
        {
            int savedCount = 0;

            OleDbConnection conn = null;
            plc_collist o = new plc_collist();
            dcu_info dcu = new dcu_info();
            DataTable dt;

            try
            {
                string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filename + ";" +
                                    "Extended Properties='" + (filename.ToLower().EndsWith(".xlsx") ? "Excel 12.0 Xml" : "Excel 8.0") + ";HDR=No'";
                conn = new OleDbConnection(connectionString);
                conn.Open();

                OleDbCommand cmd = new OleDbCommand("SELECT * FROM [Sheet1$]", conn);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                da.Fill(ds);

                dt = new DataTable();
                // Rows are copied into a table whose column count grows to the widest row. A row
                // that fails to copy is logged and dropped.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    try
                    {
                        if (dt.Columns.Count < dr.ItemArray.Length)
                        {
                            for (int i = dt.Columns.Count; i < dr.ItemArray.Length; i++) dt.Columns.Add();
                        }
                        dt.Rows.Add(dr.ItemArray);
                    }
                    catch (Exception ex)
                    {
                        lock (lw)
                        {
                            lw.textLog(ex.Message + ex.StackTrace);
                        }
                        continue;
                    }
                }
                conn.Close();

                // total_row counts every copied row, including header and skipped rows.
                total_row = dt.Rows.Count;
                counter = 0;
                if (dt.Rows.Count > 0)
                {
                    // lastCol ends as the highest column index holding a non-blank value in any
                    // row, and it decides which sheet layout the branches below assume. Each row
                    // is only probed to the right of the current lastCol. Example: last filled
                    // cells at index 18 in one row and 20 in another give lastCol 20.
                    int lastCol = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        for (int i = lastCol; i < dr.ItemArray.Length; i++)
                        {
                            if (i > lastCol) {
                                if (!cu.nlb(dr[i]).Equals(""))
                                    lastCol = i;
                            }
                        }
                        
                    }

                    foreach (DataRow dr in dt.Rows)
                    {
                        if (!runable)
                        {
                            break;
                        }

                        if (opt == "outside")
                        {
                            // With lastCol 32 the registration date sits at index 19, otherwise at
                            // 18. A row is skipped unless cu.nlz of that cell is at least 1.
                            if (cu.nlz(dr.ItemArray[lastCol==32?19:18]) < 1 )
                            {
                                continue;
                            }

                            o = new plc_collist();
                            o.kind = "현장";
                            o.workType = "0";
                            // Single quotes become backticks because values are later concatenated
                            // into SQL text, as in the USEYN update below, where a quote would end
                            // the literal.
                            o.area = dr.ItemArray[0].ToString().Replace("'", "`");
                            o.depart = dr.ItemArray[1].ToString().Replace("'", "`");
                            o.code = com.getDepartCodeFromMainSub(o.area, o.depart);
                            o.lineType = dr.ItemArray[2].ToString().Replace("'", "`");
                            o.meterType = dr.ItemArray[3].ToString().Replace("'", "`");
                            o.modemType = dr.ItemArray[4].ToString().Replace("'", "`");
                            o.oMeterNo = dr.ItemArray[5].ToString().Replace("'", "`");
                            o.oModemNo = dr.ItemArray[6].ToString().Replace("'", "`");
                            o.oSeal = dr.ItemArray[7].ToString().Replace("'", "`");
                            o.cSeal = dr.ItemArray[8].ToString().Replace("'", "`");
                            o.eSeal = dr.ItemArray[9].ToString().Replace("'", "`");
                            o.cMeterNo = dr.ItemArray[10].ToString().Replace("'", "`");
                            o.cModemNo = "";
                            o.lineLen = dr.ItemArray[11].ToString().Replace("'", "`");
                            o.house = dr.ItemArray[12].ToString().Replace("'", "`");
                            o.meterKind = dr.ItemArray[13].ToString().Replace("'", "`");
                            // The 32-column layout has a saveType column at 14, so every later
                            // field sits one index further right than in the other layout.
                            if (lastCol == 32)
                            {
                                o.saveType = dr.ItemArray[14].ToString().Replace("'", "`");
                                o.memo1 = dr.ItemArray[15].ToString().Replace("'", "`");
                                o.meterCapa = dr.ItemArray[16].ToString().Replace("'", "`");
                                o.memo2 = dr.ItemArray[17].ToString().Replace("'", "`");
                                o.phoneNo = dr.ItemArray[18].ToString().Replace("'", "`");
                                o.regDate = dr.ItemArray[19].ToString().Replace("'", "`");
                                o.modDate = dr.ItemArray[20].ToString().Replace("'", "`");
                                o.geoData = dr.ItemArray[21].ToString().Replace("'", "`");
                                o.pole = dr.ItemArray[22].ToString().Replace("'", "`");
                                o.dcu = dr.ItemArray[23].ToString().Replace("'", "`");
                                o.worker = dr.ItemArray[24].ToString().Replace("'", "`");
                                o.workFlow = dr.ItemArray[25].ToString().Replace("'", "`");
                                o.jobId = dr.ItemArray[26].ToString().Replace("'", "`");
                                // In this layout a photo cell is kept only if it is longer than 20
                                // characters and holds its own tag, "_P1" through "_P4".
                                if(dr.ItemArray[27].ToString().Length > 20 && dr.ItemArray[27].ToString().IndexOf("_P1")>-1) o.meterImg = dr.ItemArray[27].ToString().Replace("'", "`");
                                if(dr.ItemArray[28].ToString().Length > 20 && dr.ItemArray[28].ToString().IndexOf("_P2")>-1) o.modemImg = dr.ItemArray[28].ToString().Replace("'", "`");
                                if(dr.ItemArray[29].ToString().Length > 20 && dr.ItemArray[29].ToString().IndexOf("_P3") > -1) o.powerimg = dr.ItemArray[29].ToString().Replace("'", "`");
                                if(dr.ItemArray[30].ToString().Length > 20 && dr.ItemArray[30].ToString().IndexOf("_P4") > -1) o.etcimg = dr.ItemArray[30].ToString().Replace("'", "`");
                            }
                            else
                            {
                                // In the narrower layouts each field is read only when lastCol
                                // shows the sheet reaches past that column. pole, dcu, worker,
                                // workFlow and jobId (21–25) exist only when lastCol > 25.
                                if (lastCol > 14) o.memo1 = dr.ItemArray[14].ToString().Replace("'", "`");
                                if (lastCol > 15) o.meterCapa = dr.ItemArray[15].ToString().Replace("'", "`");
                                if (lastCol > 16) o.memo2 = dr.ItemArray[16].ToString().Replace("'", "`");
                                if (lastCol > 17) o.phoneNo = dr.ItemArray[17].ToString().Replace("'", "`");
                                if (lastCol > 18) o.regDate = dr.ItemArray[18].ToString().Replace("'", "`");
                                if (lastCol > 19) o.modDate = dr.ItemArray[19].ToString().Replace("'", "`");
                                if (lastCol > 20) o.geoData = dr.ItemArray[20].ToString().Replace("'", "`");
                                if (lastCol > 25) o.pole = dr.ItemArray[21].ToString().Replace("'", "`");
                                if (lastCol > 25) o.dcu = dr.ItemArray[22].ToString().Replace("'", "`");
                                if (lastCol > 25) o.worker = dr.ItemArray[23].ToString().Replace("'", "`");
                                if (lastCol > 25) o.workFlow = dr.ItemArray[24].ToString().Replace("'", "`");
                                if (lastCol > 25) o.jobId = dr.ItemArray[25].ToString().Replace("'", "`");
                                // The photo columns move from 21–23 to 26–28 once columns 21–25
                                // are present. A photo cell is kept only if it contains the meter
                                // or modem number. When that number is empty, IndexOf returns 0,
                                // so any value passes.
                                if (lastCol > 21 && dr.ItemArray[(lastCol < 25 ? 21 : 26)].ToString().IndexOf(o.oMeterNo) > -1) o.meterImg = dr.ItemArray[(lastCol < 25 ? 21 : 26)].ToString().Replace("'", "`");
                                if (lastCol > 22 && dr.ItemArray[(lastCol < 25 ? 22 : 27)].ToString().IndexOf(o.oModemNo) > -1) o.modemImg = dr.ItemArray[(lastCol < 25 ? 22 : 27)].ToString().Replace("'", "`");
                                if (lastCol > 23 && dr.ItemArray[(lastCol < 25 ? 23 : 28)].ToString().IndexOf(o.oModemNo) > -1) o.powerimg = dr.ItemArray[(lastCol < 25 ? 23 : 28)].ToString().Replace("'", "`");
                                if (lastCol > 29 && dr.ItemArray[29].ToString().IndexOf(o.oModemNo) > -1) o.etcimg = dr.ItemArray[29].ToString().Replace("'", "`");
                            }
                            o.useYN = "Y";
                        }
                        else if (opt == "inside")
                        {
                            if (cu.nlz(dr.ItemArray[9]) < 1 )
                            {
                                continue;
                            }

                            o = new plc_collist();
                            o.kind = "창고";
                            o.workType = "0";
                            o.area = dr.ItemArray[0].ToString().Replace("'", "`");
                            o.depart = dr.ItemArray[1].ToString().Replace("'", "`");
                            o.code = com.getDepartCodeFromMainSub(o.area, o.depart);
                            o.oMeterNo = dr.ItemArray[2].ToString().Replace("'", "`");
                            o.oModemNo = dr.ItemArray[3].ToString().Replace("'", "`");
                            o.meterKind = dr.ItemArray[4].ToString().Replace("'", "`");
                            o.meterCapa = dr.ItemArray[5].ToString().Replace("'", "`");
                            if (lastCol > 6) o.appr = dr.ItemArray[6].ToString().Replace("'", "`");
                            if (lastCol > 7) o.dup = dr.ItemArray[7].ToString().Replace("'", "`");
                            if (lastCol > 8) o.phoneNo = dr.ItemArray[8].ToString().Replace("'", "`");
                            if (lastCol > 9) o.regDate = dr.ItemArray[9].ToString().Replace("'", "`");
                            if (lastCol > 10) o.modDate = dr.ItemArray[10].ToString().Replace("'", "`");
                            if (lastCol > 11) o.geoData = dr.ItemArray[11].ToString().Replace("'", "`");
                            if (lastCol > 15) o.worker = dr.ItemArray[12].ToString().Replace("'", "`");
                            if (lastCol > 15) o.workFlow = dr.ItemArray[13].ToString().Replace("'", "`");
                            if (lastCol > 15) o.jobId = dr.ItemArray[14].ToString().Replace("'", "`");
                            if (lastCol > 12 && dr.ItemArray[(lastCol < 15 ? 12 : 15)].ToString().IndexOf(o.oMeterNo) > -1) o.meterImg = dr.ItemArray[(lastCol < 15 ? 12 : 15)].ToString().Replace("'", "`");
                            if (lastCol > 13 && dr.ItemArray[(lastCol < 15 ? 13 : 16)].ToString().IndexOf(o.oModemNo) > -1) o.modemImg = dr.ItemArray[(lastCol < 15 ? 13 : 16)].ToString().Replace("'", "`");
                            if (lastCol > 17 && dr.ItemArray[17].ToString().IndexOf(o.oModemNo) > -1) o.powerimg = dr.ItemArray[17].ToString().Replace("'", "`");
                            if (lastCol > 18 && dr.ItemArray[18].ToString().IndexOf(o.oModemNo) > -1) o.etcimg = dr.ItemArray[18].ToString().Replace("'", "`");
                            o.useYN = "Y";
                        }
                        else if (opt == "disable")
                        {
                            if (cu.nlz(dr.ItemArray[16]) < 1)
                            {
                                continue;
                            }

                            o = new plc_collist();
                            // Rows of this kind get workType "3" and kind "-", unlike the "0" used
                            // for outside and inside rows.
                            o.kind = "-";
                            o.workType = "3";
                            o.area = dr.ItemArray[0].ToString().Replace("'", "`");
                            o.depart = dr.ItemArray[1].ToString().Replace("'", "`");
                            o.code = com.getDepartCodeFromMainSub(o.area, o.depart);
                            o.lineType = dr.ItemArray[2].ToString().Replace("'", "`");
                            o.meterType = dr.ItemArray[3].ToString().Replace("'", "`");
                            o.house = dr.ItemArray[4].ToString().Replace("'", "`");
                            o.modemType = dr.ItemArray[5].ToString().Replace("'", "`");
                            o.oMeterNo = dr.ItemArray[6].ToString().Replace("'", "`");
                            o.oModemNo = dr.ItemArray[7].ToString().Replace("'", "`");
                            o.oSeal = dr.ItemArray[9].ToString().Replace("'", "`");
                            o.cSeal = dr.ItemArray[11].ToString().Replace("'", "`");
                            // cMeterNo joins columns 8 and 10 with a comma. The seal columns 9 and
                            // 11 sit between them.
                            o.cMeterNo = dr.ItemArray[8].ToString().Replace("'", "`") + "," + dr.ItemArray[10].ToString().Replace("'", "`");
                            if (lastCol > 12) o.memo1 = dr.ItemArray[12].ToString().Replace("'", "`");
                            if (lastCol > 13) o.reason = dr.ItemArray[13].ToString().Replace("'", "`");
                            if (lastCol > 14) o.memo2 = dr.ItemArray[14].ToString().Replace("'", "`");
                            if (lastCol > 15) o.phoneNo = dr.ItemArray[15].ToString().Replace("'", "`");
                            if (lastCol > 16) o.regDate = dr.ItemArray[16].ToString().Replace("'", "`");
                            if (lastCol > 17) o.modDate = dr.ItemArray[17].ToString().Replace("'", "`");
                            if (lastCol > 18) o.geoData = dr.ItemArray[18].ToString().Replace("'", "`");
                            if (lastCol > 22) o.worker = dr.ItemArray[19].ToString().Replace("'", "`");
                            if (lastCol > 22) o.workFlow = dr.ItemArray[20].ToString().Replace("'", "`");
                            if (lastCol > 22) o.jobId = dr.ItemArray[21].ToString().Replace("'", "`");
                            if (lastCol > 19 && dr.ItemArray[(lastCol < 22 ? 19 : 22)].ToString().IndexOf(o.oMeterNo) > -1) o.meterImg = dr.ItemArray[(lastCol < 22 ? 19 : 22)].ToString().Replace("'", "`");
                            if (lastCol > 20 && dr.ItemArray[(lastCol < 22 ? 20 : 23)].ToString().IndexOf(o.oModemNo) > -1) o.modemImg = dr.ItemArray[(lastCol < 22 ? 20 : 23)].ToString().Replace("'", "`");
                            if (lastCol > 24 && dr.ItemArray[24].ToString().IndexOf(o.oModemNo) > -1) o.powerimg = dr.ItemArray[24].ToString().Replace("'", "`");
                            if (lastCol > 25 && dr.ItemArray[25].ToString().IndexOf(o.oModemNo) > -1) o.etcimg = dr.ItemArray[25].ToString().Replace("'", "`");
                            o.useYN = "Y";
                        }
                        else if (opt == "dcu")
                        {
                            // Index 41 holds regdate, and it moves to 44 in the wide layout, where
                            // ix reaches 3 (41 + 3). Rows whose cu.nlz of that cell is below 1 are
                            // skipped.
                            if (cu.nlz(dr.ItemArray[(lastCol>48?44:41)]) < 1)
                            {
                                continue;
                            }

                            int ix = 0;

                            dcu = new dcu_info();
                            dcu.kind = "DCU";
                            dcu.worktype = dr.ItemArray[1].ToString().Replace("'", "`");
                            dcu.area = dr.ItemArray[2].ToString().Replace("'", "`");
                            dcu.depart = dr.ItemArray[3].ToString().Replace("'", "`");
                            dcu.code = com.getDepartCodeFromMainSub(dcu.area, dcu.depart);
                            dcu.poleno = dr.ItemArray[4].ToString().Replace("'", "`");
                            dcu.polename = dr.ItemArray[5].ToString().Replace("'", "`");
                            dcu.commtype = dr.ItemArray[6].ToString().Replace("'", "`");
                            dcu.settype = dr.ItemArray[7].ToString().Replace("'", "`");
                            // Columns 9–11 act as markers picking an entry of the DCU_EQUIP
                            // option. A later marked column overwrites an earlier one, and the
                            // option must hold at least three comma-separated entries.
                            string[] cts = Program.option["DCU_EQUIP"].ToString().Split(',');
                            if (cu.nlz(dr.ItemArray[9]) > 0) dcu.equip = cts[0].Replace("'", "`");
                            if (cu.nlz(dr.ItemArray[10]) > 0) dcu.equip = cts[1].Replace("'", "`");
                            if (cu.nlz(dr.ItemArray[11]) > 0) dcu.equip = cts[2].Replace("'", "`");
                            dcu.equipid = dr.ItemArray[12].ToString().Replace("'", "`");
                            dcu.makeno = dr.ItemArray[13].ToString().Replace("'", "`");

                            
                            // DCU_LINEWORK2 is appended only when it is not empty. The joined list
                            // needs an entry for each marker column used: column 22 reads wks[8].
                            string[] wks = (Program.option["DCU_LINEWORK"].ToString() + (cu.cmp(Program.option["DCU_LINEWORK2"].ToString(), "") ? "" : "," + Program.option["DCU_LINEWORK2"])).Split(',');
                            if (cu.nlz(dr.ItemArray[14]) > 0) dcu.option1 = wks[0].Replace("'", "`");
                            if (cu.nlz(dr.ItemArray[15]) > 0) dcu.option1 = wks[1].Replace("'", "`");
                            if (cu.nlz(dr.ItemArray[16]) > 0) dcu.option1 = wks[2].Replace("'", "`");
                            if (cu.nlz(dr.ItemArray[17]) > 0) dcu.option1 = wks[3].Replace("'", "`");
                            if (cu.nlz(dr.ItemArray[18]) > 0) dcu.option1 = wks[4].Replace("'", "`");
                            if (cu.nlz(dr.ItemArray[19]) > 0) dcu.option1 = wks[5].Replace("'", "`");
                            if (cu.nlz(dr.ItemArray[20]) > 0) dcu.option1 = wks[6].Replace("'", "`");
                            if (cu.nlz(dr.ItemArray[21]) > 0) dcu.option1 = wks[7].Replace("'", "`");
                            if (cu.nlz(dr.ItemArray[22]) > 0) dcu.option1 = wks[8].Replace("'", "`");

                            // option2 is the sum of columns 23, 25 and 27, and option3 the sum of
                            // 24, 26 and 28. Each is set only when its sum is positive.
                            if (cu.nlz(dr.ItemArray[23]) + cu.nlz(dr.ItemArray[25]) + cu.nlz(dr.ItemArray[27]) > 0)
                                dcu.option2 = (cu.nlz(dr.ItemArray[23]) + cu.nlz(dr.ItemArray[25]) + cu.nlz(dr.ItemArray[27])).ToString();
                            if (cu.nlz(dr.ItemArray[24]) + cu.nlz(dr.ItemArray[26]) + cu.nlz(dr.ItemArray[28]) > 0)
                                dcu.option3 = (cu.nlz(dr.ItemArray[24]) + cu.nlz(dr.ItemArray[26]) + cu.nlz(dr.ItemArray[28])).ToString();

                            // Only when lastCol > 48 does the sheet carry three extra columns from
                            // 29, read into option4 to option6. ix then shifts every later field
                            // by 3, e.g. part1 from 29 to 32.
                            if (lastCol > 48)
                            {
                                dcu.option4 = dr.ItemArray[29 + ix].ToString().Replace("'", "`");
                                ix++;
                            }
                            if (lastCol > 48)
                            {
                                dcu.option5 = dr.ItemArray[29 + ix].ToString().Replace("'", "`");
                                ix++;
                            }
                            if (lastCol > 48)
                            {
                                dcu.option6 = dr.ItemArray[29 + ix].ToString().Replace("'", "`");
                                ix++;
                            }
                            dcu.part1 = dr.ItemArray[29 + ix].ToString().Replace("'", "`");
                            dcu.part2 = dr.ItemArray[30 + ix].ToString().Replace("'", "`");
                            dcu.part3 = dr.ItemArray[31 + ix].ToString().Replace("'", "`");
                            dcu.part4 = dr.ItemArray[32 + ix].ToString().Replace("'", "`");
                            dcu.memo1 = dr.ItemArray[33 + ix].ToString().Replace("'", "`");
                            if (lastCol > 34 + ix) dcu.workers = dr.ItemArray[34 + ix].ToString().Replace("'", "`");
                            if (lastCol > 35 + ix) dcu.photo1 = dr.ItemArray[35 + ix].ToString().Replace("'", "`");
                            if (lastCol > 36 + ix) dcu.photo2 = dr.ItemArray[36 + ix].ToString().Replace("'", "`");
                            if (lastCol > 37 + ix) dcu.photo3 = dr.ItemArray[37 + ix].ToString().Replace("'", "`");
                            if (lastCol > 38 + ix) dcu.photo4 = dr.ItemArray[38 + ix].ToString().Replace("'", "`");
                            if (lastCol > 39 + ix) dcu.photo5 = dr.ItemArray[39 + ix].ToString().Replace("'", "`");
                            if (lastCol > 40 + ix) dcu.phoneno = dr.ItemArray[40 + ix].ToString().Replace("'", "`");
                            if (lastCol > 41 + ix) dcu.regdate = dr.ItemArray[41 + ix].ToString().Replace("'", "`");
                            if (lastCol > 42 + ix) dcu.modDate = dr.ItemArray[42 + ix].ToString().Replace("'", "`");
                            if (lastCol > 43 + ix) dcu.geodata = dr.ItemArray[43 + ix].ToString().Replace("'", "`");
                            if (lastCol > 44 + ix) dcu.workersphoto1 = dr.ItemArray[44 + ix].ToString().Replace("'", "`");
                            dcu.useYN = "Y";

                        }

                        if (opt.Equals("outside"))
                        {
                            // Before an outside row is saved, earlier rows of the same kind and
                            // meter number are set to USEYN='N'. The cut-off uses the first 8
                            // characters of REGDATE, so it needs a regDate longer than 7
                            // characters. Shorter dates switch off every row with that meter
                            // number.
                            db.simpleUpdate("update " + Program.tbl["COLLIST"] + " set USEYN='N' where KIND='" + o.kind + "' AND OMETERNO='" + o.oMeterNo + "'"
                                                    + (cu.nlz(o.regDate) > 0 && o.regDate.Trim().Length > 7 ? " AND SUBSTR(REGDATE, 1, 8)<='" + o.regDate.Substring(0, 8) + "'" : ""));
                            
                        }

                        if (opt == "dcu")
                        {
                            if (com.saveZENVITEC_DCU(dcu) > 0) savedCount++;
                        }
                        else
                        {
                            if (com.saveZENVITECColList(o) > 0) savedCount++;
                        }

                        // Integer percent of rows handled, e.g. 3 of 12 gives 300 / 12 = 25. Rows
                        // skipped by a continue never advance the counter, so the bar can stop
                        // below 100.
                        int PercentProgress = ((++counter) * 100) / total_row;
                        worker.ReportProgress(PercentProgress);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the SQLITE path rolls back on failure. The exception is rethrown so DoWork
                // reports it.
                if (Program.dbKind.Equals("SQLITE")) db.rollbackTransaction();
                lw.textLog(ex.Message + ex.StackTrace);
                throw;
            }
            finally
            {
                if (conn != null) conn.Close();
            }

        }
        
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Reporting 0 first resets the bar while keeping the "reading" message, because
                // the label text changes only for percentages above 0.
                worker.ReportProgress(0);
                // The work field chosen by the clicked button selects the import. Every value
                // other than "dept" goes to importData.
                if (work.Equals("dept")) importDept(); else importData(work);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
                // Clearing runable after a failure makes the completion handler show the stopped
                // message instead of the done message.
                runable = false;
            }
        }

        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread and reads counter and total_row directly.
            if (e.ProgressPercentage > 0) lblMsg.Text = counter.ToString("n0") + " / " + total_row.ToString("n0") + " 처리중....";
            progressBar1.Value = e.ProgressPercentage;
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (runable) MessageBox.Show("자료 가져오기를 완료하였습니다.", "가져오기 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("중지되었습니다.", "가져오기 중지", MessageBoxButtons.OK, MessageBoxIcon.Information);
                enableBtn();
            }
        }

        /// <summary>
        /// The row loops check runable before each row, so the row in progress still finishes. If
        /// the worker is already idle, the buttons are re-enabled here; otherwise the completion
        /// handler does it.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            runable = false;
            worker.CancelAsync();
            if (!worker.IsBusy) enableBtn();
        }

        private void btnImportDept_Click(object sender, EventArgs e)
        {
            if (txtFileName.Text.Equals(""))
            {
                MessageBox.Show("업로드할 엑셀 파일을 선택하세요.", "파일선택", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            disableBtn();
            lblMsg.Text = "엑셀 파일 읽는중....";
            work = "dept";
            worker.RunWorkerAsync();

        }

        private void btnImportIndoor_Click(object sender, EventArgs e)
        {
            if (txtFileName.Text.Equals(""))
            {
                MessageBox.Show("업로드할 엑셀 파일을 선택하세요.", "파일선택", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            disableBtn();
            lblMsg.Text = "엑셀 파일 읽는중....";
            work = "inside";
            worker.RunWorkerAsync();
        }

        private void btnImportDisable_Click(object sender, EventArgs e)
        {
            if (txtFileName.Text.Equals(""))
            {
                MessageBox.Show("업로드할 엑셀 파일을 선택하세요.", "파일선택", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            disableBtn();
            lblMsg.Text = "엑셀 파일 읽는중....";
            work = "disable";
            worker.RunWorkerAsync();
        }

        private void frmImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the owner's fmImport reference to this form when it closes.
            if(jalbevioForm != null) jalbevioForm.fmImport = null;
        }

        private void btnImportDcu_Click(object sender, EventArgs e)
        {
            if (txtFileName.Text.Equals(""))
            {
                MessageBox.Show("업로드할 엑셀 파일을 선택하세요.", "파일선택", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            disableBtn();
            lblMsg.Text = "엑셀 파일 읽는중....";
            work = "dcu";
            worker.RunWorkerAsync();
        }
    }
}
