/*
 * Loads bitmaps, icons and cursors that are embedded in the executing assembly as manifest
 * resources. Each loader builds the resource name by adding the file name to a fixed prefix for
 * its kind of resource. The named getters only pass constant file names to GetBitmap or GetCursor.
 * Every loader returns null when the path is null, when no resource matches, or when building the
 * object throws. No state is shared between calls.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Lanrotia.NoiseSafe.Image_Resources
{
    internal class ImageResourceHelper
    {
        //Image File Names
        private const String DIALOG_ICON_EXCLAMATION =      "exclamation_green_24x24.png";
        private const String DIALOG_ICON_INFORMATION =      "information_green_24x24.png";
        private const String DIALOG_ICON_QUESTION =         "question_green_24x24.png";
        private const String ABOUT_IMAGE =                  "about_image_100x100.png";
        private const String ABOUT_LOGO =                   "about_logo_162x30.png";

        //Cursor File Names
        private const String CURSOR_ADD =                   "AddCursor.cur";

        /// <summary>
        /// Each call decodes the resource again and returns a new Bitmap, so repeated calls never
        /// share one instance.
        /// </summary>
        public static Bitmap        GetDialogIconExclamation()                  { return GetBitmap(DIALOG_ICON_EXCLAMATION); }
        public static Bitmap        GetDialogIconInformation()                  { return GetBitmap(DIALOG_ICON_INFORMATION); }
        public static Bitmap        GetDialogIconQuestion()                     { return GetBitmap(DIALOG_ICON_QUESTION); }
        public static Bitmap        GetAboutImage()                             { return GetBitmap(ABOUT_IMAGE); }
        public static Bitmap        GetAboutLogo()                              { return GetBitmap(ABOUT_LOGO); }

        public static Bitmap GetBitmap(string path)
        {
            Bitmap retVal = null;

            if (path == null) { return retVal; }

            try
            {
                // For example, "exclamation_green_24x24.png" becomes
                // "Lanrotia.NoiseSafe.Image_Resources.Png.exclamation_green_24x24.png"; an image
                // embedded under any other folder gets a different name and is not found.
                var resourceName = "Lanrotia.NoiseSafe.Image_Resources.Png." + path;

                // GetManifestResourceStream returns null when no resource has exactly this name,
                // so a missing image yields null rather than an exception.
                var manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);

                if (manifestResourceStream != null)
                {
                    // The stream is left open because a GDI+ image built from a stream needs that
                    // stream for the whole life of the image.
                    retVal = (Bitmap)Bitmap.FromStream(manifestResourceStream);
                }
            }
            catch (Exception x)
            {
                // Failures such as data that is not a valid image are logged with message and
                // stack trace and turned into null, so callers must check the result.
                ApplicationTrace.ApplicationTraceWriter.Error("ImageResourceHelper.GetBitmap()", string.Format("{0} {1}", x.Message, x.StackTrace));
                retVal = null;
            }

            return retVal;
        }

        public static Icon GetIcon(string path)
        {
            Icon retVal = null;

            if (path == null) { return retVal; }

            try
            {
                // Icons have no named getters, so callers pass the file name found under the Ico
                // prefix directly.
                var resourceName = "Lanrotia.NoiseSafe.Image_Resources.Ico." + path;

                var manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);

                if (manifestResourceStream != null)
                {
                    retVal = new Icon(manifestResourceStream);
                }
            }
            catch (Exception x)
            {
                ApplicationTrace.ApplicationTraceWriter.Error("ImageResourceHelper.GetIcon()", string.Format("{0} {1}", x.Message, x.StackTrace));
                retVal = null;
            }

            return retVal;
        }

        public static Cursor GetCursorAdd() { return GetCursor(CURSOR_ADD); }
        public static Cursor GetCursor(string path)
        {
            Cursor retVal = null;

            if (path == null) { return retVal; }

            try
            {
                // For example, "AddCursor.cur" resolves to
                // "Lanrotia.NoiseSafe.Image_Resources.Cursors.AddCursor.cur".
                var resourceName = "Lanrotia.NoiseSafe.Image_Resources.Cursors." + path;

                var manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);

                if (manifestResourceStream != null)
                {
                    retVal = new Cursor(manifestResourceStream);
                }
            }
            catch (Exception x)
            {
                ApplicationTrace.ApplicationTraceWriter.Error("ImageResourceHelper.GetCursor()", string.Format("{0} {1}", x.Message, x.StackTrace));
                retVal = null;
            }

            return retVal;
        }
    }
}
