/*
 * Maps the PlantCycleType entity: an integer key, a required name, and every PlantCycleMonths row
 * that uses this type through FK_PlantCycleMonths_PlantCycleType. Scalar writes notify the change
 * tracker before and after the assignment.
 */
namespace AyurvedaWS
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="AyurvedaModel", Name="PlantCycleType")]
    public class PlantCycleType : EntityObject {
        /// <summary>
        /// Creates a detached type with its key and name; it joins a context through
        /// AddToPlantCycleType.
        /// </summary>
        public static PlantCycleType CreatePlantCycleType(int id, string name) {
            PlantCycleType plantCycleType = new PlantCycleType();
            plantCycleType.Id = id;
            plantCycleType.Name = name;
            return plantCycleType;
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Id {
            get {
                return _Id;
            }
            set {
                ReportPropertyChanging("Id");
                // The key is set through the same notifying path as the other scalars, so the
                // tracker can refuse a key change on an entity loaded from the store.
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
                // Null is rejected because false declares the name non-nullable.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("AyurvedaModel", "FK_PlantCycleMonths_PlantCycleType", "PlantCycleMonths")]
        public EntityCollection<PlantCycleMonths> PlantCycleMonths {
            get {
                // Returns the tracked collection, empty until rows are loaded; adding a row here
                // also sets that row's PlantCycleType reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PlantCycleMonths>("AyurvedaModel.FK_PlantCycleMonths_PlantCycleType", "PlantCycleMonths");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PlantCycleMonths>("AyurvedaModel.FK_PlantCycleMonths_PlantCycleType", "PlantCycleMonths", value);
                }
            }
        }
    }
}
