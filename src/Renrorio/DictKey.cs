/*
 * A dictionary key that pairs a name with a global flag, so one name can exist once as global and
 * once as non-global; Equals and GetHashCode both use both fields.
 */
using System;

namespace Renrorio
{
    public class dictKey
    {
        public string sKey = "";
        public bool bGlobal = false;

        public override bool Equals(object obj)
        {
            var item = obj as dictKey;

            if (item == null)
            {
                return false;
            }

            return Object.Equals(this.sKey, item.sKey) && Object.Equals(this.bGlobal, item.bGlobal);
        }

        public override int GetHashCode()
        {
            // XOR keeps equal keys hashing equally; sKey must be non-null here, unlike in Equals.
            return sKey.GetHashCode() ^ bGlobal.GetHashCode();
        }

        public override string ToString()
        {
            return sKey;
        }
    }
}
