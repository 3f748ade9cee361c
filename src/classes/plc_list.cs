/*
 * Holds one record of 46 string values taken by position from a DataRow and exposed through
 * properties. The only constructor takes a row: columns 0 to 35 are read unconditionally and
 * columns 36 to 45 only when present, with several of the later text values capped in length. Most
 * properties are get/set pairs, but col_date, mod_date and last_acc have getters only, so those
 * three can be set solely by the constructor.
 */
using System.Data;

namespace jalbevio
{
    /// <summary>
    /// 검침대장
    /// </summary>
    public class plc_list
    {
        /// <summary>
        /// Created per instance; the constructor passes every column through its nls and nlb calls.
        /// </summary>
        commonUtil cu = new commonUtil();
        private string _seq = "0"; // 번호
        private string _big_pole = ""; // 대전주
        private string _in_pole = ""; // 인입전주
        private string _cust_no = ""; // 계약번호
        private string _cust_name = ""; // 고객명
        private string _addr = ""; // 도로명으로 주소
        private string _new_addr = ""; // 지번주소
        private string _mtr_no = ""; // 계량기번호
        private string _seal1 = ""; // 봉인1
        private string _seal2 = ""; // 봉인2
        private string _mod_mac = ""; // MAC주소
        private string _split = ""; // 분리여부
        private string _memo = ""; // 비고
        private string _dup = ""; // 중복여부
        private string _kind = ""; // 지침구간
        private string _type = ""; // 검침유형
        private string _collecter = "";// 수검침자
        /// <summary>
        /// Only field besides _seq with a non-empty default; a null row leaves it "Y".
        /// </summary>
        private string _use_yn = "Y"; // 사용여부
        private string _geo = ""; // 좌표정보
        private string _mtr_img = ""; // 계량기사진
        private string _mod_img = ""; // 모뎀사진
        private string _mtr_type = ""; // 계량기종류
        private string _mtr_cap = ""; // 계량기용량
        private string _mod_type = ""; // 모뎀종류
        private string _house_type = ""; // 주거유형
        private string _mtr_grade = ""; // 계량기계급
        /// <summary>
        /// Declared late but read first: columns 1 to 3 fill com_code, com_main and com_sub before
        /// the pole columns 4 and 5.
        /// </summary>
        private string _com_code = ""; // 통신사
        private string _com_main = ""; // 통신사1
        private string _com_sub = ""; // 통신사2
        /// <summary>
        /// Read from column 13, between seal2 and mod_mac.
        /// </summary>
        private string _mod_no = ""; // 모뎀번호
        private string _cell = ""; // CS구간
        private string _dgn_pole = ""; // 인입점(구, pole_no93)
        private string _dcu_id = ""; // DCU ID(구, dgn_node)
        /// <summary>
        /// These three dates come from columns 32 to 34 and have no setters.
        /// </summary>
        private string _col_date = ""; // 수검침일
        private string _mod_date = ""; // 수정일
        private string _last_acc = ""; // 최근통신일
        /// <summary>
        /// This field and the nine after it are the optional columns 36 to 45.
        /// </summary>
        private string _saveType = ""; //저장구분
        private string _pole = ""; //전주번호
        private string _dcu = ""; //DCU번호
        private string _worker = "";//작업자        
        private string _powerimg = ""; //전력기
        private string _etcimg = ""; //기타
        private string _post = ""; //우편번호
        private string _address = ""; //주소
        private string _road = "";  //도로명주소
        private string _building = ""; //건물[아파트동호수]
        #region " 클래스 "
        /// <summary>
        /// Maps by position only, and there is no parameterless constructor, so every instance goes
        /// through this code.
        /// </summary>
        public plc_list(System.Data.DataRow r)
        {
            // A null row returns before any read, leaving all fields at their declared defaults.
            if (r == null)
                return;
            // Columns 0 to 35 sit outside the try, so a row narrower than 36 columns throws from
            // the indexer to the caller.
            _seq = cu.nls(r[0], "0");
            _com_code = cu.nlb(r[1]);
            _com_main = cu.nlb(r[2]);
            _com_sub = cu.nlb(r[3]);
            _big_pole = cu.nlb(r[4]);
            _in_pole = cu.nlb(r[5]);
            _cust_no = cu.nlb(r[6]);
            _cust_name = cu.nlb(r[7]);
            _addr = cu.nlb(r[8]);
            _new_addr = cu.nlb(r[9]);
            _mtr_no = cu.nlb(r[10]);
            _seal1 = cu.nlb(r[11]);
            _seal2 = cu.nlb(r[12]);
            _mod_no = cu.nlb(r[13]);
            _mod_mac = cu.nlb(r[14]);
            _split = cu.nlb(r[15]);
            _memo = cu.nlb(r[16]);
            _dup = cu.nlb(r[17]);
            _kind = cu.nlb(r[18]);
            _type = cu.nlb(r[19]);
            _mod_type = cu.nlb(r[20]);
            _house_type = cu.nlb(r[21]);
            _mtr_grade = cu.nlb(r[22]);            
            // geo is stored at full length; no cap is applied here.
            _geo = cu.nlb(r[23]);
            _mtr_img = cu.nlb(r[24]);
            _mod_img = cu.nlb(r[25]);
            _mtr_type = cu.nlb(r[26]);
            _mtr_cap = cu.nlb(r[27]);
            _cell = cu.nlb(r[28]);
            _dgn_pole = cu.nlb(r[29]);
            _dcu_id = cu.nlb(r[30]);
            _collecter = cu.nlb(r[31]);
            // col_date, mod_date and last_acc are filled only here, because their properties are
            // read-only.
            _col_date = cu.nlb(r[32]);
            _mod_date = cu.nlb(r[33]);
            _last_acc = cu.nlb(r[34]);            
            _use_yn = cu.nlb(r[35]);
            // Each optional read is guarded by ItemArray.Length, e.g. a 41-column row fills
            // saveType through powerimg (36 to 40) and leaves etcimg onward empty. Any exception
            // in the block is swallowed, so fields not yet reached keep their defaults.
            try
            {
                if (r.ItemArray.Length > 36) _saveType = cu.nlb(r[36]);
                if (r.ItemArray.Length > 37) _pole = cu.nlb(r[37]);
                if (r.ItemArray.Length > 38) _dcu = cu.nlb(r[38]);
                // worker is capped at 50 characters: a 64-character name keeps its first 50.
                if (r.ItemArray.Length > 39) _worker = cu.nlb(r[39]).Length > 50 ? cu.nlb(r[39]).Substring(0, 50) : cu.nlb(r[39]);
                if (r.ItemArray.Length > 40) _powerimg = cu.nlb(r[40]);
                if (r.ItemArray.Length > 41) _etcimg = cu.nlb(r[41]);
                if (r.ItemArray.Length > 42) _post = cu.nlb(r[42]);
                // The address and road columns are capped at 200 characters and building at 100;
                // their setters apply no cap.
                if (r.ItemArray.Length > 43) _address = cu.nlb(r[43]).Length > 200 ? cu.nlb(r[43]).Substring(0, 200) : cu.nlb(r[43]);
                if (r.ItemArray.Length > 44) _road = cu.nlb(r[44]).Length > 200 ? cu.nlb(r[44]).Substring(0, 200) : cu.nlb(r[44]);
                if (r.ItemArray.Length > 45) _building = cu.nlb(r[45]).Length > 100 ? cu.nlb(r[45]).Substring(0, 100) : cu.nlb(r[45]);
            }
            catch { }
        }
        #endregion

        #region " 속성 "
        public string seq  //번호
        {
            get { return _seq; }
            set { _seq = value; }
        }
        /// <summary>
        /// Backed by column 1; com_main and com_sub are columns 2 and 3.
        /// </summary>
        public string com_code // 통신사
        {
            get { return _com_code; }
            set { _com_code = value; }
        }
        public string com_main // 통신사1
        {
            get { return _com_main; }
            set { _com_main = value; }
        }
        public string com_sub // 통신사2
        {
            get { return _com_sub; }
            set { _com_sub = value; }
        }
        public string big_pole  // 대전주
        {
            get { return _big_pole; }
            set { _big_pole = value; }
        }

        public string in_pole  // 인입전주
        {
            get { return _in_pole; }
            set { _in_pole = value; }
        }

        public string cust_no  // 계약번호
        {
            get { return _cust_no; }
            set { _cust_no = value; }
        }

        public string cust_name  // 고객명
        {
            get { return _cust_name; }
            set { _cust_name = value; }
        }

        public string addr  // 도로명으로 주소
        {
            get { return _addr; }
            set { _addr = value; }
        }

        public string new_addr  // 지번주소
        {
            get { return _new_addr; }
            set { _new_addr = value; }
        }

        public string mtr_no  // 계량기번호
        {
            get { return _mtr_no; }
            set { _mtr_no = value; }
        }

        public string seal1  // 봉인1
        {
            get { return _seal1; }
            set { _seal1 = value; }
        }

        public string seal2  // 봉인2
        {
            get { return _seal2; }
            set { _seal2 = value; }
        }

        /// <summary>
        /// Column 13; mod_mac beside it comes from column 14.
        /// </summary>
        public string mod_no  // 모뎀번호
        {
            get { return _mod_no; }
            set { _mod_no = value; }
        }

        public string mod_mac  // MAC주소
        {
            get { return _mod_mac; }
            set { _mod_mac = value; }
        }
        public string split  // 분리여부
        {
            get { return _split; }
            set { _split = value; }
        }
        public string memo  // 비고
        {
            get { return _memo; }
            set { _memo = value; }
        }
        public string dup  // 중복여부
        {
            get { return _dup; }
            set { _dup = value; }
        }
        public string kind  // 지침구간
        {
            get { return _kind; }
            set { _kind = value; }
        }
        public string type  // 검침유형
        {
            get { return _type; }
            set { _type = value; }
        }

        public string mod_type  // 모뎀종류
        {
            get { return _mod_type; }
            set { _mod_type = value; }
        }

        public string house_type  // 주거유형
        {
            get { return _house_type; }
            set { _house_type = value; }
        }

        public string mtr_grade  // 계량기계급
        {
            get { return _mtr_grade; }
            set { _mtr_grade = value; }
        }

        public string geo  // 좌표정보
        {
            get { return _geo; }
            set { _geo = value; }
        }
        public string mtr_img  // 계량기사진
        {
            get { return _mtr_img; }
            set { _mtr_img = value; }
        }
        public string mod_img  // 모뎀사진
        {
            get { return _mod_img; }
            set { _mod_img = value; }
        }
        public string mtr_type  // 계량기종류
        {
            get { return _mtr_type; }
            set { _mtr_type = value; }
        }

        public string mtr_cap  // 계량기용량
        {
            get { return _mtr_cap; }
            set { _mtr_cap = value; }
        }

        public string cell  // CS구간
        {
            get { return _cell; }
            set { _cell = value; }
        }

        public string dgn_pole  // 인입점
        {
            get { return _dgn_pole; }
            set { _dgn_pole = value; }
        }

        public string dcu_id  // DCU ID
        {
            get { return _dcu_id; }
            set { _dcu_id = value; }
        }
        public string collecter  // 수검침자
        {
            get { return _collecter; }
            set { _collecter = value; }
        }

        /// <summary>
        /// Getter only: the column 32 value, like mod_date and last_acc, cannot be changed after
        /// construction.
        /// </summary>
        public string col_date  // 검침일
        {
            get { return _col_date; }
        }

        public string mod_date  // 수정일
        {
            get { return _mod_date; }
        }

        public string last_acc  // 최근통신일
        {
            get { return _last_acc; }
        }

        /// <summary>
        /// Column 35; defaults to "Y" only when no row is given.
        /// </summary>
        public string use_yn  // 사용여부
        {
            get { return _use_yn; }
            set { _use_yn = value; }
        }

        public string saveType //저장구분
        {
            get { return _saveType; }
            set { _saveType = value; }
        }

        public string pole //전주번호
        {
            get { return _pole; }
            set { _pole = value; }
        }

        public string dcu //DCU번호
        {
            get { return _dcu; }
            set { _dcu = value; }
        }
        /// <summary>
        /// Column 39 when present; the 50-character cap is applied only by the constructor.
        /// </summary>
        public string worker //작업자
        {
            get { return _worker; }
            set { _worker = value; }
        }
        public string powerimg //전력기사진
        {
            get { return _powerimg; }
            set { _powerimg = value; }
        }
        public string etcimg //기타사진
        {
            get { return _etcimg; }
            set { _etcimg = value; }
        }
        public string post //우편번호
        {
            get { return _post; }
            set { _post = value; }
        }
        public string address //주소
        {
            get { return _address; }
            set { _address = value; }
        }
        public string roadAddress //도로명주소
        {
            get { return _road; }
            set { _road = value; }
        }
        /// <summary>
        /// Column 45 when present, capped at 100 by the constructor only.
        /// </summary>
        public string building //건물[아파트동호수]
        {
            get { return _building; }
            set { _building = value; }
        }
        #endregion
    }
}
