/*
 * Maps a plant's name in one language. The key combines PlantId, LanguageId and the Name string,
 * so one plant may carry several names in the same language as long as the names differ. Two
 * reference navigation properties lead to the related Languages and Plants entities, each paired
 * with a Reference property exposing the underlying EntityReference. Scalar setters wrap every
 * write in change notifications for the tracker.
 */
namespace AyurvedaWS
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="AyurvedaModel", Name="PlantLanguages")]
    public class PlantLanguages : EntityObject {
        /// <summary>
        /// All three values form the key. For example, plant 7 and language 2 with names A and B
        /// give two separate rows, while repeating A gives a duplicate key.
        /// </summary>
        public static PlantLanguages CreatePlantLanguages(int plantId, int languageId, string name) {
            PlantLanguages plantLanguages = new PlantLanguages();
            plantLanguages.PlantId = plantId;
            plantLanguages.LanguageId = languageId;
            plantLanguages.Name = name;
            return plantLanguages;
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int PlantId {
            get {
                return _PlantId;
            }
            set {
                ReportPropertyChanging("PlantId");
                _PlantId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlantId");
            }
        }
        private int _PlantId;

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int LanguageId {
            get {
                return _LanguageId;
            }
            set {
                ReportPropertyChanging("LanguageId");
                _LanguageId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LanguageId");
            }
        }
        private int _LanguageId;

        /// <summary>
        /// Name is a key part here, unlike Name on the other entities. Renaming a row loaded from
        /// the store therefore changes its identity and is refused by the framework, and a null
        /// name throws in the setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public string Name {
            get {
                return _Name;
            }
            set {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("AyurvedaModel", "FK_PlantLanguages_Languages", "Languages")]
        public Languages Languages {
            get {
                // Null when the language has not been loaded or assigned. Assigning through the
                // setter re-points the link, and null removes it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Languages>("AyurvedaModel.FK_PlantLanguages_Languages", "Languages").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Languages>("AyurvedaModel.FK_PlantLanguages_Languages", "Languages").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Languages> LanguagesReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Languages>("AyurvedaModel.FK_PlantLanguages_Languages", "Languages");
            }
            set {
                // A null reference is ignored; a non-null one becomes this row's end of
                // FK_PlantLanguages_Languages.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Languages>("AyurvedaModel.FK_PlantLanguages_Languages", "Languages", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("AyurvedaModel", "FK_PlantLanguages_Plants", "Plants")]
        public Plants Plants {
            get {
                // Reads the plant at the other end of FK_PlantLanguages_Plants; null until loaded
                // or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Plants>("AyurvedaModel.FK_PlantLanguages_Plants", "Plants").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Plants>("AyurvedaModel.FK_PlantLanguages_Plants", "Plants").Value = value;
            }
        }
        /// <summary>
        /// Call Load on this reference to fetch the plant when it was not brought in with the
        /// query.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Plants> PlantsReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Plants>("AyurvedaModel.FK_PlantLanguages_Plants", "Plants");
            }
            set {
                // Ignoring null keeps the current plant link in place.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Plants>("AyurvedaModel.FK_PlantLanguages_Plants", "Plants", value);
                }
            }
        }
    }
}
