/*
 * Fetches the site root and Default.aspx over HTTP and checks that each answers 200 with the
 * page's form posting back to Default.aspx.
 */
namespace AyurvedaWS.Tests
{
    using System.Net;
    using Xunit;

    public class HomePageTests
    {
        [Theory]
        [InlineData("")]
        [InlineData("Default.aspx")]
        public void HomePageRendersTheDefaultForm(string path)
        {
            Reply reply = Site.Send("GET", path);

            Assert.Equal(HttpStatusCode.OK, reply.Status);
            Assert.Contains("<form method=\"post\" action=\"Default.aspx\" id=\"form1\">", reply.Text);
        }
    }
}
