namespace FT.NetNetLicenseBL
{
    /// <summary>
    /// One licence entry, handed in by the application that loads the licence
    /// </summary>
    public class Feature
    {
        /// <summary>
        /// Properties are set as given; strings may be null and are unchecked.
        /// </summary>
        public string MappedConfigKey { get; set; }
        public bool IsOverride { get; set; }
        public string FeatureValue { get; set; }
        public string AdditionalInfo { get; set; }
    }
}
