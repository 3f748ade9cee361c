namespace JALBEVIO {
    internal static class RND_Renamed {
        public static short rc;
    }
}
