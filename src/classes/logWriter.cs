using System;
using System.IO;

namespace jalbevio {
    public class logWriter {
        public logWriter() {}

        public string textLog(string log) {
            string returnValue = "OK";
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\log\\";
            string filename = string.Format("{0:yyyyMMdd}", DateTime.Now) + ".txt";

            try {
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                File.AppendAllText(path + filename, "[" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now) + "] " + log + "\r\n", System.Text.Encoding.Default);
            } catch (Exception E) {
                returnValue = E.ToString();
            }

            return returnValue;
        }
    }
}
