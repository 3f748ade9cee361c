using System.Runtime.InteropServices;

namespace JALBEVIO
{
    /// <summary>
    /// More raw imports from the same scapi_ope.dll as SCAPI_OPE, with no managed wrappers. Callers
    /// get the short return code directly, and the status comes back through the ref int where
    /// there is one.
    /// </summary>
    internal static class SCAPI_SASM
    {
        /// <summary>
        /// Key ids run without gaps from 0 to 10. Only id 0 is an RMAC admin key, and the rest are
        /// FP keys.
        /// </summary>
        public const short SAS_INT_AUTH_RMACKEY_ADMIN = 0;
        public const short SAS_INT_AUTH_FPKEY_ADMIN = 1;
        public const short SAS_INT_AUTH_FPKEY_MOI = 2;
        public const short SAS_INT_AUTH_FPKEY_HTH = 3;
        public const short SAS_INT_AUTH_FPKEY_MOI2 = 4;
        public const short SAS_INT_AUTH_FPKEY_MOI3 = 5;
        public const short SAS_INT_AUTH_FPKEY_MOI4 = 6;
        public const short SAS_INT_AUTH_FPKEY_WVOT = 7;
        public const short SAS_INT_AUTH_FPKEY_MOD = 8;
        public const short SAS_INT_AUTH_FPKEY_MOA = 9;
        public const short SAS_INT_AUTH_FPKEY_NHSO = 10;

        /// <summary>
        /// MAC length in bytes (4), for sizing the mac string that GenerateMAC and VerifyMAC take.
        /// </summary>
        public const short MAC_LENGTH = 4;

        /// <summary>
        /// Same parameter list as SCAPI_OPE.EnvelopeGMS2 but bound to a different entry point, so
        /// the two cannot be swapped.
        /// </summary>
        [DllImport("scapi_ope.dll", EntryPoint = "EnvelopeGMS", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short EnvelopeGMS(
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string atr,
            int atr_len,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string cid,
            int cid_len,
            int key_id,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string cryptogram,
            int cryptogram_len,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string request,
            ref int request_len);

        /// <summary>
        /// mac is written through VBByRefStr, so it must already be at least as long as the MAC
        /// expected back.
        /// </summary>
        [DllImport("scapi_ope.dll", EntryPoint = "GenerateMAC", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short GenerateMAC(
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string cid,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string buf,
            int buf_len,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string mac,
            ref int mac_len,
            ref int status);

        [DllImport("scapi_ope.dll", EntryPoint = "VerifyMAC", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short VerifyMAC(
               [MarshalAs(UnmanagedType.VBByRefStr)] ref string cid,
               [MarshalAs(UnmanagedType.VBByRefStr)] ref string buf,
               int buf_len,
               [MarshalAs(UnmanagedType.VBByRefStr)] ref string mac,
               ref int mac_len,
               ref int status);

        /// <summary>
        /// obuf must be pre-sized the same way, and obuf_len is passed by ref for the native side
        /// to read and update.
        /// </summary>
        [DllImport("scapi_ope.dll", EntryPoint = "GetRMAC", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short GetRMAC(
           [MarshalAs(UnmanagedType.VBByRefStr)] ref string ibuf,
           int ibuf_len, [MarshalAs(UnmanagedType.VBByRefStr)] ref string obuf,
           ref int obuf_len,
           ref int status);

        /// <summary>
        /// Takes no arguments and has no status out-parameter. Only the short return code reports
        /// the result.
        /// </summary>
        [DllImport("scapi_ope.dll", EntryPoint = "SetIgnoreCard", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short SetIgnoreCard();
    }
}
