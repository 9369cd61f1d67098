/*
 * Checks that the factory answers its own scheme with a text/css handler holding the "custom"
 * string resource, and answers http with null.
 */
using CefSharp;
using HTApp.Properties;
using HTApp.Utils;
using System.IO;
using Xunit;

namespace HTApp.Tests
{
    public class SchemeHandlerTests
    {
        [Fact]
        public void CustomSchemeServesTheStylesheetResourceAndOtherSchemesNothing()
        {
            SchemeHandler factory = new SchemeHandler();

            ResourceHandler handler = Assert.IsType<ResourceHandler>(factory.Create(null, null, SchemeHandler.SchemeName, null));
            string css = Resources.ResourceManager.GetString("custom");
            Assert.False(string.IsNullOrEmpty(css));
            // StreamReader drops a byte order mark if there is one, so this matches whether or not
            // the handler wrote a preamble.
            Assert.Equal(css, new StreamReader(handler.Stream).ReadToEnd());
            Assert.Equal("text/css", handler.MimeType);

            Assert.Null(factory.Create(null, null, "http", null));
        }
    }
}
