/*
 * Defines an empty static configuration initializer that currently does nothing.
 */
using NCollector.License;
using NCollectorStudio.ProjectSchema.v01;
using Rhino.Licensing;

namespace Garsalix.Net.NCollector.ConsoleApplication
{
    public class Configuration
    {
        public static void InitializeConfiguration()
        {
        }
    }
}
