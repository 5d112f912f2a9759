using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Linq;
using Infragistics.Win.UltraWinLiveTileView;

namespace Infragistics.Win.Design.LiveTileView
{
    /// <summary>
    /// A <see cref="UITypeEditor"/> that can be used at design-time to allow the user to choose from a list of frame content types.
    /// </summary>
    [ComVisible(false)]
    public class LiveTileFrameMediumContentTypeUITypeEditor : LiveTileFrameContentTypeUITypeEditorBase<LiveTileMediumContentBase>
    {

    }
}
