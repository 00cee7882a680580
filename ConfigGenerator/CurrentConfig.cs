namespace ConfigGenerator
{
    /// <summary>
    /// One shared instance holds the thwack credentials in memory between dialog openings.
    /// </summary>
    public class CurrentConfig
    {
        private static readonly CurrentConfig instance = new CurrentConfig();

        public static CurrentConfig Instance
        {
            get { return instance; }
        }

        public string ThwackUsername { get; set; }
        public string ThwackPassword { get; set; }
    }
}
