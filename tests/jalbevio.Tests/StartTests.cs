using System.Data.SqlClient;
using System.IO;
using jalbevio;
using Xunit;

namespace jalbevio.Tests {
    public class StartTests {
        [Fact]
        public void StartOnNewSqliteDatabaseMakesSchemaOfficesAndCodeOptions() {
            string dir = TestDb.newFolder();
            common com = TestDb.start(dir, "1001,서울본부,강남지사\n1002,서울본부,강북지사\n잘못된줄\n");

            Assert.NotNull(com);
            Assert.True(File.Exists(Path.Combine(dir, "data", "database", "zenvitec.sqlite3")));
            foreach (string t in new[] { "zenvitec_admin", "zenvitec_code", "zenvitec_collect", "zenvitec_depart", "zenvitec_user", "zenvitec_dcu", "zenvitec_update", "zenvitec_proc_log", "zenvitec_permission" })
                Assert.Equal(t, com.db.getScalarResult("SELECT name FROM sqlite_master WHERE name='" + t + "'"));
            Assert.Equal("1111", com.db.getScalarResult("SELECT ADM_PWD FROM zenvitec_admin WHERE ADM_ID='admin'"));
            Assert.Equal("강남지사", com.db.getScalarResult("SELECT DEP_SUB FROM zenvitec_depart WHERE DEP_CODE='1001'"));
            Assert.Equal("서울본부", com.db.getScalarResult("SELECT DEP_MAIN FROM zenvitec_depart WHERE DEP_CODE='1002'"));
            // Three HOUSE codes match the three comma-separated house types checked on the next
            // line.
            Assert.Equal("3", com.db.getScalarResult("SELECT COUNT(*) FROM zenvitec_code WHERE KIND='HOUSE'"));
            Assert.Equal("단독형,집합형(기본),집합형(추가)", Program.option["JALBEVIO_HOUSETYPE"]);
            Assert.Equal(Program.ini_option["DCU_EQUIP"], Program.option["DCU_EQUIP"]);
            com.db.Close();
        }

        [Fact]
        public void OfficeAndDuplicateMeterLookupsWorkWithoutFilters() {
            common com = TestDb.start();
            com.db.simpleUpdate("DELETE FROM zenvitec_depart");
            // With every office deleted, empty filters are expected to give an empty string, not
            // an error.
            Assert.Equal("", com.getDepart("", ""));
            foreach (string k in new[] { "현장", "창고" }) {
                plc_collist cl = new plc_collist();
                cl.kind = k;
                cl.oMeterNo = "M1";
                com.saveZENVITECColList(cl);
            }
            // Two entries share meter number M1 under different kinds, and an empty filter should
            // report them as one row.
            Assert.Equal(1, com.dupCollistMtrNoInfo("").Rows.Count);
            com.db.Close();
        }

        [Fact]
        public void SqlServerConnectionIsMadeFromTheSettings() {
            Program.Server = "localhost";
            Program.Port = "1433";
            Program.Database = "zenvitec";
            SqlConnection conn = new dbConn().getConnection(null, false);
            // The port is joined to the server after a comma, which is the SqlClient form for host
            // and port.
            Assert.Equal("localhost,1433", conn.DataSource);
            Assert.Equal("zenvitec", conn.Database);
        }
    }
}
