using System;
using System.Windows.Forms;

namespace Prime.Client.Controls.Basic
{
  /// <summary>
  /// Base for themed controls: tracks whether the mouse is over the control and whether the left
  /// button is held on it, and repaints when either changes.
  /// </summary>
  public abstract class VisualStyleControlBase : UserControl
  {
    #region Properties (2) 

    protected bool IsMouseDown { get; private set; }

    protected bool IsMouseOver { get; private set; }

    #endregion Properties 
    #region Methods (5) 

    // Protected Methods (5) 

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      if (e.Button == MouseButtons.Left)
      {
        IsMouseDown = true;
        Invalidate();
      }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      IsMouseDown = false;
      Invalidate();
    }

    protected override void OnMouseEnter(EventArgs e)
    {
      base.OnMouseEnter(e);
      IsMouseOver = true;
      Invalidate();
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      IsMouseOver = false;
      Invalidate();
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
      base.OnEnabledChanged(e);
      Invalidate();
    }

    #endregion Methods 
  }
}
