/*
 * Maps a row that ties one plant, one month and one cycle type together. The key is the three ids
 * combined, so the same triple cannot occur twice, while any two of them may repeat. For each id
 * there is a navigation property returning the related entity and a Reference property exposing
 * the EntityReference that holds it; both are resolved through the relationship manager on every
 * access. Scalar setters bracket each write with change notifications for the tracker.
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
    [EdmEntityType(NamespaceName="AyurvedaModel", Name="PlantCycleMonths")]
    public class PlantCycleMonths : EntityObject {
        /// <summary>
        /// All three parameters are key parts. For example, plant 5, month 3 and cycle type 1
        /// identify one row, and plant 5, month 4, cycle type 1 identify another.
        /// </summary>
        public static PlantCycleMonths CreatePlantCycleMonths(int plantCycleTypeId, int monthId, int plantId) {
            PlantCycleMonths plantCycleMonths = new PlantCycleMonths();
            plantCycleMonths.PlantCycleTypeId = plantCycleTypeId;
            plantCycleMonths.MonthId = monthId;
            plantCycleMonths.PlantId = plantId;
            return plantCycleMonths;
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int PlantCycleTypeId {
            get {
                return _PlantCycleTypeId;
            }
            set {
                // Every key property reports changing and changed so the tracker sees the write.
                // On an entity already loaded from the store, changing any part of the key is
                // refused by the framework.
                ReportPropertyChanging("PlantCycleTypeId");
                _PlantCycleTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlantCycleTypeId");
            }
        }
        private int _PlantCycleTypeId;

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int MonthId {
            get {
                return _MonthId;
            }
            set {
                ReportPropertyChanging("MonthId");
                _MonthId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MonthId");
            }
        }
        private int _MonthId;

        /// <summary>
        /// Last of the three key parts; all three are needed to find or attach this row.
        /// </summary>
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

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("AyurvedaModel", "FK_PlantCycleMonths_Months", "Months")]
        public Months Months {
            get {
                // Reads Value of the reference, which is null when the related month has not been
                // loaded or set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Months>("AyurvedaModel.FK_PlantCycleMonths_Months", "Months").Value;
            }
            // Assigning a month through Value re-points the relationship, and assigning null
            // removes it; the context tracks either change.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Months>("AyurvedaModel.FK_PlantCycleMonths_Months", "Months").Value = value;
            }
        }
        /// <summary>
        /// Hidden from design-time property grids. This is the handle to call Load on, or to read
        /// the EntityKey of the related month from.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Months> MonthsReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Months>("AyurvedaModel.FK_PlantCycleMonths_Months", "Months");
            }
            set {
                // Unlike the Months setter, a null here is ignored rather than clearing the link.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Months>("AyurvedaModel.FK_PlantCycleMonths_Months", "Months", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("AyurvedaModel", "FK_PlantCycleMonths_PlantCycleType", "PlantCycleType")]
        public PlantCycleType PlantCycleType {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlantCycleType>("AyurvedaModel.FK_PlantCycleMonths_PlantCycleType", "PlantCycleType").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlantCycleType>("AyurvedaModel.FK_PlantCycleMonths_PlantCycleType", "PlantCycleType").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<PlantCycleType> PlantCycleTypeReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlantCycleType>("AyurvedaModel.FK_PlantCycleMonths_PlantCycleType", "PlantCycleType");
            }
            set {
                // Null is ignored; a non-null reference is installed as this row's end of
                // FK_PlantCycleMonths_PlantCycleType.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PlantCycleType>("AyurvedaModel.FK_PlantCycleMonths_PlantCycleType", "PlantCycleType", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("AyurvedaModel", "FK_PlantCycleMonths_Plants", "Plants")]
        public Plants Plants {
            get {
                // Null until the related plant is loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Plants>("AyurvedaModel.FK_PlantCycleMonths_Plants", "Plants").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Plants>("AyurvedaModel.FK_PlantCycleMonths_Plants", "Plants").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Plants> PlantsReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Plants>("AyurvedaModel.FK_PlantCycleMonths_Plants", "Plants");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Plants>("AyurvedaModel.FK_PlantCycleMonths_Plants", "Plants", value);
                }
            }
        }
    }
}
