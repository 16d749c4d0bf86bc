/*
 * Checks how the Bridge starts on the CAD model and how it stops. With the application present, it
 * passes the version check, connects, and registers one reactor of each of eight kinds, and
 * Dispose removes them all again. Without the application, the application services stay null
 * while the document manager still works. The last test calls the version checker's unmanaged
 * function pointer directly, then expects a provider built on a refusing reactor to throw.
 */
using System.Linq;
using System.Runtime.InteropServices;
using Prisarix.CadInterop.Exceptions;
using StandInCad;
using Xunit;

namespace Prisarix.CadInterop.CLI.Tests
{
    public class HolderTests
    {
        [Fact]
        public void StartsOnTheCadAndReleasesAllItRegisteredWhenDisposed()
        {
            // The second test passes false and gets null application services, so true here is
            // what lets those services be set.
            var bridge = new Bridge(true, "A.dwg", "B.dwg");

            Assert.True(bridge.Cad.VersionAccepted);
            Assert.True(bridge.Cad.Connected);
            Assert.Equal(new[] { "DatabaseLifetime", "DocManagerReactor", "DocumentLifetime", "EditorReactor", "MouseClickReactor", "OnIdleReactor", "QuitReactor", "ViewReactor" },
                bridge.Cad.Registrations.Values.OrderBy(kind => kind));
            Assert.NotNull(bridge.Service<CadCommandManagerInternal>("m_cadCommandManager"));

            bridge.Dispose();

            Assert.Empty(bridge.Cad.Registrations);
            Assert.False(bridge.Cad.Connected);
        }

        [Fact]
        public void WithoutTheCadApplicationTheApplicationServicesStayUnsetAndTheRestWorks()
        {
            var bridge = new Bridge(false, "A.dwg");

            Assert.Null(bridge.Service<InputManagerInternal>("m_inputManager"));
            Assert.Null(bridge.Service<CadCommandManagerInternal>("m_cadCommandManager"));
            Assert.Null(bridge.Service<CurrentDocumentSwitcherInternal>("m_currentDocumentSwitcher"));
            Assert.Single(bridge.Service<CliDocManager>("m_docManager").GetDocuments());
            Assert.DoesNotContain("ViewReactor", bridge.Cad.Registrations.Values);

            bridge.Dispose();

            Assert.Empty(bridge.Cad.Registrations);
        }

        /// <summary>
        /// Returns 0 for any input, so every version check it is given refuses. Stdcall with
        /// UnmanagedCallersOnly lets its address be taken as the unmanaged pointer the reactor
        /// holds.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvStdcall) })]
        private static byte Refuse(nint applicationInformation, int size) => 0;

        [Fact]
        public unsafe void TheVersionCheckAcceptsOnlyTheApplicationInformationItWasBuiltForAndARefusalStopsTheStart()
        {
            var check = (delegate* unmanaged[Stdcall]<nint, int, byte>)new CadEnvironmentVersionChecker().UnmanagedFunctionPointer;
            int size = sizeof(Native.ApplicationInformation);
            // Only a non-zero pointer with exactly the struct size gives 1. A size 8 bytes short,
            // or a zero pointer with the right size, gives 0.
            Assert.Equal(1, check(1, size));
            Assert.Equal(0, check(1, size - 8));
            Assert.Equal(0, check(0, size));

            var cad = new Cad();
            var refusing = (CLI_CadEnvironmentReactor*)NativeMemory.Alloc((nuint)sizeof(CLI_CadEnvironmentReactor));
            *refusing = new CLI_CadEnvironmentReactor(&Refuse);
            Assert.Throws<NotApplicableException>(() => new CadEnvironmentInternalProvider(refusing));
            NativeMemory.Free(refusing);
            Assert.False(cad.VersionAccepted);
            Assert.False(cad.Connected);
        }
    }
}
