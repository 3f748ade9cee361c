// Stand-in for the Excel OLE DB provider (Microsoft.ACE.OLEDB.12.0) that frmImport opens, which these machines
// cannot have. Only the members the project calls: the workbook named by "Data Source=" is read with
// ExcelDataReader and its first sheet is given as rows, the first row being data (HDR=No), as the provider gives it.
// Compiled into the program only off Windows.
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb {
    public class OleDbConnection {
        internal string fileName;

        public OleDbConnection(string connectionString) {
            fileName = Regex.Match(connectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
        }

        public void Open() {
            if (!File.Exists(fileName)) throw new FileNotFoundException("파일을 찾을 수 없습니다.", fileName);
        }

        public void Close() {}

        // 첫 시트의 모든 행 (HDR=No)
        internal DataTable readSheet() {
            DataTable dt = new DataTable();
            using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(fs)) {
                while (reader.Read()) {
                    while (dt.Columns.Count < reader.FieldCount) dt.Columns.Add("F" + (dt.Columns.Count + 1), typeof(object));
                    object[] values = new object[dt.Columns.Count];
                    for (int i = 0; i < reader.FieldCount; i++) values[i] = reader.GetValue(i) ?? DBNull.Value;
                    dt.Rows.Add(values);
                }
            }
            return dt;
        }
    }

    public class OleDbCommand : IDisposable {
        internal string commandText;
        internal OleDbConnection connection;

        public OleDbCommand(string commandText, OleDbConnection connection) {
            this.commandText = commandText;
            this.connection = connection;
        }

        internal DataTable result() {
            DataTable dt = connection.readSheet();
            if (!Regex.IsMatch(commandText, @"^\s*SELECT\s+count\(\*\)", RegexOptions.IgnoreCase)) return dt;
            DataTable cnt = new DataTable();
            cnt.Columns.Add("Expr1000", typeof(int));
            cnt.Rows.Add(dt.Rows.Count);
            return cnt;
        }

        public OleDbDataReader ExecuteReader() {
            return new OleDbDataReader(result());
        }

        public void Dispose() {}
    }

    public class OleDbDataReader {
        DataTable dt;
        int row = -1;

        internal OleDbDataReader(DataTable dt) {
            this.dt = dt;
        }

        public bool HasRows {
            get { return dt.Rows.Count > 0; }
        }

        public bool Read() {
            return ++row < dt.Rows.Count;
        }

        public object this[int i] {
            get { return dt.Rows[row][i]; }
        }

        public void Close() {}
    }

    public class OleDbDataAdapter {
        OleDbCommand cmd;

        public OleDbDataAdapter(OleDbCommand cmd) {
            this.cmd = cmd;
        }

        public int Fill(DataSet ds) {
            DataTable dt = cmd.result();
            ds.Tables.Add(dt);
            return dt.Rows.Count;
        }
    }
}
