using System.Collections.Generic;
using System.Windows.Forms;
using jalbevio;
using Xunit;

namespace jalbevio.Tests {
    public class DataManagerTests {
        /// <summary>
        /// Saves a minimal collected record with work type "0". Only kind, line type and meter
        /// number vary, so each filter can be told apart by meter number.
        /// </summary>
        static void collect(common com, string kind, string lineType, string meterNo) {
            plc_collist cl = new plc_collist();
            cl.kind = kind;
            cl.workType = "0";
            cl.lineType = lineType;
            cl.oMeterNo = meterNo;
            com.saveZENVITECColList(cl);
        }

        /// <summary>
        /// Saves a DCU record marked in use ("Y"). The refused edits below must leave this flag
        /// unchanged.
        /// </summary>
        static void dcu(common com, string equip, string poleNo) {
            dcu_info d = new dcu_info();
            d.kind = "DCU";
            d.worktype = "1";
            d.equip = equip;
            d.poleno = poleNo;
            d.useYN = "Y";
            com.saveZENVITEC_DCU(d);
        }

        static frmJalbevio mainWindow(common com) {
            frmJalbevio fm = new frmJalbevio(com);
            fm.Show();
            return fm;
        }

        // 창이 열린 뒤 검색 버튼이 창 안에 있고 다른 컨트롤에 가려지지 않아야 함
        static void searchButtonClickable(Form f) {
            // The button's screen rectangle is mapped back into the form, so nesting inside panels
            // does not hide an overflow. Only its direct siblings are tested for overlap.
            Button b = Ui.get<Button>(f, "btnSearch");
            Assert.True(f.ClientRectangle.Contains(f.RectangleToClient(b.RectangleToScreen(b.ClientRectangle))));
            foreach (Control c in b.Parent.Controls)
                Assert.False(c != b && c.Visible && c.Bounds.IntersectsWith(b.Bounds), c.Name + " 이(가) 검색 버튼을 가림");
        }

        /// <summary>
        /// Sets the first edit key and its value, then clicks modify and answers Yes to every
        /// dialog. Returns the captions of the dialogs that appeared.
        /// </summary>
        static List<string> edit(Form f, string key, string text) {
            Ui.select(Ui.get<ComboBox>(f, "cboEditKey1"), key);
            Ui.get<TextBox>(f, "txtEditText1").Text = text;
            return Ui.answering(DialogResult.Yes, () => Ui.get<Button>(f, "btnModify").PerformClick());
        }

        [Fact]
        public void CollectedRecordsAreSearchedByFiltersAndChangedInBulk() {
            common com = TestDb.start();
            collect(com, "현장", "KS-PLC", "M1");
            collect(com, "현장", "HPGP", "M2");
            collect(com, "창고", "KS-PLC", "M3");
            frmJalbevio fm = mainWindow(com);
            fm.btnDataManager.PerformClick();
            frmDataManager f = fm.fmDataManager;
            // This is checked before any filter is set, while all three records are listed.
            searchButtonClickable(f);
            Assert.Equal(3, Ui.get<DataGridView>(f, "dgv").Rows.Count);

            // Only M1 matches both kind and tech type, so the bulk edit below touches one row.
            Ui.select(Ui.get<ComboBox>(f, "cboKind"), "현장");
            Ui.get<ComboBox>(f, "cboTechType").Text = "KS-PLC";
            Ui.get<Button>(f, "btnSearch").PerformClick();
            Assert.Equal(1, Ui.get<DataGridView>(f, "dgv").Rows.Count);
            Assert.Equal("1개의 자료가 검색되었습니다.", Ui.get<Label>(f, "lblMessage").Text);

            // A second key/value pair is set before the edit, so one click changes WORKER and APPR
            // together.
            Ui.select(Ui.get<ComboBox>(f, "cboEditKey2"), "APPR");
            Ui.get<TextBox>(f, "txtEditText2").Text = "Y";
            Assert.Contains("변경 완료", edit(f, "WORKER", "홍길동"));
            // Only M1 is returned, which shows that rows outside the search result kept their
            // values.
            Assert.Equal("M1", com.db.getScalarResult("SELECT GROUP_CONCAT(OMETERNO) FROM zenvitec_collect WHERE WORKER='홍길동' AND APPR='Y'"));
            // IFNULL counts NULL and empty WORKER alike. The two unsearched rows must both still
            // be blank.
            Assert.Equal("2", com.db.getScalarResult("SELECT COUNT(*) FROM zenvitec_collect WHERE IFNULL(WORKER,'')=''"));
            f.Close();
            fm.Close();
            com.db.Close();
        }

        [Fact]
        public void CollectedRecordChecksRefuseBlankRequiredFieldsAndFlagsOtherThanYN() {
            common com = TestDb.start();
            collect(com, "현장", "KS-PLC", "M1");
            frmJalbevio fm = mainWindow(com);
            fm.btnDataManager.PerformClick();
            frmDataManager f = fm.fmDataManager;
            // Each row is an edit key, the value to try, and the start of the refusal message.
            // Required fields are tried blank. Flags are tried with "X", lowercase "y" and "1" to
            // show only "Y"/"N" pass.
            string[,] refused = {
                { "CODE", "", "사업소 코드는" }, { "AREA", "", "1차사업소는" }, { "DEPART", "", "2차사업소는" }, { "LINETYPE", "", "기술Type은" },
                { "METERTYPE", "", "계기Type은" }, { "HOUSE", "", "시설유형은" }, { "MODEMTYPE", "", "모뎀유형은" }, { "LINELEN", "", "분기기는" },
                { "REGDATE", "", "수집일자는" }, { "PHONENO", "", "수집자HP는" },
                { "APPR", "X", "승인여부는" }, { "DUP", "", "중복여부는" }, { "DISPOSE", "y", "철거여부는" }, { "USEYN", "1", "사용여부는" }
            };
            for (int i = 0; i < refused.GetLength(0); i++) {
                List<string> shown = edit(f, refused[i, 0], refused[i, 1]);
                Assert.Contains(shown, m => m.StartsWith(refused[i, 2]));
            }
            // After every refusal the record still holds its saved values.
            Assert.Equal("KS-PLC|Y|N", com.db.getScalarResult("SELECT LINETYPE||'|'||USEYN||'|'||DUP FROM zenvitec_collect"));

            // Blanking an optional field asks for confirmation first. Here the answer is No; the
            // next line gets the same prompt when answering Yes.
            Assert.Contains("공란 변경 확인", Ui.answering(DialogResult.No, () => { Ui.select(Ui.get<ComboBox>(f, "cboEditKey1"), "MEMO1"); Ui.get<TextBox>(f, "txtEditText1").Text = ""; Ui.get<Button>(f, "btnModify").PerformClick(); }));
            Assert.Contains("공란 변경 확인", edit(f, "WORKER", ""));
            f.Close();
            fm.Close();
            com.db.Close();
        }

        [Fact]
        public void DcuRecordsAreSearchedByFiltersChangedInBulkAndChecked() {
            common com = TestDb.start();
            dcu(com, "DCU", "P1");
            dcu(com, "TDU", "P2");
            frmJalbevio fm = mainWindow(com);
            fm.btnDcuDataManager.PerformClick();
            frmDcuDataManager f = fm.fmDcuDataManager;
            searchButtonClickable(f);
            Assert.Equal(2, Ui.get<DataGridView>(f, "dgv").Rows.Count);

            // The equipment filter is typed into the combo's text rather than chosen from its
            // list.
            Ui.get<ComboBox>(f, "cboEquip").Text = "TDU";
            Ui.get<Button>(f, "btnSearch").PerformClick();
            Assert.Equal(1, Ui.get<DataGridView>(f, "dgv").Rows.Count);
            Assert.Contains("변경 완료", edit(f, "MEMO1", "점검"));
            Assert.Equal("P2", com.db.getScalarResult("SELECT GROUP_CONCAT(POLENO) FROM zenvitec_dcu WHERE MEMO1='점검'"));

            Assert.Contains(edit(f, "POLENO", ""), m => m.StartsWith("변대주번호는"));
            Assert.Contains(edit(f, "EQUIP", ""), m => m.StartsWith("시설설비는"));
            Assert.Contains(edit(f, "USEYN", "X"), m => m.StartsWith("사용여부는"));
            Assert.Equal("TDU|Y", com.db.getScalarResult("SELECT EQUIP||'|'||USEYN FROM zenvitec_dcu WHERE POLENO='P2'"));
            f.Close();
            fm.Close();
            com.db.Close();
        }
    }
}
