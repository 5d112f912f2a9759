/*
 * Read-only dialog listing the names of the given projects, with only the OK button shown.
 */
using System.Collections.Generic;
using Prime.Entities;

namespace Prime.Client.Forms
{
    public partial class FormProjectList : BaseDialog
    {
        #region Konstruktor

        public FormProjectList(IEnumerable<Prime.Entities.Project> projectData)
        {
            InitializeComponent();
            ShowButtonCancel = false;
            ShowButtonApply = false;
            ShowStatusStrip = false;

            // Names are added in enumeration order; an empty sequence leaves the list empty.
            foreach(Prime.Entities.Project p in projectData)
                listBoxProjects.Items.Add(p.Name);
        }
        #endregion

        
            
        

    }
}
