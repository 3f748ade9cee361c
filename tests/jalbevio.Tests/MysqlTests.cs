using System.IO;
using System.Windows.Forms;
using jalbevio;
using Xunit;

namespace jalbevio.Tests {
    public class MysqlTests {
        static plc_collist record(string kind, string meterNo) {
            plc_collist cl = new plc_collist();
            cl.kind = kind;
            cl.workType = "0";
            cl.oMeterNo = meterNo;
            return cl;
        }

        static frmDatabase databaseWindow(common com, out frmJalbevio fm) {
            fm = new frmJalbevio(com);
            fm.Show();
            fm.btnDatabase.PerformClick();
            return fm.fmDatabase;
        }

        /// <summary>
        /// Clicks the button, answers every dialog with the given result, and requires each caption
        /// to have been shown.
        /// </summary>
        static void click(Form f, string button, DialogResult answer, params string[] captions) {
            var shown = Ui.answering(answer, () => Ui.get<Button>(f, button).PerformClick());
            foreach (string c in captions) Assert.Contains(c, shown);
        }

        [Fact]
        public void StartOnNewMariaDbDatabaseMakesSchemaAdminAndCodeOptions() {
            common com = TestDb.startMysql();
            Assert.NotNull(com);
            // A new MariaDB database must get every program table, the default admin account and
            // the code options.
            foreach (string t in new[] { "zenvitec_admin", "zenvitec_code", "zenvitec_collect", "zenvitec_depart", "zenvitec_user", "zenvitec_dcu", "zenvitec_update", "zenvitec_proc_log", "zenvitec_permission" })
                Assert.Equal(t, com.db.getScalarResult("SHOW TABLES LIKE '" + t + "'"));
            Assert.Equal("1111", com.db.getScalarResult("SELECT ADM_PWD FROM zenvitec_admin WHERE ADM_ID='admin'"));
            Assert.Equal("단독형,집합형(기본),집합형(추가)", Program.option["JALBEVIO_HOUSETYPE"]);
            Assert.True(com.checkAdmin("admin", "1111", "host", "login") > 0);
            // One checkAdmin call writes exactly one login log row.
            Assert.Equal("1", com.db.getScalarResult("SELECT COUNT(*) FROM zenvitec_admin_log WHERE ADL_PAGE='login' AND ADL_LOG LIKE 'checkAdmin : admin,%'"));
            Assert.True(com.saveZENVITECColList(record("현장", "M1")) > 0);
            com.db.Close();
        }

        [Fact]
        public void MainWindowGridListsRecordSavedOnMariaDb() {
            common com = TestDb.startMysql();
            com.saveZENVITECColList(record("현장", "M1"));
            frmJalbevio fm = new frmJalbevio(com);
            fm.Show();
            Assert.Equal(1, fm.dgvTab1.Rows.Count);
            Assert.Equal("M1", fm.dgvTab1.Rows[0].Cells["OMETERNO"].Value);
            fm.Close();
            com.db.Close();
        }

        [Fact]
        public void NewDatabaseHoldsOnlyTheSelectionAndDropRefusesDefaultAndDropsOther() {
            common com = TestDb.startMysql();
            com.saveZENVITECColList(record("현장", "M1"));
            com.saveZENVITECColList(record("창고", "M2"));
            com.saveZENVITEC_DCU(new dcu_info());
            frmJalbevio fm;
            frmDatabase fd = databaseWindow(com, out fm);
            // Index 1 must pick the kind saved with M1, since the copy is expected to hold only
            // M1.
            Ui.get<ComboBox>(fd, "cboKind").SelectedIndex = 1;
            Ui.get<Button>(fd, "btnSearch").PerformClick();
            string copy = Program.Database + "_copy";
            Ui.get<TextBox>(fd, "txtDBname").Text = copy;
            click(fd, "btnCreate", DialogResult.Yes, "데이터 베이스 생성");
            Assert.Equal("M1", com.db.getScalarResult("SELECT GROUP_CONCAT(OMETERNO) FROM `" + copy + "`.zenvitec_collect"));
            Assert.Equal("1", com.db.getScalarResult("SELECT COUNT(*) FROM `" + copy + "`.zenvitec_dcu"));
            // The copy also carries the whole DCU table and the admin account, not just the
            // selection.
            Assert.Equal("admin", com.db.getScalarResult("SELECT ADM_ID FROM `" + copy + "`.zenvitec_admin"));

            Assert.True(Ui.get<Button>(fd, "btnDbDrop").Visible);
            Ui.get<TextBox>(fd, "txtDBname").Text = "zenvitec";
            click(fd, "btnDbDrop", DialogResult.Yes, "기본 데이터베이스");
            Ui.get<TextBox>(fd, "txtDBname").Text = Program.Database;
            click(fd, "btnDbDrop", DialogResult.Yes, "데이터베이스 사용중");
            Ui.get<TextBox>(fd, "txtDBname").Text = copy;
            click(fd, "btnDbDrop", DialogResult.Yes, "데이터베이스 삭제");
            Assert.Equal("", com.db.getScalarResult("SHOW DATABASES LIKE '" + copy + "'"));
            Assert.Equal("zenvitec", com.db.getScalarResult("SHOW DATABASES LIKE 'zenvitec'"));
            fm.Close();
            com.db.Close();
        }

        [Fact]
        public void BackupRestoreAndRepairRunTheMariaDbToolsThroughCmd() {
            common com = TestDb.startMysql();
            com.saveZENVITECColList(record("현장", "백업1"));
            frmJalbevio fm;
            frmDatabase fd = databaseWindow(com, out fm);
            string file = Path.Combine(TestDb.newFolder(), "backup.sql");
            // The dialog returns the file path. The dump must name the collect table.
            Assert.Contains("처리완료", Ui.answering(DialogResult.OK, file, () => Ui.get<Button>(fd, "btnBackup").PerformClick()));
            Assert.Contains("zenvitec_collect", File.ReadAllText(file));

            // Rows are emptied first, so the record found afterwards can only come from the
            // restore.
            com.db.simpleUpdate("DELETE FROM zenvitec_collect");
            Assert.Contains("처리완료", Ui.answering(DialogResult.OK, file, () => Ui.get<Button>(fd, "btnRestore").PerformClick()));
            Assert.Equal("백업1", com.db.getScalarResult("SELECT OMETERNO FROM zenvitec_collect"));

            click(fd, "btnRepair", DialogResult.OK, "처리완료");
            fm.Close();
            com.db.Close();
        }

        [Fact]
        public void RemoteUserIsCreatedOnce() {
            // The user is dropped beforehand so the first click creates it and the second finds it
            // already there.
            TestDb.mysql("DROP USER IF EXISTS 'remote_user1'@'%'");
            common com = TestDb.startMysql();
            frmJalbevio fm;
            frmDatabase fd = databaseWindow(com, out fm);
            click(fd, "btnRemoteUser", DialogResult.Yes, "사용자 생성");
            Assert.Equal("remote_user1", com.db.getScalarResult("select User from `mysql`.`user` where User='remote_user1'"));
            click(fd, "btnRemoteUser", DialogResult.Yes, "원격사용자 있음");
            fm.Close();
            com.db.Close();
        }
    }
}
