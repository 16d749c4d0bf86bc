// Stand-in CAD: the iterators over containers and id mappings that the CAD handed out and has not deleted yet.
using System.Collections.Generic;

namespace StandInCad
{
    internal sealed partial class Cad
    {
        internal List<Iterator<long>> ObjectIterators { get; } = new List<Iterator<long>>();

        internal List<Iterator<(long, long)>> IdMappingIterators { get; } = new List<Iterator<(long, long)>>();
    }
}
