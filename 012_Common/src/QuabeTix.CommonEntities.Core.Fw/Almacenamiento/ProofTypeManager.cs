/*
 * Queries ProofType records over BritevexContext through RecordBase2. It can filter by an
 * expression, find one record by ID or by Name, or list one page. Each method wraps the repository
 * or base result in its own result type, and callers get a new manager from CreateInstance.
 */
using System.Collections.Generic;
using LanvoDor.Storage.CommonEntities.Provider;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.Schema;
using System.Linq;

namespace QuabeTix.CommonEntities.Core
{
    public class ProofTypeManager : RecordBase2<ProofType>
    {
        public static ProofTypeManager CreateInstance
        {
            get
            {
                return new ProofTypeManager();
            }
        }
        private ProofTypeManager()
        {
            // Binds the base class to BritevexContext, which the repository calls below depend on.
            InitializeContext<BritevexContext>();
        }

        public GetProofTypeResult Get(GetProofTypeParams searchParams)
        {
            var list = repository.Find(searchParams.Expression);
            GetProofTypeResult result = new GetProofTypeResult() { ProofType = list };
            return result;
        }

        public GetByIDProofTypeResult GetByID(GetByIDProofTypeParams parameters)
        {
            // FirstOrDefault gives null when no record has this ID, so the result's ProofType can
            // be null.
            var prooftype = repository.Find(e => e.ID == parameters.ID).FirstOrDefault();
            GetByIDProofTypeResult result = new GetByIDProofTypeResult() { ProofType = prooftype };
            return result;
        }

        public GetByNameProofTypeResult GetByName(GetByNameProofTypeParams parameters)
        {
            // Name is compared with ==. If several records share a Name, the first one the
            // repository returns is used, and null is returned if none match.
            var prooftype = repository.Find(e => e.Name == parameters.Name).FirstOrDefault();
            GetByNameProofTypeResult result = new GetByNameProofTypeResult() { ProofType = prooftype };
            return result;
        }

        public GetAllProofTypeResult GetAll(GetAllProofTypeParams parameters)
        {
            // Uses the caller's paging, unlike AccountingAccountCatalogManager's fixed first page,
            // and calls the base GetAll overload that takes the Paging value.
            List<ProofType> ProofType = GetAll(parameters.Paging);
            GetAllProofTypeResult result = new GetAllProofTypeResult() { ProofType = ProofType };
            return result;
        }

    }
}
