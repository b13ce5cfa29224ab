/*
 * Serves the voucher-type catalog from a file-system static repository, wrapping base Find and
 * GetAll lists in GetVoucherTypeResult and looking up single entries by code.
 */
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;
using System;

namespace QuabeTix.CommonEntities.Core
{
    public class VoucherTypeManager : StaticRepository<VoucherType>
    {
        private static volatile VoucherTypeManager instance;
        /// <summary>
        /// Every read builds a new manager, so each access runs Initialize again.
        /// </summary>
        public static VoucherTypeManager Instance => new VoucherTypeManager();
        private static object syncRoot = new Object();
        private VoucherTypeManager() { this.Initialize(RepositoryConfiguration.RepositoryType.FileSystem); }

        /// <summary>
        /// Passes the caller's predicate straight to the base Find and wraps the returned list
        /// without further filtering.
        /// </summary>
        public GetVoucherTypeResult Get(GetVoucherTypeParams searchParams)
        {
            var lstVT = base.Find(searchParams.predicate);
            return new GetVoucherTypeResult() { VoucherType = lstVT };
        }

        /// <summary>
        /// Handles get all VoucherType.
        /// </summary>
        /// <returns> Returns all VoucherType.</returns>
        public GetVoucherTypeResult GetAll()
        {
            var lstVoucherType = base.GetAll();
            return new GetVoucherTypeResult() { VoucherType = lstVoucherType };
        }

        /// <summary>
        /// Handles get VoucherType by ID.
        /// </summary>
        /// <returns> Returns a VoucherType.</returns>
        public VoucherType GetByID(string code)
        {
            // The code string is the lookup key passed to the base Get.
            return base.Get(code);
        }
    }
}
