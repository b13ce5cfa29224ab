/*
 * Plain location record: zip code, state and Delegation, all strings.
 */
namespace QuabeTix.CommonApp.Schema
{
    public class LocationResult
    {
        public string ZipCode { get; set; }

        public string State { get; set; }

        public string Delegation { get; set; }
    }
}
