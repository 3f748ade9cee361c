using Ionic.Zip;

namespace jalbevio {
    public class cZip {
        public cZip() {}

        public void UnZipFile(string zipFile, string folder) {
            using (ZipFile zip = ZipFile.Read(zipFile)) {
                zip.ExtractAll(folder, ExtractExistingFileAction.OverwriteSilently);
            }
        }
    }
}
