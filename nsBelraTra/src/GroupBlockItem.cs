/*
 * Holds one immutable code and name pair, both fixed by the constructor and read back through
 * get-only properties.
 */
namespace nsBelraTra
{
   public class GroupBlockItem
   {
      private string _Code;
      private string _Name;

      public GroupBlockItem(string Code, string Name)
      {
         _Code = Code;
         _Name = Name;
      }

      public string Code
      {
         get
         {
            return _Code;
         }
      }

      public string Name
      {
         get
         {
            return _Name;
         }
      }
   }
}
