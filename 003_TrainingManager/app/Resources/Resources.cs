/*
 * Exposes the program's images through one ResourceManager. Each property looks up the bitmap
 * whose resource name is the same as the property name. The lookup runs on every property read.
 */
using System.Drawing;
using System.Resources;

namespace TrainingManagerWindows.Properties
{
    /// <summary>The program's images (blank placeholders in TrainingManagerWindows.Properties.Resources.resx, see make-resx.sh).</summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resources name, or every lookup fails.
        /// </summary>
        private static readonly ResourceManager resourceManager = new("TrainingManagerWindows.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// A name missing from the resources gives null; an entry that isn't a Bitmap makes the
        /// cast throw InvalidCastException.
        /// </summary>
        private static Bitmap Get(string name) => (Bitmap)resourceManager.GetObject(name);

        /// <summary>
        /// Property names are looked up as they are written, so a renamed property needs the same
        /// resource name.
        /// </summary>
        internal static Bitmap Delete16 => Get("Delete16");
        internal static Bitmap EditTable16 => Get("EditTable16");
        internal static Bitmap Export22a => Get("Export22a");
        internal static Bitmap GreenSquare14 => Get("GreenSquare14");
        internal static Bitmap NewDocument16 => Get("NewDocument16");
        internal static Bitmap NewFolderHS => Get("NewFolderHS");
        internal static Bitmap RedSquare14 => Get("RedSquare14");
        internal static Bitmap TrainingManagerSplashScreen => Get("TrainingManagerSplashScreen");
        internal static Bitmap YellowSquare14 => Get("YellowSquare14");
        internal static Bitmap attach16 => Get("attach16");
        internal static Bitmap browser1 => Get("browser1");
        internal static Bitmap contents16 => Get("contents16");
        internal static Bitmap db16 => Get("db16");
        internal static Bitmap exit16 => Get("exit16");
        internal static Bitmap fileclose => Get("fileclose");
        internal static Bitmap fileprint => Get("fileprint");
        internal static Bitmap filesave16 => Get("filesave16");
        internal static Bitmap help16 => Get("help16");
        internal static Bitmap import => Get("import");
        internal static Bitmap import32 => Get("import32");
        internal static Bitmap karm16 => Get("karm16");
        internal static Bitmap key16 => Get("key16");
        internal static Bitmap kgpg16 => Get("kgpg16");
        internal static Bitmap leftarrow22 => Get("leftarrow22");
        internal static Bitmap magnifier16 => Get("magnifier16");
        internal static Bitmap magnifier32 => Get("magnifier32");
        internal static Bitmap mail_send16 => Get("mail_send16");
        internal static Bitmap messagebox_info => Get("messagebox_info");
        internal static Bitmap misc => Get("misc");
        internal static Bitmap misc32 => Get("misc32");
        internal static Bitmap openfolder16 => Get("openfolder16");
        internal static Bitmap personal16 => Get("personal16");
        internal static Bitmap preview16 => Get("preview16");
        internal static Bitmap rebuild => Get("rebuild");
        internal static Bitmap rebuild32 => Get("rebuild32");
        internal static Bitmap reload_page => Get("reload_page");
        internal static Bitmap restore => Get("restore");
        internal static Bitmap rightarrow22 => Get("rightarrow22");
        internal static Bitmap upgrade16 => Get("upgrade16");
        internal static Bitmap view_text16 => Get("view_text16");
        internal static Bitmap window_new => Get("window_new");
    }
}
