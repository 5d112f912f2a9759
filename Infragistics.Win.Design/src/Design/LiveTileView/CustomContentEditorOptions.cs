/*
 * Exposes the settings of a CustomContentEditor as properties that carry localized description and
 * category attributes, and stores them per user in the registry. The three grid properties read
 * and write the editor directly. The background alpha and the two prompt flags are kept in fields
 * of this object. Setters that change a value call OnPropertyChanged, which marks the editor's
 * view dirty. SaveToRegistry writes all six values under REG_KEY, and LoadFromRegistry reads them
 * back, using the current values as fallbacks and sending one notification at the end. Each
 * ShouldSerialize method returns false, so no value is reported as needing serialization.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.Design.LiveTileView
{
	/// <summary>
	/// Custom options used by the CustomContentEditor that facilitate saving state in the registry.
	/// </summary>
	internal class CustomContentEditorOptions
	{
		#region Constants
		/// <summary>
		/// This path is relative to HKEY_CURRENT_USER. Save and load both use it, so changing it
		/// leaves settings saved earlier unread.
		/// </summary>
		internal const string REG_KEY = @"Software\Infragistics\UltraWinLiveTileView\Designer\CustomContentEditor";
		#endregion // Constants

		#region Member Variables

		/// <summary>
		/// SnapToGrid, ShowGrid and GridSize read and write this owner's state. SaveToRegistry and
		/// LoadFromRegistry return early when it is null.
		/// </summary>
		private CustomContentEditor editor;
		/// <summary>
		/// The value is stored as a short but exposed as an int. The setter clamps incoming values
		/// to the range 0 through 255.
		/// </summary>
		private short defaultBackgroundAlpha = 192;
		/// <summary>
		/// Both prompt flags default to true and are replaced by LoadFromRegistry when saved values
		/// exist.
		/// </summary>
		private bool promptOnCancel = true;
		private bool promptOnInitializeFromTemplate = true;

		#endregion // Member Variables

		#region Constructor

		internal CustomContentEditorOptions(CustomContentEditor editor)
		{
			this.editor = editor;
		}

		#endregion // Constructor

		#region Properties

		#region Public

            #region SnapToGrid

        /// <summary>
        /// Returns/sets whether to snap to grid.
        /// </summary>
        [LocalizedDescription("LiveTileViewDesigner_CustomContentEditorOptions_LD_P_SnapToGrid")]
        [LocalizedCategory("LiveTileViewDesigner_CustomContentEditorOptions_LC_Designer")]
        public bool SnapToGrid
        {
            get
            {
                return this.editor.SnapToGrid;
            }
            set
            {
                // Only a real change reaches the editor and triggers a redraw, so assigning the
                // current value does nothing.
                if (value != this.editor.SnapToGrid)
                {
                    this.editor.SnapToGrid = value;
                    this.OnPropertyChanged("SnapToGrid");
                }
            }
        }

        /// <summary>
        /// Returns false.
        /// </summary>
        protected bool ShouldSerializeSnapToGrid()
        {
            return false;
        }

            #endregion // SnapToGrid

            #region ShowGrid

        /// <summary>
        /// Returns/sets whether to show grid.
        /// </summary>
        [LocalizedDescription("LiveTileViewDesigner_CustomContentEditorOptions_LD_P_ShowGrid")]
        [LocalizedCategory("LiveTileViewDesigner_CustomContentEditorOptions_LC_Designer")]
        public bool ShowGrid
        {
            get
            {
                return this.editor.ShowGrid;
            }
            set
            {
                if (value != this.editor.ShowGrid)
                {
                    this.editor.ShowGrid = value;
                    this.OnPropertyChanged("ShowGrid");
                }
            }
        }

        /// <summary>
        /// Returns false.
        /// </summary>
        protected bool ShouldSerializeShowGrid()
        {
            return false;
        }

            #endregion // ShowGrid

            #region GridSize

        /// <summary>
        /// Returns/sets the grid size.
        /// </summary>
        [LocalizedDescription("LiveTileViewDesigner_CustomContentEditorOptions_LD_P_GridSize")]
        [LocalizedCategory("LiveTileViewDesigner_CustomContentEditorOptions_LC_Designer")]
        public Size GridSize
        {
            get
            {
                return this.editor.GridSize;
            }
            set
            {
                if (value != this.editor.GridSize)
                {
                    this.editor.GridSize = value;
                    this.OnPropertyChanged("GridSize");
                }
            }
        }

        /// <summary>
        /// Returns false.
        /// </summary>
        protected bool ShouldSerializeGridSize()
        {
            return false;
        }

            #endregion // GridSize

            #region DefaultBackgroundAlpha

        /// <summary>
        /// Returns/sets the default background alpha used when initializing a button with an image.
        /// </summary>
        [LocalizedDescription("LiveTileViewDesigner_CustomContentEditorOptions_LD_P_DefaultBackgroundAlpha")]
        [LocalizedCategory("LiveTileViewDesigner_CustomContentEditorOptions_LC_Images")]
        public int DefaultBackgroundAlpha
        {
            get
            {
                return (int)this.defaultBackgroundAlpha;
            }
            set
            {
                int temp = (int)this.defaultBackgroundAlpha;

                // The check compares the raw value before clamping. With 255 stored, setting 300
                // still passes, clamps to 255 and notifies again. Setting -5 stores 0.
                if (value != temp)
                {
                    value = Math.Min(value, 255);
                    value = Math.Max(value, 0);

                    this.defaultBackgroundAlpha = (short)value;
                    this.OnPropertyChanged("DefaultBackgroundAlpha");
                }
            }
        }

        /// <summary>
        /// Returns false.
        /// </summary>
        protected bool ShouldSerializeDefaultBackgroundAlpha()
        {
            return false;
        }

            #endregion // DefaultBackgroundAlpha

            #region PromptOnCancel

        /// <summary>
        /// Returns/sets whether the editor should prompt to save changes when cancelling.
        /// </summary>
        [LocalizedDescription("LiveTileViewDesigner_CustomContentEditorOptions_LD_P_PromptOnCancel")]
        [LocalizedCategory("LiveTileViewDesigner_CustomContentEditorOptions_LC_Designer")]
        public bool PromptOnCancel
        {
            get
            {
                return this.promptOnCancel;
            }
            set
            {
                // Unlike the grid setters and DefaultBackgroundAlpha, this setter has no equality
                // check, so every assignment marks the editor's view dirty.
                this.promptOnCancel = value;
                this.OnPropertyChanged("PromptOnCancel");
            }
        }

        /// <summary>
        /// Returns false.
        /// </summary>
        protected bool ShouldSerializePromptOnCancel()
        {
            return false;
        }

            #endregion // PromptOnCancel

            #region PromptOnInitializeFromTemplate

        /// <summary>
        /// Returns/sets whether the dialog should prompt when invoking an InitializeFromTemplate command.
        /// </summary>
        [LocalizedDescription("LiveTileViewDesigner_CustomContentEditorOptions_LD_P_PromptOnInitializeFromTemplate")]
        [LocalizedCategory("LiveTileViewDesigner_CustomContentEditorOptions_LC_Designer")]
        public bool PromptOnInitializeFromTemplate
        {
            get
            {
                return this.promptOnInitializeFromTemplate;
            }
            set
            {
                this.promptOnInitializeFromTemplate = value;
                this.OnPropertyChanged("PromptOnInitializeFromTemplate");
            }
        }

        /// <summary>
        /// Returns false.
        /// </summary>
        protected bool ShouldSerializePromptOnInitializeFromTemplate()
        {
            return false;
        }

            #endregion // PromptOnInitializeFromTemplate

        #endregion // Public

		#endregion // Properties               

        #region Methods

            #region Private/Internal

        /// <summary>
        /// Saves state in the registry.
        /// </summary>
        public void SaveToRegistry()
        {
            // The grid values come from the editor, so without one there is nothing to write.
            if (this.editor == null)
                return;

            Microsoft.Win32.RegistryKey regKey = null;

            // Any exception, such as denied registry access, is swallowed. Values written before
            // the failure stay written.
            try
            {
                // CreateSubKey opens the key for writing and creates it on the first save.
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(CustomContentEditorOptions.REG_KEY);

                if (regKey == null)
                    return;

                // Booleans are not a native registry type, so SetValue stores them as strings,
                // which Convert.ToBoolean parses on load.
                regKey.SetValue("SnapToGrid", this.SnapToGrid);
                regKey.SetValue("ShowGrid", this.ShowGrid);
                regKey.SetValue("PromptOnCancel", this.PromptOnCancel);
                regKey.SetValue("PromptOnInitializeFromTemplate", this.PromptOnInitializeFromTemplate); 


                // The Size is split into two integer values because the registry has no structured
                // type. LoadFromRegistry rebuilds it from the two values.
                Size gridSize = this.GridSize;
                regKey.SetValue("GridSizeWidth", gridSize.Width);
                regKey.SetValue("GridSizeHeight", gridSize.Height);

                regKey.SetValue("DefaultBackgroundAlpha", this.DefaultBackgroundAlpha);
            }
            catch { }
        }

        /// <summary>
        /// Retrieves state from the registry. Changes are pushed out to the owning editor.
        /// </summary>
        public void LoadFromRegistry()
        {
            if (this.editor == null)
                return;

            Microsoft.Win32.RegistryKey regKey = null;
            // A failing read or conversion is swallowed. Values applied before it stay applied,
            // the rest keep their current state, and the notification after the catch still runs.
            try
            {
                // This returns null on a first run, before anything was saved. The early return
                // then also skips the closing notification, so the defaults stay in place.
                regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(CustomContentEditorOptions.REG_KEY, true);

                if (regKey == null)
                    return;

                // Each GetValue passes the current value as its default, so a name missing from
                // the key leaves that setting unchanged.
                this.editor.SnapToGrid = Convert.ToBoolean(regKey.GetValue("SnapToGrid", this.SnapToGrid));
                this.editor.ShowGrid = Convert.ToBoolean(regKey.GetValue("ShowGrid", this.SnapToGrid));


                int gridWidth = Convert.ToInt32(regKey.GetValue("GridSizeWidth", this.GridSize.Width));
                int gridHeight = Convert.ToInt32(regKey.GetValue("GridSizeHeight", this.GridSize.Height));



                // Values go to the editor and to fields directly rather than through the
                // properties, so no per-setting notification fires. The single notification at the
                // end covers them all.
                this.editor.GridSize = new Size(gridWidth, gridHeight);

                this.defaultBackgroundAlpha = Convert.ToInt16(regKey.GetValue("DefaultBackgroundAlpha", this.defaultBackgroundAlpha)); 


                this.promptOnCancel = Convert.ToBoolean(regKey.GetValue("PromptOnCancel", this.promptOnCancel)); 
                this.promptOnInitializeFromTemplate = Convert.ToBoolean(regKey.GetValue("PromptOnInitializeFromTemplate", this.promptOnInitializeFromTemplate)); 
            }
            catch { }

            // Notify the editor that all changes are done
            this.OnPropertyChanged(String.Empty);
        }

            #endregion // Private/Internal

            #region Private Helpers

        /// <summary>
        /// Propagates notifications of changes to the editor.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            // The property name is not used. Every change, including the empty-name batch notice
            // from LoadFromRegistry, leads to the same DirtyView(true, true) call on the editor.
            this.editor.DirtyView(true, true);
        }

            #endregion // Private Helpers

        #endregion // Methods
    }
}
