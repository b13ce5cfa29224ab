/*
 * Tree-shaped view of a NIF level with child levels and redeclared file and account lists, plus a
 * plain file record with name, extension and string data.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using System.Collections.Generic;

    public class NIFLevelSchema : NIFLevel
    {
        public List<NIFLevelSchema> ListNIFLevel { get; set; }

        /// <summary>
        /// Declared with new, so code holding a NIFLevel reference sees the base member, not this
        /// list.
        /// </summary>
        public new List<LanvoDor.Common.ManageFile.Interface.IFile> Files { get; set; }

        public new List<FiscalAcountingAccount> FiscalAcountingAccount { get; set; }       
    }

    public class FileBase64 : LanvoDor.Common.ManageFile.Interface.IFile
    {
        public string FileName { get; set; }

        public string Extension { get; set; }

        public string Data { get; set; }
    }
}
