/*
 * Stores a project's status as its enum name in a project.state file inside the target folder;
 * Load gives null when that file is absent.
 */
namespace NCollectorStudio.Repository.Core
{
    public enum ProjectStatus { Running, Finished, Aborted }

    public record ProjectState(ProjectStatus Status);
}

namespace NCollectorStudio.Repository
{
    public class ProjectStateRepository(string targetFolder)
    {
        private readonly string _stateFile = Path.Combine(targetFolder, "project.state");

        public Core.ProjectState Load() => File.Exists(_stateFile) ? new(Enum.Parse<Core.ProjectStatus>(File.ReadAllText(_stateFile))) : null;

        public void Save(Core.ProjectStatus status)
        {
            // Creating the folder first lets Running be saved before any page is downloaded.
            Directory.CreateDirectory(targetFolder);
            File.WriteAllText(_stateFile, status.ToString());
        }
    }
}
