/*
 * Loads an image embedded as the manifest resource "Graphics.<name>.<extension>" (png by default),
 * scoped to the namespace of frmCustomContentEditor, and returns null when no such resource
 * exists.
 */
using System;
using System.IO;
using Image = System.Drawing.Image;

namespace Infragistics.Win.Design.LiveTileView
{
    class Images
    {
        public static Image GetImage(string name, string extension = "png")
        {
            Type type = typeof(frmCustomContentEditor);

            string resourceName = String.Format("Graphics.{0}.{1}", name, extension);

            Stream stream = type.Module.Assembly.GetManifestResourceStream(type, resourceName);

            if (stream == null)
                return null;

            return Image.FromStream(stream);
        }
    }
}
