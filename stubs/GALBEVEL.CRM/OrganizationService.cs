// Stands in for the Dynamics CRM server's organization service: an organization whose records are kept in
// memory, answering the calls the Migrator makes. Its entities are those whose early-bound classes (generated
// from the organization, marked with EntityLogicalNameAttribute) are loaded, plus systemuser.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;

namespace GALBEVEL.CRM
{
    /// <summary>The records of one organization, each entity's in the order they were created.</summary>
    public class Organization
    {
        internal class Record { public long Seq; public Entity Data; }
        internal readonly Dictionary<string, List<Record>> Tables = new Dictionary<string, List<Record>>();
        internal long NextSeq;
        public readonly Guid Id = Guid.NewGuid();
    }

    /// <summary>The organization service as one signed-in user calls it.</summary>
    public class OrganizationService : IOrganizationService
    {
        const int DefaultPageSize = 5000;
        static readonly string[] Activities = { "phonecall", "appointment", "email" };
        readonly Organization org;
        readonly Guid userId;

        public OrganizationService(Organization organization, Guid callerId)
        {
            org = organization;
            userId = callerId;
        }

        static FaultException<OrganizationServiceFault> Fault(string message)
        {
            return new FaultException<OrganizationServiceFault>(new OrganizationServiceFault { Message = message }, new FaultReason(message));
        }

        /// <summary>The early-bound class generated for an entity, if one is loaded.</summary>
        static Type ProxyType(string logicalName)
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic || !a.GetReferencedAssemblies().Any(n => n.Name == "Microsoft.Xrm.Sdk")) continue;
                Type[] types;
                try { types = a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types; }
                foreach (var t in types)
                    if (t != null && typeof(Entity).IsAssignableFrom(t)
                        && t.GetCustomAttributes(typeof(EntityLogicalNameAttribute), false).Cast<EntityLogicalNameAttribute>().Any(x => x.LogicalName == logicalName))
                        return t;
            }
            return null;
        }

        List<Organization.Record> Table(string logicalName)
        {
            lock (org)
            {
                if (!org.Tables.TryGetValue(logicalName ?? "", out var table))
                {
                    if (logicalName != "systemuser" && ProxyType(logicalName) == null) throw Fault("The entity '" + logicalName + "' does not exist in this organization.");
                    org.Tables[logicalName] = table = new List<Organization.Record>();
                }
                return table;
            }
        }

        static string PrimaryIdName(string logicalName)
        {
            return Activities.Contains(logicalName) ? "activityid" : logicalName + "id";
        }

        Organization.Record Find(string logicalName, Guid id)
        {
            var r = Table(logicalName).FirstOrDefault(x => x.Data.Id == id);
            if (r == null) throw Fault(logicalName + " With Id = " + id + " Does Not Exist");
            return r;
        }

        /// <summary>Values are copied, as sending them over the wire would, so later changes by the caller don't reach the server.</summary>
        static object Copy(object v)
        {
            switch (v)
            {
                case EntityReference r: return new EntityReference(r.LogicalName, r.Id);
                case OptionSetValue o: return new OptionSetValue(o.Value);
                case Money m: return new Money(m.Value);
                case EntityCollection c: return new EntityCollection(c.Entities.Select(e => Copy(e, new ColumnSet(true))).ToList()) { EntityName = c.EntityName };
                default: return v;
            }
        }

        static Entity Copy(Entity e, ColumnSet columns)
        {
            var c = new Entity(e.LogicalName, e.Id);
            foreach (var a in e.Attributes)
                if (columns != null && (columns.AllColumns || columns.Columns.Contains(a.Key))) c[a.Key] = Copy(a.Value);
            return c;
        }

        /// <summary>What the server hands back: the requested columns and the key, as the entity's early-bound class.</summary>
        static Entity Answer(Entity stored, ColumnSet columns)
        {
            var e = Copy(stored, columns);
            e[PrimaryIdName(e.LogicalName)] = e.Id;
            var t = ProxyType(e.LogicalName);
            return t == null ? e : (Entity)typeof(Entity).GetMethod("ToEntity").MakeGenericMethod(t).Invoke(e, null);
        }

        public Guid Create(Entity entity)
        {
            // Only the given attributes and the primary key are stored. Dynamics CRM also fills in
            // system columns such as createdon, ownerid and statecode, which this stub never sets.
            var table = Table(entity.LogicalName);
            lock (org)
            {
                Guid id = entity.Id != Guid.Empty ? entity.Id : Guid.NewGuid();
                if (table.Any(x => x.Data.Id == id)) throw Fault("Cannot insert duplicate key.");
                var stored = Copy(entity, new ColumnSet(true));
                stored.Id = id;
                stored[PrimaryIdName(entity.LogicalName)] = id;
                table.Add(new Organization.Record { Seq = ++org.NextSeq, Data = stored });
                return id;
            }
        }

        public Entity Retrieve(string entityName, Guid id, ColumnSet columnSet)
        {
            lock (org) return Answer(Find(entityName, id).Data, columnSet);
        }

        public void Update(Entity entity)
        {
            lock (org)
            {
                var stored = Find(entity.LogicalName, entity.Id).Data;
                foreach (var a in entity.Attributes)
                    if (a.Key != PrimaryIdName(entity.LogicalName)) stored[a.Key] = Copy(a.Value);
            }
        }

        public void Delete(string entityName, Guid id)
        {
            lock (org) Table(entityName).Remove(Find(entityName, id));
        }

        static bool Matches(Entity e, ConditionExpression c)
        {
            if (!e.Attributes.TryGetValue(c.AttributeName, out object v) || v == null) return false;
            if (v is EntityReference r) v = r.Id;
            if (v is OptionSetValue o) v = o.Value;
            if (v is Money m) v = m.Value;
            object w = c.Values.Count > 0 ? c.Values[0] : null;
            if (w == null) return false;
            switch (c.Operator)
            {
                case ConditionOperator.Equal:
                    return v is string s ? string.Equals(s, w.ToString(), StringComparison.OrdinalIgnoreCase) : Compare(v, w) == 0;
                case ConditionOperator.GreaterThan:
                    return Compare(v, w) > 0;
                case ConditionOperator.BeginsWith:
                    return v.ToString().StartsWith(w.ToString(), StringComparison.OrdinalIgnoreCase);
                default:
                    // Only Equal, GreaterThan and BeginsWith are handled here, and any other
                    // operator faults. Dynamics CRM also accepts operators such as NotEqual, In,
                    // Like and Null.
                    throw Fault("The condition operator " + c.Operator + " is not supported.");
            }
        }

        static int Compare(object v, object w)
        {
            if (v is Guid g) return g.CompareTo(w is Guid h ? h : Guid.Parse(w.ToString()));
            return ((IComparable)v).CompareTo(Convert.ChangeType(w, v.GetType()));
        }

        public EntityCollection RetrieveMultiple(QueryBase query)
        {
            string name; ColumnSet columns; PagingInfo page; IEnumerable<ConditionExpression> conditions;
            if (query is QueryExpression qe)
            {
                // Only the top-level conditions are read, and every one of them must match. The
                // filter's Or operator, nested filters, link entities and orders are ignored, and
                // results come back in creation order. Dynamics CRM applies all of these.
                name = qe.EntityName; columns = qe.ColumnSet; page = qe.PageInfo; conditions = qe.Criteria.Conditions;
            }
            else if (query is QueryByAttribute qa)
            {
                name = qa.EntityName; columns = qa.ColumnSet; page = qa.PageInfo;
                conditions = qa.Attributes.Select((a, i) => new ConditionExpression(a, ConditionOperator.Equal, qa.Values[i]));
            }
            else throw Fault("The query type " + query.GetType().Name + " is not supported.");
            lock (org)
            {
                var found = Table(name).Where(r => conditions.All(c => Matches(r.Data, c)));
                // The paging cookie names the last record of the page before; without one, the page number counts.
                int size = page.Count > 0 ? page.Count : DefaultPageSize;
                var m = Regex.Match(page.PagingCookie ?? "", "last=\"(\\d+)\"");
                found = m.Success ? found.Where(r => r.Seq > long.Parse(m.Groups[1].Value)) : found.Skip((Math.Max(page.PageNumber, 1) - 1) * size);
                var list = found.Take(size + 1).ToList();
                var result = new EntityCollection { EntityName = name, MoreRecords = list.Count > size };
                if (result.MoreRecords) list.RemoveAt(size);
                foreach (var r in list) result.Entities.Add(Answer(r.Data, columns));
                // The cookie's last attribute holds this stub's creation sequence number, not the
                // record id that Dynamics CRM paging cookies carry.
                if (list.Count > 0) result.PagingCookie = "<cookie page=\"" + Math.Max(page.PageNumber, 1) + "\" last=\"" + list.Last().Seq + "\" />";
                return result;
            }
        }

        public OrganizationResponse Execute(OrganizationRequest request)
        {
            if (request is SetStateRequest s)
            {
                lock (org)
                {
                    var stored = Find(s.EntityMoniker.LogicalName, s.EntityMoniker.Id).Data;
                    stored["statecode"] = new OptionSetValue(s.State.Value);
                    stored["statuscode"] = new OptionSetValue(s.Status.Value);
                }
                return new SetStateResponse();
            }
            if (request is WhoAmIRequest)
            {
                var r = new WhoAmIResponse();
                r.Results["UserId"] = userId;
                r.Results["OrganizationId"] = org.Id;
                return r;
            }
            // Only SetStateRequest and WhoAmIRequest are answered here, and the WhoAmI answer sets
            // no BusinessUnitId. Dynamics CRM executes many more requests and returns the business
            // unit as well.
            throw Fault("The request " + request.RequestName + " is not supported.");
        }

        public void Associate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities)
        {
            // Associate and Disassociate always throw NotSupportedException in this stub, while
            // Dynamics CRM links or unlinks the records through the relationship.
            throw new NotSupportedException();
        }

        public void Disassociate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities)
        {
            throw new NotSupportedException();
        }
    }
}
