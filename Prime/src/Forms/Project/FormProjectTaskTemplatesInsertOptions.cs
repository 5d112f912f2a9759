using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Forms.Project
{
    /// <summary>
    /// Asks which parts of a task template are taken over when it is inserted. Only what the
    /// template holds can be chosen: those options start checked, the others are greyed out.
    /// </summary>
    public partial class FormProjectTaskTemplatesInsertOptions : BaseDialog
    {
        public FormProjectTaskTemplatesInsertOptions(TaskTemplatesData template)
        {
            InitializeComponent();

            Text = "Vorlage '" + template.Name + "' einfügen";
            projectTaskTemplateDataControl.SetOptions(new TaskTemplateDataOptions(template.Data), false);
        }

        /// <summary>
        /// The options as the user left them; the control writes every check change into this
        /// object.
        /// </summary>
        public TaskTemplateDataOptions SelectedOptions
        {
            get { return projectTaskTemplateDataControl.Options; }
        }
    }
}
