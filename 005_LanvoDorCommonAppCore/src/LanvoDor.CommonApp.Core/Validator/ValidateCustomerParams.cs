/*
 * Holds a customer batch and the stored customers it is compared against; neither constructor sets
 * either list.
 */
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    public class ValidateCustomerParams<T>
    {

        public List<CustomerEntity> CustomerEntityDB { get; set; }

        public List<CustomerEntity> CustomerEntities { get; set; }

        public ValidateCustomerParams()
        {
        }

        public ValidateCustomerParams(List<T> objectsToEvaluate)
        {
        }
    }
}
