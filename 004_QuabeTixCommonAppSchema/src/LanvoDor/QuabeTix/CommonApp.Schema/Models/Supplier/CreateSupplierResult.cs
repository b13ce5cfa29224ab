/*
 * Empty reply for the supplier-list create call. It carries no data.
 */
namespace QuabeTix.CommonApp.Schema
{
    [System.Runtime.Serialization.DataContract]
    public class CreateSupplierListResult
    {
    }
}
