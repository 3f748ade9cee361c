/*
 * Holds one temporary structure registration record as plain strings, filled from a DataRow by
 * column position and exposed through read/write properties. The constructor is the only code that
 * reads data. It passes each column to the cu helper's nls or nlb and stores the result, so the
 * query that builds the row must deliver its 26 columns in the order the constructor expects.
 * Several properties have names unlike their fields, and col_date is the only one without a
 * setter.
 */
using System.Data;

namespace jalbevio
{
    /// <summary>
    /// 이동체 - 시평 작업하기 - 기본정보 관리-임시공작물
    /// </summary>
    public class work_allow
    {
        #region Property (자동 속성 설정)

        /// <summary>
        /// Created per instance. Its nls and nlb calls produce every string the constructor stores,
        /// so no field is parsed into a number or a date.
        /// </summary>
        commonUtil cu = new commonUtil();

        /// <summary>
        /// 순번
        /// </summary>
        string _seq = "0";
        /// <summary>
        /// 등록번호-고유번호
        /// </summary>
        string _regno = "";
        /// <summary>
        /// 기관코드
        /// </summary>
        string _depart = "";
        /// <summary>
        /// 업체코드
        /// </summary>
        string _vendor = "";
        /// <summary>
        /// 등록종류
        /// </summary>
        string _a_kind = "";
        /// <summary>
        /// 등록지역
        /// </summary>
        string _area = "";
        /// <summary>
        /// 등록구간(위치)
        /// </summary>
        string _section = "";
        /// <summary>
        /// 용도
        /// </summary>
        string _useage = "";
        /// <summary>
        /// 등록일
        /// </summary>
        string _a_date = "";
        /// <summary>
        /// 등록수량
        /// </summary>
        string _a_ea = "";
        /// <summary>
        /// 공문번호
        /// </summary>
        string _docno = "";
        /// <summary>
        /// 승인일
        /// </summary>
        string _ok_date = "";
        /// <summary>
        /// 승인번호
        /// </summary>
        string _ok_no = "";
        /// <summary>
        /// 시작등록일
        /// </summary>
        string _s_date = "";
        /// <summary>
        /// 해지등록일
        /// </summary>
        string _c_date = "";
        /// <summary>
        /// 해지수량
        /// </summary>
        string _c_ea = "";
        /// <summary>
        /// 유지보수개월
        /// </summary>
        string _c_mon = "";
        /// <summary>
        /// The fields from here down have no summary of their own. memo, img and writer are filled
        /// from columns 17 to 19, and sido, gudong and geo from columns 20 to 22.
        /// </summary>
        string _memo = "";
        string _img = "";
        /// <summary>
        /// 작업자
        /// </summary>
        string _writer = "";
        string _sido = "";
        string _gudong = "";
        string _geo = "";
        /// <summary>
        /// _isview and _use start as "Y" and are also read with "Y" as the second argument to nls.
        /// </summary>
        string _isview = "Y";
        string _use = "Y";
        /// <summary>
        /// _input is written only by the constructor, from column 25. Outside code can reach it
        /// only through the read-only col_date property.
        /// </summary>
        string _input = "";

        #endregion

        /// <summary>
        /// Maps row columns to fields strictly by index, from column 0 for seq and 1 for regno up
        /// to 25 for _input. Column names are never consulted, so inserting or reordering a column
        /// in the source query shifts every later field.
        /// </summary>
        public work_allow(DataRow r)
        {
            // With a null row every field keeps its initializer: seq is "0", the two flags are "Y"
            // and everything else is empty. This includes the two quantities, which a real row
            // would pass to nls with "0".
            if (r == null) return;

            _seq = cu.nls(r[0], "0");
            _regno = cu.nlb(r[1]);
            _depart = cu.nlb(r[2]);
            _vendor = cu.nlb(r[3]);
            _a_kind = cu.nlb(r[4]);
            _area = cu.nlb(r[5]);
            _section = cu.nlb(r[6]);
            _useage = cu.nlb(r[7]);
            _a_date = cu.nlb(r[8]);
            // The registered and cancelled quantities (columns 9 and 15) go through nls with "0",
            // as seq does. Dates and codes go through nlb with no second argument.
            _a_ea = cu.nls(r[9], "0");
            _docno = cu.nlb(r[10]);
            _ok_date = cu.nlb(r[11]);
            _ok_no = cu.nlb(r[12]);
            _s_date = cu.nlb(r[13]);
            _c_date = cu.nlb(r[14]);
            _c_ea = cu.nls(r[15], "0");
            _c_mon = cu.nlb(r[16]);
            _memo = cu.nlb(r[17]);
            _img = cu.nlb(r[18]);
            _writer = cu.nlb(r[19]);
            _sido = cu.nlb(r[20]);
            _gudong = cu.nlb(r[21]);
            _geo = cu.nlb(r[22]);
            _isview = cu.nls(r[23], "Y");
            _use = cu.nls(r[24], "Y");
            _input = cu.nlb(r[25]);

        }

        public string seq { get { return _seq; } set { _seq = value; } }                           /// <summary>순번</summary>
        public string regno { get { return _regno; } set { _regno = value; } }                      /// <summary>등록번호-고유번호</summary>
        public string depart { get { return _depart; } set { _depart = value; } }                   /// <summary>기관코드</summary>
        public string vendor { get { return _vendor; } set { _vendor = value; } }                   /// <summary>업체코드</summary>
        /// <summary>
        /// From here the public names differ from the fields. reg_kind reads _a_kind, reg_date
        /// reads _a_date, begin_reg_date reads _s_date, end_reg_date reads _c_date, end_reg_ea
        /// reads _c_ea and bill_month reads _c_mon, so trace a value by its field name.
        /// </summary>
        public string reg_kind { get { return _a_kind; } set { _a_kind = value; } }                 /// <summary>등록종류</summary>
        public string reg_area { get { return _area; } set { _area = value; } }                     /// <summary>등록지역</summary>
        public string reg_section { get { return _section; } set { _section = value; } }             /// <summary>등록구간(위치)</summary>
        public string reg_useage { get { return _useage; } set { _useage = value; } }               /// <summary>용도</summary>
        public string reg_date { get { return _a_date; } set { _a_date = value; } }                 /// <summary>등록일</summary>
        public string reg_ea { get { return _a_ea; } set { _a_ea = value; } }                       /// <summary>등록수량</summary>
        public string docNo { get { return _docno; } set { _docno = value; } }                      /// <summary>공문번호</summary>
        public string ok_date { get { return _ok_date; } set { _ok_date = value; } }                /// <summary>승인일</summary>
        public string ok_no { get { return _ok_no; } set { _ok_no = value; } }                      /// <summary>승인번호</summary>
        public string begin_reg_date { get { return _s_date; } set { _s_date = value; } }           /// <summary>시작등록일</summary>
        public string end_reg_date { get { return _c_date; } set { _c_date = value; } }             /// <summary>해지등록일</summary>
        public string end_reg_ea { get { return _c_ea; } set { _c_ea = value; } }                   /// <summary>해지수량</summary>
        public string bill_month { get { return _c_mon; } set { _c_mon = value; } }                 /// <summary>유지보수개월</summary>
        public string memo { get { return _memo; } set { _memo = value; } }
        public string img { get { return _img; } set { _img = value; } }
        public string writer { get { return _writer; } set { _writer = value; } }                   /// <summary>작업자</summary>
        public string sido { get { return _sido; } set { _sido = value; } }
        public string gudong { get { return _gudong; } set { _gudong = value; } }
        public string geo { get { return _geo; } set { _geo = value; } }
        public string isView { get { return _isview; } set { _isview = value; } }
        public string use_yn { get { return _use; } set { _use = value; } }
        public string col_date { get { return _input; } }                                                  /// <summary>수집일[내부에서는 set 불가]</summary>
    }
}
