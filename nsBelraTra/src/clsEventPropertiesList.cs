/*
 * Keeps event properties keyed by tag in a sorted list, so enumeration runs in key order.
 */
using System.Collections;
using System.Collections.Generic;

namespace nsBelraTra
{
    public class clsEventPropertiesList
    {
       private SortedList<string, clsEventProperties> _PropList;

       public clsEventPropertiesList()
       {
          _PropList = new SortedList<string, clsEventProperties>();
       }

       /// <summary>
       /// Yields key and value pairs, not the property objects themselves.
       /// </summary>
       public IEnumerator GetEnumerator()
       {
          return _PropList.GetEnumerator();
       }

       /// <summary>
       /// A tag already present is ignored, so the existing entry and its flag are kept.
       /// </summary>
       public void Add(string Tag)
       {
          if (!_PropList.ContainsKey(Tag))
          {
             _PropList.Add(Tag, new clsEventProperties(Tag));
          }
       }

       /// <summary>
       /// Removing a tag that is absent does nothing.
       /// </summary>
       public void Remove(string Tag)
       {
          _PropList.Remove(Tag);
       }

       /// <summary>
       /// Returns the live inner list, so changes made through it change this object.
       /// </summary>
       public SortedList<string, clsEventProperties> PropertiesList
       {
          get
          {
             return _PropList;
          }
       }
       public clsEventProperties this[string Tag]
       {
          get
          {
             // An unknown tag throws KeyNotFoundException; the setter adds or replaces the entry.
             return _PropList[Tag];
          }
          set
          {
             _PropList[Tag] = value;
          }
       }
    }
}
