/*
 * Four third-party types numbered 1 to 4; default 0 matches none.
 */
namespace QuabeTix.CommonApp.Schema
{
    public enum ThirdPartyTypeEnum
    {
        National = 1,
        Foreign = 2,
        GlobalNational = 3,
        GlobalForeign = 4

    }
}
