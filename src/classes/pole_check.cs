using System.Data;

namespace jalbevio
{
    /// <summary>
    /// 전봇대 조사 자료
    /// </summary> 
    public class pole_check
    {
        #region Property (자동 속성 설정)

        /// <summary>
        /// Each record creates its own commonUtil. In this class, only the constructor uses it to
        /// read the row's columns.
        /// </summary>
        commonUtil cu = new commonUtil();

        /// <summary>
        /// 다운로드 순번
        /// </summary> 
        string _seq = "0";
        /// <summary>
        /// 상위기관 코드
        /// </summary> 
        string _dept_main = "";
        /// <summary>
        /// 하위기관 코드
        /// </summary> 
        string _dept_sub = "";
        /// <summary>
        /// 관리기관 코드
        /// </summary> 
        string _dept_code = "";
        /// <summary>
        /// 전주관리번호
        /// </summary> 
        string _comp_no = "";
        /// <summary>
        /// 전신주번호
        /// </summary> 
        string _pole_no = "";
        /// <summary>
        /// These are fifteen inspection flags held as strings, all starting at "N". The constructor
        /// fills them in order from columns 6 to 20.
        /// </summary>
        string _check01 = "N";
        string _check02 = "N";
        string _check03 = "N";
        string _check04 = "N";
        string _check05 = "N";
        string _check06 = "N";
        string _check07 = "N";
        string _check08 = "N";
        string _check09 = "N";
        string _check10 = "N";
        string _check11 = "N";
        string _check12 = "N";
        string _check13 = "N";
        string _check14 = "N";
        string _check15 = "N";
        /// <summary>
        /// 기타 점검 내용
        /// </summary> 
        string _check_ex = "";
        /// <summary>
        /// 메모 내용
        /// </summary> 
        string _memo = "";
        /// <summary>
        /// 전신주 사진1
        /// </summary> 
        string _photo01 = "";
        /// <summary>
        /// 전신주 사진2
        /// </summary> 
        string _photo02 = "";
        /// <summary>
        /// 전신주 사진3
        /// </summary> 
        string _photo03 = "";
        /// <summary>
        /// 전신주 사진4
        /// </summary> 
        string _photo04 = "";
        /// <summary>
        /// 전신주 사진5
        /// </summary> 
        string _photo05 = "";
        /// <summary>
        /// 전신주 사진6
        /// </summary> 
        string _photo06 = "";
        /// <summary>
        /// 전신주 사진7
        /// </summary> 
        string _photo07 = "";
        /// <summary>
        /// 전신주 사진8
        /// </summary> 
        string _photo08 = "";
        /// <summary>
        /// 전신주 사진9
        /// </summary> 
        string _photo09 = "";
        /// <summary>
        /// 전신주 사진10
        /// </summary> 
        string _photo10 = "";
        /// <summary>
        /// 작업자
        /// </summary> 
        string _writer = "";
        /// <summary>
        /// GPS정보
        /// </summary> 
        string _geodata = "";
        /// <summary>
        /// 등록일
        /// </summary> 
        string _regdate = "";
        /// <summary>
        /// 사용여부
        /// </summary> 
        string _useyn = "Y";

        #endregion

        /// <summary>
        /// 전봇대 조사 자료
        /// </summary>
        public pole_check(DataRow r)
        {
            // A null row leaves every field at its initializer: seq stays "0", the check flags
            // stay "N", useyn stays "Y", and all text fields stay empty.
            if (r == null) return;

            // Columns are read by position, not by name, so the source query must return them in
            // exactly this order. Inserting or reordering a column shifts every later field. The
            // row needs at least 37 columns, because r[36] is read last and the DataRow indexer
            // throws IndexOutOfRangeException past the end.
            _seq = cu.nls(r[0],"0");
            _dept_main = cu.nlb(r[1]);
            _dept_sub = cu.nlb(r[2]);
            _dept_code = cu.nlb(r[3]);
            _comp_no = cu.nlb(r[4]);
            _pole_no = cu.nlb(r[5]);
            // Each check flag sits at its number plus five: check01 is r[6] and check15 is r[20].
            // The "N" passed with each one matches the field initializer.
            _check01 = cu.nls(r[6],"N");
            _check02 = cu.nls(r[7],"N");
            _check03 = cu.nls(r[8],"N");
            _check04 = cu.nls(r[9],"N");
            _check05 = cu.nls(r[10],"N");
            _check06 = cu.nls(r[11],"N");
            _check07 = cu.nls(r[12],"N");
            _check08 = cu.nls(r[13],"N");
            _check09 = cu.nls(r[14],"N");
            _check10 = cu.nls(r[15],"N");
            _check11 = cu.nls(r[16],"N");
            _check12 = cu.nls(r[17],"N");
            _check13 = cu.nls(r[18],"N");
            _check14 = cu.nls(r[19],"N");
            _check15 = cu.nls(r[20],"N");
            // After check_ex and memo come the ten photo columns. photoNN is r[22 + NN], so
            // photo01 is r[23] and photo10 is r[32].
            _check_ex = cu.nlb(r[21]);
            _memo = cu.nlb(r[22]);
            _photo01 = cu.nlb(r[23]);
            _photo02 = cu.nlb(r[24]);
            _photo03 = cu.nlb(r[25]);
            _photo04 = cu.nlb(r[26]);
            _photo05 = cu.nlb(r[27]);
            _photo06 = cu.nlb(r[28]);
            _photo07 = cu.nlb(r[29]);
            _photo08 = cu.nlb(r[30]);
            _photo09 = cu.nlb(r[31]);
            _photo10 = cu.nlb(r[32]);
            _writer = cu.nlb(r[33]);
            _geodata = cu.nlb(r[34]);
            _regdate = cu.nlb(r[35]);
            // This is the last column read. The "Y" passed here matches the initializer of _useyn.
            _useyn = cu.nls(r[36],"Y");
        }

        /// <summary>
        /// 다운로드 순번
        /// </summary>
        public string seq { get { return _seq; } set { _seq = value; } }
        /// <summary>
        /// 상위기관 코드
        /// </summary>
        public string dept_main { get { return _dept_main; } set { _dept_main = value; } }
        /// <summary>
        /// 하위기관 코드
        /// </summary>
        public string dept_sub { get { return _dept_sub; } set { _dept_sub = value; } }
        /// <summary>
        /// 관리기관 코드
        /// </summary>
        public string dept_code { get { return _dept_code; } set { _dept_code = value; } }
        /// <summary>
        /// 전주관리번호
        /// </summary>
        public string comp_no { get { return _comp_no; } set { _comp_no = value; } }
        /// <summary>
        /// 전신주번호
        /// </summary>
        public string pole_no { get { return _pole_no; } set { _pole_no = value; } }
        /// <summary>
        /// These setters store any string as given, so nothing holds a flag to "N" or to any fixed
        /// set of values after load.
        /// </summary>
        public string check01 { get { return _check01; } set { _check01 = value; } }
        public string check02 { get { return _check02; } set { _check02 = value; } }
        public string check03 { get { return _check03; } set { _check03 = value; } }
        public string check04 { get { return _check04; } set { _check04 = value; } }
        public string check05 { get { return _check05; } set { _check05 = value; } }
        public string check06 { get { return _check06; } set { _check06 = value; } }
        public string check07 { get { return _check07; } set { _check07 = value; } }
        public string check08 { get { return _check08; } set { _check08 = value; } }
        public string check09 { get { return _check09; } set { _check09 = value; } }
        public string check10 { get { return _check10; } set { _check10 = value; } }
        public string check11 { get { return _check11; } set { _check11 = value; } }
        public string check12 { get { return _check12; } set { _check12 = value; } }
        public string check13 { get { return _check13; } set { _check13 = value; } }
        public string check14 { get { return _check14; } set { _check14 = value; } }
        public string check15 { get { return _check15; } set { _check15 = value; } }
        /// <summary>
        /// 기타 점검 내용
        /// </summary>
        public string check_ex { get { return _check_ex; } set { _check_ex = value; } }
        /// <summary>
        /// 메모 내용
        /// </summary>
        public string memo { get { return _memo; } set { _memo = value; } }
        /// <summary>
        /// 전신주 사진1
        /// </summary>
        public string photo01 { get { return _photo01; } set { _photo01 = value; } }
        /// <summary>
        /// 전신주 사진2
        /// </summary>
        public string photo02 { get { return _photo02; } set { _photo02 = value; } }
        /// <summary>
        /// 전신주 사진3
        /// </summary>
        public string photo03 { get { return _photo03; } set { _photo03 = value; } }
        /// <summary>
        /// 전신주 사진4
        /// </summary>
        public string photo04 { get { return _photo04; } set { _photo04 = value; } }
        /// <summary>
        /// 전신주 사진5
        /// </summary>
        public string photo05 { get { return _photo05; } set { _photo05 = value; } }
        /// <summary>
        /// 전신주 사진6
        /// </summary>
        public string photo06 { get { return _photo06; } set { _photo06 = value; } }
        /// <summary>
        /// 전신주 사진7
        /// </summary>
        public string photo07 { get { return _photo07; } set { _photo07 = value; } }
        /// <summary>
        /// 전신주 사진8
        /// </summary>
        public string photo08 { get { return _photo08; } set { _photo08 = value; } }
        /// <summary>
        /// 전신주 사진9
        /// </summary>
        public string photo09 { get { return _photo09; } set { _photo09 = value; } }
        /// <summary>
        /// 전신주 사진10
        /// </summary>
        public string photo10 { get { return _photo10; } set { _photo10 = value; } }
        /// <summary>
        /// 작업자
        /// </summary>
        public string writer { get { return _writer; } set { _writer = value; } }
        /// <summary>
        /// GPS정보
        /// </summary>
        public string geodata { get { return _geodata; } set { _geodata = value; } }
        /// <summary>
        /// 등록일
        /// </summary>
        public string regdate { get { return _regdate; } set { _regdate = value; } }
        /// <summary>
        /// 사용여부
        /// </summary>
        public string useyn { get { return _useyn; } set { _useyn = value; } }
    }
}
