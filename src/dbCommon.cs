/*
 * Holds one database connection and runs queries, updates, transactions and schema steps through
 * it. The provider is SQL Server, SQLite or ODBC, chosen from Program.dbKind. The constructor
 * opens the connection and, for SQLite with Program.DbInit set, builds the base tables.
 * checkTables then adds missing tables, columns, indexes and code rows, and can load department
 * rows from dept.txt. getSelectResult, getScalarRowResult, getScalarResult and simpleUpdate each
 * call checkConnection first and attach the pending transaction in tr. saveRow picks insertRow or
 * updateRow, and both take column types from getColumnTypes and bind typed parameters through
 * setCommand.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.SQLite;

namespace jalbevio
{
    /// <summary>
    /// conn and tr are per instance, but the provider is read again from the static Program.dbKind
    /// on each call. That value must not change after construction, or the casts on conn throw
    /// InvalidCastException.
    /// </summary>
    public class dbCommon
    {
        /// <summary>
        /// Holds a SqlConnection, SQLiteConnection or OdbcConnection as object. The concrete type
        /// is whatever getEnv created for Program.dbKind, and methods cast it back by testing that
        /// same value.
        /// </summary>
        public object conn = null;
        /// <summary>
        /// The transaction begun by setTransaction. While it is non-null, the query, insert and
        /// update helpers attach it to each command they build; commitTransaction and
        /// rollbackTransaction reset it to null.
        /// </summary>
        public object tr = null;
        /// <summary>
        /// Set to true only after Open succeeds in getEnv. A failed open leaves it false, and the
        /// exception is only logged.
        /// </summary>
        public bool connEnabled = false;
        private commonUtil cu = null;
        private logWriter lw = null;

        /// <summary>
        /// cu and lw must be assigned before getEnv runs, because getEnv uses both for branching
        /// and logging.
        /// </summary>
        public dbCommon()
        {
            cu = new commonUtil();
            lw = new logWriter();
            getEnv();
        }

        /// <summary>
        /// Creates the connection through dbConn, sqliteConn or mydbConn, opens it, and for SQLite
        /// with Program.DbInit builds the base tables. When called from the constructor conn is
        /// still null, so each cast hands null to getConnection.
        /// </summary>
        protected void getEnv ()
        {
            // MSSQL and SQLITE are matched explicitly; any other Program.dbKind value falls
            // through to the ODBC branch.
            if (cu.cmp(Program.dbKind, "MSSQL"))
            {
                dbConn dc = new dbConn();
                conn = dc.getConnection((SqlConnection)conn, false);
            }
            else if (cu.cmp(Program.dbKind, "SQLITE"))
            {
                sqliteConn sl = new sqliteConn();
                conn = sl.getConnection((SQLiteConnection)conn);
            }
            else
            {
                mydbConn mc = new mydbConn();
                conn = mc.getConnection((OdbcConnection)conn, false);
            }

            // Open failures are caught and logged, so construction finishes with connEnabled
            // false. The later query helpers go through checkConnection, which calls Open again
            // outside any catch, so a second failure reaches their caller.
            try
            {
                // The same dbKind test is repeated here to pick the cast. conn must be the type
                // created above, or the cast throws into the catch below.
                if (cu.cmp(Program.dbKind, "MSSQL")) ((SqlConnection)conn).Open();
                else if (cu.cmp(Program.dbKind, "SQLITE")) ((SQLiteConnection)conn).Open();
                else ((OdbcConnection)conn).Open();

                connEnabled = true;
            }
            catch (Exception e)
            {
                lw.textLog(e.Message + e.StackTrace);
            }
            
            // Table creation runs even when the open above failed. Each statement goes through
            // simpleUpdate, which logs SQL errors instead of throwing them.
            if (cu.cmp(Program.dbKind, "SQLITE") && Program.DbInit)
            {
                this.createBaseTable();
            }
        }
        
        /// <summary>
        /// For SQLite, returns Program.connectionString unchanged; for other kinds, builds a
        /// key=value string from the Program settings. Example with Driver D, Server S, Database B,
        /// User U and Pwd P: "Driver=D;server=S;database=B;user=U;pwd=P;option=3;".
        /// </summary>
        public string getConnectionString ()
        {
            if (cu.cmp(Program.dbKind, "SQLITE"))
                return Program.connectionString;
            else
                return "Driver=" + Program.Driver + ";server=" + Program.Server + ";database=" + Program.Database + ";user=" + Program.User + ";pwd=" + Program.Pwd + ";option=3;";
        }

        /// <summary>
        /// Runs at the start of each main query helper. For each provider, a Broken connection is
        /// closed first, with errors ignored, so that the Closed check after it reopens the link.
        /// An Open that fails here is not caught and propagates to whoever issued the query.
        /// </summary>
        public void checkConnection()
        {
            if (cu.cmp(Program.dbKind, "MSSQL"))
            {
                if (((SqlConnection)conn).State == ConnectionState.Broken)
                {
                    try { ((SqlConnection)conn).Close(); }
                    catch { }
                }

                if (((SqlConnection)conn).State == ConnectionState.Closed)
                {
                    ((SqlConnection)conn).Open();
                }
            }
            else if (cu.cmp(Program.dbKind, "MYSQL"))
            {
                if (((OdbcConnection)conn).State == ConnectionState.Open)
                {
                    // A throwaway query runs before the state checks, so the Broken and Closed
                    // tests below see any state change it causes. Its own failure is swallowed.
                    try
                    {
                        OdbcCommand cmd = new OdbcCommand("select '1' cnt", (OdbcConnection)conn);
                        cmd.ExecuteNonQuery();
                    }
                    catch { }
                }

                if (((OdbcConnection)conn).State == ConnectionState.Broken)
                {
                    try { ((OdbcConnection)conn).Close(); }
                    catch { }
                }

                if (((OdbcConnection)conn).State == ConnectionState.Closed)
                {
                    ((OdbcConnection)conn).Open();
                }
            }
            else if (cu.cmp(Program.dbKind, "SQLITE"))
            {
                if (((SQLiteConnection)conn).State == ConnectionState.Broken)
                {
                    try { ((SQLiteConnection)conn).Close(); }
                    catch { }
                }

                if (((SQLiteConnection)conn).State == ConnectionState.Closed)
                {
                    ((SQLiteConnection)conn).Open();
                }
            }
        }

        /// <summary>
        /// Closes and then disposes conn for the current provider. Close errors are swallowed so
        /// disposal still runs. tr is left as it is.
        /// </summary>
        public void Close() 
        {
            try { if(conn != null) { if (cu.cmp(Program.dbKind, "MSSQL")) ((SqlConnection)conn).Close(); else if (cu.cmp(Program.dbKind, "SQLITE")) ((SQLiteConnection)conn).Close(); else ((OdbcConnection)conn).Close(); } }
            catch { }

            if (cu.cmp(Program.dbKind, "MSSQL")) ((SqlConnection)conn).Dispose(); else if (cu.cmp(Program.dbKind, "SQLITE")) ((SQLiteConnection)conn).Dispose(); else ((OdbcConnection)conn).Dispose();
        }

        /// <summary>
        /// Returns DDL for the collection table without running it; createBaseTable runs it. For
        /// SQLite, the table name is unqualified and SEQ is INTEGER PRIMARY KEY AUTOINCREMENT.
        /// Other kinds prefix the name with the backquoted Program.Database and end with a PRIMARY
        /// KEY clause plus ENGINE=InnoDB DEFAULT CHARSET=utf8. The column list must stay in step
        /// with the ALTER steps in checkTables, which add or widen these same columns on existing
        /// tables.
        /// </summary>
        public string getCreateZenvitecCollect()
        {
            string sql = "CREATE TABLE " + (Program.dbKind.Equals("SQLITE") ? "" : ("`" + Program.Database + "`.")) +"`zenvitec_collect` ("
                + (Program.dbKind.Equals("SQLITE") ? "  `SEQ` INTEGER PRIMARY KEY AUTOINCREMENT," : "  `SEQ` bigint(20) NOT NULL AUTO_INCREMENT,")
                + "  `KIND` varchar(10) DEFAULT NULL,  `WORKTYPE` varchar(10) DEFAULT NULL,  `CODE` varchar(10) DEFAULT NULL,  `AREA` varchar(50) DEFAULT NULL,  `DEPART` varchar(50) DEFAULT NULL,  `HOUSE` varchar(10) DEFAULT NULL,  `METERTYPE` varchar(10) DEFAULT NULL,  `MODEMTYPE` varchar(10) DEFAULT NULL,  `OMETERNO` varchar(20) DEFAULT NULL,  `OMODEMNO` varchar(20) DEFAULT NULL,  `CMETERNO` varchar(50) DEFAULT NULL,  `CMODEMNO` varchar(50) DEFAULT NULL,  `METERKIND` varchar(10) DEFAULT NULL,  `METERCAPA` varchar(10) DEFAULT NULL,  `OSEAL` varchar(50) DEFAULT NULL,  `CSEAL` varchar(50) DEFAULT NULL,  `ESEAL` varchar(50) DEFAULT NULL,  `LINELEN` varchar(10) DEFAULT NULL,  `LINETYPE` varchar(20) DEFAULT NULL,  `MEMO1` varchar(100) DEFAULT NULL,  `MEMO2` varchar(100) DEFAULT NULL,  `REASON` varchar(50) DEFAULT '',  `GEODATA` varchar(50) DEFAULT NULL,  `PHONENO` varchar(50) DEFAULT NULL,  `METERIMG` varchar(100) DEFAULT NULL,  `MODEMIMG` varchar(100) DEFAULT NULL,  `APPR` varchar(1) DEFAULT NULL,  `REGDATE` varchar(20) DEFAULT NULL,  `MODDATE` varchar(20) DEFAULT NULL,  `DUP` varchar(1) DEFAULT 'N',  `DISPOSE` varchar(1) DEFAULT 'N',  `USEYN` varchar(1) DEFAULT 'Y',  `SAVETYPE` varchar(20) DEFAULT NULL,  `POLE` varchar(20) DEFAULT NULL,  `DCU` varchar(20) DEFAULT NULL,  `WORKFLOW` varchar(100) DEFAULT NULL,  `JOBID` varchar(20) DEFAULT NULL,  `WORKER` varchar(50) DEFAULT NULL,  `POWERIMG` varchar(100) DEFAULT NULL,  `ETCIMG` varchar(100) DEFAULT NULL,  `POST` varchar(10) DEFAULT NULL,  `ADDR` varchar(200) DEFAULT NULL,  `ROAD` varchar(200) DEFAULT NULL,  `BUILDING` varchar(100) DEFAULT NULL" + (Program.dbKind.Equals("SQLITE") ? "" : "  ,PRIMARY KEY (`SEQ`)") + ")"
                + (Program.dbKind.Equals("SQLITE") ? "" : " ENGINE=InnoDB DEFAULT CHARSET=utf8");

            return sql;
        }

        /// <summary>
        /// Builds user-table DDL with the same SQLite/other dialect split as the collection table.
        /// USR_INIT_ACC defaults to the current timestamp in both dialects; the non-SQLite form
        /// also allows NULL.
        /// </summary>
        public string getCreateZenvitecUser()
        {
            string sql = "CREATE TABLE " + (Program.dbKind.Equals("SQLITE") ? "" : ("`" + Program.Database + "`.")) + "`zenvitec_user` ("
                + (Program.dbKind.Equals("SQLITE") ? "  `USR_SEQ` INTEGER PRIMARY KEY AUTOINCREMENT," : "  `USR_SEQ` bigint(20) NOT NULL AUTO_INCREMENT,")
                + "  `USR_NAME` varchar(50) DEFAULT NULL,  `USR_STATE` varchar(50) DEFAULT NULL,  `USR_ZONE` varchar(50) DEFAULT NULL,  `USR_HP` varchar(50) DEFAULT NULL,  `USR_MAC` varchar(50) DEFAULT NULL,  `USR_ALLOW` varchar(1) DEFAULT 'N',  `USR_INIT_GEO` varchar(50) DEFAULT NULL,"
                + (Program.dbKind.Equals("SQLITE") ? "  `USR_INIT_ACC` TIMESTAMP DEFAULT CURRENT_TIMESTAMP," : "  `USR_INIT_ACC` timestamp NULL DEFAULT current_timestamp(),")
                + "  `USR_LAST_GEO` varchar(50) DEFAULT NULL,  `USR_LAST_ACC` timestamp NULL DEFAULT NULL,  `USR_USE` varchar(1) DEFAULT 'Y',  `USR_EMP_NO` varchar(50) DEFAULT NULL,  `USR_HP_INFO` varchar(200) DEFAULT NULL,  `USR_VENDOR` varchar(50) DEFAULT ''"
                + (Program.dbKind.Equals("SQLITE") ? "" : "  ,PRIMARY KEY (`USR_SEQ`)")
                + ")"
                + (Program.dbKind.Equals("SQLITE") ? "" : " ENGINE=InnoDB DEFAULT CHARSET=utf8");

            return sql;
        }

        /// <summary>
        /// Creates the admin, code, collection, depart, user and DCU tables in that order and seeds
        /// one admin row. Each statement goes through simpleUpdate, so an existing table only
        /// produces a logged error and the remaining statements still run. In this class it is
        /// called only from getEnv, for SQLite with Program.DbInit set.
        /// </summary>
        public void createBaseTable ()
        {
            // On non-SQLite databases, the admin table is the one table here built with
            // ENGINE=MyISAM and CHARSET=euckr; the other five use InnoDB and utf8.
            string sql = "CREATE TABLE "
                + (Program.dbKind.Equals("SQLITE") ? "" : ("`" + Program.Database + "`.")) + "`zenvitec_admin` ("
                + (Program.dbKind.Equals("SQLITE") ? "  `ADM_SEQ` INTEGER PRIMARY KEY AUTOINCREMENT," : "  `ADM_SEQ` bigint(20) NOT NULL AUTO_INCREMENT,")
                + "  `ADM_ID` varchar(20) DEFAULT NULL,  `ADM_PWD` varchar(200) DEFAULT NULL,  `ADM_NAME` varchar(50) DEFAULT NULL,  `ADM_HP` varchar(50) DEFAULT NULL,  `ADM_MAC` varchar(50) DEFAULT NULL,  `ADM_IP` varchar(50) DEFAULT NULL,  `ADM_ALLOW` varchar(1) DEFAULT NULL,  `ADM_LEVEL` tinyint(4) DEFAULT NULL,"
                + (Program.dbKind.Equals("SQLITE") ? "  `ADM_INIT_ACC` TIMESTAMP DEFAULT CURRENT_TIMESTAMP," : "  `ADM_INIT_ACC` timestamp NOT NULL DEFAULT current_timestamp(),")
                + "  `ADM_LAST_ACC` TIMESTAMP NULL DEFAULT NULL,  `ADM_USE` varchar(1) DEFAULT 'Y',  `ADM_EMP_NO` varchar(50) DEFAULT NULL,  `ADM_PWD_CHG` timestamp NULL DEFAULT NULL,  `ADM_SCOPE` varchar(200) DEFAULT NULL"
                + (Program.dbKind.Equals("SQLITE") ? "" : "  , PRIMARY KEY (`ADM_SEQ`)")
                + ")"
                + (Program.dbKind.Equals("SQLITE") ? "" : " ENGINE=MyISAM DEFAULT CHARSET=euckr");

            simpleUpdate(sql);

            // The seed row is inserted by position: 15 values for the 15 admin columns, with
            // ADM_SEQ first as 1. Adding, removing or reordering admin columns shifts these values
            // into the wrong columns or makes the insert fail. On a second run the insert collides
            // with ADM_SEQ 1, and the error is only logged.
            sql = "INSERT INTO " + (Program.dbKind.Equals("SQLITE") ? "" : ("`" + Program.Database + "`.")) + "`zenvitec_admin` VALUES (1,'admin','1111','관리자','010-0000-0000','','','Y',0,'2018-01-01 00:00:00','2018-01-01 00:00:00','Y','1111','2018-01-01 00:00:00','')";

            simpleUpdate(sql);

            // The code table holds KIND, CODE, NAME and USE rows. checkTables seeds it by KIND,
            // and getCodesString reads it by KIND.
            sql = "CREATE TABLE "
                + (Program.dbKind.Equals("SQLITE") ? "" : ("`" + Program.Database + "`.")) + "`zenvitec_code` ("
                + (Program.dbKind.Equals("SQLITE") ? "  `SEQ` INTEGER PRIMARY KEY AUTOINCREMENT," : "  `SEQ` bigint(20) NOT NULL AUTO_INCREMENT,")
                + "  `KIND` varchar(20) DEFAULT NULL,  `CODE` varchar(50) DEFAULT NULL,  `NAME` varchar(50) DEFAULT NULL,  `USE` varchar(1) DEFAULT 'Y'"
                + (Program.dbKind.Equals("SQLITE") ? "" : "  ,PRIMARY KEY (`SEQ`)")
                + ")"
                + (Program.dbKind.Equals("SQLITE") ? "" : " ENGINE=InnoDB DEFAULT CHARSET=utf8");

            simpleUpdate(sql);

            // The collection and user DDL come from public getters, so the same text can be
            // fetched without executing it.
            sql = getCreateZenvitecCollect();

            simpleUpdate(sql);

            sql = "CREATE TABLE "
                + (Program.dbKind.Equals("SQLITE") ? "" : ("`" + Program.Database + "`.")) + "`zenvitec_depart` ("
                + (Program.dbKind.Equals("SQLITE") ? "  `DEP_SEQ` INTEGER PRIMARY KEY AUTOINCREMENT," : "  `DEP_SEQ` bigint(20) NOT NULL AUTO_INCREMENT,")
                + "  `DEP_CODE` varchar(20) DEFAULT NULL,  `DEP_MAIN` varchar(50) DEFAULT NULL,  `DEP_SUB` varchar(50) DEFAULT NULL,  `DEP_TEL` varchar(50) DEFAULT NULL,  `DEP_ZIP` varchar(10) DEFAULT NULL,  `DEP_ADDR1` varchar(100) DEFAULT NULL,  `DEP_ADDR2` varchar(100) DEFAULT NULL,"
                + (Program.dbKind.Equals("SQLITE") ? "  `DEP_INIT_ACC` TIMESTAMP DEFAULT CURRENT_TIMESTAMP," : "  `DEP_INIT_ACC` timestamp NULL DEFAULT current_timestamp(),")
                + "  `DEP_LAST_ACC` timestamp NULL DEFAULT NULL,  `DEP_USE` varchar(1) DEFAULT 'Y',  `DEP_OLDMAIN` varchar(50) default '',  `DEP_OLDSUB` varchar(50) default '' "
                + (Program.dbKind.Equals("SQLITE") ? "" : "  ,PRIMARY KEY (`DEP_SEQ`)")
                + ")"
                + (Program.dbKind.Equals("SQLITE") ? "" : " ENGINE=InnoDB DEFAULT CHARSET=utf8");

            simpleUpdate(sql);

            sql = getCreateZenvitecUser();

            simpleUpdate(sql);

            // DCU creation is a separate method because checkTables also drops and recreates that
            // table.
            createDcuTable();
        }

        /// <summary>
        /// Builds and runs the DCU table DDL with the same SQLite/other split as the other tables.
        /// Errors, including a table that already exists, are logged by simpleUpdate.
        /// </summary>
        public void createDcuTable ()
        {
            string sql = "CREATE TABLE "
                + (Program.dbKind.Equals("SQLITE") ? "" : ("`" + Program.Database + "`.")) + "`zenvitec_dcu` ("
                + (Program.dbKind.Equals("SQLITE") ? "  `SEQ` INTEGER PRIMARY KEY AUTOINCREMENT," : "  `SEQ` bigint(20) NOT NULL AUTO_INCREMENT,")
                + "  `KIND` varchar(10) DEFAULT NULL,  `WORKTYPE` varchar(10) DEFAULT NULL,  `CODE` varchar(10) DEFAULT NULL,  `AREA` varchar(50) DEFAULT NULL,  `DEPART` varchar(50) DEFAULT NULL,  `POLENO` varchar(10) DEFAULT NULL,  `POLENAME` varchar(200) DEFAULT NULL,  `COMMTYPE` varchar(20) DEFAULT NULL,   `SETTYPE` varchar(20) DEFAULT NULL,   `EQUIP` varchar(50) DEFAULT NULL,   `EQUIPID` varchar(20) DEFAULT NULL,   `MAKENO` varchar(50) DEFAULT NULL,   `VALUE1` varchar(50) DEFAULT NULL,   `VALUE2` varchar(50) DEFAULT NULL,   `VALUE3` varchar(50) DEFAULT NULL,   `VALUE4` varchar(50) DEFAULT NULL,   `VALUE5` varchar(50) DEFAULT NULL,   `OPTION1` varchar(50) DEFAULT NULL,   `OPTION2` varchar(50) DEFAULT NULL,   `OPTION3` varchar(50) DEFAULT NULL,   `OPTION4` varchar(50) DEFAULT NULL,   `OPTION5` varchar(50) DEFAULT NULL,   `OPTION6` varchar(50) DEFAULT NULL,   `OPTION7` varchar(50) DEFAULT NULL,   `OPTION8` varchar(50) DEFAULT NULL,   `OPTION9` varchar(50) DEFAULT NULL,   `OPTION10` varchar(50) DEFAULT NULL,   `PART1` varchar(50) DEFAULT NULL,   `PART2` varchar(50) DEFAULT NULL,   `PART3` varchar(50) DEFAULT NULL,   `PART4` varchar(50) DEFAULT NULL,   `PART5` varchar(50) DEFAULT NULL,   `PART6` varchar(50) DEFAULT NULL,   `PART7` varchar(50) DEFAULT NULL,   `PART8` varchar(50) DEFAULT NULL,   `PART9` varchar(50) DEFAULT NULL,   `PART10` varchar(50) DEFAULT NULL,   `PHOTO1` varchar(100) DEFAULT NULL,   `PHOTO2` varchar(100) DEFAULT NULL,   `PHOTO3` varchar(100) DEFAULT NULL,   `PHOTO4` varchar(100) DEFAULT NULL,   `PHOTO5` varchar(100) DEFAULT NULL,   `PHOTO6` varchar(100) DEFAULT NULL,   `PHOTO7` varchar(100) DEFAULT NULL,   `PHOTO8` varchar(100) DEFAULT NULL,   `PHOTO9` varchar(100) DEFAULT NULL,   `PHOTO10` varchar(100) DEFAULT NULL,   `MEMO1` varchar(100) DEFAULT NULL,   `MEMO2` varchar(100) DEFAULT NULL,   `MEMO3` varchar(100) DEFAULT NULL,   `MEMO4` varchar(100) DEFAULT NULL,   `MEMO5` varchar(100) DEFAULT NULL,   `WORKERS` varchar(100) DEFAULT NULL,   `WORKERSPHOTO1` varchar(100) DEFAULT NULL,   `WORKERSPHOTO2` varchar(100) DEFAULT NULL,   `GEODATA` varchar(100) DEFAULT NULL,   `PHONENO` varchar(50) DEFAULT NULL,   `APPR` varchar(10) DEFAULT NULL,   `REGDATE` varchar(20) DEFAULT NULL,   `MODDATE` varchar(20) DEFAULT NULL,  `DUP` varchar(1) DEFAULT 'N',  `DISPOSE` varchar(1) DEFAULT 'N',  `USEYN` varchar(1) DEFAULT 'Y',  `JOBID` varchar(20) DEFAULT NULL,  `POST` varchar(10) DEFAULT NULL,  `ADDR` varchar(200) DEFAULT NULL,  `ROAD` varchar(100) DEFAULT NULL,  `BUILDING` varchar(100) DEFAULT NULL"
                + (Program.dbKind.Equals("SQLITE") ? "" : "  ,PRIMARY KEY (`SEQ`)")
                + ")"
                + (Program.dbKind.Equals("SQLITE") ? "" : " ENGINE=InnoDB DEFAULT CHARSET=utf8");

            simpleUpdate(sql);
        }

        /// <summary>
        /// Begins a transaction on conn and stores it in tr. A previous tr that was never committed
        /// or rolled back is overwritten. For kinds other than MSSQL, MYSQL and SQLITE, no
        /// transaction starts and tr keeps its value.
        /// </summary>
        public void setTransaction()
        {
            if (cu.cmp(Program.dbKind, "MSSQL"))
                tr = ((SqlConnection)conn).BeginTransaction();
            else if (cu.cmp(Program.dbKind, "MYSQL"))
                tr = ((OdbcConnection)conn).BeginTransaction();
            else if (cu.cmp(Program.dbKind, "SQLITE"))
                tr = ((SQLiteConnection)conn).BeginTransaction();
        }
        /// <summary>
        /// Commits and disposes tr, then clears it so later commands run without a transaction.
        /// With tr null, nothing happens. If Commit throws, the exception propagates and tr is not
        /// cleared.
        /// </summary>
        public void commitTransaction()
        {
            if (tr != null)
            {
                if (cu.cmp(Program.dbKind, "MSSQL"))
                {
                    ((SqlTransaction)tr).Commit();
                    ((SqlTransaction)tr).Dispose();
                }
                else if (cu.cmp(Program.dbKind, "MYSQL"))
                {
                    ((OdbcTransaction)tr).Commit();
                    ((OdbcTransaction)tr).Dispose();
                }
                else if (cu.cmp(Program.dbKind, "SQLITE"))
                {
                    ((SQLiteTransaction)tr).Commit();
                    ((SQLiteTransaction)tr).Dispose();
                }
                tr = null;
            }
        }
        /// <summary>
        /// Rolls back and disposes tr, then clears it. With tr null, nothing happens. An exception
        /// from Rollback propagates before tr is reset.
        /// </summary>
        public void rollbackTransaction()
        {
            if (tr != null)
            {
                if (cu.cmp(Program.dbKind, "MSSQL"))
                {
                    ((SqlTransaction)tr).Rollback();
                    ((SqlTransaction)tr).Dispose();
                }
                else if (cu.cmp(Program.dbKind, "MYSQL"))
                {
                    ((OdbcTransaction)tr).Rollback();
                    ((OdbcTransaction)tr).Dispose();
                }
                else if (cu.cmp(Program.dbKind, "SQLITE"))
                {
                    ((SQLiteTransaction)tr).Rollback();
                    ((SQLiteTransaction)tr).Dispose();
                }
                tr = null;
            }
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal. Single quotes are doubled
        /// for every provider, and backslashes are also doubled for kinds other than MSSQL and
        /// SQLITE. Example: a\b'c becomes a\\b''c on the ODBC path and a\b''c on MSSQL or SQLite.
        /// Null is returned as null.
        /// </summary>
        private string sqlEscape(string value)
        {
            if (value == null) return value;
            string escaped = value;
            if (!cu.cmp(Program.dbKind, "MSSQL") && !cu.cmp(Program.dbKind, "SQLITE")) escaped = escaped.Replace("\\", "\\\\");
            return escaped.Replace("'", "''");
        }

        /// <summary>
        /// Brings an existing database up to the current schema and code data, testing before each
        /// change so that a rerun finds most steps already done. It first ensures the update,
        /// proc_log, permission and admin-log tables exist. It then applies provider-specific
        /// column and index changes, and finally an optional department import from dept.txt plus
        /// code-table seeding. Errors inside simpleUpdate and the query getters are logged and the
        /// run continues.
        /// </summary>
        public void checkTables ()
        {
            string rs = "";
            DataRow drow;
            // Presence test: SQLite looks the name up in sqlite_master, and other kinds use SHOW
            // TABLES LIKE. getScalarResult returns the first column of the first row, or an empty
            // string, so a missing table fails the comparison below.
            rs = Program.dbKind.Equals("SQLITE") ? this.getScalarResult("SELECT name FROM sqlite_master WHERE name = " + "'zenvitec_update'") : getScalarResult("SHOW TABLES LIKE 'zenvitec_update'");
            if (!rs.ToLower().Equals("zenvitec_update"))
            {
                // Created without a database qualifier, so on non-SQLite kinds it goes into the
                // connection's current database.
                simpleUpdate("CREATE TABLE `zenvitec_update` ("
                    + (Program.dbKind.Equals("SQLITE") ? " `SEQ` INTEGER PRIMARY KEY AUTOINCREMENT, " : " `SEQ` bigint(20) NOT NULL AUTO_INCREMENT, ")
                    + "`FILENAME` varchar(50) DEFAULT NULL, "
                    + (Program.dbKind.Equals("SQLITE") ? "`PROCDATE` TIMESTAMP DEFAULT CURRENT_TIMESTAMP " : "`PROCDATE` timestamp NULL DEFAULT current_timestamp() ")
                    + (Program.dbKind.Equals("SQLITE") ? "" : " ,PRIMARY KEY (`SEQ`) ")
                    + ")");
            }

            rs = Program.dbKind.Equals("SQLITE") ? this.getScalarResult("SELECT name FROM sqlite_master WHERE name = " + "'zenvitec_proc_log'") : getScalarResult("SHOW TABLES LIKE 'zenvitec_proc_log'");
            if (!rs.ToLower().Equals("zenvitec_proc_log"))
            {
                simpleUpdate("CREATE TABLE `zenvitec_proc_log` ("
                    + (Program.dbKind.Equals("SQLITE") ? "`LOG_SEQ` INTEGER PRIMARY KEY AUTOINCREMENT, " : "`LOG_SEQ` bigint(20) NOT NULL AUTO_INCREMENT, ")
                    + "`LOG_KIND` varchar(50) DEFAULT NULL, `LOG_MEMO` varchar(2000) DEFAULT NULL, `LOG_HP` varchar(50) DEFAULT NULL, `LOG_GEO` varchar(200) DEFAULT NULL, "
                    + (Program.dbKind.Equals("SQLITE") ? "`LOG_INPUT` TIMESTAMP DEFAULT CURRENT_TIMESTAMP " : "`LOG_INPUT` timestamp NOT NULL DEFAULT current_timestamp() ")
                    + (Program.dbKind.Equals("SQLITE") ? "" : " ,PRIMARY KEY (`LOG_SEQ`)")
                    + " )");
            }

            // The permission and admin-log checks test the names held in Program.tbl rather than
            // fixed names.
            rs = Program.dbKind.Equals("SQLITE") ? this.getScalarResult("SELECT name FROM sqlite_master WHERE name = " + "'" + Program.tbl["PERMISSION"] + "'") : getScalarResult("SHOW TABLES LIKE '" + Program.tbl["PERMISSION"] + "'");
            if (!rs.ToLower().Equals(Program.tbl["PERMISSION"].ToLower()))
            {
                simpleUpdate("CREATE TABLE `zenvitec_permission` ("
                   + (Program.dbKind.Equals("SQLITE") ? "`PRM_SEQ` INTEGER PRIMARY KEY AUTOINCREMENT," : "`PRM_SEQ` bigint(20) NOT NULL AUTO_INCREMENT,")
                   + "`PRM_PAGE` varchar(200) DEFAULT NULL,"
                   + "`PRM_MENU` varchar(1) DEFAULT NULL,"
                   + "`PRM_NAME` varchar(200) DEFAULT NULL,"
                   + "`PRM_ORDER` tinyint(4) DEFAULT NULL,"
                   + "`PRM_ALLOW` varchar(1) DEFAULT NULL,"
                   + "`PRM_LEVEL` tinyint(4) DEFAULT NULL,"
                   + "`PRM_IP` varchar(2000) DEFAULT NULL,"
                   + "`PRM_USE` varchar(1) DEFAULT NULL,"
                   + "`PRM_INIT_ACC` varchar(50) DEFAULT NULL,"
                   + (Program.dbKind.Equals("SQLITE") ? "`PRM_INIT_DATE` TIMESTAMP DEFAULT CURRENT_TIMESTAMP," : "`PRM_INIT_DATE` timestamp NULL DEFAULT current_timestamp(),")
                   + "`PRM_LAST_ACC` varchar(50) DEFAULT NULL,"
                   + "`PRM_LAST_DATE` timestamp NULL DEFAULT NULL "
                   + (Program.dbKind.Equals("SQLITE") ? "" : ",PRIMARY KEY (`PRM_SEQ`)")
                   +  ")");
            }

            rs = Program.dbKind.Equals("SQLITE") ? this.getScalarResult("SELECT name FROM sqlite_master WHERE name = " + "'" + Program.tbl["ADMIN_LOG"] + "'") : getScalarResult("SHOW TABLES LIKE '" + Program.tbl["ADMIN_LOG"] + "'");
            if (!rs.ToLower().Equals(Program.tbl["ADMIN_LOG"].ToLower()))
            {
                // This table is created under the same Program.tbl name that was just tested.
                simpleUpdate("CREATE TABLE `" + Program.tbl["ADMIN_LOG"] + "` ("
                    + (Program.dbKind.Equals("SQLITE") ? "`ADL_SEQ` INTEGER PRIMARY KEY AUTOINCREMENT, " : "`ADL_SEQ` bigint(20) NOT NULL AUTO_INCREMENT, ")
                    + "`ADL_PAGE` varchar(200) DEFAULT NULL, `ADL_LOG` varchar(2000) DEFAULT NULL, "
                    + (Program.dbKind.Equals("SQLITE") ? "`ADL_INPUT` TIMESTAMP DEFAULT CURRENT_TIMESTAMP " : "`ADL_INPUT` timestamp NOT NULL DEFAULT current_timestamp() ")
                    + (Program.dbKind.Equals("SQLITE") ? "" : " ,PRIMARY KEY (`ADL_SEQ`)")
                    + " )");
            }

            // The steps in this block use SHOW COLUMNS and SHOW INDEX, so they run only for
            // non-SQLite kinds. SQLite has its own branch further down.
            if (!Program.dbKind.Equals("SQLITE"))
            {
                // SHOW COLUMNS ... LIKE returns one row per matching column, with the column name
                // first. An empty string from getScalarResult therefore means REASON is absent.
                rs = getScalarResult("SHOW COLUMNS FROM " + Program.tbl["COLLIST"] + " LIKE 'REASON'");
                if (rs.Equals(""))
                {
                    // AFTER MEMO2 places the new column right after MEMO2, matching its position
                    // in the collection DDL.
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column REASON varchar(50) default '' after MEMO2");
                }

                // USR_VENDOR is appended at the end of the user table, where it also sits in the
                // user DDL.
                rs = getScalarResult("SHOW COLUMNS FROM " + Program.tbl["USER"] + " LIKE 'USR_VENDOR'");
                if (rs.Equals(""))
                {
                    simpleUpdate("alter table " + Program.tbl["USER"] + " add column USR_VENDOR varchar(50) default ''");
                }

                // getScalarRowResult returns the whole SHOW COLUMNS row, and index 1 is its Type
                // column, for example varchar(20). Any type other than varchar(50) triggers a
                // MODIFY to that type.
                drow = getScalarRowResult("SHOW COLUMNS FROM " + Program.tbl["COLLIST"] + " LIKE 'CMODEMNO'");
                if (cu.nlb(drow[1]).ToLower() != "varchar(50)")
                {
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " modify column CMODEMNO varchar(50) default ''");
                }

                // drow is null when the DCU table has no OPTION1 column or when the query fails,
                // for example because the table is missing. The table is then dropped, losing its
                // rows, and rebuilt by createDcuTable.
                drow = getScalarRowResult("SHOW COLUMNS FROM `zenvitec_dcu` LIKE 'OPTION1'");
                if (drow == null)
                {
                    simpleUpdate("drop table `zenvitec_dcu`");
                    createDcuTable();
                }
            }

            // deptfile asks for the department import further down. It is set when dept.txt exists
            // under Program.cur_path and either the old-name columns were just added or the depart
            // table has no rows. It is read only inside the SQLite/fixed-database block below.
            bool deptfile = false;
            if (System.IO.File.Exists(Program.cur_path + "\\dept.txt"))
            {
                if (!Program.dbKind.Equals("SQLITE"))
                {
                    rs = getScalarResult("SHOW COLUMNS FROM " + Program.tbl["DEPART"] + " LIKE 'DEP_OLDMAIN'");
                    if (rs.Equals(""))
                    {
                        // Copying DEP_MAIN and DEP_SUB into the new DEP_OLDMAIN and DEP_OLDSUB
                        // columns keeps the current names before the file import overwrites
                        // DEP_MAIN and DEP_SUB.
                        simpleUpdate("alter table " + Program.tbl["DEPART"] + " add column DEP_OLDMAIN varchar(50) default ''");
                        simpleUpdate("alter table " + Program.tbl["DEPART"] + " add column DEP_OLDSUB varchar(50) default ''");
                        simpleUpdate("update " + Program.tbl["DEPART"] + " set DEP_OLDMAIN=DEP_MAIN, DEP_OLDSUB=DEP_SUB");
                        deptfile = true;
                    }
                }

                // An empty depart table also requests the import, on SQLite as well as on other
                // kinds.
                if (cu.nlz(getScalarResult("SELECT COUNT(*) CNT FROM " + Program.tbl["DEPART"])) < 1)
                {
                    deptfile = true;
                }
            }

            // Each block below reads the column's current Type and runs a MODIFY only when it
            // differs, so on a rerun the statements are skipped.
            if (!Program.dbKind.Equals("SQLITE"))
            {
                drow = getScalarRowResult("SHOW COLUMNS FROM " + Program.tbl["COLLIST"] + " LIKE 'PHONENO'");
                if (cu.nlb(drow[1]).ToLower() != "varchar(50)")
                {
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " modify column PHONENO varchar(50) default ''");
                }

                // METERIMG is the test for a whole image group. When it is not varchar(100), the
                // three other collection image columns and the twelve DCU photo columns are
                // widened as well, without checking each one.
                drow = getScalarRowResult("SHOW COLUMNS FROM " + Program.tbl["COLLIST"] + " LIKE 'METERIMG'");
                if (cu.nlb(drow[1]).ToLower() != "varchar(100)")
                {
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " modify column METERIMG varchar(100) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " modify column MODEMIMG varchar(100) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " modify column POWERIMG varchar(100) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " modify column ETCIMG varchar(100) default ''");

                    simpleUpdate("alter table `zenvitec_dcu` modify column PHOTO1 varchar(100) default ''");
                    simpleUpdate("alter table `zenvitec_dcu` modify column PHOTO2 varchar(100) default ''");
                    simpleUpdate("alter table `zenvitec_dcu` modify column PHOTO3 varchar(100) default ''");
                    simpleUpdate("alter table `zenvitec_dcu` modify column PHOTO4 varchar(100) default ''");
                    simpleUpdate("alter table `zenvitec_dcu` modify column PHOTO5 varchar(100) default ''");
                    simpleUpdate("alter table `zenvitec_dcu` modify column PHOTO6 varchar(100) default ''");
                    simpleUpdate("alter table `zenvitec_dcu` modify column PHOTO7 varchar(100) default ''");
                    simpleUpdate("alter table `zenvitec_dcu` modify column PHOTO8 varchar(100) default ''");
                    simpleUpdate("alter table `zenvitec_dcu` modify column PHOTO9 varchar(100) default ''");
                    simpleUpdate("alter table `zenvitec_dcu` modify column PHOTO10 varchar(100) default ''");
                    simpleUpdate("alter table `zenvitec_dcu` modify column WORKERSPHOTO1 varchar(100) default ''");
                    simpleUpdate("alter table `zenvitec_dcu` modify column WORKERSPHOTO2 varchar(100) default ''");
                }

                // The DCU PHONENO width is checked on its own, apart from the image group above.
                drow = getScalarRowResult("SHOW COLUMNS FROM `zenvitec_dcu` LIKE 'PHONENO'");
                if (cu.nlb(drow[1]).ToLower() != "varchar(50)")
                {
                    simpleUpdate("alter table `zenvitec_dcu` modify column PHONENO varchar(50) default ''");
                }

                drow = getScalarRowResult("SHOW COLUMNS FROM " + Program.tbl["COLLIST"] + " LIKE 'CMETERNO'");
                if (cu.nlb(drow[1]).ToLower() != "varchar(50)")
                {
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " modify column CMETERNO varchar(50) default ''");
                }

                drow = getScalarRowResult("SHOW COLUMNS FROM " + Program.tbl["COLLIST"] + " LIKE 'CMODEMNO'");
                if (cu.nlb(drow[1]).ToLower() != "varchar(50)")
                {
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " modify column CMODEMNO varchar(50) default ''");
                }

                drow = getScalarRowResult("SHOW COLUMNS FROM " + Program.tbl["COLLIST"] + " LIKE 'OSEAL'");
                if (cu.nlb(drow[1]).ToLower() != "varchar(50)")
                {
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " modify column OSEAL varchar(50) default ''");
                }

                drow = getScalarRowResult("SHOW COLUMNS FROM " + Program.tbl["COLLIST"] + " LIKE 'CSEAL'");
                if (cu.nlb(drow[1]).ToLower() != "varchar(50)")
                {
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " modify column CSEAL varchar(50) default ''");
                }

                drow = getScalarRowResult("SHOW COLUMNS FROM " + Program.tbl["COLLIST"] + " LIKE 'ESEAL'");
                if (cu.nlb(drow[1]).ToLower() != "varchar(50)")
                {
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " modify column ESEAL varchar(50) default ''");
                }

                // MEMO1 is the test for both memo columns; MEMO2 is widened alongside it.
                drow = getScalarRowResult("SHOW COLUMNS FROM " + Program.tbl["COLLIST"] + " LIKE 'MEMO1'");
                if (cu.nlb(drow[1]).ToLower() != "varchar(100)")
                {
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " modify column MEMO1 varchar(100) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " modify column MEMO2 varchar(100) default ''");
                }

                // SHOW INDEX ... WHERE Key_name filters to the named index. No row means COL_MTRNO
                // is missing, and all three indexes are then added together.
                drow = getScalarRowResult("SHOW INDEX FROM " + Program.tbl["COLLIST"] + " WHERE Key_name='COL_MTRNO'");
                if (drow == null)
                {
                    simpleUpdate("ALTER TABLE " + Program.tbl["COLLIST"] + " ADD INDEX COL_MTRNO (OMETERNO)");
                    simpleUpdate("ALTER TABLE " + Program.tbl["COLLIST"] + " ADD INDEX COL_MODNO (OMODEMNO)");
                    // COL_DUPCHK is a composite index over the listed columns in this order. Like
                    // any composite index, it serves lookups that filter on its leading columns,
                    // starting with KIND.
                    simpleUpdate("ALTER TABLE " + Program.tbl["COLLIST"] + " ADD INDEX COL_DUPCHK (KIND, WORKTYPE, OMETERNO, OMODEMNO, CMETERNO, CMODEMNO, OSEAL, PHONENO, REGDATE)");
                }

                // A missing SAVETYPE triggers adding all twelve columns from SAVETYPE through
                // BUILDING. Any of them that already exist make their ALTER fail, and that failure
                // is only logged.
                drow = getScalarRowResult("SHOW COLUMNS FROM " + Program.tbl["COLLIST"] + " LIKE 'SAVETYPE'");
                if (drow == null)
                {
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column SAVETYPE varchar(20) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column POLE varchar(20) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column DCU varchar(20) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column WORKFLOW varchar(100) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column JOBID varchar(20) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column WORKER varchar(50) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column POWERIMG varchar(50) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column ETCIMG varchar(50) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column POST varchar(10) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column ADDR varchar(200) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column ROAD varchar(200) default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column BUILDING varchar(100) default ''");
                }

                // In the DCU table, a missing POST triggers adding JOBID, POST, ADDR, ROAD and
                // BUILDING together.
                drow = getScalarRowResult("SHOW COLUMNS FROM zenvitec_dcu LIKE 'POST'");
                if (drow == null)
                {
                    simpleUpdate("alter table zenvitec_dcu add column JOBID varchar(20) default ''");
                    simpleUpdate("alter table zenvitec_dcu add column POST varchar(10) default ''");
                    simpleUpdate("alter table zenvitec_dcu add column ADDR varchar(200) default ''");
                    simpleUpdate("alter table zenvitec_dcu add column ROAD varchar(200) default ''");
                    simpleUpdate("alter table zenvitec_dcu add column BUILDING varchar(100) default ''");
                }
            }
            else
            {
                // For SQLite, column presence is tested by searching the stored CREATE statement
                // in sqlite_master with LIKE. A match anywhere in that statement's text counts as
                // present.
                drow = getScalarRowResult("SELECT sql FROM sqlite_master WHERE name='" + Program.tbl["COLLIST"] + "' AND sql LIKE '%SAVETYPE%'");
                if (drow == null)
                {
                    // On SQLite the added columns are declared as text, with the same empty-string
                    // defaults the MySQL branch uses.
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column SAVETYPE text default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column POLE text default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column DCU text default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column WORKFLOW text default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column JOBID text default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column WORKER text default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column POWERIMG text default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column ETCIMG text default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column POST text default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column ADDR text default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column ROAD text default ''");
                    simpleUpdate("alter table " + Program.tbl["COLLIST"] + " add column BUILDING text default ''");
                }

                // The DCU table gets the same LIKE test on its stored SQL, with POST as the marker
                // column.
                drow = getScalarRowResult("SELECT sql FROM sqlite_master WHERE name='zenvitec_dcu' AND sql LIKE '%POST%'");
                if (drow == null)
                {
                    simpleUpdate("alter table zenvitec_dcu add column JOBID text default ''");
                    simpleUpdate("alter table zenvitec_dcu add column POST text default ''");
                    simpleUpdate("alter table zenvitec_dcu add column ADDR text default ''");
                    simpleUpdate("alter table zenvitec_dcu add column ROAD text default ''");
                    simpleUpdate("alter table zenvitec_dcu add column BUILDING text default ''");
                }
            }

            // Code seeding, the department import and the fixed department rows run only for
            // SQLite, or when Program.Database matches the fixed name here without regard to case.
            if (Program.dbKind.Equals("SQLITE") || Program.Database.ToLower().Equals("zenvitec"))
            {
                // These renames change existing TECHTYPE names in place; once applied, a repeat
                // matches no rows.
                simpleUpdate("update " + Program.tbl["CODE"] + " set name='KS-PLC' where kind='TECHTYPE' and name='가공PLC'");
                simpleUpdate("update " + Program.tbl["CODE"] + " set name='Wi-SUN' where kind='TECHTYPE' and name='W-SUN'");
                simpleUpdate("update " + Program.tbl["CODE"] + " set name='Zigbee' where kind='TECHTYPE' and name='ZIGBEE'");

                // HOUSE codes are reset as a block. Any count other than three deletes every HOUSE
                // row and inserts codes 1 to 3, so the next run finds three and skips.
                if (cu.nlz(getScalarResult("select count(*) from " + Program.tbl["CODE"] + " where kind='HOUSE'")) != 3)
                {
                    simpleUpdate("delete from " + Program.tbl["CODE"] + " where kind='HOUSE'");
                    // The inserts name their columns, so they do not depend on the code table's
                    // column order, and SEQ is left to autoincrement.
                    simpleUpdate("insert into " + Program.tbl["CODE"] + " (`KIND`, `CODE`, `NAME`, `USE`) values ('HOUSE', '1', '단독형', '0') ");
                    simpleUpdate("insert into " + Program.tbl["CODE"] + " (`KIND`, `CODE`, `NAME`, `USE`) values ('HOUSE', '2', '집합형(기본)', '0') ");
                    simpleUpdate("insert into " + Program.tbl["CODE"] + " (`KIND`, `CODE`, `NAME`, `USE`) values ('HOUSE', '3', '집합형(추가)', '0') ");
                }

                // The COMMTYPE and TECHTYPE additions are gated on an exact count. Trace for
                // COMMTYPE: three rows here get codes 4 and 5, making five rows, and the name
                // checks below add codes 6 and 7, making seven. A rerun sees seven, not three,
                // finds the names present, and adds nothing. Moving this step after those name
                // checks would change the count it sees.
                if (cu.nlz(getScalarResult("select count(*) from " + Program.tbl["CODE"] + " where kind='COMMTYPE'")) == 3)
                {
                    simpleUpdate("insert into " + Program.tbl["CODE"] + " (`KIND`, `CODE`, `NAME`, `USE`) values ('COMMTYPE', '4', 'Zigbee', '1') ");
                    simpleUpdate("insert into " + Program.tbl["CODE"] + " (`KIND`, `CODE`, `NAME`, `USE`) values ('COMMTYPE', '5', 'K-DCU', '1') ");
                }
                if (cu.nlz(getScalarResult("select count(*) from " + Program.tbl["CODE"] + " where kind='TECHTYPE'")) == 5)
                {
                    simpleUpdate("insert into " + Program.tbl["CODE"] + " (`KIND`, `CODE`, `NAME`, `USE`) values ('TECHTYPE', '6', 'IoT-PLC', '0') ");
                }
                // simpleUpdate returns the affected-row count, so collection LINETYPE values are
                // rewritten only when this rename actually changed a code row. On a rerun, or when
                // the update fails, it returns 0 and the second update is skipped.
                if (simpleUpdate("update " + Program.tbl["CODE"] + " set name='IoT-PLC' where kind='TECHTYPE' and name='IP-PLC'") > 0)
                {
                    simpleUpdate("update " + Program.tbl["COLLIST"] + " set LINETYPE='IoT-PLC' where LINETYPE='IP-PLC'");
                }
                // Each insert in this run needs the KIND to have at least one row already and the
                // given name to be absent. An empty KIND stays empty, and a name that is already
                // present is not inserted again.
                if (cu.nlz(getScalarResult("select count(*) from " + Program.tbl["CODE"] + " where kind='MTRTYPE'")) > 0 && cu.nlz(getScalarResult("select count(*) from " + Program.tbl["CODE"] + " where kind='MTRTYPE' and name='AMIGO'")) == 0)
                {
                    simpleUpdate("insert into " + Program.tbl["CODE"] + " (`KIND`, `CODE`, `NAME`, `USE`) values ('MTRTYPE', '5', 'AMIGO', '0') ");
                }
                if (cu.nlz(getScalarResult("select count(*) from " + Program.tbl["CODE"] + " where kind='EQUIP'")) > 0 && cu.nlz(getScalarResult("select count(*) from " + Program.tbl["CODE"] + " where kind='EQUIP' and name='DCU(TDU/EMU포함)'")) == 0)
                {
                    simpleUpdate("insert into " + Program.tbl["CODE"] + " (`KIND`, `CODE`, `NAME`, `USE`) values ('EQUIP', '4', 'DCU(TDU/EMU포함)', '1') ");
                }
                if (cu.nlz(getScalarResult("select count(*) from " + Program.tbl["CODE"] + " where kind='EQUIP'")) > 0 && cu.nlz(getScalarResult("select count(*) from " + Program.tbl["CODE"] + " where kind='EQUIP' and name='DCU(TDU/EMU미포함)'")) == 0)
                {
                    simpleUpdate("insert into " + Program.tbl["CODE"] + " (`KIND`, `CODE`, `NAME`, `USE`) values ('EQUIP', '5', 'DCU(TDU/EMU미포함)', '1') ");
                }
                if (cu.nlz(getScalarResult("select count(*) from " + Program.tbl["CODE"] + " where kind='COMMTYPE'")) > 0 && cu.nlz(getScalarResult("select count(*) from " + Program.tbl["CODE"] + " where kind='COMMTYPE' and name='K-DCU(단독)'")) == 0)
                {
                    simpleUpdate("insert into " + Program.tbl["CODE"] + " (`KIND`, `CODE`, `NAME`, `USE`) values ('COMMTYPE', '6', 'K-DCU(단독)', '1') ");
                }
                if (cu.nlz(getScalarResult("select count(*) from " + Program.tbl["CODE"] + " where kind='COMMTYPE'")) > 0 && cu.nlz(getScalarResult("select count(*) from " + Program.tbl["CODE"] + " where kind='COMMTYPE' and name='K-DCU(복합)'")) == 0)
                {
                    simpleUpdate("insert into " + Program.tbl["CODE"] + " (`KIND`, `CODE`, `NAME`, `USE`) values ('COMMTYPE', '7', 'K-DCU(복합)', '1') ");
                }

                if (deptfile)
                {
                    if (System.IO.File.Exists(Program.cur_path + "\\dept.txt"))
                    {
                        // com is used only to save each Depart; its return value decides whether a
                        // line counts as done or failed.
                        common com = new common();
                        string filename = Program.cur_path + "\\dept.txt";
                        int tot = 0, fail = 0;
                        System.IO.FileStream fs = null;
                        System.IO.StreamReader sr = null;
                        string str = "";
                        try
                        {
                            fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                            sr = new System.IO.StreamReader(fs, System.Text.Encoding.UTF8);
                            sr.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
                            // Peek returns -1 at end of stream. The loop therefore stops after the
                            // last line, including a final line with no newline.
                            while (sr.Peek() > -1)
                            {
                                str = sr.ReadLine();
                                // A line must split into exactly three fields, or it counts as a
                                // failure, so a name containing a comma fails. Split keeps empty
                                // fields, so 1234,,B passes with an empty main name.
                                string[] values = str.Split(',');
                                if (values.Length == 3)
                                {
                                    // The existing department is looked up by code, and
                                    // getScalarRowResult gives null when there is none. When
                                    // cu.nlz of the resulting seq is below 1, the Depart is marked
                                    // in use and given the file's code.
                                    Depart dept = new Depart(getScalarRowResult("select * from " + Program.tbl["DEPART"] + " where dep_code='" + sqlEscape(values[0]) + "'"));
                                    if (cu.nlz(dept.seq) < 1)
                                    {
                                        dept.use = "Y";
                                        dept.code = values[0];
                                    }
                                    dept.main = values[1];
                                    dept.sub = values[2];
                                    // Only a save that reports more than zero copies the names
                                    // into the collection and DCU tables and adds to tot.
                                    // Otherwise the line adds to fail and those tables are left
                                    // alone.
                                    if (com.saveZenvitecDepart(dept) > 0)
                                    {
                                        // Values from the file go in as quoted literals through
                                        // sqlEscape. Quotes, and backslashes on ODBC, are doubled
                                        // before they reach the SQL.
                                        simpleUpdate("update " + Program.tbl["COLLIST"] + " set area='" + sqlEscape(values[1]) + "', depart='" + sqlEscape(values[2]) + "' where code='" + sqlEscape(values[0]) + "'");
                                        simpleUpdate("update zenvitec_dcu set area='" + sqlEscape(values[1]) + "', depart='" + sqlEscape(values[2]) + "' where code='" + sqlEscape(values[0]) + "'");
                                        tot++;
                                    }
                                    else
                                    {
                                        fail++;
                                    }
                                }
                                else
                                {
                                    fail++;
                                }
                            }

                            // Counts are logged with the n0 format, which groups thousands by the
                            // current culture; 1234 shows as 1,234 under an English culture.
                            lw.textLog("사업소코드 업데이트 완료 : " + tot.ToString("n0") + "건, 실패 : " + fail.ToString("n0") + "건");
                        }
                        catch (Exception e)
                        {
                            // An exception ends the import at that line and skips the summary log
                            // above. Rows saved before it stay saved, since this method opens no
                            // transaction of its own.
                            lw.textLog("사업소코드 업데이트 오류가 발생하였습니다.\n\n" + e.Message + e.StackTrace);
                        }
                        finally
                        {
                            if (sr != null)
                            {
                                sr.Close();
                            }
                            if (fs != null)
                            {
                                fs.Close();
                            }
                        }
                    }
                }

                // Adds a depart row with DEP_CODE 7046 and the given main and sub names, mirrored
                // into the old-name columns, unless a 7046 row already exists.
                if (cu.nlz(getScalarResult("select count(*) from " + Program.tbl["DEPART"] + " where DEP_CODE='7046'")) < 1)
                    simpleUpdate("insert into " + Program.tbl["DEPART"] + " (DEP_CODE, DEP_MAIN, DEP_SUB, DEP_USE, DEP_OLDMAIN, DEP_OLDSUB) values ('7046', '남서울지역본부', '구로금천지사', 'Y', '남서울지역본부', '구로금천지사') ");

                // Deletes DEP_CODE 7406 rows only when both main and sub names match the names
                // used above; 7406 rows with other names are kept.
                if (cu.nlz(getScalarResult("select count(*) from " + Program.tbl["DEPART"] + " where DEP_CODE='7406' and DEP_MAIN='남서울지역본부' and DEP_SUB='구로금천지사'")) > 0)
                    simpleUpdate("delete from " + Program.tbl["DEPART"] + "  where DEP_CODE='7406' and DEP_MAIN='남서울지역본부' and DEP_SUB='구로금천지사' ");
            }
        }

        /// <summary>
        /// Copies a table's definition, without data, and reports whether the target name is found
        /// afterwards. The target is targetDatabase under targetTableName, or under the source name
        /// when targetTableName is empty. On MySQL, SHOW CREATE TABLE returns the DDL in column 1,
        /// and the backquoted source name is replaced with the qualified target. On SQLite, the DDL
        /// comes from sqlite_master, and the name is replaced only when targetDatabase equals
        /// Program.Database; otherwise the DDL runs unchanged.
        /// </summary>
        public bool copyTableScheme (string tableName, string targetDatabase, string targetTableName)
        {
            bool rsv = false;

            if(cu.cmp(targetTableName, ""))
            {
                targetTableName = tableName;
            }

            if (!Program.dbKind.Equals("SQLITE"))
            {
                DataRow dr = this.getScalarRowResult("SHOW CREATE TABLE `" + Program.Database + "`.`" + tableName + "`");

                if (dr != null)
                {
                    string crtTable = dr[1].ToString();

                    // Example: copying t1 to database archive as t2 turns CREATE TABLE `t1` ( ...
                    // into CREATE TABLE `archive`.`t2` ( ..., replacing every backquoted `t1` in
                    // the text.
                    crtTable = crtTable.Replace("`" + tableName + "`", "`" + targetDatabase + "`.`" + targetTableName + "`");

                    this.simpleUpdate(crtTable);

                    // Success is confirmed by listing the target database, because simpleUpdate's
                    // return value does not tell a created table from a logged failure.
                    if (this.getScalarResult("SHOW TABLES IN `" + targetDatabase + "` LIKE '" + targetTableName + "'").ToLower().Equals(targetTableName))
                    {
                        rsv = true;
                    }
                }
            }
            else
            {
                DataRow dr = this.getScalarRowResult("SELECT name, sql FROM sqlite_master WHERE name = " + "'" + tableName + "'");

                if (dr != null)
                {
                    string crtTable = dr[1].ToString();

                    if (targetDatabase.Equals(Program.Database))
                        crtTable = crtTable.Replace("`" + tableName + "`", "`" + targetTableName + "`");

                    this.simpleUpdate(crtTable);

                    // As on the MySQL path, success means sqlite_master lists the target name
                    // after the DDL has run.
                    if (this.getScalarResult("SELECT name FROM sqlite_master WHERE name = '"+targetTableName+"'").ToLower().Equals(targetTableName))
                    {
                        rsv = true;
                    }
                }
            }
            return rsv;
        }

        /// <summary>
        /// Fills Program.option with comma-separated lists read from the code table. Each key falls
        /// back to Program.ini_option when its kind has no rows. DCU_WORKKIND is the one list that
        /// is fixed here and not read from the table.
        /// </summary>
        public void getCodeOptions ()
        {
            Program.option["JALBEVIO_TECHTYPE"] = getCodesString("TECHTYPE", "JALBEVIO_TECHTYPE");
            Program.option["JALBEVIO_METERTYPE"] = getCodesString("MTRTYPE", "JALBEVIO_METERTYPE");
            Program.option["JALBEVIO_HOUSETYPE"] = getCodesString("HOUSE", "JALBEVIO_HOUSETYPE");
            Program.option["JALBEVIO_MODEMTYPE"] = getCodesString("MODTYPE", "JALBEVIO_MODEMTYPE");
            Program.option["JALBEVIO_INTYPE"] = getCodesString("INTYPE", "JALBEVIO_INTYPE");
            Program.option["JALBEVIO_LINELEN"] = getCodesString("LINELEN", "JALBEVIO_LINELEN");
            // The METERKIND and METERCAPA options are read from the MODKIND and MODCAPA kinds
            // respectively.
            Program.option["JALBEVIO_METERKIND"] = getCodesString("MODKIND", "JALBEVIO_METERKIND");
            Program.option["JALBEVIO_METERCAPA"] = getCodesString("MODCAPA", "JALBEVIO_METERCAPA");

            Program.option["DCU_WORKKIND"] = "1,2,3,4,5,6,7,8,9";
            Program.option["DCU_COMMTYPE"] = getCodesString("COMMTYPE", "DCU_COMMTYPE");
            Program.option["DCU_EQUIP"] = getCodesString("EQUIP", "DCU_EQUIP");
            Program.option["DCU_SETTYPE"] = getCodesString("SETTYPE", "DCU_SETTYPE");
            Program.option["DCU_LINEWORK"] = getCodesString("LINEWORK", "DCU_LINEWORK");
            Program.option["DCU_LINEWORK2"] = getCodesString("LINEWORK2", "DCU_LINEWORK2");
            Program.option["DCU_PART3"] = getCodesString("PART3", "DCU_PART3");
        }

        /// <summary>
        /// Joins the names of one kind, ordered by code, with commas; rows A, B and C give "A,B,C".
        /// Codes are varchar, so they sort as text and 10 comes before 2. The result comes from
        /// Program.ini_option[key] when there are no rows, the DataSet is null, or a failed query
        /// left a DataSet with no tables.
        /// </summary>
        private string getCodesString (string kind, string key)
        {
            string rs = "";
            DataSet ds = getSelectResult("select `name` from zenvitec_code where `kind`='"+kind+"' order by `code`");

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    rs += (rs.Equals("") ? "" : ",") + cu.nlb(ds.Tables[0].Rows[i][0]);
                }
            }
            else
            {
                rs = Program.ini_option[key].ToString();
            }
            return rs;
        }

        /// <summary>
        /// Builds a ROW_NUMBER() query over table_name and returns the filled DataSet. order goes
        /// inside OVER(ORDER BY ...), and ORDER BY 1 sorts on NUM. page is zero-based: with
        /// pageSize 10, page 0 keeps NUM 1 to 10 and page 2 keeps NUM 21 to 30, because
        /// FLOOR((NUM-1)/10) must equal page. Unlike the other query helpers, it neither calls
        /// checkConnection nor attaches tr.
        /// </summary>
        public DataSet getPagedListDataSet (string table_name, string field_list, string order, int pageSize, int page, string where)
        {
            string sql = "";
            DataSet ds = null;

            try
            {
                if (page == 0 && pageSize == 0)
                {
                    // With page and pageSize both zero, every filtered row is returned, still
                    // numbered 1 to n by ROW_NUMBER.
                    sql = "SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") NUM, " + field_list
                        + " FROM " + table_name
                        + " " + (where.Trim() != "" ? "WHERE " + where : "")
                        + " ORDER BY 1";
                }
                else
                {
                    sql = "SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") NUM, " + field_list
                        + " FROM " + table_name
                        + " " + (where.Trim() != "" ? "WHERE " + where : "")
                        + ") T1 WHERE FLOOR((NUM-1) / " + pageSize + ") = " + page
                        + " ORDER BY 1";
                }

                ds = new DataSet();

                // Kinds other than MSSQL are filled through an ODBC adapter here, so conn must
                // then be an OdbcConnection. On an error the result is null or an empty DataSet,
                // and the SQL is logged.
                if (cu.cmp(Program.dbKind, "MSSQL"))
                {
                    SqlDataAdapter ada = new SqlDataAdapter(sql, (SqlConnection)conn);
                    ada.Fill(ds);
                }
                else
                {
                    OdbcDataAdapter ada = new OdbcDataAdapter(sql, (OdbcConnection)conn);
                    ada.Fill(ds);
                }
            }
            catch(Exception e)
            {
                lw.textLog("SELECT : " + sql);
                lw.textLog("ERROR : " + e.Message + e.StackTrace);
            }

            return ds;
        }

        public ArrayList getPagedLIST(string table_name, string key, string order, int pageSize, int page, string where)
        {
            string sql = "";
            ArrayList pagedList = new ArrayList();
            int listCount = 0;
            DataSet ds;

            // The count uses the same where clause, so the total matches the rows the page query
            // numbers.
            sql = "SELECT COUNT(" + key + ") FROM " + table_name + " " + (where.Trim() != "" ? "WHERE " + where : "");

            // listCount is embedded as a literal in the page query below, so the count and the
            // page are read by two separate statements.
            listCount = (int)cu.nlz(getScalarResult(sql));

            if (page == 0 && pageSize == 0)
            {
                // The derived table r resets @rnum to 0 inside the same statement, so numbering
                // starts at 1 on every call.
                sql = "SELECT * FROM (SELECT @rnum := @rnum + 1 As NUM, "+table_name+".* FROM (SELECT @rnum := 0) r, "+table_name+" "
                    + (where.Trim() != "" ? "WHERE " + where : "")
                    + " ORDER BY " + order
                    + ") T1 ORDER BY 1";
            }
            else
            {
                sql = "SELECT * FROM (SELECT  @rnum := @rnum + 1 As NUM, "+ table_name + ".* FROM (SELECT @rnum := 0) r, " + table_name + " "
                    + (where.Trim() != "" ? "WHERE " + where : "")
                    + " ORDER BY " + order + ") T1 WHERE FLOOR((" + listCount + " - NUM) / " + pageSize + ") = " + (page - 1)
                    + " ORDER BY 1";
            }

            // getSelectResult may return null or an empty DataSet on error. It is stored as is,
            // with the count still in item 0.
            ds = getSelectResult(sql);

            pagedList.Add(listCount);
            pagedList.Add(ds);

            return pagedList;
        }

        /// <summary>
        /// Runs a query and returns all of its result sets in a DataSet. Failures inside the try
        /// are logged and give back either null or the empty DataSet created before Fill, so
        /// callers test both null and Tables.Count. A failure to reopen in checkConnection is not
        /// caught here.
        /// </summary>
        public DataSet getSelectResult(string commandText)
        {
            checkConnection();
            DataSet ds = null;
            try
            {
                if (cu.cmp(Program.dbKind, "MSSQL"))
                {
                    SqlDataAdapter ada = new SqlDataAdapter();
                    ada.SelectCommand = new SqlCommand(commandText, (SqlConnection)conn);
                    // The command has to carry tr while a transaction is open, because SqlClient
                    // rejects a command on a connection with a pending local transaction unless
                    // its Transaction is set.
                    if (tr != null) ada.SelectCommand.Transaction = (SqlTransaction)tr;

                    ds = new DataSet();
                    ada.Fill(ds);
                }
                else if (cu.cmp(Program.dbKind, "SQLITE"))
                {
                    SQLiteDataAdapter ada = new SQLiteDataAdapter();
                    ada.SelectCommand = new SQLiteCommand(commandText, (SQLiteConnection)conn);
                    if (tr != null) ada.SelectCommand.Transaction = (SQLiteTransaction)tr;

                    ds = new DataSet();
                    ada.Fill(ds);
                }
                else
                {
                    OdbcDataAdapter ada = new OdbcDataAdapter();
                    ada.SelectCommand = new OdbcCommand(commandText, (OdbcConnection)conn);
                    if (tr != null) ada.SelectCommand.Transaction = (OdbcTransaction)tr;

                    ds = new DataSet();
                    ada.Fill(ds);
                }
            }
            catch (Exception e)
            {
                lw.textLog("SELECT : " + commandText);
                lw.textLog("ERROR : " + e.Message + e.StackTrace);
            }
            return ds;
        }

        /// <summary>
        /// Returns the first row of the first result table, or null when there are no rows or the
        /// query fails. checkTables treats null as a missing column, table or index.
        /// </summary>
        public DataRow getScalarRowResult(string commandText)
        {
            checkConnection();
            DataRow rs = null;
            try
            {
                if (cu.cmp(Program.dbKind, "MSSQL"))
                {
                    SqlDataAdapter ada = new SqlDataAdapter();
                    ada.SelectCommand = new SqlCommand(commandText, (SqlConnection)conn);
                    if (tr != null) ada.SelectCommand.Transaction = (SqlTransaction)tr;

                    DataSet ds = new DataSet();
                    ada.Fill(ds);
                    // A statement that produces no result table makes Tables[0] throw, which lands
                    // in the catch and returns null.
                    if (ds.Tables[0].Rows.Count > 0) rs = ds.Tables[0].Rows[0];
                    ds.Dispose();
                    ada.Dispose();
                }
                else if (cu.cmp(Program.dbKind, "SQLITE"))
                {
                    SQLiteDataAdapter ada = new SQLiteDataAdapter();
                    ada.SelectCommand = new SQLiteCommand(commandText, (SQLiteConnection)conn);
                    if (tr != null) ada.SelectCommand.Transaction = (SQLiteTransaction)tr;

                    DataSet ds = new DataSet();
                    ada.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0) rs = ds.Tables[0].Rows[0];
                    ds.Dispose();
                    ada.Dispose();
                }
                else
                {
                    OdbcDataAdapter ada = new OdbcDataAdapter();
                    ada.SelectCommand = new OdbcCommand(commandText, (OdbcConnection)conn);
                    if (tr != null) ada.SelectCommand.Transaction = (OdbcTransaction)tr;

                    DataSet ds = new DataSet();
                    ada.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0) rs = ds.Tables[0].Rows[0];
                    ds.Dispose();
                    ada.Dispose();
                }
            }
            catch (Exception e)
            {
                lw.textLog("SELECT : " + commandText);
                lw.textLog("ERROR : " + e.Message + e.StackTrace);
            }
            return rs;
        }

        /// <summary>
        /// Returns the first column of the first row as a string. The result is "" when there is no
        /// row or the query fails, and a database NULL also gives "" because DBNull.ToString() is
        /// empty. checkTables relies on "" to mean absent.
        /// </summary>
        public string getScalarResult (string commandText)
        {
            checkConnection();
            string rs = "";
            Object oCmd = null;
            Object det = null;
            try
            {
                if (cu.cmp(Program.dbKind, "MSSQL"))
                {
                    oCmd = new SqlCommand(commandText, (SqlConnection)conn);
                    if (tr != null) ((SqlCommand)oCmd).Transaction = (SqlTransaction)tr;

                    det = ((SqlCommand)oCmd).ExecuteReader();
                    // HasRows and Read are both checked, so an empty result leaves rs at "".
                    if (((SqlDataReader)det).HasRows && ((SqlDataReader)det).Read()) rs = ((SqlDataReader)det).GetValue(0).ToString();
                    ((SqlDataReader)det).Close();
                    ((SqlCommand)oCmd).Dispose();
                }
                else if (cu.cmp(Program.dbKind, "SQLITE"))
                {
                    oCmd = new SQLiteCommand(commandText, (SQLiteConnection)conn);
                    if (tr != null) ((SQLiteCommand)oCmd).Transaction = (SQLiteTransaction)tr;

                    det = ((SQLiteCommand)oCmd).ExecuteReader();
                    if (((SQLiteDataReader)det).HasRows && ((SQLiteDataReader)det).Read()) rs = ((SQLiteDataReader)det).GetValue(0).ToString();
                    ((SQLiteDataReader)det).Close();
                    ((SQLiteCommand)oCmd).Dispose();
                }
                else
                {
                    oCmd = new OdbcCommand(commandText, (OdbcConnection)conn);
                    if (tr != null) ((OdbcCommand)oCmd).Transaction = (OdbcTransaction)tr;

                    det = ((OdbcCommand)oCmd).ExecuteReader();
                    if (((OdbcDataReader)det).HasRows && ((OdbcDataReader)det).Read()) rs = ((OdbcDataReader)det).GetValue(0).ToString();
                    ((OdbcDataReader)det).Close();
                    ((OdbcCommand)oCmd).Dispose();
                }
            }
            catch (Exception e)
            {
                lw.textLog("SELECT : " + commandText);
                lw.textLog("ERROR : " + e.Message + e.StackTrace);
            }
            finally
            {
                // The finally repeats the close and dispose from the try, so the reader and
                // command are also released when ExecuteReader or Read throws.
                if (cu.cmp(Program.dbKind, "MSSQL"))
                {
                    if (det != null) ((SqlDataReader)det).Close();
                    if (oCmd != null) ((SqlCommand)oCmd).Dispose();
                } 
                else if (cu.cmp(Program.dbKind, "SQLITE"))
                {
                    if (det != null) ((SQLiteDataReader)det).Close();
                    if (oCmd != null) ((SQLiteCommand)oCmd).Dispose();
                }
                else
                {
                    if (det != null) ((OdbcDataReader)det).Close();
                    if (oCmd != null) ((OdbcCommand)oCmd).Dispose();
                }
            }
            return rs;
        }

        /// <summary>
        /// Executes a non-query and returns the affected-row count, or 0 when the statement fails.
        /// Errors are logged rather than rethrown, which lets createBaseTable and checkTables carry
        /// on past a failing DDL statement.
        /// </summary>
        public int simpleUpdate (string commandText)
        {
            checkConnection();
            int erows = 0;
            Object oCmd = null;
            try
            {
                if (cu.cmp(Program.dbKind, "MSSQL"))
                {
                    oCmd = new SqlCommand(commandText, (SqlConnection)conn);
                    if (tr != null) ((SqlCommand)oCmd).Transaction = (SqlTransaction)tr;

                    erows = ((SqlCommand)oCmd).ExecuteNonQuery();
                }
                else if (cu.cmp(Program.dbKind, "SQLITE"))
                {
                    oCmd = new SQLiteCommand(commandText, (SQLiteConnection)conn);
                    if (tr != null) ((SQLiteCommand)oCmd).Transaction = (SQLiteTransaction)tr;

                    erows = ((SQLiteCommand)oCmd).ExecuteNonQuery();
                }
                else
                {
                    oCmd = new OdbcCommand(commandText, (OdbcConnection)conn);
                    if (tr != null) ((OdbcCommand)oCmd).Transaction = (OdbcTransaction)tr;

                    erows = ((OdbcCommand)oCmd).ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                lw.textLog("SELECT : " + commandText);
                lw.textLog("ERROR : " + e.Message + e.StackTrace);
            }
            finally
            {
                if (cu.cmp(Program.dbKind, "MSSQL"))
                {
                    if (oCmd != null) ((SqlCommand)oCmd).Dispose();
                }
                else if (cu.cmp(Program.dbKind, "SQLITE"))
                {
                    if (oCmd != null) ((SQLiteCommand)oCmd).Dispose();
                }
                else
                {
                    if (oCmd != null) ((OdbcCommand)oCmd).Dispose();
                }
            }
            return erows;
        }

        /// <summary>
        /// Chooses between insert and update and returns that method's result. With a key field
        /// named and cu.nls(keyValue, "0") equal to "0", the row is new. With a key field and any
        /// other value, a COUNT(*) on keyField decides, and zero means new; keyValue 15 with no row
        /// 15 inserts using 15. With no key field, the update path is taken.
        /// </summary>
        public long saveRow (string tableName, string keyField, string keyValue, Hashtable data, string sqlOption, bool isIdentity)
        {
            bool isNew = false;

            if (cu.nls(keyValue, "0").Equals("0") && !cu.cmp(keyField, "")) isNew = true;
            else if (!cu.cmp(keyField, "")) isNew = cu.nlz(getScalarResult("SELECT COUNT(*) FROM " + tableName + " WHERE " + keyField + "='" + sqlEscape(keyValue) + "'")) <= 0 ? true : false;

            if (isNew)
                return insertRow(conn, tableName, keyField, keyValue, data, isIdentity);
            else
                return updateRow(conn, tableName, keyField, keyValue, data, sqlOption);
        }

        /// <summary>
        /// Inserts the entries of data that match columns of tableName. Returns the new key, or the
        /// affected-row count when no key is produced, or 0 on empty input or failure. With
        /// isIdentity false and key value "0", it first reads MAX(keyField)+1 and adds it to data;
        /// with isIdentity true, it reads the generated id after the insert.
        /// </summary>
        protected long insertRow (object conn, string tableName, string keyField, string keyValue, Hashtable data, bool isIdentity)
        {
            if (data == null || data.Count < 1 || tableName.Trim().Equals("")) return 0;

            checkConnection();

            long seq = 0;
            string fields = "";
            string values = "";
            string[] ptemp;
            ArrayList types = null;
            string sql = "";
            Object oCmd = null;
            Object det = null;
            try
            {
                sql = "INSERT INTO " + tableName + " ";

                if (isIdentity)
                {
                    // identify 사용시는 max로 얻을 수 없음.
                }
                else if (cu.nls(keyValue, "0").Equals("0") && !cu.cmp(keyField, ""))
                {
                    // The next key is MAX+1, read on the same connection and transaction. Existing
                    // keys 1, 2 and 7 give 8, and an empty table gives 1.
                    if (cu.cmp(Program.dbKind, "MSSQL"))
                    {
                        oCmd = new SqlCommand("SELECT ISNULL(MAX(" + keyField + "), 0) + 1 FROM " + tableName, (SqlConnection)conn);
                        if (tr != null) ((SqlCommand)oCmd).Transaction = (SqlTransaction)tr;
                        det = ((SqlCommand)oCmd).ExecuteReader();
                        if (((SqlDataReader)det).HasRows && ((SqlDataReader)det).Read()) seq = ((SqlDataReader)det).GetInt64(0);
                        ((SqlDataReader)det).Close();
                        ((SqlCommand)oCmd).Dispose();
                    }
                    else if (cu.cmp(Program.dbKind, "SQLITE"))
                    {
                        oCmd = new SQLiteCommand("SELECT IFNULL(MAX(" + keyField + "), 0) + 1 FROM " + tableName, (SQLiteConnection)conn);
                        if (tr != null) ((SQLiteCommand)oCmd).Transaction = (SQLiteTransaction)tr;
                        det = ((SQLiteCommand)oCmd).ExecuteReader();
                        if (((SQLiteDataReader)det).HasRows && ((SQLiteDataReader)det).Read()) seq = ((SQLiteDataReader)det).GetInt64(0);
                        ((SQLiteDataReader)det).Close();
                        ((SQLiteCommand)oCmd).Dispose();
                    }
                    else
                    {
                        oCmd = new OdbcCommand("SELECT IFNULL(MAX(" + keyField + "), 0) + 1 FROM " + tableName, (OdbcConnection)conn);
                        if (tr != null) ((OdbcCommand)oCmd).Transaction = (OdbcTransaction)tr;
                        det = ((OdbcCommand)oCmd).ExecuteReader();
                        if (((OdbcDataReader)det).HasRows && ((OdbcDataReader)det).Read()) seq = ((OdbcDataReader)det).GetInt64(0);
                        ((OdbcDataReader)det).Close();
                        ((OdbcCommand)oCmd).Dispose();
                    }

                    // A key below 1 aborts with 0. The key is added to data under keyField, so
                    // data must not already hold that key: Hashtable.Add throws on a duplicate,
                    // and the catch turns that into a 0 result.
                    if (seq < 1) return 0;
                    data.Add(keyField, seq.ToString());
                }

                // types fixes both the column list and the parameter order. setCommand binds from
                // the same list, so placeholder i and parameter i refer to the same column.
                types = getColumnTypes(conn, tableName, data);

                // No metadata, or no column of the table found in data, means nothing to insert,
                // and the method returns 0.
                if (types == null || types.Count < 1) return 0;

                for (int i = 0; i < types.Count; i++)
                {
                    ptemp = (string[])types[i];
                    fields += (fields == "" ? "" : ", ") + ptemp[0];

                    // MSSQL and SQLite use named placeholders @p0, @p1 and so on. ODBC uses
                    // positional (?) markers, so there only the order in which setCommand adds
                    // parameters matters. For columns KIND and CODE this gives VALUES (@p0, @p1)
                    // or VALUES ((?), (?)).
                    if (cu.cmp(Program.dbKind, "MSSQL")) values += (values == "" ? "@p" + i.ToString() : ", @p" + i.ToString());
                    else if (cu.cmp(Program.dbKind, "SQLITE")) values += (values == "" ? "@p" + i.ToString() : ", @p" + i.ToString());
                    else values += (values == "" ? "(?)" : ", (?)");
                }
                
                sql = sql + "(" + fields + ") VALUES (" + values + ")";
                long ret = 0;

                if (cu.cmp(Program.dbKind, "MSSQL")) 
                {
                    oCmd = new SqlCommand(sql, (SqlConnection)conn);
                    oCmd = setCommand(oCmd, data, types);
                    if (tr != null) ((SqlCommand)oCmd).Transaction = (SqlTransaction)tr;
                
                    ret = ((SqlCommand)oCmd).ExecuteNonQuery();
                    // The id is queried only when a row was inserted and isIdentity is set.
                    // @@IDENTITY is the last identity value generated in this connection's
                    // session.
                    if (ret > 0 && isIdentity)
                    {
                        oCmd = new SqlCommand("SELECT ISNULL(@@IDENTITY, 0)", (SqlConnection)conn);
                        if (tr != null) ((SqlCommand)oCmd).Transaction = (SqlTransaction)tr;
                        det = ((SqlCommand)oCmd).ExecuteReader();
                        if (((SqlDataReader)det).HasRows && ((SqlDataReader)det).Read()) seq = cu.nlz(((SqlDataReader)det).GetValue(0));
                        ((SqlDataReader)det).Close();
                        ((SqlCommand)oCmd).Dispose();
                    }
                    ((SqlCommand)oCmd).Dispose();
                }
                else if (cu.cmp(Program.dbKind, "SQLITE"))
                {
                    oCmd = new SQLiteCommand(sql, (SQLiteConnection)conn);
                    oCmd = setCommand(oCmd, data, types);
                    if (tr != null) ((SQLiteCommand)oCmd).Transaction = (SQLiteTransaction)tr;

                    ret = ((SQLiteCommand)oCmd).ExecuteNonQuery();
                    if (ret > 0 && isIdentity)
                    {
                        // last_insert_rowid() reports the rowid of the latest insert on this
                        // connection.
                        oCmd = new SQLiteCommand("select last_insert_rowid()", (SQLiteConnection)conn);
                        if (tr != null) ((SQLiteCommand)oCmd).Transaction = (SQLiteTransaction)tr;
                        det = ((SQLiteCommand)oCmd).ExecuteReader();
                        if (((SQLiteDataReader)det).HasRows && ((SQLiteDataReader)det).Read()) seq = cu.nlz(((SQLiteDataReader)det).GetValue(0));
                        ((SQLiteDataReader)det).Close();
                        ((SQLiteCommand)oCmd).Dispose();
                    }
                    ((SQLiteCommand)oCmd).Dispose();
                }
                else
                {
                    oCmd = new OdbcCommand(sql, (OdbcConnection)conn);
                    oCmd = setCommand(oCmd, data, types);
                    if (tr != null) ((OdbcCommand)oCmd).Transaction = (OdbcTransaction)tr;

                    ret = ((OdbcCommand)oCmd).ExecuteNonQuery();
                    if (ret > 0 && isIdentity)
                    {
                        // LAST_INSERT_ID() is kept per connection by MySQL, so it is read on the
                        // same conn right after the insert.
                        oCmd = new OdbcCommand("SELECT LAST_INSERT_ID()", (OdbcConnection)conn);
                        if (tr != null) ((OdbcCommand)oCmd).Transaction = (OdbcTransaction)tr;
                        det = ((OdbcCommand)oCmd).ExecuteReader();
                        if (((OdbcDataReader)det).HasRows && ((OdbcDataReader)det).Read()) seq = cu.nlz(((OdbcDataReader)det).GetValue(0));
                        ((OdbcDataReader)det).Close();
                        ((OdbcCommand)oCmd).Dispose();
                    }
                    ((OdbcCommand)oCmd).Dispose();
                }

                // A generated or identity key becomes the result; without one, the affected-row
                // count is returned; when nothing was inserted, that count (0) wins even over a
                // generated key. Example: a supplied key of 15 with isIdentity false inserts one
                // row and returns 1, while a MAX+1 key of 8 returns 8.
                if (seq < 1) seq = ret;
                if (ret < 1) seq = ret;
            }
            catch (Exception e)
            {
                // Any exception in the try, including a failed value conversion in setCommand,
                // resets the result to 0 after logging.
                seq = 0;
                lw.textLog("INSERT : " + sql);
                lw.textLog("ERR INSERT : " + e.Message + e.StackTrace);
            }
            finally
            {
                if (cu.cmp(Program.dbKind, "MSSQL"))
                {
                    if (det != null) ((SqlDataReader)det).Close();
                    if (oCmd != null) ((SqlCommand)oCmd).Dispose();
                }
                else if (cu.cmp(Program.dbKind, "SQLITE"))
                {
                    if (det != null) ((SQLiteDataReader)det).Close();
                    if (oCmd != null) ((SQLiteCommand)oCmd).Dispose();
                }
                else
                {
                    if (det != null) ((OdbcDataReader)det).Close();
                    if (oCmd != null) ((OdbcCommand)oCmd).Dispose();
                }
            }
            return seq;
        }

        /// <summary>
        /// Updates the entries of data that match columns of tableName on the row whose keyField
        /// equals keyValue. Returns the affected-row count, or 0 on empty input or failure. The key
        /// is written as an escaped, quoted literal, so it is compared as text.
        /// </summary>
        protected long updateRow (object conn, string tableName, string keyField, string keyValue, Hashtable data, string sqlOption)
        {
            if (data == null || data.Count < 1 || tableName.Trim().Equals("")) return 0;

            checkConnection();

            long ret = 0;
            string values = "";
            string[] ptemp;
            ArrayList types = null;
            string sql = "";
            Object oCmd = null;
            Object det = null;
            try
            {
                // Column metadata is read before any SQL is built. A table with none of data's
                // columns returns 0 without running an UPDATE.
                types = getColumnTypes(conn, tableName, data);

                if (types == null || types.Count < 1) return 0;

                sql = "UPDATE " + tableName + " SET ";

                for (int i = 0; i < types.Count; i++)
                {
                    ptemp = (string[])types[i];
                    if (cu.cmp(Program.dbKind, "MSSQL")) values += (values == "" ? "" : ", ") + ptemp[0] + "=@p" + i.ToString();
                    else if (cu.cmp(Program.dbKind, "SQLITE")) values += (values == "" ? "" : ", ") + ptemp[0] + "=@p" + i.ToString();
                    else values += (values == "" ? "" : ", ") + ptemp[0] + "=(?)";
                }
                
                // sqlOption is placed verbatim between the last assignment and WHERE, so it must
                // be text that is valid there, such as a comma-led extra assignment. Example: ",
                // MODDATE='x'" gives SET A=@p0, MODDATE='x' WHERE K='5'.
                sql = sql + values + (sqlOption.Trim() != "" ? sqlOption.Trim() : "") + " WHERE " + keyField + "='" + sqlEscape(keyValue) + "'";

                if (cu.cmp(Program.dbKind, "MSSQL"))
                {
                    oCmd = new SqlCommand(sql, (SqlConnection)conn);
                    oCmd = setCommand(oCmd, data, types);
                    if (tr != null) ((SqlCommand)oCmd).Transaction = (SqlTransaction)tr;

                    ret = ((SqlCommand)oCmd).ExecuteNonQuery();
                    ((SqlCommand)oCmd).Dispose();
                }
                else if (cu.cmp(Program.dbKind, "SQLITE"))
                {
                    oCmd = new SQLiteCommand(sql, (SQLiteConnection)conn);
                    oCmd = setCommand(oCmd, data, types);
                    if (tr != null) ((SQLiteCommand)oCmd).Transaction = (SQLiteTransaction)tr;

                    ret = ((SQLiteCommand)oCmd).ExecuteNonQuery();
                    ((SQLiteCommand)oCmd).Dispose();
                }
                else
                {
                    oCmd = new OdbcCommand(sql, (OdbcConnection)conn);
                    oCmd = setCommand(oCmd, data, types);
                    if (tr != null) ((OdbcCommand)oCmd).Transaction = (OdbcTransaction)tr;

                    ret = ((OdbcCommand)oCmd).ExecuteNonQuery();
                    ((OdbcCommand)oCmd).Dispose();
                }
            }
            catch (Exception e)
            {
                ret = 0;
                lw.textLog("UPDATE : " + sql);
                lw.textLog("ERR UPDATE : " + e.Message + e.StackTrace);
            }
            finally
            {
                if (cu.cmp(Program.dbKind, "MSSQL"))
                {
                    if (det != null) ((SqlDataReader)det).Close();
                    if (oCmd != null) ((SqlCommand)oCmd).Dispose();
                }
                else if (cu.cmp(Program.dbKind, "SQLITE"))
                {
                    if (det != null) ((SQLiteDataReader)det).Close();
                    if (oCmd != null) ((SQLiteCommand)oCmd).Dispose();
                }
                else
                {
                    if (det != null) ((OdbcDataReader)det).Close();
                    if (oCmd != null) ((OdbcCommand)oCmd).Dispose();
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads the table's column metadata and returns a two-string array {NAME, TYPE|SCALE} for
        /// each column whose upper-cased name is a key of data, in table column order. Returns null
        /// when the table yields no columns. On an error it returns null or a list that stopped
        /// partway.
        /// </summary>
        protected ArrayList getColumnTypes (object conn, string tableName, Hashtable data)
        {
            checkConnection();

            ArrayList ret = null;
            string cmdSql = "";
            try
            {
                cmdSql = "SELECT COLUMN_NAME, DATA_TYPE, NUMERIC_SCALE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@p1";

                DataSet ds = new DataSet();
                if (cu.cmp(Program.dbKind, "MSSQL"))
                {
                    SqlDataAdapter ada = new SqlDataAdapter(cmdSql, (SqlConnection)conn);
                    // The table name is bound as a VarChar parameter named p1, matching @p1 in the
                    // query text.
                    ada.SelectCommand.Parameters.Add("p1", SqlDbType.VarChar).Value = tableName;
                    if (tr != null) ada.SelectCommand.Transaction = (SqlTransaction)tr;

                    ada.Fill(ds);

                    ada.Dispose();
                }
                else if (cu.cmp(Program.dbKind, "SQLITE"))
                {
                    cmdSql = "PRAGMA table_info(" + tableName + ")";
                    SQLiteDataAdapter ada = new SQLiteDataAdapter(cmdSql, (SQLiteConnection)conn);

                    if (tr != null) ada.SelectCommand.Transaction = (SQLiteTransaction)tr;

                    ada.Fill(ds);

                    ada.Dispose();
                }
                else
                {
                    // SHOW FIELDS returns Field and then Type; they are read by index below.
                    cmdSql = "SHOW FIELDS FROM " + tableName;
                    OdbcDataAdapter ada = new OdbcDataAdapter(cmdSql, (OdbcConnection)conn);
                    if (tr != null) ada.SelectCommand.Transaction = (OdbcTransaction)tr;
                    ada.Fill(ds);

                    ada.Dispose();
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    ret = new ArrayList();
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        if (cu.cmp(Program.dbKind, "MSSQL"))
                        {
                            // Membership is tested with the upper-cased column name, so data's
                            // keys must be upper-case for their columns to be written. Keys that
                            // match no column play no part.
                            if (data.Contains(ds.Tables[0].Rows[i]["COLUMN_NAME"].ToString().ToUpper()))
                            {
                                string[] st = new string[2];
                                st[0] = cu.nlb(ds.Tables[0].Rows[i]["COLUMN_NAME"]).ToUpper();
                                // MSSQL entries join DATA_TYPE with NUMERIC_SCALE; DECIMAL with
                                // scale 2 gives DECIMAL|2. The scale goes through cu.nls with
                                // default "0".
                                st[1] = cu.nlb(ds.Tables[0].Rows[i]["DATA_TYPE"]).ToUpper() + "|" + cu.nls(ds.Tables[0].Rows[i]["NUMERIC_SCALE"], "0");
                                ret.Add(st);
                            }
                        }
                        else if (cu.cmp(Program.dbKind, "SQLITE"))
                        {
                            if (data.Contains(ds.Tables[0].Rows[i]["name"].ToString().ToUpper()))
                            {
                                string[] st = new string[2];
                                st[0] = cu.nlb(ds.Tables[0].Rows[i]["name"]).ToUpper();
                                // SQLite entries keep the declared type whole, for example
                                // VARCHAR(50)|0; setCommand strips the non-letters later.
                                st[1] = cu.nlb(ds.Tables[0].Rows[i]["type"]).ToUpper() + "|0";
                                ret.Add(st);
                            }
                        }
                        else
                        {
                            if (data.Contains(ds.Tables[0].Rows[i][0].ToString().ToUpper()))
                            {
                                string[] st = new string[2];
                                st[0] = cu.nlb(ds.Tables[0].Rows[i][0]).ToUpper();
                                // The ODBC type text is reshaped by dropping ')' and turning '('
                                // into '|'. varchar(50) becomes VARCHAR|50, decimal(10,2) becomes
                                // DECIMAL|10,2 and int(11) unsigned becomes INT|11 UNSIGNED. A
                                // type without parentheses, such as timestamp, gets |0 appended.
                                st[1] = cu.nlb(ds.Tables[0].Rows[i][1]).ToUpper().Replace(")", "").Replace("(", "|");
                                if (st[1].IndexOf("|") < 0) { st[1] += "|0"; }
                                ret.Add(st);
                            }
                        }
                    }
                }
                else return null;

                ds.Dispose();
            }
            catch (Exception e)
            {
                lw.textLog("SELECT : " + cmdSql);
                lw.textLog("ERROR : " + e.Message + e.StackTrace);
            }
            
            return ret;
        }

        /// <summary>
        /// Clears cmd's parameters and adds one per entry of types, in list order. Each value
        /// data[column] is converted to the provider type chosen by the base type before '|', and
        /// the same cmd object is returned. Unrecognised base types are bound with a null value. A
        /// conversion that fails, such as DateTime.Parse on bad text or a cast of a value that is
        /// not byte[], throws to the caller's catch.
        /// </summary>
        protected Object setCommand (Object cmd, Hashtable data, ArrayList types)
        {
            string[] ptemp;
            if (cu.cmp(Program.dbKind, "MSSQL"))
            {
                ((SqlCommand)cmd).Parameters.Clear();
                for (int i = 0; i < types.Count; i++)
                {
                    ptemp = (string[])types[i];
                    string[] pt = ptemp[1].Split('|');
                    // Base types are matched exactly and in upper case, as getColumnTypes produced
                    // them.
                    switch (pt[0])
                    {
                        case "BIT":
                            SqlParameter retVal = ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.Bit);
                            // BIT binds true only when cu.nlb of the value upper-cases to TRUE,
                            // and false otherwise.
                            if (cu.nlb(data[ptemp[0]]).ToUpper() == "TRUE") retVal.Value = true;
                            else retVal.Value = false;
                            break;

                        case "INT":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.Int).Value = (int)cu.nlz(data[ptemp[0]]);
                            break;

                        case "BIGINT":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.BigInt).Value = cu.nlz(data[ptemp[0]]);
                            break;

                        case "TINYINT":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.TinyInt).Value = (int)cu.nlz(data[ptemp[0]]);
                            break;

                        case "SMALLINT":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.SmallInt).Value = (int)cu.nlz(data[ptemp[0]]);
                            break;

                        case "NUMERIC":
                        case "DECIMAL":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.Decimal).Value = (decimal)cu.nldz(data[ptemp[0]]);
                            break;

                        case "FLOAT":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.Float).Value = cu.nldz(data[ptemp[0]]);
                            break;

                        case "REAL":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.Real).Value = cu.nldz(data[ptemp[0]]);
                            break;

                        case "MONEY":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.Money).Value = (decimal)cu.nldz(data[ptemp[0]]);
                            break;

                        case "SMALLMONEY":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.SmallMoney).Value = (decimal)cu.nldz(data[ptemp[0]]);
                            break;

                        case "VARCHAR":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.VarChar).Value = cu.nlb(data[ptemp[0]]);
                            break;

                        case "NVARCHAR":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.NVarChar).Value = cu.nlb(data[ptemp[0]]);
                            break;

                        case "CHAR":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.Char).Value = cu.nlb(data[ptemp[0]]);
                            break;

                        case "NCHAR":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.NChar).Value = cu.nlb(data[ptemp[0]]);
                            break;

                        case "TEXT":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.Text).Value = cu.nlb(data[ptemp[0]]);
                            break;

                        case "NTEXT":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.NText).Value = cu.nlb(data[ptemp[0]]);
                            break;

                        // Date types parse the value's text with DateTime.Parse under the current
                        // culture's rules. The default given to cu.nls is built from DateTime.Now
                        // in the matching format.
                        case "DATE":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.Date).Value = DateTime.Parse(cu.nls(data[ptemp[0]], String.Format("{0:yyyy-MM-dd}", DateTime.Now)));
                            break;

                        case "DATETIME":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.DateTime).Value = DateTime.Parse(cu.nls(data[ptemp[0]], String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now)));
                            break;

                        case "DATETIME2":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.DateTime2).Value = DateTime.Parse(cu.nls(data[ptemp[0]], String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now)));
                            break;

                        case "SMALLDATETIME":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.SmallDateTime).Value = DateTime.Parse(cu.nls(data[ptemp[0]], String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now)));
                            break;

                        case "TIME":
                            ((SqlCommand)cmd).Parameters.Add("p" + i.ToString(), SqlDbType.Time).Value = DateTime.Parse(cu.nls(data[ptemp[0]], String.Format("{0:HH:mm:ss}", DateTime.Now)));
                            break;

                        // Binary-family, GUID and DATETIMEOFFSET values are cast directly, so data
                        // must hold objects of exactly those types for such columns.
                        case "BINARY":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.Binary).Value = (byte[])data[ptemp[0]];
                            break;

                        case "DATETIMEOFFSET":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.DateTimeOffset).Value = (DateTimeOffset)data[ptemp[0]];
                            break;

                        case "IMAGE":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.Image).Value = (byte[])data[ptemp[0]];
                            break;

                        case "TIMESTAMP":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.Timestamp).Value = (byte[])data[ptemp[0]];
                            break;

                        case "UNIQUEIDENTIFIER":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.UniqueIdentifier).Value = (System.Guid)data[ptemp[0]];
                            break;

                        case "VARBINARY":
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.VarBinary).Value = (byte[])data[ptemp[0]];
                            break;

                        // Any other type name is bound as a VarChar parameter with a null value.
                        default:
                            ((SqlCommand)cmd).Parameters.Add("@p" + i.ToString(), SqlDbType.VarChar).Value = null;
                            break;
                    }

                }
            }
            else if (cu.cmp(Program.dbKind, "SQLITE"))
            {
                ((SQLiteCommand)cmd).Parameters.Clear();
                for (int i = 0; i < types.Count; i++)
                {
                    ptemp = (string[])types[i];
                    string[] pt = ptemp[1].Split('|');
                    // SQLite declared types can carry sizes, so everything except letters is
                    // removed. VARCHAR(50) becomes VARCHAR and BIGINT(20) becomes BIGINT, letting
                    // one case label cover every size.
                    pt[0] = System.Text.RegularExpressions.Regex.Replace(pt[0], "[^a-zA-Z]", "").ToUpper();
                    switch (pt[0])
                    {
                        // All integer type names share one binding that takes cu.nlz's result.
                        case "INT":
                        case "INTEGER":
                        case "SMALLINT":
                        case "BIGINT":
                        case "TINYINT":
                            ((SQLiteCommand)cmd).Parameters.Add(new SQLiteParameter("@p" + i.ToString(), cu.nlz(data[ptemp[0]])));
                            break;

                        case "CHAR":
                        case "CHARACTER":
                        case "VARCHAR":
                        case "TEXT":
                        case "CLOB":
                        case "NCHAR":
                        case "NVARCHAR":
                        // Date and time types are bound on SQLite as the text cu.nlb gives, with
                        // no parsing and no default.
                        case "DATE":
                        case "DATETIME":
                        case "TIMESTAMP":
                            ((SQLiteCommand)cmd).Parameters.Add(new SQLiteParameter("@p" + i.ToString(), cu.nlb(data[ptemp[0]])));
                            break;

                        case "FLOAT":
                        case "DOUBLE":
                        case "REAL":
                            ((SQLiteCommand)cmd).Parameters.Add(new SQLiteParameter("@p" + i.ToString(), cu.nldz(data[ptemp[0]])));
                            break;

                        case "NUMERIC":
                        case "DECIMAL":
                        // BOOLEAN shares the numeric branch, so it is bound through cu.nldz as a
                        // number.
                        case "BOOLEAN":
                            ((SQLiteCommand)cmd).Parameters.Add(new SQLiteParameter("@p" + i.ToString(), cu.nldz(data[ptemp[0]])));
                            break;

                        case "BLOB":
                            ((SQLiteCommand)cmd).Parameters.Add(new SQLiteParameter("@p" + i.ToString(), (byte[])data[ptemp[0]]));
                            break;

                        // Any other SQLite type is bound as null.
                        default:
                            ((SQLiteCommand)cmd).Parameters.Add(new SQLiteParameter("@p" + i.ToString(), null));
                            break;
                    }

                }
            }
            else
            {
                ((OdbcCommand)cmd).Parameters.Clear();
                for (int i = 0; i < types.Count; i++)
                {
                    ptemp = (string[])types[i];
                    string[] pt = ptemp[1].Split('|');
                    // The switch matches the part before '|' from SHOW FIELDS; INT|11 UNSIGNED
                    // still splits to INT.
                    switch (pt[0])
                    {
                        case "BIT":
                        case "BOOL":
                            OdbcParameter retVal = ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.Bit);
                            if (cu.nlb(data[ptemp[0]]).ToUpper() == "TRUE") retVal.Value = true;
                            else retVal.Value = false;
                            break;

                        case "INT":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.Int).Value = (int)cu.nlz(data[ptemp[0]]);
                            break;

                        case "SERIAL":
                        case "MEDIUMINT":
                        case "BIGINT":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.BigInt).Value = cu.nlz(data[ptemp[0]]);
                            break;

                        case "TINYINT":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.TinyInt).Value = (int)cu.nlz(data[ptemp[0]]);
                            break;

                        case "SMALLINT":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.SmallInt).Value = (int)cu.nlz(data[ptemp[0]]);
                            break;

                        case "DECIMAL":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.Decimal).Value = (decimal)cu.nldz(data[ptemp[0]]);
                            break;

                        // FLOAT columns get an OdbcType.Double parameter whose value is first
                        // narrowed to float.
                        case "FLOAT":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.Double).Value = (float)cu.nldz(data[ptemp[0]]);
                            break;

                        // DOUBLE and REAL are both bound as OdbcType.Real.
                        case "DOUBLE":
                        case "REAL":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.Real).Value = cu.nldz(data[ptemp[0]]);
                            break;

                        case "VARCHAR":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.VarChar).Value = cu.nlb(data[ptemp[0]]);
                            break;

                        case "NVARCHAR":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.NVarChar).Value = cu.nlb(data[ptemp[0]]);
                            break;

                        case "CHAR":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.Char).Value = cu.nlb(data[ptemp[0]]);
                            break;

                        case "NCHAR":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.NChar).Value = cu.nlb(data[ptemp[0]]);
                            break;

                        case "TINYTEXT":
                        case "MEDIUMTEXT":
                        case "LONGTEXT":
                        case "TEXT":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.Text).Value = cu.nlb(data[ptemp[0]]);
                            break;

                        case "DATE":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.Date).Value = DateTime.Parse(cu.nls(data[ptemp[0]], String.Format("{0:yyyy-MM-dd}", DateTime.Now)));
                            break;

                        case "DATETIME":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.DateTime).Value = DateTime.Parse(cu.nls(data[ptemp[0]], String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now)));
                            break;

                        case "SMALLDATETIME":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.SmallDateTime).Value = DateTime.Parse(cu.nls(data[ptemp[0]], String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now)));
                            break;

                        case "TIME":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.Time).Value = DateTime.Parse(cu.nls(data[ptemp[0]], String.Format("{0:HH:mm:ss}", DateTime.Now)));
                            break;

                        // TIMESTAMP is bound as the bytes of the value's text in Encoding.Default.
                        case "TIMESTAMP":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.Timestamp).Value = System.Text.Encoding.Default.GetBytes(cu.nlb(data[ptemp[0]]));
                            break;

                        case "TINYBLOB":
                        case "MEDIUMBLOB":
                        case "BLOB":
                        case "LONGBLOB":
                        case "BINARY":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.Binary).Value = (byte[])data[ptemp[0]];
                            break;

                        case "VARBINARY":
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.VarBinary).Value = (byte[])data[ptemp[0]];
                            break;

                        default:
                            ((OdbcCommand)cmd).Parameters.Add("@p" + i.ToString(), OdbcType.VarChar).Value = null;
                            break;
                    }

                }
            }
            // The same command object comes back; callers assign it back to oCmd before executing.
            return cmd;
        }
    }
}
