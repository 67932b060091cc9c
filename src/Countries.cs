/*
 * Maps the Countries entity of AyurvedaModel: an integer key, a required name, and two related
 * collections, States and Plants. The collections are resolved through the relationship manager
 * rather than stored in fields. Setters report each change to the change tracker before and after
 * the write, so an attached context can mark the entity modified.
 */
namespace AyurvedaWS
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="AyurvedaModel", Name="Countries")]
    public class Countries : EntityObject {
        /// <summary>
        /// Sets only the two required scalars; both related collections read as empty until rows
        /// are loaded or added.
        /// </summary>
        public static Countries CreateCountries(int id, string name) {
            Countries countries = new Countries();
            countries.Id = id;
            countries.Name = name;
            return countries;
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Id {
            get {
                return _Id;
            }
            set {
                // The changing and changed calls bracket the assignment so the tracker sees the
                // write. Id is the entity key, so changing it on an entity already loaded from the
                // store is refused by the framework.
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }
        private int _Id;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Name {
            get {
                return _Name;
            }
            set {
                ReportPropertyChanging("Name");
                // Passing false declares the value non-nullable, so assigning null throws instead
                // of storing it.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("AyurvedaModel", "FK_States_Countries", "States")]
        public EntityCollection<States> States {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<States>("AyurvedaModel.FK_States_Countries", "States");
            }
            set {
                // A null assignment is ignored and leaves the current collection in place; a
                // non-null one is initialized as this entity's end of FK_States_Countries.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<States>("AyurvedaModel.FK_States_Countries", "States", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("AyurvedaModel", "PlantCountries", "Plants")]
        public EntityCollection<Plants> Plants {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Plants>("AyurvedaModel.PlantCountries", "Plants");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Plants>("AyurvedaModel.PlantCountries", "Plants", value);
                }
            }
        }
    }
}
