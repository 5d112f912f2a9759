/*
 * Wraps an Infragistics combo editor that lists the project phases from the shared cache in
 * display order, and exposes the current choice either as the phase object or as its id. The list
 * stays empty until Init is called, so before that the selection is null and the id reads -1.
 * Every value change in the inner editor is passed on unchanged as SelectedItemChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

using Infragistics.Win.UltraWinEditors;

using Prime.Client.Caching;
using Prime.DataObjects;

namespace Prime.Client.Controls.ComboBox
{
    public partial class ComboBoxProjectStatus : UserControl
    {
        public event EventHandler SelectedItemChanged;

        /// <summary>
        /// Null when no item is selected; otherwise the cast holds because Init stores the phase
        /// object itself as each item's data value.
        /// </summary>
        public ProjektPhaseData SelectedProjectPhase
        {
            get
            {
                ProjektPhaseData projectPhase = null;
                if (this.ultraComboEditor.SelectedItem != null)
                    projectPhase = (ProjektPhaseData)this.ultraComboEditor.SelectedItem.DataValue;

                return projectPhase;
            }
        }

        /// <summary>
        /// On read, -1 stands for "no selection".
        /// </summary>
        public int SelectedProjectPhaseId
        {
            get
            {
                ProjektPhaseData projectPhase = this.SelectedProjectPhase;
                if (projectPhase == null)
                    return -1;

                return projectPhase.Id;
            }
            // A linear search by Id that selects the first matching item. Any id not in the list,
            // including -1, clears the selection instead.
            set
            {
                for (int i = 0; i < this.ultraComboEditor.Items.Count; i++)
                {
                    var entry = (ProjektPhaseData)this.ultraComboEditor.Items[i].DataValue;
                    if (entry.Id == value)
                    {
                        this.ultraComboEditor.SelectedItem = this.ultraComboEditor.Items[i];
                        return;
                    }
                }

                this.ultraComboEditor.SelectedItem = null;
            }
        }

        public ComboBoxProjectStatus()
        {
            InitializeComponent();

            // register events
            this.ultraComboEditor.ValueChanged += this.OnComboEditorValueChanged;
        }

        /// <summary>
        /// Rebuilds the whole item list from the cache. BeginUpdate and EndUpdate wrap the refill
        /// so the editor is not redrawn once per added item.
        /// </summary>
        public void Init()
        {
            this.ultraComboEditor.BeginUpdate();
            this.ultraComboEditor.Items.Clear();


            // Keying by DisplayOrder makes the items come out in ascending order: phases with
            // orders 3, 1, 2 are listed as 1, 2, 3. Two phases with the same DisplayOrder make Add
            // throw an ArgumentException.
            var sortedList = new SortedList<int, ProjektPhaseData>();
            foreach (var data in CacheManager.Instance.ProjectPhaseCache.GetAll())
            {
                sortedList.Add(data.DisplayOrder, data);
            }

            foreach (var kvp in sortedList)
            {
                // The phase is the data value and Bezeichnung is the shown text.
                this.ultraComboEditor.Items.Add(kvp.Value, kvp.Value.Bezeichnung);
            }

            this.ultraComboEditor.EndUpdate();
        }

        private void OnComboEditorValueChanged(object sender, EventArgs e)
        {
            this.RaiseSelectedItemChangedEvent();
        }

        private void RaiseSelectedItemChangedEvent()
        {
            // The null check covers the case where no listener is attached.
            if (this.SelectedItemChanged != null)
                this.SelectedItemChanged(this, EventArgs.Empty);
        }
    }
}
