namespace Multi_angle_spectrophotometer.Net
{
    public static class GlobalApi
    {
        public static string UserToken { get; set; }

        public static string Origin { get; set; }

        /// <summary>
        /// Switching IsDebug changes the host for every later request.
        /// </summary>
        public static string ServerUrl {
            get {
                if (IsDebug)
                {
                    return "https://test.api.example/";
                }
                return "https://api.example/";
            }
        }

        public static bool IsDebug { get; set; } = false;

        /// <summary>
        /// Sent with each request as the platform value.
        /// </summary>
        public static string Platform { get; set; } = "pc";
    }
}
