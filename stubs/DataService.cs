// Stand-in for WCF Data Services (System.Data.Services), which Mono ships as an empty shell and no
// package serves here. DataService<T> is the ASP.NET handler for an Entity Framework ObjectContext:
// it answers the JSON requests that README.md lists, with only the members AyurvedaService uses.
namespace System.Data.Services
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Entity.Core;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.Script.Serialization;

    [Flags]
    public enum EntitySetRights
    {
        None = 0,
        ReadSingle = 1,
        ReadMultiple = 2,
        WriteAppend = 4,
        WriteReplace = 8,
        WriteDelete = 16,
        WriteMerge = 32,
        AllRead = ReadSingle | ReadMultiple,
        AllWrite = WriteAppend | WriteReplace | WriteDelete | WriteMerge,
        All = AllRead | AllWrite
    }

    public interface IDataServiceConfiguration
    {
        void SetEntitySetAccessRule(string name, EntitySetRights rights);
    }

    internal class DataServiceConfiguration : IDataServiceConfiguration
    {
        private readonly Dictionary<string, EntitySetRights> rules = new Dictionary<string, EntitySetRights>();

        public void SetEntitySetAccessRule(string name, EntitySetRights rights)
        {
            rules[name] = rights;
        }

        // A rule for the set itself wins over the "*" rule; a set with neither has no rights.
        public EntitySetRights GetRights(string name)
        {
            EntitySetRights rights;
            return rules.TryGetValue(name, out rights) || rules.TryGetValue("*", out rights) ? rights : EntitySetRights.None;
        }
    }

    internal class DataServiceException : Exception
    {
        public readonly int StatusCode;

        public DataServiceException(int statusCode, string message) : base(message)
        {
            StatusCode = statusCode;
        }
    }

    public class DataService<T> : IHttpHandler where T : ObjectContext, new()
    {
        private static readonly Dictionary<Type, DataServiceConfiguration> configurations = new Dictionary<Type, DataServiceConfiguration>();
        private static readonly Regex SegmentPattern = new Regex(@"^(\w+|\$links)(?:\((.*)\))?$");
        private static readonly Regex KeyPartPattern = new Regex(@"\G(?:(\w+)=)?(?:'((?:[^']|'')*)'|(-?\d+))(?:,(?!$)|$)");

        private DataServiceConfiguration configuration;
        private T context;
        private EntityContainer container;

        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext http)
        {
            int status = 200;
            object body;
            try
            {
                configuration = Configure(GetType());
                using (context = new T())
                {
                    container = context.MetadataWorkspace.GetEntityContainer(context.DefaultContainerName, DataSpace.CSpace);
                    body = new Dictionary<string, object> { { "d", Answer(http.Request, ref status) } };
                }
            }
            catch (DataServiceException e)
            {
                status = e.StatusCode;
                body = Error(e.Message);
            }
            catch (Exception e)
            {
                status = 500;
                // Any other failure sends its base exception's message with 500 here, whereas the
                // real service hides such details unless verbose errors are turned on in its
                // configuration.
                body = Error(e.GetBaseException().Message);
            }
            http.Response.StatusCode = status;
            if (status != 204)
            {
                // The answer is JSON here whatever the request's Accept header says; the real
                // service answers in Atom unless JSON is asked for.
                http.Response.ContentType = "application/json";
                http.Response.Write(new JavaScriptSerializer().Serialize(body));
            }
        }

        private static DataServiceConfiguration Configure(Type service)
        {
            lock (configurations)
            {
                DataServiceConfiguration configuration;
                if (!configurations.TryGetValue(service, out configuration))
                {
                    configuration = new DataServiceConfiguration();
                    MethodInfo initialize = service.GetMethod("InitializeService", BindingFlags.Public | BindingFlags.Static);
                    if (initialize != null)
                    {
                        initialize.Invoke(null, new object[] { configuration });
                    }
                    configurations[service] = configuration;
                }
                return configuration;
            }
        }

        private static Dictionary<string, object> Error(string message)
        {
            // The error's message is a plain string here, while the real JSON error carries a code
            // and a message object holding lang and value.
            return new Dictionary<string, object> { { "error", new Dictionary<string, object> { { "message", message } } } };
        }

        private object Answer(HttpRequest request, ref int status)
        {
            string method = request.HttpMethod;
            string[] segments = request.PathInfo.Trim('/').Split('/');
            if (segments[0].Length == 0)
            {
                RequireMethod(method == "GET");
                return new Dictionary<string, object> { { "EntitySets", container.BaseEntitySets.OfType<EntitySet>().Where(s => (configuration.GetRights(s.Name) & EntitySetRights.AllRead) != 0).Select(s => s.Name).ToList() } };
            }
            Match first = ParseSegment(segments[0]);
            EntitySet set = container.BaseEntitySets.OfType<EntitySet>().FirstOrDefault(s => s.Name == first.Groups[1].Value);
            if (set == null)
            {
                throw SegmentNotFound(first.Groups[1].Value);
            }
            if (!first.Groups[2].Success)
            {
                RequireNoMore(segments, 1);
                if (method == "GET")
                {
                    Demand(set, EntitySetRights.ReadMultiple);
                    return SerializeAll(set, (IEnumerable)typeof(T).GetProperty(set.Name).GetValue(context, null));
                }
                RequireMethod(method == "POST");
                Demand(set, EntitySetRights.WriteAppend);
                object created = Activator.CreateInstance(EntityType(set));
                Apply(set, created, ReadBody(request), true);
                context.AddObject(set.Name, created);
                Save();
                // This 201 goes out without the Location header the real service sends with a
                // created entity.
                status = 201;
                return Serialize(set, created);
            }
            object entity = Find(set, first.Groups[2].Value);
            if (segments.Length == 1)
            {
                switch (method)
                {
                    case "GET":
                        Demand(set, EntitySetRights.ReadSingle);
                        return Serialize(set, entity);
                    case "PUT":
                    case "MERGE":
                        // PUT sets only the properties the body names, just as MERGE does; the
                        // real service replaces the whole entity and resets the properties a PUT
                        // leaves out.
                        Demand(set, method == "PUT" ? EntitySetRights.WriteReplace : EntitySetRights.WriteMerge);
                        Apply(set, entity, ReadBody(request), false);
                        break;
                    case "DELETE":
                        Demand(set, EntitySetRights.WriteDelete);
                        context.DeleteObject(entity);
                        break;
                    default:
                        RequireMethod(false);
                        break;
                }
                Save();
                status = 204;
                return null;
            }
            bool links = segments[1] == "$links";
            RequireNoMore(segments, links ? 3 : 2);
            Match navigation = ParseSegment(segments[segments.Length - 1]);
            NavigationProperty property = set.ElementType.NavigationProperties.FirstOrDefault(p => p.Name == navigation.Groups[1].Value);
            if (property == null)
            {
                throw SegmentNotFound(navigation.Groups[1].Value);
            }
            EntitySet target = container.BaseEntitySets.OfType<AssociationSet>()
                .First(a => a.ElementType == property.RelationshipType && a.AssociationSetEnds[property.FromEndMember.Name].EntitySet == set)
                .AssociationSetEnds[property.ToEndMember.Name].EntitySet;
            IRelatedEnd end = ((IEntityWithRelationships)entity).RelationshipManager.GetRelatedEnd(property.RelationshipType.FullName, property.ToEndMember.Name);
            if (!links)
            {
                RequireMethod(method == "GET");
                bool many = property.ToEndMember.RelationshipMultiplicity == RelationshipMultiplicity.Many;
                Demand(target, many ? EntitySetRights.ReadMultiple : EntitySetRights.ReadSingle);
                end.Load();
                object related = entity.GetType().GetProperty(property.Name).GetValue(entity, null);
                return many ? (object)SerializeAll(target, (IEnumerable)related) : Serialize(target, related);
            }
            Demand(set, EntitySetRights.WriteMerge);
            if (method == "POST" && !navigation.Groups[2].Success)
            {
                object uri;
                if (!ReadBody(request).TryGetValue("uri", out uri) || !(uri is string))
                {
                    throw new DataServiceException(400, "The link body needs a 'uri'.");
                }
                Match linked = ParseSegment(((string)uri).Substring(((string)uri).LastIndexOf('/') + 1));
                if (linked.Groups[1].Value != target.Name || !linked.Groups[2].Success)
                {
                    throw new DataServiceException(400, "The uri must name an entity of the set '" + target.Name + "'.");
                }
                end.Add((IEntityWithRelationships)Find(target, linked.Groups[2].Value));
            }
            else
            {
                RequireMethod(method == "DELETE" && navigation.Groups[2].Success);
                end.Load();
                end.Remove((IEntityWithRelationships)Find(target, navigation.Groups[2].Value));
            }
            Save();
            status = 204;
            return null;
        }

        private static Match ParseSegment(string segment)
        {
            Match match = SegmentPattern.Match(segment);
            if (!match.Success)
            {
                throw new DataServiceException(400, "Bad request: the segment '" + segment + "' is malformed.");
            }
            return match;
        }

        private static void RequireNoMore(string[] segments, int count)
        {
            if (segments.Length > count)
            {
                throw SegmentNotFound(segments[count]);
            }
        }

        private static DataServiceException SegmentNotFound(string segment)
        {
            return new DataServiceException(404, "Resource not found for the segment '" + segment + "'.");
        }

        private static void RequireMethod(bool allowed)
        {
            if (!allowed)
            {
                throw new DataServiceException(405, "Method not allowed for this resource.");
            }
        }

        private void Demand(EntitySet set, EntitySetRights right)
        {
            if ((configuration.GetRights(set.Name) & right) != right)
            {
                throw new DataServiceException(403, "Forbidden: the set '" + set.Name + "' lacks the right " + right + ".");
            }
        }

        private static Type EntityType(EntitySet set)
        {
            return typeof(T).GetProperty(set.Name).PropertyType.GetGenericArguments()[0];
        }

        // A key is (1), ('text') or, for a composite key, (PlantId=1,LanguageId=2,Name='Tulsi').
        private object Find(EntitySet set, string key)
        {
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            int length = 0;
            foreach (Match part in KeyPartPattern.Matches(key))
            {
                length += part.Length;
                string name = part.Groups[1].Success ? part.Groups[1].Value : set.ElementType.KeyMembers.Count == 1 ? set.ElementType.KeyMembers[0].Name : null;
                PropertyInfo property = name != null && set.ElementType.KeyMembers.Contains(name) ? EntityType(set).GetProperty(name) : null;
                if (property == null || part.Groups[2].Success != (property.PropertyType == typeof(string)))
                {
                    throw new DataServiceException(400, "Bad request: the key '" + key + "' is malformed.");
                }
                values.Add(new KeyValuePair<string, object>(name, part.Groups[2].Success ? part.Groups[2].Value.Replace("''", "'") : Convert(part.Groups[3].Value, property.PropertyType)));
            }
            if (length != key.Length || values.Select(v => v.Key).Distinct().Count() != set.ElementType.KeyMembers.Count)
            {
                throw new DataServiceException(400, "Bad request: the key '" + key + "' is malformed.");
            }
            object entity;
            if (!context.TryGetObjectByKey(new EntityKey(context.DefaultContainerName + "." + set.Name, values), out entity))
            {
                throw new DataServiceException(404, "Resource not found for the key '" + key + "' of '" + set.Name + "'.");
            }
            return entity;
        }

        private static Dictionary<string, object> ReadBody(HttpRequest request)
        {
            try
            {
                using (StreamReader reader = new StreamReader(request.InputStream))
                {
                    Dictionary<string, object> body = new JavaScriptSerializer().DeserializeObject(reader.ReadToEnd()) as Dictionary<string, object>;
                    if (body != null)
                    {
                        return body;
                    }
                }
            }
            catch (ArgumentException)
            {
            }
            throw new DataServiceException(400, "Bad request: the body must be a JSON object.");
        }

        private static object Convert(object value, Type type)
        {
            try
            {
                return value == null ? null : System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                throw new DataServiceException(400, "Bad request: " + e.Message);
            }
        }

        // Sets the body's properties through the entity's own setters; key members stay unless the
        // entity is new.
        private static void Apply(EntitySet set, object entity, Dictionary<string, object> body, bool withKey)
        {
            foreach (KeyValuePair<string, object> pair in body)
            {
                if (!set.ElementType.Properties.Contains(pair.Key))
                {
                    throw new DataServiceException(400, "Bad request: '" + set.Name + "' has no property '" + pair.Key + "'.");
                }
                if (withKey || !set.ElementType.KeyMembers.Contains(pair.Key))
                {
                    PropertyInfo property = entity.GetType().GetProperty(pair.Key);
                    object value = Convert(pair.Value, property.PropertyType);
                    try
                    {
                        property.SetValue(entity, value, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        throw new DataServiceException(400, "Bad request: " + e.InnerException.Message);
                    }
                }
            }
        }

        private void Save()
        {
            try
            {
                context.SaveChanges();
            }
            catch (UpdateException e)
            {
                throw new DataServiceException(400, "Bad request: " + e.GetBaseException().Message);
            }
        }

        private static Dictionary<string, object> Serialize(EntitySet set, object entity)
        {
            return entity == null ? null : set.ElementType.Properties.ToDictionary(p => p.Name, p => entity.GetType().GetProperty(p.Name).GetValue(entity, null));
        }

        private static List<Dictionary<string, object>> SerializeAll(EntitySet set, IEnumerable entities)
        {
            return entities.Cast<object>().Select(e => Serialize(set, e)).ToList();
        }
    }
}
