/*
 * Holds string identifiers for one service and its create, update, get and delete permissions.
 * Each is a constant that is inlined wherever it is referenced.
 */
namespace QuabeTix.CommonApp.Constants
{
	public class CultureFieldRelationshipServiceConstants
	{
		public const string SERVICEID = "1364def0-c7a7-4e27-8541-0c477d519d04";
		public const string PERMISSIONCREATEID = "21dd0b62-5141-45b6-aab4-ab4958b80477";
		public const string PERMISSIONUPDATEID = "68d99c0b-35cf-41e2-b703-60944e3c63c6";
		public const string PERMISSIONGETID = "2f809aff-fe72-46f4-aa37-0b2a58f2f5d7";
		public const string PERMISSIONDELETEID = "a1d766b5-feba-475c-8aed-f299387e560b";
    }	
}
