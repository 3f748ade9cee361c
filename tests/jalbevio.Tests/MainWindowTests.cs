using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using jalbevio;
using Xunit;

namespace jalbevio.Tests {
    public class MainWindowTests {
        /// <summary>
        /// Fills the area, branch, code and phone number as well, so the record is complete enough
        /// to list.
        /// </summary>
        static plc_collist record(string kind, string workType, string meterNo) {
            plc_collist cl = new plc_collist();
            cl.kind = kind;
            cl.workType = workType;
            cl.area = "남서울지역본부";
            cl.depart = "구로금천지사";
            cl.code = "7046";
            cl.oMeterNo = meterNo;
            cl.phoneNo = "01012345678";
            return cl;
        }

        static frmJalbevio mainWindow(common com) {
            frmJalbevio fm = new frmJalbevio(com);
            fm.Show();
            // Processes pending window messages before the grids are read.
            Application.DoEvents();
            return fm;
        }

        [Fact]
        public void LoginSetsUserOnRightPasswordAndRefusesWrongOne() {
            common com = TestDb.start();
            frmLogin login = new frmLogin(com);
            login.Show();
            login.txtId.Text = "admin";
            // With a wrong password a caption is shown, no user is set and DialogResult stays
            // None, so the dialog stays open.
            login.txtPwd.Text = "2222";
            Assert.Contains("로그인", Ui.answering(DialogResult.OK, () => login.btnLogin.PerformClick()));
            Assert.Equal("", Program.userid);
            Assert.Equal(DialogResult.None, login.DialogResult);

            login.txtPwd.Text = "1111";
            login.btnLogin.PerformClick();
            Assert.Equal("admin", Program.userid);
            Assert.Equal(DialogResult.OK, login.DialogResult);
            // Both the failed and the successful attempt are logged, giving 2 rows.
            Assert.Equal("2", com.db.getScalarResult("SELECT COUNT(*) FROM zenvitec_admin_log WHERE ADL_PAGE='login' AND ADL_LOG LIKE 'checkAdmin : admin,%'"));
            login.Close();
            com.db.Close();
        }

        [Fact]
        public void GridsListRecordsInUseByKind() {
            common com = TestDb.start();
            com.saveZENVITECColList(record("현장", "0", "M1"));
            com.saveZENVITECColList(record("창고", "0", "M2"));
            com.saveZENVITECColList(record("-", "3", "M3"));
            com.saveZENVITECColList(record("-", "1", "M4"));
            plc_collist unused = record("현장", "0", "M5");
            unused.useYN = "N";
            com.saveZENVITECColList(unused);

            frmJalbevio fm = mainWindow(com);
            DataGridView[] grids = { fm.dgvTab1, fm.dgvTab2, fm.dgvTab3, fm.dgvTab4 };
            for (int i = 0; i < 4; i++) {
                Assert.Equal(1, grids[i].Rows.Count);
                Assert.Equal("M" + (i + 1), grids[i].Rows[0].Cells["OMETERNO"].Value);
            }
            fm.Close();
            com.db.Close();
        }

        [Fact]
        public void EditorSavesRecordIntoDatabaseAndGridAndUnusedLeavesGrid() {
            common com = TestDb.start();
            com.saveZENVITECColList(record("창고", "0", "M1"));
            plc_collist withPhoto = record("창고", "0", "M2");
            withPhoto.meterImg = "M2_P1";
            com.saveZENVITECColList(withPhoto);
            Directory.CreateDirectory(Path.Combine(Program.dataPath, "img"));
            // The photo is looked up as meterImg plus ".jpg" under dataPath/img.
            using (Bitmap photo = new Bitmap(8, 8)) photo.Save(Path.Combine(Program.dataPath, "img", "M2_P1.jpg"), ImageFormat.Jpeg);
            frmJalbevio fm = mainWindow(com);
            fm.tabMain.SelectedIndex = 1;
            // The protected double-click handler is invoked directly. Row 0 of the warehouse tab
            // is M1.
            Ui.call(fm.dgvTab2, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
            frmEditInside ed = fm.fmEditInside;
            Assert.NotNull(ed);
            Assert.NotNull(Ui.get<PictureBox>(ed, "pic1").Image);
            string seq = ed.seq;
            Ui.get<TextBox>(ed, "txtMeterNo").Text = "M1-NEW";
            Ui.get<Button>(ed, "btnSave").PerformClick();
            // Saving closes the editor, and the field goes back to null.
            Assert.Null(fm.fmEditInside);
            Assert.Equal("M1-NEW", com.db.getScalarResult("SELECT OMETERNO FROM zenvitec_collect WHERE SEQ=" + seq));
            Assert.Equal("M1-NEW", fm.dgvTab2.Rows[0].Cells["OMETERNO"].Value);

            // Row 1 is M2. Clearing "use" saves "N" and drops the row from the grid.
            Ui.call(fm.dgvTab2, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 1));
            ed = fm.fmEditInside;
            seq = ed.seq;
            Ui.get<CheckBox>(ed, "chkUse").Checked = false;
            Ui.get<Button>(ed, "btnSave").PerformClick();
            Assert.Equal("N", com.db.getScalarResult("SELECT USEYN FROM zenvitec_collect WHERE SEQ=" + seq));
            Assert.Equal(1, fm.dgvTab2.Rows.Count);
            fm.Close();
            com.db.Close();
        }

        [Fact]
        public void AddedRecordIsSavedWithLoggedInCollectorAndShowsInGrid() {
            common com = TestDb.start();
            // A record added from the main window takes the logged-in user id as its phone number.
            Program.userid = "admin";
            frmJalbevio fm = mainWindow(com);
            fm.btnAdd.PerformClick();
            frmEditInside ed = fm.fmEditInside;
            Ui.get<TextBox>(ed, "txtMeterNo").Text = "NEW1";
            Ui.get<Button>(ed, "btnSave").PerformClick();
            Assert.Equal("admin", com.db.getScalarResult("SELECT PHONENO FROM zenvitec_collect WHERE OMETERNO='NEW1'"));
            Assert.Equal(1, fm.dgvTab1.Rows.Count);
            Assert.Equal("NEW1", fm.dgvTab1.Rows[0].Cells["OMETERNO"].Value);
            fm.Close();
            com.db.Close();
        }

        [Fact]
        public void EachToolWindowOpensOnceAndClosingResetsIt() {
            common com = TestDb.start();
            frmJalbevio fm = mainWindow(com);
            fm.btnDataManager.PerformClick();
            fm.btnDcuDataManager.PerformClick();
            fm.btnDatabase.PerformClick();
            fm.btnImport.PerformClick();
            fm.btnMyDaemon.PerformClick();
            Form[] opened = { fm.fmDataManager, fm.fmDcuDataManager, fm.fmDatabase, fm.fmImport, fm.fmMyDaemon };
            // A second click must bring back the same window, not open another one.
            fm.btnDataManager.PerformClick();
            Assert.Same(opened[0], fm.fmDataManager);
            foreach (Form f in opened) {
                Assert.NotNull(f);
                Assert.True(f.Visible);
                f.Close();
            }
            // Closing each window resets its field to null, so the next click opens a new one.
            Assert.Null(fm.fmDataManager);
            Assert.Null(fm.fmDcuDataManager);
            Assert.Null(fm.fmDatabase);
            Assert.Null(fm.fmImport);
            Assert.Null(fm.fmMyDaemon);
            fm.Close();
            com.db.Close();
        }
    }
}
