/*
 * Holds a remote object's numeric identifier, its SktCyvotra reference and a per-property bit
 * array, while subclasses supply class identity and handle incoming property values and events.
 */
using System.Collections;

namespace ValriTec
{
    public abstract class SktObject
    {
        protected internal uint OID;
        protected internal SktCyvotra cyvotraRef;
        protected internal BitArray cache;

        internal abstract void DispatchPropertyUpdate(uint propId, object value, bool hasValue);
        internal abstract void DispatchEvent(uint eventId);

        internal abstract uint MapPropIdToClassId(uint propId);

        public abstract uint ClassId
        {
            get;
        }

        public abstract string ClassName
        {
            get;
        }

        /// <summary>
        /// Reads one bit of cache, so propIndex must lie within the array's length.
        /// </summary>
        protected bool isCached(int propIndex)
        {
            return cache[propIndex];
        }

        /// <summary>
        /// Leaves cyvotraRef null, unlike the two-argument constructor.
        /// </summary>
        public SktObject(uint objectId)
        {
            this.OID = objectId;
        }

        public SktObject(uint objectId, SktCyvotra Cyvotra)
        {
            this.OID = objectId;
            this.cyvotraRef = Cyvotra;
        }
    }
}
