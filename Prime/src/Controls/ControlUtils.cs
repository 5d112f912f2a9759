/*
 * Places WinForms controls relative to a point, usually the mouse cursor, and keeps them inside a
 * screen's working area. A location is found by adding an alignment-dependent offset to the point,
 * and it becomes the control's top-left corner. The fitting step then picks a screen from the
 * control's current bounds or location and shifts the bounds, optionally shrinking them, so the
 * control lies within that screen's working area.
 */
namespace Prime.Client.Controls
{
  using System.Drawing;
  using System.Windows.Forms;

  public static class ControlUtils
  {
    public static void FitIntoScreen(Control control, Screen screen, bool allowResize = false)
    {
      var rect = FitIntoRectangle(control.Bounds, screen.WorkingArea, allowResize);
      control.Bounds = rect;
    }

    public static void FitIntoScreenFromBounds(Control control, bool allowResize = false)
    {
      var screen = Screen.FromRectangle(control.Bounds);

      FitIntoScreen(control, screen, allowResize);
    }

    public static void FitIntoScreenFromLocation(Control control, bool allowResize = false)
    {
      // The screen is chosen by the control's top-left corner, so a control placed by the cursor
      // is fitted to the screen under that corner.
      var screen = Screen.FromPoint(control.Location);

      FitIntoScreen(control, screen, allowResize);
    }

    public static void SetControlLocationToCursor(this Control control, ContentAlignment contentAlignment = ContentAlignment.BottomRight, bool fitToScreen = true)
    {
      control.Location = CalculateControlLocation(control, Cursor.Position, contentAlignment);

      if (fitToScreen)
      {
        // Fitting is applied without resizing, so a control larger than the screen keeps its size.
        FitIntoScreenFromLocation(control);
      }
    }

    public static Point CalculateControlLocaionFromCursor(Control control, ContentAlignment contentAlignment = ContentAlignment.BottomRight)
    {
      return CalculateControlLocation(control, Cursor.Position, contentAlignment);
    }

    public static Point CalculateControlLocation(Control control, Point point, ContentAlignment contentAlignment = ContentAlignment.BottomRight)
    {
      return CalculateLocation(point, control.Size, contentAlignment);
    }

    public static Point CalculateLocation(Point p, Size size, ContentAlignment contentAlignment)
    {
      var offsetPoint = CalculateOffset(size, contentAlignment);

      return new Point(p.X + offsetPoint.X, p.Y + offsetPoint.Y);
    }

    private static Point CalculateOffset(Size size, ContentAlignment contentAlignment)
    {
      // The alignment names where the control sits relative to the point: BottomRight puts its
      // top-left at the point, TopLeft puts its bottom-right there. Example: a 200x100 control
      // with MiddleCenter gets (-100,-50); odd sizes round toward zero. Unlisted values fall back
      // to no offset.
      switch (contentAlignment)
      {
        case ContentAlignment.BottomCenter:
          return new Point(-size.Width / 2, 0);
        case ContentAlignment.BottomLeft:
          return new Point(-size.Width, 0);
        case ContentAlignment.BottomRight:
          return new Point(0, 0);
        case ContentAlignment.MiddleCenter:
          return new Point(-size.Width / 2, -size.Height / 2);
        case ContentAlignment.MiddleLeft:
          return new Point(-size.Width, -size.Height / 2);
        case ContentAlignment.MiddleRight:
          return new Point(0, -size.Height / 2);
        case ContentAlignment.TopCenter:
          return new Point(-size.Width / 2, -size.Height);
        case ContentAlignment.TopLeft:
          return new Point(-size.Width, -size.Height);
        case ContentAlignment.TopRight:
          return new Point(0, -size.Height);
        default:
          return new Point(0, 0);
      }
    }

    private static Rectangle FitIntoRectangle(Rectangle rectangle, Rectangle target, bool resize = false)
    {
      // Shift left by the overhang. Example: working area 0 to 1920, X=1800, width 300 gives Right
      // 2100, so X becomes 1620.
      if (rectangle.Right > target.Right)
      {
        rectangle.X -= rectangle.Right - target.Right;
      }

      // Run after the right-edge shift, so a rectangle wider than the target keeps its left edge
      // on the target and overhangs to the right.
      if (rectangle.X < target.X)
      {
        rectangle.X = target.X;
      }

      if (rectangle.Bottom > target.Bottom)
      {
        rectangle.Y -= rectangle.Bottom - target.Bottom;
      }

      if (rectangle.Y < target.Y)
      {
        rectangle.Y = target.Y;
      }

      // Shrinking happens only after moving, so it clips the size that still overhangs.
      if (resize)
      {
        if (rectangle.Right > target.Right)
        {
          rectangle.Width = target.Width;
        }

        if (rectangle.Height > target.Height)
        {
          rectangle.Height = target.Height;
        }
      }

      return rectangle;
    }
  }
}
