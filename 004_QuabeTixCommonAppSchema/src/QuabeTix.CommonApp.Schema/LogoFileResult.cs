/*
 * Plain result carrying the UrlLogo string for a stored logo.
 */
namespace QuabeTix.CommonApp.Schema
{
    public class LogoFileResult
    {
        public string UrlLogo { get; set; }
    }
}
