/*
 * Holds one record of 42 string values read by position from a DataRow, each exposed as a get/set
 * property. Every column from 0 to 41 is read unconditionally, with no width check or try block,
 * so the row must carry all 42 columns. No value is trimmed or capped, and values such as sequence
 * numbers, map order and coordinates stay as strings.
 */
namespace jalbevio
{
    /// <summary>
    /// 최적화 리스트
    /// </summary>
    public class plc_optimize
    {
        /// <summary>
        /// Created per instance; the constructor passes every column through its nls and nlb calls.
        /// </summary>
        commonUtil cu = new commonUtil();
        /// <summary>
        /// These four start as "0"; the constructor also passes "0" to nls for columns 0, 1, 32 and
        /// 33, which fill them.
        /// </summary>
        private string _i_seq = "0";                    // 번호
        private string _c_num = "0";                    // 일련번호
        /// <summary>
        /// Declared third and fourth but read from columns 32 and 33, after the k_ address fields.
        /// </summary>
        private string _m_order1 = "0";                 // 지도순번[코스별]
        private string _m_order2 = "0";                 // 지도순번[전체]
        private string _c_depart = "";                  // 사업소
        private string _c_poll_no = "";                 // 전주번호
        private string _c_poll_line = "";               // 전주순번
        private string _c_in_no = "";                   // 인입전주번호
        private string _c_in_line = "";                 // 인입순번
        private string _c_cust_no = "";                 // 계약번호
        private string _c_cust_name = "";               // 수용가명
        private string _c_power = "";                   // 전력기번호
        private string _c_addr = "";                    // 주소
        private string _c_addr_st = "";                 // 도로명
        private string _c_join_kind = "";               // CS구간
        private string _c_join_capa = "";               // 부하
        private string _c_supl_type = "";               // 공급방식
        private string _c_house_name = "";              // 건물명
        private string _c_meter_no = "";                // 계량기번호
        private string _c_resource_no = "";             // 수용가번호
        private string _c_make_day = "";                // 조성일
        private string _c_set_day = "";                 // 설치일
        private string _c_limit_day = "";               // 검교체기한
        private string _c_own_kind = "";                // 계량기소유
        private string _c_meter_pos = "";               // 계량기위치
        private string _c_meter_type = "";              // 계량기타입
        private string _c_meter_capa = "";              // 계량기용량
        private string _c_join_stat = "";               // 계약전력
        /// <summary>
        /// The k_ fields come from columns 26 to 31 and are exposed as addr_sido, addr_gugun,
        /// addr_dong, addr_other, str_area and str_depart.
        /// </summary>
        private string _k_sido = "";                    // 시
        private string _k_gugun = "";                   // 구
        private string _k_dong = "";                    // 동
        private string _k_other = "";                   // 기타
        private string _k_area = "";                    // 구역
        private string _k_depart = "";                  // 지사
        /// <summary>
        /// Longitude and latitude from columns 34 and 35 are kept as text; nothing here parses or
        /// checks them.
        /// </summary>
        private string _m_lng = "";                     // 경도
        private string _m_lat = "";                     // 위도
        private string _m_addr = "";                    // 맵주소
        private string _m_process = "";                 // 맵공정
        /// <summary>
        /// The three p_ fields are columns 38 to 40 and are exposed as process_work, process_worker
        /// and process_process.
        /// </summary>
        private string _p_work = "";                    // 작업공정
        private string _p_worker = "";                  // 작업자
        private string _p_process = "";                 // 처리공정
        /// <summary>
        /// Column 41, the last one read; empty by default.
        /// </summary>
        private string _c_use = "";                     // 사용여부
        /// <summary>
        /// No parameterless constructor exists, so every instance is built here, mapping columns
        /// purely by position.
        /// </summary>
        public plc_optimize(System.Data.DataRow r)
        {
            // A null row leaves every field at its default: four "0" values and the rest empty.
            if (r == null)
                return;
            // Reads run from 0 to 41 with no width check, so a 41-column row throws from the
            // indexer at r[41] and no object reaches the caller.
            _i_seq = cu.nls(r[0], "0");
            _c_num = cu.nls(r[1], "0");
            _c_depart =  cu.nlb(r[2]);
            _c_poll_no = cu.nlb(r[3]);
            _c_poll_line = cu.nlb(r[4]);
            _c_in_no = cu.nlb(r[5]);
            _c_in_line = cu.nlb(r[6]);
            _c_cust_no = cu.nlb(r[7]);
            _c_cust_name = cu.nlb(r[8]);
            _c_power = cu.nlb(r[9]);
            _c_addr = cu.nlb(r[10]);
            _c_addr_st = cu.nlb(r[11]);
            _c_join_kind = cu.nlb(r[12]);
            _c_join_capa = cu.nlb(r[13]);
            _c_supl_type = cu.nlb(r[14]);
            _c_house_name = cu.nlb(r[15]);
            _c_meter_no = cu.nlb(r[16]);
            _c_resource_no = cu.nlb(r[17]);
            _c_make_day = cu.nlb(r[18]);
            _c_set_day = cu.nlb(r[19]);
            _c_limit_day = cu.nlb(r[20]);
            _c_own_kind = cu.nlb(r[21]);
            _c_meter_pos = cu.nlb(r[22]);
            _c_meter_type = cu.nlb(r[23]);
            _c_meter_capa = cu.nlb(r[24]);
            _c_join_stat = cu.nlb(r[25]);
            _k_sido =  cu.nlb(r[26]);
            _k_gugun = cu.nlb(r[27]);
            _k_dong = cu.nlb(r[28]);
            _k_other = cu.nlb(r[29]);
            _k_area = cu.nlb(r[30]);
            _k_depart = cu.nlb(r[31]);
            // The map order columns are read here, after the address block, following the row's
            // column order rather than field order.
            _m_order1 =  cu.nls(r[32], "0");
            _m_order2 =  cu.nls(r[33], "0");
            _m_lng =  cu.nlb(r[34]);
            _m_lat = cu.nlb(r[35]);
            _m_addr = cu.nlb(r[36]);
            _m_process = cu.nlb(r[37]);
            _p_work = cu.nlb(r[38]);
            _p_worker = cu.nlb(r[39]);
            _p_process = cu.nlb(r[40]);
            _c_use = cu.nlb(r[41]);
        }

        /// <summary>
        /// Backed by _i_seq (column 0); num is column 1.
        /// </summary>
        public string seq  // 번호
        {
            get { return _i_seq; }
            set { _i_seq = value; }
        }
        public string num  // 일련번호
        {
            get { return _c_num; }
            set { _c_num = value; }
        }
        /// <summary>
        /// Course-level map order from column 32; map_order2 holds the overall order from column
        /// 33.
        /// </summary>
        public string map_order1  // 지도표시순번[코스별]
        {
            get { return _m_order1; }
            set { _m_order1 = value; }
        }
        public string map_order2  // 지도표시순번[전체]
        {
            get { return _m_order2; }
            set { _m_order2 = value; }
        }
        public string depart  // 사업소
        {
            get { return _c_depart; }
            set { _c_depart = value; }
        }
        public string poll_no  // 전주번호
        {
            get { return _c_poll_no; }
            set { _c_poll_no = value; }
        }
        public string poll_line  // 전주순번
        {
            get { return _c_poll_line; }
            set { _c_poll_line = value; }
        }
        public string in_no  // 인입전주번호
        {
            get { return _c_in_no; }
            set { _c_in_no = value; }
        }
        public string in_line  // 인입순번
        {
            get { return _c_in_line; }
            set { _c_in_line = value; }
        }
        public string cust_no  // 계약번호
        {
            get { return _c_cust_no; }
            set { _c_cust_no = value; }
        }
        public string cust_name  // 수용가명
        {
            get { return _c_cust_name; }
            set { _c_cust_name = value; }
        }
        public string power  // 전력기번호
        {
            get { return _c_power; }
            set { _c_power = value; }
        }
        public string addr  // 주소
        {
            get { return _c_addr; }
            set { _c_addr = value; }
        }
        public string addr_st  // 도로명
        {
            get { return _c_addr_st; }
            set { _c_addr_st = value; }
        }
        public string join_kind  // CS구간
        {
            get { return _c_join_kind; }
            set { _c_join_kind = value; }
        }
        public string join_capa  // 부하
        {
            get { return _c_join_capa; }
            set { _c_join_capa = value; }
        }
        public string supl_type  // 공급방식
        {
            get { return _c_supl_type; }
            set { _c_supl_type = value; }
        }
        public string house_name  // 건물명
        {
            get { return _c_house_name; }
            set { _c_house_name = value; }
        }
        public string meter_no  // 계량기번호
        {
            get { return _c_meter_no; }
            set { _c_meter_no = value; }
        }
        public string resource_no  // 수용가번호
        {
            get { return _c_resource_no; }
            set { _c_resource_no = value; }
        }
        public string make_day  // 조성일
        {
            get { return _c_make_day; }
            set { _c_make_day = value; }
        }
        public string set_day  // 설치일
        {
            get { return _c_set_day; }
            set { _c_set_day = value; }
        }
        public string limit_day  // 검교체기한
        {
            get { return _c_limit_day; }
            set { _c_limit_day = value; }
        }
        public string own_kind  // 계량기소유
        {
            get { return _c_own_kind; }
            set { _c_own_kind = value; }
        }
        public string meter_pos  // 계량기위치
        {
            get { return _c_meter_pos; }
            set { _c_meter_pos = value; }
        }
        public string meter_type  // 계량기타입
        {
            get { return _c_meter_type; }
            set { _c_meter_type = value; }
        }
        public string meter_capa  // 계량기용량
        {
            get { return _c_meter_capa; }
            set { _c_meter_capa = value; }
        }
        public string join_stat  // 계약전력
        {
            get { return _c_join_stat; }
            set { _c_join_stat = value; }
        }
        public string addr_sido  // 시
        {
            get { return _k_sido; }
            set { _k_sido = value; }
        }
        public string addr_gugun  // 구
        {
            get { return _k_gugun; }
            set { _k_gugun = value; }
        }
        public string addr_dong  // 동
        {
            get { return _k_dong; }
            set { _k_dong = value; }
        }
        public string addr_other  // 기타
        {
            get { return _k_other; }
            set { _k_other = value; }
        }
        /// <summary>
        /// str_area and str_depart expose columns 30 and 31, separate from depart, which is column
        /// 2.
        /// </summary>
        public string str_area  // 구역
        {
            get { return _k_area; }
            set { _k_area = value; }
        }
        public string str_depart  // 지사
        {
            get { return _k_depart; }
            set { _k_depart = value; }
        }
        /// <summary>
        /// Stored exactly as read from column 34; a caller that needs a number must parse it.
        /// </summary>
        public string map_lng  // 경도
        {
            get { return _m_lng; }
            set { _m_lng = value; }
        }
        public string map_lat  // 위도
        {
            get { return _m_lat; }
            set { _m_lat = value; }
        }
        public string map_addr  // 맵주소
        {
            get { return _m_addr; }
            set { _m_addr = value; }
        }
        public string map_process  // 맵공정
        {
            get { return _m_process; }
            set { _m_process = value; }
        }
        public string process_work  // 작업공정
        {
            get { return _p_work; }
            set { _p_work = value; }
        }
        public string process_worker  // 작업자
        {
            get { return _p_worker; }
            set { _p_worker = value; }
        }
        public string process_process  // 처리공정
        {
            get { return _p_process; }
            set { _p_process = value; }
        }
        /// <summary>
        /// Column 41; empty unless the row supplied a value.
        /// </summary>
        public string useYN  // 사용여부
        {
            get { return _c_use; }
            set { _c_use = value; }
        }
    }
}
