/*
 * Lists three transaction types numbered 1 to 3; default 0 matches none.
 */
namespace QuabeTix.CommonApp.Schema
{
    public enum TransactionTypeEnum
    {
        _03_ProfessionalServices = 1,
        _06_PropertyLeasing = 2,
        _85_Others = 3
    }
}
