/*
 * Wraps a device creation result code and turns it into a short English description for display.
 */
namespace nsBelraTra
{
    class clsDeviceCreationErrorCodes
    {
       /// <summary>
       /// NO_ERROR is 0, and the later codes count on from 101, so UNDEFINED_VERSION is 102 and
       /// DEVICE_CREATION_FAILED is 103.
       /// </summary>
       public enum DeviceCreationErrorCodes
       {
          NO_ERROR,
          UNKNOWN_DEVICE = 101,
          UNDEFINED_VERSION,
          DEVICE_CREATION_FAILED
       }
       /// <summary>
       /// Left at its default, so a new object reports NO_ERROR.
       /// </summary>
       private DeviceCreationErrorCodes _Value;

       public clsDeviceCreationErrorCodes()
       {
       }

       public DeviceCreationErrorCodes Value
       {
          get
          {
             return _Value;
          }
          set
          {
             _Value = value;
          }
       }

       /// <summary>
       /// Any value outside the four named codes, such as 5 cast to the enum, gives "Undefined
       /// error".
       /// </summary>
       public string Description
       {
          get
          {
             string msg;
             switch (_Value)
             {
                case DeviceCreationErrorCodes.NO_ERROR:
                   msg = "No error";
                   break;
                case DeviceCreationErrorCodes.UNKNOWN_DEVICE:
                   msg = "Unknown device";
                   break;
                case DeviceCreationErrorCodes.UNDEFINED_VERSION:
                   msg = "Undefined version";
                   break;
                case DeviceCreationErrorCodes.DEVICE_CREATION_FAILED:
                   msg = "Device creation failed";
                   break;
                default:
                   msg = "Undefined error";
                   break;
             }
             return msg;
          }
       }
    }
}
