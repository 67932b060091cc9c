/*
 * Exposes the Ayurveda data store through Entity Framework's ObjectContext. Each entity set gets a
 * query property that is built on first read and then cached, plus a matching AddTo method that
 * queues a new object for insertion. Reads run against the store only when a query is enumerated.
 * Writes reach the store when SaveChanges is called on this same context. The cached queries and
 * the tracked objects belong to one context instance, so entities read or added through one
 * instance are tracked only by that instance.
 */
namespace AyurvedaWS
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    
    
    /// <summary>
    /// Every constructor passes the container name AyurvedaEntities. The bracketed set names in the
    /// queries and the strings given to AddObject must therefore match entity sets of that
    /// container.
    /// </summary>
    public class AyurvedaEntities : ObjectContext {
        /// <summary>
        /// Backing fields for the query properties below; each stays null until its property is
        /// first read.
        /// </summary>
        private ObjectQuery<Countries> _Countries;
        private ObjectQuery<Languages> _Languages;
        private ObjectQuery<Months> _Months;
        private ObjectQuery<Parts> _Parts;
        private ObjectQuery<PlantCycleMonths> _PlantCycleMonths;
        private ObjectQuery<PlantCycleType> _PlantCycleType;
        private ObjectQuery<PlantLanguages> _PlantLanguages;
        private ObjectQuery<PlantPictures> _PlantPictures;
        private ObjectQuery<Plants> _Plants;
        private ObjectQuery<States> _States;

        /// <summary>
        /// Looks up the connection string named AyurvedaEntities in the application configuration.
        /// </summary>
        public AyurvedaEntities() : 
                base("name=AyurvedaEntities", "AyurvedaEntities") {
        }

        /// <summary>
        /// Takes a full entity connection string instead of a configured name.
        /// </summary>
        public AyurvedaEntities(string connectionString) : 
                base(connectionString, "AyurvedaEntities") {
        }

        public AyurvedaEntities(EntityConnection connection) : 
                base(connection, "AyurvedaEntities") {
        }

        public ObjectQuery<Countries> Countries {
            get {
                // The first read builds an Entity SQL query over the whole set, with no
                // parameters. Later reads return the same ObjectQuery, which still runs against
                // the store anew each time it is enumerated.
                if ((_Countries == null)) {
                    _Countries = CreateQuery<Countries>("[Countries]", new ObjectParameter[0]);
                }
                return _Countries;
            }
        }

        public ObjectQuery<Languages> Languages {
            get {
                if ((_Languages == null)) {
                    _Languages = CreateQuery<Languages>("[Languages]", new ObjectParameter[0]);
                }
                return _Languages;
            }
        }

        public ObjectQuery<Months> Months {
            get {
                if ((_Months == null)) {
                    _Months = CreateQuery<Months>("[Months]", new ObjectParameter[0]);
                }
                return _Months;
            }
        }

        public ObjectQuery<Parts> Parts {
            get {
                if ((_Parts == null)) {
                    _Parts = CreateQuery<Parts>("[Parts]", new ObjectParameter[0]);
                }
                return _Parts;
            }
        }

        public ObjectQuery<PlantCycleMonths> PlantCycleMonths {
            get {
                if ((_PlantCycleMonths == null)) {
                    _PlantCycleMonths = CreateQuery<PlantCycleMonths>("[PlantCycleMonths]", new ObjectParameter[0]);
                }
                return _PlantCycleMonths;
            }
        }

        public ObjectQuery<PlantCycleType> PlantCycleType {
            get {
                if ((_PlantCycleType == null)) {
                    _PlantCycleType = CreateQuery<PlantCycleType>("[PlantCycleType]", new ObjectParameter[0]);
                }
                return _PlantCycleType;
            }
        }

        public ObjectQuery<PlantLanguages> PlantLanguages {
            get {
                if ((_PlantLanguages == null)) {
                    _PlantLanguages = CreateQuery<PlantLanguages>("[PlantLanguages]", new ObjectParameter[0]);
                }
                return _PlantLanguages;
            }
        }

        public ObjectQuery<PlantPictures> PlantPictures {
            get {
                if ((_PlantPictures == null)) {
                    _PlantPictures = CreateQuery<PlantPictures>("[PlantPictures]", new ObjectParameter[0]);
                }
                return _PlantPictures;
            }
        }

        public ObjectQuery<Plants> Plants {
            get {
                if ((_Plants == null)) {
                    _Plants = CreateQuery<Plants>("[Plants]", new ObjectParameter[0]);
                }
                return _Plants;
            }
        }

        /// <summary>
        /// Same lazy pattern as Countries; the bracketed name is the entity set name used by Entity
        /// SQL.
        /// </summary>
        public ObjectQuery<States> States {
            get {
                if ((_States == null)) {
                    _States = CreateQuery<States>("[States]", new ObjectParameter[0]);
                }
                return _States;
            }
        }

        /// <summary>
        /// AddObject puts the entity in the Added state under the Countries set, and nothing
        /// reaches the store until SaveChanges is called on this context.
        /// </summary>
        public void AddToCountries(Countries countries) {
            base.AddObject("Countries", countries);
        }

        public void AddToLanguages(Languages languages) {
            base.AddObject("Languages", languages);
        }

        public void AddToMonths(Months months) {
            base.AddObject("Months", months);
        }

        public void AddToParts(Parts parts) {
            base.AddObject("Parts", parts);
        }

        public void AddToPlantCycleMonths(PlantCycleMonths plantCycleMonths) {
            base.AddObject("PlantCycleMonths", plantCycleMonths);
        }

        public void AddToPlantCycleType(PlantCycleType plantCycleType) {
            base.AddObject("PlantCycleType", plantCycleType);
        }

        public void AddToPlantLanguages(PlantLanguages plantLanguages) {
            base.AddObject("PlantLanguages", plantLanguages);
        }

        public void AddToPlantPictures(PlantPictures plantPictures) {
            base.AddObject("PlantPictures", plantPictures);
        }

        public void AddToPlants(Plants plants) {
            base.AddObject("Plants", plants);
        }

        /// <summary>
        /// The set name string must match the States entity set exactly; a mismatch fails when the
        /// call runs, not at compile time.
        /// </summary>
        public void AddToStates(States states) {
            base.AddObject("States", states);
        }
    }
}
