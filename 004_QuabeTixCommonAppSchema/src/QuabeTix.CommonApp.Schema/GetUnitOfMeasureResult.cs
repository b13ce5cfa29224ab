/*
 * Generic serializable result that returns the matching units of measure as a list of T.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    [Serializable]
    public class GetUnitOfMeasureResult<T>
    {
        /// <summary>
        /// Virtual, so a subclass can override the list.
        /// </summary>
        [DataMember]
        public virtual List<T> UnitOfMeasure { set; get; }

        public GetUnitOfMeasureResult()
        {
        }
    }
}
