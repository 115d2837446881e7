/*
 * Loads the XML file once, in the constructor, and copies the DeviceName, ModelNumber and Version
 * children of /ObribexFile/Header into read-only properties, plus the optional /ObribexFile/Notes
 * text. No exception leaves the constructor. ErrorCode 1 means loading or parsing threw, with the
 * exception message in ErrorDescription. ErrorCode 2 means the document loaded but the header or
 * one of those three elements is missing, and the header strings stay empty.
 */
using System;
using System.Xml;

namespace nsBelraTra
{
    /// <summary>
    /// Reads the header of a device file: which device, model and firmware version it was saved
    /// from, and its notes. ErrorCode is 0 when the header was read.
    /// </summary>
    public class clsXmlHelper
    {
        public clsXmlHelper(string Filename)
        {
            ErrorCode = 0;
            ErrorDescription = "";
            DeviceName = "";
            DeviceVersion = "";
            DeviceModelNumberString = "";
            Notes = "";

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Filename);

                XmlNode Header = doc.SelectSingleNode("/ObribexFile/Header");
                // The XmlNode indexer gives the first child element of that name or null, so an
                // element that is present but empty passes this check and yields an empty string.
                if (Header == null || Header["DeviceName"] == null || Header["ModelNumber"] == null || Header["Version"] == null)
                {
                    ErrorCode = 2;
                    ErrorDescription = "File error: " + Filename + " is not a device file.";
                    return;
                }

                DeviceName = Header["DeviceName"].InnerText;
                DeviceModelNumberString = Header["ModelNumber"].InnerText;
                DeviceVersion = Header["Version"].InnerText;

                XmlNode NotesNode = doc.SelectSingleNode("/ObribexFile/Notes");
                if (NotesNode != null)
                    Notes = NotesNode.InnerText;
            }
            catch (Exception e)
            {
                ErrorCode = 1;
                ErrorDescription = "Error opening file " + Filename + ": " + e.Message;
            }
        }

        public int ErrorCode { get; private set; }
        public string ErrorDescription { get; private set; }
        public string DeviceName { get; private set; }
        public string DeviceVersion { get; private set; }
        public string DeviceModelNumberString { get; private set; }
        public string Notes { get; private set; }
    }
}
