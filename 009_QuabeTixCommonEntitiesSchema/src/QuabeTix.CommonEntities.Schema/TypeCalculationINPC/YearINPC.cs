using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa la respuesta de un año con valor de INPC e identificador
    /// </summary>
    public class MonthINPCVaue
    {
        /// <summary>
        /// Identificador
        /// </summary>
        public Guid? ID { get; set; }

        /// <summary>
        /// Mes
        /// </summary>
        public MonthEnum Month { get; set; }

        /// <summary>
        /// Valor
        /// </summary>
        public decimal Value { get; set; }

        /// <summary>
        /// Constructor predeterminado
        /// </summary>
        public MonthINPCVaue() { }

        /// <summary>
        /// Constructor para convertir un objeto INPC a MonthINPCVaue
        /// </summary>
        /// <param name="inpc">INPC</param>
        public MonthINPCVaue(INPC inpc)
        {
            // A null inpc throws NullReferenceException here. ID is copied as is, so it may stay
            // null.
            ID = inpc.ID;
            Month = inpc.Month;
            Value = inpc.Value;
        }
    }

    /// <summary>
    /// Clase que contiene información del diccionario de los meses contenidos en un año
    /// </summary>
    public class YearINPC
    {
        /// <summary>
        /// Año
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// Meses
        /// </summary>
        public Dictionary<string, MonthINPCVaue> Months { get; set; }

        /// <summary>
        /// Constructor predeterminado
        /// </summary>
        public YearINPC() { }

        /// <summary>
        /// Constructor para convertir una lista de INPC a YearINPC
        /// </summary>
        /// <param name="year">Año</param>
        /// <param name="inpcs">Listado de INPC</param>
        public YearINPC(int year, IEnumerable<INPC> inpcs)
        {
            Year = year;
            // The key is the month enum's name. A value with no defined member gives its number.
            // Two items with the same month make ToDictionary throw ArgumentException. Items are
            // not filtered by year, so each list must hold a single year. OrderBy only sets the
            // insertion order, because Dictionary does not promise any enumeration order.
            Months = inpcs.OrderBy(k => k.Month).ToDictionary(k => k.Month.ToString(), v => new MonthINPCVaue(v));
        }
    }
}
