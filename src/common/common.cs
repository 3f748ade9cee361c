/*
 * Builds SQL text for collection records, optimisation rows, standard-design lists, workers,
 * departments, codes, admins, permissions, work approvals and pole checks, and runs it through db.
 * Each query picks its dialect from Program.dbKind: MSSQL, SQLite, or a MySQL form that uses @rnum
 * session variables and LIMIT. Paged list methods share one pattern: a COUNT query gives the
 * total, a numbered query selects one page, and both come back together in an ArrayList. Save
 * methods copy an entity's fields into a Hashtable keyed by column name and pass it to db.saveRow
 * with the key column and seq. Several save methods also write a process-log row, and textLog
 * appends diagnostics to a daily text file.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SQLite;
using Ionic.Zip;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Management;

namespace jalbevio
{
    /// <summary>
    /// Every method below shares the three helper fields. Apart from reConnect and the constructor,
    /// no method replaces them, so calls can come in any order on one instance.
    /// </summary>
    public class common
    {
        private commonUtil cu = null;
        /// <summary>
        /// Public, so callers can use it directly. reConnect assigns a new instance, so a reference
        /// taken before reConnect no longer matches this field.
        /// </summary>
        public dbCommon db = null;
        /// <summary>
        /// Shared by setStatus, checkUser, saveEmp, setEmployee and getArea. Every call passes an
        /// empty string as the second argument.
        /// </summary>
        private AES aes = new AES();
        /// <summary>
        /// Gates the textLog calls in getKDNresultFromMtrNO, getStreetAddr, setStatus, checkUser,
        /// setEmployee and getArea. It starts true and nothing in this class reassigns it.
        /// </summary>
        private bool logWrite = true;

        /// <summary>
        /// Both helpers are created here, so any method can be called as soon as the object exists.
        /// </summary>
        public common() // constructor
        {
            cu = new commonUtil();
            db = new dbCommon();
        }

        /// <summary>
        /// Closes the current db only when its conn is set, then replaces db with a new dbCommon.
        /// The null check keeps Close from being called on a db that holds no conn.
        /// </summary>
        public void reConnect()
        {
            if(db.conn != null) db.Close();

            db = new dbCommon();
        }

        /// <summary>
        /// Archives the collect table under the given name and creates an empty one in its place.
        /// It returns true when the rename and create ran, and false when a table with that name
        /// already exists in the schema, in which case nothing changes.
        /// </summary>
        public bool renameZENVITEC_COLLECT(string name)
        {
            // The name is lowercased here and again in the rename. The existence check and the new
            // table name therefore agree even when the caller passes mixed case.
            string sql = "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema='zenvitec' AND table_name='" + name.ToLower() + "'";
            string exist = db.getScalarResult(sql);

            // db.getScalarResult returns a string here, so int.Parse turns the COUNT into a
            // number. A non-numeric result throws out of this method.
            if(int.Parse(exist) < 1)
            {
                sql = "rename table zenvitec_collect to " + name.ToLower();
                db.simpleUpdate(sql);

                // Recreates the collect table with a fixed column list: SEQ as an auto-increment
                // primary key, an index on KIND, and DUP and DISPOSE defaulting to 'N' and USEYN
                // to 'Y'. It must run after the rename, or the CREATE would hit the existing
                // table.
                sql = "CREATE TABLE `zenvitec_collect` (`SEQ` bigint(20) NOT NULL auto_increment,`KIND` varchar(10) default NULL,`WORKTYPE` varchar(10) default NULL,`CODE` varchar(10) default NULL,`AREA` varchar(50) default NULL,`DEPART` varchar(50) default NULL,`HOUSE` varchar(10) default NULL,`METERTYPE` varchar(10) default NULL,`MODEMTYPE` varchar(10) default NULL,`OMETERNO` varchar(20) default NULL,`OMODEMNO` varchar(20) default NULL,`CMETERNO` varchar(50) default NULL,`CMODEMNO` varchar(50) default NULL,`METERKIND` varchar(10) default NULL,`METERCAPA` varchar(10) default NULL,`OSEAL` varchar(50) default NULL,`CSEAL` varchar(50) default NULL,`ESEAL` varchar(50) default NULL,`LINELEN` varchar(10) default NULL,`LINETYPE` varchar(20) default NULL,`MEMO1` varchar(100) default NULL,`MEMO2` varchar(100) default NULL,`GEODATA` varchar(50) default NULL,`PHONENO` varchar(20) default NULL,`METERIMG` varchar(50) default NULL,`MODEMIMG` varchar(50) default NULL,`APPR` varchar(1) default NULL,`REGDATE` varchar(20) default NULL,`MODDATE` varchar(20) default NULL,`DUP` varchar(1) default 'N',`DISPOSE` varchar(1) default 'N',`USEYN` varchar(1) default 'Y',PRIMARY KEY  (`SEQ`),KEY `KIND` (`KIND`)) ENGINE=MyISAM AUTO_INCREMENT=1 DEFAULT CHARSET=euckr";
                db.simpleUpdate(sql);

                return true;
            } else return false;
        }

        #region 최적화 데이타

        /// <summary>
        /// Returns an ArrayList holding the total row count at [0] and the page DataSet at [1].
        /// Passing page 0 and pageSize 0 returns every matching row instead of one page. `where` is
        /// inserted after WHERE only when it is non-blank, and `order` is pasted into the ORDER BY
        /// that numbers the rows.
        /// </summary>
        public ArrayList getZENVITEC_OPTIMIZE(int pageSize, int page, string where, string order)
        {
            string SQL = "";
            ArrayList returnValue = new ArrayList();
            int total = 0;

            // The total is counted with the same filter as the data query. The page formula below
            // depends on it, so the count must run first.
            SQL = "SELECT COUNT(I_SEQ) FROM " + Program.tbl["OPTIMIZE"] + " " + (where.Trim() != "" ? "WHERE " + where : "");
            total = (int)cu.nlz(db.getScalarResult(SQL));

            // The page 0 / pageSize 0 pair is the all-rows switch. Any other pair is treated as a
            // real page request.
            if(page == 0 && pageSize == 0)
            {
                // MSSQL and SQLite number the rows with ROW_NUMBER(). The other branch initialises
                // @rnum to 0 in a derived table and increments it per row. In both, NUM follows
                // `order`, and the result is listed by NUM descending.
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") NUM, * FROM " + Program.tbl["OPTIMIZE"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY 1 DESC";
                else SQL = "SELECT T1.* FROM (SELECT @rnum := @rnum + 1 As NUM, " + Program.tbl["OPTIMIZE"] + ".* FROM (SELECT @rnum := 0) r, " + Program.tbl["OPTIMIZE"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY " + order + ") T1 ORDER BY 1 DESC";
            }
            else
            {
                // A row belongs to page p when FLOOR((total - NUM) / pageSize) = p, so pages count
                // from 0 at the highest NUM. Example with total 25 and pageSize 10: NUM 16–25 give
                // 0, NUM 6–15 give 1, NUM 1–5 give 2. Page 0 therefore holds rows 25 down to 16.
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") NUM, * FROM " + Program.tbl["OPTIMIZE"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + " ORDER BY 1 DESC";
                else SQL = "SELECT A.* FROM (SELECT * FROM (SELECT @rnum := @rnum + 1 As NUM, " + Program.tbl["OPTIMIZE"] + ".* FROM (SELECT @rnum := 0) r, " + Program.tbl["OPTIMIZE"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY " + order + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + ") A ORDER BY 1 DESC";
            }

            DataSet ds = db.getSelectResult(SQL);

            // Callers read the total at index 0 and the DataSet at index 1. Changing the order of
            // these two Adds would break every caller.
            returnValue.Add(total);
            returnValue.Add(ds);

            return returnValue;
        }


        /// <summary>
        /// Lists the distinct values of one column among rows with C_USE='Y'. The result is
        /// "value\tvalue" pairs joined by '|', so each entry carries the same text as its key and
        /// its label.
        /// </summary>
        public string getOptimizeAddrStep(string field, string where)
        {
            string step = "";
            string SQL = "";
            // `field` goes into both the SELECT and the ORDER BY unchanged, and `where` is ANDed
            // onto the C_USE filter. An empty `where` drops only the extra condition.
            if (where.Trim().Equals("")) SQL = "SELECT DISTINCT " + field + " FROM " + Program.tbl["OPTIMIZE"] + " WHERE C_USE='Y' ORDER BY " + field;
            else SQL = "SELECT DISTINCT " + field + " FROM " + Program.tbl["OPTIMIZE"] + " WHERE C_USE='Y' AND " + where + " ORDER BY " + field;

            DataSet ds = db.getSelectResult(SQL);

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // The separator is added only after the first entry. Two values A and B give
                    // "A\tA|B\tB", and no rows give "".
                    step = step + (step.Equals("") ? "" : "|") + cu.nlb(row[0]) + "\t" + cu.nlb(row[0]);
                }
            }

            return step;
        }

        /// <summary>
        /// Fetches one optimisation row where the given column equals `value` and wraps it in
        /// plc_optimize. A blank column name or value returns null without querying.
        /// </summary>
        public plc_optimize selectZenvitecOptimize(string key_field_name, string value)
        {
            if (key_field_name.Trim() == "" || value.Trim() == "")
                return null;
            else
            {
                string SQL = "";
                // Single quotes in `value` become backticks before the value is embedded. MSSQL
                // limits the result with TOP 1; the other dialects use LIMIT 1.
                if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "SELECT TOP 1 * FROM " + Program.tbl["OPTIMIZE"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "'";
                else SQL = "SELECT * FROM " + Program.tbl["OPTIMIZE"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "' LIMIT 1";
                return new plc_optimize(db.getScalarRowResult(SQL));
            }
        }

        /// <summary>
        /// Maps each plc_optimize property to its C_ or K_ column and saves under key column I_SEQ
        /// with lst.seq. A null argument returns 0 without touching the database. The method
        /// returns whatever db.saveRow returns.
        /// </summary>
        public long saveZENVITECOptimize(plc_optimize lst)
        {
            if (lst == null) return 0;

            Hashtable hash = new Hashtable();

            hash.Add("C_NUM", lst.num);
            hash.Add("C_DEPART", lst.depart);
            hash.Add("C_POLL_NO", lst.poll_no);
            hash.Add("C_POLL_LINE", lst.poll_line);
            hash.Add("C_IN_NO", lst.in_no);
            hash.Add("C_IN_LINE", lst.in_line);
            hash.Add("C_CUST_NO", lst.cust_no);
            hash.Add("C_CUST_NAME", lst.cust_name);
            hash.Add("C_POWER", lst.power);
            hash.Add("C_ADDR", lst.addr);
            hash.Add("C_ADDR_ST", lst.addr_st);
            hash.Add("C_JOIN_KIND", lst.join_kind);
            hash.Add("C_JOIN_CAPA", lst.join_capa);
            hash.Add("C_SUPL_TYPE", lst.supl_type);
            hash.Add("C_HOUSE_NAME", lst.house_name);
            hash.Add("C_METER_NO", lst.meter_no);
            hash.Add("C_RESOURCE_NO", lst.resource_no);
            hash.Add("C_MAKE_DAY", lst.make_day);
            hash.Add("C_SET_DAY", lst.set_day);
            hash.Add("C_LIMIT_DAY", lst.limit_day);
            hash.Add("C_OWN_KIND", lst.own_kind);
            hash.Add("C_METER_POS", lst.meter_pos);
            hash.Add("C_METER_TYPE", lst.meter_type);
            hash.Add("C_METER_CAPA", lst.meter_capa);
            hash.Add("C_JOIN_STAT", lst.join_stat);
            hash.Add("K_AREA", lst.str_area);
            hash.Add("K_DEPART", lst.str_depart);
            hash.Add("C_USE", lst.useYN);

            // The last argument is true here, as in every other seq-keyed save in this class. The
            // replacement-update methods pass false instead.
            long lastSeq = db.saveRow(Program.tbl["OPTIMIZE"].ToString(), "I_SEQ", lst.seq, hash, "", true);

            return lastSeq;
        }

        #endregion


        #region 수집 최신 데이타

        /// <summary>
        /// Builds a WHERE fragment matching PHONENO against the phone, MAC and employee number of
        /// every worker with this name. Single quotes are removed from the name before the lookup.
        /// </summary>
        public string getUserWhereFromName(string name)
        {
            string inStr = "";
            DataSet d = db.getSelectResult("SELECT USR_HP, USR_MAC, USR_EMP_NO FROM " + Program.tbl["USER"] + " WHERE USR_NAME='" + name.Replace("'", "") + "'");
            if (d != null && d.Tables.Count > 0 && d.Tables[0].Rows.Count > 0)
            {
                // The list opens with an empty-string entry so that every real value can be added
                // with a leading comma. One worker gives " PHONENO IN('','hp', 'mac', 'emp') ".
                inStr = " PHONENO IN(''";

                foreach (DataRow row in d.Tables[0].Rows)
                {
                    inStr += ",'" + cu.nlb(row[0]) + "', '" + cu.nlb(row[1]) + "', '" + cu.nlb(row[2]) + "'";
                }

                inStr += ") ";
            }

            // When no worker matches, " 0 > 1 " is returned: a condition that is always false. A
            // caller pasting it into WHERE gets no rows instead of an unfiltered list.
            return (inStr.Equals("") ? " 0 > 1 " : inStr);
        }

        /// <summary>
        /// Paged list of collection rows, with the same count-then-page scheme as
        /// getZENVITEC_OPTIMIZE. `field` replaces the * column list when it is non-empty. Each row
        /// also gains COLLECTOR and VENDOR columns.
        /// </summary>
        public ArrayList getZENVITEC_COLLIST(string field, int pageSize, int page, string where, string order)
        {
            string SQL = "";
            ArrayList returnValue = new ArrayList();
            int total = 0;

            SQL = "SELECT COUNT(SEQ) FROM " + Program.tbl["COLLIST"] + " " + (where.Trim() != "" ? "WHERE " + where : "");
            total = (int)cu.nlz(db.getScalarResult(SQL));

            if(page == 0 && pageSize == 0)
            {
                // COLLECTOR is the name of the first worker whose phone, employee number or
                // colon-stripped MAC equals the row's PHONENO. That is how a collected record is
                // linked to the person who sent it.
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") NUM, " + (field.Equals("") ? "*" : field) + ", (SELECT USR_NAME FROM ZENVITEC_USER WHERE USR_HP=PHONENO OR USR_EMP_NO=PHONENO OR REPLACE(USR_MAC, ':', '')=PHONENO LIMIT 1) COLLECTOR, (SELECT USR_VENDOR FROM ZENVITEC_USER WHERE USR_HP=PHONENO OR USR_EMP_NO=PHONENO OR REPLACE(USR_MAC, ':', '')=PHONENO AND USR_VENDOR<>'' LIMIT 1) VENDOR FROM " + Program.tbl["COLLIST"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY 1 DESC";
                else SQL = "SELECT " + (field.Equals("") ? "A.*" : field) + ", (SELECT USR_NAME FROM ZENVITEC_USER WHERE USR_HP=A.PHONENO OR USR_EMP_NO=A.PHONENO OR REPLACE(USR_MAC, ':', '')=A.PHONENO LIMIT 1) COLLECTOR, (SELECT USR_VENDOR FROM ZENVITEC_USER WHERE USR_HP=A.PHONENO OR USR_EMP_NO=A.PHONENO OR REPLACE(USR_MAC, ':', '')=A.PHONENO AND USR_VENDOR<>'' LIMIT 1) VENDOR FROM (SELECT @rnum := @rnum + 1 As NUM, " + Program.tbl["COLLIST"] + ".* FROM (SELECT @rnum := 0) r, " + Program.tbl["COLLIST"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY " + order + ") A ORDER BY 1 DESC";
            }
            else
            {
                // In paged mode the outer query is ordered by `order` rather than by NUM
                // descending. Row order within a page here differs from the all-rows mode and from
                // getZENVITEC_OPTIMIZE.
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT " + (field.Equals("") ? "*" : field) + ", (SELECT USR_NAME FROM ZENVITEC_USER WHERE USR_HP=PHONENO OR USR_EMP_NO=PHONENO OR REPLACE(USR_MAC, ':', '')=PHONENO LIMIT 1) COLLECTOR, (SELECT USR_VENDOR FROM ZENVITEC_USER WHERE USR_HP=PHONENO OR USR_EMP_NO=PHONENO OR REPLACE(USR_MAC, ':', '')=PHONENO AND USR_VENDOR<>'' LIMIT 1) VENDOR FROM (SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") NUM, * FROM " + Program.tbl["COLLIST"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + " ORDER BY " + order;
                else SQL = "SELECT " + (field.Equals("") ? "A.*" : field) + ", (SELECT USR_NAME FROM ZENVITEC_USER WHERE USR_HP=A.PHONENO OR USR_EMP_NO=A.PHONENO OR REPLACE(USR_MAC, ':', '')=A.PHONENO LIMIT 1) COLLECTOR, (SELECT USR_VENDOR FROM ZENVITEC_USER WHERE USR_HP=A.PHONENO OR USR_EMP_NO=A.PHONENO OR REPLACE(USR_MAC, ':', '')=A.PHONENO AND USR_VENDOR<>'' LIMIT 1) VENDOR FROM (SELECT * FROM (SELECT @rnum := @rnum + 1 As NUM, " + Program.tbl["COLLIST"] + ".* FROM (SELECT @rnum := 0) r, " + Program.tbl["COLLIST"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY " + order + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + ") A ORDER BY " + order;
            }

            DataSet ds = db.getSelectResult(SQL);

            returnValue.Add(total);
            returnValue.Add(ds);

            return returnValue;
        }

        /// <summary>
        /// Same query shape as getZENVITEC_COLLIST, with the same COLLECTOR and VENDOR lookups. It
        /// runs against the zenvitec_dcu table instead of the table named by
        /// Program.tbl["COLLIST"].
        /// </summary>
        public ArrayList getZENVITEC_DCULIST(string field, int pageSize, int page, string where, string order)
        {
            string SQL = "";
            ArrayList returnValue = new ArrayList();
            int total = 0;

            // The table name is written into the SQL here rather than read from Program.tbl, so
            // the count and the data queries both name zenvitec_dcu directly.
            SQL = "SELECT COUNT(SEQ) FROM zenvitec_dcu " + (where.Trim() != "" ? "WHERE " + where : "");
            total = (int)cu.nlz(db.getScalarResult(SQL));

            if (page == 0 && pageSize == 0)
            {
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") NUM, " + (field.Equals("") ? "*" : field) + ", (SELECT USR_NAME FROM ZENVITEC_USER WHERE USR_HP=PHONENO OR USR_EMP_NO=PHONENO OR REPLACE(USR_MAC, ':', '')=PHONENO LIMIT 1) COLLECTOR, (SELECT USR_VENDOR FROM ZENVITEC_USER WHERE USR_HP=PHONENO OR USR_EMP_NO=PHONENO OR REPLACE(USR_MAC, ':', '')=PHONENO AND USR_VENDOR<>'' LIMIT 1) VENDOR FROM zenvitec_dcu " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY 1 DESC";
                else SQL = "SELECT " + (field.Equals("") ? "A.*" : field) + ", (SELECT USR_NAME FROM ZENVITEC_USER WHERE USR_HP=A.PHONENO OR USR_EMP_NO=A.PHONENO OR REPLACE(USR_MAC, ':', '')=A.PHONENO LIMIT 1) COLLECTOR, (SELECT USR_VENDOR FROM ZENVITEC_USER WHERE USR_HP=A.PHONENO OR USR_EMP_NO=A.PHONENO OR REPLACE(USR_MAC, ':', '')=A.PHONENO AND USR_VENDOR<>'' LIMIT 1) VENDOR FROM (SELECT @rnum := @rnum + 1 As NUM, zenvitec_dcu.* FROM (SELECT @rnum := 0) r, zenvitec_dcu " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY " + order + ") A ORDER BY 1 DESC";
            }
            else
            {
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT " + (field.Equals("") ? "*" : field) + ", (SELECT USR_NAME FROM ZENVITEC_USER WHERE USR_HP=PHONENO OR USR_EMP_NO=PHONENO OR REPLACE(USR_MAC, ':', '')=PHONENO LIMIT 1) COLLECTOR, (SELECT USR_VENDOR FROM ZENVITEC_USER WHERE USR_HP=PHONENO OR USR_EMP_NO=PHONENO OR REPLACE(USR_MAC, ':', '')=PHONENO AND USR_VENDOR<>'' LIMIT 1) VENDOR FROM (SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") NUM, * FROM zenvitec_dcu " + (where.Trim() != "" ? "WHERE " + where : "") + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + " ORDER BY " + order;
                else SQL = "SELECT " + (field.Equals("") ? "A.*" : field) + ", (SELECT USR_NAME FROM ZENVITEC_USER WHERE USR_HP=A.PHONENO OR USR_EMP_NO=A.PHONENO OR REPLACE(USR_MAC, ':', '')=A.PHONENO LIMIT 1) COLLECTOR, (SELECT USR_VENDOR FROM ZENVITEC_USER WHERE USR_HP=A.PHONENO OR USR_EMP_NO=A.PHONENO OR REPLACE(USR_MAC, ':', '')=A.PHONENO AND USR_VENDOR<>'' LIMIT 1) VENDOR FROM (SELECT * FROM (SELECT @rnum := @rnum + 1 As NUM, zenvitec_dcu.* FROM (SELECT @rnum := 0) r, zenvitec_dcu " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY " + order + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + ") A ORDER BY " + order;
            }

            DataSet ds = db.getSelectResult(SQL);

            returnValue.Add(total);
            returnValue.Add(ds);

            return returnValue;
        }

        /// <summary>
        /// Runs only the COUNT query of getZENVITEC_COLLIST with the same filter. Callers use it
        /// when they need the total without fetching rows.
        /// </summary>
        public int getCountZENVITEC_COLLIST(string where)
        {
            string SQL = "";
            int total = 0;

            SQL = "SELECT COUNT(SEQ) FROM " + Program.tbl["COLLIST"] + " " + (where.Trim() != "" ? "WHERE " + where : "");
            total = (int)cu.nlz(db.getScalarResult(SQL));

            return total;
        }

        /// <summary>
        /// Runs only the COUNT query of getZENVITEC_DCULIST with the same filter.
        /// </summary>
        public int getCountZENVITEC_DCULIST(string where)
        {
            string SQL = "";
            int total = 0;

            SQL = "SELECT COUNT(SEQ) FROM zenvitec_dcu " + (where.Trim() != "" ? "WHERE " + where : "");
            total = (int)cu.nlz(db.getScalarResult(SQL));

            return total;
        }

        /// <summary>
        /// Paged list of rows from zenvitec_ggphoto, using the count-then-page scheme of
        /// getZENVITEC_OPTIMIZE. The number column is aliased `num` in lower case.
        /// </summary>
        public ArrayList getZENVITEC_POLE_PHOTO_LIST(int pageSize, int page, string where, string order)
        {
            string SQL = "";
            ArrayList returnValue = new ArrayList();
            int total = 0;

            // This count uses the lower-case column `seq`, while the other list methods count SEQ
            // or a prefixed key.
            SQL = "SELECT COUNT(seq) FROM zenvitec_ggphoto " + (where.Trim() != "" ? "WHERE " + where : "");
            total = (int)cu.nlz(db.getScalarResult(SQL));

            if (page == 0 && pageSize == 0)
            {
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") num, * FROM zenvitec_ggphoto " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY 1 DESC";
                else SQL = "SELECT T1.* FROM (SELECT @rnum := @rnum + 1 As num, zenvitec_ggphoto.* FROM (SELECT @rnum := 0) r, zenvitec_ggphoto " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY " + order + ") T1 ORDER BY 1 DESC";
            }
            else
            {
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") num, * FROM zenvitec_ggphoto " + (where.Trim() != "" ? "WHERE " + where : "") + ") T1 WHERE FLOOR((" + total + " - num) / " + pageSize + ") = " + page + " ORDER BY 1 DESC";
                else SQL = "SELECT A.* FROM (SELECT * FROM (SELECT @rnum := @rnum + 1 As num, zenvitec_ggphoto.* FROM (SELECT @rnum := 0) r, zenvitec_ggphoto " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY " + order + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + ") A ORDER BY 1 DESC";
            }
            DataSet ds = db.getSelectResult(SQL);

            returnValue.Add(total);
            returnValue.Add(ds);

            return returnValue;
        }

        /// <summary>
        /// Finds OMODEMNO values that appear more than once among rows with MODEMTYPE='마스터'. Only
        /// rows matching the optional `where` are grouped, and results are ordered by count,
        /// smallest first.
        /// </summary>
        public DataTable dupCollistModNoInfo(string where)
        {
            // A non-empty `where` is followed by " AND " so that the MODEMTYPE test can always
            // come last. An empty `where` leaves "WHERE  MODEMTYPE=..." alone.
            string sql = "SELECT * FROM (SELECT OMODEMNO, COUNT(*) CNT FROM ZENVITEC_COLLECT WHERE " + (cu.cmp(where, "") ? "" : where + " AND ") + " MODEMTYPE='마스터' GROUP BY OMODEMNO) T1 WHERE CNT > 1 ORDER BY CNT";

            DataSet dsTmp = db.getSelectResult(sql);
            // When the DataSet has no tables, an empty DataTable is returned, so callers can read
            // Rows without a null check.
            if (dsTmp.Tables.Count < 1) return new DataTable();

            return dsTmp.Tables[0];
        }

        /// <summary>
        /// Finds OMETERNO values that appear more than once in the collect table. Unlike the modem
        /// version, it groups rows of every MODEMTYPE.
        /// </summary>
        public DataTable dupCollistMtrNoInfo(string where)
        {
            // "1=1" stands in for an empty filter so the WHERE keyword stays valid.
            string sql = "SELECT * FROM (SELECT OMETERNO, COUNT(*) CNT FROM ZENVITEC_COLLECT WHERE " + (cu.cmp(where, "") ? "1=1" : where) + " GROUP BY OMETERNO) T1 WHERE CNT > 1 ORDER BY CNT";

            DataSet dsTmp = db.getSelectResult(sql);
            if (dsTmp.Tables.Count < 1) return new DataTable();

            return dsTmp.Tables[0];
        }

        /// <summary>
        /// Saves a collection record under key column SEQ and then writes one process-log row.
        /// cu.nlz(lst.seq) == 0 selects the new-record path, which sets REGDATE. Any other seq sets
        /// MODDATE instead. Returns the value from db.saveRow, or 0 for a null argument.
        /// </summary>
        public long saveZENVITECColList(plc_collist lst)
        {
            if (lst == null) return 0;

            string remark = "";
            string workType = "";

            Hashtable hash = new Hashtable();

            hash.Add("KIND", lst.kind);
            hash.Add("WORKTYPE", lst.workType);
            hash.Add("CODE", lst.code);
            hash.Add("AREA", lst.area);
            hash.Add("DEPART", lst.depart);
            hash.Add("HOUSE", lst.house);
            hash.Add("METERTYPE", lst.meterType);
            hash.Add("MODEMTYPE", lst.modemType);
            hash.Add("OMETERNO", lst.oMeterNo);
            hash.Add("OMODEMNO", lst.oModemNo);
            hash.Add("CMETERNO", lst.cMeterNo);
            hash.Add("CMODEMNO", lst.cModemNo);
            hash.Add("METERKIND", lst.meterKind);
            hash.Add("METERCAPA", lst.meterCapa);
            hash.Add("OSEAL", lst.oSeal);
            hash.Add("CSEAL", lst.cSeal);
            hash.Add("ESEAL", lst.eSeal);
            hash.Add("LINELEN", lst.lineLen);
            hash.Add("LINETYPE", lst.lineType);
            hash.Add("MEMO1", lst.memo1);
            hash.Add("MEMO2", lst.memo2);
            hash.Add("REASON", lst.reason);
            hash.Add("GEODATA", lst.geoData);
            hash.Add("PHONENO", lst.phoneNo);
            hash.Add("METERIMG", lst.meterImg);
            hash.Add("MODEMIMG", lst.modemImg);
            hash.Add("APPR", lst.appr);
            hash.Add("DUP", lst.dup);
            hash.Add("DISPOSE", lst.dispose);
            hash.Add("USEYN", lst.useYN);
            hash.Add("SAVETYPE", lst.saveType);
            hash.Add("POLE", lst.pole);
            hash.Add("DCU", lst.dcu);
            hash.Add("WORKFLOW", lst.workFlow);
            hash.Add("JOBID", lst.jobId);
            hash.Add("WORKER", lst.worker);
            hash.Add("POWERIMG", lst.powerimg);
            hash.Add("ETCIMG", lst.etcimg);
            hash.Add("POST", lst.post);
            hash.Add("ADDR", lst.address);
            hash.Add("ROAD", lst.roadAddress);
            hash.Add("BUILDING", lst.building);

            if (cu.nlz(lst.seq) == 0)
            {
                remark = "수집";
                // REGDATE from the device is kept when it is exactly 14 characters after trimming.
                // If cu.nlz of it is above zero, it is right-padded with '0' to 14 characters, so
                // "12345678" becomes "12345678000000". Any other non-empty value adds no REGDATE
                // column at all.
                if (!cu.cmp(lst.regDate, ""))
                {
                    if (lst.regDate.Trim().Length == 14)
                    {
                        hash.Add("REGDATE", lst.regDate.Trim());
                    }
                    else if (cu.nlz(lst.regDate.Trim()) > 0)
                    {
                        hash.Add("REGDATE", lst.regDate.Trim().PadRight(14, '0'));
                    }
                }
                else
                    hash.Add("REGDATE", string.Format("{0:yyyyMMddHHmmss}", DateTime.Now));
            }
            else
            {
                remark = "업데이트";
                // Updates stamp only MODDATE and never REGDATE, so the first collection time stays
                // as it was stored.
                hash.Add("MODDATE", string.Format("{0:yyyyMMddHHmmss}", DateTime.Now));
            }

            // The save runs before the log row is written, so a log entry only follows a save call
            // that completed without throwing.
            long lastSeq = db.saveRow(Program.tbl["COLLIST"].ToString(), "SEQ", lst.seq, hash, "", true);

            // workType here is just a bracketed summary of area, depart, house, meter and modem
            // fields for the log memo. It is not the WORKTYPE column value.
            workType = " (" + lst.area + ", " + lst.depart + ", " + lst.house + ", " + lst.meterType + ", " + lst.modemType + ", " + lst.meterKind + ", " + lst.meterCapa + ")";

            string memo = "부설번호 : " + lst.oMeterNo + " , 모뎀번호 : " + lst.oModemNo + " , 봉인번호 : " + lst.oSeal + " , 분기 : " + lst.lineLen + workType;

            // The worker's phone number and GEODATA go into the log row so that the entry can be
            // traced to the device and place.
            writeProcLog(remark, memo, lst.phoneNo, lst.geoData);

            return lastSeq;
        }

        /// <summary>
        /// Saves a DCU record into zenvitec_dcu under key column SEQ, then writes a process-log
        /// row. The new-versus-update choice and the REGDATE handling are the same as in
        /// saveZENVITECColList.
        /// </summary>
        public long saveZENVITEC_DCU(dcu_info lst)
        {
            if (lst == null) return 0;

            string remark = "";
            string workType = "";

            Hashtable hash = new Hashtable();

            hash.Add("KIND", lst.kind);
            hash.Add("WORKTYPE", lst.worktype);
            hash.Add("CODE", lst.code);
            hash.Add("AREA", lst.area);
            hash.Add("DEPART", lst.depart);
            hash.Add("POLENO", lst.poleno);
            hash.Add("POLENAME", lst.polename);
            hash.Add("COMMTYPE", lst.commtype);
            hash.Add("SETTYPE", lst.settype);
            hash.Add("EQUIP", lst.equip);
            hash.Add("EQUIPID", lst.equipid);
            hash.Add("MAKENO", lst.makeno);
            hash.Add("VALUE1", lst.value1);
            hash.Add("VALUE2", lst.value2);
            hash.Add("VALUE3", lst.value3);
            hash.Add("VALUE4", lst.value4);
            hash.Add("VALUE5", lst.value5);
            hash.Add("OPTION1", lst.option1);
            hash.Add("OPTION2", lst.option2);
            hash.Add("OPTION3", lst.option3);
            hash.Add("OPTION4", lst.option4);
            hash.Add("OPTION5", lst.option5);
            hash.Add("OPTION6", lst.option6);
            hash.Add("OPTION7", lst.option7);
            hash.Add("OPTION8", lst.option8);
            hash.Add("OPTION9", lst.option9);
            hash.Add("OPTION10", lst.option10);
            hash.Add("PART1", lst.part1);
            hash.Add("PART2", lst.part2);
            hash.Add("PART3", lst.part3);
            hash.Add("PART4", lst.part4);
            hash.Add("PART5", lst.part5);
            hash.Add("PART6", lst.part6);
            hash.Add("PART7", lst.part7);
            hash.Add("PART8", lst.part8);
            hash.Add("PART9", lst.part9);
            hash.Add("PART10", lst.part10);
            hash.Add("PHOTO1", lst.photo1);
            hash.Add("PHOTO2", lst.photo2);
            hash.Add("PHOTO3", lst.photo3);
            hash.Add("PHOTO4", lst.photo4);
            hash.Add("PHOTO5", lst.photo5);
            hash.Add("PHOTO6", lst.photo6);
            hash.Add("PHOTO7", lst.photo7);
            hash.Add("PHOTO8", lst.photo8);
            hash.Add("PHOTO9", lst.photo9);
            hash.Add("PHOTO10", lst.photo10);
            hash.Add("MEMO1", lst.memo1);
            hash.Add("MEMO2", lst.memo2);
            hash.Add("MEMO3", lst.memo3);
            hash.Add("MEMO4", lst.memo4);
            hash.Add("MEMO5", lst.memo5);
            hash.Add("WORKERS", lst.workers);
            hash.Add("WORKERSPHOTO1", lst.workersphoto1);
            hash.Add("WORKERSPHOTO2", lst.workersphoto2);
            hash.Add("GEODATA", lst.geodata);
            hash.Add("PHONENO", lst.phoneno);
            hash.Add("APPR", lst.appr);
            hash.Add("DUP", lst.dup);
            hash.Add("DISPOSE", lst.dispose);
            hash.Add("USEYN", lst.useYN);
            hash.Add("JOBID", lst.jobId);
            hash.Add("POST", lst.post);
            hash.Add("ADDR", lst.address);
            hash.Add("ROAD", lst.roadAddress);
            hash.Add("BUILDING", lst.building);

            // As in saveZENVITECColList, a seq of 0 leads to REGDATE handling, with a 14-character
            // value kept, a positive shorter one zero-padded to 14, and an empty one replaced by
            // the current time. Any other seq stamps MODDATE only.
            if (cu.nlz(lst.seq) == 0)
            {
                remark = "수집";
                if (!cu.cmp(lst.regdate, ""))
                {
                    if (lst.regdate.Trim().Length == 14)
                    {
                        hash.Add("REGDATE", lst.regdate.Trim());
                    }
                    else if (cu.nlz(lst.regdate.Trim()) > 0)
                    {
                        hash.Add("REGDATE", lst.regdate.Trim().PadRight(14, '0'));
                    }
                }
                else
                    hash.Add("REGDATE", string.Format("{0:yyyyMMddHHmmss}", DateTime.Now));
            }
            else
            {
                remark = "업데이트";
                hash.Add("MODDATE", string.Format("{0:yyyyMMddHHmmss}", DateTime.Now));
            }

            long lastSeq = db.saveRow("zenvitec_dcu", "SEQ", lst.seq, hash, "", true);

            // Joins PART1 to PART9 into the bracketed summary appended to the memo. PART10 is not
            // included.
            workType = " (" + lst.part1 + ", " + lst.part2 + ", " + lst.part3 + ", " + lst.part4 + ", " + lst.part5 + ", " + lst.part6 + ", " + lst.part7 + ", " + lst.part8 + ", " + lst.part9 + ")";

            // The memo labels the pole, name, communication type, set type, equipment, equipment
            // ID, make number and OPTION1 to OPTION3 values, followed by the parts summary.
            string memo = "변대주 : " + lst.poleno + " , 전주명 : " + lst.polename + " , 통신구분 : " + lst.commtype + " , 시설형태 : " + lst.settype + " , 설비 : " + lst.equip + " , 설비ID : " + lst.equipid + " , 제조번호 : " + lst.makeno + " , 인하선 : " + lst.option1 + " , ct형 : " + lst.option2 + " , 전압형 : " + lst.option3 + workType;

            writeProcLog(remark, memo, lst.phoneno, lst.geodata);

            return lastSeq;
        }

        /// <summary>
        /// Applies a field replacement to collect rows keyed by the original device number, then
        /// always writes one process-log row. workType "0" replaces the modem, "1" replaces the
        /// meter, and "2" marks the modem record unused.
        /// </summary>
        public long updateColChangeModemNo(string modemOrigin, string modemNo, string modemNoImg, string meterOrigin, string meterNo, string meterNoImg, string seal, string workType, string geoData, string phoneNo)
        {
            long rt = 0;
            string remark = "", remark2 = "";
            Hashtable hash = new Hashtable();
            // workType is compared as a string. Any value other than "0", "1" or "2" leaves the
            // hash empty, skips saveRow and returns 0. The log call after the switch still runs,
            // with empty remark texts.
            switch (workType)
            {
                case "0":
                    remark = "모뎀교체";
                    remark2 = "대상모뎀 : " + modemOrigin + " , 교체모뎀 : " + modemNo + " , 봉인번호 : " + seal;

                    hash.Add("CMODEMNO", modemNo);
                    hash.Add("GEODATA", geoData);
                    hash.Add("MODEMIMG", modemNoImg);
                    hash.Add("CSEAL", seal);
                    hash.Add("PHONENO", phoneNo);
                    hash.Add("MODDATE", string.Format("{0:yyyyMMddHHmmss}", DateTime.Now));

                    // The key column here is OMODEMNO and the key value is modemOrigin, so the
                    // rows matched are those whose original modem number equals the old device.
                    // The new number is written to CMODEMNO while OMODEMNO stays unchanged.
                    rt = db.saveRow(Program.tbl["COLLIST"].ToString(), "OMODEMNO", modemOrigin, hash, "", false);

                    break;
                case "1":
                    remark = "부설기기교체";
                    remark2 = "대상기기 : " + meterOrigin + " , 교체기기 : " + meterNo + " , 봉인번호 : " + seal;

                    hash.Add("CMETERNO", meterNo);
                    hash.Add("GEODATA", geoData);
                    hash.Add("METERIMG", meterNoImg);
                    hash.Add("CSEAL", seal);
                    hash.Add("PHONENO", phoneNo);
                    hash.Add("MODDATE", string.Format("{0:yyyyMMddHHmmss}", DateTime.Now));

                    // For meter replacement the match is on OMETERNO = meterOrigin. The new meter
                    // number goes to CMETERNO, and the meter photo to METERIMG.
                    rt = db.saveRow(Program.tbl["COLLIST"].ToString(), "OMETERNO", meterOrigin, hash, "", false);
                    break;
                case "2":
                    remark = "폐기";
                    remark2 = "대상모뎀 : " + modemOrigin;

                    hash.Add("USEYN", "N");
                    hash.Add("GEODATA", geoData);
                    hash.Add("PHONENO", phoneNo);
                    hash.Add("MODDATE", string.Format("{0:yyyyMMddHHmmss}", DateTime.Now));

                    // Disposal writes only USEYN = 'N' plus location, phone and MODDATE. The row
                    // stays in the table, so lists must filter on USEYN to hide it.
                    rt = db.saveRow(Program.tbl["COLLIST"].ToString(), "OMODEMNO", modemOrigin, hash, "", false);
                    break;
            }
            writeProcLog(remark, remark2, phoneNo, geoData);

            return rt;
        }

        #endregion


        #region 수집 이력 데이타

        /// <summary>
        /// Fetches one collect row where the named column equals `value` and wraps it in
        /// plc_collist. A blank column name or value returns null.
        /// </summary>
        public plc_collist selectZenvitecColList(string key_field_name, string value)
        {
            if (key_field_name.Trim() == "" || value.Trim() == "")
                return null;
            else
            {
                string SQL = "";
                if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "SELECT TOP 1 * FROM " + Program.tbl["COLLIST"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "'";
                else SQL = "SELECT * FROM " + Program.tbl["COLLIST"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "' LIMIT 1";
                return new plc_collist(db.getScalarRowResult(SQL));
            }
        }

        /// <summary>
        /// Fetches one zenvitec_dcu row by the named column and wraps it in dcu_info. A blank
        /// argument returns null.
        /// </summary>
        public dcu_info selectZenvitecDcu(string key_field_name, string value)
        {
            if (key_field_name.Trim() == "" || value.Trim() == "")
                return null;
            else
            {
                string SQL = "";
                if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "SELECT TOP 1 * FROM zenvitec_dcu WHERE " + key_field_name + "='" + value.Replace("'", "`") + "'";
                else SQL = "SELECT * FROM zenvitec_dcu WHERE " + key_field_name + "='" + value.Replace("'", "`") + "' LIMIT 1";
                return new dcu_info(db.getScalarRowResult(SQL));
            }
        }

        #endregion


        #region 표준설계

        /// <summary>
        /// Paged list of standard-design rows. It uses the same page formula as
        /// getZENVITEC_OPTIMIZE but always numbers rows by LST_SEQ, so no order argument is taken.
        /// </summary>
        public ArrayList getZENVITEC_LIST(int pageSize, int page, string where)
        {
            string SQL = "";
            ArrayList returnValue = new ArrayList();
            int total = 0;

            SQL = "SELECT COUNT(LST_SEQ) FROM " + Program.tbl["LIST"] + " " + (where.Trim() != "" ? "WHERE " + where : "");
            total = (int)cu.nlz(db.getScalarResult(SQL));

            if(page == 0 && pageSize == 0)
            {
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT ROW_NUMBER() OVER(ORDER BY LST_SEQ) NUM, * FROM " + Program.tbl["LIST"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY 1 DESC";
                else SQL = "SELECT * FROM (SELECT @rnum := @rnum + 1 As NUM, " + Program.tbl["LIST"] + ".* FROM (SELECT @rnum := 0) r, " + Program.tbl["LIST"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY LST_SEQ) T1 ORDER BY 1 DESC";
            }
            else
            {
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY LST_SEQ) NUM, * FROM " + Program.tbl["LIST"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + " ORDER BY 1 DESC";
                else SQL = "SELECT * FROM (SELECT  @rnum := @rnum + 1 As NUM, " + Program.tbl["LIST"] + ".* FROM (SELECT @rnum := 0) r, " + Program.tbl["LIST"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY LST_SEQ) T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + " ORDER BY 1 DESC";
            }

            DataSet ds = db.getSelectResult(SQL);

            returnValue.Add(total);
            returnValue.Add(ds);

            return returnValue;
        }

        /// <summary>
        /// Saves a standard-design record under key LST_SEQ and logs it. LST_LAST_ACC is stamped on
        /// every save. New records get LST_COL_DATE and updates get LST_MOD_DATE, all in yyyy-MM-dd
        /// HH:mm:ss form, unlike the 14-digit stamps used by the collect table.
        /// </summary>
        public long saveZENVITECList(plc_list lst)
        {
            if (lst == null) return 0;

            string remark = "";
            string workType = "";

            Hashtable hash = new Hashtable();

            hash.Add("LST_COM_CODE", lst.com_code);
            hash.Add("LST_COM_MAIN", lst.com_main);
            hash.Add("LST_COM_SUB", lst.com_sub);
            hash.Add("LST_BIG_POLE", lst.big_pole);
            hash.Add("LST_IN_POLE", lst.in_pole);
            hash.Add("LST_CUST_NO", lst.cust_no);
            hash.Add("LST_CUST_NAME", lst.cust_name);
            hash.Add("LST_ADDR", lst.addr);
            hash.Add("LST_NEW_ADDR", lst.new_addr);
            hash.Add("LST_MTR_NO", lst.mtr_no);
            hash.Add("LST_SEAL1", lst.seal1);
            hash.Add("LST_SEAL2", lst.seal2);
            hash.Add("LST_MOD_NO", lst.mod_no);
            hash.Add("LST_MOD_MAC", lst.mod_mac);
            hash.Add("LST_SPLIT", lst.split);
            hash.Add("LST_MEMO", lst.memo);
            hash.Add("LST_DUP", lst.dup);
            hash.Add("LST_KIND", lst.kind);
            hash.Add("LST_TYPE", lst.type);
            hash.Add("LST_MOD_TYPE", lst.mod_type);
            hash.Add("LST_HUS_TYPE", lst.house_type);
            hash.Add("LST_MTR_GRADE", lst.mtr_grade);
            hash.Add("LST_GEO", lst.geo);
            hash.Add("LST_MTR_IMG", lst.mtr_img);
            hash.Add("LST_MOD_IMG", lst.mod_img);
            hash.Add("LST_MTR_TYPE", lst.mtr_type);
            hash.Add("LST_MTR_CAP", lst.mtr_cap);
            hash.Add("LST_CELL", lst.cell);
            hash.Add("LST_DGN_POLE", lst.dgn_pole);
            hash.Add("LST_DCU_ID", lst.dcu_id); // 해당모뎀에 연결된 DCU ID를 저장
            hash.Add("LST_COLLECTER", lst.collecter);
            hash.Add("LST_USE_YN", lst.use_yn);
            hash.Add("LST_LAST_ACC", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));

            // A seq of 0 under cu.nlz is the new-record case here too, and it also picks the
            // remark text that goes to the process log.
            if (cu.nlz(lst.seq) == 0)
            {
                hash.Add("LST_COL_DATE", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                remark = "수집";
            }
            else
            {
                hash.Add("LST_MOD_DATE", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                remark = "업데이트";
            }

            long lastSeq = db.saveRow(Program.tbl["LIST"].ToString(), "LST_SEQ", lst.seq, hash, "", true);

            workType = " (" + lst.com_main + ", " + lst.com_sub + ", " + lst.house_type + ", " + lst.mod_type + ", " + lst.mtr_grade + ", " + lst.mtr_cap + ", " + lst.mtr_type + ")";

            string memo = "부설번호 : " + lst.mtr_no + " , 모뎀번호 : " + lst.mod_no + " , 봉인번호 : " + lst.seal1 + " , 주소 : " + lst.new_addr + " , 분기 : " + lst.split + workType;

            // The log row's phone column gets lst.collecter, the field that holds the collecting
            // worker's identity for this table.
            writeProcLog(remark, memo, lst.collecter, lst.geo);

            return lastSeq;
        }

        /// <summary>
        /// The LST_ table counterpart of updateColChangeModemNo, with the same three workType cases
        /// keyed on the original device number. Each case also refreshes LST_LAST_ACC.
        /// </summary>
        public long updateChangeModemNo(string modemOrigin, string modemNo, string modemNoImg, string meterOrigin, string meterNo, string meterNoImg, string seal, string workType, string geoData, string phoneNo)
        {
            long rt = 0;
            string remark = "", remark2 = "";
            Hashtable hash = new Hashtable();
            switch (workType)
            {
                case "0":
                    remark = "모뎀교체";
                    remark2 = "대상모뎀 : " + modemOrigin + " , 교체모뎀 : " + modemNo + " , 봉인번호 : " + seal;

                    hash.Add("LST_MOD_NO", modemNo);
                    hash.Add("LST_GEO", geoData);
                    hash.Add("LST_MOD_IMG", modemNoImg);
                    hash.Add("LST_SEAL1", seal);
                    hash.Add("LST_COLLECTER", phoneNo);
                    hash.Add("LST_MOD_DATE", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    hash.Add("LST_LAST_ACC", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));

                    // The key is LST_MOD_NO = modemOrigin and LST_MOD_NO is also overwritten with
                    // modemNo. After this call, the record is found by the new modem number, not
                    // the old one.
                    rt = db.saveRow(Program.tbl["LIST"].ToString(), "LST_MOD_NO", modemOrigin, hash, "", false);

                    break;
                case "1":
                    remark = "부설기기교체";
                    remark2 = "대상기기 : " + meterOrigin + " , 교체기기 : " + meterNo + " , 봉인번호 : " + seal;

                    hash.Add("LST_MTR_NO", meterNo);
                    hash.Add("LST_GEO", geoData);
                    hash.Add("LST_MTR_IMG", meterNoImg);
                    hash.Add("LST_SEAL1", seal);
                    hash.Add("LST_COLLECTER", phoneNo);
                    hash.Add("LST_MOD_DATE", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    hash.Add("LST_LAST_ACC", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));

                    // As with modems, LST_MTR_NO is both the key and the overwritten column, so
                    // later lookups by the old meter number find nothing.
                    rt = db.saveRow(Program.tbl["LIST"].ToString(), "LST_MTR_NO", meterOrigin, hash, "", false);
                    break;
                case "2":
                    remark = "폐기";
                    remark2 = "대상모뎀 : " + modemOrigin;

                    hash.Add("LST_USE_YN", "N");
                    hash.Add("LST_GEO", geoData);
                    hash.Add("LST_COLLECTER", phoneNo);
                    hash.Add("LST_MOD_DATE", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    hash.Add("LST_LAST_ACC", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));

                    // Disposal sets LST_USE_YN to 'N' on rows with the given modem number and
                    // leaves the number itself unchanged.
                    rt = db.saveRow(Program.tbl["LIST"].ToString(), "LST_MOD_NO", modemOrigin, hash, "", false);
                    break;
            }
            writeProcLog(remark, remark2, phoneNo, geoData);
            
            return rt;
        }

        /// <summary>
        /// Fetches one standard-design row by the named column and wraps it in plc_list. A blank
        /// argument returns null. getKDNresultFromMtrNO relies on this lookup.
        /// </summary>
        public plc_list selectZenvitecList(string key_field_name, string value)
        {
            if (key_field_name.Trim() == "" || value.Trim() == "")
                return null;
            else
            {
                string SQL = "";
                if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "SELECT TOP 1 * FROM " + Program.tbl["LIST"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "'"; 
                else SQL = "SELECT * FROM " + Program.tbl["LIST"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "' LIMIT 1";
                plc_list list = new plc_list(db.getScalarRowResult(SQL));
                return list;
            }
        }

        /// <summary>
        /// Looks up a standard-design record by meter number and returns three items. [0] is the
        /// customer name. [1] is a 14-field '|'-joined string. [2] is an ArrayList of address
        /// candidates. An unknown meter gives "ERROR" in all three slots. An exception is logged,
        /// and the list is returned with however many items were added before it.
        /// </summary>
        public ArrayList getKDNresultFromMtrNO(string mtrno, bool includeAddress)
        {
            ArrayList returnValue = new ArrayList();

            try
            {
                plc_list lst = selectZenvitecList("LST_MTR_NO", mtrno);
                // lst.seq is parsed as a long, and a value below 1 means no record matched. The
                // early return keeps the three-slot shape callers index into.
                if (long.Parse(lst.seq) < 1)
                {
                    returnValue.Add("ERROR");
                    returnValue.Add("ERROR");
                    returnValue.Add("ERROR");

                    return returnValue;
                }

                string addr = lst.new_addr;
                string addrBunji = "";
                string addrHo = "";

                // A non-blank new-style address is split on spaces, and its last token is taken as
                // the building number. The remaining text becomes the road part.
                if (lst.new_addr != null && !lst.new_addr.Trim().Equals(""))
                {
                    string[] addrArr = lst.new_addr.Trim().Split(' ');
                    if (addrArr.Length > 0)
                    {
                        addrBunji = addrArr[addrArr.Length - 1];
                        addr = addr.Replace(addrBunji, "").Trim();

                        // A last token with a hyphen is split into main number and sub number.
                        // From "Road 12-3", addr is "Road", addrBunji "12" and addrHo "3". Without
                        // a hyphen, addrHo stays "".
                        if (addrBunji.IndexOf('-') > -1)
                        {
                            string[] addrTmpArr = addrBunji.Split('-');
                            addrBunji = addrTmpArr[0];
                            addrHo = addrTmpArr[1];
                        }
                    }
                }

                returnValue.Add(lst.cust_name);
                // Pipes inside both address texts are turned into spaces first, so the joined
                // string always splits back into exactly these 14 fields. The order is: old
                // address, road, number, sub-number, split, modem, seal, main, sub, meter type,
                // capacity, modem type, house type and grade.
                returnValue.Add(lst.addr.Replace("|", " ").Trim() + "|" + addr.Replace("|", " ").Trim() + "|" + addrBunji + "|" + addrHo + "|" + lst.split + "|" + lst.mod_no + "|" + lst.seal1 + "|" + lst.com_main + "|" + lst.com_sub + "|" + lst.mtr_type + "|" + lst.mtr_cap + "|" + lst.mod_type + "|" + lst.house_type + "|" + lst.mtr_grade);

                // With a new-style address present, the candidate list is just the road part
                // parsed above, and no lookup is made.
                if (lst.new_addr != null && !lst.new_addr.Trim().Equals(""))
                {
                    ArrayList arr = new ArrayList();
                    arr.Add(addr);

                    returnValue.Add(arr);
                }
                else
                {
                    // Only when there is no new-style address and the caller asks for it does the
                    // method search street-name candidates from the old address. lst.com_main
                    // supplies the road-name table prefix. Otherwise the single addr value is
                    // returned.
                    if (includeAddress) returnValue.Add(getStreetAddr(lst.addr, lst.com_main));
                    else
                    {
                        ArrayList arr = new ArrayList();
                        arr.Add(addr);

                        returnValue.Add(arr);
                    }
                }
            }
            catch (Exception E)
            {
                // Quotes are turned into backticks and line breaks removed, so each exception
                // becomes one line in the daily log file.
                if(logWrite) textLog((E.Message + E.StackTrace).ToString().Replace("\"", "`").Replace("'", "`").Replace("\n", "").Replace("\r", ""));
            }

            return returnValue;
        }

        /// <summary>
        /// Turns an old lot-based address into road-name address candidates. It normalises the
        /// text, works out province, district and dong tokens against the ZIP_OLD table, gathers
        /// matching zip codes, and then reads road names for those codes from the table named by
        /// tbl_name. It returns an empty list for a blank address or on any exception.
        /// </summary>
        protected ArrayList getStreetAddr(string oldAddr, string tbl_name)
        {
            ArrayList returnValue = new ArrayList();
            if (oldAddr.Trim() == "") return returnValue;

            // The original tbl_name is kept here because tbl_name itself is rewritten below. The
            // dong-fallback path later uses this copy as the province value.
            string strZENVITEC = tbl_name;
            // The three arrays line up by index. A full province name in the address is shortened
            // to its short form, while a short form in tbl_name is changed to its two-syllable
            // prefix. For index 0, "경상남도" in the address becomes "경남", and "경남" in tbl_name
            // becomes "경상".
            string[] bigCity = { "경상남도", "경상북도", "전라남도", "전라북도", "충청남도", "충청북도" };
            string[] smallCity = { "경남", "경북", "전남", "전북", "충남", "충북" };
            string[] doCity = { "경상", "경상", "전라", "전라", "충청", "충청" };
            string[] repl = { ".", "-", "/", "_", "*", "~", "|", "(", ")", "[", "]", "{", "}" };
            string tmpAddr = oldAddr;
            // Every punctuation mark in repl becomes a space, so "12-3" and "(APT)" split into
            // separate tokens instead of sticking to their neighbours.
            foreach (string rpl in repl)
            {
                tmpAddr = tmpAddr.Replace(rpl, " ");
            }

            // Removes the lot-number suffix, metropolitan-city suffixes and common building words,
            // ignoring case. What is left is mostly place names and numbers.
            tmpAddr = Regex.Replace(tmpAddr, "(번지|특별시|광역시|직할시|아파트|빌딩|건물|APT|apt|\\@|사옥|BLD|BLDG|빌라|타운|마을|맨션|맨숀)", "", RegexOptions.IgnoreCase);
            // The same city suffixes are removed from tbl_name so that its prefix compares with
            // the shortened address tokens.
            tbl_name = Regex.Replace(tbl_name, "(특별시|광역시|직할시)", "", RegexOptions.IgnoreCase);

            for (int i = 0; i < bigCity.Length; i++)
            {
                tmpAddr = tmpAddr.Replace(bigCity[i], smallCity[i]);
                tbl_name = tbl_name.Replace(smallCity[i], doCity[i]);
            }

            // Each pass turns double spaces into single ones until none remain. Without it, the
            // Split below would yield empty tokens, and the token positions the rest of the method
            // relies on would shift.
            for (; tmpAddr.IndexOf("  ") > -1; tmpAddr = tmpAddr.Replace("  ", " "))
            { }

            tmpAddr = tmpAddr.Trim();
            string[] lstAddr = tmpAddr.Split(' ');

            if (lstAddr.Length < 1) return returnValue;

            dbConn conObj = new dbConn();
            SqlConnection sConn = null;

            int indInc = 0;
            string zipSiNM = "";
            string zipGuNM = "";
            string zipGuNM_tmp = "";
            string zipEdNM = "";
            string zipBlNM = "";
            string zipEtcNM = "";
            string strZip = "";

            int addrSt = 0;
            int addrEd = 0;
            string strAddr = "";

            try
            {
                sConn = conObj.getConnection(sConn, true);
                sConn.Open();

                // Counts user tables whose first two characters equal tbl_name. This checks that a
                // road-name table exists for the prefix before its tokens are read as province,
                // district and dong.
                strZip = "select count(name) from sysobjects where type='U' and LEFT(name, 2)='" + tbl_name.Replace("'", "`") + "'";
                DataRow exist = db.getScalarRowResult(strZip);
                // When the count query returns a row, the address is read as province, district,
                // dong, with the street part from token 3. An address with only one token throws
                // on lstAddr[1], and the catch returns the empty list.
                if (exist != null)
                {
                    indInc = cu.nlz(exist[0]) > 0 ? 1 : 0;
                    zipSiNM = lstAddr[0].Trim();
                    zipGuNM = lstAddr[1].Trim();
                    zipGuNM_tmp = zipGuNM;
                    zipEdNM = lstAddr.Length > 2 ? lstAddr[2].Trim() : "";
                    addrSt = 3;
                }

                // When no table matched, the first token is tried as a district. If ZIP_OLD has a
                // gugun starting with it, its sido becomes the province, token 0 the district and
                // token 1 the dong, and the street part starts at token 2.
                if(indInc < 1)
                {
                    if (cu.cmp(Program.dbKind, "MSSQL")) strZip = "select TOP 1 sido from " + Program.tbl["ZIP_OLD"] + " where left(gugun, " + lstAddr[0].Trim().Length + ")='" + lstAddr[0].Trim().Replace("'", "`") + "'";
                    else strZip = "select sido from " + Program.tbl["ZIP_OLD"] + " where left(gugun, " + lstAddr[0].Trim().Length + ")='" + lstAddr[0].Trim().Replace("'", "`") + "' LIMIT 1";
                    zipSiNM = cu.nlb(db.getScalarResult(strZip));

                    if (zipSiNM != "")
                    {
                        zipGuNM = lstAddr[0].Trim();
                        zipEdNM = lstAddr.Length > 1 ? lstAddr[1].Trim() : "";
                        addrSt = 2;
                    }
                }

                // Confirms the district by finding a gugun that starts with the first district
                // guess and contains the dong guess. zipGuNM_tmp is only set by the table-match
                // branch, so on the district-only path it is empty and the pattern reduces to
                // "%dong%".
                if (cu.cmp(Program.dbKind, "MSSQL")) strZip = "select TOP 1 gugun from " + Program.tbl["ZIP_OLD"] + " where        left(sido, " + zipSiNM.Length + ")='" + zipSiNM.Replace("'", "`") + "' and        gugun like '" + zipGuNM_tmp + "%" + zipEdNM + "%'";
                else strZip = "select gugun from " + Program.tbl["ZIP_OLD"] + " where        left(sido, " + zipSiNM.Length + ")='" + zipSiNM.Replace("'", "`") + "' and        gugun like '" + zipGuNM_tmp + "%" + zipEdNM + "%' LIMIT 1";
                zipGuNM = cu.nlb(db.getScalarResult(strZip));

                // A match means the dong guess was part of the district name, as with a city
                // followed by a ward. The next token becomes the dong, and the street start moves
                // one token on.
                if (zipGuNM != "")
                {
                    zipEdNM = lstAddr.Length > addrSt ? lstAddr[addrSt].Trim() : "";
                    addrSt++;
                }
                else
                {
                    // Without a combined match, the district is looked up by its first token
                    // alone. An empty result leaves zipGuNM "", and LEFT(gugun, 0) then matches
                    // any district.
                    if (cu.cmp(Program.dbKind, "MSSQL")) strZip = "select TOP 1 gugun from " + Program.tbl["ZIP_OLD"] + " where        left(sido, " + zipSiNM.Length + ")='" + zipSiNM.Replace("'", "`") + "' and        gugun like '" + zipGuNM_tmp + "%'";
                    else strZip = "select gugun from " + Program.tbl["ZIP_OLD"] + " where        left(sido, " + zipSiNM.Length + ")='" + zipSiNM.Replace("'", "`") + "' and        gugun like '" + zipGuNM_tmp + "%' LIMIT 1";
                    zipGuNM = cu.nlb(db.getScalarResult(strZip));
                }

                addrEd = addrSt;
                int intExist = 0;
                // Counts zip rows that match the province, district and dong prefixes. The two
                // fallbacks below run only when this count is zero.
                strZip = "select count(zipcode) from " + Program.tbl["ZIP_OLD"] + " where        left(sido, " + zipSiNM.Length + ")='" + zipSiNM.Replace("'", "`") + "' and        left(gugun, " + zipGuNM.Length + ")='" + zipGuNM.Replace("'", "`") + "' and        left(dong, " + zipEdNM.Length + ")='" + zipEdNM.Replace("'", "`") + "'";
                intExist = (int)cu.nlz(db.getScalarResult(strZip));

                if(intExist == 0)
                {
                    // The hyphens and digits are removed, and then a final '동' is dropped. A token
                    // "<name>3동" becomes "<name>", which matches dong names written with or
                    // without a number. The stripped value replaces zipEdNM only if it finds rows.
                    string zipEdNM_tmp = System.Text.RegularExpressions.Regex.Replace(zipEdNM.Replace("-", ""), "[0-9]{0,10}", "");
                    if (!zipEdNM_tmp.Trim().Equals(""))
                    {
                        if (zipEdNM_tmp.Substring(zipEdNM_tmp.Length - 1).Equals("동")) zipEdNM_tmp = zipEdNM_tmp.Substring(0, zipEdNM_tmp.Length - 1);

                        strZip = "select count(zipcode) from " + Program.tbl["ZIP_OLD"] + " where        left(sido, " + zipSiNM.Length + ")='" + zipSiNM.Replace("'", "`") + "' and        left(gugun, " + zipGuNM.Length + ")='" + zipGuNM.Replace("'", "`") + "' and        left(dong, " + zipEdNM_tmp.Length + ")='" + zipEdNM_tmp.Replace("'", "`") + "'";
                        intExist = (int)cu.nlz(db.getScalarResult(strZip));
                        if (intExist > 0) zipEdNM = zipEdNM_tmp;
                    }
                }

                // Last fallback: the district text, stripped the same way, is tried as a dong
                // directly under the province. On success, the province becomes the saved original
                // tbl_name, the district is cleared and the dong is taken from that text.
                if (intExist == 0)
                {
                    string zipGuNM_tmp2 = System.Text.RegularExpressions.Regex.Replace(zipGuNM.Replace("-", ""), "[0-9]{0,10}", "");
                    if (!zipGuNM_tmp2.Trim().Equals(""))
                    {
                        if (zipGuNM_tmp2.Substring(zipGuNM_tmp2.Length - 1).Equals("동")) zipGuNM_tmp2 = zipGuNM_tmp2.Substring(0, zipGuNM_tmp2.Length - 1);

                        strZip = "select count(zipcode) from " + Program.tbl["ZIP_OLD"] + " where        left(sido, " + zipSiNM.Length + ")='" + zipSiNM.Replace("'", "`") + "' and        left(dong, " + zipGuNM_tmp2.Length + ")='" + zipGuNM_tmp2.Replace("'", "`") + "'";
                        intExist = (int)cu.nlz(db.getScalarResult(strZip));
                        if (intExist > 0)
                        {
                            zipSiNM = strZENVITEC;
                            zipGuNM = "";
                            zipEdNM = zipGuNM_tmp2;
                        }
                    }
                }

                // Scans from the street start for the first token that parses as an int and keeps
                // it as the main number. int.Parse removes leading zeros, so "012" is stored as
                // "12". Tokens that fail to parse throw, and the empty catch skips them.
                for (int i = addrEd; i < lstAddr.Length; i++)
                {
                    try
                    {
                        zipBlNM = (int.Parse(lstAddr[i].Trim())).ToString();
                        addrEd = i = i + 1;
                        break;
                    }
                    catch { }
                }

                // The next integer token after the main number becomes the sub number. For tokens
                // [A, B, C, 12, 3] with the street start at 2, the main number is "12", the sub
                // number is "3", and addrEd ends at 5.
                for (int i = addrEd; i < lstAddr.Length; i++)
                {
                    try
                    {
                        zipEtcNM = (int.Parse(lstAddr[i].Trim())).ToString();
                        addrEd = i = i + 1;
                        break;
                    }
                    catch { }
                }

                strAddr = "";

                // The tokens from the street start up to, but not including, addrEd make up the
                // street text. The numbers are then removed from it, leaving only name words.
                for (int i = addrSt; i < addrEd; i++) strAddr += lstAddr[i].Trim() + " ";

                if (!zipBlNM.Equals("")) strAddr = strAddr.Replace(zipBlNM, "").Trim();
                if (!zipEtcNM.Equals("")) strAddr = strAddr.Replace(zipEtcNM, "").Trim();

                if (!strAddr.Equals(""))
                {
                    string[] arrAddr = strAddr.Split(' ');
                    strAddr = "";

                    for (int i = 0; i < arrAddr.Length; i++)
                    {
                        // Each remaining word becomes a "ri+bldg like '%word%'" test, and the
                        // tests are joined with OR. Any one word matching the village or building
                        // column is enough.
                        strAddr = strAddr + (strAddr.Equals("") ? "" : " or ") + "ri+bldg like '%" + arrAddr[i] + "%' ";
                    }
                }

                // Only the province prefix is required. The district, dong and word tests are
                // added only when their values are non-empty, so missing parts widen the search
                // instead of blocking it.
                strZip = "SELECT DISTINCT zipcode FROM " + Program.tbl["ZIP_OLD"] + " WHERE LEFT(sido, " + zipSiNM.Length + ")='" + zipSiNM.Replace("'", "`") + "' " + (zipGuNM.Equals("") ? "" : " AND LEFT(gugun, " + zipGuNM.Length + ")='" + zipGuNM.Replace("'", "`") + "' ") + (zipEdNM.Equals("") ? "" : " AND LEFT(dong, " + zipEdNM.Length + ")='" + zipEdNM.Replace("'", "`") + "' ") + (!strAddr.Trim().Equals("") ? " AND (" + strAddr.Trim() + ")" : "") + " ORDER BY 1";

                string zipCodes = "";

                DataSet dsZIP_OLD = db.getSelectResult(strZip);
                if (dsZIP_OLD.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in dsZIP_OLD.Tables[0].Rows)
                    {
                        // Zip codes are stored with their hyphens removed and each is quoted,
                        // ready to paste into the IN list of the road-name query.
                        zipCodes = zipCodes + (zipCodes.Equals("") ? "" : ", ") + "'" + cu.nlb(row[0]).Replace("-", "").Trim() + "' ";
                    }
                }

                // The road-name table keys on hyphen-free zip codes. The code list is used
                // directly when it is not empty; otherwise a subquery picks the codes from ZIP_OLD
                // by province, district and dong prefixes.
                if (!zipCodes.Equals(""))
                {
                    if (cu.cmp(Program.dbKind, "MSSQL")) strZip = "SELECT DISTINCT (ISNULL(시군구, '') + ' ' + ' ' + ISNULL(읍면, '') + ' ' + ISNULL(도로명, '')) AS NAME FROM " + tbl_name + " WHERE 우편번호 IN (" + zipCodes + ")" + " ORDER BY 1";
                    else strZip = "SELECT DISTINCT (IFNULL(시군구, '') + ' ' + ' ' + IFNULL(읍면, '') + ' ' + IFNULL(도로명, '')) AS NAME FROM " + tbl_name + " WHERE 우편번호 IN (" + zipCodes + ")" + " ORDER BY 1";
                }
                else
                {
                    if (cu.cmp(Program.dbKind, "MSSQL")) strZip = "SELECT DISTINCT (ISNULL(시군구, '') + ' ' + ' ' + ISNULL(읍면, '') + ' ' + ISNULL(도로명, '')) AS NAME FROM " + tbl_name + " WHERE 우편번호 IN (SELECT replace(zipcode, '-', '') from " + Program.tbl["ZIP_OLD"] + " where";
                    else strZip = "SELECT DISTINCT (IFNULL(시군구, '') + ' ' + ' ' + IFNULL(읍면, '') + ' ' + IFNULL(도로명, '')) AS NAME FROM " + tbl_name + " WHERE 우편번호 IN (SELECT replace(zipcode, '-', '') from " + Program.tbl["ZIP_OLD"] + " where";
                    strZip = strZip + " LEFT(시도, " + zipSiNM.Length + ")='" + zipSiNM.Replace("'", "`") + "' " + (zipGuNM.Equals("") ? "" : " AND LEFT(시군구, " + zipGuNM.Length + ")='" + zipGuNM.Replace("'", "`") + "' ") + (zipEdNM.Equals("") ? "" : " AND LEFT(읍면, " + zipEdNM.Length + ")='" + zipEdNM.Replace("'", "`") + "' ") + ") ORDER BY 1";
                }

                DataSet dsZENVITEC = db.getSelectResult(strZip);
                // Each distinct district, town and road name string found becomes one candidate in
                // the returned list.
                if (dsZENVITEC.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in dsZENVITEC.Tables[0].Rows)
                    {
                        returnValue.Add(cu.nlb(row[0]));
                    }
                }
                else
                {
                    // When the zip-code route finds nothing, the road-name table is searched by
                    // district and dong text with LIKE.
                    if (cu.cmp(Program.dbKind, "MSSQL")) strZip = "SELECT DISTINCT (ISNULL(시군구, '') + ' ' + ' ' + ISNULL(읍면, '') + ' ' + ISNULL(도로명, '')) AS NAME FROM " + tbl_name + " WHERE (시군구+읍면) LIKE '%" + zipGuNM + "%" + zipEdNM + "%'";
                    else strZip = "SELECT DISTINCT (IFNULL(시군구, '') + ' ' + ' ' + IFNULL(읍면, '') + ' ' + IFNULL(도로명, '')) AS NAME FROM " + tbl_name + " WHERE (시군구+읍면) LIKE '%" + zipGuNM + "%" + zipEdNM + "%'";
                    dsZENVITEC = db.getSelectResult(strZip);
                    if (dsZENVITEC.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in dsZENVITEC.Tables[0].Rows)
                        {
                            returnValue.Add(cu.nlb(row[0]));
                        }
                    }
                }

                sConn.Close();
            }
            catch (Exception E)
            {
                // The failing query and the input address are logged before the exception, so the
                // failing step can be seen in the daily log.
                if(logWrite)
                {
                    textLog(strZip + " : " + oldAddr);
                    textLog((E.Message + E.StackTrace).ToString().Replace("\"", "`").Replace("'", "`").Replace("\n", "").Replace("\r", ""));
                }
            }
            finally
            {
                if (sConn != null) sConn.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Toggles a Y/N column on one row and returns "OK" when db.simpleUpdate returns above
        /// zero, and "ERROR" otherwise. The CASE turns 'Y' into 'N' and any other value, NULL
        /// included, into 'Y'. The id argument is only written to the log.
        /// </summary>
        public string setStatus(string table_name, string key_name, string field_name, string seq, string id)
        {
            string returnValue = "ERROR";

            // seq arrives through aes.Decrypt. Quotes are then stripped, and the result is placed
            // between quotes in the WHERE clause.
            seq = aes.Decrypt(seq, "").Trim().Replace("'", "").Replace("\"", "");
            // The table, key and field names are uppercased but otherwise inserted into the
            // statement unchanged.
            table_name = table_name.ToUpper();
            field_name = field_name.ToUpper();
            key_name = key_name.ToUpper();

            if (logWrite) textLog("setStatus(" + table_name + ", " + key_name + ", " + field_name + ", " + seq + ", " + id + ")");

            string SQL = "UPDATE " + table_name + " SET " + field_name + "=(CASE " + field_name + " WHEN 'Y' THEN 'N' ELSE 'Y' END) WHERE " + key_name + "='" + seq + "'";
            if (db.simpleUpdate(SQL) > 0) returnValue = "OK";

            return returnValue;
        }

        #endregion


        #region 작업자정보

        /// <summary>
        /// Paged list of workers, using the getZENVITEC_OPTIMIZE page formula with rows always
        /// numbered by USR_SEQ.
        /// </summary>
        public ArrayList getUSER_LIST(int pageSize, int page, string where)
        {
            string SQL = "";
            ArrayList returnValue = new ArrayList();
            int total = 0;

            SQL = "SELECT COUNT(USR_SEQ) FROM " + Program.tbl["USER"] + " " + (where.Trim() != "" ? "WHERE " + where : "");
            total = (int)cu.nlz(db.getScalarResult(SQL));

            if (page == 0 && pageSize == 0)
            {
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT ROW_NUMBER() OVER(ORDER BY USR_SEQ) NUM, * FROM " + Program.tbl["USER"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY 1 DESC";
                else SQL = "SELECT * FROM (SELECT @rnum := @rnum + 1 As NUM, " + Program.tbl["USER"] + ".* FROM (SELECT @rnum := 0) r, " + Program.tbl["USER"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY USR_SEQ) T1 ORDER BY 1 DESC";
            }
            else
            {
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY USR_SEQ) NUM, * FROM " + Program.tbl["USER"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + " ORDER BY 1 DESC";
                else SQL = "SELECT * FROM (SELECT @rnum := @rnum + 1 As NUM, " + Program.tbl["USER"] + ".* FROM (SELECT @rnum := 0) r, " + Program.tbl["USER"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY USR_SEQ) T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + " ORDER BY 1 DESC";
            }

            DataSet ds = db.getSelectResult(SQL);

            returnValue.Add(total);
            returnValue.Add(ds);

            return returnValue;
        }

        /// <summary>
        /// Records a login attempt, then checks the device against the worker table. It returns
        /// "OK" when the registered name equals the supplied one, and
        /// "UPDATE,&lt;name&gt;,&lt;state&gt;,&lt;zone&gt;" with each value passed through
        /// aes.Encrypt when they differ. It returns "User Reject" when no active, allowed worker
        /// has this MAC.
        /// </summary>
        public string checkUser(string mac, string no, string name, string state, string zone, string geo, string emp)
        {
            string result = "ERROR";
            int isExist = 0;

            // Every argument goes through aes.Decrypt, Trim and the removal of both quote kinds
            // before use, so later quoting only has to wrap the values.
            mac = aes.Decrypt(mac, "").Trim().Replace("'", "").Replace("\"", "");
            no = aes.Decrypt(no, "").Trim().Replace("'", "").Replace("\"", "");
            name = aes.Decrypt(name, "").Trim().Replace("'", "").Replace("\"", "");
            state = aes.Decrypt(state, "").Trim().Replace("'", "").Replace("\"", "");
            zone = aes.Decrypt(zone, "").Trim().Replace("'", "").Replace("\"", "");
            geo = aes.Decrypt(geo, "").Trim().Replace("'", "").Replace("\"", "");
            emp = aes.Decrypt(emp, "").Trim().Replace("'", "").Replace("\"", "");

            if(logWrite) textLog("checkUser(" + mac + ", " + no + ", " + name + ", " + state + ", " + zone + ", " + geo + ", " + emp + ")");

            string SQL = "";
            // The login-log insert runs before the user check, so rejected devices are recorded
            // too.
            SQL = "INSERT INTO " + Program.tbl["LOGIN_LOG"] + " (LOG_MAC, LOG_GEO, LOG_HP) VALUES ('" + mac.Replace("'", "`") + "', '" + geo.Replace("'", "`") + "', '" + no.Replace("'", "`") + "')";
            db.simpleUpdate(SQL);

            // A worker counts as registered only when USR_USE and USR_ALLOW are both 'Y'. A
            // disabled or unapproved MAC gets "User Reject" even if the row exists.
            SQL = "SELECT USR_NAME, USR_STATE, USR_ZONE FROM " + Program.tbl["USER"] + " WHERE USR_MAC='" + mac + "' AND USR_USE='Y' AND USR_ALLOW='Y'";
            DataRow dr = db.getScalarRowResult(SQL);

            if (dr != null)
            {
                // A row with an empty USR_NAME is treated the same as no row.
                if (!cu.nlb(dr[0]).Equals("")) isExist = 1;
            }

            // For a known device, the last location and access time are updated before the name
            // comparison. MSSQL uses getdate(); the other dialects use CURRENT_TIMESTAMP.
            if (isExist > 0)
            {
                if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "UPDATE " + Program.tbl["USER"] + " SET USR_LAST_GEO='" + geo.Replace("'", "`") + "', USR_LAST_ACC=getdate() WHERE USR_MAC='" + mac.Replace("'", "`") + "'";
                else SQL = "UPDATE " + Program.tbl["USER"] + " SET USR_LAST_GEO='" + geo.Replace("'", "`") + "', USR_LAST_ACC=CURRENT_TIMESTAMP WHERE USR_MAC='" + mac.Replace("'", "`") + "'";
                db.simpleUpdate(SQL);

                // The UPDATE reply returns the server's stored name, state and zone, each passed
                // through aes.Encrypt.
                if (cu.cmp(cu.nlb(dr[0]), name.Replace("'", "`"))) result = "OK";
                else result = "UPDATE," + aes.Encrypt(cu.nlb(dr[0]), "") + "," + aes.Encrypt(cu.nlb(dr[1]), "") + "," + aes.Encrypt(cu.nlb(dr[2]), "");
            }
            else
                result = "User Reject";

            return result;
        }

        /// <summary>
        /// Fetches one worker row by the named column and wraps it in employ. A blank argument
        /// returns null.
        /// </summary>
        public employ selectZenvitecUser(string key_field_name, string value)
        {
            if (key_field_name.Trim() == "" || value.Trim() == "")
                return null;
            else
            {
                string SQL = "";
                if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "SELECT TOP 1 * FROM " + Program.tbl["USER"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "'";
                else SQL = "SELECT * FROM " + Program.tbl["USER"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "' LIMIT 1";
                return new employ(db.getScalarRowResult(SQL));
            }
        }

        /// <summary>
        /// Saves a worker from the admin side. A seq of 0 goes through setEmployee, and 1 or 0 is
        /// returned for its "OK" or other result. Any other seq runs a direct UPDATE by USR_SEQ and
        /// returns db.simpleUpdate's value.
        /// </summary>
        public int saveEmp(employ emp)
        {
            string SQL = "";

            if (cu.nlz(emp.seq) == 0)
            {
                // The fields are passed through aes.Encrypt only because setEmployee runs every
                // argument through aes.Decrypt. Location and device info are sent as empty
                // strings.
                string strResult = setEmployee(aes.Encrypt(emp.mac, ""), aes.Encrypt(emp.hp, ""), aes.Encrypt(emp.name, ""), aes.Encrypt(emp.state, ""), aes.Encrypt(emp.zone, ""), aes.Encrypt("", ""), aes.Encrypt("", ""), aes.Encrypt(emp.emp_no, ""), aes.Encrypt(emp.vendor, ""), aes.Encrypt(emp.allow, ""));
                if (cu.cmp(strResult, "OK")) return 1;
                else return 0;
            }
            else
            {
                // Every editable column is overwritten from emp, with nulls passed through cu.nlb
                // and quotes turned into backticks. USR_SEQ is placed unquoted after cu.nlz.
                SQL = "UPDATE " + Program.tbl["USER"] + " SET USR_STATE='" + cu.nlb(emp.state).Replace("'", "`") + "', USR_ZONE='" + cu.nlb(emp.zone).Replace("'", "`") + "', USR_NAME='" + cu.nlb(emp.name).Replace("'", "`") + "', USR_EMP_NO='" + cu.nlb(emp.emp_no).Replace("'", "`") + "', USR_HP='" + cu.nlb(emp.hp).Replace("'", "`") + "', USR_MAC='" + cu.nlb(emp.mac).Replace("'", "`") + "', USR_ALLOW='" + cu.nlb(emp.allow).Replace("'", "`") + "', USR_USE='" + cu.nlb(emp.use).Replace("'", "`") + "', USR_VENDOR='" + cu.nlb(emp.vendor).Replace("'", "`") + "' WHERE USR_SEQ=" + cu.nlz(emp.seq);
                return db.simpleUpdate(SQL);
            }
        }

        /// <summary>
        /// Registers a worker device from values passed through aes and returns "OK" or "". A MAC
        /// already in the table returns "OK" without changing anything. So registering the same
        /// device twice is accepted, and the first row's data stays.
        /// </summary>
        public string setEmployee(string mac, string no, string name, string state, string zone, string geo, string info, string emp, string vendor, string allow)
        {
            string result = "";
            mac = aes.Decrypt(mac, "").Trim().Replace("'", "").Replace("\"", "");
            no = aes.Decrypt(no, "").Trim().Replace("'", "").Replace("\"", "");
            name = aes.Decrypt(name, "").Trim().Replace("'", "").Replace("\"", "");
            emp = aes.Decrypt(emp, "").Trim().Replace("'", "").Replace("\"", "");
            state = aes.Decrypt(state, "").Trim().Replace("'", "").Replace("\"", "");
            zone = aes.Decrypt(zone, "").Trim().Replace("'", "").Replace("\"", "");
            geo = aes.Decrypt(geo, "").Trim().Replace("'", "").Replace("\"", "");
            info = aes.Decrypt(info, "").Trim().Replace("'", "").Replace("\"", "");
            vendor = aes.Decrypt(vendor, "").Trim().Replace("'", "").Replace("\"", "");
            allow = aes.Decrypt(allow, "").Trim().Replace("'", "").Replace("\"", "");

            string sqlChkMac = "";
            Hashtable hash;

            sqlChkMac = "SELECT COUNT(*) FROM " + Program.tbl["USER"] + " WHERE USR_MAC='" + mac.Replace("'", "`") + "'";
            // The duplicate check is on MAC only. A second MAC with the same phone number counts
            // as a new worker.
            if (cu.nlz(db.getScalarResult(sqlChkMac)) > 0)
            {
                if(logWrite) textLog("dupEmployee(" + mac + ", " + no + ", " + name + ", " + state + ", " + zone + ", " + geo + ", " + info + ")");
                return "OK";
            }
            else
            {
                if(logWrite) textLog("setEmployee(" + mac + ", " + no + ", " + name + ", " + state + ", " + zone + ", " + geo + ", " + info + ")");
                hash = new Hashtable();

                hash.Add("USR_MAC", mac);
                hash.Add("USR_HP", no);
                hash.Add("USR_EMP_NO", emp);
                hash.Add("USR_NAME", name);
                hash.Add("USR_STATE", state);
                hash.Add("USR_ZONE", zone);
                hash.Add("USR_INIT_GEO", geo);
                hash.Add("USR_HP_INFO", info);
                hash.Add("USR_VENDOR", vendor);
                hash.Add("USR_ALLOW", allow);

                // The MAC count is taken a second time just before inserting. An insert with seq
                // "0" is tried first. If it returns 0 or less, db.saveRow is called again, keyed
                // on USR_MAC with the extra condition USR_HP = phone. If both fail, the result
                // stays "".
                if (cu.nlz(db.getScalarResult(sqlChkMac)) < 1)
                    if (db.saveRow(Program.tbl["USER"], "USR_SEQ", "0", hash, "", true) > 0)
                        result = "OK";
                    else if (db.saveRow(Program.tbl["USER"], "USR_MAC", mac, hash, "USR_HP='" + no + "'", true) > 0)
                        result = "OK";
            }

            return result;
        }

        #endregion

        #region 기본정보

        /// <summary>
        /// Generic form of the paged list for any table. The caller supplies the table, the counted
        /// key column and the numbering order, and the same page formula as getZENVITEC_OPTIMIZE
        /// applies.
        /// </summary>
        public ArrayList getPagedLIST(string table_name, string key, string order, int pageSize, int page, string where)
        {
            string SQL = "";
            ArrayList returnValue = new ArrayList();
            int total = 0;

            SQL = "SELECT COUNT(" + key + ") FROM " + table_name + " " + (where.Trim() != "" ? "WHERE " + where : "");
            total = (int)cu.nlz(db.getScalarResult(SQL));

            if (page == 0 && pageSize == 0)
            {
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") NUM, * FROM " + table_name + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY 1 DESC";
                else SQL = "SELECT * FROM (SELECT @rnum := @rnum + 1 As NUM, " + table_name + ".* FROM (SELECT @rnum := 0) r, " + table_name + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY " + order + ") T1 ORDER BY 1 DESC";
            }
            else
            {
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") NUM, * FROM " + table_name + " " + (where.Trim() != "" ? "WHERE " + where : "") + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + " ORDER BY 1 DESC";
                else SQL = "SELECT * FROM (SELECT @rnum := @rnum + 1 As NUM, " + table_name + ".* FROM (SELECT @rnum := 0) r, " + table_name + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY " + order + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + " ORDER BY 1 DESC";
            }

            DataSet ds = db.getSelectResult(SQL);

            returnValue.Add(total);
            returnValue.Add(ds);

            return returnValue;
        }

        /// <summary>
        /// Fetches a code row by the named column and wraps it in Code. A blank argument returns
        /// null. The non-MSSQL query has no LIMIT here, unlike the other lookups.
        /// </summary>
        public Code selectZenvitecCode(string key_field_name, string value)
        {
            if (key_field_name.Trim() == "" || value.Trim() == "")
                return null;
            else
            {
                string SQL = "";
                if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "SELECT TOP 1 * FROM " + Program.tbl["CODE"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "'";
                else SQL = "SELECT * FROM " + Program.tbl["CODE"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "'";
                return new Code(db.getScalarRowResult(SQL));
            }
        }

        /// <summary>
        /// Saves a code row's KIND, CODE and NAME under key SEQ, then sets the `USE` column in a
        /// separate update. It returns 1 when the save applied or the row already existed, -1 when
        /// a new row got no positive seq, and 0 for a null argument.
        /// </summary>
        public long saveZenvitecCode(Code code)
        {
            if (code == null) return 0;

            Hashtable hash = new Hashtable();

            hash.Add("KIND", code.kind);
            hash.Add("CODE", code.code);
            hash.Add("NAME", code.name);

            long lastSeq = db.saveRow(Program.tbl["CODE"].ToString(), "SEQ", code.seq, hash, "", true);
            // && binds tighter than ||, so this reads "(new and saved) or existing". An existing
            // row goes on to the USE update whatever saveRow returned.
            if (cu.nlz(code.seq) == 0 && lastSeq > 0 || cu.nlz(code.seq) > 0)
            {
                // For an existing row, its own seq is used instead of saveRow's return value, so
                // the follow-up update targets the edited row.
                if (cu.nlz(code.seq) > 0) lastSeq = cu.nlz(code.seq);
                // USE is quoted with backticks in this statement and is set by this separate
                // update rather than through the hash.
                db.simpleUpdate("update " + Program.tbl["CODE"] + " set `USE`='" + code.use + "' where SEQ='" + lastSeq + "'");
                
                return 1;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Fetches an active department (DEP_USE='Y') by the named column and wraps it in Depart. A
        /// blank argument returns null.
        /// </summary>
        public Depart selectZenvitecDepart(string key_field_name, string value)
        {
            if (key_field_name.Trim() == "" || value.Trim() == "")
                return null;
            else
            {
                string SQL = "";
                if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "SELECT TOP 1 * FROM " + Program.tbl["DEPART"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "' AND DEP_USE='Y'";
                else SQL = "SELECT * FROM " + Program.tbl["DEPART"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "' AND DEP_USE='Y' LIMIT 1";
                return new Depart(db.getScalarRowResult(SQL));
            }
        }

        /// <summary>
        /// Returns how many departments already use this code. A blank code returns 1, so callers
        /// checking for zero treat a blank code as taken.
        /// </summary>
        public int checkZenvitecDepartCode(string code)
        {
            if (code.Trim() == "")
                return 1;
            else
            {
                string SQL = "SELECT COUNT(DEP_CODE) FROM " + Program.tbl["DEPART"] + " WHERE DEP_CODE='" + code.Replace("'", "`") + "'";
                return (int)cu.nlz(db.getScalarResult(SQL));
            }
        }

        /// <summary>
        /// Saves a department under DEP_SEQ. DEP_LAST_ACC is stamped on every save, and
        /// DEP_INIT_ACC only when seq is 0 under cu.nlz.
        /// </summary>
        public long saveZenvitecDepart(Depart dep)
        {
            if (dep == null) return 0;

            Hashtable hash = new Hashtable();

            hash.Add("DEP_CODE", dep.code);
            hash.Add("DEP_MAIN", dep.main);
            hash.Add("DEP_SUB", dep.sub);
            hash.Add("DEP_OLDMAIN", dep.oldmain);
            hash.Add("DEP_OLDSUB", dep.oldsub);
            hash.Add("DEP_TEL", dep.tel);
            hash.Add("DEP_ZIP", dep.zip);
            hash.Add("DEP_ADDR1", dep.addr1);
            hash.Add("DEP_ADDR2", dep.addr2);
            hash.Add("DEP_LAST_ACC", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
            hash.Add("DEP_USE", dep.use);

            if (cu.nlz(dep.seq) == 0) hash.Add("DEP_INIT_ACC", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));

            return db.saveRow(Program.tbl["DEPART"], "DEP_SEQ", dep.seq, hash, "", true);
        }

        /// <summary>
        /// Returns the USR_STATE of the active worker with this phone number. getDepart and
        /// getDepartAll use this as the worker's main department name.
        /// </summary>
        public string getDepartMainNameFromPhoneNo(string no)
        {
            return cu.nlb(db.getScalarResult("SELECT USR_STATE FROM " + Program.tbl["USER"] + " WHERE USR_HP='" + cu.nlb(no).Replace("'", "`") + "' AND USR_USE='Y'"));
        }

        /// <summary>
        /// Returns the DEP_CODE whose DEP_MAIN equals the state of the active worker with this
        /// phone number, in a single nested query.
        /// </summary>
        public string getDepartCodeFromPhoneNo(string no)
        {
            return cu.nlb(db.getScalarResult("SELECT DEP_CODE FROM " + Program.tbl["DEPART"] + " WHERE DEP_MAIN=(SELECT USR_STATE FROM " + Program.tbl["USER"] + " WHERE USR_HP='" + cu.nlb(no).Replace("'", "`") + "' AND USR_USE='Y')"));
        }

        /// <summary>
        /// Returns a '|'-joined list of department names. It lists DEP_SUB values under `main`, or
        /// the DEP_MAIN list when `main` is blank. A non-empty phone number replaces `main` with
        /// that worker's state before the query.
        /// </summary>
        public string getDepart(string main, string no)
        {
            string returnValue = "";
            string SQL = "";

            if (!no.Equals("")) main = getDepartMainNameFromPhoneNo(no);

            // RTRIM on DEP_MAIN lets a main name stored with trailing spaces still match the
            // trimmed value from the caller.
            if (main.Trim().Equals("")) SQL = "SELECT DISTINCT DEP_MAIN FROM " + Program.tbl["DEPART"] + " ORDER BY DEP_MAIN";
            else SQL = "SELECT DISTINCT DEP_SUB FROM " + Program.tbl["DEPART"] + " WHERE RTRIM(DEP_MAIN)='" + main + "' ORDER BY DEP_SUB";

            DataSet ds = db.getSelectResult(SQL);

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                    returnValue += (returnValue.Trim() == "" ? "" : "|") + cu.nlb(row[0]);
            }
            else if (!main.Trim().Equals(""))
            {
                // A main name with no sub-departments falls back to the list of all main names.
                // The recursive call passes blanks, so it takes the main-list branch once and
                // stops.
                returnValue = getDepart("", "");
            }

            return returnValue;
        }

        /// <summary>
        /// Returns "value\tlabel" entries joined by '|'. For the main list, value and label are
        /// both the main name. Under a given main, the value is DEP_CODE and the label is DEP_SUB.
        /// Unlike getDepart, there is no fallback when nothing matches.
        /// </summary>
        public string getDepartCode(string main)
        {
            string returnValue = "";
            string SQL = "";

            if (main.Trim().Equals("")) SQL = "SELECT DISTINCT DEP_MAIN FROM " + Program.tbl["DEPART"] + " ORDER BY DEP_MAIN";
            else SQL = "SELECT DISTINCT DEP_CODE, DEP_SUB FROM " + Program.tbl["DEPART"] + " WHERE RTRIM(DEP_MAIN)='" + main + "' ORDER BY DEP_SUB";

            DataSet ds = db.getSelectResult(SQL);

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    if (main.Trim().Equals(""))
                        returnValue += (returnValue.Trim() == "" ? "" : "|") + cu.nlb(row[0]) + "\t" + cu.nlb(row[0]);
                    else
                        returnValue += (returnValue.Trim() == "" ? "" : "|") + cu.nlb(row[0]) + "\t" + cu.nlb(row[1]);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the DEP_MAIN and DEP_SUB row for a department code, with single quotes removed
        /// from the code.
        /// </summary>
        public DataRow getDepartRowFromCode(string code)
        {
            return db.getScalarRowResult("SELECT DISTINCT DEP_MAIN, DEP_SUB FROM " + Program.tbl["DEPART"] + " WHERE DEP_CODE='" + code.Replace("'", "") + "'");
        }

        /// <summary>
        /// Reverse lookup: returns the DEP_CODE for a main and sub name pair, with single quotes
        /// removed from both.
        /// </summary>
        public string getDepartCodeFromMainSub(string main, string sub)
        {
            return db.getScalarResult("SELECT DEP_CODE FROM " + Program.tbl["DEPART"] + " WHERE DEP_MAIN='" + main.Replace("'", "") + "' AND DEP_SUB='" + sub.Replace("'", "") + "'");
        }

        /// <summary>
        /// Returns every department as "sub\tmain\tcode" entries joined by '|', ordered by main
        /// name.
        /// </summary>
        public string getDepartAll()
        {
            string returnValue = "";
            string SQL = "";

            SQL = "SELECT DISTINCT DEP_CODE, DEP_MAIN, DEP_SUB FROM " + Program.tbl["DEPART"] + " ORDER BY DEP_MAIN";

            DataSet ds = db.getSelectResult(SQL);

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                    returnValue += (returnValue.Trim() == "" ? "" : "|") + cu.nlb(row[2]) + "\t" + cu.nlb(row[1]) + "\t" + cu.nlb(row[0]);
            }

            return returnValue;
        }

        /// <summary>
        /// Same output shape as getDepartAll(), limited to the worker's main department when the
        /// phone number maps to one. An unknown phone leaves usrDepart empty, and all departments
        /// are returned.
        /// </summary>
        public string getDepartAll(string no)
        {
            string returnValue = "";
            string SQL = "";
            string usrDepart = "";

            if (!no.Equals("")) usrDepart = getDepartMainNameFromPhoneNo(no);

            SQL = "SELECT DEP_CODE, DEP_MAIN, DEP_SUB FROM " + Program.tbl["DEPART"] + (usrDepart.Equals("") ? "" : " WHERE DEP_MAIN='" + usrDepart + "'") + " ORDER BY DEP_MAIN";

            DataSet ds = db.getSelectResult(SQL);

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                    returnValue += (returnValue.Trim() == "" ? "" : "|") + cu.nlb(row[2]) + "\t" + cu.nlb(row[1]) + "\t" + cu.nlb(row[0]);
            }

            return returnValue;
        }

        /// <summary>
        /// Returns codes as "seq\tkind\tcode\tname" entries joined by '|', ordered by kind then
        /// code. An empty kind lists every kind.
        /// </summary>
        public string getCode(string kind)
        {
            string returnValue = "";
            string SQL = "";

            if (kind == "") SQL = "SELECT SEQ, KIND, CODE, NAME FROM " + Program.tbl["CODE"] + " ORDER BY KIND, CODE";
            else SQL = "SELECT SEQ, KIND, CODE, NAME FROM " + Program.tbl["CODE"] + " WHERE KIND='" + cu.nlb(kind).Replace("'", "`") + "' ORDER BY KIND, CODE";

            DataSet ds = db.getSelectResult(SQL);

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    returnValue += (returnValue.Trim() == "" ? "" : "|") + cu.nlb(row[0]) + "\t" + cu.nlb(row[1]) + "\t" + cu.nlb(row[2]) + "\t" + cu.nlb(row[3]);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the worker's state and zone as "state|zone" for the given phone number. The two
        /// dialect branches build the same string, MSSQL with + and the others with CONCAT.
        /// </summary>
        public string getEmpDepart(string hp)
        {
            string SQL = "";

            if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "select (RTRIM(USR_STATE) + '|' + RTRIM(USR_ZONE)) DEPT from " + Program.tbl["USER"] + " where USR_HP='" + hp.Replace("'", "`") + "'"; 
            else SQL = "select CONCAT(RTRIM(USR_STATE), '|', RTRIM(USR_ZONE)) DEPT from " + Program.tbl["USER"] + " where USR_HP='" + hp.Replace("'", "`") + "'";

            return db.getScalarResult(SQL);
        }

        /// <summary>
        /// The DEP_CODE column in this result is "main|sub" text, not the stored DEP_CODE. DEP_NAME
        /// is the same pair joined with a space. getDepartDropDownCode returns the stored code
        /// instead.
        /// </summary>
        public DataSet getDepartDropDown()
        {
            string SQL = "";

            if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "SELECT (RTRIM(DEP_MAIN) + '|' + RTRIM(DEP_SUB)) DEP_CODE, (RTRIM(DEP_MAIN) + ' ' + RTRIM(DEP_SUB)) DEP_NAME FROM " + Program.tbl["DEPART"] + " ORDER BY DEP_MAIN, DEP_SUB"; 
            else SQL = "SELECT CONCAT(RTRIM(DEP_MAIN), '|', RTRIM(DEP_SUB)) DEP_CODE, CONCAT(RTRIM(DEP_MAIN), ' ', RTRIM(DEP_SUB)) DEP_NAME FROM " + Program.tbl["DEPART"] + " ORDER BY DEP_MAIN, DEP_SUB";

            return db.getSelectResult(SQL);
        }

        /// <summary>
        /// Same list as getDepartDropDown, but the value column is the real DEP_CODE.
        /// </summary>
        public DataSet getDepartDropDownCode()
        {
            string SQL = "";

            if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "SELECT DEP_CODE, (RTRIM(DEP_MAIN) + ' ' + RTRIM(DEP_SUB)) DEP_NAME FROM " + Program.tbl["DEPART"] + " ORDER BY DEP_MAIN, DEP_SUB";
            else SQL = "SELECT DEP_CODE, CONCAT(RTRIM(DEP_MAIN), ' ', RTRIM(DEP_SUB)) DEP_NAME FROM " + Program.tbl["DEPART"] + " ORDER BY DEP_MAIN, DEP_SUB";

            return db.getSelectResult(SQL);
        }

        #endregion

        #region 출동승인
        /// <summary>
        /// Saves a work-approval row under WKA_SEQ. WKA_INPUT is set only for a new row, with seq 0
        /// under cu.nlz, so later edits keep the original input time.
        /// </summary>
        public long saveWorkAllow(work_allow allow)
        {
            if (allow == null) return 0;

            Hashtable hash = new Hashtable();

            hash.Add("WKA_REGNO", allow.regno);
            hash.Add("WKA_DEPART", allow.depart);
            hash.Add("WKA_VENDOR", allow.vendor);
            hash.Add("WKA_AREA", allow.reg_area);
            hash.Add("WKA_SECTION", allow.reg_section);
            hash.Add("WKA_A_DATE", allow.reg_date);
            hash.Add("WKA_A_EA", allow.reg_ea);
            hash.Add("WKA_SIDO", allow.sido);
            hash.Add("WKA_GUDONG", allow.gudong);
            hash.Add("WKA_MEMO", allow.memo);
            hash.Add("WKA_IMG", allow.img);
            hash.Add("WKA_WRITER", allow.writer);
            hash.Add("WKA_GEO", allow.geo);
            hash.Add("WKA_USE", allow.use_yn);

            if (cu.nlz(allow.seq) == 0) hash.Add("WKA_INPUT", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));

            return db.saveRow(Program.tbl["WORK_ALLOW"], "WKA_SEQ", allow.seq, hash, "", true);
        }


        /// <summary>
        /// Paged list of work-diary rows, using the getZENVITEC_OPTIMIZE page formula with rows
        /// always numbered by WKD_SEQ.
        /// </summary>
        public ArrayList getWorkDinys(int pageSize, int page, string where)
        {
            string SQL = "";
            ArrayList returnValue = new ArrayList();
            int total = 0;

            SQL = "SELECT COUNT(WKD_SEQ) FROM " + Program.tbl["WORK_DINY"] + " " + (where.Trim() != "" ? "WHERE " + where : "");
            total = (int)cu.nlz(db.getScalarResult(SQL));

            if (page == 0 && pageSize == 0)
            {
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT ROW_NUMBER() OVER(ORDER BY WKD_SEQ) NUM, * FROM " + Program.tbl["WORK_DINY"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY 1 DESC";
                else SQL = "SELECT * FROM (SELECT @rnum := @rnum + 1 As NUM, " + Program.tbl["WORK_DINY"] + ".* FROM (SELECT @rnum := 0) r, " + Program.tbl["WORK_DINY"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY WKD_SEQ) T1 ORDER BY 1 DESC";
            }
            else
            {
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY WKD_SEQ) NUM, * FROM " + Program.tbl["WORK_DINY"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + " ORDER BY 1 DESC";
                else SQL = "SELECT * FROM (SELECT @rnum := @rnum + 1 As NUM, " + Program.tbl["WORK_DINY"] + ".* FROM (SELECT @rnum := 0) r, " + Program.tbl["WORK_DINY"] + " " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY WKD_SEQ) T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + " ORDER BY 1 DESC";
            }

            DataSet ds = db.getSelectResult(SQL);

            returnValue.Add(total);
            returnValue.Add(ds);

            return returnValue;
        }

        /// <summary>
        /// Saves a work-diary row under WKD_SEQ. WKD_INPUT is set only when the row is new.
        /// </summary>
        public long saveWorkDiny(work_diny diny)
        {
            if (diny == null) return 0;

            Hashtable hash = new Hashtable();

            hash.Add("WKD_COM_CODE", diny.com_code);
            hash.Add("WKD_COM_MAIN", diny.com_main);
            hash.Add("WKD_COM_SUB", diny.com_sub);
            hash.Add("WKD_SIDO", diny.sido);
            hash.Add("WKD_GUDONG", diny.gudong);
            hash.Add("WKD_POLL_NO", diny.pole);
            hash.Add("WKD_COM_NO", diny.comNo);
            hash.Add("WKD_MEMO", diny.memo);
            hash.Add("WKD_IMG", diny.img);
            hash.Add("WKD_PHONE", diny.phone);
            hash.Add("WKD_COLLECTER", diny.collecter);
            hash.Add("WKD_GEO", diny.geo);
            hash.Add("WKD_USE", diny.use_yn);

            if (cu.nlz(diny.seq) == 0) hash.Add("WKD_INPUT", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));

            return db.saveRow(Program.tbl["WORK_DINY"], "WKD_SEQ", diny.seq, hash, "", true);
        }
        #endregion

        #region 전주조사_새버전
        /// <summary>
        /// Builds a WRITER IN(...) fragment from the phone, MAC and employee number of every worker
        /// with this name. Unlike getUserWhereFromName, no match returns "". A caller that pastes
        /// it in unchanged gets no writer filter instead of an always-false one.
        /// </summary>
        public string getPoleCheckUserFromName(string name)
        {
            string inStr = "";
            DataSet d = db.getSelectResult("SELECT USR_HP, USR_MAC, USR_EMP_NO FROM " + Program.tbl["USER"] + " WHERE USR_NAME='" + name.Replace("'", "") + "'");
            if (d != null && d.Tables.Count > 0 && d.Tables[0].Rows.Count > 0)
            {
                inStr = " WRITER IN(''";

                foreach (DataRow row in d.Tables[0].Rows)
                {
                    inStr += ",'" + cu.nlb(row[0]) + "', '" + cu.nlb(row[1]) + "', '" + cu.nlb(row[2]) + "'";
                }

                inStr += ") ";
            }

            return inStr;
        }

        /// <summary>
        /// Paged list of pole-check rows, using the count-then-page scheme of getZENVITEC_OPTIMIZE
        /// with a caller-supplied order.
        /// </summary>
        public ArrayList getZENVITEC_POLECHECKLIST(int pageSize, int page, string where, string order)
        {
            string SQL = "";
            ArrayList returnValue = new ArrayList();
            int total = 0;

            SQL = "SELECT COUNT(SEQ) FROM zenvitec_pole_check " + (where.Trim() != "" ? "WHERE " + where : "");
            total = (int)cu.nlz(db.getScalarResult(SQL));

            if (page == 0 && pageSize == 0)
            {
                // Only the non-MSSQL and non-SQLite branches add the COLLECTOR name, matched on
                // WRITER. MSSQL and SQLite results have no COLLECTOR column.
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") NUM, * FROM zenvitec_pole_check " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY 1 DESC";
                else SQL = "SELECT T1.*, (SELECT USR_NAME FROM ZENVITEC_USER WHERE USR_HP=T1.WRITER OR USR_EMP_NO=T1.WRITER OR REPLACE(USR_MAC, ':', '')=T1.WRITER LIMIT 1) COLLECTOR FROM (SELECT @rnum := @rnum + 1 As NUM, zenvitec_pole_check.* FROM (SELECT @rnum := 0) r, zenvitec_pole_check " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY " + order + ") T1 ORDER BY 1 DESC";
            }
            else
            {
                if (cu.cmp(Program.dbKind, "MSSQL") || cu.cmp(Program.dbKind, "SQLITE")) SQL = "SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY " + order + ") NUM, * FROM zenvitec_pole_check " + (where.Trim() != "" ? "WHERE " + where : "") + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + " ORDER BY 1 DESC";
                else SQL = "SELECT A.*, (SELECT USR_NAME FROM ZENVITEC_USER WHERE USR_HP=A.WRITER OR USR_EMP_NO=A.WRITER OR REPLACE(USR_MAC, ':', '')=A.WRITER LIMIT 1) COLLECTOR FROM (SELECT * FROM (SELECT @rnum := @rnum + 1 As NUM, zenvitec_pole_check.* FROM (SELECT @rnum := 0) r, zenvitec_pole_check " + (where.Trim() != "" ? "WHERE " + where : "") + " ORDER BY " + order + ") T1 WHERE FLOOR((" + total + " - NUM) / " + pageSize + ") = " + page + ") A ORDER BY 1 DESC";
            }

            DataSet ds = db.getSelectResult(SQL);

            returnValue.Add(total);
            returnValue.Add(ds);

            return returnValue;
        }

        /// <summary>
        /// Saves a pole-check row into zenvitec_pole_check under the key column "seq". REGDATE
        /// comes from the caller here rather than from the server clock.
        /// </summary>
        public long savePoleCheck(pole_check check)
        {
            if (check == null) return 0;

            Hashtable hash = new Hashtable();

            hash.Add("DEPT_MAIN", check.dept_main);
            hash.Add("DEPT_SUB", check.dept_sub);
            hash.Add("DEPT_CODE", check.dept_code);
            hash.Add("COMP_NO", check.comp_no);
            hash.Add("POLE_NO", check.pole_no);
            hash.Add("CHECK01", check.check01);
            hash.Add("CHECK02", check.check02);
            hash.Add("CHECK03", check.check03);
            hash.Add("CHECK04", check.check04);
            hash.Add("CHECK05", check.check05);
            hash.Add("CHECK06", check.check06);
            hash.Add("CHECK07", check.check07);
            hash.Add("CHECK08", check.check08);
            hash.Add("CHECK09", check.check09);
            hash.Add("CHECK10", check.check10);
            hash.Add("CHECK11", check.check11);
            hash.Add("CHECK12", check.check12);
            hash.Add("CHECK13", check.check13);
            hash.Add("CHECK14", check.check14);
            hash.Add("CHECK15", check.check15);
            hash.Add("CHECK_EX", check.check_ex);
            hash.Add("MEMO", check.memo);
            hash.Add("PHOTO01", check.photo01);
            hash.Add("PHOTO02", check.photo02);
            hash.Add("PHOTO03", check.photo03);
            hash.Add("PHOTO04", check.photo04);
            hash.Add("PHOTO05", check.photo05);
            hash.Add("PHOTO06", check.photo06);
            hash.Add("PHOTO07", check.photo07);
            hash.Add("PHOTO08", check.photo08);
            hash.Add("PHOTO09", check.photo09);
            hash.Add("PHOTO10", check.photo10);
            hash.Add("WRITER", check.writer);
            hash.Add("GEODATA", check.geodata);
            hash.Add("REGDATE", check.regdate);
            hash.Add("USEYN", check.useyn);

            return db.saveRow("zenvitec_pole_check", "seq", check.seq, hash, "", true);
        }

        /// <summary>
        /// Fetches one pole-check row by the named column and wraps it in pole_check. A blank
        /// argument returns null.
        /// </summary>
        public pole_check selectZenvitecPoleCheckList(string key_field_name, string value)
        {
            if (key_field_name.Trim() == "" || value.Trim() == "")
                return null;
            else
            {
                string SQL = "";
                if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "SELECT TOP 1 * FROM zenvitec_pole_check WHERE " + key_field_name + "='" + value.Replace("'", "`") + "'";
                else SQL = "SELECT * FROM zenvitec_pole_check WHERE " + key_field_name + "='" + value.Replace("'", "`") + "' LIMIT 1";
                return new pole_check(db.getScalarRowResult(SQL));
            }
        }
        #endregion


        #region 관리자메뉴

        /// <summary>
        /// Returns a '|'-joined list from ZIP_OLD: all sido values for a blank input, or the gugun
        /// values under the given sido. The input goes through aes.Decrypt and has quotes stripped.
        /// On an exception, the SQL and the error are logged, and whatever was gathered is
        /// returned.
        /// </summary>
        public string getArea(string sido)
        {
            string returnValue = "";

            sido = aes.Decrypt(sido, "").Trim().Replace("'", "").Replace("\"", "");

            dbConn conObj = new dbConn();
            SqlConnection sConn = null;
            string SQL = "";

            try
            {
                sConn = conObj.getConnection(sConn, true);

                sConn.Open();

                // The table name is prefixed with "dbo." in both queries, and the sido comparison
                // uses RTRIM on the stored value.
                if (sido == "") SQL = "SELECT DISTINCT sido FROM dbo." + Program.tbl["ZIP_OLD"] + " ORDER BY sido";
                else SQL = "SELECT DISTINCT gugun FROM dbo." + Program.tbl["ZIP_OLD"] + " WHERE RTRIM(sido)='" + sido + "' ORDER BY gugun";

                DataSet ds = db.getSelectResult(SQL);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                        returnValue += (returnValue.Trim() == "" ? "" : "|") + cu.nlb(row[0]);
                }

                sConn.Close();
            }
            catch (Exception E)
            {
                if(logWrite)
                {
                    textLog(SQL);
                    textLog((E.Message + E.StackTrace).ToString().Replace("\"", "`").Replace("'", "`").Replace("\n", "").Replace("\r", ""));
                }
            }
            finally
            {
                if (sConn != null) sConn.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the ADM_SEQ of an active admin whose ID and password both match, passed through
        /// cu.nlz. The result is 0 when any of id, pass or ip is blank, and that check happens
        /// before any query or log write.
        /// </summary>
        public long checkAdmin(string id, string pass, string ip, string page)
        {
            if (id.Trim() == "" || ip.Trim() == "" || pass.Trim() == "") return 0;

            string SQL = "";
            string log = "";

            SQL = "SELECT ADM_SEQ FROM " + Program.tbl["ADMIN"] + " WHERE ADM_ID='" + id.Replace("'", "`") + "' AND ADM_PWD='" + pass.Replace("'", "`") + "' AND ADM_USE='Y'";
            log = "checkAdmin : " + id + ", ip=" + ip;
            // The attempt is written to the admin log before the credential query runs, so failed
            // logins are recorded as well.
            writeDBlog(page, log);

            return cu.nlz(db.getScalarResult(SQL));
        }

        /// <summary>
        /// True when an active admin with this ID exists. No password is checked.
        /// </summary>
        public bool checkAdmin(string id)
        {
            if (id.Trim() == "") return false;

            string SQL = "SELECT ADM_SEQ FROM " + Program.tbl["ADMIN"] + " WHERE ADM_ID='" + id.Replace("'", "`") + "' AND ADM_USE='Y'";

            return cu.nlz(db.getScalarResult(SQL)) > 0 ? true : false;
        }

        /// <summary>
        /// Returns the active admin's ADM_LEVEL. A blank ID or no row returns 99, the same default
        /// getKDNmenu uses for an unknown admin. A non-numeric level makes int.Parse throw.
        /// </summary>
        public int getAdminLevel(string id)
        {
            if (id.Trim() == "") return 99;

            string SQL = "SELECT ADM_LEVEL FROM " + Program.tbl["ADMIN"] + " WHERE ADM_ID='" + id.Replace("'", "`") + "' AND ADM_USE='Y'";

            string v = db.getScalarResult(SQL);
            if (cu.cmp(v, "")) return 99;
            else return int.Parse(v);
        }

        /// <summary>
        /// Returns the active admin's ADM_SCOPE text. A blank ID returns the literal "'0'",
        /// including its single quotes.
        /// </summary>
        public string getAdminScope(string id)
        {
            if (id.Trim() == "") return "'0'";

            string SQL = "SELECT ADM_SCOPE FROM " + Program.tbl["ADMIN"] + " WHERE ADM_ID='" + id.Replace("'", "`") + "' AND ADM_USE='Y'";

            string v = db.getScalarResult(SQL);

            return v;
        }

        /// <summary>
        /// Returns the menu pages the admin may see as "page|name" entries separated by tabs, in
        /// PRM_ORDER. A blank seq returns "".
        /// </summary>
        public string getKDNmenu(string seq, string page, string ip, bool isLog)
        {
            if (seq.Trim() == "") return "";

            string menu = "";
            string SQL = "";
            string log = "";

            // A page is listed when its PRM_LEVEL is at least the admin's level, with 99 used when
            // the admin is not found. A level-1 admin therefore sees pages of level 1 and up,
            // while an unknown admin sees only pages of level 99 or higher.
            if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "SELECT PRM_PAGE, PRM_NAME FROM " + Program.tbl["PERMISSION"] + " WHERE PRM_MENU='Y' AND PRM_LEVEL >= ISNULL((SELECT TOP 1 ADM_LEVEL FROM " + Program.tbl["ADMIN"] + " WHERE ADM_SEQ='" + seq.Replace("'", "`") + "'), 99) AND PRM_USE='Y' ORDER BY PRM_ORDER";
            else SQL = "SELECT PRM_PAGE, PRM_NAME FROM " + Program.tbl["PERMISSION"] + " WHERE PRM_MENU='Y' AND PRM_LEVEL >= IFNULL((SELECT ADM_LEVEL FROM " + Program.tbl["ADMIN"] + " WHERE ADM_SEQ='" + seq.Replace("'", "`") + "' LIMIT 1), 99) AND PRM_USE='Y' ORDER BY PRM_ORDER";

            // The whole SQL text, with the seq and IP, goes into the admin log for the given page.
            log = SQL + " : " + seq + ", ip=" + ip;
            writeDBlog(page, log);

            DataSet ds = db.getSelectResult(SQL);

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    menu = menu + (menu.Trim().Equals("") ? "" : "\t") + cu.nlb(row[0]) + "|" + cu.nlb(row[1]);
                }
            }

            return menu;
        }

        /// <summary>
        /// Fetches one admin row by the named column and wraps it in Admin. A blank argument
        /// returns null.
        /// </summary>
        public Admin selectZenvitecAdmin(string key_field_name, string value)
        {
            if (key_field_name.Trim() == "" || value.Trim() == "")
                return null;
            else
            {
                string SQL = "";
                if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "SELECT TOP 1 * FROM " + Program.tbl["ADMIN"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "' ";
                else SQL = "SELECT * FROM " + Program.tbl["ADMIN"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "' LIMIT 1";
                return new Admin(db.getScalarRowResult(SQL));
            }
        }

        /// <summary>
        /// Saves an admin under ADM_SEQ. ADM_LAST_ACC is stamped on every save.
        /// </summary>
        public long saveZenvitecAdmin(Admin adm)
        {
            if (adm == null) return 0;

            Hashtable hash = new Hashtable();

            hash.Add("ADM_ID", adm.id);
            hash.Add("ADM_PWD", adm.pwd);
            hash.Add("ADM_NAME", adm.name);
            hash.Add("ADM_HP", adm.hp);
            hash.Add("ADM_MAC", adm.mac);
            hash.Add("ADM_IP", adm.ip);
            hash.Add("ADM_ALLOW", adm.allow);
            hash.Add("ADM_LEVEL", adm.level);
            hash.Add("ADM_LAST_ACC", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
            hash.Add("ADM_USE", adm.use);
            hash.Add("ADM_EMP_NO", adm.emp_no);
            hash.Add("ADM_SCOPE", adm.scope);

            // Only a new admin gets ADM_INIT_ACC and ADM_PWD_CHG. Later saves keep the first
            // password-change time unless another path updates it.
            if (cu.nlz(adm.seq) == 0)
            {
                hash.Add("ADM_INIT_ACC", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                hash.Add("ADM_PWD_CHG", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now)); //최초비번
            }

            return db.saveRow(Program.tbl["ADMIN"], "ADM_SEQ", adm.seq, hash, "", true);
        }

        /// <summary>
        /// Fetches an active permission row (PRM_USE='Y') by the named column and wraps it in
        /// Permission. A blank argument returns null.
        /// </summary>
        public Permission selectZenvitecPermission(string key_field_name, string value)
        {
            if (key_field_name.Trim() == "" || value.Trim() == "")
                return null;
            else
            {
                string SQL = "";
                if (cu.cmp(Program.dbKind, "MSSQL")) SQL = "SELECT TOP 1 * FROM " + Program.tbl["PERMISSION"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "' AND PRM_USE='Y'";
                else SQL = "SELECT * FROM " + Program.tbl["PERMISSION"] + " WHERE " + key_field_name + "='" + value.Replace("'", "`") + "' AND PRM_USE='Y' LIMIT 1";
                return new Permission(db.getScalarRowResult(SQL));
            }
        }

        /// <summary>
        /// Saves a permission row under PRM_SEQ. PRM_LAST_DATE is stamped on every save, and the
        /// init fields only on a new row.
        /// </summary>
        public long saveZenvitecPermission(Permission prm)
        {
            if (prm == null) return 0;

            Hashtable hash = new Hashtable();

            hash.Add("PRM_PAGE", prm.page);
            hash.Add("PRM_MENU", prm.menu);
            hash.Add("PRM_NAME", prm.name);
            hash.Add("PRM_ORDER", prm.order);
            hash.Add("PRM_ALLOW", prm.allow);
            hash.Add("PRM_LEVEL", prm.level);
            hash.Add("PRM_IP", prm.ip);
            hash.Add("PRM_USE", prm.use);
            hash.Add("PRM_LAST_ACC", prm.last_acc);
            hash.Add("PRM_LAST_DATE", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));

            if (cu.nlz(prm.seq) == 0)
            {
                hash.Add("PRM_INIT_ACC", prm.init_acc);
                hash.Add("PRM_INIT_DATE", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
            }

            return db.saveRow(Program.tbl["PERMISSION"], "PRM_SEQ", prm.seq, hash, "", true);
        }

        /// <summary>
        /// True when an active permission row for this page, compared in lower case, has PRM_LEVEL
        /// of at least lv. This is the same "page level at least user level" rule getKDNmenu uses.
        /// </summary>
        public bool checkPermission(string page, int lv)
        {
            string SQL = "SELECT COUNT(PRM_SEQ) FROM " + Program.tbl["PERMISSION"] + " ";
            // Both dialect branches add the same WHERE text.
            if (cu.cmp(Program.dbKind, "MSSQL")) SQL = SQL + "WHERE PRM_USE='Y' AND LOWER(PRM_PAGE)='" + page.ToLower().Replace("'", "`") + "' AND PRM_LEVEL>=" + lv;
            else SQL = SQL + "WHERE PRM_USE='Y' AND LOWER(PRM_PAGE)='" + page.ToLower().Replace("'", "`") + "' AND PRM_LEVEL>=" + lv;

            if (cu.nlz(db.getScalarResult(SQL)) > 0) return true;
            else return false;
        }

        #endregion

        #region 로그

        /// <summary>
        /// Writes one process-log row with the kind, memo, phone and location, each with single
        /// quotes turned into backticks. The save and device-replacement methods call it after
        /// their own save.
        /// </summary>
        private void writeProcLog(string proc_kind, string memo, string phoneNo, string geoData)
        {
            string SQL = "INSERT INTO " + Program.tbl["PROC_LOG"] + " (LOG_KIND, LOG_MEMO, LOG_HP, LOG_GEO) VALUES ('" + proc_kind.Replace("'", "`") + "', '" + memo.Replace("'", "`") + "', '" + phoneNo.Replace("'", "`") + "', '" + geoData.Replace("'", "`") + "')";
            db.simpleUpdate(SQL);
        }

        /// <summary>
        /// Appends one timestamped line to a per-day file under a "log" folder beside the running
        /// assembly. It returns "OK", or the exception text if the write fails.
        /// </summary>
        public string textLog(string log)
        {
            string returnValue = "OK";
            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
            path = path.Replace("file:\\", "") + "\\log\\";

            // The file name holds only the date, so every call on the same day appends to one
            // file.
            string filename = string.Format("{0:yyyyMMdd}", DateTime.Now) + ".txt";

            FileStream fs = null;
            StreamWriter w = null;

            try
            {
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);

                // The file is opened for append when it exists and created otherwise.
                if (File.Exists(path + filename))
                    fs = new FileStream(path + filename, FileMode.Append, FileAccess.Write);
                else
                    fs = new FileStream(path + filename, FileMode.Create, FileAccess.Write);

                w = new StreamWriter(fs, System.Text.Encoding.Default);

                // WriteLine adds its own line break after the explicit "\r\n", so each entry is
                // followed by a blank line.
                w.WriteLine("[" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now) + "] " + log + "\r\n");

                w.Close();
                fs.Close();
            }
            catch (Exception E)
            {
                returnValue = E.ToString();
            }
            finally
            {
                // The closes in finally run again after the ones in try. This covers the path
                // where an exception came before those closes.
                if (w != null) w.Close();
                if (fs != null) fs.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Adds a row to the admin log. Nothing is written when the page or the log text is blank.
        /// </summary>
        public void writeDBlog(string page, string log)
        {
            if (page.Trim() == "" || log.Trim() == "") return;

            string SQL = "INSERT INTO " + Program.tbl["ADMIN_LOG"] + " (ADL_PAGE, ADL_LOG) VALUES ('" + page.Replace("'", "`") + "', '" + log.Replace("'", "`") + "')";
            
            db.simpleUpdate(SQL);
        }

        #endregion
    }
}
