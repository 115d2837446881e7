/*
 * Carries the outcome of opening a file as a settable code, description and tag.
 */
namespace nsBelraTra
{
   public class clsOpenFileResult
   {
      private int _Code;
      private string _Description;
      private string _Tag;

      /// <summary>
      /// Starts with code 0 and empty strings rather than null, so callers can read the description
      /// and tag without a null check.
      /// </summary>
      public clsOpenFileResult()
      {
         _Code = 0;
         _Description = "";
         _Tag = "";
      }

      public int Code
      {
         get
         {
            return _Code;
         }
         set
         {
            _Code = value;
         }
      }
      public string Description
      {
         get
         {
            return _Description;
         }
         set
         {
            _Description = value;
         }
      }
      public string Tag
      {
         get
         {
            return _Tag;
         }
         set
         {
            _Tag = value;
         }
      }
   }
}
