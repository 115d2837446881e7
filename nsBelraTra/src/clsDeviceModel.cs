/*
 * Describes one device model as a model number, a numeric code and a validity flag, all set once
 * in the constructor and read-only afterwards.
 */
namespace nsBelraTra
{
    public class clsDeviceModel
    {
       private string _ModelNumber;
       private int _Code;
       private bool _Valid;

       public clsDeviceModel(string ModelNumber, int Code, bool Valid)
       {
          _ModelNumber = ModelNumber;
          _Code = Code;
          _Valid = Valid;
       }

       public string ModelNumber
       {
          get
          {
             return _ModelNumber;
          }
       }

       public int Code
       {
          get
          {
             return _Code;
          }
       }

       public bool Valid
       {
          get
          {
             return _Valid;
          }
       }
    }
}
