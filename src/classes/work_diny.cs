/*
 * Holds one communication facility record as plain strings, filled from a DataRow by column
 * position. The constructor passes columns 0 through 15 to the cu helper's nls or nlb and stores
 * each result. After that the object is a plain property holder, and col_date is its only property
 * without a setter.
 */
using System.Data;

namespace jalbevio
{
    /// <summary>
    /// 이동체 - 작업하기 - 기본정보 관리-통신(점용) :: 지하매설물
    /// </summary>
    public class work_diny
    {
        #region Property (자동 속성 설정)

        commonUtil cu = new commonUtil();

        /// <summary>
        /// Fields are declared in a different order from the row's columns; for example, _img is
        /// column 9 and _geo is column 12. Match fields to columns by the constructor, not by
        /// declaration order.
        /// </summary>
        string _seq = "0";
        string _com_code = "";
        string _com_main = "";
        string _com_sub = "";
        string _sido = "";
        string _gudong = "";
        string _pole = "";
        string _comNo = "";
        string _memo = "";
        string _geo = "";
        string _phone = "";
        string _collecter = "";
        /// <summary>
        /// These "Y" initializers last only when the row is null, because the constructor reads
        /// both flags with nlb and passes no default.
        /// </summary>
        string _isView = "Y";
        string _use_yn = "Y";
        string _img = "";
        string _col_date = "";

        #endregion

        /// <summary>
        /// Each field is assigned by column index alone, so the source query must keep exactly this
        /// column order. An extra leading column would shift every field by one.
        /// </summary>
        public work_diny(DataRow r)
        {
            // With a null row the fields keep their initializers: seq is "0", both flags are "Y"
            // and everything else is empty. That includes com_code, which a real row would pass to
            // nls with "0".
            if (r == null) return;

            _seq = cu.nls(r[0], "0");                           /// <summary>고유번호</summary>
            // Only seq and com_code go through nls with "0". Every other column, including the two
            // flags, goes through nlb.
            _com_code = cu.nls(r[1], "0");                      /// <summary>통신사업자코드</summary>
            _com_main = cu.nlb(r[2]);                           /// <summary>통신사업자 회사명</summary>
            _com_sub = cu.nlb(r[3]);                            /// <summary>통신사업자 지점명</summary>
            _sido = cu.nlb(r[4]);                               /// <summary>시도</summary>
            _gudong = cu.nlb(r[5]);                             /// <summary>구동</summary>
            _pole = cu.nlb(r[6]);                               /// <summary>전신주</summary>
            _comNo = cu.nlb(r[7]);                              /// <summary>전신주 관리번호</summary>
            _memo = cu.nlb(r[8]);                               /// <summary>기타사항</summary>
            _img = cu.nlb(r[9]);                                /// <summary>이미지</summary>
            _phone = cu.nlb(r[10]);                             /// <summary>긴급연락처</summary>
            _collecter = cu.nlb(r[11]);                         /// <summary>수집자</summary>
            _geo = cu.nlb(r[12]);                               /// <summary>GPS좌표</summary>
            _isView = cu.nlb(r[13]);                            /// <summary>지도표출여부</summary>
            _use_yn = cu.nlb(r[14]);                            /// <summary>자료표출여부</summary>
            // Column 15 is the last one read. It is the only source of _col_date, because the
            // col_date property has no setter.
            _col_date = cu.nlb(r[15]);                          /// <summary>닙력일</summary>

        }

        public string seq { get { return _seq; } set { _seq = value; } }                            /// <summary>고유번호</summary>
        public string com_code { get { return _com_code; } set { _com_code = value; } }            /// <summary>통신사업자코드</summary>
        public string com_main { get { return _com_main; } set { _com_main = value; } }            /// <summary>통신사업자 회사명</summary>
        public string com_sub { get { return _com_sub; } set { _com_sub = value; } }                /// <summary>통신사업자 지점명</summary>
        public string sido { get { return _sido; } set { _sido = value; } }                         /// <summary>시도</summary>
        public string gudong { get { return _gudong; } set { _gudong = value; } }                   /// <summary>구동</summary>
        public string pole { get { return _pole; } set { _pole = value; } }                         /// <summary>전신주</summary>
        public string comNo { get { return _comNo; } set { _comNo = value; } }                      /// <summary>전신주 관리번호</summary>
        public string memo { get { return _memo; } set { _memo = value; } }                         /// <summary>기타사항</summary>
        public string phone { get { return _phone; } set { _phone = value; } }
        public string collecter { get { return _collecter; } set { _collecter = value; } }          /// <summary>수집자</summary>
        public string img { get { return _img; } set { _img = value; } }                            /// <summary>이미지</summary>
        public string geo { get { return _geo; } set { _geo = value; } }                            /// <summary>GPS좌표</summary>
        public string col_date { get { return _col_date; } }                                        /// <summary>닙력일[내부에서는 set 불가]</summary>
        public string use_yn { get { return _use_yn; } set { _use_yn = value; } }                   /// <summary>자료표출여부</summary>
        public string isView { get { return _isView; } set { _isView = value; } }                   /// <summary>지도표출여부</summary>

    }
}
