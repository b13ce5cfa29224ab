namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// Represents the configuration for tag relations
    /// </summary>
    public class TagRelations
    {
        #region Propeties
        /// <summary>
        /// Name of the section inside the configuration file.
        /// </summary>
        public static string SectionName
        {
            // Returns the private static field, so every caller sees the same section name
            // whatever instance it holds.
            get { return TagRelations.sectionName; }
        }
        /// <summary>
        /// Configuration for the relations between tags and related types
        /// </summary>
        public TypeRelationCollection TypeRelations { get; set; }

        #endregion
        #region Members
        /// <summary>
        /// Static and set here only, so the name is fixed before SectionName is first read.
        /// </summary>
        private static string sectionName = "TagRelations";
        #endregion
    }
    /// <summary>
    /// Holds one related type as plain strings: id, name, service URL and token key.
    /// </summary>
    public class TypeElement
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }

        public string Tokenkey { get; set; }

        public TypeElement()
        {

        }

    }
    public class TypeRelationCollection
    {

        public TypeRelationCollection()
        {

        }
    }


}
