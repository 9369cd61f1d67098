/*
 * Answers requests for the "custom" scheme with the string resource of that name, served as UTF-8
 * CSS; any other scheme name gets null.
 */
using CefSharp;
using System.Text;
using Cef = CefSharp.Cef;

namespace HTApp.Utils
{
    internal class SchemeHandler : ISchemeHandlerFactory
    {
        public const string SchemeName = "custom";

        public IResourceHandler Create(IBrowser browser, IFrame frame, string schemeName, IRequest request)
        {
            if (schemeName == SchemeName)
            {
                return ResourceHandler.FromString(HTApp.Properties.Resources.ResourceManager.GetString(SchemeName), Encoding.UTF8, true, Cef.GetMimeType(".css"));
            }

            return null;
        }
    }
}
