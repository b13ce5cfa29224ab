/*
 * Reply class for account catalog deletion; it declares no members at all.
 */
namespace QuabeTix.CommonEntities.Schema

{
    public class DeleteAccountCatalogResult

    {



    }
}
