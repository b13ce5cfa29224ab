using System;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa la estructura de un INPC con año, mes y valor
    /// </summary>
    public class YearMonthINPCValue
    {
        /// <summary>
        /// Id
        /// </summary>
        public Guid? ID { get; set; }

        /// <summary>
        /// Año
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// Mes
        /// </summary>
        public MonthEnum Month { get; set; }

        /// <summary>
        /// Valor del INPC
        /// </summary>
        public decimal Value { get; set; }

        /// <summary>
        /// Constructor predeterminado
        /// </summary>
        public YearMonthINPCValue() { }

        /// <summary>
        /// Constructor para crear un objeto INPC a partir de un string fecha + valor
        /// </summary>
        /// <param name="stringDate">Fecha tipo string</param>
        /// <param name="value">Valor INPC</param>
        public YearMonthINPCValue(string stringDate, decimal value)
        {
            // DateTime.Parse reads the text with the current culture, so "03/04/2020" may give
            // March or April. Bad text throws FormatException, and null throws
            // ArgumentNullException. The time part is dropped and ID stays null.
            DateTime dateTime = DateTime.Parse(stringDate);
            Year = dateTime.Year;
            // This cast relies on MonthEnum values matching calendar month numbers 1 to 12.
            Month = (MonthEnum)dateTime.Month;
            Value = value;
        }

        /// <summary>
        /// Constructor para crear un objeto de este tipo a partir de un objeto INPC
        /// </summary>
        /// <param name="entity">INPC</param>
        public YearMonthINPCValue(INPC entity)
        {
            ID = entity.ID;
            Year = entity.Year;
            Month = entity.Month;
            Value = entity.Value;
        }
    }
}
