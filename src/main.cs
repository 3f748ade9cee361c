/*
 * Creates a SQL Server connection from the shared Program settings and defines three record
 * classes that copy DataRow columns by position into string fields. dbConn returns a non-null
 * connection as is and otherwise builds a new one without opening it. If that construction fails,
 * the error is logged and the caller gets null back. Code, Depart and employ keep their field
 * defaults when built empty or from a null row, and every value stays a string.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Forms;
using Ionic.Zip;

using System.Data;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Data.SqlClient;

namespace jalbevio {
    public class dbConn{
        public dbConn(){}
        /// <summary>
        /// The server part is written as host,port, the SQL Server client form for naming a port.
        /// For example, Server "host1" and Port "1433" give "server=host1,1433". The credentials go
        /// in as a SQL login, user id and password.
        /// </summary>
        public SqlConnection getConnection(SqlConnection conn,bool isAddress) {
            if (conn != null)
                return conn;

            logWriter logwriter = new logWriter();
            string cStr = "server=" + Program.Server + "," + Program.Port + ";database=" + Program.Database + ";user id=" + Program.User + ";password=" + Program.Pwd + ";";
            try {
                conn = new SqlConnection(cStr);
            } catch ( Exception ex ) {
                // On failure the incoming null is returned, so callers must check the result
                // before opening it.
                logwriter.textLog("DB Conn : " + ex.Message + ex.StackTrace);
            }

            return conn;
        }
    }

    
    public class Code{
        commonUtil cu = new commonUtil();
        private string _seq = "0";
        private string _kind = "";
        private string _code = "";
        private string _name = "";
        private string _use = "0";
    
        public Code(){}
        /// <summary>
        /// Reads five columns in this order: seq, kind, code, name, use. The default for use is
        /// "0", unlike the "Y" default in Depart and employ.
        /// </summary>
        public Code(DataRow r) {
            if ( r == null ) return;
            _seq = cu.nls(r[0],"0");
            _kind = cu.nlb(r[1]);
            _code = cu.nlb(r[2]);
            _name = cu.nlb(r[3]);
            _use = cu.nlb(r[4]);
        }
        public string seq {
            get { return _seq; }
            set { _seq = value ; }
        }
        public string kind {
            get { return _kind; }
            set { _kind = value ; }
        }
        public string code {
            get { return _code; }
            set { _code = value ; }
        }
        public string name {
            get { return _name; }
            set { _name = value ; }
        }
        public string use {
            get { return _use; }
            set { _use = value ; }
        }
    }
    
    
    public class Depart{
        commonUtil cu = new commonUtil();
        private string _seq = "0";
        private string _code = "";
        private string _main = "";
        private string _sub = "";
        private string _tel = "";
        private string _zip = "";
        private string _addr1 = "";
        private string _addr2 = "";
        private string _use = "Y";
        private string _oldmain = "";
        private string _oldsub = "";
        private string _init_acc = "";
        private string _last_acc = "";
    
        public Depart(){}
        /// <summary>
        /// Columns 0 to 10 are required, and init_acc, last_acc and use sit at 8, 9 and 10, which
        /// is not the field order. Columns 11 and 12 are optional. With an 11-column table, oldmain
        /// and oldsub copy the current main and sub. With 12 columns, oldmain is read from column
        /// 11 while oldsub still copies sub.
        /// </summary>
        public Depart(DataRow r) {
            if ( r == null ) return;
            _seq = cu.nls(r[0],"0");
            _code = cu.nlb(r[1]);
            _main = cu.nlb(r[2]);
            _sub = cu.nlb(r[3]);
            _tel = cu.nlb(r[4]);
            _zip = cu.nlb(r[5]);
            _addr1 = cu.nlb(r[6]);
            _addr2 = cu.nlb(r[7]);
            _init_acc = cu.nlb(r[8]);
            _last_acc = cu.nlb(r[9]);
            _use = cu.nlb(r[10]);
            // The fallback reads _main after it was assigned above, so these two lines must stay
            // after the required columns.
            _oldmain = r.Table.Columns.Count > 11 ? cu.nlb(r[11]) : _main;
            _oldsub = r.Table.Columns.Count > 12 ? cu.nlb(r[12]) : _sub;
            
        }
        public string seq {
            get { return _seq; }
            set { _seq = value ; }
        }
        public string code {
            get { return _code; }
            set { _code = value ; }
        }
        public string main {
            get { return _main; }
            set { _main = value ; }
        }
        public string sub {
            get { return _sub; }
            set { _sub = value ; }
        }
        /// <summary>
        /// oldmain and oldsub have setters, so a caller can hold a previous main/sub pair
        /// separately from the current one.
        /// </summary>
        public string oldmain {
            get { return _oldmain; }
            set { _oldmain = value ; }
        }
        public string oldsub {
            get { return _oldsub; }
            set { _oldsub = value ; }
        }
        public string tel {
            get { return _tel; }
            set { _tel = value ; }
        }
        public string zip {
            get { return _zip; }
            set { _zip = value ; }
        }
        public string addr1 {
            get { return _addr1; }
            set { _addr1 = value ; }
        }
        public string addr2 {
            get { return _addr2; }
            set { _addr2 = value ; }
        }
        public string use {
            get { return _use; }
            set { _use = value ; }
        }
        /// <summary>
        /// init_acc and last_acc are get-only, so only a row can set them.
        /// </summary>
        public string init_acc {
            get { return _init_acc; }
        }
        public string last_acc {
            get { return _last_acc; }
        }
    }

    public class employ{
        commonUtil cu = new commonUtil();
        private string _seq = "0";
        private string _name = "";
        private string _state = "";
        private string _zone = "";
        private string _hp = "";
        private string _mac = "";
        private string _allow = "Y";
        private string _init_geo = "";
        private string _init_acc = "";
        private string _last_geo = "";
        private string _last_acc = "";
        private string _use = "Y";
        private string _emp_no = "";
        private string _hp_info = "";
        private string _vendor = "";
    
        public employ() {}
        /// <summary>
        /// Needs at least 15 columns, read in declaration order from seq at 0 to vendor at 14.
        /// </summary>
        public employ(DataRow r) {
            if ( r == null ) return;
            _seq = cu.nls(r[0],"0");
            _name = cu.nlb(r[1]);
            _state = cu.nlb(r[2]);
            _zone = cu.nlb(r[3]);
            _hp = cu.nlb(r[4]);
            _mac = cu.nlb(r[5]);
            _allow = cu.nlb(r[6]);
            _init_geo = cu.nlb(r[7]);
            _init_acc = cu.nlb(r[8]);
            _last_geo = cu.nlb(r[9]);
            _last_acc = cu.nlb(r[10]);
            _use = cu.nlb(r[11]);
            _emp_no = cu.nlb(r[12]);
            _hp_info = cu.nlb(r[13]);
            _vendor = cu.nlb(r[14]);
        }
        public string seq {
            get { return _seq; }
            set { _seq = value ; }
        }
        public string name {
            get { return _name; }
            set { _name = value ; }
        }
        public string state {
            get { return _state; }
            set { _state = value ; }
        }
        public string zone {
            get { return _zone; }
            set { _zone = value ; }
        }
        public string hp {
            get { return _hp; }
            set { _hp = value ; }
        }
        public string mac {
            get { return _mac; }
            set { _mac = value ; }
        }
        public string allow {
            get { return _allow; }
            set { _allow = value ; }
        }
        public string init_geo {
            get { return _init_geo; }
            set { _init_geo = value ; }
        }
        /// <summary>
        /// As in Depart, init_acc and last_acc have no setters, while the geo fields beside them
        /// can be changed.
        /// </summary>
        public string init_acc {
            get { return _init_acc; }
        }
        public string last_geo {
            get { return _last_geo; }
            set { _last_geo = value ; }
        }
        public string last_acc {
            get { return _last_acc; }
        }
        public string use {
            get { return _use; }
            set { _use = value ; }
        }
        public string emp_no {
            get { return _emp_no; }
            set { _emp_no = value ; }
        }
        public string hp_info {
            get { return _hp_info; }
            set { _hp_info = value ; }
        }
        public string vendor {
            get { return _vendor; }
            set { _vendor = value ; }
        }
        
    }
    
}
