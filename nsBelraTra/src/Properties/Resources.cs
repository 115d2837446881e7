/*
 * Exposes the entries of the embedded Resources.resx as typed static properties. Each property
 * looks up its object by key through one shared ResourceManager, which is built the first time it
 * is needed.
 */
using System.Drawing;
using System.Resources;

namespace nsBelraTra.Properties
{
    /// <summary>
    /// Typed access to Resources.resx, written by hand because the SDK build runs no designer
    /// generator. The images are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// Created on the first read and reused afterwards. The base name must equal the manifest
        /// name of the embedded resources, or every lookup throws MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("nsBelraTra.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each getter does a fresh lookup: a missing key yields null, and an entry that is not a
        /// bitmap makes the cast throw InvalidCastException.
        /// </summary>
        internal static Bitmap new_document { get { return (Bitmap)ResourceManager.GetObject("new_document"); } }
        internal static Bitmap folder_open_document { get { return (Bitmap)ResourceManager.GetObject("folder_open_document"); } }
        internal static Bitmap save { get { return (Bitmap)ResourceManager.GetObject("save"); } }
        internal static Bitmap Close_Square { get { return (Bitmap)ResourceManager.GetObject("Close_Square"); } }
        internal static Bitmap Exit { get { return (Bitmap)ResourceManager.GetObject("Exit"); } }
        internal static Bitmap options { get { return (Bitmap)ResourceManager.GetObject("options"); } }
        internal static Bitmap list2 { get { return (Bitmap)ResourceManager.GetObject("list2"); } }
        internal static Bitmap windows { get { return (Bitmap)ResourceManager.GetObject("windows"); } }
        internal static Bitmap tool { get { return (Bitmap)ResourceManager.GetObject("tool"); } }
        internal static Bitmap Info { get { return (Bitmap)ResourceManager.GetObject("Info"); } }
        internal static Bitmap book_open { get { return (Bitmap)ResourceManager.GetObject("book_open"); } }
        internal static Bitmap Play_Normal_icon { get { return (Bitmap)ResourceManager.GetObject("Play_Normal_icon"); } }
        internal static Bitmap Stop_Normal_Red_icon { get { return (Bitmap)ResourceManager.GetObject("Stop_Normal_Red_icon"); } }
        internal static Bitmap Sign_Restart_icon { get { return (Bitmap)ResourceManager.GetObject("Sign_Restart_icon"); } }
        internal static Bitmap Folder_Closed { get { return (Bitmap)ResourceManager.GetObject("Folder_Closed"); } }
        internal static Bitmap Folder_Open { get { return (Bitmap)ResourceManager.GetObject("Folder_Open"); } }
        internal static Bitmap TP { get { return (Bitmap)ResourceManager.GetObject("TP"); } }
        internal static Bitmap Pro_Read_3d { get { return (Bitmap)ResourceManager.GetObject("Pro_Read_3d"); } }
        internal static Bitmap Pro_Write_3d { get { return (Bitmap)ResourceManager.GetObject("Pro_Write_3d"); } }

        /// <summary>
        /// The drag-to-link cursor, as the bytes of a .cur file.
        /// </summary>
        internal static byte[] LinkCursor { get { return (byte[])ResourceManager.GetObject("LinkCursor"); } }
    }
}
