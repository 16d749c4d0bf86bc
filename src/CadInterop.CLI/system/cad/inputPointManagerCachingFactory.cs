using Prisarix.CadInterop.Primitives;
using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;
using System;
namespace Prisarix.CadInterop
{
    internal interface IInputPointManagerCachingFactory: IDisposable
    {
        IInputPointManager GetInputPointManager(IInputManagerInternal inputManager);
    }

    internal sealed class InputPointManagerCachingFactory : Disposable, IInputPointManagerCachingFactory
    {
        private IInputPointManagerFactory m_inputPointManagerFactory;

        internal InputPointManagerCachingFactory(IInputPointManagerFactory inputPointManagerFactory)
        {
            m_inputPointManagerFactory = inputPointManagerFactory;
            bool constructed = false;
            try
            {
                Guard.ThrowIf.Argument.IsNull(inputPointManagerFactory, nameof(inputPointManagerFactory));
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Dispose(true);
                }
            }
        }


    }
}
