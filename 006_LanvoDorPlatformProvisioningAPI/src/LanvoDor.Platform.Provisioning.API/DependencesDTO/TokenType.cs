/*
 * Names token kinds; -1 marks a token to which neither kind applies.
 */
namespace LanvoDor.Common.Service.Provisioning.API.DependencesDTO
{
    public enum TokenType
    {
        NotApplicable = -1,
        Identity = 0,
        Service = 1
    }
}
