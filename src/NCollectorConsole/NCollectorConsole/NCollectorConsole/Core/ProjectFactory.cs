/*
 * Loads a WebRipperProject by deserializing the XML file named on the command line.
 */
using NCollectorStudio.ProjectSchema.v01;
using System.Xml.Serialization;

namespace Garsalix.Net.NCollector.Core
{
    public static class ProjectFactory
    {
        public static WebRipperProject InitializeWebRipperProjectFromCommandLineArguments(string[] args)
        {
            // The first "-load=site.xml" argument gives "site.xml"; with no such argument, file is
            // null, File.Exists is false and null is returned.
            var file = args.FirstOrDefault(argument => argument.StartsWith("-load="))?["-load=".Length..];

            return File.Exists(file) ? (WebRipperProject)new XmlSerializer(typeof(WebRipperProject)).Deserialize(new StringReader(File.ReadAllText(file))) : null;
        }
    }
}
