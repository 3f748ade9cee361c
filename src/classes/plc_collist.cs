/*
 * Holds one record as 45 string fields, filled either by position from a DataRow or one property
 * at a time. The row constructor reads columns 0 to 32 unconditionally and columns 33 to 44 only
 * when the row has them, so both narrower and wider result sets can build the same object. Several
 * text values are cut to fixed maximum lengths while loading, and geoData also applies its cap in
 * its setter. The other properties are plain get/set pairs, so a record built without a row keeps
 * the declared defaults until assigned.
 */
namespace jalbevio
{
    /// <summary>
    /// 수검침대장
    /// </summary>
    public class plc_collist
    {
        /// <summary>
        /// Created per instance; the row constructor passes every column through its nls and nlb
        /// calls.
        /// </summary>
        commonUtil cu = new commonUtil();
        /// <summary>
        /// Starts as "0" rather than empty, and the row constructor passes "0" as the second
        /// argument to nls for column 0.
        /// </summary>
        private string _seq = "0"; // 번호
        private string _kind = ""; // 지침구간
        private string _worktype = ""; // 작업구분
        private string _code = "";  // 계약번호
        private string _area = ""; // 지역
        private string _depart = ""; // 지사
        private string _house = ""; // 고객명
        private string _metertype = ""; // 계량기유형
        private string _modemtype = ""; // 모뎀유형
        private string _ometerno = ""; // 원계량기번호
        private string _omodemno = ""; // 원모뎀번호
        private string _cmeterno = ""; // 확인계량기번호
        private string _cmodemno = ""; // 확인모뎀번호
        private string _meterkind = "";// 계량기유형
        private string _metercapa = "";// 계량기용량
        private string _oseal = ""; // 원봉인
        private string _cseal = ""; // 확인봉인
        private string _eseal = ""; // 기타봉인
        private string _linelen = ""; // 선로길이
        private string _memo1 = ""; // 메모1
        private string _memo2 = ""; // 메모2
        private string _reason = ""; // 검침불능사유
        private string _geodata = ""; // 위치정보
        private string _phoneno = ""; // 고객전화번호
        private string _meterimg = ""; // 원계량기이미지
        private string _modemimg = ""; // 확인모뎀이미지
        private string _regdate = ""; // 등록일
        private string _moddate = ""; // 수정일
        /// <summary>
        /// The four flag fields start as "Y" (useyn) and "N" (appr, dup, dispose); a null row or
        /// the parameterless constructor leaves them at these values.
        /// </summary>
        private string _useyn = "Y"; // 사용여부
        private string _appr = "N"; // 전송여부
        private string _dup = "N"; // 중복여부
        private string _dispose = "N"; // 처리여부
        /// <summary>
        /// Read from column 19, between linelen and memo1, not in declaration order.
        /// </summary>
        private string _lineType = ""; // 선로유형     
        /// <summary>
        /// This field and the eleven after it come from columns 33 to 44 and stay empty when the
        /// row has fewer columns.
        /// </summary>
        private string _saveType = ""; //저장구분
        private string _pole = "";//전주번호
        private string _dcu = "";//DCU번호
        private string _workflow = "";//작업흐름
        private string _jobid = "";//작업ID
        private string _worker = "";//작업자        
        private string _powerimg = ""; //전력기
        private string _etcimg = "";  //기타
        private string _post = ""; //우편번호
        private string _address = ""; //주소
        private string _road = "";  //도로명주소
        private string _building = ""; //건물[아파트동호수]

        /// <summary>
        /// Leaves every field at its declared default; values are then assigned through the
        /// properties.
        /// </summary>
        public plc_collist() { }
        /// <summary>
        /// Maps columns to fields strictly by position, so the row must present its columns in
        /// exactly this order; column names are never consulted.
        /// </summary>
        public plc_collist(System.Data.DataRow r)
        {
            // A null row returns before any read, giving the same state as the parameterless
            // constructor.
            if (r == null)
                return;
            // Columns 0 to 32 are read outside the try block, so a row with fewer than 33 columns
            // throws from the DataRow indexer out of the constructor.
            _seq = cu.nls(r[0], "0");
            _kind = cu.nlb(r[1]);
            _worktype = cu.nlb(r[2]);
            _code = cu.nlb(r[3]);
            _area = cu.nlb(r[4]);
            _depart = cu.nlb(r[5]);
            _house = cu.nlb(r[6]);
            _metertype = cu.nlb(r[7]);
            _modemtype = cu.nlb(r[8]);
            _ometerno = cu.nlb(r[9]);
            _omodemno = cu.nlb(r[10]);
            _cmeterno = cu.nlb(r[11]);
            _cmodemno = cu.nlb(r[12]);
            _meterkind = cu.nlb(r[13]);
            _metercapa = cu.nlb(r[14]);
            _oseal = cu.nlb(r[15]);
            _cseal = cu.nlb(r[16]);
            _eseal = cu.nlb(r[17]);
            _linelen = cu.nlb(r[18]);
            _lineType = cu.nlb(r[19]);
            _memo1 = cu.nlb(r[20]);
            _memo2 = cu.nlb(r[21]);
            _reason = cu.nlb(r[22]);
            // Keeps at most the first 50 characters: a 72-character value is stored as characters
            // 0 to 49, and anything of 50 or fewer passes unchanged.
            _geodata = cu.nlb(r[23]).Length > 50 ? cu.nlb(r[23]).Substring(0, 50) : cu.nlb(r[23]);
            _phoneno = cu.nlb(r[24]);
            _meterimg = cu.nlb(r[25]);
            _modemimg = cu.nlb(r[26]);
            // Column 27 holds appr, placed before regdate and moddate; dup, dispose and useyn
            // follow at columns 30 to 32.
            _appr = cu.nlb(r[27]);
            _regdate = cu.nlb(r[28]);
            _moddate = cu.nlb(r[29]);
            _dup = cu.nlb(r[30]);
            _dispose = cu.nlb(r[31]);
            _useyn = cu.nlb(r[32]);
            // Each optional column is read only if ItemArray is longer than its index, so a
            // 40-column row fills saveType through powerimg (33 to 39) and leaves etcimg onward
            // empty. An exception inside the block is swallowed: fields assigned before it keep
            // their values and later ones keep their defaults.
            try
            {
                if (r.ItemArray.Length > 33) _saveType = cu.nlb(r[33]);
                if (r.ItemArray.Length > 34) _pole = cu.nlb(r[34]);
                if (r.ItemArray.Length > 35) _dcu = cu.nlb(r[35]);
                // workflow, jobid and worker are capped here at 100, 20 and 50 characters; their
                // setters apply no cap.
                if (r.ItemArray.Length > 36) _workflow = cu.nlb(r[36]).Length > 100 ? cu.nlb(r[36]).Substring(0, 100) : cu.nlb(r[36]);
                if (r.ItemArray.Length > 37) _jobid = cu.nlb(r[37]).Length > 20 ? cu.nlb(r[37]).Substring(0, 20) : cu.nlb(r[37]);
                if (r.ItemArray.Length > 38) _worker = cu.nlb(r[38]).Length > 50 ? cu.nlb(r[38]).Substring(0, 50) : cu.nlb(r[38]);
                if (r.ItemArray.Length > 39) _powerimg = cu.nlb(r[39]);
                if (r.ItemArray.Length > 40) _etcimg = cu.nlb(r[40]);
                if (r.ItemArray.Length > 41) _post = cu.nlb(r[41]);
                // Both address columns are capped at 200 characters and building at 100, e.g. a
                // 230-character road value keeps its first 200.
                if (r.ItemArray.Length > 42) _address = cu.nlb(r[42]).Length > 200 ? cu.nlb(r[42]).Substring(0, 200) : cu.nlb(r[42]);
                if (r.ItemArray.Length > 43) _road = cu.nlb(r[43]).Length > 200 ? cu.nlb(r[43]).Substring(0, 200) : cu.nlb(r[43]);
                if (r.ItemArray.Length > 44) _building = cu.nlb(r[44]).Length > 100 ? cu.nlb(r[44]).Substring(0, 100) : cu.nlb(r[44]);
            }
            catch { }
        }

        public string seq //번호
        {
            get { return _seq; }
            set { _seq = value; }
        }

        public string kind //지침구간
        {
            get { return _kind; }
            set { _kind = value; }
        }

        public string workType //작업구분
        {
            get { return _worktype; }
            set { _worktype = value; }
        }
        public string code  //계약번호
        {
            get { return _code; }
            set { _code = value; }
        }

        public string area //지역
        {
            get { return _area; }
            set { _area = value; }
        }

        public string depart //지사
        {
            get { return _depart; }
            set { _depart = value; }
        }

        public string house  //고객명
        {
            get { return _house; }
            set { _house = value; }
        }

        /// <summary>
        /// Backed by column 7; meterKind reads column 13 into a separate field.
        /// </summary>
        public string meterType //계량기유형
        {
            get { return _metertype; }
            set { _metertype = value; }
        }

        public string modemType //모뎀유형
        {
            get { return _modemtype; }
            set { _modemtype = value; }
        }

        public string oMeterNo //원계량기번호
        {
            get { return _ometerno; }
            set { _ometerno = value; }
        }

        public string oModemNo //원모뎀번호
        {
            get { return _omodemno; }
            set { _omodemno = value; }
        }

        public string cMeterNo //확인계량기번호
        {
            get { return _cmeterno; }
            set { _cmeterno = value; }
        }

        public string cModemNo //확인모뎀번호
        {
            get { return _cmodemno; }
            set { _cmodemno = value; }
        }

        public string meterKind //계량기유형
        {
            get { return _meterkind; }
            set { _meterkind = value; }
        }

        public string meterCapa //계량기용량
        {
            get { return _metercapa; }
            set { _metercapa = value; }
        }

        public string oSeal //원봉인
        {
            get { return _oseal; }
            set { _oseal = value; }
        }

        public string cSeal //확인봉인
        {
            get { return _cseal; }
            set { _cseal = value; }
        }

        public string eSeal //기타봉인
        {
            get { return _eseal; }
            set { _eseal = value; }
        }

        public string lineLen //선로길이
        {
            get { return _linelen; }
            set { _linelen = value; }
        }

        /// <summary>
        /// Exposes the value read from column 19.
        /// </summary>
        public string lineType
        {
            get { return _lineType; }
            set { _lineType = value; }
        }

        public string memo1 //메모1
        {
            get { return _memo1; }
            set { _memo1 = value; }
        }

        public string memo2 //메모2
        {
            get { return _memo2; }
            set { _memo2 = value; }
        }

        public string reason //검침불능사유
        {
            get { return _reason; }
            set { _reason = value; }
        }

        /// <summary>
        /// Only setter that trims its input: anything over 50 characters is cut to 50, matching the
        /// constructor's cap on column 23.
        /// </summary>
        public string geoData //위치정보
        {
            get { return _geodata; }
            set { _geodata = value.Length > 50 ? value.Substring(0, 50) : value; }
        }

        public string phoneNo //고객전화번호
        {
            get { return _phoneno; }
            set { _phoneno = value; }
        }

        public string meterImg //원계량기이미지
        {
            get { return _meterimg; }
            set { _meterimg = value; }
        }

        public string modemImg //확인모뎀이미지
        {
            get { return _modemimg; }
            set { _modemimg = value; }
        }

        /// <summary>
        /// Holds column 27; starts as "N" when no row is given.
        /// </summary>
        public string appr //전송여부
        {
            get { return _appr; }
            set { _appr = value; }
        }

        public string regDate //등록일
        {
            get { return _regdate; }
            set { _regdate = value; }
        }

        public string modDate //수정일
        {
            get { return _moddate; }
            set { _moddate = value; }
        }

        public string dup  //중복여부
        {
            get { return _dup; }
            set { _dup = value; }
        }

        public string dispose //처리여부
        {
            get { return _dispose; }
            set { _dispose = value; }
        }

        /// <summary>
        /// Holds column 32; defaults to "Y".
        /// </summary>
        public string useYN //사용여부
        {
            get { return _useyn; }
            set { _useyn = value; }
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
        /// Setting this bypasses the 100-character cap the constructor applies to column 36.
        /// </summary>
        public string workFlow //작업흐름
        {
            get { return _workflow; }
            set { _workflow = value; }
        }

        /// <summary>
        /// Setting this bypasses the 20-character cap applied to column 37.
        /// </summary>
        public string jobId //작업ID
        {
            get { return _jobid; }
            set { _jobid = value; }
        }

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
        /// Column 44 when present, cut to 100 characters by the constructor only.
        /// </summary>
        public string building //건물[아파트동호수]
        {
            get { return _building; }
            set { _building = value; }
        }
    }
}
