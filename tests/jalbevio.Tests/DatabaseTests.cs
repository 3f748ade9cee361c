using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using jalbevio;
using Xunit;

namespace jalbevio.Tests {
    public class DatabaseTests {
        /// <summary>
        /// These statics hold one test's state between open() and close(). xUnit runs the tests of
        /// one class one at a time.
        /// </summary>
        static common com;
        static frmJalbevio fm;

        /// <summary>
        /// Starts a fresh database with one collected record per kind given. Meter is "M-"+kind and
        /// phone is "P"+kind, and repeated kinds give repeated rows.
        /// </summary>
        static frmDatabase open(params string[] kinds) {
            com = TestDb.start();
            foreach (string k in kinds) {
                plc_collist cl = new plc_collist();
                cl.kind = k;
                cl.workType = "0";
                cl.oMeterNo = "M-" + k;
                cl.phoneNo = "P" + k;
                com.saveZENVITECColList(cl);
            }
            fm = new frmJalbevio(com);
            fm.Show();
            fm.btnDatabase.PerformClick();
            return fm.fmDatabase;
        }

        static void close() {
            fm.Close();
            com.db.Close();
        }

        static void search(frmDatabase f, string kind) {
            Ui.select(Ui.get<ComboBox>(f, "cboKind"), kind);
            Ui.get<Button>(f, "btnSearch").PerformClick();
        }

        /// <summary>
        /// Every dialog raised by the click is answered Yes unless told otherwise. Returns the
        /// captions shown.
        /// </summary>
        static List<string> click(frmDatabase f, string button, DialogResult answer = DialogResult.Yes) {
            return Ui.answering(answer, () => Ui.get<Button>(f, button).PerformClick());
        }

        static string scalar(string sql) {
            return com.db.getScalarResult(sql);
        }

        [Fact]
        public void SearchCountsSelectionAndNewDatabaseHoldsOnlyIt() {
            frmDatabase f = open("현장", "창고", "현장");
            com.saveZENVITEC_DCU(new dcu_info());
            search(f, "현장");
            // Two of the three records have this kind, so the count reads 2.
            Assert.Equal("2개의 자료가 선택되었습니다.", Ui.get<Label>(f, "lblMessage").Text);
            Ui.get<TextBox>(f, "txtDBname").Text = "part1";
            Assert.Contains("데이터베이스가 생성되었습니다.", click(f, "btnCreate"));
            // The created database is a separate SQLite file under dataPath/database, named from
            // txtDBname plus ".sqlite3".
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + Path.Combine(Program.dataPath, "database", "part1.sqlite3"))) {
                c.Open();
                Assert.Equal("2|현장", new SQLiteCommand("SELECT COUNT(*)||'|'||GROUP_CONCAT(DISTINCT KIND) FROM zenvitec_collect", c).ExecuteScalar());
                Assert.Equal(1L, new SQLiteCommand("SELECT COUNT(*) FROM zenvitec_dcu", c).ExecuteScalar());
            }
            close();
        }

        [Fact]
        public void SelectionIsCopiedToTableDeletedAndTableReset() {
            frmDatabase f = open("현장", "창고");
            search(f, "창고");
            Ui.get<TextBox>(f, "txtTableName").Text = "collect_copy";
            Assert.Contains("JALBEVIO 자료 복사", click(f, "btnCopyCollect"));
            // The copy target is a new table in the live database holding only the searched kind.
            Assert.Equal("M-창고", scalar("SELECT GROUP_CONCAT(OMETERNO) FROM collect_copy"));

            Assert.Contains("JALBEVIO 자료 삭제", click(f, "btnDelete"));
            // Delete removes only the searched rows; the other kind stays.
            Assert.Equal("M-현장", scalar("SELECT GROUP_CONCAT(OMETERNO) FROM zenvitec_collect"));

            Assert.Contains("JALBEVIO 자료 초기화", click(f, "btnInit"));
            Assert.Equal("0", scalar("SELECT COUNT(*) FROM zenvitec_collect"));
            // After the reset the table must still accept new records.
            Assert.True(com.saveZENVITECColList(new plc_collist()) > 0);
            close();
        }

        [Fact]
        public void DcuSelectionIsCopiedDeletedAndReset() {
            // No collected records; this test fills only the DCU table.
            frmDatabase f = open();
            foreach (string pole in new[] { "P1", "P2" }) {
                dcu_info d = new dcu_info();
                d.kind = "DCU";
                d.poleno = pole;
                com.saveZENVITEC_DCU(d);
            }
            // The radio button switches the search to DCU records.
            Ui.get<RadioButton>(f, "rdoDcu").Checked = true;
            Ui.get<Button>(f, "btnSearch").PerformClick();
            Ui.get<TextBox>(f, "txtDBname").Text = "dcu1";
            Assert.Contains("데이터베이스가 생성되었습니다.", click(f, "btnCreate"));
            Ui.get<TextBox>(f, "txtTableName").Text = "dcu_copy";
            Assert.Contains("DCU 자료 복사", click(f, "btnCopyDcu"));
            Assert.Equal("2", scalar("SELECT COUNT(*) FROM dcu_copy"));
            Assert.Contains("DCU 자료 삭제", click(f, "btnDeleteDcu"));
            Assert.Equal("0", scalar("SELECT COUNT(*) FROM zenvitec_dcu"));
            // Puts one row back so the reset has something to clear.
            com.db.simpleUpdate("INSERT INTO zenvitec_dcu (KIND) VALUES ('DCU')");
            Assert.Contains("DCU 자료 초기화", click(f, "btnInitDcu"));
            Assert.Equal("0", scalar("SELECT COUNT(*) FROM zenvitec_dcu"));
            close();
        }

        [Fact]
        public void SelectionToolsRefuseWithoutSearchEmptySelectionAndExistingNames() {
            frmDatabase f = open("현장");
            // Without a prior search, delete refuses and points to the selection step.
            Assert.Contains("자료선택", click(f, "btnDelete"));
            // No record has this kind, so create has nothing to save.
            search(f, "창고");
            Assert.Contains("저장할 자료가 없습니다.", click(f, "btnCreate"));
            search(f, "현장");
            Ui.get<TextBox>(f, "txtDBname").Text = "zenvitec";
            Assert.Contains("데이터베이스이름 중복", click(f, "btnCreate"));
            Ui.get<TextBox>(f, "txtTableName").Text = "zenvitec_user";
            Assert.Contains("테이블이름 중복", click(f, "btnCopyCollect"));
            Assert.Equal("1", scalar("SELECT COUNT(*) FROM zenvitec_collect"));
            close();
        }

        [Fact]
        public void BackupCopiesDatabaseFileAndRestoreSaysHow() {
            frmDatabase f = open("현장");
            string file = Path.Combine(TestDb.newFolder(), "backup.sqlite3");
            // The target already exists with other content; backup must overwrite it with the live
            // file, compared here by length.
            File.WriteAllText(file, "old");
            Assert.Contains("백업이 생성되었습니다.", Ui.answering(DialogResult.OK, file, () => Ui.get<Button>(f, "btnBackup").PerformClick()));
            Assert.Equal(File.ReadAllBytes(Path.Combine(Program.dataPath, "database", "zenvitec.sqlite3")).Length, File.ReadAllBytes(file).Length);
            // Restore only explains the steps in a dialog; OK closes it.
            Assert.Contains("Database 복원", click(f, "btnRestore", DialogResult.OK));
            close();
        }

        [Fact]
        public void TablesAreCopiedDroppedAndEmptiedButNotTheProgramsOwn() {
            frmDatabase f = open("현장");
            ComboBox source = Ui.get<ComboBox>(f, "cboSourceTable"), drop = Ui.get<ComboBox>(f, "cboDropTable");
            source.SelectedItem = "zenvitec_collect";
            Ui.get<TextBox>(f, "txtTargetTable").Text = "collect_bak";
            Assert.Contains("테이블 복사", click(f, "btnTblToTblCopy"));
            // Clicking again with the same target gives the confirmation caption and still leaves
            // one copied row.
            Assert.Contains("테이블 복사 확인", click(f, "btnTblToTblCopy"));
            Assert.Equal("1", scalar("SELECT COUNT(*) FROM collect_bak"));

            // The program's own tables disable the drop and empty buttons.
            drop.SelectedItem = "zenvitec_collect";
            Assert.False(Ui.get<Button>(f, "btnTblDrop").Enabled);
            drop.SelectedItem = "zenvitec_admin";
            Assert.False(Ui.get<Button>(f, "btnDeleteTable").Enabled);

            drop.SelectedItem = "collect_bak";
            Assert.Contains("자료 삭제", click(f, "btnDeleteTable"));
            Assert.Equal("0", scalar("SELECT COUNT(*) FROM collect_bak"));
            drop.SelectedItem = "collect_bak";
            Assert.Contains("테이블 삭제", click(f, "btnTblDrop"));
            Assert.Equal("", scalar("SELECT name FROM sqlite_master WHERE name='collect_bak'"));
            close();
        }

        [Fact]
        public void CollectorCleanUpRemovesDuplicatesAndAddsMissingCollectorsOnly() {
            frmDatabase f = open("현장", "창고");
            // x is unused and shares the phone number. a and b share phone, MAC and employee
            // number, so only one of them is expected to survive.
            com.db.simpleUpdate("INSERT INTO zenvitec_user (USR_NAME, USR_HP, USR_MAC, USR_EMP_NO, USR_USE) VALUES ('x', 'P현장', 'MAC0', 'E0', 'N')");
            com.db.simpleUpdate("INSERT INTO zenvitec_user (USR_NAME, USR_HP, USR_MAC, USR_EMP_NO, USR_USE) VALUES ('a', 'P현장', 'MAC1', 'E1', 'Y')");
            com.db.simpleUpdate("INSERT INTO zenvitec_user (USR_NAME, USR_HP, USR_MAC, USR_EMP_NO, USR_USE) VALUES ('b', 'P현장', 'MAC1', 'E1', 'Y')");
            // Only the 창고 collector has no user row, so exactly one user is added.
            Assert.Contains("1명의 사용자가 추가되었습니다.", click(f, "btnAdjustUser"));
            // x is kept though unused, and the earlier duplicate a is kept over b.
            Assert.Equal("x,a", scalar("SELECT GROUP_CONCAT(USR_NAME) FROM (SELECT USR_NAME FROM zenvitec_user WHERE USR_HP='P현장' ORDER BY USR_SEQ)"));
            // An added user gets vendor ZENVITEC and the phone number as employee number.
            Assert.Equal("ZENVITEC|P창고", scalar("SELECT USR_VENDOR||'|'||USR_EMP_NO FROM zenvitec_user WHERE USR_HP='P창고'"));
            close();
        }
    }
}
