using System.Security;
using System.Text;
using Ionic.Zip;

namespace jalbevio.Tests {
    // 시험용 최소 .xlsx (첫 시트 Sheet1, 숫자와 inline 문자열 셀)
    public static class Xlsx {
        public static void write(string path, object[][] rows) {
            StringBuilder sheet = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < rows.Length; r++) {
                sheet.Append("<row r=\"" + (r + 1) + "\">");
                for (int c = 0; c < rows[r].Length; c++) {
                    // A null leaves no cell, but later columns still take their letters from index
                    // c, so gaps are kept.
                    if (rows[r][c] == null) continue;
                    string cell = column(c) + (r + 1);
                    // Strings are escaped so characters such as & and < stay valid XML.
                    if (rows[r][c] is string) sheet.Append("<c r=\"" + cell + "\" t=\"inlineStr\"><is><t>" + SecurityElement.Escape((string)rows[r][c]) + "</t></is></c>");
                    else sheet.Append("<c r=\"" + cell + "\"><v>" + rows[r][c] + "</v></c>");
                }
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");

            using (ZipFile zip = new ZipFile()) {
                // Content types, root relationships, workbook and workbook relationships are the
                // least a reader needs to reach sheet1.xml.
                zip.AddEntry("[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                zip.AddEntry("_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                zip.AddEntry("xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                zip.AddEntry("xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                // The sheet is stored as UTF-8 to match its XML declaration, so Korean text
                // survives.
                zip.AddEntry("xl/worksheets/sheet1.xml", sheet.ToString(), Encoding.UTF8);
                zip.Save(path);
            }
        }

        static string column(int c) {
            // For example 0 gives A, 25 gives Z, 26 gives AA and 52 gives BA. The two-letter form
            // holds up to c = 701, which gives ZZ.
            return c < 26 ? ((char)('A' + c)).ToString() : ((char)('A' + c / 26 - 1)).ToString() + (char)('A' + c % 26);
        }
    }
}
