/*
 * Maps the Months entity: an integer key, a required name, and the PlantCycleMonths rows linked to
 * it through FK_PlantCycleMonths_Months. Each scalar write is bracketed by change notifications,
 * so an attached context sees it as a modification.
 */
namespace AyurvedaWS
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="AyurvedaModel", Name="Months")]
    public class Months : EntityObject {
        /// <summary>
        /// Sets the key and the required name; no cycle rows are created with it.
        /// </summary>
        public static Months CreateMonths(int id, string name) {
            Months months = new Months();
            months.Id = id;
            months.Name = name;
            return months;
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Id {
            get {
                return _Id;
            }
            set {
                ReportPropertyChanging("Id");
                // SetValidValue for an int passes the value through unchanged. The surrounding
                // calls are what let the tracker see the old and new key.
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
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("AyurvedaModel", "FK_PlantCycleMonths_Months", "PlantCycleMonths")]
        public EntityCollection<PlantCycleMonths> PlantCycleMonths {
            get {
                // The relationship manager keeps both ends of FK_PlantCycleMonths_Months in step:
                // adding a row here sets that row's Months reference, and setting the reference
                // adds the row here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PlantCycleMonths>("AyurvedaModel.FK_PlantCycleMonths_Months", "PlantCycleMonths");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PlantCycleMonths>("AyurvedaModel.FK_PlantCycleMonths_Months", "PlantCycleMonths", value);
                }
            }
        }
    }
}
