using System;
using System.Runtime.InteropServices;

namespace JALBEVIO
{
    /// <summary>
    /// Thin P/Invoke layer over scapi_ope.dll. Each wrapper hands back the native short return code
    /// and always copies the native status into err_code, whatever the result.
    /// </summary>
    internal static class SCAPI_OPE
    {
        /// <summary>
        /// The applet state values are single bit values (4, 8, 128), and all of them fit in a
        /// short.
        /// </summary>
        public const short APPLET_STATE_ADMINISTRATOR = 4;
        public const short APPLET_STATE_OPERATIONAL = 8;
        public const short APPLET_STATE_LOCKED = 128;

        public const short AUTH_STATUS_AUTHENTICATED = 1;
        public const short AUTH_STATUS_NOT_AUTHENTICATE = 0;

        public const short PIN_ID_1 = 0;
        public const short PIN_ID_2 = 1;
        public const short pin_size = 32;

        public const short AUTHORIZE_FP = 0;
        public const short AUTHORIZE_PIN = 1;

        public const short VERIFY_PIN_STT_PASS = 1;
        /// <summary>
        /// A failed PIN check is the negative value -1, not 0, so it cannot be read as a plain
        /// boolean.
        /// </summary>
        public const short VERIFY_PIN_STT_FAILED = -1;

        public const short DATA_BLOCK_MOI_1 = 0;
        public const short DATA_BLOCK_MOI_2 = 1;
        public const short DATA_BLOCK_MOI_3 = 2;
        /// <summary>
        /// HTH block ids reuse 0 and 1, the same numbers as DATA_BLOCK_MOI_1 and DATA_BLOCK_MOI_2,
        /// so a block id alone does not show which set it came from.
        /// </summary>
        public const short DATA_BLOCK_HTH_1 = 0;
        public const short DATA_BLOCK_HTH_2 = 1;

        public const short SHARE_DATA_NONE = 0;
        /// <summary>
        /// This is an int rather than a short because 0x8000 = 32768, which is above short.MaxValue
        /// (32767).
        /// </summary>
        public const int SHARE_DATA_MOI = 0x8000;

        public const short REQ_TYPE_NORMAL = 0;
        public const short REQ_TYPE_3DES = 1;
        public const short REQ_TYPE_RSA = 2;

        public const short REQ_MODE_ENCRYPT = 0;
        public const short REQ_MODE_DECRYPT = 1;

        public const short MATCH_STATUS_NOT_MATCH = 0;
        public const short MATCH_STATUS_MATCH = 1;
        public const short MATCH_STATUS_MATCHED = 2;
        public const short MATCH_STATUS_BLOCK_SIZE = 150;

        /// <summary>
        /// With VBByRefStr the native side only gets a buffer as long as the string passed in, and
        /// any changes are copied back into that string. Output strings must therefore be pre-sized
        /// by the caller, for example new string(' ', n).
        /// </summary>
        [DllImport("scapi_ope.dll", EntryPoint = "GetInfoADM", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short GetInfoADM(
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string version, // pointer to Version string
            ref int status, // pointer to State value
            ref int authorize, // pointer to Authorize Method
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string laser_number, // pointer to Laser Number string
            ref int applet_error); // pointer to AppletError value

        [DllImport("scapi_ope.dll", EntryPoint = "GetInfoACM", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short GetInfoACM(
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string version, // pointer to Version string
            ref int auth_status, // pointer to Auth_Status value
            ref int status); // pointer to Applet Error value

        [DllImport("scapi_ope.dll", EntryPoint = "GetInfoTemplate", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short GetInfoTemplate(
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string version, // pointer to Version string
            ref int status, //pointer to State value
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string share_data, // pointer to Shared Data value
            ref int applet_error); // pointer to AppletError value

        [DllImport("scapi_ope.dll", EntryPoint = "ReadData", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short ReadData(
            int block_id, // identification of MOI or HTH info
            int offset, // offset position from the data start
            int data_size, // data size for reading
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string data_buf, // pointer to the read data
            ref int status); // pointer to AppletError value

        [DllImport("scapi_ope.dll", EntryPoint = "GetMatchStatus", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short GetMatchStatus(
            int req_type, // request type (normal, 3DES or RSA)
            int req_mode, // request mode (encryption, decryption)
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string in_buf, // pointer to input buffer
            int in_size, // input buffer size
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string out_buf, // pointer to output buffer
            ref int out_size, // output buffer size
            ref int match_stt, // pointer to match status
            ref int status); // pointer to AppletError value

        [DllImport("scapi_ope.dll", EntryPoint = "SwitchAuthorize", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short SwitchAuthorize(ref int status);

        [DllImport("scapi_ope.dll", EntryPoint = "DerivePIN", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short DerivePIN(
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string pin, // pointer to PIN
            int pin_len, // PIN length
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string dpin, // pointer to derived PIN
            ref int dpin_len); // pointer to derived PIN length

        [DllImport("scapi_ope.dll", EntryPoint = "EnvelopeGMS2", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short EnvelopeGMS2(
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string atr,
            int atr_len,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string cid,
            int cid_len,
            int key_id,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string cryptogram,
            int cryptogram_len,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string request,
            ref int request_len);

        [DllImport("scapi_ope.dll", EntryPoint = "VerifyPIN", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short VerifyPIN(int pin_id, int share_data, ref int try_remain, ref int status);

        [DllImport("scapi_ope.dll", EntryPoint = "ChangePIN", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short ChangePIN(int pin_id, ref int try_remain, ref int status);

        [DllImport("scapi_ope.dll", EntryPoint = "OverwritePIN1", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short OverwritePIN1(ref int status);

        [DllImport("scapi_ope.dll", EntryPoint = "VerifyPIN_OBJ", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short VerifyPIN_OBJ(int pin_id, [MarshalAs(UnmanagedType.VBByRefStr)] ref string pin_oid, int share_data, ref int try_remain, ref int status);

        [DllImport("scapi_ope.dll", EntryPoint = "ChangePIN_OBJ", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short ChangePIN_OBJ(int pin_id, [MarshalAs(UnmanagedType.VBByRefStr)] ref string cpin_oid, [MarshalAs(UnmanagedType.VBByRefStr)] ref string npin1_oid, [MarshalAs(UnmanagedType.VBByRefStr)] ref string npin2_oid, ref int try_remain, ref int status);

        [DllImport("scapi_ope.dll", EntryPoint = "OverwritePIN1_OBJ", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short OverwritePIN1_OBJ([MarshalAs(UnmanagedType.VBByRefStr)] ref string pin_oid, ref int status);

        public static short GetInfo_ADM(int card_type, ref string version, ref int state, ref int authorize, ref string laser_number, ref int err_code)
        {
            // Starts at 0, so if the native call leaves the status untouched the caller still gets
            // 0 in err_code.
            int tmp_err_code = 0;
            // The code is also kept in the shared static SCAPI_RESULT.rc, which every later
            // wrapper call overwrites.
            SCAPI_RESULT.rc = GetInfoADM(ref version, ref state, ref authorize, ref laser_number, ref tmp_err_code);
            err_code = tmp_err_code;
            return SCAPI_RESULT.rc;
        }

        public static short GetInfo_ACM(int card_type, ref string version, ref int auth_status, ref int err_code)
        {
            int tmp_err_code = 0;
            SCAPI_RESULT.rc = GetInfoACM(ref version, ref auth_status, ref tmp_err_code);
            err_code = tmp_err_code;
            return SCAPI_RESULT.rc;
        }

        public static short GetInfo_Template(int card_type, ref string version, ref int state, ref string share_data, ref int err_code)
        {
            int tmp_err_code = 0;
            SCAPI_RESULT.rc = GetInfoTemplate(ref version, ref state, ref share_data, ref tmp_err_code);
            err_code = tmp_err_code;
            return SCAPI_RESULT.rc;
        }

        public static short Read_Data(int card_type, int block_id, int offset, int data_size, ref string dataBuf, ref int err_code)
        {
            int tmp_err_code = 0;
            SCAPI_RESULT.rc = ReadData(block_id, offset, data_size, ref dataBuf, ref tmp_err_code);
            err_code = tmp_err_code;

            return SCAPI_RESULT.rc;
        }

        /// <summary>
        /// in_buf is taken by value, but VBByRefStr needs ref, so anything the native side writes
        /// to it stays inside this method.
        /// </summary>
        public static short GetMatch_Status(int card_type, int req_type, int req_mode, string in_buf, int in_size, ref string out_buf, ref int out_size, ref int match_status, ref int err_code)
        {
            int tmp_err_code = 0;
            SCAPI_RESULT.rc = GetMatchStatus(req_type, req_mode, ref in_buf, in_size, ref out_buf, ref out_size, ref match_status, ref tmp_err_code);
            err_code = tmp_err_code;
            return SCAPI_RESULT.rc;
        }

        public static short Switch_Authorize(int card_type, ref int err_code)
        {
            int tmp_err_code = 0;
            SCAPI_RESULT.rc = SwitchAuthorize(ref tmp_err_code);
            err_code = tmp_err_code;
            return SCAPI_RESULT.rc;
        }

        public static short Verify_PIN(int card_type, int pin_id, int share_data, ref int try_remain, ref int err_code)
        {
            // The return code is kept in a local here, so SCAPI_RESULT.rc is left unchanged,
            // unlike Verify_PIN_OBJ.
            short tmp_rc;
            int tmp_err_code = 0;
            var tmp_try_remain = 0;
            tmp_rc = VerifyPIN(pin_id, share_data, ref tmp_try_remain, ref tmp_err_code);
            // try_remain is only copied when the return code is nonzero. On 0 the caller's earlier
            // value stays as it was.
            if (tmp_rc != 0) try_remain = tmp_try_remain;
            err_code = tmp_err_code;
            return tmp_rc;
        }

        public static short Change_PIN(int card_type, int pin_id, ref int try_remain, ref int err_code)
        {
            // Like Verify_PIN, this does not update SCAPI_RESULT.rc.
            short tmp_rc;
            int tmp_err_code = 0;
            var tmp_try_remain = 0;
            tmp_rc = ChangePIN(pin_id, ref tmp_try_remain, ref tmp_err_code);
            // Same rule as Verify_PIN: try_remain is left unchanged when the return code is 0.
            if (tmp_rc != 0) try_remain = tmp_try_remain;
            err_code = tmp_err_code;
            return tmp_rc;
        }

        public static short OverWrite_PIN1(int card_type, ref int err_code)
        {
            // Kept in a local, so SCAPI_RESULT.rc is not updated.
            short tmp_rc;
            int tmp_err_code = 0;
            tmp_rc = OverwritePIN1(ref tmp_err_code);
            err_code = tmp_err_code;
            return tmp_rc;
        }

        public static short Verify_PIN_OBJ(int card_type, int pin_id, string pin_oid, int share_data, ref int try_remain, ref int err_code)
        {
            int tmp_err_code = 0;
            var tmp_try_remain = 0;
            // pin_oid is a by-value parameter passed on by ref, so native writes do not reach the
            // caller's string.
            SCAPI_RESULT.rc = VerifyPIN_OBJ(pin_id, ref pin_oid, share_data, ref tmp_try_remain, ref tmp_err_code);
            // Unlike the code above, this rule reads SCAPI_RESULT.rc, which was just assigned, so
            // try_remain still only changes on a nonzero code.
            if (SCAPI_RESULT.rc != 0) try_remain = tmp_try_remain;
            err_code = tmp_err_code;
            return SCAPI_RESULT.rc;
        }

        public static short Change_PIN_OBJ(int card_type, int pin_id, string cpin_oid, string npin1_oid, string npin2_oid, ref int try_remain, ref int err_code)
        {
            int tmp_err_code = 0;
            var tmp_try_remain = 0;
            // All three OID strings are by-value copies, so native writes to them do not reach the
            // caller.
            SCAPI_RESULT.rc = ChangePIN_OBJ(pin_id, ref cpin_oid, ref npin1_oid, ref npin2_oid, ref tmp_try_remain, ref tmp_err_code);
            if (SCAPI_RESULT.rc != 0) try_remain = tmp_try_remain;
            err_code = tmp_err_code;
            return SCAPI_RESULT.rc;
        }

        public static short OverWrite_PIN1_OBJ(int card_type, string pin_oid, ref int err_code)
        {
            int tmp_err_code = 0;
            SCAPI_RESULT.rc = OverwritePIN1_OBJ(ref pin_oid, ref tmp_err_code);
            err_code = tmp_err_code;
            return SCAPI_RESULT.rc;
        }
    }
}
