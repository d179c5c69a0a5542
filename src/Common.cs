namespace PDF_Merge
{
    /// <summary>
    /// Names, messages and settings that the forms share.
    /// </summary>
    public static class Common
    {
        public const string ProductName = "PDF Extractor v4.0";
        public const string COMPANY = "PrinoVex";
        public const string Camcel_Previous = "Do you want to stop any running extraction and exit?";

        public static bool IsDemo;
        public static string ImageFormat = "JPG";
        public static bool IsMergeIntoExisting;
    }
}
