[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmSchemaAttribute()]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("AyurvedaModel", "FK_PlantCycleMonths_Months", "Months", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(AyurvedaWS.Months), "PlantCycleMonths", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AyurvedaWS.PlantCycleMonths), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("AyurvedaModel", "FK_PlantCycleMonths_PlantCycleType", "PlantCycleType", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(AyurvedaWS.PlantCycleType), "PlantCycleMonths", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AyurvedaWS.PlantCycleMonths), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("AyurvedaModel", "FK_PlantCycleMonths_Plants", "Plants", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(AyurvedaWS.Plants), "PlantCycleMonths", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AyurvedaWS.PlantCycleMonths), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("AyurvedaModel", "FK_PlantLanguages_Languages", "Languages", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(AyurvedaWS.Languages), "PlantLanguages", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AyurvedaWS.PlantLanguages), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("AyurvedaModel", "FK_PlantLanguages_Plants", "Plants", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(AyurvedaWS.Plants), "PlantLanguages", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AyurvedaWS.PlantLanguages), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("AyurvedaModel", "FK_PlantPictures_Plants", "Plants", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(AyurvedaWS.Plants), "PlantPictures", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AyurvedaWS.PlantPictures), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("AyurvedaModel", "FK_States_Countries", "Countries", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(AyurvedaWS.Countries), "States", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AyurvedaWS.States))]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("AyurvedaModel", "PlantCountries", "Plants", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AyurvedaWS.Plants), "Countries", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AyurvedaWS.Countries))]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("AyurvedaModel", "PlantPartsUsed", "Plants", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AyurvedaWS.Plants), "Parts", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AyurvedaWS.Parts))]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("AyurvedaModel", "PlantStates", "Plants", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AyurvedaWS.Plants), "States", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AyurvedaWS.States))]

namespace AyurvedaWS
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="AyurvedaModel", Name="PlantPictures")]
    [Serializable]
    public class PlantPictures : EntityObject
    {
        private int _PlantId;
        private string _PicturePath;

        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("AyurvedaModel", "FK_PlantPictures_Plants", "Plants")]
        [XmlIgnore]
        public Plants Plants
        {
            get
            {
                return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedReference<Plants>("AyurvedaModel.FK_PlantPictures_Plants", "Plants").Value;
            }
            set
            {
                ((IEntityWithRelationships) this).RelationshipManager.GetRelatedReference<Plants>("AyurvedaModel.FK_PlantPictures_Plants", "Plants").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Plants> PlantsReference
        {
            get
            {
                return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedReference<Plants>("AyurvedaModel.FK_PlantPictures_Plants", "Plants");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships) this).RelationshipManager.InitializeRelatedReference<Plants>("AyurvedaModel.FK_PlantPictures_Plants", "Plants", value);
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int PlantId
        {
            get
            {
                return this._PlantId;
            }
            set
            {
                this.ReportPropertyChanging("PlantId");
                this._PlantId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PlantId");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public string PicturePath
        {
            get
            {
                return this._PicturePath;
            }
            set
            {
                this.ReportPropertyChanging("PicturePath");
                this._PicturePath = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PicturePath");
            }
        }

        public static PlantPictures CreatePlantPictures(int plantId, string picturePath)
        {
            return new PlantPictures { 
                PlantId = plantId,
                PicturePath = picturePath
             };
        }
    }

    [DataContract(IsReference=true)]
    [Serializable]
    [EdmEntityType(NamespaceName="AyurvedaModel", Name="Plants")]
    public class Plants : EntityObject
    {
        private int _Id;
        private string _Description;

        [EdmRelationshipNavigationProperty("AyurvedaModel", "FK_PlantCycleMonths_Plants", "PlantCycleMonths"), SoapIgnore]
        [XmlIgnore]
        [DataMember]
        public EntityCollection<PlantCycleMonths> PlantCycleMonths
        {
            get
            {
                return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedCollection<PlantCycleMonths>("AyurvedaModel.FK_PlantCycleMonths_Plants", "PlantCycleMonths");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships) this).RelationshipManager.InitializeRelatedCollection<PlantCycleMonths>("AyurvedaModel.FK_PlantCycleMonths_Plants", "PlantCycleMonths", value);
                }
            }
        }

        [XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("AyurvedaModel", "FK_PlantLanguages_Plants", "PlantLanguages")]
        public EntityCollection<PlantLanguages> PlantLanguages
        {
            get
            {
                return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedCollection<PlantLanguages>("AyurvedaModel.FK_PlantLanguages_Plants", "PlantLanguages");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships) this).RelationshipManager.InitializeRelatedCollection<PlantLanguages>("AyurvedaModel.FK_PlantLanguages_Plants", "PlantLanguages", value);
                }
            }
        }

        [DataMember]
        [SoapIgnore, EdmRelationshipNavigationProperty("AyurvedaModel", "FK_PlantPictures_Plants", "PlantPictures"), XmlIgnore]
        public EntityCollection<PlantPictures> PlantPictures
        {
            get
            {
                return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedCollection<PlantPictures>("AyurvedaModel.FK_PlantPictures_Plants", "PlantPictures");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships) this).RelationshipManager.InitializeRelatedCollection<PlantPictures>("AyurvedaModel.FK_PlantPictures_Plants", "PlantPictures", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("AyurvedaModel", "PlantCountries", "Countries"), SoapIgnore, XmlIgnore]
        [DataMember]
        public EntityCollection<Countries> Countries
        {
            get
            {
                return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedCollection<Countries>("AyurvedaModel.PlantCountries", "Countries");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships) this).RelationshipManager.InitializeRelatedCollection<Countries>("AyurvedaModel.PlantCountries", "Countries", value);
                }
            }
        }

        [DataMember]
        [XmlIgnore, SoapIgnore, EdmRelationshipNavigationProperty("AyurvedaModel", "PlantPartsUsed", "Parts")]
        public EntityCollection<Parts> Parts
        {
            get
            {
                return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedCollection<Parts>("AyurvedaModel.PlantPartsUsed", "Parts");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships) this).RelationshipManager.InitializeRelatedCollection<Parts>("AyurvedaModel.PlantPartsUsed", "Parts", value);
                }
            }
        }

        [SoapIgnore, XmlIgnore, EdmRelationshipNavigationProperty("AyurvedaModel", "PlantStates", "States"), DataMember]
        public EntityCollection<States> States
        {
            get
            {
                return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedCollection<States>("AyurvedaModel.PlantStates", "States");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships) this).RelationshipManager.InitializeRelatedCollection<States>("AyurvedaModel.PlantStates", "States", value);
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }

        [EdmScalarProperty, DataMember]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }

        public static Plants CreatePlants(int id)
        {
            return new Plants { Id = id };
        }
    }

    [EdmEntityType(NamespaceName="AyurvedaModel", Name="States"), DataContract(IsReference=true), Serializable]
    public class States : EntityObject
    {
        private int _Id;
        private string _Name;

        [XmlIgnore, EdmRelationshipNavigationProperty("AyurvedaModel", "FK_States_Countries", "Countries"), SoapIgnore]
        [DataMember]
        public Countries Countries
        {
            get
            {
                return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedReference<Countries>("AyurvedaModel.FK_States_Countries", "Countries").Value;
            }
            set
            {
                ((IEntityWithRelationships) this).RelationshipManager.GetRelatedReference<Countries>("AyurvedaModel.FK_States_Countries", "Countries").Value = value;
            }
        }

        [Browsable(false), DataMember]
        public EntityReference<Countries> CountriesReference
        {
            get
            {
                return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedReference<Countries>("AyurvedaModel.FK_States_Countries", "Countries");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships) this).RelationshipManager.InitializeRelatedReference<Countries>("AyurvedaModel.FK_States_Countries", "Countries", value);
                }
            }
        }

        [DataMember]
        [SoapIgnore, EdmRelationshipNavigationProperty("AyurvedaModel", "PlantStates", "Plants"), XmlIgnore]
        public EntityCollection<Plants> Plants
        {
            get
            {
                return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedCollection<Plants>("AyurvedaModel.PlantStates", "Plants");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships) this).RelationshipManager.InitializeRelatedCollection<Plants>("AyurvedaModel.PlantStates", "Plants", value);
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }

        [EdmScalarProperty(IsNullable=false), DataMember]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }

        public static States CreateStates(int id, string name)
        {
            return new States { 
                Id = id,
                Name = name
             };
        }
    }
}
