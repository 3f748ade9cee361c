using System;
using System.Globalization;

namespace jalbevio {
    public class commonUtil {
        public commonUtil() {}

        public string nlb(object o) {
            if (o == null || o == DBNull.Value) return "";
            return o.ToString();
        }

        public string nls(object o, string def) {
            string v = nlb(o);
            return v.Trim().Equals("") ? def : v;
        }

        public long nlz(object o) {
            string v = nlb(o).Trim().Replace(",", "");
            long l;
            double d;
            if (long.TryParse(v, out l)) return l;
            if (double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return (long)d;
            return 0;
        }

        public double nldz(object o) {
            double d;
            if (double.TryParse(nlb(o).Trim().Replace(",", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            return 0;
        }

        public bool cmp(object a, object b) {
            return nlb(a).Equals(nlb(b));
        }

        public bool isLong(object o) {
            long l;
            return long.TryParse(nlb(o).Trim(), out l);
        }

        // yyyyMMddHHmmss -> yyyy-MM-dd HH:mm:ss (날짜/시간 구분자 지정)
        public string setDateFormat(string d, string dateSep, string timeSep) {
            string v = nlb(d).Trim();
            if (v.Length < 8 || !isLong(v)) return v;
            string rs = v.Substring(0, 4) + dateSep + v.Substring(4, 2) + dateSep + v.Substring(6, 2);
            if (v.Length >= 12) rs += " " + v.Substring(8, 2) + timeSep + v.Substring(10, 2);
            if (v.Length >= 14) rs += timeSep + v.Substring(12, 2);
            return rs;
        }

        public static void Base64ToFile(string fileName, string base64) {
            System.IO.File.WriteAllBytes(fileName, Convert.FromBase64String(base64));
        }
    }
}
