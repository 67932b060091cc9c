-- Schema of the AyurvedaModel storage model (AyurvedaModel.edmx); the start command creates
-- Ayurveda.db from it when the file is missing.
CREATE TABLE Countries (Id int NOT NULL PRIMARY KEY, Name nvarchar NOT NULL);
CREATE TABLE Languages (Id int NOT NULL PRIMARY KEY, Name nvarchar NOT NULL);
CREATE TABLE Months (Id int NOT NULL PRIMARY KEY, Name nvarchar NOT NULL);
CREATE TABLE Parts (Id int NOT NULL PRIMARY KEY, Name nvarchar NOT NULL);
CREATE TABLE PlantCycleType (Id int NOT NULL PRIMARY KEY, Name nvarchar NOT NULL);
CREATE TABLE Plants (Id int NOT NULL PRIMARY KEY, Description nvarchar NULL);
CREATE TABLE States (
    Id int NOT NULL PRIMARY KEY,
    Name nvarchar NOT NULL,
    CountryId int NULL REFERENCES Countries (Id));
CREATE TABLE PlantPictures (
    PlantId int NOT NULL REFERENCES Plants (Id),
    PicturePath nvarchar NOT NULL,
    PRIMARY KEY (PlantId, PicturePath));
CREATE TABLE PlantLanguages (
    PlantId int NOT NULL REFERENCES Plants (Id),
    LanguageId int NOT NULL REFERENCES Languages (Id),
    Name nvarchar NOT NULL,
    PRIMARY KEY (PlantId, LanguageId, Name));
CREATE TABLE PlantCycleMonths (
    PlantCycleTypeId int NOT NULL REFERENCES PlantCycleType (Id),
    MonthId int NOT NULL REFERENCES Months (Id),
    PlantId int NOT NULL REFERENCES Plants (Id),
    PRIMARY KEY (PlantCycleTypeId, MonthId, PlantId));
CREATE TABLE PlantCountries (
    PlantId int NOT NULL REFERENCES Plants (Id),
    CountryId int NOT NULL REFERENCES Countries (Id),
    PRIMARY KEY (PlantId, CountryId));
CREATE TABLE PlantPartsUsed (
    PlantId int NOT NULL REFERENCES Plants (Id),
    PartId int NOT NULL REFERENCES Parts (Id),
    PRIMARY KEY (PlantId, PartId));
CREATE TABLE PlantStates (
    PlantId int NOT NULL REFERENCES Plants (Id),
    StateId int NOT NULL REFERENCES States (Id),
    PRIMARY KEY (PlantId, StateId));
