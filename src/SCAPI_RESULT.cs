namespace JALBEVIO {
    /// <summary>
    /// rc starts at 0, the same value as SCAPI_SUCCESS, and one copy is shared by the whole
    /// process.
    /// </summary>
    internal static class SCAPI_RESULT {
        public static short rc;
    }
}
