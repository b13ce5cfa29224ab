/*
 * Parameter type taken by CustomDocumentTypeValidator.ValidateCreationUpdateFields, built from a
 * list of type T records.
 */
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonApp.Validator
{
    
    public class ValidateCustomDocumentTypeParams<T>
    {
        public ValidateCustomDocumentTypeParams(List<T> objectsToEvaluate)
        {
        }
    }
}
