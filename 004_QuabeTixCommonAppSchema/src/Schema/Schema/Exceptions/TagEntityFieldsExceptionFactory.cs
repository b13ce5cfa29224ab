using System;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    public class TagEntityFieldsExceptionFactory : ExceptionFactoryBase
    {
        private static object syncRoot = new object();
        private static volatile TagEntityFieldsExceptionFactory instance;
        public static TagEntityFieldsExceptionFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null) instance = new TagEntityFieldsExceptionFactory();
                    }
                }
                return instance;
            }
        }

        public TagEntityFieldsExceptionFactory() : base() { }
        public override BaseException GetExceptionByPolicyId(Guid PolicyId) => base.GetExceptionByPolicyId(PolicyId);

    }
}
