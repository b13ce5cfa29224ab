/*
 * Plain string fields describing a logo to store: container, name, extension, subfolder and the
 * Logo value itself.
 */
namespace QuabeTix.CommonApp.Schema
{
    public class LogoFileParams
    {
        public string ContainerID { get; set; }
        public string LogoName { get; set; }
        public string LogoExt { get; set; }
        public string Subfolder { get; set; }
        public string Logo { get; set; }
    }
}
