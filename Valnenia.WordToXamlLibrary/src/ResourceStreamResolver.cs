/*
 * Resolves XML references to resources embedded in this assembly. Credentials are ignored.
 */
using System;
using System.Xml;
using System.IO;
using System.Net;

namespace Valnenia.WordToXamlLibrary
{
    public class ResourceStreamResolver : XmlResolver
    {
        public override System.Net.ICredentials Credentials
        {
            set { }
        }

        public override object GetEntity(
            Uri absoluteUri,
            string role,
            Type typeOfObjectToReturn)
        {
            Type type = GetType();
            string resourceNamespace = type.Namespace;
            string fileName = Path.GetFileName(absoluteUri.ToString());
            // Only the last URI segment counts, so ".../styles/a.xsl" looks up
            // "Valnenia.WordToXamlLibrary.a.xsl", giving null if absent.
            string manifestResourceName = resourceNamespace + "." + fileName;
            return type.Assembly.GetManifestResourceStream(manifestResourceName);
        }
    }
}
