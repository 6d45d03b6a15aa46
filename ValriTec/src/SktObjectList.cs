/*
 * An ordered, abstract List of SktObject that only subclasses can instantiate.
 */
using System.Collections.Generic;

namespace ValriTec
{
    public abstract class SktObjectList : List<SktObject>
    {
        protected SktObjectList()
        {
        }
    }
}
