using System;
using System.IO;
using jalbevio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace jalbevio.Tests {
    // 임시 폴더에 새 SQLite 데이터베이스를 두고 프로그램의 시작 경로를 실행
    public static class TestDb {
        public static string newFolder() {
            string dir = Path.Combine(Path.GetTempPath(), "jalbevio-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static common start(string dir, string dept = null) {
            if (dept != null) File.WriteAllText(Path.Combine(dir, "dept.txt"), dept);
            Program.dbKind = "SQLITE";
            Program.Database = "zenvitec";
            Program.DbInit = false;
            Program.cur_path = dir;
            Program.dataPath = Path.Combine(dir, "data");
            Program.useDcu = true;
            Program.isRemote = false;
            Program.userid = "";
            Program.option.Clear();
            return Program.start();
        }

        public static common start() {
            return start(newFolder());
        }
    }
}
