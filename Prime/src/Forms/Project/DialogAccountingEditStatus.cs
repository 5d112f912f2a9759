namespace Prime.Client.Forms.Project
{
    /// <summary>
    /// The AccountingProcessId that <see cref="Prime.Client.Controls.TimeEntryAccountingControl"/> writes into the time
    /// records it changes: it tells which dialog made the change. 3 is the control's own default.
    /// </summary>
    public enum DialogAccountingEditStatus
    {
        AccountingEditor = 3,
        ProjectTaskAccountingEditor = 4
    }
}
