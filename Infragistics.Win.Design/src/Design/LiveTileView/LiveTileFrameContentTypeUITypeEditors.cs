using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Shared;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Win.Design.LiveTileView
{
    /// <summary>
    /// Custom design time Editor for the LiveTileFrameContenType WideContent property.
    /// </summary>
    [ComVisible(false)]
    public class LiveTileFrameWideContentTypeUITypeEditor : LiveTileFrameContentTypeUITypeEditorBase<LiveTileWideContentBase>
    {
    }

    /// <summary>
    /// Custom design time Editor for the LiveTileFrameContenType LargeContent property.
    /// </summary>
    [ComVisible(false)]
    public class LiveTileFrameLargeContentTypeUITypeEditor : LiveTileFrameContentTypeUITypeEditorBase<LiveTileLargeContentBase>
    {
    }
}
