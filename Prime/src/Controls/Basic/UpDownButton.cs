/*
 * Stacks two SpinButtons, an Up one docked at the top and a Down one docked at the bottom, and
 * re-raises their events as its own with itself as sender. Click becomes UpClick or DownClick, and
 * the lower button's repeating OnIncrement becomes OnDecrement.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Prime.Client.Controls.Basic
{
  public class UpDownButton : UserControl
  {
    #region Fields (3) 

    private IContainer components;
    private SpinButton spinButtonUp;
    private SpinButton spinButtonDown;

    #endregion Fields 
    #region Constructors (1) 

    public UpDownButton()
    {
      InitializeComponent();

      spinButtonUp.Click += OnSpinButtonUp_Click;
      spinButtonDown.Click += OnSpinButtonDown_Click;
      spinButtonUp.OnIncrement += OnSpinButtonUp_OnIncrement;
      spinButtonDown.OnIncrement += OnSpinButtonDown_OnIncrement;
    }

    #endregion Constructors 
    #region Delegates and Events (4) 

    // Events (4) 

    public event EventHandler DownClick;

    public event EventHandler OnDecrement;

    public event EventHandler OnIncrement;

    public event EventHandler UpClick;

    #endregion Delegates and Events 
    #region Methods (6) 

    // Protected Methods (2) 

    protected override void OnEnter(EventArgs e)
    {
      base.OnEnter(e);
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      // Each button gets half the height by integer division, so 22 gives 11 and 11, while an odd
      // 23 also gives 11 and 11 and leaves one pixel between them.
      spinButtonUp.Height = Height / 2;
      spinButtonDown.Height = Height / 2;

      base.OnSizeChanged(e);
    }

    // Private Methods (4) 

    private void OnSpinButtonDown_Click(object sender, EventArgs e)
    {
      if (DownClick != null)
        DownClick(this, EventArgs.Empty);
    }

    private void OnSpinButtonDown_OnIncrement(object sender, EventArgs e)
    {
      // The lower button is a SpinButton whose only repeat event is OnIncrement, so it is
      // forwarded here as OnDecrement.
      if (OnDecrement != null)
        OnDecrement(this, EventArgs.Empty);
    }

    private void OnSpinButtonUp_Click(object sender, EventArgs e)
    {
      if (UpClick != null)
        UpClick(this, EventArgs.Empty);
    }

    private void OnSpinButtonUp_OnIncrement(object sender, EventArgs e)
    {
      if (OnIncrement != null)
        OnIncrement(this, EventArgs.Empty);
    }
    #endregion Methods   

    #region Windows Code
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
      this.spinButtonDown = new SpinButton();
      this.spinButtonUp = new SpinButton();
      this.SuspendLayout();

      // 
      // spinButtonDown
      // 
      this.spinButtonDown.Direction = SpinButton.SpinDirection.Down;
      this.spinButtonDown.Dock = DockStyle.Bottom;
      this.spinButtonDown.Location = new System.Drawing.Point(0, 1);
      this.spinButtonDown.Name = "spinButtonDown";
      this.spinButtonDown.Size = new System.Drawing.Size(22, 21);
      this.spinButtonDown.TabIndex = 1;
      // 
      // spinButtonUp
      // 
      this.spinButtonUp.Direction = SpinButton.SpinDirection.Up;
      this.spinButtonUp.Dock = DockStyle.Top;
      this.spinButtonUp.Location = new System.Drawing.Point(0, 0);
      this.spinButtonUp.Name = "spinButtonUp";
      this.spinButtonUp.Size = new System.Drawing.Size(22, 21);
      this.spinButtonUp.TabIndex = 0;
      // 
      // UpDownButton
      // 
      this.Controls.Add(this.spinButtonDown);
      this.Controls.Add(this.spinButtonUp);
      this.Name = "UpDownButton";
      this.Size = new System.Drawing.Size(22, 22);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
