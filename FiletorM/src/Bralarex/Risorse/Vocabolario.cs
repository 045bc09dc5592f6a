/*
 * Holds the fixed English texts the program shows; being const, each value is copied into the code
 * that uses it, so changing one needs that code rebuilt.
 */
namespace Bralarex.Risorse
{
    /// <summary>
    /// testi mostrati dal programma
    /// </summary>
    public static class Vocabolario
    {
        public const string newVersionAvailable = "New version available";
        public const string newVersionAvailable_downloadQuestion = "Do you want to download it?";
        public const string DownloadCompleted = "Download completed";
        public const string CloseApplication = "Close the application and run the setup";
        public const string FileInTheFolder = "The file is in the folder";
        public const string onYourDesktop = "on your desktop";
        /// <summary>
        /// The trailing space lets a value be appended straight after the text.
        /// </summary>
        public const string LicenseKeyExpired = "License key expired ";
        public const string DateExpiration = "Expiration date of the";
        public const string LicenseKey = "License Key";
        public const string no_data = "no data";
    }
}
