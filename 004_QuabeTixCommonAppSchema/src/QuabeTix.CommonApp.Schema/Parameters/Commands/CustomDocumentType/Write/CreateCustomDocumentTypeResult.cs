/*
 * Empty generic result contract declaring no members.
 */
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable, DataContract]
    public class CreateCustomDocumentTypeResult<T>
    {
    }
}
