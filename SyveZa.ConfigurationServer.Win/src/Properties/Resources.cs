/*
 * Exposes the assembly's embedded images as static Bitmap properties. Every property reads through
 * one ResourceManager that is built on first use for the
 * "SyveZa.ConfigurationServer.Win.Properties.Resources" resource set. Each getter looks its image
 * up by name on every call, so nothing is cached in this class beyond the manager.
 */
using System.Drawing;
using System.Resources;

namespace SyveZa.ConfigurationServer.Win.Properties
{
    /// <summary>
    /// The images of the menu tiles and buttons; blank placeholders stand in for the art.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created lazily with no lock. Each later read returns the same manager.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("SyveZa.ConfigurationServer.Win.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap close
        {
            // GetObject returns null when no resource has this name, and casting null gives a null
            // Bitmap rather than an exception. Every property below follows the same pattern.
            get { return (Bitmap)ResourceManager.GetObject("close"); }
        }

        internal static Bitmap config
        {
            get { return (Bitmap)ResourceManager.GetObject("config"); }
        }

        internal static Bitmap config1
        {
            get { return (Bitmap)ResourceManager.GetObject("config1"); }
        }

        internal static Bitmap excel
        {
            get { return (Bitmap)ResourceManager.GetObject("excel"); }
        }

        internal static Bitmap license
        {
            get { return (Bitmap)ResourceManager.GetObject("license"); }
        }

        internal static Bitmap password
        {
            get { return (Bitmap)ResourceManager.GetObject("password"); }
        }

        internal static Bitmap patch
        {
            get { return (Bitmap)ResourceManager.GetObject("patch"); }
        }

        internal static Bitmap reboot
        {
            get { return (Bitmap)ResourceManager.GetObject("reboot"); }
        }

        internal static Bitmap refresh
        {
            get { return (Bitmap)ResourceManager.GetObject("refresh"); }
        }

        internal static Bitmap shutdown
        {
            get { return (Bitmap)ResourceManager.GetObject("shutdown"); }
        }

        internal static Bitmap terminal
        {
            get { return (Bitmap)ResourceManager.GetObject("terminal"); }
        }

        internal static Bitmap tools
        {
            get { return (Bitmap)ResourceManager.GetObject("tools"); }
        }

        internal static Bitmap upload1
        {
            get { return (Bitmap)ResourceManager.GetObject("upload1"); }
        }
    }
}
