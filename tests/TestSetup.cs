using System.IO;
using Quest.ServerDiscovery.Engine.Configuration;

// The tests share the user's settings (DiscoveryOptions.Instance), so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Quest.ServerDiscovery.Tests
{
    internal static class TestSetup
    {
        /// <summary>Points the user's settings file at a temporary one, once per test run.</summary>
        public static void Init()
        {
            if (!DiscoveryOptions.FilePath.StartsWith(Path.GetTempPath()))
                DiscoveryOptions.FilePath = Path.Combine(Path.GetTempPath(), "sd-tests-" + System.Guid.NewGuid() + ".xml");
            DiscoveryOptions.Instance.ConnectTimeout = 300;
        }
    }
}
