/*
 * Maps one row of a wide work record into an object with 69 string fields, each exposed through a
 * get/set property of the same or a similar name. The DataRow constructor reads columns strictly
 * by position. Positions 0 to 63 must exist, while 64 to 68 are read only when the row is long
 * enough, so both 64-column and longer result sets fit. Nothing is parsed or validated: every
 * value stays a string, and any field not filled keeps its default, which is empty except for seq.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.SQLite;

using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Ionic.Zip;



namespace jalbevio {
    public class dcu_info{
        commonUtil cu = new commonUtil();
        /// <summary>
        /// seq starts as "0" rather than empty, the same text the constructor passes as the second
        /// argument of cu.nls.
        /// </summary>
        private string _seq = "0";
        private string _kind = "";
        private string _worktype = "";
        private string _code = "";
        private string _area = "";
        private string _depart = "";
        private string _poleno = "";
        private string _polename = "";
        private string _commtype = "";
        private string _settype = "";
        private string _equip = "";
        private string _equipid = "";
        private string _makeno = "";
        /// <summary>
        /// Five numbered value slots, filled from columns 13 to 17.
        /// </summary>
        private string _value1 = "";
        private string _value2 = "";
        private string _value3 = "";
        private string _value4 = "";
        private string _value5 = "";
        /// <summary>
        /// Ten option slots, filled from columns 18 to 27.
        /// </summary>
        private string _option1 = "";
        private string _option2 = "";
        private string _option3 = "";
        private string _option4 = "";
        private string _option5 = "";
        private string _option6 = "";
        private string _option7 = "";
        private string _option8 = "";
        private string _option9 = "";
        private string _option10 = "";
        /// <summary>
        /// Ten part slots, filled from columns 28 to 37.
        /// </summary>
        private string _part1 = "";
        private string _part2 = "";
        private string _part3 = "";
        private string _part4 = "";
        private string _part5 = "";
        private string _part6 = "";
        private string _part7 = "";
        private string _part8 = "";
        private string _part9 = "";
        private string _part10 = "";
        /// <summary>
        /// Ten photo slots, filled from columns 38 to 47. They hold whatever string the row stored,
        /// and nothing here touches files.
        /// </summary>
        private string _photo1 = "";
        private string _photo2 = "";
        private string _photo3 = "";
        private string _photo4 = "";
        private string _photo5 = "";
        private string _photo6 = "";
        private string _photo7 = "";
        private string _photo8 = "";
        private string _photo9 = "";
        private string _photo10 = "";
        /// <summary>
        /// Five memo slots, filled from columns 48 to 52.
        /// </summary>
        private string _memo1 = "";
        private string _memo2 = "";
        private string _memo3 = "";
        private string _memo4 = "";
        private string _memo5 = "";
        /// <summary>
        /// workers and its two photo fields come from columns 53 to 55.
        /// </summary>
        private string _workers = "";
        private string _workersphoto1 = "";
        private string _workersphoto2 = "";
        private string _geodata = "";
        private string _phoneno = "";
        private string _appr = "";
        private string _regdate = "";
        private string _moddate = "";
        /// <summary>
        /// dup, dispose and useyn fill columns 61 to 63; useyn is the last column every row must
        /// carry.
        /// </summary>
        private string _dup = "";
        private string _dispose = "";
        private string _useyn = "";
        /// <summary>
        /// These five trailing fields are optional in the row and stay empty when the result set
        /// has only 64 columns.
        /// </summary>
        private string _jobid = "";
        private string _post = "";
        private string _addr = "";
        private string _road = "";
        private string _building = "";

        public dcu_info(){}
        /// <summary>
        /// A null row leaves every default in place, so new dcu_info(null) holds the same values as
        /// new dcu_info(). Positions are fixed: reordering or inserting a column in the query
        /// shifts every later field without any error. A row with fewer than 64 values throws from
        /// the indexer at the first missing position, so the object is never half-built silently.
        /// </summary>
        public dcu_info(DataRow r) {
            if ( r == null ) return;
            // Only seq goes through cu.nls with a "0" argument; every other column goes through
            // cu.nlb.
            _seq = cu.nls(r[0],"0");
            _kind = cu.nlb(r[1]);
            _worktype = cu.nlb(r[2]);
            _code = cu.nlb(r[3]);
            _area = cu.nlb(r[4]);
            _depart = cu.nlb(r[5]);
            _poleno = cu.nlb(r[6]);
            _polename = cu.nlb(r[7]);
            _commtype = cu.nlb(r[8]);
            _settype = cu.nlb(r[9]);
            _equip = cu.nlb(r[10]);
            _equipid = cu.nlb(r[11]);
            _makeno = cu.nlb(r[12]);
            // The groups follow one another without gaps, so value1 is column 13 and each later
            // group starts right after the previous one ends.
            _value1 = cu.nlb(r[13]);
            _value2 = cu.nlb(r[14]);
            _value3 = cu.nlb(r[15]);
            _value4 = cu.nlb(r[16]);
            _value5 = cu.nlb(r[17]);
            _option1 = cu.nlb(r[18]);
            _option2 = cu.nlb(r[19]);
            _option3 = cu.nlb(r[20]);
            _option4 = cu.nlb(r[21]);
            _option5 = cu.nlb(r[22]);
            _option6 = cu.nlb(r[23]);
            _option7 = cu.nlb(r[24]);
            _option8 = cu.nlb(r[25]);
            _option9 = cu.nlb(r[26]);
            _option10 = cu.nlb(r[27]);
            // The part group starts at 28, straight after option10 at 27. Changing the size of any
            // group would move every index after it.
            _part1 = cu.nlb(r[28]);
            _part2 = cu.nlb(r[29]);
            _part3 = cu.nlb(r[30]);
            _part4 = cu.nlb(r[31]);
            _part5 = cu.nlb(r[32]);
            _part6 = cu.nlb(r[33]);
            _part7 = cu.nlb(r[34]);
            _part8 = cu.nlb(r[35]);
            _part9 = cu.nlb(r[36]);
            _part10 = cu.nlb(r[37]);
            _photo1 = cu.nlb(r[38]);
            _photo2 = cu.nlb(r[39]);
            _photo3 = cu.nlb(r[40]);
            _photo4 = cu.nlb(r[41]);
            _photo5 = cu.nlb(r[42]);
            _photo6 = cu.nlb(r[43]);
            _photo7 = cu.nlb(r[44]);
            _photo8 = cu.nlb(r[45]);
            _photo9 = cu.nlb(r[46]);
            _photo10 = cu.nlb(r[47]);
            _memo1 = cu.nlb(r[48]);
            _memo2 = cu.nlb(r[49]);
            _memo3 = cu.nlb(r[50]);
            _memo4 = cu.nlb(r[51]);
            _memo5 = cu.nlb(r[52]);
            // workers at 53 is followed by its two photos, then geodata, phone number, approval,
            // the two dates and the three flags, ending at 63.
            _workers = cu.nlb(r[53]);
            _workersphoto1 = cu.nlb(r[54]);
            _workersphoto2 = cu.nlb(r[55]);
            _geodata = cu.nlb(r[56]);
            _phoneno = cu.nlb(r[57]);
            _appr = cu.nlb(r[58]);
            _regdate = cu.nlb(r[59]);
            _moddate = cu.nlb(r[60]);
            _dup = cu.nlb(r[61]);
            _dispose = cu.nlb(r[62]);
            _useyn = cu.nlb(r[63]);
            // Each trailing column is guarded separately by the row's value count. For a 66-value
            // row, indexes 64 and 65 fill jobid and post, while addr, road and building stay
            // empty. With 69 or more values all five are read.
            if ( r.ItemArray.Length > 64 ) _jobid = cu.nlb(r[64]);
            if ( r.ItemArray.Length > 65 ) _post = cu.nlb(r[65]);
            if ( r.ItemArray.Length > 66 ) _addr = cu.nlb(r[66]);
            if ( r.ItemArray.Length > 67 ) _road = cu.nlb(r[67]);
            if ( r.ItemArray.Length > 68 ) _building = cu.nlb(r[68]);
        }
        /// <summary>
        /// Every property is a plain pass-through with a setter, so an instance can be built empty
        /// and filled field by field as well as loaded from a row.
        /// </summary>
        public string seq {
            get { return _seq; }
            set { _seq = value ; }
        }
        public string kind {
            get { return _kind; }
            set { _kind = value ; }
        }
        public string worktype {
            get { return _worktype; }
            set { _worktype = value ; }
        }
        public string code {
            get { return _code; }
            set { _code = value ; }
        }
        public string area {
            get { return _area; }
            set { _area = value ; }
        }
        public string depart {
            get { return _depart; }
            set { _depart = value ; }
        }
        public string poleno {
            get { return _poleno; }
            set { _poleno = value ; }
        }
        public string polename {
            get { return _polename; }
            set { _polename = value ; }
        }
        public string commtype {
            get { return _commtype; }
            set { _commtype = value ; }
        }
        public string settype {
            get { return _settype; }
            set { _settype = value ; }
        }
        public string equip {
            get { return _equip; }
            set { _equip = value ; }
        }
        public string equipid {
            get { return _equipid; }
            set { _equipid = value ; }
        }
        public string makeno {
            get { return _makeno; }
            set { _makeno = value ; }
        }
        /// <summary>
        /// value1 to value5 map to _value1 to _value5, which were read from columns 13 to 17.
        /// </summary>
        public string value1 {
            get { return _value1; }
            set { _value1 = value ; }
        }
        public string value2 {
            get { return _value2; }
            set { _value2 = value ; }
        }
        public string value3 {
            get { return _value3; }
            set { _value3 = value ; }
        }
        public string value4 {
            get { return _value4; }
            set { _value4 = value ; }
        }
        public string value5 {
            get { return _value5; }
            set { _value5 = value ; }
        }
        /// <summary>
        /// option1 to option10 map to the fields read from columns 18 to 27.
        /// </summary>
        public string option1 {
            get { return _option1; }
            set { _option1 = value ; }
        }
        public string option2 {
            get { return _option2; }
            set { _option2 = value ; }
        }
        public string option3 {
            get { return _option3; }
            set { _option3 = value ; }
        }
        public string option4 {
            get { return _option4; }
            set { _option4 = value ; }
        }
        public string option5 {
            get { return _option5; }
            set { _option5 = value ; }
        }
        public string option6 {
            get { return _option6; }
            set { _option6 = value ; }
        }
        public string option7 {
            get { return _option7; }
            set { _option7 = value ; }
        }
        public string option8 {
            get { return _option8; }
            set { _option8 = value ; }
        }
        public string option9 {
            get { return _option9; }
            set { _option9 = value ; }
        }
        public string option10 {
            get { return _option10; }
            set { _option10 = value ; }
        }
        /// <summary>
        /// part1 to part10 map to the fields read from columns 28 to 37.
        /// </summary>
        public string part1 {
            get { return _part1; }
            set { _part1 = value ; }
        }
        public string part2 {
            get { return _part2; }
            set { _part2 = value ; }
        }
        public string part3 {
            get { return _part3; }
            set { _part3 = value ; }
        }
        public string part4 {
            get { return _part4; }
            set { _part4 = value ; }
        }
        public string part5 {
            get { return _part5; }
            set { _part5 = value ; }
        }
        public string part6 {
            get { return _part6; }
            set { _part6 = value ; }
        }
        public string part7 {
            get { return _part7; }
            set { _part7 = value ; }
        }
        public string part8 {
            get { return _part8; }
            set { _part8 = value ; }
        }
        public string part9 {
            get { return _part9; }
            set { _part9 = value ; }
        }
        public string part10 {
            get { return _part10; }
            set { _part10 = value ; }
        }
        /// <summary>
        /// photo1 to photo10 map to the fields read from columns 38 to 47.
        /// </summary>
        public string photo1 {
            get { return _photo1; }
            set { _photo1 = value ; }
        }
        public string photo2 {
            get { return _photo2; }
            set { _photo2 = value ; }
        }
        public string photo3 {
            get { return _photo3; }
            set { _photo3 = value ; }
        }
        public string photo4 {
            get { return _photo4; }
            set { _photo4 = value ; }
        }
        public string photo5 {
            get { return _photo5; }
            set { _photo5 = value ; }
        }
        public string photo6 {
            get { return _photo6; }
            set { _photo6 = value ; }
        }
        public string photo7 {
            get { return _photo7; }
            set { _photo7 = value ; }
        }
        public string photo8 {
            get { return _photo8; }
            set { _photo8 = value ; }
        }
        public string photo9 {
            get { return _photo9; }
            set { _photo9 = value ; }
        }
        public string photo10 {
            get { return _photo10; }
            set { _photo10 = value ; }
        }
        /// <summary>
        /// memo1 to memo5 map to the fields read from columns 48 to 52.
        /// </summary>
        public string memo1 {
            get { return _memo1; }
            set { _memo1 = value ; }
        }
        public string memo2 {
            get { return _memo2; }
            set { _memo2 = value ; }
        }
        public string memo3 {
            get { return _memo3; }
            set { _memo3 = value ; }
        }
        public string memo4 {
            get { return _memo4; }
            set { _memo4 = value ; }
        }
        public string memo5 {
            get { return _memo5; }
            set { _memo5 = value ; }
        }
        public string workers {
            get { return _workers; }
            set { _workers = value ; }
        }
        public string workersphoto1 {
            get { return _workersphoto1; }
            set { _workersphoto1 = value ; }
        }
        public string workersphoto2 {
            get { return _workersphoto2; }
            set { _workersphoto2 = value ; }
        }
        public string geodata {
            get { return _geodata; }
            set { _geodata = value ; }
        }
        public string phoneno {
            get { return _phoneno; }
            set { _phoneno = value ; }
        }
        public string appr {
            get { return _appr; }
            set { _appr = value ; }
        }
        public string regdate {
            get { return _regdate; }
            set { _regdate = value ; }
        }
        /// <summary>
        /// modDate and useYN are camel-cased accessors for _moddate and _useyn, which hold columns
        /// 60 and 63. Code looking them up by field-style names must use these spellings.
        /// </summary>
        public string modDate {
            get { return _moddate; }
            set { _moddate = value ; }
        }
        public string dup {
            get { return _dup; }
            set { _dup = value ; }
        }
        public string dispose {
            get { return _dispose; }
            set { _dispose = value ; }
        }
        public string useYN {
            get { return _useyn; }
            set { _useyn = value ; }
        }
        /// <summary>
        /// jobId, address and roadAddress expose _jobid, _addr and _road. Like post and building,
        /// they return empty text when the row had no columns 64 to 68.
        /// </summary>
        public string jobId {
            get { return _jobid; }
            set { _jobid = value ; }
        }
        public string post {
            get { return _post; }
            set { _post = value ; }
        }
        public string address {
            get { return _addr; }
            set { _addr = value ; }
        }
        public string roadAddress {
            get { return _road; }
            set { _road = value ; }
        }
        public string building {
            get { return _building; }
            set { _building = value ; }
        }
        
    }
}
