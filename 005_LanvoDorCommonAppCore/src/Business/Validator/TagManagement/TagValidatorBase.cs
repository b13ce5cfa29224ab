/*
 * Requires each tag-area validator to supply how its errors are built and thrown.
 */
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Validator
{
    public abstract class TagValidatorBase<T> : BaseValidator<T>
    {
        public TagValidatorBase() : base() { }

        protected abstract void BuildException<TEntity>(int errorCode, string message, TEntity data);
    }
}
