// Stand-in for UnityScript's runtime library (UnityScript.Lang.dll), which no registry serves: only
// the Array indexer that PickupController uses. Setting past the end grows the array.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> items = new List<object>();

        public object this[int index]
        {
            get { return items[index]; }
            set
            {
                while (items.Count <= index)
                {
                    items.Add(null);
                }
                items[index] = value;
            }
        }
    }
}
