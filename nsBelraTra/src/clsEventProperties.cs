/*
 * Pairs an event tag, fixed at construction, with a flag saying whether the event is in use.
 */
namespace nsBelraTra
{
   public class clsEventProperties
   {
      private string _Tag;
      /// <summary>
      /// Starts false until a caller sets it.
      /// </summary>
      private bool _EventInUse;

      public clsEventProperties(string Tag)
      {
         _Tag = Tag;
      }

      public string Tag
      {
         get
         {
            return _Tag;
         }
      }
      public bool EventInUse
      {
         get
         {
            return _EventInUse;
         }
         set
         {
            _EventInUse = value;
         }
      }
   }
}
