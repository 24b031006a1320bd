/*
 * Settings read from the project XML: the crawl's start URL and output folder.
 */
namespace NCollectorStudio.ProjectSchema.v01
{
    public class WebRipperProject
    {
        public string StartUrl { get; set; }

        public string TargetFolder { get; set; }
    }
}
