/*
 * Installs Windsor components from an XML configuration file, resolved to a full path, and from
 * the assemblies found in the plugin folder.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;

namespace Garsalix.Net.NCollector.Core
{
    public static class PluginFactory
    {
        public static void Initialize(string configurationFile, string pluginFolder, IWindsorContainer container) => container.Install(Configuration.FromXmlFile(Path.GetFullPath(configurationFile)), FromAssembly.InDirectory(new AssemblyFilter(pluginFolder)));
    }
}
