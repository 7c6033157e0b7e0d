/*
 * Keeps a lazily created list of possible captures. The list is made on the first add and reset to
 * null when its last entry is removed, so callers must check for null rather than for an empty
 * list.
 */
using System.Collections;

namespace Garlenor
{
    public class Slag
    {
        public ArrayList mArrayMogelijkeSlagen;

        public Slag()
        {
        }

        public void AddArrayMogelijkeSlagen(object obj)
        {
            if (mArrayMogelijkeSlagen == null)
            {
                mArrayMogelijkeSlagen = new ArrayList();
            }
            mArrayMogelijkeSlagen.Add(obj);
        }

        public void RemoveArrayMogelijkeSlagenAt(int pArrayEntry)
        {
            mArrayMogelijkeSlagen.RemoveAt(pArrayEntry);
            if (mArrayMogelijkeSlagen.Count == 0)
            {
                mArrayMogelijkeSlagen = null;
            }
        }
    }
}
