using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;
using jalbevio;
using Xunit;

namespace jalbevio.Tests {
    /// <summary>
    /// Drives the mail-collection form end to end on a test database and checks the stored rows and
    /// the moved files.
    /// </summary>
    public class DaemonTests {
        /// <summary>
        /// A tiny Base64 payload goes in every photo field so each line yields photo files.
        /// </summary>
        static readonly string photo = Convert.ToBase64String(new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });

        // 현장 자료 한 줄 (45 필드)
        static string fieldLine(string meterNo, string regDate, string saveType, string address) {
            // Tab-separated line of 45 fields. The photo names in 25 and 26 are meter_regDate_P1
            // and P2, which the asserts look for under img.
            string[] f = new string[45];
            for (int i = 0; i < f.Length; i++) f[i] = "";
            f[1] = "현장"; f[2] = "0"; f[3] = "7046"; f[6] = "단독형"; f[9] = meterNo; f[10] = "MD" + meterNo;
            f[23] = "37.5,127.0"; f[24] = "01012345678"; f[25] = meterNo + "_" + regDate + "_P1"; f[26] = meterNo + "_" + regDate + "_P2";
            f[27] = "Y"; f[28] = regDate; f[29] = saveType; f[38] = address;
            f[41] = photo; f[42] = photo; f[43] = photo; f[44] = photo;
            return string.Join("\t", f);
        }

        // DCU 자료 한 줄 (71 필드)
        static string dcuLine(string regDate = "20260110090000") {
            // DCU line of 71 fields. Field 38 names the photo file and fields 65 to 70 hold
            // photos.
            string[] f = new string[71];
            for (int i = 0; i < f.Length; i++) f[i] = "";
            f[1] = "DCU"; f[2] = "1"; f[3] = "7046"; f[6] = "P77"; f[7] = "전주77"; f[8] = "LTE"; f[10] = "DCU"; f[11] = "01";
            f[38] = "P77_D1"; f[56] = "37,127"; f[57] = "01012345678"; f[59] = regDate; f[62] = "DCU 주소";
            for (int i = 65; i <= 70; i++) f[i] = photo;
            return string.Join("\t", f);
        }

        /// <summary>
        /// Each zip holds folder/folder_7046.txt and one other entry. 7046 is the code the asserts
        /// expect in the done and img paths.
        /// </summary>
        static void zip(string dataPath, string name, string folder, params string[] lines) {
            using (ZipFile z = new ZipFile()) {
                z.AddEntry(folder + "/" + folder + "_7046.txt", string.Join("\n", lines), System.Text.Encoding.UTF8);
                z.AddEntry(folder + "/" + folder + "_a.jpg", new byte[] { 1, 2, 3 });
                z.Save(Path.Combine(dataPath, name));
            }
        }

        /// <summary>
        /// Opens the daemon form, starts a run, answers OK to message boxes and waits until the run
        /// has ended. The returned list is searched for message texts.
        /// </summary>
        static List<string> collect(frmJalbevio fm) {
            fm.btnMyDaemon.PerformClick();
            frmMyDaemon fd = fm.fmMyDaemon;
            List<string> shown = Ui.answering(DialogResult.OK, () => {
                Ui.get<Button>(fd, "btnStart").PerformClick();
                Ui.pumpUntil(() => Ui.get<Button>(fd, "btnStart").Enabled && !Ui.get<BackgroundWorker>(fd, "worker").IsBusy);
            });
            fd.Close();
            return shown;
        }

        [Fact]
        public void MailedZipsAreCollectedWithUserAddressPhotosDuplicatesAndMovedFiles() {
            common com = TestDb.start();
            string data = Program.dataPath;
            frmJalbevio fm = new frmJalbevio(com);
            fm.Show();
            // Before the data folder exists, a run reports no data.
            Assert.Contains("자료 없음", collect(fm));

            Directory.CreateDirectory(data);
            // The first line is the user header: area, depart, vendor, name, phone, MAC.
            zip(data, "first.zip", "20260110", "서울\t강남\tZENVITEC\t홍길동\t01012345678\tAA:BB:CC:DD:EE:FF",
                fieldLine("1001", "20260110100000", "", "서울시 구로구 1"), dcuLine());
            Assert.Contains("자료수집 완료", collect(fm));

            Assert.Equal("홍길동|01012345678|AA:BB:CC:DD:EE:FF|ZENVITEC", com.db.getScalarResult("SELECT USR_NAME||'|'||USR_HP||'|'||USR_MAC||'|'||USR_VENDOR FROM zenvitec_user"));
            // The line carries only code 7046, so the expected area name is filled in during
            // import.
            Assert.Equal("현장|남서울지역본부|서울시 구로구 1|Y|N", com.db.getScalarResult("SELECT KIND||'|'||AREA||'|'||ADDR||'|'||USEYN||'|'||DUP FROM zenvitec_collect WHERE OMETERNO='1001'"));
            Assert.Equal("P7701|DCU 주소|Y", com.db.getScalarResult("SELECT EQUIPID||'|'||ADDR||'|'||USEYN FROM zenvitec_dcu"));
            // The stored photo takes its name from field 25.
            Assert.True(File.Exists(Path.Combine(data, "img", "1001_20260110100000_P1.jpg")));
            Assert.True(File.Exists(Path.Combine(data, "img", "P77_D1.jpg")));
            Assert.True(File.Exists(Path.Combine(data, "done", "7046", "20260110_7046.txt")));
            Assert.True(File.Exists(Path.Combine(data, "img", "7046", "20260110", "20260110_a.jpg")));
            // A finished zip is moved to old.
            Assert.True(File.Exists(Path.Combine(data, "old", "first.zip")));

            // Repeats the same meter and REGDATE, plus an older REGDATE for the same meter and for
            // the DCU. This zip has no header line.
            zip(data, "second.zip", "20260111", fieldLine("1001", "20260110100000", "", "서울시 구로구 1"),
                fieldLine("1001", "20260109100000", "", "이전 주소"), dcuLine("20260109090000"));
            collect(fm);
            // An exact repeat adds no row.
            Assert.Equal("1", com.db.getScalarResult("SELECT COUNT(*) FROM zenvitec_collect WHERE OMETERNO='1001' AND REGDATE='20260110100000'"));
            // The older record is kept but marked duplicate and unused.
            Assert.Equal("Y|N", com.db.getScalarResult("SELECT DUP||'|'||USEYN FROM zenvitec_collect WHERE OMETERNO='1001' AND REGDATE='20260109100000'"));
            Assert.Equal("Y|N", com.db.getScalarResult("SELECT DUP||'|'||USEYN FROM zenvitec_dcu WHERE REGDATE='20260109090000'"));

            // A rewrite with a newer REGDATE leaves only that record in use.
            zip(data, "third.zip", "20260112", fieldLine("1001", "20260112100000", "재작성", "새 주소"));
            collect(fm);
            Assert.Equal("20260112100000", com.db.getScalarResult("SELECT GROUP_CONCAT(REGDATE) FROM zenvitec_collect WHERE OMETERNO='1001' AND USEYN='Y'"));
            fm.Close();
            com.db.Close();
        }

        [Fact]
        public void StopAndBrokenFileLeaveTheirZipsForTheNextCollection() {
            common com = TestDb.start();
            string data = Program.dataPath;
            Directory.CreateDirectory(data);
            // 150 lines per zip, with meters 0-149 and 1000-1149, giving 300 distinct meters.
            for (int z = 0; z < 2; z++) {
                string[] lines = new string[150];
                for (int i = 0; i < lines.Length; i++) lines[i] = fieldLine((z * 1000 + i).ToString(), "20260110100000", "", "");
                zip(data, "z" + z + ".zip", "2026011" + z, lines);
            }
            frmJalbevio fm = new frmJalbevio(com);
            fm.Show();
            fm.btnMyDaemon.PerformClick();
            frmMyDaemon fd = fm.fmMyDaemon;
            Button start = Ui.get<Button>(fd, "btnStart");
            BackgroundWorker worker = Ui.get<BackgroundWorker>(fd, "worker");
            List<string> shown = Ui.answering(DialogResult.OK, () => {
                start.PerformClick();
                // Stop is pressed right after start, so the run is cut short.
                Ui.get<Button>(fd, "btnStop").PerformClick();
                Assert.False(start.Enabled && worker.IsBusy);
                Ui.pumpUntil(() => start.Enabled && !worker.IsBusy);
            });
            fd.Close();
            Assert.Contains("자료수집 중지", shown);
            // A stopped run moves no zip to old, so both are read again on the next run.
            Assert.Empty(Directory.GetFiles(Path.Combine(data, "old")));
            collect(fm);
            // Counting distinct meters keeps the check independent of how far the stopped run got.
            Assert.Equal("300", com.db.getScalarResult("SELECT COUNT(DISTINCT OMETERNO) FROM zenvitec_collect WHERE USEYN='Y'"));
            Assert.Equal(2, Directory.GetFiles(Path.Combine(data, "old")).Length);

            // The middle line has 26 empty fields instead of 45.
            zip(data, "broken.zip", "20260113", fieldLine("2001", "20260113100000", "", ""), string.Join("\t", new string[26]), fieldLine("2002", "20260113100000", "", ""));
            collect(fm);
            // The line before the broken one is still stored.
            Assert.Equal("1", com.db.getScalarResult("SELECT COUNT(*) FROM zenvitec_collect WHERE OMETERNO='2001'"));
            // A zip with a broken line stays in the data folder and is not moved to old.
            Assert.True(File.Exists(Path.Combine(data, "broken.zip")));
            Assert.Equal(2, Directory.GetFiles(Path.Combine(data, "old")).Length);
            fm.Close();
            com.db.Close();
        }
    }
}
