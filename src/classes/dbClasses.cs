/*
 * Builds database connection objects for three back ends and maps query rows into permission and
 * administrator records. sqliteConn works out a local SQLite file path from the shared settings on
 * Program and creates the file the first time it is needed. mydbConn builds ODBC connection
 * strings from the same settings, either for the configured database or for one the caller names.
 * If a connection helper fails, it logs the exception through logWriter and returns what it holds,
 * which is null when construction failed. Permission and Admin copy fixed column positions of a
 * DataRow into string fields.
 */
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data;
using System;

namespace jalbevio{
    public class sqliteConn{
        public sqliteConn(){}
        /// <summary>
        /// A non-null conn is returned untouched, so a caller can keep one instance and call this
        /// repeatedly. Otherwise the method writes Program.Database, DbFile and connectionString as
        /// side effects, then builds a new SQLiteConnection that is not yet opened. For example, an
        /// empty Database is replaced by the default name, DbFile becomes that name plus
        /// ".sqlite3", and the data source points at that file inside the database folder under
        /// Program.dataPath.
        /// </summary>
        public SQLiteConnection getConnection(SQLiteConnection conn) {
            if (conn != null)
                return conn;

            logWriter logwriter = new logWriter();
            try {
                // The default is written back, so any later reader of Program.Database sees it
                // too.
                if (Program.Database.Equals("")) {Program.Database = "zenvitec";}
                Program.DbFile = Program.Database + ".sqlite3";
                Program.connectionString = string.Format("Data Source={0};Version=3;", Program.dataPath + "\\database\\" + Program.DbFile);
                // This check has to run before the connection is built. A missing file sets
                // Program.DbInit to true, and an empty file is created at the exact path the
                // connection string names.
                if ( !System.IO.File.Exists(Program.dataPath + "\\database\\" + Program.DbFile))
                {
                    Program.DbInit = true;
                    SQLiteConnection.CreateFile(Program.dataPath + "\\database\\" + Program.DbFile);
                }
                conn = new SQLiteConnection(Program.connectionString);
            } catch ( Exception ex ) {
                // Any failure, including one from CreateFile, is only logged. conn stays null and
                // null is returned, so callers must test the result.
                logwriter.textLog("DB Conn : " + ex.Message + ex.StackTrace);
            }

            return conn;
        }
    }

    public class mydbConn{
        public mydbConn(){}
        /// <summary>
        /// A non-null conn is returned as is. The string combines Program's driver, server, port,
        /// database, user and password with option=3. Construction does not open the connection, so
        /// bad credentials show up only when the caller opens it.
        /// </summary>
        public OdbcConnection getConnection(OdbcConnection conn,bool isAddress) {
            if (conn != null)
                return conn;

            logWriter logwriter = new logWriter();
            string cStr = "Driver=" + Program.Driver + ";server=" + Program.Server + ";Port=" + Program.Port + ";database=" + Program.Database + ";user=" + Program.User + ";pwd=" + Program.Pwd + ";option=3;";
            try {
                conn = new OdbcConnection(cStr);
            } catch ( Exception ex ) {
                // If construction throws, the exception is logged and the incoming null is
                // returned.
                logwriter.textLog("DB Conn : " + ex.Message + ex.StackTrace);
            }
            return conn;
        }
        /// <summary>
        /// Uses dbname in place of Program.Database and keeps every other setting. It never checks
        /// conn, so any connection passed in is replaced by a new unopened one. On failure the
        /// passed-in value comes back unchanged.
        /// </summary>
        public OdbcConnection getDbnameConnection(OdbcConnection conn,string dbname) {
            logWriter logwriter = new logWriter();
            string cStr = "Driver=" + Program.Driver + ";server=" + Program.Server + ";Port="+Program.Port +  ";database=" + dbname + ";user=" + Program.User + ";pwd=" + Program.Pwd + ";option=3;";
            try {
                conn = new OdbcConnection(cStr);
            } catch ( Exception ex ) {
                logwriter.textLog("DB Conn : " + ex.Message + ex.StackTrace);
            }
            return conn;
        }
    }
    
    public class Permission{
        commonUtil cu = new commonUtil();
        private string _seq = "0";
        private string _page = "";
        private string _allow = "";
        private string _level = "0";
        private string _ip = "";
        private string _use = "";
        private string _init_acc = "";
        private string _last_acc = "";
        private string _menu = "N";
        private string _name = "";
        private string _order = "99";
        private string _init_date = "";
        private string _last_date = "";
    
        public Permission(){}
        /// <summary>
        /// Reads by position, not by column name, so the query must return at least 13 columns in
        /// this order: seq, page, menu, name, order, allow, level, ip, use, init_acc, init_date,
        /// last_acc, last_date. This is not the field declaration order. A shorter row makes the
        /// DataRow indexer throw.
        /// </summary>
        public Permission(DataRow r) {
            if ( r == null ) return;
            _seq = cu.nls(r[0],"0");
            _page = cu.nlb(r[1]);
            _menu = cu.nlb(r[2]);
            _name = cu.nlb(r[3]);
            _order = cu.nlb(r[4]);
            _allow = cu.nlb(r[5]);
            _level = cu.nlb(r[6]);
            _ip = cu.nlb(r[7]);
            _use = cu.nlb(r[8]);
            _init_acc = cu.nlb(r[9]);
            _init_date = cu.nlb(r[10]);
            _last_acc = cu.nlb(r[11]);
            _last_date = cu.nlb(r[12]);
        }
        public string seq {
            get { return _seq; }
            set { _seq = value ; }
        }
        public string page {
            get { return _page; }
            set { _page = value ; }
        }
        public string menu {
            get { return _menu; }
            set { _menu = value ; }
        }
        public string name {
            get { return _name; }
            set { _name = value ; }
        }
        public string order {
            get { return _order; }
            set { _order = value ; }
        }
        public string allow {
            get { return _allow; }
            set { _allow = value ; }
        }
        public string level {
            get { return _level; }
            set { _level = value ; }
        }
        public string ip {
            get { return _ip; }
            set { _ip = value ; }
        }
        public string use {
            get { return _use; }
            set { _use = value ; }
        }
        public string init_acc {
            get { return _init_acc; }
            set { _init_acc = value ; }
        }
        public string last_acc {
            get { return _last_acc; }
            set { _last_acc = value ; }
        }
        /// <summary>
        /// init_date and last_date have no setters, so only a row can fill them.
        /// </summary>
        public string init_date {
            get { return _init_date; }
        }
        public string last_date {
            get { return _last_date; }
        }
        
    }

    /// <summary>
    /// Every property is get-only, so values come only from the DataRow constructor or from the
    /// defaults (allow "Y", level "99", use "Y").
    /// </summary>
    public class Admin{
        commonUtil cu = new commonUtil();
        private string _seq = "0";
        private string _id = "";
        private string _pwd = "";
        private string _name = "";
        private string _hp = "";
        private string _mac = "";
        private string _ip = "";
        private string _allow = "Y";
        private string _level = "99";
        private string _use = "Y";
        private string _emp_no = "";
        private string _scope = "";
    
        public Admin(){}
        /// <summary>
        /// Columns 9, 10 and 13 are skipped, so the row needs at least 15 columns even though only
        /// 12 values are read.
        /// </summary>
        public Admin(DataRow r) {
            if ( r == null ) return;
            _seq = cu.nls(r[0],"0");
            _id = cu.nlb(r[1]);
            _pwd = cu.nlb(r[2]);
            _name = cu.nlb(r[3]);
            _hp = cu.nlb(r[4]);
            _mac = cu.nlb(r[5]);
            _ip = cu.nlb(r[6]);
            _allow = cu.nlb(r[7]);
            _level = cu.nlb(r[8]);
            _use = cu.nlb(r[11]);
            _emp_no = cu.nlb(r[12]);
            _scope = cu.nlb(r[14]);
        }
        public string seq {
            get { return _seq; }
        }
        public string id {
            get { return _id; }
        }
        public string pwd {
            get { return _pwd; }
        }
        public string name {
            get { return _name; }
        }
        public string hp {
            get { return _hp; }
        }
        public string mac {
            get { return _mac; }
        }
        public string ip {
            get { return _ip; }
        }
        public string allow {
            get { return _allow; }
        }
        public string level {
            get { return _level; }
        }
        public string use {
            get { return _use; }
        }
        public string emp_no {
            get { return _emp_no; }
        }
        public string scope {
            get { return _scope; }
        }
    }
}
