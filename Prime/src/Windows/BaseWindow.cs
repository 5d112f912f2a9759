/*
 * Provides the shared frame for editing dialogs: a ribbon window with a main panel, a status strip
 * with a progress bar, and OK/Apply/Cancel buttons whose enabled state follows the virtual IsValid
 * and HasChanges. A subclass can hook AfterLoad to call RunBackgroundWorker, as
 * BudgetPaymentWindow does. That call disables the dialog and runs BackgroundWorkerDoWork on a
 * separate thread. Back on the UI thread it then builds the menu, re-enables the dialog and
 * focuses FirstControl. The OK button, Apply button, menu Save and the close prompt all disable
 * the dialog before calling OnSave, and rely on OnSave to re-enable it. The window position is
 * loaded on Loaded and saved on closing unless the Prevent flags suppress it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media;
using Infragistics.Windows.Editors;
using Infragistics.Windows.Ribbon;
using Prime.BindableData;
using Prime.Client.Controls.Menu;
using Prime.Client.MainSettings;
using Prime.Client.Properties;
using Prime.Client.Resources.ResourceHelper;
using Prime.Entities;
using Button = System.Windows.Controls.Button;
using MenuItem = Prime.Client.Controls.Menu.MenuItem;
using ProgressBar = System.Windows.Controls.ProgressBar;
using Visibility = System.Windows.Visibility;

namespace Prime.Client.Windows
{
	public abstract partial class BaseWindow : XamRibbonWindow, INotifyPropertyChanged
	{
		/// <summary>
		/// Last values assigned through ShowButtonOk, ShowButtonApply and ShowButtonCancel.
		/// DialogEnabled(true) restores OK and Cancel from these fields rather than from the
		/// getters, because the getters read the current visibility, which is hidden while busy.
		/// </summary>
		private bool showButtonOk = true;
		private bool showButtonApply = true;
		private bool showButtonCancel = true;
		/// <summary>
		/// Win32 index of the window style for GetWindowLong/SetWindowLong, followed by the style
		/// bits for the maximize and minimize boxes in the title bar.
		/// </summary>
		private const int GWL_STYLE = -16;
		private const int WS_MAXIMIZEBOX = 0x10000;
		private const int WS_MINIMIZEBOX = 0x20000;

		/// <summary>
		/// Started by RunBackgroundWorker; it runs BackgroundWorkerDoWork off the UI thread.
		/// </summary>
		System.Threading.Thread backgroundThread;
		/// <summary>
		/// Set by OnButtonCancelClicked; AskForSave reads it to choose the cancel-specific prompts
		/// and then clears it.
		/// </summary>
		protected bool cancelWasPressed;
		/// <summary>
		/// Native handle, zero until SourceInitialized fires; both Disable*Button methods require
		/// it.
		/// </summary>
		private IntPtr windowHandle;

		/// <summary>
		/// Both title-bar boxes are shown by default. A subclass constructor runs after this one,
		/// so it can still change ShowMinimize/ShowMaximize before SourceInitialized applies them.
		/// Title is assigned here and again on Loaded.
		/// </summary>
		protected BaseWindow()
		{
			InitializeComponent();
			FormTitle = string.Empty;
			SavedChanges = false;
			ShowMaximize = true;
			ShowMinimize = true;
			ShowInTaskbar = false;
			SourceInitialized += MainWindowSourceInitialized;
			Loaded += BaseWindowLoaded;
			ContentRendered += BaseWindowRendered;
			Title = FormTitle;
			WindowStartupLocation = WindowStartupLocation.CenterScreen;
		}

		/// <summary>
		/// ANDing the style with the complement of 0x10000 clears only that bit and keeps every
		/// other style flag, so a second call has no further effect. Throws while the handle is
		/// still zero.
		/// </summary>
		protected void DisableMaxiButton()
		{
			if (windowHandle == IntPtr.Zero)
				throw new InvalidOperationException("The window has not yet been completely initialized");
			SetWindowLong(windowHandle, GWL_STYLE, GetWindowLong(windowHandle, GWL_STYLE) & ~WS_MAXIMIZEBOX);
		}

		/// <summary>
		/// Works the same way as DisableMaxiButton, but clears the minimize bit 0x20000.
		/// </summary>
		protected void DisableMinimizeButton()
		{
			if (windowHandle == IntPtr.Zero)
				throw new InvalidOperationException("The window has not yet been completely initialized");
			SetWindowLong(windowHandle, GWL_STYLE, GetWindowLong(windowHandle, GWL_STYLE) & ~WS_MINIMIZEBOX);
		}

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

		/// <summary>
		/// NaN lets WPF size the buttons to their content. Button1Width to Button3Width fall back
		/// to this value, so overriding ButtonWidth alone changes all three.
		/// </summary>
		public virtual double ButtonWidth
		{
			get { return Double.NaN; }
		}

		public virtual double Button1Width
		{
			get { return ButtonWidth; }
		}

		public virtual double Button2Width
		{
			get { return ButtonWidth; }
		}

		public virtual double Button3Width
		{
			get { return ButtonWidth; }
		}

		/// <summary>
		/// Size limits for the window; the maxima default to the primary screen's work area, which
		/// excludes the taskbar.
		/// </summary>
		public virtual double BaseMinWidth
		{
			get { return 180; }
		}

		public virtual double BaseMinHeight
		{
			get { return 60; }
		}

		public virtual double BaseMaxHeight
		{
			get { return SystemParameters.WorkArea.Height; }
		}

		public virtual double BaseMaxWidth
		{
			get { return SystemParameters.WorkArea.Width; }
		}

		/// <summary>
		/// Does nothing when the menu, its item table or the named item is missing. This makes it
		/// callable before BackgroundWorkerFinished has built the menu.
		/// </summary>
		public void SetMenuItemEnabledState(string menuItem, bool enable)
		{
			if (MainMenu?.MenuItems != null && MainMenu.MenuItems.ContainsKey(menuItem))
				MainMenu.MenuItems[menuItem].Enabled = enable;
		}

		/// <summary>
		/// The item names "Save" and "Close" are the keys MainMenuClick switches on, and "Save" is
		/// the item UpdateDialogButtons enables or disables.
		/// </summary>
		protected void CreateFileMenu(MenuManager manager)
		{
			MenuItem menuFile = manager.AddMainMenu("MenuFile", "_Datei");
			menuFile.AddChild(manager.AddMenuItem("Save", "_Speichern", "Save", true, true, false, "", true));
			menuFile.AddChild(manager.AddMenuItem("Close", "S_chliessen", "Close", true, true, false, "", true));
		}

		/// <summary>
		/// With createDefault, the File and Edit menus are built and the New and Delete items are
		/// also added to "MainContextMenu". With false nothing is added, which lets an override
		/// supply its own items.
		/// </summary>
		public virtual void InitMainMenu(MenuManager manager, bool createDefault)
		{
			if (createDefault)
			{
				CreateFileMenu(manager);
				MenuItem menuEdit = manager.AddMainMenu("MenuEdit", "_Bearbeiten");
				MenuItem newItem = menuEdit.AddChild(manager.AddMenuItem("New", "_Neu", "New", true, true, false, "", true));
				MenuItem deleteItem = menuEdit.AddChild(manager.AddMenuItem("Delete", "_Löschen", "Delete", true, true, false, "", true));

				manager.AddContextMenu("MainContextMenu");
				manager.AddContextChild("MainContextMenu", newItem);
				manager.AddContextChild("MainContextMenu", deleteItem);
			}
		}

		/// <summary>
		/// Handles only Save and Close; any other item name falls through, so an override has to
		/// handle its own items. Save uses the same disable-then-OnSave sequence as the buttons but
		/// does not close the window.
		/// </summary>
		public virtual void MainMenuClick(object sender, MenuItem menuItem)
		{
			switch(menuItem.Name)
			{
				case "Save":
						DialogEnabled(false);
						SetStatusMessageSaving();
						OnSave();
						break;
				case "Close":
						Close();
						break;
			}
		}

		public event EventHandler AfterLoad;
		public event EventHandler AfterRender;

		/// <summary>
		/// The HWND exists only from SourceInitialized onward, so the title-bar boxes are removed
		/// here using whatever ShowMinimize and ShowMaximize hold at that moment.
		/// </summary>
		private void MainWindowSourceInitialized(object sender, EventArgs e)
		{
			windowHandle = new WindowInteropHelper(this).Handle;

			if (!ShowMinimize)
				DisableMinimizeButton();

			if (!ShowMaximize)
				DisableMaxiButton();
		}

		/// <summary>
		/// The steps run in this order: the saved position is loaded, then AfterLoad subscribers
		/// run, then Title is refreshed. The refresh is needed because an overridden FormTitle can
		/// depend on subclass fields that were still unset when the base constructor read it.
		/// </summary>
		private void BaseWindowLoaded(object sender, RoutedEventArgs e)
		{
			if (!PreventLoadWindowSettings)
				LoadWindowSettings();
			if (AfterLoad != null)
				AfterLoad(this, new EventArgs());
			Title = FormTitle;
		}

		/// <summary>
		/// Raised on ContentRendered, after the first frame has been drawn.
		/// </summary>
		private void BaseWindowRendered(object sender, EventArgs eventArgs)
		{
			if (AfterRender != null)
				AfterRender(this, new EventArgs());
		}

		/// <summary>
		/// Uses Collapsed rather than Hidden, so the hidden menu takes up no layout space.
		/// </summary>
		protected bool ShowMenu
		{
			get { return MainMenu.Visibility == Visibility.Visible; }
			set { MainMenu.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
		}

		protected bool ShowToolBar { get; set; }

		/// <summary>
		/// Toggles ProgressStatus and ProgressLabel together, but the getter checks only
		/// ProgressStatus. This is separate from toolStripProgressBar, which SetStatusProgress
		/// drives.
		/// </summary>
		[System.ComponentModel.Category("DialogAppearance")]
		[System.ComponentModel.DefaultValue(true)]
		public bool ShowProgressStrip
		{
			get { return ProgressStatus.Visibility == Visibility.Visible; }
			set
			{
				ProgressStatus.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
				ProgressLabel.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		[Category("DialogAppearance")]
		[DefaultValue(true)]
		public bool ShowStatusStrip
		{
			get { return statusStrip.Visibility == Visibility.Visible; }
			set { statusStrip.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
		}

		[Category("DialogAppearance")]
		[DefaultValue(false)]
		public bool ShowStatusStripSizingGrip
		{
			get { return ResizeMode == ResizeMode.CanResize; }
			set { ResizeMode = value ? ResizeMode.CanResize : ResizeMode.CanResize; }
		}

		[Category("DialogAppearance")]
		[DefaultValue(true)]
		public bool ShowButtonOk
		{
			get { return buttonOk.Visibility == Visibility.Visible; }
			set
			{
				showButtonOk = value;
				buttonOk.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		[Category("DialogAppearance")]
		[DefaultValue(true)]
		public bool ShowButtonApply
		{
			get { return buttonApply.Visibility == Visibility.Visible; }
			set
			{
				showButtonApply = value;
				buttonApply.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		[Category("DialogAppearance")]
		[DefaultValue(true)]
		public bool ShowButtonCancel
		{
			get { return buttonCancel.Visibility == Visibility.Visible; }
			set
			{
				showButtonCancel = value;
				buttonCancel.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
			}
		}
		[Category("DialogAppearance")]
		[DefaultValue(true)]
		public bool ShowDialogButtonPanel
		{
			get { return panelDialogButtons.Visibility == Visibility.Visible; }
			set { panelDialogButtons.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
		}

	
		/// <summary>
		/// AskForSaveOnClose makes OnClosing prompt when HasChanges is true. The two Prevent flags
		/// skip LoadWindowSettings on Loaded and SaveWindowSettings on closing.
		/// </summary>
		public bool AskForSaveOnClose { get; set; }
		public bool PreventSaveWindowSettings { get; set; }
		public bool PreventLoadWindowSettings { get; set; }

		private delegate void ProgressDelegate(Int32 percentage);

		/// <summary>
		/// Callable from BackgroundWorkerDoWork, because Dispatcher.Invoke runs the update
		/// synchronously on the UI thread. The maximum is fixed at 100, so 40 shows 40 percent, and
		/// 0 or less shows an indeterminate bar.
		/// </summary>
		protected void SetProgress(Int32 percentage)
		{
			Dispatcher.Invoke(new ProgressDelegate(InternalSetProgress), percentage);
		}

		private void InternalSetProgress(Int32 percentage)
		{
			SetStatusProgress(true, 100, percentage);
		}

		/// <summary>
		/// Captions and tooltips for the OK, Apply and Cancel buttons, in that order; overrides can
		/// relabel them.
		/// </summary>
		public virtual string Button1Text
		{
			get { return "_Ok"; }
		}

		public virtual string Button2Text
		{
			get { return "_Übernehmen"; }
		}

		public virtual string Button3Text
		{
			get { return "_Abbrechen"; }
		}

		public virtual string Button1ToolTip
		{
			get { return "Änderungen speichern und schliessen!"; }
		}

		public virtual string Button2ToolTip
		{
			get { return "Änderungen übernehmen!"; }
		}

		public virtual string Button3ToolTip
		{
			get { return "Änderungen verwerfen und schliessen!"; }
		}

		/// <summary>
		/// Disables the dialog, shows an indeterminate bar (current 0) and starts RunThread. The
		/// finish step comes back to the UI thread through InternalBackgroundWorkerFinished.
		/// </summary>
		protected virtual void RunBackgroundWorker()
		{
			this.DialogEnabled(false);

			backgroundThread = new System.Threading.Thread(RunThread);

			this.SetStatusProgress(true, 0, 0);
			backgroundThread.Start(
				new Action(InternalBackgroundWorkerFinished)
			);
		}

		/// <summary>
		/// Runs on the background thread, and the base does nothing. WPF elements cannot be touched
		/// from here except through Dispatcher-based helpers such as SetProgress.
		/// </summary>
		protected virtual void BackgroundWorkerDoWork()
		{
		}

		/// <summary>
		/// Runs on the UI thread once the worker has ended, whether the work succeeded or threw.
		/// </summary>
		private void InternalBackgroundWorkerFinished()
		{
			this.SetStatusMessage(
				this.LoadingUIMessage
			);
			Prime.Client.Globals.DoEvents();
			this.BackgroundWorkerFinished();
		}

		/// <summary>
		/// Attaches the menu click handler and builds the menu through the virtual InitMainMenu,
		/// then refreshes the button states and re-enables the dialog before focusing. An override
		/// that binds its controls before calling this lets UpdateDialogButtons and FirstControl
		/// see the bound state.
		/// </summary>
		protected virtual void BackgroundWorkerFinished()
		{
			try
			{
				MainMenu.MenuClick += MainMenuClick;
				InitMainMenu(MainMenu, true);

				this.UpdateDialogButtons();
				this.DialogEnabled(true);

				// Focus is moved only to a control that accepts it. Text editors have their whole
				// content selected, so typing replaces it; the masked editor is selected only when
				// it is already in edit mode.
				if (FirstControl != null && FirstControl.Focusable && FirstControl.IsTabStop)
				{
					FirstControl.Focus();

					// select text in some controls
					XamMaskedEditor maskedEditor;
					if ((maskedEditor = FirstControl as XamMaskedEditor)!= null && maskedEditor.IsInEditMode)
					{
						maskedEditor.SelectAll();
					}

					TextBoxBase textBox;
					if ((textBox = FirstControl as TextBoxBase) != null)
					{
						textBox.SelectAll();
					}
				}

				// sometimes window is not shown after backgroundworker-init
				this.BringIntoView();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		/// <summary>
		/// Control to focus once loading finishes; null leaves focus unchanged.
		/// </summary>
		protected virtual Control FirstControl
		{
			get { return null; }
		}

		protected virtual void BackgroundWorkerError(Exception ex)
		{
			Globals.HandleException(ex, "");
		}

		public delegate void ThreadErrorDelegate(Exception ex);

		/// <summary>
		/// An exception from the work is reported on the UI thread through BackgroundWorkerError.
		/// The finally block then runs the finish step in either case, so the dialog is re-enabled
		/// even after a failure.
		/// </summary>
		protected virtual void RunThread(Object finishDelegate)
		{
			try
			{
				BackgroundWorkerDoWork();
			}
			catch (Exception ex)
			{
                Dispatcher.Invoke(new ThreadErrorDelegate(BackgroundWorkerError), ex);
			}
			finally
			{
				Dispatcher.Invoke(new Action(InternalBackgroundWorkerFinished));
			}
		}

		/// <summary>
		/// Get-only, so the constructor's empty-string assignment sets the backing field; overrides
		/// replace the getter entirely.
		/// </summary>
		public virtual string FormTitle { get; }

		public virtual bool ShowMinimize { get; set; }

		public virtual bool ShowMaximize { get; set; }

		public abstract ImageSource FormIcon { get; }

		/// <summary>
		/// Uses LoadingDataMessage as the status text when disabling.
		/// </summary>
		public virtual void DialogEnabled(bool enabled)
		{
			this.DialogEnabled(enabled, LoadingDataMessage);
		}

		public virtual String ReadyMessage
		{
			get { return Prime.Client.Properties.Resources.StatusMessageReady; }
		}

		public virtual String SaveMessage
		{
			get { return Prime.Client.Properties.Resources.StatusMessageSavingData; }
		}

		public virtual string LoadingUIMessage
		{
			get { return Prime.Client.Properties.Resources.StatusMessageLoadingUI; }
		}

		public virtual string LoadingDataMessage
		{
			get { return Prime.Client.Properties.Resources.StatusMessageLoadingData; }
		}

		/// <summary>
		/// Switches the window between busy and ready. When busy, OK is hidden and Cancel is hidden
		/// unless CanCancelBackground; the window is dimmed and shows a wait cursor, an
		/// indeterminate bar and the given message. With CanCancelBackground only the hosted
		/// UserControl is disabled, so Cancel stays usable; otherwise both panels are disabled.
		/// When ready, these steps are reversed, ReadyMessage is shown and OK/Cancel visibility
		/// comes back from the stored fields. Content that is not a UserControl makes the cast
		/// throw, and the exception goes to Globals.HandleException.
		/// </summary>
		public void DialogEnabled(bool enabled, string message)
		{
			try
			{
				if (!enabled)
				{
					if (!CanCancelBackground)
						buttonCancel.Visibility = Visibility.Collapsed;
					buttonOk.Visibility = Visibility.Collapsed;
				}

				if (enabled)
				{
					this.panelMain.UpdateLayout();
					this.Cursor = System.Windows.Input.Cursors.Arrow;
					if (!CanCancelBackground)
					{
						panelMain.IsEnabled = true;
						panelDialogButtons.IsEnabled = true;
					}
					else
					{
						if (panelMain.Content != null)
						{
							((UserControl)panelMain.Content).IsEnabled = true;
						}
					}
					SetStatusProgress(false, 100, 100);
					this.SetStatusMessage(ReadyMessage);
					Opacity = 100;
				}
				else
				{
					Opacity = 60;
					this.SetStatusProgress(true, 100, 0);
					this.SetStatusMessage(message);
					// UpdateLayout forces an immediate, synchronous layout pass of each element
					// instead of waiting for the dispatcher.
					toolStripProgressBar.UpdateLayout();
					panelMain.UpdateLayout();
					this.UpdateLayout();
					statusStrip.UpdateLayout();
					this.Cursor = System.Windows.Input.Cursors.Wait;
					if (!CanCancelBackground)
					{
						panelDialogButtons.IsEnabled = false;
						panelMain.IsEnabled = false;
					}
					else
					{
						if (panelMain.Content != null)
						{
							((UserControl)panelMain.Content).IsEnabled = false;
						}
					}
				}
				if (enabled)
				{
					buttonCancel.Visibility = showButtonCancel ? Visibility.Visible : Visibility.Collapsed;
					buttonOk.Visibility = showButtonOk ? Visibility.Visible : Visibility.Collapsed;
				}
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		/// <summary>
		/// When true, Cancel stays visible and its panel stays enabled while the dialog is busy.
		/// </summary>
		public bool CanCancelBackground { get; set; }

		/// <summary>
		/// Shows one of four prompts, chosen by cancelWasPressed and IsValid. Only a valid edit
		/// without a prior Cancel gets Yes/No/Cancel; the others get OK/Cancel. Cancel keeps the
		/// window open. Yes saves, and the window stays open only if OnSave fails. No lets the
		/// close go ahead without saving.
		/// </summary>
		public void AskForSave(CancelEventArgs e)
		{
			DialogEnabled(false);
			SetStatusMessageSaving();
			MessageBoxResult dlgResult;
			if (cancelWasPressed)
			{
				if (IsValid == false)
				{
					dlgResult = MessageBox.Show(this, Prime.Client.Properties.Resources.MessageSaveChangesCancelPressedNotValid, Prime.Client.Properties.Resources.MessageSaveChangesNotValidTitle, MessageBoxButton.OKCancel, MessageBoxImage.Question, System.Windows.MessageBoxResult.OK);
				}
				else
				{
					dlgResult = MessageBox.Show(this, Prime.Client.Properties.Resources.MessageSaveChangesCancelPressed, Prime.Client.Properties.Resources.MessageSaveChangesTitle, MessageBoxButton.OKCancel, MessageBoxImage.Question, System.Windows.MessageBoxResult.OK);
				}
			}
			else
			{
				if (IsValid == false)
				{
					dlgResult = MessageBox.Show(this, Prime.Client.Properties.Resources.MessageSaveChangesNotValid, Prime.Client.Properties.Resources.MessageSaveChangesNotValidTitle, MessageBoxButton.OKCancel, MessageBoxImage.Question, System.Windows.MessageBoxResult.Cancel);
				}
				else
				{
					dlgResult = MessageBox.Show(this, Prime.Client.Properties.Resources.MessageSaveChanges, Prime.Client.Properties.Resources.MessageSaveChangesTitle, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, System.Windows.MessageBoxResult.Cancel);
				}
			}
			// In the two-button prompts, OK means close without saving, so it is mapped to No. The
			// switch ignores No, which lets the close proceed.
			if (dlgResult == System.Windows.MessageBoxResult.OK)
				dlgResult = System.Windows.MessageBoxResult.No;
			switch (dlgResult)
			{
				case System.Windows.MessageBoxResult.Cancel:
					e.Cancel = true;
					break;
				case System.Windows.MessageBoxResult.Yes:
					if (this.OnSave() == false)
					{
						e.Cancel = true;
					}
					else
					{
						// Makes OnClosing set DialogResult to true afterwards.
						this.SavedChanges = true;

						if (System.Windows.Interop.ComponentDispatcher.IsThreadModal)
						{
							this.DialogResult = true;
						}
					}
					break;
			}
			// Cleared whatever the answer was, so the next prompt starts from the normal case.
			this.cancelWasPressed = false;
		}

		/// <summary>
		/// The base reports no changes and always valid, so without overrides no save prompt
		/// appears, OK stays enabled and Apply stays disabled.
		/// </summary>
		protected virtual bool HasChanges
		{
			get { return false; }
		}

		public bool SavedChanges { get; protected set; }

		public virtual bool IsValid
		{
			get { return true; }
		}

		protected void SetStatusMessage(string msg)
		{
			toolStripStatusLabel.Content = msg;
		}

		protected void SetStatusMessageReady()
		{
			this.SetStatusMessage(this.ReadyMessage);
		}

		protected void SetStatusMessageSaving()
		{
			this.SetStatusMessage(this.SaveMessage);
		}

		/// <summary>
		/// Always re-enables the bar and resets Minimum to 0. A current value of 0 or below
		/// switches to indeterminate mode: (true, 100, 0) shows a running bar, and (true, 100, 40)
		/// shows 40 of 100.
		/// </summary>
		public void SetStatusProgress(bool visible, int maximum, int current)
		{
			toolStripProgressBar.IsEnabled = true;

			toolStripProgressBar.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
			toolStripProgressBar.Maximum = maximum;
			toolStripProgressBar.Minimum = 0;
			toolStripProgressBar.IsIndeterminate = current <= 0;
			toolStripProgressBar.Value = current;
		}

		/// <summary>
		/// When OnSave returns false the window stays open, and OnSave must re-enable the dialog,
		/// as the base version does. DialogResult is set only on a window shown modally, because
		/// setting it on a non-modal window throws.
		/// </summary>
		protected virtual void OnButtonOkClicked()
		{
			try
			{
				this.DialogEnabled(false);
				SetStatusMessageSaving();
				if (this.OnSave())
				{
					this.SavedChanges = true;

					if (System.Windows.Interop.ComponentDispatcher.IsThreadModal)
						this.DialogResult = true;

					this.Close();
				}
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		/// <summary>
		/// Saves the same way as OK but keeps the window open. The buttons are then refreshed so
		/// Apply and the Save menu item follow the post-save HasChanges.
		/// </summary>
		protected virtual void OnButtonApplyClicked()
		{
			try
			{
				this.DialogEnabled(false);
				SetStatusMessageSaving();
				if (this.OnSave())
				{
					this.SavedChanges = true;

					this.UpdateDialogButtons();
				}
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		/// <summary>
		/// Only records the flag for AskForSave; it neither closes the window nor discards anything
		/// itself.
		/// </summary>
		protected virtual void OnButtonCancelClicked()
		{
			try
			{
				this.cancelWasPressed = true;
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		/// <summary>
		/// A valid edit with no changes enables OK and disables Apply; an invalid edit disables
		/// both. The Save menu item mirrors Apply.
		/// </summary>
		public virtual void UpdateDialogButtons()
		{
			if (this.IsValid)
			{
				this.buttonOk.IsEnabled = true;
				this.buttonApply.IsEnabled = this.HasChanges;
			}
			else
			{
				this.buttonOk.IsEnabled = false;
				this.buttonApply.IsEnabled = false;
			}
			SetMenuItemEnabledState("Save", buttonApply.IsEnabled);
		}

		/// <summary>
		/// Every save path disables the dialog before calling this. The base re-enables it and
		/// reports success, so overrides call it to restore the UI.
		/// </summary>
		protected virtual bool OnSave()
		{
			this.DialogEnabled(true);
			return true;
		}

		/// <summary>
		/// Focus moves to OK first, so an editor that commits on losing focus pushes its value
		/// before HasChanges is read. If the prompt cancels the close, the dialog is re-enabled and
		/// the method returns before window settings are saved or DialogResult is set.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			try
			{
				if (buttonOk.Focusable)
					buttonOk.Focus();
				if (AskForSaveOnClose && HasChanges)
				{
					AskForSave(e);

					if (e.Cancel)
					{
						DialogEnabled(true);
						SetStatusMessageReady();
						return;
					}
				}

				if (!PreventSaveWindowSettings)
					SaveWindowSettings(-1, -1);

				// A modal caller sees true only if a save succeeded during this window's lifetime.
				if (System.Windows.Interop.ComponentDispatcher.IsThreadModal)
				{
					this.DialogResult = this.SavedChanges ? true : false;
				}
				base.OnClosing(e);
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		private void OnButtonOkClick(object sender, EventArgs e)
		{
			this.OnButtonOkClicked();
		}

		private void OnButtonApplyClick(object sender, EventArgs e)
		{
			this.OnButtonApplyClicked();
		}

		private void OnButtonCancelClick(object sender, EventArgs e)
		{
			this.OnButtonCancelClicked();
		}

		/// <summary>
		/// Position persistence is delegated to CommonLayoutMethods; overrides can store additional
		/// settings.
		/// </summary>
		protected virtual void LoadWindowSettings()
		{
			CommonLayoutMethods.LoadWindowPos(this);
		}

		protected virtual void SaveWindowSettings(double left = -1, double top = -1)
		{
			CommonLayoutMethods.SaveWindowPos(this, left, top);
		}

		public event PropertyChangedEventHandler PropertyChanged;


		/// <summary>
		/// CallerMemberName supplies the calling member's name when no argument is passed.
		/// </summary>
		public void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
