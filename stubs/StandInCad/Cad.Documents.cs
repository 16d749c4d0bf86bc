// Stand-in CAD: the document iterators that the CAD handed out and has not deleted yet.
using System.Collections.Generic;

namespace StandInCad
{
    internal sealed partial class Cad
    {
        internal List<Iterator<Document>> DocumentIterators { get; } = new List<Iterator<Document>>();
    }
}
