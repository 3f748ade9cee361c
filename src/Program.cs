using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace jalbevio {
    public static class Program {
        public static string dbKind = "SQLITE";
        public static string Driver = "";
        public static string Server = "";
        public static string Port = "";
        public static string Database = "";
        public static string User = "";
        public static string Pwd = "";
        public static string dbPath = "";
        public static string dataPath = "";
        public static string cur_path = "";
        public static string DbFile = "";
        public static string connectionString = "";
        public static bool DbInit = false;
        public static bool useDcu = false;
        public static bool isRemote = false;
        public static string recollectDel = "1";
        public static string userid = "";

        public static Dictionary<string, string> tbl = new Dictionary<string, string>() {
            { "COLLIST", "zenvitec_collect" },
            { "USER", "zenvitec_user" },
            { "CODE", "zenvitec_code" },
            { "DEPART", "zenvitec_depart" },
            { "ADMIN", "zenvitec_admin" },
            { "PERMISSION", "zenvitec_permission" },
            { "PROC_LOG", "zenvitec_proc_log" },
            { "ADMIN_LOG", "zenvitec_admin_log" },
            { "LOGIN_LOG", "zenvitec_login_log" },
            { "LIST", "zenvitec_list" },
            { "OPTIMIZE", "zenvitec_optimize" },
            { "WORK_ALLOW", "zenvitec_work_allow" },
            { "WORK_DINY", "zenvitec_work_diny" },
            { "ZIP_OLD", "zenvitec_zip_old" }
        };

        public static Hashtable option = new Hashtable();

        // 코드테이블에 없을 때 사용하는 기본값
        public static Hashtable ini_option = new Hashtable() {
            { "JALBEVIO_TECHTYPE", "KS-PLC,HPGP,Wi-SUN,LTE,Zigbee,IoT-PLC" },
            { "JALBEVIO_METERTYPE", "E-Type,G-Type,Ea-Type,AMIGO" },
            { "JALBEVIO_HOUSETYPE", "단독형,집합형(기본),집합형(추가)" },
            { "JALBEVIO_MODEMTYPE", "외장형,내장형" },
            { "JALBEVIO_INTYPE", "신규,교체" },
            { "JALBEVIO_LINELEN", "0,1,2,3,4,5" },
            { "JALBEVIO_METERKIND", "단상,삼상" },
            { "JALBEVIO_METERCAPA", "5(40)A,10(60)A,30(100)A" },
            { "DCU_COMMTYPE", "LTE,HPGP,Wi-SUN,Zigbee,K-DCU,K-DCU(단독),K-DCU(복합)" },
            { "DCU_EQUIP", "DCU,TDU,EMU,DCU(TDU/EMU포함),DCU(TDU/EMU미포함)" },
            { "DCU_SETTYPE", "주상,지상,옥내" },
            { "DCU_LINEWORK", "전원선,통신선,접지선,커플러,분배기,애자,완철,밴드,케이블타이" },
            { "DCU_LINEWORK2", "" },
            { "DCU_PART3", "" }
        };

        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            readSettings();
            common com = start();
            if (com == null) {
                MessageBox.Show("데이터베이스에 연결할 수 없습니다.", "연결 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (new frmLogin(com).ShowDialog() != DialogResult.OK) return;

            Application.Run(new frmJalbevio(com));
        }

        public static void readSettings() {
            cur_path = Application.StartupPath;
            dbKind = setting("dbKind", "SQLITE").ToUpper();
            Driver = setting("Driver", "");
            Server = setting("Server", "");
            Port = setting("Port", "3306");
            Database = setting("Database", "zenvitec");
            User = setting("User", "");
            Pwd = setting("Pwd", "");
            dbPath = setting("dbPath", "");
            dataPath = setting("dataPath", cur_path + "\\data");
            useDcu = setting("useDcu", "N").Equals("Y");
            isRemote = setting("isRemote", "N").Equals("Y");
            recollectDel = setting("recollectDel", "1");
        }

        private static string setting(string key, string def) {
            string v = ConfigurationManager.AppSettings[key];
            return v == null || v.Trim().Equals("") ? def : v.Trim();
        }

        // 설정값으로 DB 연결, 테이블 점검, 코드 옵션
        public static common start() {
            if (dbKind.Equals("SQLITE")) Directory.CreateDirectory(dataPath + "\\database");

            common com = new common();
            if (!com.db.connEnabled) return null;

            // 새 MySQL 데이터베이스 : 기본 테이블 생성
            if (dbKind.Equals("MYSQL") && !com.db.getScalarResult("SHOW TABLES LIKE '" + tbl["ADMIN"] + "'").ToLower().Equals(tbl["ADMIN"]))
                com.db.createBaseTable();

            com.db.checkTables();
            com.db.getCodeOptions();
            return com;
        }
    }
}
