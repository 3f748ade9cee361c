using System;
using System.Data.Odbc;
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
            // The dept file is written before Program.start, so it exists when start runs.
            if (dept != null) File.WriteAllText(Path.Combine(dir, "dept.txt"), dept);
            Program.dbKind = "SQLITE";
            Program.Database = "zenvitec";
            Program.DbInit = false;
            Program.cur_path = dir;
            Program.dataPath = Path.Combine(dir, "data");
            Program.useDcu = true;
            Program.isRemote = false;
            Program.userid = "";
            // Program fields are static and outlive each test, so options are cleared here and
            // tests run one at a time.
            Program.option.Clear();
            return Program.start();
        }

        public static common start() {
            return start(newFolder());
        }

        // MariaDB (ODBC) : 새 빈 데이터베이스를 만들고 그 위에서 프로그램의 시작 경로를 실행
        public static string mysqlUser = Environment.GetEnvironmentVariable("JALBEVIO_DB_USER") ?? "zenvitec";
        public static string mysqlPwd = Environment.GetEnvironmentVariable("JALBEVIO_DB_PWD") ?? "zenvitec";

        public static void mysql(string sql) {
            // Credentials come from JALBEVIO_DB_USER and JALBEVIO_DB_PWD, or default to zenvitec.
            using (OdbcConnection conn = new OdbcConnection("Driver={MariaDB Unicode};server=localhost;user=" + mysqlUser + ";pwd=" + mysqlPwd + ";")) {
                conn.Open();
                // No database is named in the connection, so this suits server-level statements
                // such as CREATE DATABASE.
                new OdbcCommand(sql, conn).ExecuteNonQuery();
            }
        }

        public static common startMysql() {
            // Eight hex characters from a new Guid keep each test database name apart from earlier
            // runs.
            string name = "jalbevio_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Backticks quote the database name for MariaDB.
            mysql("CREATE DATABASE `" + name + "`");
            Program.dbKind = "MYSQL";
            Program.Driver = "{MariaDB Unicode}";
            Program.Server = "localhost";
            Program.Port = "3306";
            Program.Database = name;
            Program.User = mysqlUser;
            Program.Pwd = mysqlPwd;
            Program.dbPath = "/usr/bin";
            Program.cur_path = newFolder();
            Program.dataPath = Path.Combine(Program.cur_path, "data");
            Program.useDcu = true;
            Program.isRemote = false;
            Program.userid = "admin";
            Program.option.Clear();
            return Program.start();
        }
    }
}
