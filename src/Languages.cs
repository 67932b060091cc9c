/*
 * Maps the Languages entity: an integer key, a required name, and the PlantLanguages rows that
 * point at this language through FK_PlantLanguages_Languages. Scalar setters notify the change
 * tracker around each write. The collection is fetched from the relationship manager on every
 * read.
 */
namespace AyurvedaWS
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="AyurvedaModel", Name="Languages")]
    public class Languages : EntityObject {
        /// <summary>
        /// Produces a detached entity; it is tracked only after being passed to AddToLanguages or
        /// attached to a context.
        /// </summary>
        public static Languages CreateLanguages(int id, string name) {
            Languages languages = new Languages();
            languages.Id = id;
            languages.Name = name;
            return languages;
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Id {
            get {
                return _Id;
            }
            set {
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
                // Null is rejected here because the name is declared non-nullable.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("AyurvedaModel", "FK_PlantLanguages_Languages", "PlantLanguages")]
        public EntityCollection<PlantLanguages> PlantLanguages {
            get {
                // Returns an empty collection until related rows are loaded or added. It is the
                // same relationship seen from PlantLanguages.Languages, with the opposite role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PlantLanguages>("AyurvedaModel.FK_PlantLanguages_Languages", "PlantLanguages");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PlantLanguages>("AyurvedaModel.FK_PlantLanguages_Languages", "PlantLanguages", value);
                }
            }
        }
    }
}
