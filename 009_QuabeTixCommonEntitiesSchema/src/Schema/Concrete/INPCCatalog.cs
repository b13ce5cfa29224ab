/*
 * Entity for one index value identified by year and month, with a constructor that builds a new
 * active record from a YearMonthINPCValue.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using System;
    using LanvoDor.Common.Base.Schema;
    using LanvoDor.Common.Library.Public.Extension;

    public class INPC : BaseEntity
    {
        #region properties
        public MonthEnum Month { get; set; }
        public int Year { get; set; }
        public decimal Value { get; set; }
        #endregion
        #region constructors

        public INPC()
        {

        }
        public INPC(YearMonthINPCValue dto)
        {
            // A fresh GUID and a UTC timestamp mark a new record; a null dto throws at dto.Value.
            ID = Guid.NewGuid();
            Value = dto.Value;
            Year = dto.Year;
            Month = dto.Month;
            Active = true;
            Timestamp = DateTime.UtcNow;
        }

        #endregion
    }

}
