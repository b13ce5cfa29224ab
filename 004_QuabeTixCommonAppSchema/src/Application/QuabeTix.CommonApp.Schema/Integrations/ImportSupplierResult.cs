using System.Collections.Generic;
using QuabeTix.CommonApp.Schema.Validation;
using System.Linq;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class ImportSupplierResult
    {
        /// <summary>
        /// Only ErroneousOperations starts non-null; Created and Updated stay null until a caller
        /// assigns them.
        /// </summary>
        public ImportSupplierResult()
        {
            ErroneousOperations = new Dictionary<string, string>();
        }


        /// <summary>
        /// Propiedad que devuelve los registros que no pudieron ser guardados
        /// </summary>
        [DataMember]
        public Dictionary<string, string> ErroneousOperations { get; set; }

        /// <summary>
        /// Propiedad que devuelve los registros que fueron creados 
        /// </summary>
        [DataMember]
        public List<string> Created { get; set; }

        /// <summary>
        /// Propiedad que devuelve los registros que fueron actualizados
        /// </summary>
        [DataMember]
        public List<string> Updated { get; set; }

        /// <summary>
        /// Método para agregar los errores que hubo en la validacion de proveedores
        /// </summary>
        public void AddValidationReport(ValidationReport validationReport)
        {
            // Does nothing for a null report, a null result map or an empty one.
            if (validationReport != null && validationReport.ValidationResult != null && validationReport.ValidationResult.Any())
            {
                foreach (var validationResult in validationReport.ValidationResult)
                {
                    // For a key already present, the new messages are appended after a space. For
                    // example, an existing "A" plus messages B and C gives "A B C".
                    if (!this.ErroneousOperations.ContainsKey(validationResult.Key))
                        this.ErroneousOperations.Add(validationResult.Key, string.Join(" ", validationResult.Value.Select(x => x.ToString())));
                    else
                        this.ErroneousOperations[validationResult.Key] = this.ErroneousOperations[validationResult.Key] + " " + string.Join(" ", validationResult.Value.Select(x => x.ToString()));
                }
            }
        }
    }
}
