/*
 * Maps the Parts entity: an integer key, a required name, and the Plants linked through the
 * PlantPartsUsed relationship. The collection is not stored in a field; each read asks the
 * relationship manager for it.
 */
namespace AyurvedaWS
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="AyurvedaModel", Name="Parts")]
    public class Parts : EntityObject {
        /// <summary>
        /// Both arguments are required; a null name throws in the Name setter.
        /// </summary>
        public static Parts CreateParts(int id, string name) {
            Parts parts = new Parts();
            parts.Id = id;
            parts.Name = name;
            return parts;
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
                // False marks the property as non-nullable, matching IsNullable=false on the
                // attribute above.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("AyurvedaModel", "PlantPartsUsed", "Plants")]
        public EntityCollection<Plants> Plants {
            get {
                // The relationship name must be the namespace-qualified
                // AyurvedaModel.PlantPartsUsed and the role must be Plants. If either string is
                // wrong, the call fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Plants>("AyurvedaModel.PlantPartsUsed", "Plants");
            }
            set {
                // Ignoring null leaves any loaded or added plants attached.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Plants>("AyurvedaModel.PlantPartsUsed", "Plants", value);
                }
            }
        }
    }
}
