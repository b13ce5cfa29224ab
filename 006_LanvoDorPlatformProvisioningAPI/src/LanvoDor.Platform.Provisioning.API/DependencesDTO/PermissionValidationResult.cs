/*
 * Carries a single flag telling whether a permission check passed.
 */
namespace LanvoDor.Common.Service.Provisioning.API.DependencesDTO
{
    public class PermissionValidationResult
    {
        public bool IsValid { get; set; }
    }
}
