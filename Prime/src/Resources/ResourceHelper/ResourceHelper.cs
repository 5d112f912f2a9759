/*
 * Builds two name-keyed image caches when the client starts and serves images from them to WPF and
 * WinForms code. InitResourceHelper loads PNG and XAML images from a local folder if one exists,
 * and then from the entry assembly's compiled WPF resources. It fills in each absent 16 or 32
 * pixel variant by scaling its counterpart, and finally converts every ImageSource into a GDI+
 * Bitmap. Keys are lowercase file names without directory or extension, and the first image stored
 * under a key wins. Later calls compose overlay icons or aliases from images already cached, so
 * they and the lookups need InitResourceHelper to have run first; otherwise lookups return null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using Infragistics.Win.UltraWinToolbars;

namespace Prime.Client.Resources.ResourceHelper
{
    public static class ResourceHelper
    {
        /// <summary>
        /// WPF image for each key; for example '.../images/Save16.png' is stored as 'save16'. It
        /// holds loaded bitmaps, rendered XAML, scaled variants and DrawingImage overlays.
        /// </summary>
        private static readonly Dictionary<String, ImageSource> ImageResources = new Dictionary<string, ImageSource>();

        /// <summary>
        /// GDI+ copy of an ImageResources entry under the same key, read by GetImage and
        /// SetAppearance. It is filled at the end of InitResourceHelper, and by AddAlias and
        /// AddImageResource together with their ImageResources entry.
        /// </summary>
        private static readonly Dictionary<String, Bitmap> Images = new Dictionary<string, Bitmap>();

        static ResourceHelper()
        {
        }

        /// <summary>
        /// Looks the key up in the given dictionary or, when none is passed, in the current WPF
        /// application's resources, which requires Application.Current to exist; an absent key
        /// throws.
        /// </summary>
        static public object GetResource(string key, ResourceDictionary dict = null)
        {
            if (dict == null)
            {
                dict = Application.Current.Resources;
            }

            if (dict.Contains(key))
            {
                return dict[key];
            }

            throw new Exception("Style " + key + " not found");
        }

        /// <summary>
        /// Loads in a fixed order: loose files first so they take precedence over embedded
        /// resources with the same name, then embedded resources, then the missing-size pass, then
        /// Bitmap conversion. A second call stops at the first Images.Add of an existing key, and
        /// that exception goes to Globals.HandleException.
        /// </summary>
        public static void InitResourceHelper()
        {
            try
            {
                var missing = new List<string>();

                var ident = Assembly.GetEntryAssembly();

                // The folder path lowercases to 'c:/images/...', which passes NewMethod's
                // '/images/' check. PNG files are handled before XAML files, so a PNG wins over a
                // XAML file with the same name.
                if (Directory.Exists("c:\\Images"))
                {
                    foreach (string file in Directory.EnumerateFiles("c:\\Images", "*.png", SearchOption.AllDirectories))
                    {
                        NewMethod(file, new Uri(file, UriKind.Absolute), missing, true);
                    }
                    foreach (string file in Directory.EnumerateFiles("c:\\Images", "*.xaml", SearchOption.AllDirectories))
                    {
                        NewMethod(file, new Uri(file, UriKind.Absolute), missing, true);
                    }
                }

                // WPF keeps compiled resources in '<assembly name>.g.resources', with each entry
                // keyed by its relative path. The pack URI built from that key always names the
                // Prime component, whatever the entry assembly is called.
                var managerResourceName = ident.GetName().Name + ".g.resources";
                using (var stream = ident.GetManifestResourceStream(managerResourceName))
                {
                    // Without that resource stream, only the folder images are loaded.
                    if (stream != null)
                        using (var reader = new ResourceReader(stream))
                        {
                            foreach (DictionaryEntry rec in reader)
                            {
                                var it = (string)rec.Key;
                                NewMethod(it, new Uri("pack://application:,,,/Prime;component/" + it, UriKind.RelativeOrAbsolute), missing, false);
                            }
                        }
                }

                // missing holds each counterpart name that never arrived, e.g. 'save32' when only
                // 'save16' was loaded; it is built from 'save16' by swapping the size text and
                // scaling to 32. The cast needs a BitmapImage, which only PNG/ICO entries are, so
                // for other sources the cast throws and the name is reported through
                // Globals.HandleException.
                foreach (string m in missing)
                {
                    try
                    {
                        ImageResources.Add(m, Resize((BitmapImage)ImageResources[m.Replace((m.Contains("16") ? "16" : "32"), (m.Contains("16") ? "32" : "16"))], (m.Contains("16") ? 16 : 32)));
                    }
                    catch (Exception e)
                    {
                        Globals.HandleException(e, m + " not found", false);
                    }
                }
                // Every cached source, scaled TransformedBitmaps included, gets a Bitmap under the
                // same key.
                foreach (KeyValuePair<String, ImageSource> pair in ImageResources)
                {
                    Images.Add(pair.Key, ConvertToBitmap((BitmapSource)pair.Value));
                }
            }
            catch (Exception e)
            {
                // An exception here ends loading early, and entries already added stay in both
                // caches.
                Globals.HandleException(e, "", false);
            }
        }

        /// <summary>
        /// Registers one image found either as a file path (isFile true) or as a resource key
        /// (false). The lowercased path must contain '/images/', so a key that starts with
        /// 'images/' and has no folder before it is skipped. The file name before its first dot
        /// becomes the key: 'res/images/Save16.png' gives 'save16'.
        /// </summary>
        private static void NewMethod(string it, Uri uri, List<string> missing, bool isFile)
        {
            // Keeps the whole lowercased path with its original separators; the XAML branch opens
            // the file from disk with it.
            var strToHashFrom = it.ToLower();
            it = it.Replace("\\", "/").ToLower();
            if (it.Contains("/images/"))
            {
                // Matches 'png' or 'ico' anywhere in the path, not only in the extension.
                if (it.Contains("png") || it.Contains("ico"))
                {
                    var nEx = it.Split('/');
                    var imageName = nEx[nEx.Length - 1].Split('.')[0];
                    // An existing key is left as it is, so the first source seen wins.
                    if (!ImageResources.ContainsKey(imageName))
                    {
                        ImageResources.Add(imageName, new BitmapImage(uri));
                        if (missing.Contains(imageName))
                        {
                            missing.Remove(imageName);
                        }
                        // The counterpart swaps every '16' for '32', or else every '32' for '16'.
                        // A name with neither maps to itself, which is already cached and so never
                        // queued.
                        var pair = imageName.Contains("16") ? imageName.Replace("16", "32") : imageName.Replace("32", "16");
                        if ((!missing.Contains(pair)) && (!ImageResources.ContainsKey(pair)))
                        {
                            missing.Add(pair);
                        }
                    }
                }
                if (it.Contains("xaml"))
                {
                    var nEx = it.Split('/');
                    var imageName = nEx[nEx.Length - 1].Split('.')[0];
                    if (!ImageResources.ContainsKey(imageName))
                    {
                        var toSize16 = imageName.Contains("16");
                        Viewbox viewBox = null;
                        // A file on disk is read by its path, and an embedded file is fetched
                        // through its pack URI. Either way the root must be a Viewbox whose child
                        // is a Canvas; otherwise the exception leaves NewMethod and ends loading
                        // in InitResourceHelper's catch.
                        if (isFile)
                        {
                            using (StreamReader reader = new StreamReader(strToHashFrom))
                            {
                                viewBox = (Viewbox)XamlReader.Load(XmlReader.Create(reader));
                            }
                        }
                        else
                        {
                            var resInfo = Application.GetResourceStream(uri);
                            viewBox = (Viewbox)XamlReader.Load(resInfo.Stream);
                        }
                        // The XAML is rendered once at 96 dpi into a fixed bitmap, which is what
                        // gets cached.
                        ImageResources.Add(imageName, CaptureScreen((viewBox.Child) as Canvas, 96, 96, toSize16 ? 16 : 32));
                        if (missing.Contains(imageName))
                        {
                            missing.Remove(imageName);
                        }
                        var pair = toSize16 ? imageName.Replace("16", "32") : imageName.Replace("32", "16");
                        if ((!missing.Contains(pair)) && (!ImageResources.ContainsKey(pair)))
                        {
                            missing.Add(pair);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renders the canvas into a bitmap
        /// </summary> 
        /// <param name="canvas"></param>
        /// <param name="dpiX"></param>
        /// <param name="dpiY"></param>
        /// <returns></returns>
        private static BitmapSource CaptureScreen(Canvas canvas, double dpiX, double dpiY, double size)
        {
            // The square side is taken from the canvas width, replacing the size argument, so a
            // 16-wide canvas gives a 16 by 16 bitmap whatever the canvas height.
            var ccc = canvas.Width;
            size = ccc;
            var rect = new Rect(0, 0, size, size);
            // Pixel size is side × dpi / 96, so at 96 dpi it equals the side in device-independent
            // units.
            var rtb = new RenderTargetBitmap((int)(rect.Width * dpiX / 96), (int)(rect.Height * dpiY / 96), dpiX, dpiY, PixelFormats.Pbgra32);
            // The canvas is not part of any window, so Measure and Arrange give it a layout at its
            // own size before Render.
            canvas.Measure(new System.Windows.Size((int)canvas.Width, (int)canvas.Height));
            canvas.Arrange(new Rect(new System.Windows.Size((int)canvas.Width, (int)canvas.Height)));

            rtb.Render(canvas);
            return rtb;
        }

        public static System.Drawing.Icon GetIcon(System.Drawing.Bitmap bitmap)
        {
            // GetHicon creates an unmanaged icon handle from the bitmap, and the returned Icon
            // wraps that handle.
            var iconHandle = bitmap.GetHicon();
            return System.Drawing.Icon.FromHandle(iconHandle);
        }

        /// <summary>
        /// A DrawingImage, such as an overlay, is rendered to pixels first.
        /// </summary>
        private static Bitmap ConvertToBitmap(ImageSource source)
        {
            return source is DrawingImage ? ConvertToBitmap(ToBitmapSource((DrawingImage)source)) : ConvertToBitmap((BitmapSource)source);
        }

        private static Bitmap ConvertToBitmap(BitmapSource bitmapSource)
        {
            // The source is converted to premultiplied 32-bit pixels to match the Bitmap, so
            // CopyPixels can write straight into the locked buffer; Int32Rect.Empty copies the whole source.
            var converted = new FormatConvertedBitmap(bitmapSource, PixelFormats.Pbgra32, null, 0);
            // Width and height come from the source's pixel size, not its DPI-scaled size.
            var bitmap = new System.Drawing.Bitmap(bitmapSource.PixelWidth, bitmapSource.PixelHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

            var data = bitmap.LockBits(
        new System.Drawing.Rectangle(System.Drawing.Point.Empty, bitmap.Size),
        System.Drawing.Imaging.ImageLockMode.WriteOnly,
        System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            // Passes rows × stride bytes, the whole locked area, and the Bitmap's own stride so
            // that each row lands at its padded offset.
            converted.CopyPixels(
                    System.Windows.Int32Rect.Empty,
                    data.Scan0,
                    data.Height * data.Stride,
                    data.Stride);
            // Releasing the lock writes the copied pixels into the Bitmap, which must happen
            // before the Bitmap is used.
            bitmap.UnlockBits(data);

            return bitmap;
        }

        /// <summary>
        /// Lookups ignore case because keys are stored lowercase and the name is lowercased here. A
        /// null, empty or unknown name is reported through Globals.HandleException and yields null,
        /// so callers must handle null.
        /// </summary>
        public static Bitmap GetImage(String name)
        {
            try
            {
                if (!string.IsNullOrEmpty(name) && Images.ContainsKey(name.ToLower()))
                {
                    return Images[name.ToLower()];
                }
                try
                {
                    throw new Exception("Image: " + name + " not Found !");
                }
                catch (Exception e)
                {
                    Globals.HandleException(e, "", true);
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GetImage but over the WPF cache; AddAlias and the overlay builder fetch
        /// their source images through it.
        /// </summary>
        public static ImageSource GetImageResource(String name)
        {
            try
            {
                if (!string.IsNullOrEmpty(name) && ImageResources.ContainsKey(name.ToLower()))
                {
                    return ImageResources[name.ToLower()];
                }
                try
                {
                    throw new Exception("Image: " + name + " not Found !");
                }
                catch (Exception e)
                {
                    Globals.HandleException(e, "", true);
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
            return null;
        }

        /// <summary>
        /// Builds a composite icon named key1 + key2 in both sizes, 32 first and then 16; sizeType
        /// is passed on as the overlay style of AddIconOverlay.
        /// </summary>
        public static void AddImageResource(int sizeType, String key1, String key2, String image1Alias = "", String image2Alias = "", bool invert = false)
        {
            try
            {
                AddImageResource(key1, key2, "32", sizeType, image1Alias, image2Alias, invert);
                AddImageResource(key1, key2, "16", sizeType, image1Alias, image2Alias, invert);
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
        }

        /// <summary>
        /// Makes key1 + key2 a second name for key1's icon in both sizes, e.g. 'Save' and
        /// 'Disabled' give 'savedisabled16', which shows 'save16'.
        /// </summary>
        public static void AddImageResourceAlias(String key1, String key2)
        {
            try
            {
                String key = (key1 + key2).ToLower();

                AddAlias(key + "16", key1.ToLower() + "16");
                AddAlias(key + "32", key1.ToLower() + "32");
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
        }

        /// <summary>
        /// Works like AddImageResourceAlias with the parts reversed: the new name is key2 + key1.
        /// </summary>
        public static void AddImageResourceAlias2(String key1, String key2)
        {
            try
            {
                String key = (key2 + key1).ToLower();

                AddAlias(key + "16", key1.ToLower() + "16");
                AddAlias(key + "32", key1.ToLower() + "32");
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
        }

        /// <summary>
        /// Stores the icon found under sourceKey again under key, with its Bitmap; an existing key
        /// is left unchanged and a missing icon is skipped.
        /// </summary>
        private static void AddAlias(String key, String sourceKey)
        {
            if (!ImageResources.ContainsKey(key))
            {
                var source = GetImageResource(sourceKey);
                if (source != null)
                {
                    var bitmap = ConvertToBitmap(source);
                    ImageResources.Add(key, source);
                    Images.Add(key, bitmap);
                }
            }
        }

        private static void AddImageResource(String key1, String key2, String size, int style, String imageAlias1 = "", String imageAlias2 = "", bool invert = false)
        {
            try
            {
                // The key is built before the aliases replace key1 and key2, so an alias changes
                // which images are combined but not the name of the result; e.g. 'Save', 'Lock'
                // and '16' give 'savelock16'.
                String key = (key1 + key2 + size).ToLower();

                if (!ImageResources.ContainsKey(key))
                {
                    if (imageAlias1 != string.Empty)
                    {
                        key1 = imageAlias1;
                    }
                    if (imageAlias2 != string.Empty)
                    {
                        key2 = imageAlias2;
                    }
                    // Source names carry the size suffix. A missing one is reported by
                    // GetImageResource, and the throw below is then caught at the end, so nothing
                    // is added.
                    var key1Image = GetImageResource(key1 + size);
                    var key2Image = GetImageResource(key2 + size);

                    if (key1Image == null)
                    {
                        throw new Exception("Did not find Image with Key: " + key1);
                    }

                    if (key2Image == null)
                    {
                        throw new Exception("Did not find Image with Key: " + key2);
                    }

                    // Without invert, key2's image is the base and key1's is drawn over it,
                    // because AddIconOverlay draws its first parameter in the overlay rectangle
                    // and its second as the base; invert swaps the two.
                    ImageResources.Add(key, AddIconOverlay(invert ? key2Image : key1Image, invert ? key1Image : key2Image, style, int.Parse(size)));
                    // The composite is a DrawingImage, so its Bitmap is rendered through
                    // ToBitmapSource.
                    Images.Add(key, ConvertToBitmap(ImageResources[key]));
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
        }

        private static BitmapSource ToBitmapSource(DrawingImage source)
        {
            // Draws the image at its own Width and Height from the origin and renders at 96 dpi,
            // so the pixel size equals the DrawingImage's size, e.g. 16 by 16 for a style-0
            // overlay at 16, whose parts span 0 to 16.
            DrawingVisual drawingVisual = new DrawingVisual();
            DrawingContext drawingContext = drawingVisual.RenderOpen();
            drawingContext.DrawImage(source, new Rect(new System.Windows.Point(0, 0), new System.Windows.Size(source.Width, source.Height)));
            drawingContext.Close();
            RenderTargetBitmap target = new RenderTargetBitmap((int)source.Width, (int)source.Height,
                                                               96, 96, System.Windows.Media.PixelFormats.Pbgra32);
            target.Render(drawingVisual);
            return target;
        }

        private static ImageSource Resize(BitmapImage first, int dest)
        {
            try
            {
                // Scales each axis separately to dest pixels: a 32 by 32 source with dest 16 gets
                // factors 0.5 and 0.5, and a non-square source comes out square. On failure the
                // error is reported and null is returned.
                return new TransformedBitmap(first, new ScaleTransform(dest / (double)first.PixelWidth, dest / (double)first.PixelHeight));
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
            return null;
        }

        /// <summary>
        /// Adds the image passed as first into secondArea as the base, then the image passed as
        /// second into firstArea; later children of a DrawingGroup are drawn over earlier ones.
        /// </summary>
        private static ImageSource AddIconOverlay(ImageSource second, ImageSource first, int style, int size)
        {
            var drawingGroup = new DrawingGroup();
            try
            {
                Rect secondArea = new Rect(0, 0, size, size);
                // Any other style or size leaves firstArea an empty rectangle at 0,0 and the base
                // at full size.
                Rect firstArea = new Rect();
                // Style 0 shrinks the base to 14 of 16 and puts an 8 by 8 badge in the lower-right
                // corner. Style 1 keeps the base full size and centres a 10 by 10 overlay (3 + 10
                // + 3 = 16). At 32 the badge and overlay double, and the style-0 base is 30.
                if (size == 16)
                {
                    switch (style)
                    {
                        case 0:
                            secondArea = new Rect(0, 0, 14, 14);
                            firstArea = new Rect(8, 8, 8, 8);
                            break;
                        case 1:
                            firstArea = new Rect(3, 3, 10, 10);
                            break;
                    }
                }
                else if (size == 32)
                {
                    switch (style)
                    {
                        case 0:
                            secondArea = new Rect(0, 0, 30, 30);
                            firstArea = new Rect(16, 16, 16, 16);
                            break;
                        case 1:
                            firstArea = new Rect(6, 6, 20, 20);
                            break;
                    }
                }
                // A null image is left out, so a missing part gives an icon showing only the other
                // image.
                if (first != null)
                    drawingGroup.Children.Add(new ImageDrawing(first, secondArea));
                if (second != null)
                    drawingGroup.Children.Add(new ImageDrawing(second, firstArea));
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
            return new DrawingImage(drawingGroup);
        }

        /// <summary>
        /// Extension for Infragistics toolbar tool properties: creates the small and large
        /// Appearance objects if absent, then sets key + '16' on the small one and key + '32' on
        /// the large one; an image not found sets null.
        /// </summary>
        public static void SetAppearance(this SharedProps props, String key)
        {
            if (props.AppearancesSmall.Appearance == null)
            {
                props.AppearancesSmall.Appearance = new Infragistics.Win.Appearance();
            }
            if (props.AppearancesLarge.Appearance == null)
            {
                props.AppearancesLarge.Appearance = new Infragistics.Win.Appearance();
            }


            props.AppearancesSmall.Appearance.Image = GetImage(key + "16");
            props.AppearancesLarge.Appearance.Image = GetImage(key + "32");
        }
    }
}
