/*
 * Imports field-work records from zip archives placed at the top level of Program.dataPath. Each
 * archive is passed to UnZipFile with an extract folder, and every tab-separated .txt file in the
 * extract subfolders is read line by line into user, department, DCU and collect records, using
 * direct SQL through db and the save methods of com. The text, image and zip files are then moved
 * into the done, img and old folders. Start ensures the folders exist, resets the shared counter
 * and runable flag, and runs getFile on a BackgroundWorker; progress reports copy statusText and
 * counter onto the form on the UI thread. Stop clears runable, which the folder and line loops
 * poll, and an archive whose run was stopped or failed stays in the data folder to be read again.
 * The opener must set jalbevioForm before the form loads, because its db and com are borrowed for
 * all database work.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using System.IO;
using Ionic.Zip;

namespace jalbevio
{
    public partial class frmMyDaemon : Form
    {
        commonUtil cu = new commonUtil();

        /// <summary>
        /// Both stay null until the Load handler copies them from jalbevioForm, so getFile must not
        /// run before the form has loaded.
        /// </summary>
        dbCommon db;
        common com;

        /// <summary>
        /// Set by the opening form before this form loads, because the Load handler reads its db
        /// and com without a null check. FormClosing clears the opener's back-reference to this
        /// form.
        /// </summary>
        public frmJalbevio jalbevioForm = null;
        /// <summary>
        /// Counts the rows handled in the current run: user header rows plus saved data rows. The
        /// worker thread writes it, the progress and completion handlers read it, and disableBtn
        /// resets it to 0.
        /// </summary>
        int counter = 0;
        /// <summary>
        /// Every loop in getFile polls this flag; Stop sets it to false and disableBtn sets it back
        /// to true before each run. After a run, the completion handler uses it to choose between
        /// the finished message and the stopped message.
        /// </summary>
        bool runable = true;

        BackgroundWorker worker;
        /// <summary>
        /// Lists the archives finished in this run, one name per line with a CRLF ending. getFile
        /// builds it on the worker thread and each progress report copies it into txtStatus.
        /// </summary>
        string statusText = "";
        public frmMyDaemon()
        {
            InitializeComponent();
        }

        private void frmMyDaemon_Load(object sender, EventArgs e)
        {
            this.Text = "메일 전송자료 수집 :: " + Program.Database;
            // Borrowing the opener's db and com means this form creates no database objects of its
            // own; a null jalbevioForm makes this line throw.
            db = jalbevioForm.db;
            com = jalbevioForm.com;
            // Replaces the designer's fixed folder text with the configured data path, so the
            // instruction matches where getFile actually looks.
            label1.Text = "메일로 전송된 zip 파일을 " + Program.dataPath + " 폴더에 옮긴 후 자료수집을 클릭하세요.";
            pnl_progress.Visible = false;

            // One worker is created per form and reused for every run. Calling RunWorkerAsync
            // while it is busy would throw, which is why btnStart is disabled for the length of a
            // run.
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A 0 percent report refreshes txtStatus without touching lblMsg, so the
                // reading-files text set by btnStart_Click stays until the first line is
                // processed. statusText still holds the previous run's list at this point, because
                // getFile clears it only after this call.
                worker.ReportProgress(0);
                getFile();
            }
            catch (Exception ex)
            {
                // An exception handled here does not reach RunWorkerCompleted as e.Error, so the
                // completion handler takes its normal branch and reports the count reached so far.
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// The worker was created on the UI thread in the Load handler, so BackgroundWorker raises
        /// this event there and the controls can be updated here.
        /// </summary>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            txtStatus.Text = statusText;
            // Only the per-line reports with value 50 reach this branch. The n0 format adds group
            // separators without decimals, so 12345 shows as 12,345 under a culture that groups
            // with commas.
            if (e.ProgressPercentage > 0) lblMsg.Text = counter.ToString("n0") + "건의 자료를 처리중입니다....";
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error is set only when an exception escapes DoWork, whose own catch handles
            // exceptions from the first progress report and from getFile.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // runable is still true when Stop was not pressed during the run, so the full
                // count is reported; false means the loops left early.
                if (runable) 
                    MessageBox.Show(counter.ToString("n0") + "건의 자료 수집을 완료하였습니다.", "자료수집 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("중지되었습니다.", "자료수집 중지", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Hides the progress panel that covers btnStart and enables the button again,
                // ready for the next run.
                enableBtn();
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // getFile polls this flag rather than CancellationPending, so clearing it is what ends
            // a run: between lines, between folders or between archives. CancelAsync only sets
            // CancellationPending.
            runable = false;
            worker.CancelAsync();
            // When no run is in progress, RunWorkerCompleted will not be raised, so the buttons
            // are restored here directly; during a run the completion handler restores them once
            // getFile returns.
            if (!worker.IsBusy) enableBtn();
        }

        private void disableBtn()
        {
            // Resetting before each run keeps the count from carrying over. Setting runable back
            // to true is needed after a Stop, or the new run would end at its first poll.
            counter = 0;
            runable = true;
            // The panel is added to the form's controls before label1 and btnStart, so it sits in
            // front of both and hides the Start button while it is visible.
            pnl_progress.Visible = true;
            btnStart.Enabled = false;
        }

        private void enableBtn()
        {
            pnl_progress.Visible = false;
            btnStart.Enabled = true;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Runs before the worker starts so that the extract, old and img folders used by
            // getFile exist. An error here is only shown, and the run still starts.
            checkDir();

            disableBtn();
            lblMsg.Text = "자료 파일 읽는중....";
            // btnStart is disabled just above and stays covered by the panel, so a second start
            // cannot reach the busy worker.
            worker.RunWorkerAsync();

        }

        private void checkDir()
        {
            try
            {
                // Each folder is created only when it is missing. The done folder is not made
                // here; getFile creates done\contractCode per file, and CreateDirectory also
                // builds any missing parent folders.
                if (!Directory.Exists(Program.dataPath)) Directory.CreateDirectory(Program.dataPath);
                if (!Directory.Exists(Program.dataPath + "\\old")) Directory.CreateDirectory(Program.dataPath + "\\old");
                if (!Directory.Exists(Program.dataPath + "\\img")) Directory.CreateDirectory(Program.dataPath + "\\img");
                if (!Directory.Exists(Program.dataPath + "\\extract")) Directory.CreateDirectory(Program.dataPath + "\\extract");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void getFile()
        {
            // Runs on the worker thread and handles the archives one at a time. In each archive
            // every subfolder is read, and in each subfolder every .txt file, whose lines are
            // turned into database rows; files are moved as each level completes.
            logWriter lw = new logWriter();
            // Cleared here rather than in btnStart_Click, so the first progress report from DoWork
            // still shows the list from the previous run.
            statusText = "";

            try
            {

                DirectoryInfo dir = new DirectoryInfo(Program.dataPath);
                // Only the top level of the data folder is searched, so archives that have already
                // been moved into old are not picked up again.
                FileInfo[] filelist = dir.GetFiles("*.zip");
                // With no archives the method returns at once. counter stays 0, and the completion
                // handler still reports a finished run of 0 rows.
                if (filelist.Length < 1)
                {
                    MessageBox.Show("처리할 파일이 없습니다.", "자료 없음", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                cZip cz = new cZip();
                foreach (FileInfo finfo in filelist)
                {
                    if (checkAbleFile(finfo.Name))
                    {
                        // The shared extract folder is emptied before each archive, so folders
                        // left from the previous archive are not read a second time.
                        removeExtract();
                        bool failed = false;
                        try
                        {
                            // The archive and the extract folder are passed together; the
                            // top-level subfolders of extract are what the loop below reads.
                            cz.UnZipFile(finfo.FullName, Program.dataPath + "\\extract");

                        }
                        catch (Exception ex)
                        {
                            lw.textLog("파일 압축 해제 오류 : " + finfo.FullName);
                            lw.textLog("PC에서 압축을 해제했다 다시 압축하여 수집하면 이 문제가 해결될 수 있습니다.");
                            lw.textLog(ex.Message + ex.StackTrace);
                            // An archive that fails here is skipped without being moved to old, so
                            // it stays in the data folder and is tried again on the next run.
                            continue;
                        }
                        DirectoryInfo dirInfo = new DirectoryInfo(Program.dataPath + "\\extract");
                        // Only subfolders are read; text files lying directly in extract are
                        // ignored.
                        DirectoryInfo[] dirArr = dirInfo.GetDirectories();
                        if (dirArr.Length > 0)
                        {
                            foreach (DirectoryInfo dir1 in dirArr)
                            {
                                // Checking the flag for each folder lets a Stop end the archive
                                // between folders as well as between lines.
                                if (!runable) break;
                                FileInfo[] txt = dir1.GetFiles("*.txt");
                                if (txt.Length > 0)
                                {
                                    // After the loop, contractCode holds the value from the last
                                    // text file of the folder, and the image move uses that value.
                                    string contractCode = "";
                                    // Becomes true once any text file of this folder has been read
                                    // to its end and moved into done; only then are the folder's
                                    // jpg images moved.
                                    bool move = false;

                                    foreach (FileInfo finfo1 in txt)
                                    {
                                        // Strips the folder-name prefix and the extension, then
                                        // keeps the part before any further underscore. For
                                        // example, folder D7 with file D7_K55_2.txt gives K55_2
                                        // and then K55, and D7_K55.txt gives K55. Replace removes
                                        // every occurrence of each text, not only the first.
                                        contractCode = finfo1.Name.Replace(dir1.Name + "_", "").Replace(".txt", "");
                                        if (contractCode.IndexOf("_") > -1)
                                        {
                                            string[] arrcode = contractCode.Split('_');
                                            contractCode = arrcode[0];
                                        }
                                        // The image folders are prepared for each text file, and
                                        // the image move after the loop repeats the check for the
                                        // last contractCode.
                                        if (!Directory.Exists(Program.dataPath + "\\img\\" + contractCode)) Directory.CreateDirectory(Program.dataPath + "\\img\\" + contractCode);
                                        if (!Directory.Exists(Program.dataPath + "\\img\\" + contractCode + "\\" + dir1.Name)) Directory.CreateDirectory(Program.dataPath + "\\img\\" + contractCode + "\\" + dir1.Name);

                                        FileStream fs = null;
                                        StreamReader r = null;
                                        try
                                        {                                            
                                            fs = new FileStream(finfo1.FullName, FileMode.Open, FileAccess.Read);
                                            // The file is read as UTF-8 from its start; Peek
                                            // returning -1 marks the end of the file.
                                            r = new StreamReader(fs, Encoding.UTF8);
                                            r.BaseStream.Seek(0, SeekOrigin.Begin);
                                            // i counts the rows accepted in this file, and while
                                            // it is 0 the current line is treated as the first
                                            // line. It advances only for a 6-field header or for a
                                            // saved data row, so if the first lines are skipped or
                                            // filtered, the next line is checked as the first line
                                            // again.
                                            int i = 0;
                                            // Holds the department main and sub of the previous
                                            // saved row in this file. The department code lookup,
                                            // and the insert that can follow it, run only when
                                            // this pair changes, so consecutive rows from one
                                            // department cost a single lookup.
                                            string lastMain = "";
                                            string lastSub = "";
                                            while (r.Peek() > -1)
                                            {
                                                if (!runable) break;
                                                string strLine = r.ReadLine();
                                                string[] tabsplit = strLine.Split('\t');
                                                string query;
                                                if (i == 0)
                                                {

                                                    // A 6-field first line holds user data: state, zone,
                                                    // vendor, name, phone and MAC. Any other first line
                                                    // is processed as data further down, and when the
                                                    // file name contains an underscore its field 23 is
                                                    // first used as the sender's phone number.
                                                    if (tabsplit.Length != 6)
                                                    {
                                                        if (finfo1.Name.IndexOf("_") > -1)
                                                        {
                                                            // Field 23 must exist here, so a first line with
                                                            // fewer than 24 fields throws, and the per-file
                                                            // catch below ends this file.
                                                            string phoneNo = tabsplit[23];
                                                            // A user is created only when the count of rows
                                                            // matching the number as MAC or as phone is below 1.
                                                            // The new user gets the number as name, phone,
                                                            // employee number and MAC, state and zone from
                                                            // fields 4 and 5, and a fixed vendor string.
                                                            if (cu.nlz(db.getScalarResult("select count(*) from zenvitec_user where USR_MAC='" + phoneNo.Replace("'", "''") + "' OR USR_HP='" + phoneNo.Replace("'", "''") + "' OR USR_HP='" + phoneNo.Replace("'", "''") + "'")) < 1)
                                                            {
                                                                employ e = new employ();
                                                                e.state = tabsplit[4];
                                                                e.zone = tabsplit[5];
                                                                e.vendor = "ZENVITEC";
                                                                e.name = phoneNo;
                                                                e.hp = phoneNo;
                                                                e.emp_no = phoneNo;
                                                                e.mac = phoneNo;
                                                                e.allow = "Y";
                                                                e.use = "Y";
                                                                com.saveEmp(e);
                                                            }

                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Counts users whose MAC equals field 5, whose phone
                                                        // equals field 4, or whose phone equals field 5 with
                                                        // colons removed. For example, a MAC of AA:BB:CC
                                                        // also matches a stored phone of AABBCC. Quotes are
                                                        // stripped from the values before the comparison.
                                                        if (cu.nlz(db.getScalarResult("select count(*) from zenvitec_user where USR_MAC='" + tabsplit[5].Replace("'", "") + "' OR USR_HP='" + tabsplit[4].Replace("'", "") + "' OR USR_HP='" + tabsplit[5].Replace("'", "").Replace(":", "") + "'")) < 1)
                                                        {
                                                            employ e = new employ();
                                                            e.state = tabsplit[0];
                                                            e.zone = tabsplit[1];
                                                            e.vendor = tabsplit[2];
                                                            e.name = tabsplit[3];
                                                            e.hp = tabsplit[4];
                                                            e.emp_no = tabsplit[4];
                                                            e.mac = tabsplit[5];
                                                            e.allow = "Y";
                                                            e.use = "Y";
                                                            com.saveEmp(e);
                                                        }
                                                        else
                                                        {
                                                            // An existing user only has its employee number
                                                            // filled from field 4, and only when USR_EMP_NO
                                                            // compares equal to an empty string; no other column
                                                            // is changed.
                                                            DataRow dr = db.getScalarRowResult("select * from zenvitec_user where USR_MAC='" + tabsplit[5].Replace("'", "") + "' OR USR_HP='" + tabsplit[4].Replace("'", "") + "' OR USR_HP='" + tabsplit[5].Replace("'", "").Replace(":", "") + "'");
                                                            if (cu.cmp(dr["USR_EMP_NO"], "")) db.simpleUpdate("UPDATE zenvitec_user SET USR_EMP_NO='" + tabsplit[4].Replace("'", "''") + "' where USR_SEQ=" + dr["USR_SEQ"]);
                                                        }
                                                        // The header row counts toward counter and moves i
                                                        // past the header. The line is then skipped without
                                                        // a progress report.
                                                        i++;
                                                        counter++;
                                                        continue;

                                                    }
                                                }

                                                // When Program.useDcu is off, DCU rows are dropped
                                                // before any query runs; they advance neither i nor
                                                // counter and send no progress report.
                                                if (!Program.useDcu)
                                                {
                                                    if (cu.cmp(tabsplit[1], "DCU")) continue;
                                                }

                                                // Lines with 25 fields or fewer are ignored, apart
                                                // from the progress report at the end of the loop.
                                                if (tabsplit.Length > 25)
                                                {
                                                    // Lines with 29 or more fields have one extra column
                                                    // at 22, which moves the later fields one place to
                                                    // the right. For example, a 28-field line reads its
                                                    // phone at 23 and its date at 27, while a 44-field
                                                    // line reads them at 24 and 28.
                                                    int cutparam = tabsplit.Length < 29 ? 0 : 1;

                                                    // Set to true by an exact match, which skips the row
                                                    // entirely. It is also set when a newer active row
                                                    // exists, and then the row is still saved but marked
                                                    // dup Y with useYN N.
                                                    bool dupflag = false;
                                                    if (cu.cmp(tabsplit[1], "DCU"))
                                                    {
                                                        // The DCU duplicate key covers the kind, work, pole,
                                                        // equipment, option, part, phone and date fields. A
                                                        // non-empty field 11 is prefixed with the pole
                                                        // number, so pole P12 with field 11 set to 3 gives
                                                        // the equipment id P123. When recollectDel is 1,
                                                        // only active rows count as duplicates, so a row
                                                        // whose earlier copy was deactivated can be
                                                        // collected again.
                                                        query = "SELECT COUNT(*) FROM ZENVITEC_DCU WHERE KIND='" + tabsplit[1].Replace("'", "") +
                                                         "' AND WORKTYPE='" + tabsplit[2].Replace("'", "") +
                                                         "' AND POLENO='" + tabsplit[6].Replace("'", "") +
                                                         "' AND POLENAME='" + tabsplit[7].Replace("'", "") +
                                                         "' AND COMMTYPE='" + tabsplit[8].Replace("'", "") +
                                                         "' AND SETTYPE='" + tabsplit[9].Replace("'", "") +
                                                         "' AND EQUIP='" + tabsplit[10].Replace("'", "") +
                                                         "' AND EQUIPID='" + (!cu.cmp(tabsplit[11], "") ? tabsplit[6] + tabsplit[11] : tabsplit[11]).Replace("'", "") +
                                                         "' AND MAKENO='" + tabsplit[12].Replace("'", "") +
                                                         "' AND OPTION1='" + tabsplit[18].Replace("'", "") +
                                                         "' AND OPTION2='" + tabsplit[19].Replace("'", "") +
                                                         "' AND OPTION3='" + tabsplit[20].Replace("'", "") +
                                                         "' AND PART1='" + tabsplit[28].Replace("'", "") +
                                                         "' AND PART2='" + tabsplit[29].Replace("'", "") +
                                                         "' AND PART3='" + tabsplit[30].Replace("'", "") +
                                                         "' AND PART4='" + tabsplit[31].Replace("'", "") +
                                                         "' AND PHONENO='" + tabsplit[57].Replace("'", "") + "'" +
                                                         " AND REGDATE='" + tabsplit[59].Replace("'", "") + "' " + (Program.recollectDel.Equals("1") ? " and USEYN='Y'" : "");
                                                    }
                                                    else
                                                    {
                                                        // The collect duplicate key covers the kind, the
                                                        // work type, the old and new meter and modem
                                                        // numbers, the old seal, the phone and the date. The
                                                        // phone and date positions shift with cutparam.
                                                        query = "SELECT COUNT(*) FROM ZENVITEC_COLLECT WHERE KIND='" + tabsplit[1].Replace("'", "") +
                                                         "' AND WORKTYPE='" + tabsplit[2].Replace("'", "") +
                                                         "' AND OMETERNO='" + tabsplit[9].Replace("'", "") +
                                                         "' AND OMODEMNO='" + tabsplit[10].Replace("'", "") +
                                                         "' AND CMETERNO='" + tabsplit[11].Replace("'", "") +
                                                         "' AND CMODEMNO='" + tabsplit[12].Replace("'", "") +
                                                         "' AND OSEAL='" + tabsplit[15].Replace("'", "") +
                                                         "' AND PHONENO='" + tabsplit[23 + cutparam].Replace("'", "") +
                                                         "' AND REGDATE='" + tabsplit[27 + cutparam].Replace("'", "") +
                                                         "' " + (Program.recollectDel.Equals("1") ? " and USEYN='Y'" : "");
                                                    }



                                                    // When an identical row is found, this row is
                                                    // neither saved nor counted, and no work-type change
                                                    // is applied for it.
                                                    if (cu.nlz(db.getScalarResult(query)) > 0)
                                                    {
                                                        dupflag = true;
                                                    }

                                                    if (!dupflag)
                                                    {

                                                        if (cu.cmp(tabsplit[1], "DCU"))
                                                        {
                                                            // Looks for an active row for the same pole and
                                                            // equipment, or the same meter, that was registered
                                                            // after this one. REGDATE is compared as text, which
                                                            // follows time order for digit-only timestamps of
                                                            // equal length.
                                                            query = "SELECT COUNT(*) FROM ZENVITEC_DCU WHERE POLENO='" + tabsplit[6].Replace("'", "") + "' AND EQUIP='" + tabsplit[10].Replace("'", "") + "' AND EQUIPID='" + (!cu.cmp(tabsplit[11], "") ? tabsplit[6] + tabsplit[11] : tabsplit[11]).Replace("'", "") + "' AND REGDATE>'" + tabsplit[59].Replace("'", "") + "' AND USEYN='Y'";
                                                        }
                                                        else
                                                        {
                                                            query = "SELECT COUNT(*) FROM ZENVITEC_COLLECT WHERE OMETERNO='" + tabsplit[9].Replace("'", "") + "' AND REGDATE>'" + tabsplit[27 + cutparam].Replace("'", "") + "' AND USEYN='Y'";
                                                        }
                                                        // With no newer active row, this row becomes the
                                                        // current record. Otherwise the else branch sets
                                                        // dupflag, and the row is saved only as an inactive
                                                        // duplicate.
                                                        if (cu.nlz(db.getScalarResult(query)) < 1)
                                                        {
                                                            // The rewrite marker 재작성 is read at 28 + cutparam
                                                            // when the line has more than 29 fields, otherwise
                                                            // at 20. For example, a 44-field line reads index
                                                            // 29, while a 29-field line reads index 20.
                                                            if (tabsplit[tabsplit.Length > 29 ? (28 + cutparam) : 20].Equals("재작성"))
                                                            {
                                                                if (cu.cmp(tabsplit[1], "DCU"))
                                                                {
                                                                    // Deactivates the active rows for the same pole and
                                                                    // equipment id registered at or before this row's
                                                                    // date, so the row saved below replaces them.
                                                                    query = "UPDATE ZENVITEC_DCU SET USEYN='N' WHERE POLENO='" + tabsplit[6].Replace("'", "") + "' AND EQUIPID='" + (!cu.cmp(tabsplit[11], "") ? tabsplit[6] + tabsplit[11] : tabsplit[11]).Replace("'", "") + "' AND REGDATE<='" + tabsplit[59].Replace("'", "") + "' AND USEYN='Y'";
                                                                }
                                                                else
                                                                {

                                                                    // For a 집합 house with a 마스터 modem, the master's
                                                                    // current modem number is read first. The active
                                                                    // 슬레이브 rows on that number can then be moved to the
                                                                    // new modem number in field 10 and the image at 25 +
                                                                    // cutparam before the old master rows are
                                                                    // deactivated.
                                                                    if (tabsplit[6].IndexOf("집합") > -1 && tabsplit[8].IndexOf("마스터") > -1)
                                                                    {
                                                                        string omodemno = db.getScalarResult("select OMODEMNO from ZENVITEC_COLLECT where OMETERNO='" + tabsplit[9].Replace("'", "''") + "' and HOUSE like '집합%' and MODEMTYPE='마스터' and USEYN='Y'");
                                                                        if (!cu.cmp(omodemno, ""))
                                                                        { 
                                                                            // MODDATE is set to the current local time as 14
                                                                            // digits, in the yyyyMMddHHmmss format.
                                                                            db.simpleUpdate("update ZENVITEC_COLLECT set OMODEMNO='" + tabsplit[10].Replace("'", "''") + "', MODEMIMG='" + tabsplit[25+ cutparam].Replace("'", "''") + "',MODDATE='" + string.Format("{0:yyyyMMddHHmmss}", DateTime.Now) +"' where OMODEMNO='"+ omodemno.Replace("'", "''") + "' and HOUSE like '집합%' and MODEMTYPE='슬레이브' and USEYN='Y'");
                                                                        }

                                                                    }

                                                                    // Deactivates the active rows for the same meter
                                                                    // number registered at or before this row's date.
                                                                    query = "UPDATE ZENVITEC_COLLECT SET USEYN='N' WHERE OMETERNO='" + tabsplit[9].Replace("'", "") + "' AND REGDATE<='" + tabsplit[27 + cutparam].Replace("'", "") + "' AND USEYN='Y'";
                                                                }
                                                                db.simpleUpdate(query);
                                                            }
                                                        }
                                                        else dupflag = true;

                                                        // Fields 3 to 5 (department code, main and sub) are
                                                        // overwritten with the values of the DEPART row
                                                        // found, so the saved record and the cache below use
                                                        // the stored values rather than those in the file.
                                                        Depart dp = new Depart();

                                                        // Without a department code, the lookup accepts
                                                        // either the current or the old main and sub pair,
                                                        // so a department whose names have changed is still
                                                        // found.
                                                        if (cu.cmp(tabsplit[3], ""))
                                                        {
                                                            dp = new Depart(db.getScalarRowResult("SELECT * FROM " + Program.tbl["DEPART"] + " WHERE (DEP_MAIN='" + tabsplit[4].Replace("'", "") + "' AND DEP_SUB='" + tabsplit[5].Replace("'", "") + "') OR (DEP_OLDMAIN='" + tabsplit[4].Replace("'", "") + "' AND DEP_OLDSUB='" + tabsplit[5].Replace("'", "") + "')"));
                                                            tabsplit[3] = dp.code;
                                                            tabsplit[4] = dp.main;
                                                            tabsplit[5] = dp.sub;
                                                        }
                                                        else
                                                        {
                                                            // When the line carries a department code, the code
                                                            // alone selects the DEPART row.
                                                            dp = new Depart(db.getScalarRowResult("SELECT * FROM " + Program.tbl["DEPART"] + " WHERE DEP_CODE='" + tabsplit[3].Replace("'", "") + "'"));
                                                            tabsplit[3] = dp.code;
                                                            tabsplit[4] = dp.main;
                                                            tabsplit[5] = dp.sub;
                                                        }
                                                        // 부서코드 업데이트
                                                        if (!cu.cmp(lastMain, tabsplit[4]) || !cu.cmp(lastSub, tabsplit[5]))
                                                        {
                                                            // An empty result from getDepartCodeFromMainSub
                                                            // leads to inserting a DEPART row whose old main and
                                                            // sub are the same as the current pair. Null values
                                                            // from the lookup are written as empty strings.
                                                            string departMain = com.getDepartCodeFromMainSub(tabsplit[4], tabsplit[5]);
                                                            if (departMain.Equals(""))
                                                            {
                                                                db.simpleUpdate("insert into " + Program.tbl["DEPART"] + " (DEP_CODE, DEP_MAIN, DEP_SUB, DEP_OLDMAIN, DEP_OLDSUB) values ('" + (tabsplit[3] ?? "").Replace("'", "''") + "', '" + (tabsplit[4] ?? "").Replace("'", "''") + "', '" + (tabsplit[5] ?? "").Replace("'", "''") + "', '" + (tabsplit[4] ?? "").Replace("'", "''") + "', '" + (tabsplit[5] ?? "").Replace("'", "''") + "')");
                                                            }
                                                            // The cache is updated whether or not a row was
                                                            // inserted, so the next row from the same department
                                                            // skips the lookup.
                                                            lastMain = tabsplit[4];
                                                            lastSub = tabsplit[5];
                                                        }
                                                        if (cu.cmp(tabsplit[1], "DCU"))
                                                        {
                                                            // A DCU line needs at least 60 fields, because
                                                            // indices up to 59 are read; a shorter line throws
                                                            // and ends this file through the per-file catch.
                                                            dcu_info dcu = new dcu_info();
                                                            dcu.kind = tabsplit[1];
                                                            dcu.worktype = tabsplit[2];
                                                            dcu.code = tabsplit[3];
                                                            dcu.area = tabsplit[4];
                                                            dcu.depart = tabsplit[5];
                                                            dcu.poleno = tabsplit[6];
                                                            dcu.polename = tabsplit[7];
                                                            dcu.commtype = tabsplit[8];
                                                            dcu.settype = tabsplit[9];
                                                            dcu.equip = tabsplit[10];
                                                            // Built the same way as in the duplicate and rewrite
                                                            // queries above, so the stored id can be found by
                                                            // them later.
                                                            dcu.equipid = !cu.cmp(tabsplit[11], "") ? tabsplit[6] + tabsplit[11] : tabsplit[11];
                                                            dcu.makeno = tabsplit[12];
                                                            dcu.value1 = tabsplit[13];
                                                            dcu.value2 = tabsplit[14];
                                                            dcu.value3 = tabsplit[15];
                                                            dcu.value4 = tabsplit[16];
                                                            dcu.value5 = tabsplit[17];
                                                            dcu.option1 = tabsplit[18];
                                                            dcu.option2 = tabsplit[19];
                                                            dcu.option3 = tabsplit[20];
                                                            dcu.option4 = tabsplit[21];
                                                            dcu.option5 = tabsplit[22];
                                                            dcu.option6 = tabsplit[23];
                                                            dcu.option7 = tabsplit[24];
                                                            dcu.option8 = tabsplit[25];
                                                            dcu.option9 = tabsplit[26];
                                                            dcu.option10 = tabsplit[27];
                                                            dcu.part1 = tabsplit[28];
                                                            dcu.part2 = tabsplit[29];
                                                            dcu.part3 = tabsplit[30];
                                                            dcu.part4 = tabsplit[31];
                                                            dcu.part5 = tabsplit[32];
                                                            dcu.part6 = tabsplit[33];
                                                            dcu.part7 = tabsplit[34];
                                                            dcu.part8 = tabsplit[35];
                                                            dcu.part9 = tabsplit[36];
                                                            dcu.part10 = tabsplit[37];
                                                            // Photo, memo and worker values are cut to 100 bytes
                                                            // of the system default encoding, not 100
                                                            // characters. A 120-byte value keeps its first 100
                                                            // bytes, which are then decoded back into a string.
                                                            dcu.photo1 = Encoding.Default.GetBytes(tabsplit[38]).Length <= 100 ? tabsplit[38] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[38]), 0, 100);
                                                            dcu.photo2 = Encoding.Default.GetBytes(tabsplit[39]).Length <= 100 ? tabsplit[39] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[39]), 0, 100);
                                                            dcu.photo3 = Encoding.Default.GetBytes(tabsplit[40]).Length <= 100 ? tabsplit[40] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[40]), 0, 100);
                                                            dcu.photo4 = Encoding.Default.GetBytes(tabsplit[41]).Length <= 100 ? tabsplit[41] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[41]), 0, 100);
                                                            dcu.photo5 = Encoding.Default.GetBytes(tabsplit[42]).Length <= 100 ? tabsplit[42] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[42]), 0, 100);
                                                            dcu.photo6 = Encoding.Default.GetBytes(tabsplit[43]).Length <= 100 ? tabsplit[43] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[43]), 0, 100);
                                                            dcu.photo7 = Encoding.Default.GetBytes(tabsplit[44]).Length <= 100 ? tabsplit[44] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[44]), 0, 100);
                                                            dcu.photo8 = Encoding.Default.GetBytes(tabsplit[45]).Length <= 100 ? tabsplit[45] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[45]), 0, 100);
                                                            dcu.photo9 = Encoding.Default.GetBytes(tabsplit[46]).Length <= 100 ? tabsplit[46] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[46]), 0, 100);
                                                            dcu.photo10 = Encoding.Default.GetBytes(tabsplit[47]).Length <= 100 ? tabsplit[47] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[47]), 0, 100);
                                                            dcu.memo1 = Encoding.Default.GetBytes(tabsplit[48]).Length <= 100 ? tabsplit[48] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[48]), 0, 100);
                                                            dcu.memo2 = Encoding.Default.GetBytes(tabsplit[49]).Length <= 100 ? tabsplit[49] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[49]), 0, 100);
                                                            dcu.memo3 = Encoding.Default.GetBytes(tabsplit[50]).Length <= 100 ? tabsplit[50] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[50]), 0, 100);
                                                            dcu.memo4 = Encoding.Default.GetBytes(tabsplit[51]).Length <= 100 ? tabsplit[51] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[51]), 0, 100);
                                                            // memo5 is stored as it is, without the 100-byte cut
                                                            // applied to the other memos.
                                                            dcu.memo5 = tabsplit[52];
                                                            dcu.workers = Encoding.Default.GetBytes(tabsplit[53]).Length <= 100 ? tabsplit[53] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[53]), 0, 100);
                                                            dcu.workersphoto1 = Encoding.Default.GetBytes(tabsplit[54]).Length <= 100 ? tabsplit[54] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[54]), 0, 100);
                                                            dcu.workersphoto2 = Encoding.Default.GetBytes(tabsplit[55]).Length <= 100 ? tabsplit[55] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[55]), 0, 100);
                                                            dcu.geodata = tabsplit[56];
                                                            dcu.phoneno = tabsplit[57];
                                                            dcu.appr = tabsplit[58];
                                                            dcu.regdate = tabsplit[59];
                                                            // A row that lost to a newer active record is saved
                                                            // inactive: dup is Y and useYN is N.
                                                            dcu.dup = dupflag ? "Y" : "N";
                                                            dcu.dispose = "N";
                                                            dcu.useYN = (dupflag ? "N" : "Y");
                                                            // Lines with more than 60 fields add a job id, a
                                                            // post code, address data and six base64 images at
                                                            // 65 to 70, so they need at least 71 fields.
                                                            // Addresses are cut to 200 bytes, and quotes are
                                                            // removed.
                                                            if (tabsplit.Length > 60)
                                                            {
                                                                dcu.jobId = tabsplit[60];
                                                                dcu.post = tabsplit[61];
                                                                dcu.address = (Encoding.Default.GetBytes(tabsplit[62]).Length <= 200 ? tabsplit[62] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[62]), 0, 200)).Replace("'", "");
                                                                dcu.roadAddress = (Encoding.Default.GetBytes(tabsplit[63]).Length <= 200 ? tabsplit[63] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[63]), 0, 200)).Replace("'", "");
                                                                dcu.building = (Encoding.Default.GetBytes(tabsplit[64]).Length <= 100 ? tabsplit[64] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[64]), 0, 100)).Replace("'", "");
                                                                string img1 = tabsplit[65];
                                                                string img2 = tabsplit[66];
                                                                string img3 = tabsplit[67];
                                                                string img4 = tabsplit[68];
                                                                string img5 = tabsplit[69];
                                                                string img6 = tabsplit[70];

                                                                // The decoded images are written directly under img,
                                                                // named after the photo names with .jpg added. The
                                                                // sixth image takes the name of the first worker
                                                                // photo.
                                                                commonUtil.Base64ToFile(Program.dataPath + "\\img\\" + dcu.photo1 + ".jpg", img1);
                                                                commonUtil.Base64ToFile(Program.dataPath + "\\img\\" + dcu.photo2 + ".jpg", img2);
                                                                commonUtil.Base64ToFile(Program.dataPath + "\\img\\" + dcu.photo3 + ".jpg", img3);
                                                                commonUtil.Base64ToFile(Program.dataPath + "\\img\\" + dcu.photo4 + ".jpg", img4);
                                                                commonUtil.Base64ToFile(Program.dataPath + "\\img\\" + dcu.photo5 + ".jpg", img5);
                                                                commonUtil.Base64ToFile(Program.dataPath + "\\img\\" + dcu.workersphoto1 + ".jpg", img6);
                                                            }
                                                            // A regdate shorter than 8 characters stops the row
                                                            // from being saved. The continue also skips counter
                                                            // and the progress report, even though the images
                                                            // above have already been written.
                                                            if (dcu.regdate.Length < 8) continue;
                                                            com.saveZENVITEC_DCU(dcu);
                                                        }
                                                        else
                                                        {
                                                            // The collect layout: old and new meter and modem
                                                            // numbers sit at 9 to 12, seals at 15 to 17, and the
                                                            // phone, images, approval and date sit at 23 to 27
                                                            // plus cutparam.
                                                            plc_collist col = new plc_collist();
                                                            col.kind = tabsplit[1];
                                                            col.workType = tabsplit[2];
                                                            col.code = tabsplit[3];
                                                            col.area = tabsplit[4];
                                                            col.depart = tabsplit[5];
                                                            col.house = tabsplit[6];
                                                            col.meterType = tabsplit[7];
                                                            col.modemType = tabsplit[8];
                                                            // Meter numbers keep only digits and modem numbers
                                                            // keep only ASCII letters and digits, so 12-345
                                                            // becomes 12345 and AB:CD:01 becomes ABCD01. The
                                                            // duplicate queries above still compare the raw
                                                            // fields.
                                                            col.oMeterNo = Regex.Replace(tabsplit[9], @"[^0-9]", "");
                                                            col.oModemNo = Regex.Replace(tabsplit[10], @"[^0-9A-Za-z]", "");
                                                            col.cMeterNo = tabsplit[11].Replace("'", "");
                                                            col.cModemNo = tabsplit[12].Replace("'", "");
                                                            col.meterKind = tabsplit[13];
                                                            // Meter capacity and geo data are cut by characters,
                                                            // to 10 and 50, unlike the byte-based cuts used for
                                                            // memos and images.
                                                            col.meterCapa = tabsplit[14].Length > 10 ? tabsplit[14].Substring(0, 10) : tabsplit[14];
                                                            col.oSeal = tabsplit[15];
                                                            col.cSeal = tabsplit[16];
                                                            col.eSeal = tabsplit[17];
                                                            col.lineLen = tabsplit[18];
                                                            // The line type IP-PLC is stored as IoT-PLC; every
                                                            // other value is kept as it is.
                                                            col.lineType = tabsplit[19].Equals("IP-PLC") ? "IoT-PLC" : tabsplit[19];
                                                            col.memo1 = (Encoding.Default.GetBytes(tabsplit[20]).Length <= 100 ? tabsplit[20] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[20]), 0, 100)).Replace("'", "");
                                                            col.memo2 = (Encoding.Default.GetBytes(tabsplit[21]).Length <= 100 ? tabsplit[21] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[21]), 0, 100)).Replace("'", "");
                                                            // The reason exists only in the 29-or-more-field
                                                            // layout, where it takes index 22 and pushes geo
                                                            // data and everything after it one place to the
                                                            // right.
                                                            col.reason = cutparam > 0 ? tabsplit[22] : "";
                                                            col.geoData = tabsplit[22 + cutparam].Length > 50 ? tabsplit[22 + cutparam].Substring(0, 50) : tabsplit[22 + cutparam];
                                                            col.phoneNo = tabsplit[23 + cutparam];
                                                            col.meterImg = (Encoding.Default.GetBytes(tabsplit[24 + cutparam]).Length <= 100 ? tabsplit[24 + cutparam] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[24 + cutparam]), 0, 100)).Replace("'", "");
                                                            col.modemImg = (Encoding.Default.GetBytes(tabsplit[25 + cutparam]).Length <= 100 ? tabsplit[25 + cutparam] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[25 + cutparam]), 0, 100)).Replace("'", "");
                                                            col.appr = tabsplit[26 + cutparam];
                                                            col.regDate = tabsplit[27 + cutparam];
                                                            col.dup = dupflag ? "Y" : "N";
                                                            col.dispose = "N";
                                                            col.useYN = (dupflag ? "N" : "Y");
                                                            // Lines with more than 30 fields add the save type,
                                                            // pole, DCU, work flow, job id, worker, two more
                                                            // image names, address data, and four base64 images
                                                            // at 40 to 43 plus cutparam.
                                                            if (tabsplit.Length > 30)
                                                            {
                                                                col.saveType = tabsplit[28 + cutparam];
                                                                col.pole = tabsplit[29 + cutparam];
                                                                col.dcu = (Encoding.Default.GetBytes(tabsplit[30 + cutparam]).Length <= 20 ? tabsplit[30 + cutparam] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[30 + cutparam]), 0, 20)).Replace("'", "");
                                                                col.workFlow = (Encoding.Default.GetBytes(tabsplit[31 + cutparam]).Length <= 100 ? tabsplit[31 + cutparam] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[31 + cutparam]), 0, 100)).Replace("'", "");
                                                                col.jobId = (Encoding.Default.GetBytes(tabsplit[32 + cutparam]).Length <= 20 ? tabsplit[32 + cutparam] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[32 + cutparam]), 0, 20)).Replace("'", "");
                                                                col.worker = (Encoding.Default.GetBytes(tabsplit[33 + cutparam]).Length <= 50 ? tabsplit[33 + cutparam] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[33 + cutparam]), 0, 50)).Replace("'", "");
                                                                col.powerimg = (Encoding.Default.GetBytes(tabsplit[34 + cutparam]).Length <= 100 ? tabsplit[34 + cutparam] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[34 + cutparam]), 0, 100)).Replace("'", "");
                                                                col.etcimg = (Encoding.Default.GetBytes(tabsplit[35 + cutparam]).Length <= 100 ? tabsplit[35 + cutparam] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[35 + cutparam]), 0, 100)).Replace("'", "");
                                                                col.post = tabsplit[36 + cutparam];
                                                                col.address = (Encoding.Default.GetBytes(tabsplit[37 + cutparam]).Length <= 200 ? tabsplit[37 + cutparam] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[37 + cutparam]), 0, 200)).Replace("'", "");
                                                                col.roadAddress = (Encoding.Default.GetBytes(tabsplit[38 + cutparam]).Length <= 200 ? tabsplit[38 + cutparam] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[38 + cutparam]), 0, 200)).Replace("'", "");
                                                                col.building = (Encoding.Default.GetBytes(tabsplit[39 + cutparam]).Length <= 100 ? tabsplit[39 + cutparam] : Encoding.Default.GetString(Encoding.Default.GetBytes(tabsplit[39 + cutparam]), 0, 100)).Replace("'", "");
                                                                string img1 = tabsplit[40 + cutparam];
                                                                string img2 = tabsplit[41 + cutparam];
                                                                string img3 = tabsplit[42 + cutparam];
                                                                string img4 = tabsplit[43 + cutparam];
                                                                // When both names are longer than 3 characters, the
                                                                // power and other image names are rebuilt from the
                                                                // meter image name. For example, meterImg M001_P1
                                                                // gives M001_P3 and M001_P4.
                                                                if (col.powerimg.Length > 3 && col.meterImg.Length > 3) col.powerimg = col.meterImg.Substring(0, col.meterImg.Length - 3) + "_P3";
                                                                if (col.etcimg.Length > 3 && col.meterImg.Length > 3) col.etcimg = col.meterImg.Substring(0, col.meterImg.Length - 3) + "_P4";


                                                                // Each of the four images is decoded into img under
                                                                // its image name with .jpg added, so the names must
                                                                // already hold their final values.
                                                                commonUtil.Base64ToFile(Program.dataPath + "\\img\\" + col.meterImg + ".jpg", img1);
                                                                commonUtil.Base64ToFile(Program.dataPath + "\\img\\" + col.modemImg + ".jpg", img2);
                                                                commonUtil.Base64ToFile(Program.dataPath + "\\img\\" + col.powerimg + ".jpg", img3);
                                                                commonUtil.Base64ToFile(Program.dataPath + "\\img\\" + col.etcimg + ".jpg", img4);

                                                            }
                                                            // A regdate shorter than 8 characters stops the row
                                                            // from being saved, with no count and no progress
                                                            // report; the images have already been written.
                                                            if (col.regDate.Length < 8) continue;

                                                            try
                                                            {
                                                                // A master row whose modem image name is longer than
                                                                // 20 characters passes that name to the active slave
                                                                // rows that share its modem number and kind. Any
                                                                // error in this update is ignored, so the row is
                                                                // still saved below.
                                                                if (cu.cmp(col.modemType, "마스터") && col.modemImg.Length > 20)
                                                                {
                                                                    query = "UPDATE ZENVITEC_COLLECT SET MODEMIMG='" + col.modemImg + "' WHERE OMODEMNO='" + col.oModemNo + "' AND USEYN='Y' AND MODEMTYPE='슬레이브' AND KIND='" + col.kind.Replace("'", "''") + "'";
                                                                    db.simpleUpdate(query);
                                                                }
                                                            }
                                                            catch { }
                                                            com.saveZENVITECColList(col);
                                                        }
                                                        // Counted after the row is saved. Rows saved as
                                                        // duplicates because a newer active record exists
                                                        // are counted too.
                                                        i++;
                                                        counter++;
                                                        query = "";
                                                        // Work-type changes apply only to rows that became
                                                        // the current record and whose kind field is "-".
                                                        if (!dupflag)
                                                        {
                                                            if (cu.cmp(tabsplit[1], "-"))
                                                            {
                                                                // Case 0 replaces the modem number with field 12,
                                                                // case 1 replaces the meter number with field 11,
                                                                // and case 2 marks the record as disposed. Each
                                                                // targets rows that are not duplicates or disposed
                                                                // and that match the old meter number at 9 and modem
                                                                // number at 10; 3 and any other value change
                                                                // nothing.
                                                                switch (tabsplit[2])
                                                                {
                                                                    case "0":
                                                                        query = "UPDATE ZENVITEC_COLLECT SET OMODEMNO='" + tabsplit[12].Replace("'", "") +
                                                                                "', MODDATE='" + tabsplit[26 + cutparam].Replace("'", "") +
                                                                                "', OSEAL='" + tabsplit[15].Replace("'", "") +
                                                                                "' WHERE OMETERNO='" + tabsplit[9].Replace("'", "") +
                                                                                "' AND OMODEMNO='" + tabsplit[10].Replace("'", "") +
                                                                                "' AND DUP='N' AND DISPOSE='N'";
                                                                        // The success or failure log entry is chosen by
                                                                        // whether simpleUpdate returns more than 0.
                                                                        if (db.simpleUpdate(query) > 0)
                                                                        {
                                                                            lw.textLog("모뎀교체 : 계기번호[" + tabsplit[9] + "], 모뎀MAC[" + tabsplit[10] + "], 교체모뎀번호[" + tabsplit[12] + "], 봉인번호[" + tabsplit[15] + "], 작업일시[" + tabsplit[26] + "], 작업자[" + tabsplit[22] + "]");
                                                                        }
                                                                        else
                                                                        {
                                                                            lw.textLog("모뎀교체실패 : 계기번호[" + tabsplit[9] + "], 모뎀MAC[" + tabsplit[10] + "], 교체모뎀번호[" + tabsplit[12] + "], 봉인번호[" + tabsplit[15] + "], 작업일시[" + tabsplit[26] + "], 작업자[" + tabsplit[22] + "]");
                                                                        }
                                                                        break;
                                                                    case "1":
                                                                        query = "UPDATE ZENVITEC_COLLECT SET OMETERNO='" + tabsplit[11].Replace("'", "") +
                                                                                "', MODDATE='" + tabsplit[26 + cutparam].Replace("'", "") +
                                                                                "', OSEAL='" + tabsplit[15].Replace("'", "") +
                                                                                "' WHERE OMETERNO='" + tabsplit[9].Replace("'", "") +
                                                                                "' AND OMODEMNO='" + tabsplit[10].Replace("'", "") +
                                                                                "' AND DUP='N' AND DISPOSE='N'";
                                                                        if (db.simpleUpdate(query) > 0) lw.textLog("계기교체 : 계기번호[" + tabsplit[9] + "], 모뎀MAC[" + tabsplit[10] + "], 교체계기번호[" + tabsplit[11] + "], 봉인번호[" + tabsplit[15] + "], 작업일시[" + tabsplit[26] + "], 작업자[" + tabsplit[22] + "]");
                                                                        else lw.textLog("계기교체실패 : 계기번호[" + tabsplit[9] + "], 모뎀MAC[" + tabsplit[10] + "], 교체계기번호[" + tabsplit[11] + "], 봉인번호[" + tabsplit[15] + "], 작업일시[" + tabsplit[26] + "], 작업자[" + tabsplit[22] + "]");
                                                                        break;
                                                                    case "2":
                                                                        query = "UPDATE ZENVITEC_COLLECT SET DISPOSE='Y', MODDATE='" + tabsplit[26 + cutparam].Replace("'", "") +
                                                                                "' WHERE OMETERNO='" + tabsplit[9].Replace("'", "") +
                                                                                "' AND OMODEMNO='" + tabsplit[10].Replace("'", "") +
                                                                                "' AND DUP='N' AND DISPOSE='N'";
                                                                        if (db.simpleUpdate(query) > 0) lw.textLog("모뎀철거 : 계기번호[" + tabsplit[9] + "], 모뎀MAC[" + tabsplit[10] + "], 작업일시[" + tabsplit[26] + "], 작업자[" + tabsplit[22] + "]");
                                                                        else lw.textLog("모뎀철거실패 : 계기번호[" + tabsplit[9] + "], 모뎀MAC[" + tabsplit[10] + "], 작업일시[" + tabsplit[26] + "], 작업자[" + tabsplit[22] + "]");
                                                                        break;
                                                                    case "3":
                                                                        break;
                                                                    default:
                                                                        break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // Sent for every line that reaches the end of the
                                                // loop body, including ignored short lines. Lines
                                                // that leave through continue send nothing.
                                                worker.ReportProgress(50);
                                            }
                                            // Closed before the move below, since an open handle
                                            // on the file would make the move fail. The finally
                                            // block closes them again, which streams allow.
                                            r.Close();
                                            fs.Close();
                                            // A Stop leaves this text file where it is and ends
                                            // the loop over the folder's text files.
                                            if (!runable) break;

                                            move = true;

                                            // Each contract code gets its own folder under done,
                                            // and CreateDirectory also creates done itself on
                                            // first use.
                                            if (!Directory.Exists(Program.dataPath + "\\done\\" + contractCode)) Directory.CreateDirectory(Program.dataPath + "\\done\\" + contractCode);
                                            // A file of the same name already in done is renamed
                                            // first with an underscore and a 14-digit timestamp,
                                            // for example X.txt becomes X.txt_ followed by the
                                            // digits. Without this, MoveTo would fail because the
                                            // target exists.
                                            if (File.Exists(Program.dataPath + "\\done\\" + contractCode + "\\" + finfo1.Name))
                                            {
                                                File.Move(Program.dataPath + "\\done\\" + contractCode + "\\" + finfo1.Name, Program.dataPath + "\\done\\" + contractCode + "\\" + finfo1.Name + "_" + string.Format("{0:yyyyMMddHHmmss}", DateTime.Now));
                                            }
                                            finfo1.MoveTo(Program.dataPath + "\\done\\" + contractCode + "\\" + finfo1.Name);
                                        }
                                        catch (Exception ex)
                                        {
                                            // Any error while reading or saving ends only the
                                            // current text file, and the folder's other text files
                                            // are still read. failed keeps the archive out of old,
                                            // and rows already written stay in the database.
                                            lw.textLog(ex.Message + ex.StackTrace);
                                            failed = true;
                                        }
                                        finally
                                        {
                                            // Runs on both paths, so a file that fails partway is
                                            // released before the next file opens.
                                            if (r != null) r.Close();
                                            if (fs != null) fs.Close();
                                        }

                                    }
                                    // The images move only when at least one text file of the
                                    // folder completed. They go to img\contractCode\folder name,
                                    // using the contractCode of the last text file.
                                    if (move)
                                    {
                                        if (!Directory.Exists(Program.dataPath + "\\img\\" + contractCode)) Directory.CreateDirectory(Program.dataPath + "\\img\\" + contractCode);
                                        if (!Directory.Exists(Program.dataPath + "\\img\\" + contractCode + "\\" + dir1.Name)) Directory.CreateDirectory(Program.dataPath + "\\img\\" + contractCode + "\\" + dir1.Name);
                                        FileInfo[] image = dir1.GetFiles("*.jpg");
                                        foreach (FileInfo finfo1 in image)
                                        {
                                            try
                                            {
                                                // An existing image of the same name is renamed with
                                                // a timestamp suffix, so the moved image can take
                                                // the plain name.
                                                if (File.Exists(Program.dataPath + "\\img\\" + contractCode + "\\" + dir1.Name + "\\" + finfo1.Name))
                                                {
                                                    File.Move(Program.dataPath + "\\img\\" + contractCode + "\\" + dir1.Name + "\\" + finfo1.Name, Program.dataPath + "\\img\\" + contractCode + "\\" + dir1.Name + "\\" + finfo1.Name + "_" + string.Format("{0:yyyyMMddHHmmss}", DateTime.Now));
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                lw.textLog(ex.Message + ex.StackTrace);
                                            }
                                            // MoveTo sits outside the try, so a failure here
                                            // leaves every loop and is logged by the outer catch,
                                            // which ends the run.
                                            finfo1.MoveTo(Program.dataPath + "\\img\\" + contractCode + "\\" + dir1.Name + "\\" + finfo1.Name);

                                        }
                                    }

                                }


                            }

                        }


                        // A Stop leaves the archive in the data folder, so it is read again on the
                        // next run.
                        if (!runable) break;
                        // An archive with a failed text file also stays in place, and its name is
                        // not added to the status list.
                        if (failed) continue;
                        // Only archives that were read without a stop or a failure are listed in
                        // txtStatus.
                        statusText += finfo.Name + "\r\n";
                    }


                    // An archive that completes is moved into old. An earlier archive of the same
                    // name already there is first renamed with a timestamp suffix.
                    try
                    {
                        if (File.Exists(Program.dataPath + "\\old\\" + finfo.Name))
                        {
                            File.Move(Program.dataPath + "\\old\\" + finfo.Name, Program.dataPath + "\\old\\" + finfo.Name + "_" + string.Format("{0:yyyyMMddHHmmss}", DateTime.Now));
                        }
                        File.Move(finfo.FullName, Program.dataPath + "\\old\\" + finfo.Name);
                    }
                    catch (Exception ex)
                    {
                        // A failed move is only logged; the archive stays in the data folder and
                        // is processed again on the next run.
                        lw.textLog("파일이동 실패 : " + finfo.Name);
                        lw.textLog("자료 수집은 정상 완료되었으나 파일을 done 폴더로 이동하는데 실패하였습니다. " + finfo.Name + " 파일을 수동으로 done 폴더에 이동해 주세요");
                        lw.textLog(ex.Message);
                    }


                }

            }
            catch (Exception ex)
            {
                // Errors outside the per-file handling, such as listing the data folder or moving
                // an image, end the run here after being logged.
                lw.textLog(ex.Message + ex.StackTrace);
            }
        }


        private bool checkAbleFile(string filename)
        {
            return true;
        }

        private void removeExtract()
        {

            try
            {
                DirectoryInfo di = new DirectoryInfo(Program.dataPath + "\\extract");
                // The recursive delete removes everything the previous archive left. If the folder
                // is missing or a file in it is locked, the error is only logged.
                di.Delete(true);
            }
            catch (Exception ex)
            {
                logWriter lw = new logWriter();
                lw.textLog(ex.Message + ex.StackTrace);
            }
            // Recreated so that the unzip target exists again. If the delete failed partway, the
            // leftover folders stay and are read along with the next archive.
            if (!Directory.Exists(Program.dataPath + "\\extract")) Directory.CreateDirectory(Program.dataPath + "\\extract");
        }

        private void frmMyDaemon_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the opener's reference to this form, so the opener no longer points at the
            // closed instance.
            if (jalbevioForm != null) jalbevioForm.fmMyDaemon = null;
        }
    }
}
