/*
 * Exposes the AyurvedaEntities model as an OData data service over HTTP.
 */
namespace AyurvedaWS
{
    using System.Data.Services;
    using System.Data.Services.Common;
    using System.Linq;
    using System.Web;

    public class AyurvedaService : DataService<AyurvedaEntities>
    {
        public static void InitializeService(IDataServiceConfiguration config)
        {
            // The "*" wildcard gives every entity set full read, insert, update and delete rights.
            config.SetEntitySetAccessRule("*", EntitySetRights.All);
        }
    }
}
