// Stand-in for SQL Server's Microsoft.SqlServer.Management.Sdk.Sfc.Urn: the path of an object of the SQL Server model.
namespace Microsoft.SqlServer.Management.Sdk.Sfc
{
    public class Urn
    {
        public Urn(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
