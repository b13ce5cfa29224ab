/*
 * Sample controller under api/companies. One action is gated by a service, resource and permission
 * check and echoes the requested ID with the inherited IdentityID and SessionID. The other always
 * throws KeyNotFoundException, which the host's global exception filter maps to a 404.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Service.Provisioning.API;
using Microsoft.AspNetCore.Mvc;

namespace ProvisioningHost.Controllers
{
    /// <summary>
    /// Controlador de ejemplo con los atributos de aprovisionamiento de plataforma.
    /// </summary>
    [Route("api/companies")]
    public class CompaniesController : BaseController
    {
        public const string SERVICEID = "5c8a1e2f-3b4d-4f6a-9e7c-0d1b2a3c4e03";
        public const string READPERMISSION = "7e6d5c4b-3a29-4187-b6f5-e4d3c2b1a004";

        [HttpGet("{id}")]
        [Tracking]
        [Security(ServiceID = SERVICEID, ResourceID = ProvisioningConstants.RESOURCEID, Permissions = new[] { READPERMISSION })]
        public IActionResult Get(Guid id)
        {
            return Ok(new { ID = id, IdentityID, SessionID });
        }

        [HttpGet("{id}/branches")]
        [Tracking]
        public IActionResult GetBranches(Guid id)
        {
            throw new KeyNotFoundException($"La empresa {id} no tiene sucursales.");
        }
    }
}
