using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
using System.IO;               
using System.Security;

using Infragistics.Win.Design;

namespace Infragistics.Win.UltraWinGrid.Design
{
	#region FinderTool class

	/// <summary>
	/// A control that support a "Finder" icon which allows you to launch a click and drag arrow that highlights another control above which it is hovering
	/// </summary>
	[ToolboxItem( false )]
	[DefaultEvent( "CapturedControl" )]
	public class FinderTool : Control
	{	
		#region P/Invokes
		
		[DllImport( "user32", EntryPoint = "WindowFromPoint" )]
		private static extern IntPtr WindowFromPoint( int xPoint, int yPoint );
		
		#endregion	//P/Invokes
		
		#region Private Data

		/// <summary>
		/// Reversible frames are XOR-drawn, so drawing the same rectangle a second time erases it.
		/// This field remembers what is on screen so it can be removed later; Empty means nothing
		/// is drawn.
		/// </summary>
		private Rectangle lastRect = Rectangle.Empty;

		private bool capturing;
		private Cursor captureCursor;
		private Stream imageStream;
		private Image image;
		
		#endregion	//Private Data

		#region Constructor / Dispose
		
		/// <summary>
		/// Creates a new instance of the <see cref="FinderTool"/> control.
		/// </summary>
		public FinderTool()
		{
			// ResizeRedraw re-centers the image after a resize. Selectable false keeps clicks from
			// taking focus. The paint styles together avoid flicker.
			this.SetStyle( ControlStyles.ResizeRedraw, true);
			this.SetStyle( ControlStyles.UserMouse, true);
			this.SetStyle( ControlStyles.Selectable, false);
			this.SetStyle( ControlStyles.UserPaint, true);
			this.SetStyle( ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle( ControlStyles.OptimizedDoubleBuffer, true);
		}

		/// <summary>
		/// Disposes of this instance and its associated resources.
		/// </summary>
		/// <param name="disposing"><b>true</b> to release managed resources.</param>
		protected override void Dispose( bool disposing )
		{
			// end the capture, cleanup the graphic resources
			this.EndCapture();

			// EndCapture runs first so the on-screen frame is erased and the mouse released before
			// the cursor and image are freed. It also raises CaptureEnded during disposal.
			if ( this.captureCursor != null )
			{
				this.captureCursor.Dispose();
				this.captureCursor = null;
			}

			if ( null != this.image )
			{
				this.image.Dispose();
				this.image = null;
			}

			if ( null != this.imageStream )
			{
				// GDI+ needs the source stream for the whole life of an image built with
				// Image.FromStream. That is why the stream is kept in a field and closed only
				// after the image is disposed.
				this.imageStream.Close();
				this.imageStream = null;
			}

			base.Dispose( disposing );
		}
		#endregion	//Constructor / Dispose
		
		#region Event Handlers

		/// <summary>
		/// Handles the <see cref="Control.MouseDown"/> event.
		/// </summary>
		/// <param name="e"><see cref="MouseEventArgs"/> instance containing the event data.</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{ 
			base.OnMouseDown( e );
			
			// Any button other than the left one cancels a capture in progress.
			if ( e.Button == MouseButtons.Left )
			{
				// start a new capture operation
				this.StartCapture();
			}
			else
			{	// end the capture
				this.EndCapture();
			}
		}

		/// <summary>
		/// Handles the <see cref="Control.MouseMove"/> event.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );

			if ( this.capturing )
				this.ProcessCurrentPoint();
		}

		/// <summary>
		/// Handles the <see cref="Control.MouseUp"/> event.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );

			// end the capture if we are currently capturing
			if ( this.capturing && e.Button == MouseButtons.Left )
				this.EndCapture();
		}

		/// <summary>
		/// Handles the <see cref="Control.Paint"/> event.
		/// </summary>
		/// <param name="e">A <see cref="PaintEventArgs"/> instance containing the event data.</param>
		protected override void OnPaint( PaintEventArgs e )
		{
			Image img = this.FinderImage;
			if ( img != null )
			{
				Rectangle display = this.DisplayRectangle;
				// This centers the image using integer division. For example, a 32x32 area with a
				// 24x24 image draws at (4,4).
				Point ptImage = new Point(
					( display.Width - img.Width ) / 2,
					( display.Height - img.Height ) / 2);

				e.Graphics.DrawImageUnscaled( img, ptImage );
			}

			base.OnPaint( e );
		}
		#endregion	//Event Handlers

		#region Properties


		/// <summary>
		/// Gets the capture cursor instance.
		/// </summary>
		private Cursor CaptureCursor
		{
			get 
			{
				// The cursor is loaded on first use. If the resource is missing, the field stays
				// null and the lookup is repeated on every call.
				if ( this.captureCursor == null )
				{
					Type type = typeof( DesignerUtilities );
					Stream stm = type.Assembly.GetManifestResourceStream( type, "Grid_Designer.Sight.cur" );
					if ( stm != null )	// ensure we found the cursor stream
					{
						this.captureCursor = new Cursor( stm );
						stm.Close();
					}
				}

				return this.captureCursor;
			}
		}
		

		/// <summary>
		/// Gets the finder image for the control.
		/// </summary>
		private Image FinderImage
		{	
			get 
			{
				if ( this.image == null )
				{
					Type type = typeof( DesignerUtilities );
					this.imageStream = type.Assembly.GetManifestResourceStream( type, "Grid_Designer.FindTool.bmp" );
					this.image = Image.FromStream( this.imageStream );
				}
				
				return this.image;
			}
		}
		#endregion	//Properties

		#region Methods

		/// <summary>
		/// Returns the preferred size of the control.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			return new Size( 32, 32 );
		}

		
		/// <summary>
		/// Starts a new capture operation
		/// </summary>
		private void StartCapture()
		{
			// end the current capture if we are capturing
			if ( this.capturing )
				this.EndCapture();

			// call the overridable notification method
			CancelEventArgs e = new CancelEventArgs( false );
			// A handler can cancel here. In that case mouse capture, the capturing flag and the
			// cursor are left unchanged, although any earlier capture has already been ended.
			this.OnCaptureStarted( e );
			if ( e.Cancel )
				return;
			
			// capture the mouse events until capturing ends
			this.Capture = true;
			// While Capture is set, mouse moves keep arriving here even when the cursor is over
			// other windows, which is what lets the drag find them.
			this.capturing = true;
			
			// change the cursor
			Cursor.Current = this.CaptureCursor;
		}

		/// <summary>
		/// Ends the current capture operation.
		/// </summary>
		private void EndCapture()
		{
			// The guard lets Dispose, MouseUp and StartCapture all call this safely, and
			// CaptureEnded is raised only once per capture.
			if ( !this.capturing )
				return;

			// reset the capturing stuff
			this.capturing = false;
			if ( this.Capture )
				this.Capture = false;

			// clear setting the highlight rectangle to an empty 'rect'
			this.DrawScreenRect( Rectangle.Empty );

			// reset the cursor
			Cursor.Current = Cursors.Default;

			// call the overridable notification method
			this.OnCaptureEnded( EventArgs.Empty );
		}

		/// <summary>
		/// Processes the current point of the "finder"
		/// </summary>
		private void ProcessCurrentPoint()
		{
			// get the current position of the mouse
			Point pt = Control.MousePosition;
			
			// get the control under the mouse
			Control ctrl = FinderTool.ControlFromPoint( pt );
			
			// notify about the control selected
			FinderControlEventArgs e = new FinderControlEventArgs( ctrl, pt );
			// A handler is expected to fill in DisplayRectangle. If it leaves it Empty, nothing is
			// highlighted and any frame from the previous move is erased.
			this.OnCapturedControl( e );

			// highlight the control's rectangle
			this.DrawScreenRect( e.DisplayRectangle );
		}

		/// <summary>
		/// Draws the rectangle on the screen using a reversible frame
		/// </summary>
		private void DrawScreenRect( Rectangle rect )
		{
			// exit early if the value being passed in is the same as our stored one
			if ( rect == this.lastRect )
				return;

			// see if our last rectangle is not empty and if it isn't then we'll be
			// redrawing a reversible frame to clear it
			if ( !this.lastRect.IsEmpty )
				ControlPaint.DrawReversibleFrame( this.lastRect, SystemColors.Control, FrameStyle.Thick );

			// store the new value
			this.lastRect = rect;

			// if our new rectangle is not empty then we'll draw it
			if ( !this.lastRect.IsEmpty )
				ControlPaint.DrawReversibleFrame( this.lastRect, SystemColors.Control, FrameStyle.Thick );
		}
		
		#endregion	//Methods

		#region Overridens
		
		/// <summary>
		/// Sets the bounds of the control, always using its preferred size.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			// resize the given height/width to the preferred size
			Size size = this.PreferredSize;
			// The requested width and height are ignored and only x and y are honoured. Together
			// with GetPreferredSize this keeps the control at 32x32.
			width = size.Width;
			height = size.Height;

			base.SetBoundsCore (x, y, width, height, specified);
		}
		#endregion	//Overridens
		
		#region Events
		#region CaptureEnded

		/// <summary>
		/// Indicates when the finder capture operation has ended.
		/// </summary>
		public event EventHandler CaptureEnded;
		
		/// <summary>
		/// Raises the <see cref="CaptureEnded"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> containing the event data.</param>
		protected virtual void OnCaptureEnded( EventArgs e )
		{
			if ( CaptureEnded != null )
			{
				CaptureEnded( this, e );
			}
		}

		#endregion
				
		#region CaptureStarted
		
		/// <summary>
		/// Indicates when the finder capture operation has started.
		/// </summary>
		public event CancelEventHandler CaptureStarted;

		/// <summary>
		/// Raises the <see cref="CaptureStarted"/> event.
		/// </summary>
		/// <param name="e">An <see cref="CancelEventArgs"/> containing the event data.</param>
		protected virtual void OnCaptureStarted( CancelEventArgs e )
		{
			if ( CaptureStarted != null )
			{
				CaptureStarted( this, e );
			}
		}

		#endregion

		#region CapturedControl
		/// <summary>
		/// Occurs when the cursor hovers above any control.
		/// </summary>
		public event FinderControlEventHandler CapturedControl;

		/// <summary>
		/// Raises the <see cref="CapturedControl"/> event.
		/// </summary>
		/// <param name="e">An <see cref="FinderControlEventArgs"/> containing the event data.</param>
		protected virtual void OnCapturedControl( FinderControlEventArgs e )
		{
			if ( CapturedControl != null )
			{
				CapturedControl( this, e );
			}
		}
		#endregion
		#endregion //Events

		#region Static Methods
		
		/// <summary>
		/// Returns the control given a point
		/// </summary>
		public static Control ControlFromPoint( Point pt )
		{
			// call the unsafe version
			try
			{
				// Under partial trust this call can throw SecurityException. That case is reported
				// as null, the same as when no control is under the point.
				return FinderTool.ControlFromPointUnsafe( pt );
			}
			catch ( SecurityException )
			{
				return null;
			}
		}
		
		/// <summary>
		/// Determines the control by screen position, even if it is in a different AppDomain.
		/// </summary>
		/// <param name="pt">The <see cref="Point"/> specifying the position to check within.</param>
		/// <returns>The control corresponding to the specified <paramref name="pt"/>.</returns>
		private static Control ControlFromPointUnsafe( Point pt )
		{
			// get the window handle of the cursor position under the mouse
			IntPtr hWnd = FinderTool.WindowFromPoint( pt.X, pt.Y ); 
			// A zero handle means no window lies at this screen point.
			if ( hWnd == System.IntPtr.Zero )
				return null;

			// now convert the handle to a control
			return Control.FromChildHandle( hWnd );
		}
		#endregion //Static Methods
	}
	#endregion	//FinderTool class

	#region FinderControl event arg and event delegate definitions

	/// <summary>
	/// Arguements associated with a <see cref="FinderTool"/> control. 
	/// </summary>
	public class FinderControlEventArgs : ControlEventArgs
	{
		#region Private Data
		
		/// <summary>
		/// This stays Empty until a CapturedControl handler sets it.
		/// </summary>
		private Rectangle rect = Rectangle.Empty;
		private Point pt = Point.Empty;
		
		#endregion //Private Data
		
		#region Constructors

		/// <summary>
		/// Initialize the arguements with a control and cursor location.
		/// </summary>
		public FinderControlEventArgs( Control control, Point pt ) : base( control ) 
		{
			this.pt = pt;
		}
		
		#endregion //Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the <see cref="Rectangle"/> for the control hovered over by the cursor.
		/// </summary>
		public Rectangle DisplayRectangle
		{
			get { return this.rect; }
			set { this.rect = value; }
		}
		
		/// <summary>
		/// Gets the location of the control hovered over by the cursor.
		/// </summary>
		public Point ScreenLocation
		{
			// This is the cursor's screen point taken from Control.MousePosition, not the location
			// of the hovered control.
			get { return this.pt; }
		}
		
		#endregion //Properties
	}
	#endregion //FinderControl event arg and event delegate definitions
}
