/*
 * Holds two integer error codes, 8001 and 8002, as compile-time constants.
 */
using System;

namespace QuabeTix.CommonApp.Schema.Constants
{
    public class CompaniesExceptionConstant
    {
        //Exception Create
        public const int CODE_ERROR_CREATE = 8001;
        public const int CODE_ERROR_GET_COMPANY = 8002;
    }
}
