/*
 * Drives the running site's data service over HTTP through Site.Send and checks the status codes
 * and the JSON found under "d" or "error". Each test makes its own rows with fresh ids before it
 * reads, changes or links them, so no test depends on another. Create asserts a 201 for every row
 * it posts, NewCountry builds on it, and Ids reads the Id of each entity in a listing that must
 * answer 200.
 */
namespace AyurvedaWS.Tests
{
    using System.Linq;
    using System.Net;
    using Newtonsoft.Json.Linq;
    using Xunit;

    public class DataServiceTests
    {
        private static void Create(string set, object entity)
        {
            Assert.Equal(HttpStatusCode.Created, Site.Send("POST", Site.Service + set, entity).Status);
        }

        private static int NewCountry(string name)
        {
            int id = Site.NewId();
            Create("Countries", new { Id = id, Name = name });
            return id;
        }

        private static int[] Ids(string path)
        {
            Reply reply = Site.Send("GET", Site.Service + path);
            Assert.Equal(HttpStatusCode.OK, reply.Status);
            // For a set or a collection navigation, D is the JSON array of serialized entities,
            // and each of them has its key under "Id".
            return reply.D.Select(e => (int)e["Id"]).ToArray();
        }

        [Fact]
        public void ListsTheSetsAndTheRowsOfASet()
        {
            int id = NewCountry("India");

            // The root answer lists the entity set names under EntitySets. A set appears there
            // only if the service grants it a read right.
            Assert.Contains("Plants", Site.Send("GET", Site.Service).D["EntitySets"].Values<string>());
            Assert.Contains(id, Ids("Countries"));
        }

        [Fact]
        public void ReadsAnEntityByASingleAndByACompositeKey()
        {
            int plantId = Site.NewId(), languageId = Site.NewId();
            Create("Plants", new { Id = plantId, Description = "Holy basil" });
            Create("Languages", new { Id = languageId, Name = "Hindi" });
            // The name holds a quote, so the key in the URL below doubles it (Tul''si), as the key
            // pattern needs, and the service turns '' back into one quote before the lookup.
            Create("PlantLanguages", new { PlantId = plantId, LanguageId = languageId, Name = "Tul'si" });

            Assert.Equal("Holy basil", (string)Site.Send("GET", Site.Service + "Plants(" + plantId + ")").D["Description"]);
            // A composite key must name every key member exactly once. Here that is PlantId,
            // LanguageId and Name, given in the Name=value form.
            Reply name = Site.Send("GET", Site.Service + "PlantLanguages(PlantId=" + plantId + ",LanguageId=" + languageId + ",Name='Tul''si')");
            Assert.Equal(HttpStatusCode.OK, name.Status);
            Assert.Equal("Tul'si", (string)name.D["Name"]);
        }

        [Fact]
        public void CreateAnswersTheSavedEntity()
        {
            int id = Site.NewId();

            Reply created = Site.Send("POST", Site.Service + "Months", new { Id = id, Name = "Chaitra" });

            Assert.Equal(HttpStatusCode.Created, created.Status);
            Assert.Equal(id, (int)created.D["Id"]);
            Assert.Equal("Chaitra", (string)Site.Send("GET", Site.Service + "Months(" + id + ")").D["Name"]);
        }

        [Fact]
        public void PutAndMergeChangePropertiesButNotTheKey()
        {
            int id = NewCountry("Ceylon");
            string path = Site.Service + "Countries(" + id + ")";

            // PUT sends a different Id, but an update applies only the properties that are not
            // part of the key. So the entity keeps its key and the same path still finds it.
            Assert.Equal(HttpStatusCode.NoContent, Site.Send("PUT", path, new { Id = id + 1, Name = "Sri Lanka" }).Status);
            Assert.Equal("Sri Lanka", (string)Site.Send("GET", path).D["Name"]);
            Assert.Equal(HttpStatusCode.NoContent, Site.Send("MERGE", path, new { Name = "Lanka" }).Status);
            Assert.Equal("Lanka", (string)Site.Send("GET", path).D["Name"]);
        }

        [Fact]
        public void DeleteRemovesTheEntity()
        {
            string path = Site.Service + "Countries(" + NewCountry("Burma") + ")";

            Assert.Equal(HttpStatusCode.NoContent, Site.Send("DELETE", path).Status);
            // After the delete, the key lookup finds no entity and answers 404.
            Assert.Equal(HttpStatusCode.NotFound, Site.Send("GET", path).Status);
        }

        [Fact]
        public void FollowsCollectionAndReferenceNavigation()
        {
            int plantId = Site.NewId(), languageId = Site.NewId(), stateId = Site.NewId(), countryId = NewCountry("India");
            Create("Plants", new { Id = plantId });
            Create("Languages", new { Id = languageId, Name = "Tamil" });
            Create("PlantLanguages", new { PlantId = plantId, LanguageId = languageId, Name = "Thulasi" });
            Create("States", new { Id = stateId, Name = "Kerala" });
            string state = "States(" + stateId + ")";

            Assert.Equal("Thulasi", (string)Assert.Single(Site.Send("GET", Site.Service + "Plants(" + plantId + ")/PlantLanguages").D)["Name"]);
            // The state has no country yet, so this reference navigation answers 200 with null as
            // its "d" value rather than a 404.
            Reply none = Site.Send("GET", Site.Service + state + "/Countries");
            Assert.Equal(HttpStatusCode.OK, none.Status);
            Assert.Equal(JTokenType.Null, none.D.Type);
            // A link is posted to the country's $links/States with a uri that names one state;
            // only the text after its last '/' is parsed. The status of this reply is not checked
            // here; the next read shows the link.
            Site.Send("POST", Site.Service + "Countries(" + countryId + ")/$links/States", new { uri = state });
            Assert.Equal(countryId, (int)Site.Send("GET", Site.Service + state + "/Countries").D["Id"]);
        }

        [Fact]
        public void LinksAndUnlinksAPlantAndACountry()
        {
            int plantId = Site.NewId(), countryId = NewCountry("Nepal");
            Create("Plants", new { Id = plantId });
            string links = Site.Service + "Plants(" + plantId + ")/$links/Countries";

            // The uri may be absolute; only its last segment, Countries(id), is used, and it must
            // name the target set and a key.
            Assert.Equal(HttpStatusCode.NoContent, Site.Send("POST", links, new { uri = "http://127.0.0.1/" + Site.Service + "Countries(" + countryId + ")" }).Status);
            Assert.Equal(new[] { countryId }, Ids("Plants(" + plantId + ")/Countries"));
            // The link is one association, so it shows from both ends.
            Assert.Equal(new[] { plantId }, Ids("Countries(" + countryId + ")/Plants"));
            // Unlinking puts the linked country's key on the last segment, and that DELETE answers
            // 204.
            Assert.Equal(HttpStatusCode.NoContent, Site.Send("DELETE", links + "(" + countryId + ")").Status);
            Assert.Empty(Ids("Plants(" + plantId + ")/Countries"));
        }

        [Fact]
        public void FailuresAnswerWithTheirStatusAndAMessage()
        {
            int id = NewCountry("Bhutan");
            // The cases in order are a set that doesn't exist, a key with no row, a navigation the
            // type lacks, a quoted key for an integer key, a composite key missing members, a
            // country with Name left out, one with Name null, a reused Id, a body that is a JSON
            // array and not an object, and PATCH, which a single entity does not accept.
            string[][] failures =
            {
                new[] { "GET", "Herbs", null, "404" },
                new[] { "GET", "Countries(" + Site.NewId() + ")", null, "404" },
                new[] { "GET", "Countries(" + id + ")/Rivers", null, "404" },
                new[] { "GET", "Countries('" + id + "')", null, "400" },
                new[] { "GET", "PlantLanguages(PlantId=1)", null, "400" },
                new[] { "POST", "Countries", "{\"Id\":" + Site.NewId() + "}", "400" },
                new[] { "POST", "Countries", "{\"Id\":" + Site.NewId() + ",\"Name\":null}", "400" },
                new[] { "POST", "Countries", "{\"Id\":" + id + ",\"Name\":\"Again\"}", "400" },
                new[] { "POST", "Countries", "[1]", "400" },
                new[] { "PATCH", "Countries(" + id + ")", null, "405" },
            };
            foreach (string[] failure in failures)
            {
                Reply reply = Site.Send(failure[0], Site.Service + failure[1], failure[2]);
                // A failure passes only with both the expected status and a non-empty error
                // message. Otherwise the assertion prints the request together with the reply.
                Assert.True(failure[3] == ((int)reply.Status).ToString() && !string.IsNullOrEmpty(reply.Error), string.Join(" ", failure) + " answered " + reply.Status + " " + reply.Text);
            }
        }
    }
}
