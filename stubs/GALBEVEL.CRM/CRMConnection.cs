// Stands in for GALBEVEL.CRM's CRMConnection, the maker's library that signs in to a Dynamics CRM server and
// hands out its organization service. The server is in this process: OrganizationService.cs.
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Discovery;
using Microsoft.Xrm.Sdk.Query;

namespace GALBEVEL.CRM
{
    /// <summary>
    /// A signed-in connection to one organization of a CRM server, found through the server's discovery
    /// address. The signed-in user is the organization's systemuser with the domain name DOMAIN\user (or
    /// the user name as given when there is no domain), added on first sign-in.
    /// </summary>
    public class CRMConnection
    {
        static readonly Dictionary<string, Organization> Organizations = new Dictionary<string, Organization>();

        public IOrganizationService OrganizationService { get; }
        public OrganizationDetail Organization { get; }

        public CRMConnection(Uri discoveryUri, string organization, string domain, string userName, string password)
        {
            if (string.IsNullOrEmpty(userName)) throw new AuthenticationException("The user name must not be empty.");
            if (string.IsNullOrEmpty(organization)) throw new ArgumentException("The organization was not found on " + discoveryUri.Host + ".");
            Organization org;
            lock (Organizations)
            {
                string key = discoveryUri.GetLeftPart(UriPartial.Authority).ToLowerInvariant() + "/" + organization.ToLowerInvariant();
                if (!Organizations.TryGetValue(key, out org)) Organizations[key] = org = new Organization();
            }
            string domainName = string.IsNullOrEmpty(domain) ? userName : domain + "\\" + userName;
            var system = new OrganizationService(org, Guid.Empty);
            var query = new QueryExpression("systemuser");
            query.Criteria.AddCondition("domainname", ConditionOperator.Equal, domainName);
            var users = system.RetrieveMultiple(query).Entities;
            Guid userId = users.Count > 0 ? users[0].Id : system.Create(new Entity("systemuser") { ["domainname"] = domainName, ["fullname"] = userName });
            OrganizationService = new OrganizationService(org, userId);
            Organization = new OrganizationDetail { UniqueName = organization, FriendlyName = organization, UrlName = organization, OrganizationId = org.Id };
            Organization.Endpoints.Add(EndpointType.OrganizationService, discoveryUri.GetLeftPart(UriPartial.Authority) + "/" + organization + "/XRMServices/2011/Organization.svc");
        }
    }
}
