/*
 * Static helpers for a designer of a live tile view: they deep-copy objects through binary
 * serialization, create tile content by reflection, choose unique keys, load embedded images into
 * a shared cache and confirm deletions with a message box. Duplicating a tile or group clones it,
 * works out a free "Copy" key in the same collection and then adds the clone. Deleting a tile can
 * lead on to offering to delete its group once that group has no tiles left. The image cache is
 * one static dictionary, created on the first image request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

using System.ComponentModel.Design;
using System.Data;
using System.Drawing;

using System.Windows.Forms;
using System.Drawing.Design;

using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinLiveTileView;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;


using System.Runtime.Serialization;


namespace Infragistics.Win.Design.LiveTileView
{
    internal static class LiveTileViewDesignerUtils
    {
        /// <summary>
        /// Null until the first GetCachedImage call; entries are only added, so each image that
        /// loads is read from the assembly once and then reused.
        /// </summary>
        private static Dictionary<CachedImages, Bitmap> cachedImages = null;

        #region CloneObject

        public static object CloneObject(object o)
        {
            // Objects that don't implement ISerializable give null instead of a copy, so callers
            // that cast with "as" get null.
            if (!(o is ISerializable))
                return null;

            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                bf.Serialize(ms, o);
                // Rewinding is needed because Serialize leaves the position at the end, where
                // Deserialize would find nothing to read.
                ms.Seek(0, SeekOrigin.Begin);
                return bf.Deserialize(ms);
            }
        }

        #endregion //CloneObject

        #region CreateContent
        internal static LiveTileContentBase CreateContent(Type contentType)
        {
            // we're going to proceed only if the content has a default constructor		
            ConstructorInfo ci = contentType.GetConstructor(Type.EmptyTypes);
            // GetConstructor with Type.EmptyTypes looks only for a public parameterless
            // constructor; types without one give null.
            if (null == ci)
                return null;

            // create a default content instance
            object tile = ci.Invoke(new object[] { });

            // ensure we actually created a non-null object, and the object is the appropriate type
            if (tile == null)
                return null;
            // A type that builds but does not derive from LiveTileContentBase also gives null, so
            // callers only have to check for null.
            if (!(tile is LiveTileContentBase))
                return null;

            return tile as LiveTileContentBase;
        }
        #endregion //CreateContent

        #region GenerateGroupKey
        internal static string GenerateGroupKey(UltraLiveTileView liveTileView)
        {
            int i = 0;
            String key;


            // Tries numbers upward from 0 and takes the first free one: with "Group 0" and "Group
            // 1" present it returns "Group 2"; with only "Group 1" present it returns "Group 0",
            // so gaps get reused.
            do
            {
                key = string.Format(@"Group {0}", i);
                i++;
            } while (liveTileView.Groups.ContainsKey(key));



            return key;
        }
        #endregion //GenerateGroupKey

        #region CachedImages
        /// <summary>
        /// Returns a cached image.
        /// </summary>
        /// <param name="cachedImages">Specifies the image to retrieve</param>
        internal static Bitmap GetCachedImage(CachedImages cachedImages)
        {
            if (LiveTileViewDesignerUtils.cachedImages == null)
                LiveTileViewDesignerUtils.cachedImages = new Dictionary<Design.LiveTileView.CachedImages, Bitmap>();

            Bitmap image;
            var exists = LiveTileViewDesignerUtils.cachedImages.TryGetValue(cachedImages, out image);

            // if the image doesn't exist in the cache then create it
            if (!exists)
            {
                var assemblyName = typeof(LiveTileViewDesignerUtils).Assembly;
                // The enum member's name becomes the file name in the embedded resource path, so
                // each member needs a matching PNG in that Graphics folder.
                var imageLocation = string.Format("Infragistics.Win.Design.LiveTileView.Graphics.{0}.png", cachedImages.ToString());
                var stream = assemblyName.GetManifestResourceStream(imageLocation);
                // A missing resource returns null and caches nothing, so a later call tries the
                // lookup again.
                if (stream == null)
                    return null;

                image = (Bitmap)Image.FromStream(stream);
                // Magenta pixels are made transparent before the bitmap is cached, so every caller
                // gets the already transparent image.
                image.MakeTransparent(Color.Magenta);
                LiveTileViewDesignerUtils.cachedImages[cachedImages] = image;
            }

            // return the image
            return image;
        }
        #endregion CachedImages

        #region Tiles

        internal static void DeleteTile(IWin32Window owner, TileBase tile, bool isFrame = false)
        {
            string txt;
            string caption;

            // Frames get their own wording, which shows the tile's Index, while ordinary tiles
            // pass the tile itself to the message text.
            if (!isFrame)
            {
                txt = Shared.SR.GetString("LiveTileDesigner_DeleteTileMessageBox_Text", tile);
                caption = Shared.SR.GetString("LiveTileDesigner_DeleteTileMessageBox_Caption");
            }
            else
            {
                txt = Shared.SR.GetString("LiveTileDesigner_DeleteFrameMessageBox_Text", tile.Index);
                caption = Shared.SR.GetString("LiveTileDesigner_DeleteFrameMessageBox_Caption");
            }

            // The group is read before any removal so it can still be checked afterwards.
            TileGroup group = tile.Group;
            DialogResult dr = UltraMessageBoxManager.Show(owner, txt, caption, MessageBoxButtons.OKCancel);

            if (dr == DialogResult.OK)
            {
                tile.Group.Tiles.Remove(tile);
            }

            // This runs whether or not the user confirmed, so a group that is already empty is
            // offered for deletion with the "when empty" wording; frame deletions never trigger
            // it.
            if (group.Tiles.Count == 0 && !isFrame)
            {
                LiveTileViewDesignerUtils.DeleteGroup(owner, group, true);
            }
        }

        internal static void DuplicateTile(TileBase tile)
        {
            TileBase clone = LiveTileViewDesignerUtils.CloneObject(tile) as TileBase;
            string key = tile.Key;

            // find the root key name
            string rootKey = key;
            string newKey = clone.Key;
            // Strips any earlier copy suffix so copies of copies don't stack: "Tile - Copy(2)"
            // gives the root "Tile".
            int i = key.LastIndexOf(" - Copy");

            if (i > -1)
            {
                rootKey = key.Substring(0, i);
            }
            else
            {
                rootKey = key;
            }

            // update the new key until it yields a unique name
            int copyNum = 1;
            // The clone starts with the source's key. If "Tile" and "Tile - Copy" are both taken,
            // the first pass tries "Tile - Copy", which is taken, and the second pass gives "Tile
            // - Copy(2)", so the bracketed numbers start at 2.
            while (tile.Group.Tiles.ContainsKey(newKey))
            {
                if (copyNum == 1)
                {
                    newKey = string.Format(@"{0} - Copy", rootKey);
                }
                else
                {
                    newKey = string.Format(@"{0} - Copy({1})", rootKey, copyNum);
                }

                copyNum++;
            }

            clone.Key = newKey;
            tile.Group.Tiles.Add(clone);
        }

        #endregion //Tiles

        #region Group
        /// <summary>
        /// isEmpty is set by DeleteTile when a tile deletion has left the group empty, and it only
        /// changes the message wording.
        /// </summary>
        internal static void DeleteGroup(IWin32Window owner, TileGroup group, bool isEmpty = false)
        {
            string caption = Shared.SR.GetString("LiveTileDesigner_DeleteGroupMessageBox_Caption");
            string txt = Shared.SR.GetString("LiveTileDesigner_DeleteGroupMessageBox_Text", group);
            if (!isEmpty)
            {
                txt = Shared.SR.GetString("LiveTileDesigner_DeleteGroupMessageBox_Text", group);
            }
            else
            {
                txt = Shared.SR.GetString("LiveTileDesigner_DeleteGroupWhenEmptyMessageBox_Text", group);
            }

            DialogResult dr = UltraMessageBoxManager.Show(owner, txt, caption, MessageBoxButtons.OKCancel);

            if (dr == DialogResult.OK)
            {
                // The group is removed through its owning control's Groups collection, and only
                // after the user chooses OK.
                group.Control.Groups.Remove(group);
            }
        }

        internal static void DuplicateGroup(TileGroup group)
        {
            TileGroup clone = LiveTileViewDesignerUtils.CloneObject(group) as TileGroup;
            string key = group.Key;

            // find the root key name
            string rootKey = key;
            string newKey = clone.Key;
            int i = key.LastIndexOf(" - Copy");

            if (i > -1)
            {
                rootKey = key.Substring(0, i);
            }
            else
            {
                rootKey = key;
            }

            // update the new key until it yields a unique name
            int copyNum = 1;
            // Same key search as DuplicateTile, but uniqueness is checked against all groups of
            // the control.
            while (group.Control.Groups.ContainsKey(newKey))
            {
                if (copyNum == 1)
                {
                    newKey = string.Format(@"{0} - Copy", rootKey);
                }
                else
                {
                    newKey = string.Format(@"{0} - Copy({1})", rootKey, copyNum);
                }

                copyNum++;
            }

            clone.Key = newKey;
            group.Control.Groups.Add(clone);
        }

        #endregion //Group


        #region ScaleSize
        internal static Size ScaleSize(Size originalSize, float scale)
        {
            // Scale 1 returns the size unchanged; other scales truncate toward zero, e.g. 75x50 at
            // 1.5 gives 112x75.
            return scale == 1f ? originalSize : new Size((int)(originalSize.Width * scale), (int)(originalSize.Height * scale));
        }
        #endregion //ScaleSize
    }
}
