using System.Linq;
using Xunit;

namespace Prisarix.CadInterop.CLI.Tests
{
    public class HolderTests
    {
        [Fact]
        public void StartsOnTheCadAndReleasesAllItRegisteredWhenDisposed()
        {
            var bridge = new Bridge(true, "A.dwg", "B.dwg");

            Assert.True(bridge.Cad.VersionAccepted);
            Assert.True(bridge.Cad.Connected);
            Assert.Equal(new[] { "DatabaseLifetime", "DocManagerReactor", "DocumentLifetime", "EditorReactor", "MouseClickReactor", "OnIdleReactor", "QuitReactor", "ViewReactor" },
                bridge.Cad.Registrations.Values.OrderBy(kind => kind));

            bridge.Dispose();

            Assert.Empty(bridge.Cad.Registrations);
            Assert.False(bridge.Cad.Connected);
        }
    }
}
