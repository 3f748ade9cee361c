using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using jalbevio;
using Xunit;

namespace jalbevio.Tests {
    public class ImportTests {
        /// <summary>
        /// Builds a sparse row of the given length from index/value pairs, e.g. row(3, 1, "x")
        /// gives {null, "x", null}. An odd trailing argument is ignored.
        /// </summary>
        static object[] row(int length, params object[] cells) {
            object[] r = new object[length];
            for (int i = 0; i + 1 < cells.Length; i += 2) r[(int)cells[i]] = cells[i + 1];
            return r;
        }

        // 메인 화면의 엑셀자료 가져오기 창에서 workbook 을 button 으로 가져오고 뜬 메시지 제목들을 돌려줌 (rows 가 null 이면 없는 파일)
        static List<string> import(common com, object[][] rows, string button, bool stop = false) {
            string file = Path.Combine(TestDb.newFolder(), "import.xlsx");
            if (rows != null) Xlsx.write(file, rows);
            frmJalbevio fm = new frmJalbevio(com);
            fm.Show();
            fm.btnImport.PerformClick();
            frmImport fi = fm.fmImport;
            Ui.get<TextBox>(fi, "txtFileName").Text = file;
            List<string> shown = Ui.answering(DialogResult.OK, () => {
                Ui.get<Button>(fi, button).PerformClick();
                // Stop is clicked right after the start. pumpUntil waits until file selection is
                // enabled again and the worker is idle, so the run has ended.
                if (stop) Ui.get<Button>(fi, "btnStop").PerformClick();
                Ui.pumpUntil(() => Ui.get<Button>(fi, "btnSelectFile").Enabled && !Ui.get<BackgroundWorker>(fi, "worker").IsBusy);
            });
            fm.Close();
            return shown;
        }

        static string value(common com, string field, string where) {
            // The where text is pasted into the SQL as is; only the test's own literals are
            // passed.
            return com.db.getScalarResult("SELECT " + field + " FROM zenvitec_collect WHERE " + where);
        }

        [Fact]
        public void FieldImportReadsBothLayoutsSkipsHeaderAndMarksOlderRecordOfSameMeterUnused() {
            common com = TestDb.start();
            plc_collist old = new plc_collist();
            old.kind = "현장";
            old.workType = "0";
            old.oMeterNo = "M100";
            old.regDate = "20250101090000";
            com.saveZENVITECColList(old);

            object[][] rows = {
                row(22, 0, "1차사업소", 5, "계기번호", 18, "수집일자", 20, "위치"),
                row(22, 0, "남서울지역본부", 1, "구로금천지사", 2, "KS-PLC", 3, "E-Type", 4, "외장형", 5, "M100", 6, "MD100", 7, "S1", 11, "2", 12, "단독형", 17, "01011112222", 18, 20260105103000, 20, "37.5,127.0", 21, "M100_P1"),
                row(22, 0, "남서울지역본부", 1, "구로금천지사", 5, "M101", 18, "")
            };
            Assert.Contains("가져오기 완료", import(com, rows, "btnImportCollect"));
            Assert.Equal("0", value(com, "COUNT(*)", "OMETERNO='M101'"));
            // CODE is expected as 7046 for rows naming this area and branch.
            Assert.Equal("7046|KS-PLC|E-Type|MD100|S1|2|01011112222|20260105103000|37.5,127.0|Y",
                value(com, "CODE||'|'||LINETYPE||'|'||METERTYPE||'|'||OMODEMNO||'|'||OSEAL||'|'||LINELEN||'|'||PHONENO||'|'||REGDATE||'|'||GEODATA||'|'||USEYN", "OMETERNO='M100' AND REGDATE='20260105103000'"));
            Assert.Equal("N", value(com, "USEYN", "OMETERNO='M100' AND REGDATE='20250101090000'"));

            // The 33-column layout puts the meter at column 5 and the date at column 19, and adds
            // save type, workflow and job id columns.
            object[][] wide = {
                row(33, 5, "계기번호", 19, "수집일자", 32, "비고"),
                row(33, 0, "남서울지역본부", 1, "구로금천지사", 5, "M200", 14, "수동", 18, "01033334444", 19, 20260106090000, 25, "공종A", 26, "JOB1", 32, "x")
            };
            Assert.Contains("가져오기 완료", import(com, wide, "btnImportCollect"));
            Assert.Equal("수동|01033334444|공종A|JOB1", value(com, "SAVETYPE||'|'||PHONENO||'|'||WORKFLOW||'|'||JOBID", "OMETERNO='M200'"));
            com.db.Close();
        }

        [Fact]
        public void WarehouseAndNotInstallableImportsSaveTheirKinds() {
            common com = TestDb.start();
            // Warehouse import, 12 columns: saved as kind 창고, work type 0 and in use.
            object[][] inside = {
                row(12, 2, "계기번호", 9, "수집일자"),
                row(12, 0, "남서울지역본부", 1, "구로금천지사", 2, "W1", 3, "WM1", 4, "단상", 5, "5(40)A", 6, "Y", 7, "N", 8, "01055556666", 9, 20260107080000, 11, "37,127")
            };
            Assert.Contains("가져오기 완료", import(com, inside, "btnImportIndoor"));
            Assert.Equal("창고|0|7046|WM1|단상|5(40)A|Y|01055556666|Y", value(com, "KIND||'|'||WORKTYPE||'|'||CODE||'|'||OMODEMNO||'|'||METERKIND||'|'||METERCAPA||'|'||APPR||'|'||PHONENO||'|'||USEYN", "OMETERNO='W1'"));

            // Not-installable import, 19 columns: kind "-", work type 3. Columns 8 and 10 are
            // joined with a comma into CMETERNO.
            object[][] disable = {
                row(19, 6, "계기번호", 16, "수집일자"),
                row(19, 0, "남서울지역본부", 1, "구로금천지사", 6, "D1", 7, "DM1", 8, "C1", 10, "C2", 13, "접근불가", 15, "01077778888", 16, 20260108080000, 18, "37,127")
            };
            Assert.Contains("가져오기 완료", import(com, disable, "btnImportDisable"));
            Assert.Equal("-|3|C1,C2|접근불가|Y", value(com, "KIND||'|'||WORKTYPE||'|'||CMETERNO||'|'||REASON||'|'||USEYN", "OMETERNO='D1'"));
            com.db.Close();
        }

        [Fact]
        public void DcuImportSavesDcuRecordWithEquipmentAndLineWorkFromCodeOptions() {
            common com = TestDb.start();
            // DCU layout, 45 columns, with numeric cells mixed in among text cells.
            object[][] rows = {
                row(45, 4, "전주번호", 41, "수집일자"),
                row(45, 1, "1", 2, "남서울지역본부", 3, "구로금천지사", 4, "P1", 5, "전주1", 6, "LTE", 7, "주상", 10, 1, 12, "EQ1", 13, "MK1", 16, 1, 23, 2, 25, 3, 29, "부품1", 33, "메모", 40, "01099990000", 41, 20260109080000, 43, "37,127", 44, "w")
            };
            Assert.Contains("가져오기 완료", import(com, rows, "btnImportDcu"));
            // EQUIP and OPTION1 are expected to be entries of the comma-separated DCU_EQUIP and
            // DCU_LINEWORK options. The test reads those lists instead of fixing the names.
            string[] equip = Program.option["DCU_EQUIP"].ToString().Split(',');
            string[] work = Program.option["DCU_LINEWORK"].ToString().Split(',');
            Assert.Equal("DCU|7046|P1|" + equip[1] + "|EQ1|" + work[2] + "|5|부품1|01099990000|20260109080000|Y",
                com.db.getScalarResult("SELECT KIND||'|'||CODE||'|'||POLENO||'|'||EQUIP||'|'||EQUIPID||'|'||OPTION1||'|'||OPTION2||'|'||PART1||'|'||PHONENO||'|'||REGDATE||'|'||USEYN FROM zenvitec_dcu"));
            com.db.Close();
        }

        [Fact]
        public void StopEndsAnImport() {
            common com = TestDb.start();
            List<object[]> rows = new List<object[]>();
            // Enough rows that the stop takes effect before the end, so fewer than 400 are saved.
            for (int i = 0; i < 400; i++) rows.Add(row(21, 5, "S" + i, 18, 20260105103000, 20, "x"));
            Assert.Contains("가져오기 중지", import(com, rows.ToArray(), "btnImportCollect", true));
            Assert.True(int.Parse(value(com, "COUNT(*)", "1=1")) < 400);
            // A null rows argument leaves no file. The run must end as stopped, not as complete.
            List<string> failed = import(com, null, "btnImportCollect");
            Assert.Contains("가져오기 중지", failed);
            Assert.DoesNotContain("가져오기 완료", failed);
            com.db.Close();
        }
    }
}
