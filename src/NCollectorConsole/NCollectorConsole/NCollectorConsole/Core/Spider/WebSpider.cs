/*
 * Crawls a site from the project's start URL, saving each page under the target folder and queuing
 * href links that stay under that URL. The factory returns null unless the start URL is absolute.
 * Run records Running, then Finished, or Aborted on a non-HTTP error; Continue mode reads pages
 * already on disk instead of downloading them.
 */
using NCollectorStudio.ProjectSchema.v01;
using NCollectorStudio.Repository;
using NCollectorStudio.Repository.Core;
using System.Text.RegularExpressions;

namespace Garsalix.Net.NCollector.Core.Spider
{
    public enum SpiderRunMode { New, Continue }

    public static class SpiderFactory
    {
        public static WebSpider CreateSpiderFromProject(WebRipperProject project, SpiderRunMode mode) => Uri.IsWellFormedUriString(project.StartUrl, UriKind.Absolute) ? new(project, mode) : null;
    }

    public class WebSpider(WebRipperProject project, SpiderRunMode mode)
    {
        public async Task Run()
        {
            var stateRepository = new ProjectStateRepository(project.TargetFolder);
            stateRepository.Save(ProjectStatus.Running);
            var urls = new List<Uri> { new(project.StartUrl) };
            using var client = new HttpClient();

            for (var i = 0; i < urls.Count; i++)
            {
                // A trailing slash or an extensionless last segment gets index.html, so "/docs/"
                // becomes "docs/index.html", "/docs/page" becomes "docs/page/index.html" and
                // "/a.css" stays "a.css".
                var file = Path.Combine(project.TargetFolder, Regex.Replace(urls[i].AbsolutePath, "/$|(?<=/[^./]+)$", "/index.html")[1..]);

                try
                {
                    if (mode == SpiderRunMode.New || !File.Exists(file))
                    {
                        var content = await client.GetByteArrayAsync(urls[i]);
                        Directory.CreateDirectory(Path.GetDirectoryName(file));
                        File.WriteAllBytes(file, content);
                    }

                    // Links resolve against the current page; ToList finishes the query before
                    // AddRange changes urls, and Except keeps each URL queued once.
                    urls.AddRange(Regex.Matches(File.ReadAllText(file), "href=\"([^\"#]*)").Select(match => new Uri(urls[i], match.Groups[1].Value)).Where(urls[0].IsBaseOf).Except(urls).ToList());
                }
                catch (HttpRequestException)
                {
                    continue;
                }
                catch
                {
                    stateRepository.Save(ProjectStatus.Aborted);
                    throw;
                }
            }

            stateRepository.Save(ProjectStatus.Finished);
        }
    }
}
