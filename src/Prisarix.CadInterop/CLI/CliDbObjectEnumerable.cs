/*
 * Makes a native object iterator enumerable. It only stores the create delegate, the delete
 * delegate and the erased-entity flag. Each GetEnumerator call builds a new CliObjectIdEnumerator,
 * which creates its own native iterator at once, so every foreach runs on a fresh iterator that
 * must be disposed.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.Scaffolding;
using System.Collections.Generic;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDbObjectEnumerable : IDbObjectEnumerable
    {
        private CreateDbObjectIteratorDelegate m_createDelegate;
        private DeleteDbObjectIteratorDelegate m_deleteCallback;

        private bool m_skipErasedEntities; // Report only non-erased entities?

        internal CliDbObjectEnumerable(
                                         CreateDbObjectIteratorDelegate createDelegate,
                                         DeleteDbObjectIteratorDelegate deleteCallback,
                                         bool skipErasedEntities
                                      )
        {
            m_createDelegate = createDelegate;
            m_deleteCallback = deleteCallback;
            m_skipErasedEntities = skipErasedEntities;

            // The fields are set before these checks, but a null delegate still makes the
            // constructor throw, so no instance holding a null delegate is ever returned.
            Guard.ThrowIf.Argument.IsNull(createDelegate, "createDelegate");
            Guard.ThrowIf.Argument.IsNull(deleteCallback, "deleteCallback");
        }

        #region IDbObjectEnumerable Members

        public IEnumerator<ObjectId> GetEnumerator()
        {
            return new CliObjectIdEnumerator(
                                                m_createDelegate,
                                                m_deleteCallback,
                                                m_skipErasedEntities
                                            );
        }

        #endregion


        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
