/*
 * Abstract base for themed buttons. Subclasses supply four renderers, and OnPaint picks one by
 * state in the order disabled, pressed, hot, normal, drawing it over the client rectangle. When
 * visual styles are unavailable it draws a ButtonRenderer push button in the matching state. It
 * then calls PaintAlternativeImage so that subclasses can draw their glyph on top.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Prime.Client.Controls.Basic
{
  public abstract class VisualStyleButtonBase : VisualStyleControlBase
  {
    #region Fields
    private IContainer components;
    #endregion
    #region Constructors

    protected VisualStyleButtonBase()
    {
      InitializeComponent();
    }

    #endregion Constructors 
    #region Properties (4) 

    /// <summary>
    /// Read only when VisualStyleRenderer.IsSupported is true, so implementations may return null
    /// otherwise.
    /// </summary>
    protected abstract VisualStyleRenderer RendererDisabled { get; }

    protected abstract VisualStyleRenderer RendererHot { get; }

    protected abstract VisualStyleRenderer RendererNormal { get; }

    protected abstract VisualStyleRenderer RendererPushed { get; }

    #endregion Properties 
    #region Methods (3) 

    // Protected Methods (3) 

    protected override void OnPaint(PaintEventArgs e)
    {
      // The state order matters: a disabled button shows as disabled even while pressed, and
      // pressed wins over hovered.
      if (VisualStyleRenderer.IsSupported)
      {
        if (Enabled == false)
          RendererDisabled.DrawBackground(e.Graphics, ClientRectangle);

        else if (IsMouseDown)
          RendererPushed.DrawBackground(e.Graphics, ClientRectangle);

        else if (IsMouseOver)
          RendererHot.DrawBackground(e.Graphics, ClientRectangle);

        else if (RendererNormal != null)
          RendererNormal.DrawBackground(e.Graphics, ClientRectangle);
      }
      else
      {
        if (VisualStyleRenderer.IsSupported)
          base.OnPaint(e);
        else
        {
          PushButtonState state;

          if (Enabled == false)
            state = PushButtonState.Disabled;

          else if (IsMouseDown)
            state = PushButtonState.Pressed;

          else if (IsMouseOver)
            state = PushButtonState.Hot;

          else
            state = PushButtonState.Normal;

          ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, false, state);
          PaintAlternativeImage(e);
        }
      }
    }

    /// <summary>
    /// Left empty so the default background painting is skipped; OnPaint draws over the client
    /// rectangle itself.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    protected virtual void PaintAlternativeImage(PaintEventArgs e)
    {
    }

    #endregion Methods 

    #region Windows Form Designer Code
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // VisualStyleButtonBase
      // 
      this.Name = "VisualStyleButtonBase";
      this.Size = new System.Drawing.Size(21, 21);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
