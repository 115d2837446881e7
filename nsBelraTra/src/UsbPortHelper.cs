/*
 * Looks up a serial port name by asking WMI for plug-and-play devices of one device class and
 * reading it from the display name of the first device whose name contains the search text.
 */
using System;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;

namespace nsBelraTra
{
   class UsbPortHelper
   {
      public UsbPortHelper()
      {
      }

      /// <summary>
      /// Returns an empty string when no device matches or the query fails.
      /// </summary>
      public string FindObribexUsbCdcPort(string Name)
      {
         string PortName = "";
         try
         {
            using (var searcher = new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE ClassGuid=\"{4d36e978-e325-11ce-bfc1-08002be10318}\""))
            using (var results = searcher.Get())
            foreach (var queryObj in results)
            {
               if(queryObj["Name"].ToString().Contains(Name))
               {
                  // Takes the text between the first "(" and the first ")", so "USB Serial Device
                  // (COM5)" gives "COM5"; a matching name without ")" is skipped.
                  int start = queryObj["Name"].ToString().IndexOf("(") + 1;
                  int end = queryObj["Name"].ToString().IndexOf(")");
                  if (end != -1)
                  {
                     PortName = queryObj["Name"].ToString().Substring(start, end - start);
                     break;
                  }
               }
            }
         }
         catch (ManagementException err)
         {
            MessageBox.Show("An error occurred while querying for Com Port data in FindObribexUsbCdcPort(): " + err.Message, "clsUsbPortHelper", MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }
         return PortName;
      }
   }
}
