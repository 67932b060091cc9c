/*
 * Checks that the Entity Framework model reads and writes the database the site itself uses, by
 * going straight through AyurvedaEntities rather than over HTTP. The constructor runs before each
 * test and points DataDirectory at src/App_Data, so every context these tests open finds the same
 * file. Each test writes in one context and checks in a second, fresh one, so what it reads back
 * comes from the store. Keys come from Site.NewId.
 */
namespace AyurvedaWS.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using Xunit;

    public class DataContextTests
    {
        public DataContextTests()
        {
            // The database the site uses: |DataDirectory| is src/App_Data, as under ASP.NET.
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../src/App_Data/")));
        }

        [Fact]
        public void SavedRowsAreReadBackThroughQueriesAndNavigation()
        {
            int plantId = Site.NewId(), languageId = Site.NewId();
            using (AyurvedaEntities context = new AyurvedaEntities())
            {
                // The plant name refers to the plant and the language by their ids, so all three
                // rows go into the store in one SaveChanges call.
                context.AddToPlants(Plants.CreatePlants(plantId));
                context.AddToLanguages(Languages.CreateLanguages(languageId, "Sanskrit"));
                context.AddToPlantLanguages(PlantLanguages.CreatePlantLanguages(plantId, languageId, "Tulasi"));
                context.SaveChanges();
            }

            // A new context tracks none of the objects just added, so the query and both Load
            // calls must read the rows back from the database.
            using (AyurvedaEntities context = new AyurvedaEntities())
            {
                Plants plant = Assert.Single(context.Plants.Where(p => p.Id == plantId).ToList());
                plant.PlantLanguages.Load();
                PlantLanguages name = Assert.Single(plant.PlantLanguages);
                Assert.Equal("Tulasi", name.Name);
                name.LanguagesReference.Load();
                Assert.Equal("Sanskrit", name.Languages.Name);
            }
        }

        [Fact]
        public void StringConstantsAndDeletesRunOnSqlite()
        {
            int id = Site.NewId();
            using (AyurvedaEntities context = new AyurvedaEntities())
            {
                // The name holds N' and a quote, so the query's string constant checks that the
                // SQLite rewrite of N'...' literals leaves the text inside a literal untouched.
                context.AddToParts(Parts.CreateParts(id, "Root N'bark"));
                context.SaveChanges();
                // The constant reaches the store as a literal, not as a parameter.
                Parts part = Assert.Single(context.Parts.Where(p => p.Id == id && p.Name == "Root N'bark").ToList());
                context.DeleteObject(part);
                context.SaveChanges();
            }

            using (AyurvedaEntities context = new AyurvedaEntities())
            {
                // A third context confirms that the DELETE reached the store.
                Assert.Empty(context.Parts.Where(p => p.Id == id).ToList());
            }
        }
    }
}
