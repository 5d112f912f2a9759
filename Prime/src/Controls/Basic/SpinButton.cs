/*
 * Implements an auto-repeating spin arrow. A left-button press raises OnIncrement at once and
 * starts a Windows Forms timer, and each tick raises it again while the inherited IsMouseDown flag
 * holds: first after Delay, then at IntervalOne, then at the faster IntervalTwo. Releasing the
 * left button or leaving the control stops the timer. Direction decides both which Spin theme
 * renderers SetRenderer builds for the base class and which arrow image is drawn when visual
 * styles are unavailable.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Prime.Client.Properties;

namespace Prime.Client.Controls.Basic
{
  public class SpinButton : VisualStyleButtonBase
  {
    #region Fields (7) 

    private readonly Timer timer;

    /// <summary>
    /// Number of repeat ticks since the current press began; StartTimer resets it, and it is
    /// compared with IntervalChangeStep to choose the tick interval.
    /// </summary>
    private int count;
    private VisualStyleRenderer rendererDisabled;
    private VisualStyleRenderer rendererHot;
    private VisualStyleRenderer rendererNormal;
    private VisualStyleRenderer rendererPushed;
    private SpinDirection spinDirection;

    #endregion Fields 
    #region Constructors (1) 

    public SpinButton()
    {
      // Default timing in milliseconds: with these values a held button fires at 0, 600, 700, 800,
      // 900, 1000 and 1100 ms, then every 40 ms.
      Delay = 600;
      IntervalOne = 100;
      IntervalTwo = 40;
      IntervalChangeStep = 5;

      timer = new Timer();
      timer.Tick += OnTimer_Tick;

      // spinDirection starts at its default Up, so the Up renderers are built here until Direction
      // is changed.
      SetRenderer();
    }

    #endregion Constructors 
    #region Delegates and Events (1) 

    // Events (1) 

    public event EventHandler OnIncrement;

    #endregion Delegates and Events 
    #region Enumerations (1) 

    public enum SpinDirection
    {
      Up,
      Down,
      HorizontalUp,
      HorizontalDown
    }

    #endregion Enumerations 
    #region Properties (9) 

    public int Delay { get; set; }

    public SpinDirection Direction
    {
      get { return spinDirection; }
      set
      {
        // Renderers are rebuilt and the control repainted only when the direction actually
        // changes; assigning the current value does nothing.
        if (value != spinDirection)
        {
          spinDirection = value;
          SetRenderer();
          Refresh();
        }
      }
    }

    public int IntervalChangeStep { get; set; }

    public int IntervalOne { get; set; }

    public int IntervalTwo { get; set; }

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
    #region Methods (9) 

    // Protected Methods (4) 

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);

      // Only the left button starts spinning; other buttons reach the base handler but raise
      // nothing.
      if (e.Button == MouseButtons.Left)
      {
        RaiseOnIncrement();
        StartTimer();
      }
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      // Stops repeating as soon as the pointer leaves, even if the button is still held.
      StopTimer();
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);

      if (e.Button == MouseButtons.Left)
        StopTimer();
    }

    protected override void PaintAlternativeImage(PaintEventArgs e)
    {
      var image = Primitives.ArrowDownSolid;

      // Down has no case and keeps the down arrow; HorizontalUp draws a right arrow and
      // HorizontalDown a left arrow.
      switch (spinDirection)
      {
        case SpinDirection.Up:
          image = Primitives.ArrowUpSolid;
          break;
        case SpinDirection.HorizontalUp:
          image = Primitives.ArrowRightSolid;
          break;
        case SpinDirection.HorizontalDown:
          image = Primitives.ArrowLeftSolid;
          break;
      }

      e.Graphics.DrawImageUnscaled(image, (ClientRectangle.Width - image.Width) / 2, (ClientRectangle.Height - image.Height) / 2);
    }

    // Private Methods (5) 

    private void OnTimer_Tick(object sender, EventArgs e)
    {
      // The timer is stopped first so each tick decides afresh whether to continue; if the mouse
      // is no longer down it stays stopped.
      timer.Stop();

      if (IsMouseDown)
      {
        RaiseOnIncrement();

        count++;
        // Ticks 1 through IntervalChangeStep use IntervalOne and later ticks use IntervalTwo; with
        // the defaults, count 5 gives 100 ms and count 6 gives 40 ms.
        timer.Interval = count <= IntervalChangeStep ? IntervalOne : IntervalTwo;
        timer.Start();
      }
    }

    private void RaiseOnIncrement()
    {
      if (OnIncrement != null)
        OnIncrement(this, EventArgs.Empty);
    }

    private void SetRenderer()
    {
      // Without visual styles the renderer fields are left unchanged (null at first), and the base
      // class draws with ButtonRenderer instead.
      if (VisualStyleRenderer.IsSupported)
      {
        switch (spinDirection)
        {
          case SpinDirection.Up:
            {
              rendererNormal = new VisualStyleRenderer(VisualStyleElement.Spin.Up.Normal);
              rendererDisabled = new VisualStyleRenderer(VisualStyleElement.Spin.Up.Disabled);
              rendererHot = new VisualStyleRenderer(VisualStyleElement.Spin.Up.Hot);
              rendererPushed = new VisualStyleRenderer(VisualStyleElement.Spin.Up.Pressed);
              break;
            }
          case SpinDirection.Down:
            {
              rendererNormal = new VisualStyleRenderer(VisualStyleElement.Spin.Down.Normal);
              rendererDisabled = new VisualStyleRenderer(VisualStyleElement.Spin.Down.Disabled);
              rendererHot = new VisualStyleRenderer(VisualStyleElement.Spin.Down.Hot);
              rendererPushed = new VisualStyleRenderer(VisualStyleElement.Spin.Down.Pressed);
              break;
            }
          case SpinDirection.HorizontalUp:
            {
              rendererNormal = new VisualStyleRenderer(VisualStyleElement.Spin.UpHorizontal.Normal);
              rendererDisabled = new VisualStyleRenderer(VisualStyleElement.Spin.UpHorizontal.Disabled);
              rendererHot = new VisualStyleRenderer(VisualStyleElement.Spin.UpHorizontal.Hot);
              rendererPushed = new VisualStyleRenderer(VisualStyleElement.Spin.UpHorizontal.Pressed);
              break;
            }
          case SpinDirection.HorizontalDown:
            {
              rendererNormal = new VisualStyleRenderer(VisualStyleElement.Spin.DownHorizontal.Normal);
              rendererDisabled = new VisualStyleRenderer(VisualStyleElement.Spin.DownHorizontal.Disabled);
              rendererHot = new VisualStyleRenderer(VisualStyleElement.Spin.DownHorizontal.Hot);
              rendererPushed = new VisualStyleRenderer(VisualStyleElement.Spin.DownHorizontal.Pressed);
              break;
            }
        }
      }
    }

    private void StartTimer()
    {
      count = 0;
      // The first repeat waits the longer Delay, so a single click yields only the increment
      // raised in OnMouseDown.
      timer.Interval = Delay;
      timer.Start();
    }

    private void StopTimer()
    {
      timer.Stop();
    }

    #endregion Methods 
  }
}
