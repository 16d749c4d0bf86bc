using System;
using System.Reflection;
using Prisarix.CadInterop;
using Prisarix.Scaffolding;
using StandInCad;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Prisarix.CadInterop.CLI.Tests
{
    /// <summary>The stand-in CAD with drawings open and the bridge loaded into it, as the CAD loads it.</summary>
    internal sealed class Bridge : IDisposable
    {
        internal Bridge(bool applicationRunning = true, params string[] drawings)
        {
            // Constructing a Cad makes it Cad.Current, the one Module1 works on, so a second
            // Bridge replaces the first. The tests must not run in parallel, and the assembly
            // turns test parallelization off.
            Cad = new Cad(applicationRunning);
            // The first drawing opened becomes the CAD's current document. Later ones leave it as
            // it is.
            foreach (string drawing in drawings)
            {
                Cad.OpenDrawing(drawing);
            }
            Holder = new CadEnvironmentProviderHolder();
        }

        internal Cad Cad { get; }

        internal CadEnvironmentProviderHolder Holder { get; }

        /// <summary>A service that the holder made and joined, by its field.</summary>
        internal T Service<T>(string field)
        {
            // Looks the service up by the private field's name. If that field is renamed, GetField
            // gives null and GetValue throws NullReferenceException.
            return (T)typeof(CadEnvironmentProviderHolder).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Holder);
        }

        public void Dispose()
        {
            // Only the holder is disposed. The Cad and its drawings stay, so tests can check what
            // disposal left in the CAD.
            Holder.Dispose();
        }

        /// <summary>Whether a Disposable was disposed: its ThrowIfDisposed throws.</summary>
        internal static bool IsDisposed(Disposable disposable)
        {
            try
            {
                // Invoke wraps what the method throws in TargetInvocationException. Only an
                // ObjectDisposedException inside it counts as disposed; any other exception
                // propagates.
                typeof(Disposable).GetMethod("ThrowIfDisposed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(disposable, null);
                return false;
            }
            catch (TargetInvocationException e) when (e.InnerException is ObjectDisposedException)
            {
                return true;
            }
        }
    }
}
