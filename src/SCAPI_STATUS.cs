using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;

namespace JALBEVIO
{
/// <summary>
/// StandardModule marks this as a VB module, so VB callers can use its members without the class
/// name.
/// </summary>
[StandardModule]
    internal sealed class SCAPI_STATUS
    {
        public const string LDAP_USER = "";
        /// <summary>
        /// Negative codes name the failing layer and are passed as rc. Positive codes are detailed
        /// statuses, passed separately to the text lookups below.
        /// </summary>
        public const short SCAPI_SUCCESS = 0;
        public const short SUCCESS = 0;
        /// <summary>
        /// Some layers share a value. SCAPI_FAILED and APDU_ERROR are both -1, and
        /// SCAPI_BRC100T_FAILED and IRIS_API_ERROR are both -4. error_msg cannot tell them apart
        /// and reports -4 as an IRIS error.
        /// </summary>
        public const short SCAPI_FAILED = -1;
        public const short APDU_ERROR = -1;
        public const short SCAPI_SCARD_FAILED = -2;
        public const short SCAPI_BIOCARDAPI_FAILED = -3;
        public const short SCAPI_BRC100T_FAILED = -4;
        public const short IRIS_API_ERROR = -4;
        public const short SAS_FAILED = -5;
        public const short PB_API_ERROR = -6;
        public const short APC_FAILED = -9;
        /// <summary>
        /// GetSCAPIErrText handles these statuses with literal case labels, so a value changed here
        /// must also be changed there. CID_NOT_FOUND, ENCODING_ERROR and ENCODING_UNKNOWN_ERROR
        /// have no case there and get the default text.
        /// </summary>
        public const short SCAPI_STATUS_INCORRECT_PIN = 1001;
        public const short SCAPI_STATUS_PIN_CURRENTLY_BLOCKED = 1002;
        public const short SCAPI_STATUS_NO_PERMIT_FROM_CARD_HOLDER = 1003;
        public const short SCAPI_STATUS_NOT_FP_AUTHORIZE = 1004;
        public const short SCAPI_STATUS_NOT_PIN_AUTHORIZE = 1005;
        public const short SCAPI_STATUS_PINBOX_OBJ_ERROR = 1006;
        public const short SCAPI_STATUS_NEW_PIN_NOT_MATCH = 1007;
        public const short SCAPI_STATUS_AUTHENTICATION_FAILED = 1011;
        public const short SCAPI_STATUS_KEY_CURRENTLY_BLOCKED = 1012;
        public const short SCAPI_STATUS_NO_PERMISSION = 1022;
        public const short SCAPI_STATUS_SECURITY_STATUS_NOT_SATISFIED = 1023;
        public const short SCAPI_STATUS_CONDITION_NOT_SATISFIED = 1024;
        public const short SCAPI_STATUS_APPLICATION_NOT_EXIST = 1101;
        public const short SCAPI_STATUS_APPLICATION_INVALIDATED = 1102;
        public const short SCAPI_STATUS_SAME_OR_UNKNOWN_OR_INAPPROPIATE_STATUS = 1103;
        public const short SCAPI_STATUS_FUNCTION_NOT_SUPPORT = 1201;
        public const short SCAPI_STATUS_INPUT_INCORRECT = 1202;
        public const short SCAPI_STATUS_WRONG_OPTION = 1203;
        public const short SCAPI_STATUS_REFERENCE_DATA_INVALID = 1211;
        public const short SCAPI_STATUS_REFERENCE_DATA_NOT_FOUND = 1212;
        public const short SCAPI_STATUS_CARD_LOCKED = 1501;
        public const short SCAPI_STATUS_IDCARD_INTERNAL_ERROR = 1998;
        public const short SCAPI_STATUS_IDCARD_UNKNOWN_ERROR = 1999;
        public const short SCAPI_STATUS_UNKNOWN_READER = 2001;
        public const short SCAPI_STATUS_NO_CARD_PRESENT = 2002;
        public const short SCAPI_STATUS_READER_NOT_OPEN_YET = 2003;
        public const short SCAPI_STATUS_UNKNOWN_CARD_TYPE = 2004;
        public const short SCAPI_STATUS_SYSTEM_CANCELLED = 3001;
        public const short SCAPI_STATUS_COMMUNICATION_ERROR = 3002;
        public const short SCAPI_STATUS_CID_NOT_FOUND = 3011;
        public const short SCAPI_STATUS_ENCODING_ERROR = 3012;
        public const short SCAPI_STATUS_ENCODING_UNKNOWN_ERROR = 3099;
        public const short SCAPI_STATUS_NO_LICENSE_MANAGER = 9001;

        /// <summary>
        /// GetSASErrText decodes these. The SW_SERVICE_ values 27377 to 27380 have no case there
        /// and yield "UNKNOWN ERROR".
        /// </summary>
        public const short SW_WRONG_ALGORITHM = 28418;
        public const short SW_WRONG_RANDOM = 28419;
        public const short SW_WRONG_SAM_TYPE = 28420;
        public const short SW_SEED_LOCKED = 28421;
        public const short SW_SEED_NOT_LOCKED = 28422;
        public const short SW_RANDOM_NOT_AVAILABLE = 28423;
        public const short SW_NOT_AVAILABLE = 28424;
        public const short SW_NOT_SUPPORTED = 28425;
        public const short SW_KEY_NOT_AVAILABLE = 28426;
        public const short SW_KEY_INCORRECT = 28427;
        public const short SW_GEN_PKI_KEY_FAILED = 28428;
        public const short SW_SIGN_FAILED = 28429;
        public const short SW_VERIFY_FAILED = 28430;
        public const short SW_NOT_MATCH = 28431;
        public const short SW_LOADFILE_NOT_AVAILABLE = 28432;
        public const short SW_INSTALL_NOT_AVAILABLE = 28433;
        public const short SW_APP_NOT_AVAILABLE = 28434;
        public const short SW_ALGO_NOT_AVAILABLE = 28435;
        public const short SW_PIN_NOT_AVAILABLE = 28442;
        public const short SW_CARD_NOT_SUPPORTED = 28448;
        public const short SW_NOT_ENABLED = 28569;
        public const short SW_SERVICE_NOT_AVAILABLE = 27377;
        public const short SW_SERVICE_NOT_SUPPORTED = 27378;
        public const short SW_SERVICE_NOT_ENABLED = 27379;
        public const short SW_SERVICE_NOT_AUTHENTICATED = 27380;

        /// <summary>
        /// These are decoded in the same GetSASErrText switch as the SW_ codes. The two ranges do
        /// not overlap, so no case label collides.
        /// </summary>
        public const short SAS_STATUS_REQUEST_FAILED = 4097;
        public const short SAS_STATUS_INVALID_MESSAGE = 4098;
        public const short SAS_STATUS_ALGO_NOT_AVAILABLE = 4100;
        public const short SAS_STATUS_AUTHEN_FAILED = 4112;
        public const short SAS_STATUS_KEY_NOT_AVAILABLE = 4106;
        public const short SAS_STATUS_VERIFY_FAILED = 4110;

        /// <summary>
        /// GetPBErrText reads 51 to 54 as offsets 0 to 3 from PB_VALIDATE_SCORE_INSUFFICIENT, so
        /// these four values must stay consecutive.
        /// </summary>
        public const short PB_VALIDATE_SCORE_INSUFFICIENT = 51;
        public const short PB_E_STORE_BIO_HEADER_FAILED = 52;
        public const short PB_E_STORE_REF_DATA_FAILED = 53;
        public const short PB_E_FINALIZE_FAILED = 54;
        /// <summary>
        /// These are the inclusive bounds that GetPBErrText reports as internal errors. The range
        /// lies below 51, so it never overlaps the offset cases.
        /// </summary>
        public const short PB_E_INTERNAL_MIN = 1;
        public const short PB_E_INTERNAL_MAX = 21;
        /// <summary>
        /// Maps a status to fixed upper-case text. Any unlisted value, including 0 and all
        /// negatives, gives "UNKNOWN ERROR". It takes an int even though the constants above are
        /// short.
        /// </summary>
        public static string GetSCAPIErrText(int status)
        {
            // Every branch below assigns result, so this padded start value is never returned.
            string result = Strings.Space(100);
            switch (status)
            {
                // Case labels are literals mirroring the SCAPI_STATUS_ constants; keep both in
                // step.
                case 1001:
                    {
                        result = "PIN INCORRECT";
                        break;
                    }

                case 1002:
                    {
                        result = "PIN CURRENTLY BLOCKED";
                        break;
                    }

                case 1003:
                    {
                        result = "NO PERMISSION FROM CARD HOLDER";
                        break;
                    }

                case 1004:
                    {
                        result = "CURRENTLY PIN2 AUTHORIZE IS NOT FINGER PRINT";
                        break;
                    }

                case 1005:
                    {
                        result = "CURRENTLY PIN2 AUTHORIZE IS NOT NUMBERIC";
                        break;
                    }

                case 1006:
                    {
                        result = "PINBOX OBJECT ERROR";
                        break;
                    }

                case 1007:
                    {
                        result = "NEW PIN NOT MATCH";
                        break;
                    }

                case 1011:
                    {
                        result = "AUTHENTICATE FAILED";
                        break;
                    }

                case 1012:
                    {
                        result = "KEY CURRENTLY BLOCKED";
                        break;
                    }

                case 1022:
                    {
                        result = "NO PERMISSION";
                        break;
                    }

                case 1023:
                    {
                        result = "SECURITY STATUS NOT SATISFIED";
                        break;
                    }

                case 1024:
                    {
                        result = "CONDITION NOT SATISFIED";
                        break;
                    }

                case 1101:
                    {
                        result = "APPLICATION NOT EXIST";
                        break;
                    }

                case 1102:
                    {
                        result = "APPLICATION INVALID";
                        break;
                    }

                case 1103:
                    {
                        result = "INAPPROPIATE STATUS";
                        break;
                    }

                case 1201:
                    {
                        result = "FUNCTION NOT SUPPORT";
                        break;
                    }

                case 1202:
                    {
                        result = "INPUT INCORRECT";
                        break;
                    }

                case 1203:
                    {
                        result = "WRONG OPTION";
                        break;
                    }

                case 1211:
                    {
                        result = "REFERENCE DATA INVALID";
                        break;
                    }

                case 1212:
                    {
                        result = "REFERENCE DATA NOT FOUND";
                        break;
                    }

                case 1501:
                    {
                        result = "CARD IS LOCKED";
                        break;
                    }

                case 1998:
                    {
                        result = "IDCARD INTERNAL ERROR";
                        break;
                    }

                case 1999:
                    {
                        result = "IDCARD UNKNOWN ERROR";
                        break;
                    }

                case 2001:
                    {
                        result = "UNKNOWN READER";
                        break;
                    }

                case 2002:
                    {
                        result = "NO CARD PRESENT";
                        break;
                    }

                case 2003:
                    {
                        result = "READER NOT OPEN";
                        break;
                    }

                case 2004:
                    {
                        result = "UNKNOWN CARD TYPE";
                        break;
                    }

                case 3001:
                    {
                        result = "SYSTEM CANCELLED";
                        break;
                    }

                case 3002:
                    {
                        result = "COMMUNICATION ERROR";
                        break;
                    }

                case 9001:
                    {
                        result = "NO LICENSE MANAGER";
                        break;
                    }

                // This also catches the 3011, 3012 and 3099 statuses declared above.
                default:
                    {
                        result = "UNKNOWN ERROR";
                        break;
                    }
            }
            return result;
        }
        /// <summary>
        /// Covers both the SW_ card statuses and the SAS_STATUS_ ones. 28435 and 4100 give the same
        /// text, as do 28430 and 4110, so the text alone does not identify the code.
        /// </summary>
        public static string GetSASErrText(int status)
        {
            // As in GetSCAPIErrText, every branch overwrites this start value.
            string result = Strings.Space(100);
            switch (status)
            {
                case 28418:
                    {
                        result = "WRONG ALGORITHM";
                        break;
                    }

                case 28419:
                    {
                        result = "WRONG RANDOM";
                        break;
                    }

                case 28420:
                    {
                        result = "WRONG SAM TYPE";
                        break;
                    }

                case 28421:
                    {
                        result = "SEED LOCKED";
                        break;
                    }

                case 28422:
                    {
                        result = "SEED NOT LOCKED";
                        break;
                    }

                case 28423:
                    {
                        result = "RANDOM NOT AVAILABLE";
                        break;
                    }

                case 28424:
                    {
                        result = "NOT AVAILABLE";
                        break;
                    }

                case 28425:
                    {
                        result = "NOT SUPPORTED";
                        break;
                    }

                case 28426:
                    {
                        result = "KEY NOT AVAILABLE";
                        break;
                    }

                case 28427:
                    {
                        result = "KEY INCORRECT";
                        break;
                    }

                case 28428:
                    {
                        result = "GEN PKI KEY FAILED";
                        break;
                    }

                case 28429:
                    {
                        result = "PKI SIGN FAILED";
                        break;
                    }

                case 28430:
                    {
                        result = "PKI VERIFY FAILED";
                        break;
                    }

                case 28431:
                    {
                        result = "NOT MATCH";
                        break;
                    }

                case 28432:
                    {
                        result = "LOADFILE NOT AVAILABLE";
                        break;
                    }

                case 28433:
                    {
                        result = "INSTALL NOT AVAILABLE";
                        break;
                    }

                case 28434:
                    {
                        result = "APP NOT AVAILABLE";
                        break;
                    }

                case 28435:
                    {
                        result = "ALGORITHM NOT AVAILABLE";
                        break;
                    }

                case 28442:
                    {
                        result = "PIN NOT AVAILABLE";
                        break;
                    }

                case 28448:
                    {
                        result = "CARD NOT SUPPORTED";
                        break;
                    }

                case 28569:
                    {
                        result = "NOT ENABLED";
                        break;
                    }

                // The SAS_STATUS_ cases follow the SW_ ones. Order does not matter here because
                // every case label is distinct.
                case 4097:
                    {
                        result = "REQUEST FAILED";
                        break;
                    }

                case 4098:
                    {
                        result = "INVALID MESSAGE";
                        break;
                    }

                case 4100:
                    {
                        result = "ALGORITHM NOT AVAILABLE";
                        break;
                    }

                case 4112:
                    {
                        result = "AUTHENTICATE TO SAS FAILED";
                        break;
                    }

                case 4106:
                    {
                        result = "KEY NOT AVAILABLE";
                        break;
                    }

                case 4110:
                    {
                        result = "PKI VERIFY FAILED";
                        break;
                    }

                // This includes 0, negatives and the SW_SERVICE_ statuses.
                default:
                    {
                        result = "UNKNOWN ERROR";
                        break;
                    }
            }
            return result;
        }
        /// <summary>
        /// Unlike the two lookups above, each branch returns directly, so no start value is needed.
        /// </summary>
        public static string GetPBErrText(int status)
        {
            // Subtracting 51 turns the four PB_ codes into offsets 0 to 3. For example, status 53
            // gives offset 2 and "STORE REFERENCE DATA FAILED". Status 54 shares its text with the
            // internal range.
            switch (status - SCAPI_STATUS.PB_VALIDATE_SCORE_INSUFFICIENT)
            {
                case 0:
                    {
                        return "VALIDATE SCORE INSUFFICIENT";
                    }
                case 1:
                    {
                        return "STORE BIO HEADER FAILED";
                    }

                case 2:
                    {
                        return "STORE REFERENCE DATA FAILED";
                    }

                case 3:
                    {
                        return "PRECISE BIO API INTERNAL ERROR";
                    }

                // Every other status, including 0 and 22 to 50, is tested against the 1 to 21
                // range. The non-short-circuit & gives the same result as && here, since both
                // sides are plain comparisons.
                default:
                    {
                        if (status >= SCAPI_STATUS.PB_E_INTERNAL_MIN & status <= SCAPI_STATUS.PB_E_INTERNAL_MAX)
                        {
                            return "PRECISE BIO API INTERNAL ERROR";
                        }
                        else
                        {
                            return "UNKNOWN ERROR";
                        }
                    }
            }
        }
        /// <summary>
        /// Shows one modal box whose label is chosen by rc. Depending on the layer, status appears
        /// as decoded text, decimal or hex. error_text builds the same strings, so the two switches
        /// must list the same cases.
        /// </summary>
        public static void error_msg(string function_name, short rc, int status)
        {
            // Adding 9 shifts the negative rc codes onto small cases. APC -9 gives 0, PB -6 gives
            // 3, SAS -5 gives 4, IRIS -4 gives 5, SCard -2 gives 7 and SCAPI -1 gives 8. 0, -3 and
            // every other value take the default branch. For rc 32767 the sum 32776 does not fit a
            // short; unchecked it becomes -32760 and still lands in the default.
            switch ((short)(rc + 9))
            {
                case 0:
                    {
                        // APC statuses are shown as raw decimal, with no text lookup.
                        Interaction.MsgBox(function_name + " : APC error : " + Conversions.ToString(status), MsgBoxStyle.OkOnly, null);
                        break;
                    }

                case 3:
                    {
                        Interaction.MsgBox(function_name + " : PRECISE BIO API error : " + GetPBErrText(status), MsgBoxStyle.OkOnly, null);
                        break;
                    }

                case 4:
                    {
                        Interaction.MsgBox(function_name + " : SAS error : " + GetSASErrText(status), MsgBoxStyle.OkOnly, null);
                        break;
                    }

                case 5:
                    {
                        Interaction.MsgBox(function_name + " : IRIS API error : " + Conversions.ToString(status), MsgBoxStyle.OkOnly, null);
                        break;
                    }

                // SCard statuses are printed in hex. Status 255 shows as "0xFF", and -1 shows as
                // "0xFFFFFFFF" because Hex prints the full two's-complement int.
                case 7:
                    {
                        Interaction.MsgBox(function_name + " : SCard error : 0x" + Conversion.Hex(status), MsgBoxStyle.OkOnly, null);
                        break;
                    }

                case 8:
                    {
                        Interaction.MsgBox(function_name + " : SCAPI error : " + GetSCAPIErrText(status), MsgBoxStyle.OkOnly, null);
                        break;
                    }

                // This catches rc 0, which is SUCCESS, so a caller passing a success code still
                // gets a box.
                default:
                    {
                        Interaction.MsgBox(function_name + " : error : " + Conversions.ToString(status), MsgBoxStyle.OkOnly, null);
                        break;
                    }
            }
        }
        /// <summary>
        /// Same mapping as error_msg, but it returns the string instead of showing it. Callers that
        /// log instead of prompting rely on it matching error_msg word for word.
        /// </summary>
        public static string error_text(string function_name, short rc, int status)
        {
            switch ((short)(rc + 9))
            {
                case 0:
                    {
                        return function_name + " : APC error : " + Conversions.ToString(status);
                    }
                case 3:
                    {
                        return function_name + " : PRECISE BIO API error : " + GetPBErrText(status);
                    }

                case 4:
                    {
                        return function_name + " : SAS error : " + GetSASErrText(status);
                    }

                case 5:
                    {
                        return function_name + " : IRIS API error : " + Conversions.ToString(status);
                    }

                case 7:
                    {
                        return function_name + " : SCard error : 0x" + Conversion.Hex(status);
                    }

                case 8:
                    {
                        return function_name + " : SCAPI error : " + GetSCAPIErrText(status);
                    }

                default:
                    {
                        return function_name + " : error : " + Conversions.ToString(status);
                    }
            }
        }
        /// <summary>
        /// Shows a box for a trimmed 5- or 3-character code. A code of any other length, or a blank
        /// one, sets no message and shows nothing. ErrCode is passed by ref but never assigned.
        /// </summary>
        public static void ShowErrIkno(ref string ErrCode)
    {
    // Resets the cursor so a wait cursor does not stay on while the modal box is open.
    Cursor.Current = Cursors.Default;
    string ret_title = "รายงานผลความผิดพลาดของระบบ";
    // Cast to MsgBoxStyle below, 1 is OkCancel. The button pressed is never read.
    byte erroption = 1;
    object ercustom1 = null;
    String ErrMsg;
    int length;
    // Length is measured after trimming, so " 90001 " counts as 5 and matches "90001".
    ErrMsg = ""; length = Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.Strings.Trim(ErrCode));
    if (length == 5)
        {
            // An unlisted 5-character code still produces a message carrying the trimmed code in
            // brackets.
            switch (Microsoft.VisualBasic.Strings.Trim(ErrCode))
                {
                  case "00001":
                         ErrMsg = "ไม่มี Record ถัดไปให้อ่าน";
                            break;
                  case "00815":
                            ErrMsg = "ไม่พบรายการในฐานข้อมูล";
                            break;
                  case "00870":
                            if (Operators.ConditionalCompareObjectEqual(ercustom1, 1, false)) ErrMsg = "ไม่พบรายการซ้ำถัดไปในฐานข้อมูล"; else if (Operators.ConditionalCompareObjectEqual(ercustom1, 2, false)) ErrMsg = "ไม่พบรายการซ้ำก่อนหน้าในฐานข้อมูล";
                            break;
                  case "90001":
                            ErrMsg = "หมายเลขประจำตัวไม่ถูกต้อง";
                            break;
                  case "90002":
                            ErrMsg = "รหัสลับไม่ถูกต้อง";
                            break;
                  case "90003":
                            ErrMsg = "รหัสลับหมดอายุการใช้งาน";
                            break;
                  case "90005":
                            ErrMsg = "ไม่อนุญาตให้ติดต่อกับ Server ในเวลานี้";
                            break;
                  case "90006":
                            ErrMsg = "Secret code out of length";
                            break;
                  case "90007":
                            ErrMsg = "Invalid secret code";
                            break;
                  case "90008":
                            ErrMsg = "ใช้สิทธิในการตรวจสอบข้อมูลครบแล้ว";
                            break;
                  case "90009":
                            ErrMsg = "ไม่พบข้อมูลบัตร Smart Card";
                            break;
                  case "90010":
                            ErrMsg = "ไม่สามารถติดต่อ Server ที่ใช้ในการค้นหาข้อมูลได้";
                            break;
                  case "90011":
                            ErrMsg = "ข้อมูลที่ส่งมาตรวจสอบไม่ถูกต้อง";
                            break;
                  case "90028":
                            ErrMsg = "ไม่พบข้อมูลผู้ได้รับอนุญาตในระบบ";
                            break;
                  case "90031":
                            ErrMsg = "ไม่สามารถทำงานได้เนื่องจากติดต่อขอรหัสการเข้าใช้งานไม่ได้";
                            break;
                  case "90032":
                            ErrMsg = "ไม่สามารถทำงานได้เนื่องจากตรวจสอบรหัสการเข้าใช้งานไม่ได้";
                            break;
                  case "90040":
                            ErrMsg = "บัตรไม่ได้อยู่ในสถานะปกติ";
                            break;
                  case "90041":
                            ErrMsg = "ไม่มีสิทธิในการทำงาน (Update Using Code in emp_card error)";
                            break;
                  case "90042":
                            ErrMsg = "ไม่มีสิทธิในการทำงาน (Not found in emp_card)";
                            break;
                  case "90043":
                            ErrMsg = "ไม่มีสิทธิในการทำงาน (Using Code not match in emp_card)";
                            break;
                  case "90044":
                            ErrMsg = "ไม่มีสิทธิในการทำงาน (Check SAS error)";
                            break;
                  case "90045":
                            ErrMsg = "ไม่มีสิทธิในการทำงาน (SAS error - not match)";
                            break;
                  case "90046":
                            ErrMsg = "ไม่มีสิทธิในการทำงาน (Using Code sened not match in emp_card)";
                            break;
                  case "99701":
                            ErrMsg = "ไม่พบรายการการเปลี่ยนแปลงที่อยู่ในฐานข้อมูล";
                            break;
                  case "99702":
                            ErrMsg = "ไม่พบรายการการเปลี่ยนแปลงชื่อในฐานข้อมูล";
                            break;
                  case "99703":
                            ErrMsg = "ไม่พบรายการการเปลี่ยนแปลง สัญชาติในฐานข้อมูล";
                            break;
                  case "99704":
                            ErrMsg = "ไม่มีสิทธิตรวจสอบรายการการเปลี่ยนแปลง ที่อยู่ในฐานข้อมูล";
                            break;
                  case "99705":
                            ErrMsg = "ไม่มีสิทธิตรวจสอบรายการการเปลี่ยนแปลง ชื่อในฐานข้อมูล";
                            break;
                  case "99706":
                            ErrMsg = "ไม่พบรายการชื่อกลางในฐานข้อมูล";
                            break;
                  case "99707":
                            ErrMsg = "ไม่พบรายการชื่อภาษาอังกฤษในฐานข้อมูล";
                            break;
                  case "99708":
                            ErrMsg = "ไม่สามารถตรวจสอบรูปภาพลายนิ้วมือได้";
                            break;
                  case "99709":
                            ErrMsg = "ไม่พบข้อมูลรูปภาพลายนิ้วมือในฐานข้อมูล";
                            break;
                  case "99801":
                            ErrMsg = "ไม่ระบุค่าของบ้านเลขที่และรหัสจังหวัด อำเภอ ตำบล";
                            break;
                  case "99983":
                            ErrMsg = "ไม่สามารถส่งภาพใบหน้าได้ เนื่องจากมีขนาดเกิน 20 KB";
                            break;
                  case "99984":
                            ErrMsg = "การติดต่อการค้นหารายการ บัตร/ภาพใบหน้ามีปัญหา";
                            break;
                  case "99985":
                            ErrMsg = "ไม่สามารถตรวจสอบบ้าน/บุคคลรายการก่อนหน้า หรือรายการถัดไปได้ เนื่องจากหมดเวลาในการใช้ข้อมูลได้";
                            break;
                  case "99986":
                            ErrMsg = "การติดต่อการค้นหารายการบ้าน/บุคคล กรณีระบุเงื่อนไขมีปัญหา";
                            break;
                  case "99987":
                            ErrMsg = "ไม่สามารถตรวจสอบรายการบ้าน/บุคคล กรณีระบุเงื่อนไขได้";
                            break;
                  case "99988":
                            ErrMsg = "ไม่สามารถตรวจสอบรายการบ้าน/บุคคลได้";
                            break;
                  case "99989":
                            ErrMsg = "ไม่สามารถตรวจสอบรายการบัตรได้";
                            break;
                  case "99990":
                            ErrMsg = "เลขควบคุม 2 ไม่ถูกต้อง";
                            break;
                  case "99991":
                            if (Operators.ConditionalCompareObjectEqual(ercustom1, 1, false)) ErrMsg = "ไม่พบรายการบัตรถัดไปในฐานข้อมูล"; else if (Operators.ConditionalCompareObjectEqual(ercustom1, 2, false)) ErrMsg = "ไม่พบรายการบัตรก่อนหน้าในฐานข้อมูล";
                            break;
                  case "99992":
                            ErrMsg = "ไม่พบรายการบัตรในฐานข้อมูล";
                            break;
                  case "99993":
                            ErrMsg = "ไม่สามารถอ่านไฟล์ภาพใบหน้าได้";
                            break;
                  case "99994":
                            ErrMsg = "ไม่พบภาพใบหน้าในฐานข้อมูล";
                            break;
                  case "99995":
                            ErrMsg = "ไม่สามารถตรวจสอบภาพใบหน้าได้";
                            break;
                  case "99996":
                            ErrMsg = "รหัสผ่านข้อมูลประจำตัวไม่ถูกต้อง";
                            break;
                  case "99997":
                            ErrMsg = "ไม่สามารถตรวจสอบเลขควบคุม บัตรประจำตัวประชาชนได้";
                            break;
                  case "99998":
                            ErrMsg = "เลขควบคุมบัตรประจำตัวประชาชนไม่ถูกต้อง";
                            break;
                  case "99999":
                            ErrMsg = "ไม่มีสิทธิในการทำงาน";
                            break;
                  default:
                            // The bracketed code lets an unlisted value still be reported to the
                            // user.
                            ErrMsg = "["+Microsoft.VisualBasic.Strings.Trim(ErrCode) + "]: เกิดความผิดพลาดกรณีอื่น ๆ";
                            break;
                }
        }
       else if (length == 3)
        {
               // Each listed 3-character code shows the code in brackets plus a fixed label. For
               // example, "101" gives "[101] REQUEST_TIMEOUT". Unlisted 3-character codes get the
               // generic bracketed message.
               switch (Microsoft.VisualBasic.Strings.Trim(ErrCode))
                {
                        case "102":
                                        ErrMsg = "["+Microsoft.VisualBasic.Strings.Trim(ErrCode) + "] CONNECT_LOST";
                                        break;
                        case "101":
                                        ErrMsg = "["+Microsoft.VisualBasic.Strings.Trim(ErrCode) + "] REQUEST_TIMEOUT";
                                        break;
                        case "103":
                                        ErrMsg = "["+Microsoft.VisualBasic.Strings.Trim(ErrCode) + "] CANT_START_SERVER";
                                        break;
                        case "105":
                                        ErrMsg = "["+Microsoft.VisualBasic.Strings.Trim(ErrCode) + "] CONNECTION_FULL";
                                        break;
                        case "107":
                                        ErrMsg = "["+Microsoft.VisualBasic.Strings.Trim(ErrCode) + "] CANT_CONNECT";
                                        break;
                        case "109":
                                        ErrMsg = "["+Microsoft.VisualBasic.Strings.Trim(ErrCode) + "] NO_REQUEST_CONNECTION";
                                        break;
                        case "111":
                                        ErrMsg = "["+Microsoft.VisualBasic.Strings.Trim(ErrCode) + "] SEND_ERROR";
                                        break;
                        case "113":
                                        ErrMsg = "["+Microsoft.VisualBasic.Strings.Trim(ErrCode) + "] RECV_ERROR";
                                        break;
                        case "115":
                                        ErrMsg = "["+Microsoft.VisualBasic.Strings.Trim(ErrCode) + "] MESSAGE_TOO_LARGE";
                                        break;
                        case "201":
                                        ErrMsg = "["+Microsoft.VisualBasic.Strings.Trim(ErrCode) + "] UNKNOWN_MODE";
                                        break;
                        case "203":
                                        ErrMsg = "["+Microsoft.VisualBasic.Strings.Trim(ErrCode) + "] WRONG_MODE";
                                        break;
                        default:
                                        ErrMsg = "["+Microsoft.VisualBasic.Strings.Trim(ErrCode) + "]: เกิดความผิดพลาดกรณีอื่น ๆ";
                                        break;
                }
        }
       // Only a non-empty message reaches the box, with ret_title as its caption.
       if (Operators.CompareString(ErrMsg, "", false) != 0)
        {
                Interaction.MsgBox(ErrMsg, (MsgBoxStyle)erroption, ret_title);
     }


    }
    }
}
