/*
 * Draws a combo-box style drop-down button. When visual styles are available it supplies the four
 * ComboBox.DropDownButton theme renderers, and the base class picks one of them by state.
 * Otherwise the base draws a plain push button and this class centres a solid down arrow over it.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Prime.Client.Properties;

namespace Prime.Client.Controls.Basic
{
  public class DropDownButton : VisualStyleButtonBase
  {
    #region Fields (4) 

    private readonly VisualStyleRenderer rendererDisabled;
    private readonly VisualStyleRenderer rendererHot;
    private readonly VisualStyleRenderer rendererNormal;
    private readonly VisualStyleRenderer rendererPushed;

    #endregion Fields 
    #region Constructors (1) 

    public DropDownButton()
    {
      // When visual styles are unsupported all four renderers stay null; the base class then does
      // not read them and draws with ButtonRenderer instead.
      if (VisualStyleRenderer.IsSupported)
      {
        rendererNormal = new VisualStyleRenderer(VisualStyleElement.ComboBox.DropDownButton.Normal);
        rendererDisabled = new VisualStyleRenderer(VisualStyleElement.ComboBox.DropDownButton.Disabled);
        rendererHot = new VisualStyleRenderer(VisualStyleElement.ComboBox.DropDownButton.Hot);
        rendererPushed = new VisualStyleRenderer(VisualStyleElement.ComboBox.DropDownButton.Pressed);
      }
    }

    #endregion Constructors 
    #region Properties (4) 

    protected override VisualStyleRenderer RendererDisabled
    {
      get { return rendererDisabled; }
    }

    protected override VisualStyleRenderer RendererHot
    {
      get { return rendererHot; }
    }

    protected override VisualStyleRenderer RendererNormal
    {
      get { return rendererNormal; }
    }

    protected override VisualStyleRenderer RendererPushed
    {
      get { return rendererPushed; }
    }

    #endregion Properties 
    #region Methods (1) 

    protected override void PaintAlternativeImage(PaintEventArgs e)
    {
      var image = Primitives.ArrowDownSolid;
      // Centres the image without scaling; for a 21-pixel client width and a 9-pixel image the
      // left edge is (21 - 9) / 2 = 6.
      e.Graphics.DrawImageUnscaled(image, (ClientRectangle.Width - image.Width) / 2, (ClientRectangle.Height - image.Height) / 2);
    }

    #endregion Methods 
  }
}
