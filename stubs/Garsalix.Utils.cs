// Stand-in for Garsalix.Utils, the maker's utility library: only what Program.cs calls.
namespace Garsalix.Utils.Interfaces
{
    public interface ICallstackReporter;
}

namespace Garsalix.Utils
{
    public class CallstackReporter : Interfaces.ICallstackReporter;

    public class Log4NetLogFactory;

    public static class Log
    {
        public static void InitializeLogFactory(Log4NetLogFactory logFactory, bool configure) { }
    }
}
