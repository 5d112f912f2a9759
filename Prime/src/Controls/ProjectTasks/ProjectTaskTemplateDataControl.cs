/*
 * Edits a TaskTemplateDataOptions object through 23 check boxes, each tied to one of its boolean
 * properties. Values come in through Options, SetOptions, SelectAll and SelectNone, which all fill
 * the boxes via ApplyOptions; panel changes reach the object only through AfterCheckStateChanged.
 * All handlers share the options instance, the AllowEdit flag and a filling flag raised during a
 * fill. Two CheckedChanged handlers keep dependent boxes in line: employee assignments gates its
 * three detail boxes, and employee activity types needs both assignments and activity types.
 * RegisterEvents attaches or detaches every handler and must be called in true/false pairs.
 */
namespace Prime.Client.Controls.ProjectTasks
{
    using System;
    using System.Windows.Forms;

    using Prime.Common;

    /// <summary>
    /// Check-box panel that mirrors a TaskTemplateDataOptions object. Loading happens through
    /// ApplyOptions, user changes are copied back by AfterCheckStateChanged, and
    /// BeforeCheckStateChanged blocks changes while AllowEdit is false.
    /// </summary>
    public class ProjectTaskTemplateDataControl : UserControl
    {
        public ProjectTaskTemplateDataControl()
        {
            // Must come first, because the box fields are null until it runs and subscribing to a
            // null field in RegisterEvents would throw a NullReferenceException.
            this.InitializeComponent();
            // The direct handler call below detaches and reattaches every handler as a pair,
            // because the designer leaves the assignments box unchecked. After the constructor
            // each handler is therefore attached exactly once.
            this.RegisterEvents(true);
            // Runs the assignments rule once against the designer state, where the box starts
            // unchecked. This disables the detail group and the employee activity types box before
            // any options are loaded.
            this.CheckBoxEmployeeAssignmentsCheckedChanged(this, null);
        }

        #region Properties

        /// <summary>
        /// Lesen oder setzen, ob die Eigenschaften der Projektvorlage geändert werden können.
        /// </summary>
        public bool AllowEdit
        {
            get
            {
                return this.allowEdit;
            }

            // Only stores the flag; no box is enabled, disabled or refilled here. It takes effect
            // on the next check change through the Before and After handlers. It starts false, so
            // a new panel rejects edits until this is set.
            set
            {
                this.allowEdit = value;
            }
        }

        /// <summary>
        /// Optionen des Steuerelements speichern, bzw. ausgefüllt werden.
        /// </summary>
        public TaskTemplateDataOptions Options
        {
            // Returns the held instance itself, or null before any options are set. With AllowEdit
            // true, accepted box changes are written into this same object, so a caller keeping it
            // sees edits as they happen.
            get
            {
                return this.internalOptions;
            }

            set
            {
                // Filling the boxes here happens with filling set, so neither the edit lock nor
                // the write-back runs for these changes.
                this.internalOptions = value;
                // The fill changes Checked only. Enabled is touched just by the two CheckedChanged
                // handlers, which still run during the fill, so other boxes keep whatever
                // EnableDisable last gave them.
                this.ApplyOptions();
            }
        }
        #endregion

        // Alle Flags setzen, Optionen setzen und anwenden
        public void SelectAll()
        {
            // Replaces the options with a new instance, so an object a caller obtained earlier is
            // no longer written by the boxes.
            this.Options = new TaskTemplateDataOptions(TaskTemplateDataOptionFlags.All);
            // Neither this method nor SelectNone calls EnableDisable. Boxes greyed out by an
            // earlier SetOptions call stay greyed out unless a CheckedChanged handler re-enables
            // them during the fill.
            this.ApplyOptions();
        }

        // Keine Flags setzen, Optionen setzen und anwenden
        public void SelectNone()
        {
            // Like SelectAll, this replaces the instance; callers must read Options again to see
            // the result.
            this.Options = new TaskTemplateDataOptions(TaskTemplateDataOptionFlags.None);
            this.ApplyOptions();
        }

        // Will receive the options from PrimeClient
        public void SetOptions(TaskTemplateDataOptions options, bool enableAll)
        {
            // Options must be applied first, because EnableDisable reads the Checked state the
            // options produce. The object is kept by reference, so later box changes write
            // straight into the instance the caller passed. Null clears every box, and with
            // enableAll false it then disables them all.
            this.Options = options;
            // EnableDisable ignores AllowEdit, so with enableAll true a read-only panel looks
            // fully enabled. Clicks on it are still cancelled by BeforeCheckStateChanged.
            this.EnableDisable(enableAll);
        }

        /// <summary>
        /// Shared by the AfterCheckStateChanged event of all 23 boxes. Apart from the rule at the
        /// end it ignores which box changed and copies the whole panel into internalOptions. After
        /// an accepted edit the object therefore matches every box, including boxes changed earlier
        /// while the handlers were detached.
        /// </summary>
        private void AfterCheckStateChanged(object sender, EventArgs e)
        {
            // The filling guard matters because this handler copies every box into the options,
            // not just the one that changed. While ApplyOptions sets the first box, the later
            // boxes still show the old values. Without the guard, that first change would write
            // those old values back into internalOptions before they are applied.
            if (this.allowEdit && !this.filling && this.internalOptions != null)
            {
                // These 23 lines and the filled branch of ApplyOptions form one box-to-property
                // mapping. A box added to only one side would load but never save, or save but
                // never load.
                this.internalOptions.AutoCalc = this.checkBoxAutoCalc.Checked;
                this.internalOptions.BrowserInfo = this.checkBoxBrowserInfo.Checked;
                this.internalOptions.Cost = this.checkBoxCosts.Checked;
                this.internalOptions.Effort = this.checkBoxEffort.Checked;
                this.internalOptions.EffortEstimated = this.checkBoxEffortEstimated.Checked;
                this.internalOptions.EmployeeAssigmentCompletion = this.checkBoxEmployeeCompletion.Checked;
                this.internalOptions.EmployeeAssigmentPercent = this.checkBoxEmployeePercent.Checked;
                this.internalOptions.EmployeeAssigmentResposible = this.checkBoxEmployeeResposible.Checked;
                this.internalOptions.EmployeeAssigments = this.checkBoxEmployeeAssignments.Checked;
                this.internalOptions.LongName = this.checkBoxLongName.Checked;
                this.internalOptions.Notice = this.checkBoxNotice.Checked;
                this.internalOptions.Price = this.checkBoxPrice.Checked;
                // Unlike ApplyOptions, the order of lines in this block does not matter, because
                // every box has already settled when the copy runs.
                this.internalOptions.ActivityTypeAssigments = this.checkEditorActivityTypes.Checked;
                this.internalOptions.EmployeeActivityTypeAssigments = this.checkEditorEmployeeActivityTypes.Checked;
                this.internalOptions.Active = this.checkEditorActive.Checked;
                this.internalOptions.Duration = this.checkEditorDuration.Checked;
                this.internalOptions.Constraint = this.checkEditorConstraint.Checked;
                this.internalOptions.Number = this.checkEditorNumber.Checked;
                this.internalOptions.Priority = this.checkEditorPrority.Checked;
                this.internalOptions.IsAccountableDefault = this.checkEditorIsAccountableDefault.Checked;
                this.internalOptions.DeactivateOnOverbooking = this.checkEditorDeactivateOnOverbooking.Checked;
                // The two mail boxes map to the Warning properties rather than to properties named
                // after the boxes; ApplyOptions pairs them the same way.
                this.internalOptions.WarningProgressTime = this.checkEditorMailOnPercent.Checked;
                this.internalOptions.WarningOnOverbooking = this.checkEditorMailOverbooking.Checked;

                // Only a change to one of the three detail boxes can force assignments on.
                // Unchecking a detail box never turns assignments off.
                if ((sender == this.checkBoxEmployeeCompletion) || (sender == this.checkBoxEmployeePercent) || (sender == this.checkBoxEmployeeResposible))
                {
                    // Tests the values just copied, which equal the three boxes' Checked states.
                    // Example: with assignments off, turning Percent on gives
                    // EmployeeAssigmentPercent true, so the assignments box is checked. If all
                    // three are off, nothing is changed.
                    if (this.internalOptions.EmployeeAssigmentCompletion || this.internalOptions.EmployeeAssigmentPercent || this.internalOptions.EmployeeAssigmentResposible)
                    {
                        // Setting this raises the assignments box's own events. The nested
                        // AfterCheckStateChanged has the assignments box as sender, so it does not
                        // enter this branch again. Its CheckedChanged enables the detail group.
                        this.checkBoxEmployeeAssignments.Checked = true;
                    }
                }
            }
        }

        // Apply actual options to check boxes
        private void ApplyOptions()
        {
            // Raised before the first box changes. BeforeCheckStateChanged then lets every change
            // through even with AllowEdit false, and AfterCheckStateChanged skips the write-back.
            // A plain bool rather than a counter is enough, because no handler reached from here
            // calls ApplyOptions again.
            this.filling = true;

            // A null options object shows as all boxes cleared; internalOptions stays null.
            if (this.internalOptions != null)
            {
                // The two CheckedChanged handlers ignore filling, so they run during this fill as
                // well. When assignments turns off here, its handler detaches and reattaches all
                // handlers mid-fill. This leaves filling set and the subscriptions balanced.
                this.checkBoxAutoCalc.Checked = this.internalOptions.AutoCalc;
                this.checkBoxBrowserInfo.Checked = this.internalOptions.BrowserInfo;
                this.checkBoxCosts.Checked = this.internalOptions.Cost;
                this.checkBoxEffort.Checked = this.internalOptions.Effort;
                this.checkBoxEffortEstimated.Checked = this.internalOptions.EffortEstimated;
                this.checkBoxEmployeeCompletion.Checked = this.internalOptions.EmployeeAssigmentCompletion;
                this.checkBoxEmployeePercent.Checked = this.internalOptions.EmployeeAssigmentPercent;
                this.checkBoxEmployeeResposible.Checked = this.internalOptions.EmployeeAssigmentResposible;
                // The assignments box is set after its three detail boxes. If it turns off here,
                // its CheckedChanged handler clears the details again, even when the stored
                // options have them set. Because filling is still true, internalOptions keeps the
                // stored values.
                this.checkBoxEmployeeAssignments.Checked = this.internalOptions.EmployeeAssigments;
                // After such a load, the next accepted edit of any box runs
                // AfterCheckStateChanged. That copies the cleared detail boxes back and turns
                // those stored values false.
                this.checkBoxLongName.Checked = this.internalOptions.LongName;
                this.checkBoxNotice.Checked = this.internalOptions.Notice;
                this.checkBoxPrice.Checked = this.internalOptions.Price;
                // Activity types is set before employee activity types. If it turns off, its
                // CheckedChanged handler clears the employee box, and the next line then restores
                // the stored value. Reversing the two lines would let the handler's clear win.
                this.checkEditorActivityTypes.Checked = this.internalOptions.ActivityTypeAssigments;
                // If assignments turns off during this fill, the box can end up checked but
                // disabled. The assignments handler clears and disables it, and this line then
                // restores a stored true without touching Enabled.
                this.checkEditorEmployeeActivityTypes.Checked = this.internalOptions.EmployeeActivityTypeAssigments;
                this.checkEditorActive.Checked = this.internalOptions.Active;
                this.checkEditorDuration.Checked = this.internalOptions.Duration;
                this.checkEditorConstraint.Checked = this.internalOptions.Constraint;
                this.checkEditorNumber.Checked = this.internalOptions.Number;
                this.checkEditorPrority.Checked = this.internalOptions.Priority;
                this.checkEditorIsAccountableDefault.Checked = this.internalOptions.IsAccountableDefault;
                this.checkEditorDeactivateOnOverbooking.Checked = this.internalOptions.DeactivateOnOverbooking;
                this.checkEditorMailOnPercent.Checked = this.internalOptions.WarningProgressTime;
                this.checkEditorMailOverbooking.Checked = this.internalOptions.WarningOnOverbooking;
            }
            else
            {
                // All values are false here, so no line depends on another. Assignments and
                // activity types still raise CheckedChanged if they were checked, so the employee
                // boxes end up disabled as well as cleared.
                this.checkBoxAutoCalc.Checked = false;
                this.checkBoxBrowserInfo.Checked = false;
                this.checkBoxCosts.Checked = false;
                this.checkBoxEffort.Checked = false;
                this.checkBoxEffortEstimated.Checked = false;
                this.checkBoxEmployeeCompletion.Checked = false;
                this.checkBoxEmployeePercent.Checked = false;
                this.checkBoxEmployeeResposible.Checked = false;
                this.checkBoxEmployeeAssignments.Checked = false;
                this.checkBoxLongName.Checked = false;
                this.checkBoxNotice.Checked = false;
                this.checkBoxPrice.Checked = false;
                this.checkEditorActivityTypes.Checked = false;
                this.checkEditorEmployeeActivityTypes.Checked = false;
                this.checkEditorActive.Checked = false;
                this.checkEditorDuration.Checked = false;
                this.checkEditorConstraint.Checked = false;
                this.checkEditorNumber.Checked = false;
                this.checkEditorPrority.Checked = false;
                this.checkEditorDeactivateOnOverbooking.Checked = false;
                this.checkEditorIsAccountableDefault.Checked = false;
                this.checkEditorMailOnPercent.Checked = false;
                this.checkEditorMailOverbooking.Checked = false;
            }

            // Lowered only after the last box, so every handler run during the fill saw it set.
            // From here on, changes pass the edit lock only while AllowEdit is true.
            this.filling = false;
        }

        /// <summary>
        /// Shared cancel hook for the BeforeCheckStateChanged event of all 23 boxes. It does not
        /// look at the sender; setting Cancel keeps the box in its current state.
        /// </summary>
        private void BeforeCheckStateChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only a change made while filling passes when editing is off. This is what lets
            // ApplyOptions load a read-only panel. Any other change that reaches this handler is
            // cancelled until AllowEdit is true.
            if (!this.allowEdit && !this.filling)
            {
                // Changes made by code count the same as clicks. Outside a fill with AllowEdit
                // false, a box set through Checked while this handler is attached keeps its old
                // value.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Keeps the enabled state of the employee-related boxes in line with the assignments box.
        /// It also runs from the constructor, with a null EventArgs.
        /// </summary>
        private void CheckBoxEmployeeAssignmentsCheckedChanged(object sender, EventArgs e)
        {
            // The group and each detail box are set one by one, so the per-box Enabled values from
            // EnableDisable are replaced every time assignments changes.
            this.groupBoxEmployeeAssigments.Enabled = this.checkBoxEmployeeAssignments.Checked;
            this.checkBoxEmployeeCompletion.Enabled = this.checkBoxEmployeeAssignments.Checked;
            this.checkBoxEmployeeResposible.Enabled = this.checkBoxEmployeeAssignments.Checked;
            this.checkBoxEmployeePercent.Enabled = this.checkBoxEmployeeAssignments.Checked;
            // Employee activity types needs both activity types and assignments. The same
            // expression appears in OnCheckEditorActivityTypes_CheckedChanged; keep both in step.
            this.checkEditorEmployeeActivityTypes.Enabled = this.checkEditorActivityTypes.Checked && this.checkBoxEmployeeAssignments.Checked;

            // Turning assignments off clears the employee activity types box and the three detail
            // boxes. Turning it on again restores none of them.
            if (!this.checkBoxEmployeeAssignments.Checked)
            {
                // Handlers are detached so the next three clears run without
                // BeforeCheckStateChanged cancelling them and without this handler or
                // AfterCheckStateChanged running for each one. This also detaches this handler, so
                // it cannot re-enter.
                this.RegisterEvents(false);
                this.checkEditorEmployeeActivityTypes.Checked = false;
                // Inside this branch assignments is unchecked, so this line and the two below that
                // use the same expression write false.
                this.checkBoxEmployeeCompletion.Checked = this.checkBoxEmployeeAssignments.Checked;
                this.checkBoxEmployeeResposible.Checked = this.checkBoxEmployeeAssignments.Checked;
                // Puts back one subscription per handler, matching the false call above. Without
                // it the panel would stop reacting to every box.
                this.RegisterEvents(true);
                // This box is cleared only after the handlers are attached again, so its change
                // goes through BeforeCheckStateChanged and AfterCheckStateChanged. The After
                // handler re-reads every box, so the three boxes cleared silently above also reach
                // the options. If this box was already unchecked, no change event runs.
                this.checkBoxEmployeePercent.Checked = this.checkBoxEmployeeAssignments.Checked;
            }
        }

        // Enable or disable all check boxes. Until control the state of options, just complementary enable or disable, but do not clear any check box.
        private void EnableDisable(bool enableAll)
        {
            // Enabled becomes Checked OR enableAll, and Checked is never changed. With enableAll
            // false, a checked box stays enabled and an unchecked one is greyed out. With true,
            // all are enabled. This overrides the enable rules from the two CheckedChanged
            // handlers until one of them runs again. The enable state of
            // groupBoxEmployeeAssigments, which holds the three detail boxes, is left alone.
            this.checkBoxAutoCalc.Enabled = this.checkBoxAutoCalc.Checked | enableAll;
            this.checkBoxBrowserInfo.Enabled = this.checkBoxBrowserInfo.Checked | enableAll;
            this.checkBoxCosts.Enabled = this.checkBoxCosts.Checked | enableAll;
            this.checkBoxEffort.Enabled = this.checkBoxEffort.Checked | enableAll;
            this.checkBoxEffortEstimated.Enabled = this.checkBoxEffortEstimated.Checked | enableAll;
            // These three sit inside groupBoxEmployeeAssigments. When the assignments handler has
            // disabled that group, they stay unusable even when set enabled here.
            this.checkBoxEmployeeCompletion.Enabled = this.checkBoxEmployeeCompletion.Checked | enableAll;
            this.checkBoxEmployeePercent.Enabled = this.checkBoxEmployeePercent.Checked | enableAll;
            this.checkBoxEmployeeResposible.Enabled = this.checkBoxEmployeeResposible.Checked | enableAll;
            // Example with enableAll false: an unchecked assignments box gives false|false, so it
            // is greyed out and cannot be turned on from the panel. A checked one gives true and
            // stays usable for turning off.
            this.checkBoxEmployeeAssignments.Enabled = this.checkBoxEmployeeAssignments.Checked | enableAll;
            this.checkBoxLongName.Enabled = this.checkBoxLongName.Checked | enableAll;
            this.checkBoxNotice.Enabled = this.checkBoxNotice.Checked | enableAll;
            this.checkBoxPrice.Enabled = this.checkBoxPrice.Checked | enableAll;
            this.checkEditorActive.Enabled = this.checkEditorActive.Checked | enableAll;
            this.checkEditorActivityTypes.Enabled = this.checkEditorActivityTypes.Checked | enableAll;
            this.checkEditorConstraint.Enabled = this.checkEditorConstraint.Checked | enableAll;
            this.checkEditorIsAccountableDefault.Enabled = this.checkEditorIsAccountableDefault.Checked | enableAll;
            this.checkEditorDeactivateOnOverbooking.Enabled = this.checkEditorDeactivateOnOverbooking.Checked | enableAll;
            this.checkEditorDuration.Enabled = this.checkEditorDuration.Checked | enableAll;
            // Example: activity types checked, assignments unchecked, this box unchecked and
            // enableAll true gives enabled, although the handlers' rule gives false for that case.
            this.checkEditorEmployeeActivityTypes.Enabled = this.checkEditorEmployeeActivityTypes.Checked | enableAll;
            this.checkEditorMailOnPercent.Enabled = this.checkEditorMailOnPercent.Checked | enableAll;
            this.checkEditorMailOverbooking.Enabled = this.checkEditorMailOverbooking.Checked | enableAll;
            this.checkEditorNumber.Enabled = this.checkEditorNumber.Checked | enableAll;
            this.checkEditorPrority.Enabled = this.checkEditorPrority.Checked | enableAll;
        }

        /// <summary>
        /// Runs on every CheckedChanged of the activity types box, including changes made during a
        /// fill, because it checks neither filling nor AllowEdit.
        /// </summary>
        private void OnCheckEditorActivityTypes_CheckedChanged(object sender, EventArgs e)
        {
            // Either box being off disables the employee box. For example, activity types on and
            // assignments off gives true && false, which is false.
            this.checkEditorEmployeeActivityTypes.Enabled = this.checkEditorActivityTypes.Checked && this.checkBoxEmployeeAssignments.Checked;

            // Turning activity types off also clears the dependent employee box. Turning it on
            // leaves that box unchecked.
            if (!this.checkEditorActivityTypes.Checked)
            {
                // This clear passes through the employee box's own Before and After handlers.
                // During a fill the write-back is skipped; outside one the cleared value is copied
                // into the options. The edit lock cannot block it, because a locked panel already
                // cancels the activity types change that leads here.
                this.checkEditorEmployeeActivityTypes.Checked = false;
            }
        }

        /// <summary>
        /// Pass true and false strictly in turn. C# adds a second copy of each handler if true is
        /// passed twice, so every handler would then run twice per change. Removal works with new
        /// delegate instances because delegates with the same target and method compare equal.
        /// </summary>
        private void RegisterEvents(bool register)
        {
            // Both branches cover the same 23 Before, 23 After and two CheckedChanged
            // subscriptions. A box listed only in the true branch is never detached and gains
            // another copy of its handler on each reattach by
            // CheckBoxEmployeeAssignmentsCheckedChanged. A box listed only in the false branch is
            // never attached.
            if (register)
            {
                this.checkBoxAutoCalc.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxBrowserInfo.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxCosts.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxEffort.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxEffortEstimated.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxEmployeeCompletion.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxEmployeePercent.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxEmployeeResposible.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxEmployeeAssignments.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxLongName.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxNotice.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxPrice.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorActive.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorConstraint.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorDeactivateOnOverbooking.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorIsAccountableDefault.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorDuration.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorMailOnPercent.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorMailOverbooking.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorNumber.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorPrority.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorEmployeeActivityTypes.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                // Activity types is guarded by BeforeCheckStateChanged, and its value is copied
                // into ActivityTypeAssigments by AfterCheckStateChanged.
                this.checkEditorActivityTypes.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorActivityTypes.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);

                this.checkBoxAutoCalc.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxBrowserInfo.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxCosts.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxEffort.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxEffortEstimated.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxEmployeeCompletion.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxEmployeePercent.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxEmployeeResposible.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxEmployeeAssignments.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxLongName.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxNotice.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxPrice.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorActive.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorConstraint.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorDeactivateOnOverbooking.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorIsAccountableDefault.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorDuration.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorMailOnPercent.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorMailOverbooking.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorNumber.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorPrority.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorEmployeeActivityTypes.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                // Keeps employee activity types tied to activity types. Unsubscribe this together
                // with the subscription below whenever the handlers are detached.
                this.checkEditorActivityTypes.CheckedChanged += new EventHandler(this.OnCheckEditorActivityTypes_CheckedChanged);

                // CheckBoxEmployeeAssignmentsCheckedChanged detaches and reattaches itself through
                // this method while it runs. Delegates are immutable, so the list already being
                // invoked for the current change is not altered.
                this.checkBoxEmployeeAssignments.CheckedChanged += new EventHandler(this.CheckBoxEmployeeAssignmentsCheckedChanged);
            }
            else
            {
                // Removing a handler that is not attached does nothing in C#. A false call without
                // an earlier true call therefore leaves the boxes as they were.
                this.checkBoxAutoCalc.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxBrowserInfo.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxCosts.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxEffort.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxEffortEstimated.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxEmployeeCompletion.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxEmployeePercent.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxEmployeeResposible.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxEmployeeAssignments.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxLongName.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxNotice.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkBoxPrice.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorActive.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorConstraint.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorDeactivateOnOverbooking.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorIsAccountableDefault.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorDuration.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorMailOnPercent.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorMailOverbooking.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorNumber.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorPrority.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorEmployeeActivityTypes.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorActivityTypes.BeforeCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(this.BeforeCheckStateChanged);
                this.checkEditorActivityTypes.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);

                this.checkBoxAutoCalc.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxBrowserInfo.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxCosts.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxEffort.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxEffortEstimated.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxEmployeeCompletion.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxEmployeePercent.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxEmployeeResposible.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxEmployeeAssignments.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxLongName.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxNotice.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkBoxPrice.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorActive.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorConstraint.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorDeactivateOnOverbooking.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorIsAccountableDefault.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorDuration.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorMailOnPercent.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorMailOverbooking.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorNumber.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorPrority.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorEmployeeActivityTypes.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.AfterCheckStateChanged);
                this.checkEditorActivityTypes.CheckedChanged -= new EventHandler(this.OnCheckEditorActivityTypes_CheckedChanged);

                this.checkBoxEmployeeAssignments.CheckedChanged -= new EventHandler(this.CheckBoxEmployeeAssignmentsCheckedChanged);
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxEffort;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxEffortEstimated;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxPrice;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxCosts;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxBrowserInfo;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxNotice;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxLongName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxAutoCalc;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxEmployeeAssignments;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxEmployeeCompletion;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxEmployeeResposible;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxEmployeePercent;

        /// <summary>
        /// Holds 16 of the boxes; checkEditorIsAccountableDefault is not among them.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox groupBoxTaskProperties;
        /// <summary>
        /// Holds only the three detail boxes. Its Enabled is set by
        /// CheckBoxEmployeeAssignmentsCheckedChanged and by nothing else in this class.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox groupBoxEmployeeAssigments;
        /// <summary>
        /// Holds the assignments box along with both activity type boxes, so the assignments master
        /// sits here rather than in groupBoxEmployeeAssigments.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox groupBoxActivityTypes;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorActivityTypes;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorEmployeeActivityTypes;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorActive;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorMailOverbooking;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorDeactivateOnOverbooking;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorNumber;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorPrority;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorDuration;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorConstraint;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorMailOnPercent;
        /// <summary>
        /// Added straight to the panel rather than to a group box, and it is the only box with
        /// AutoSize set.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorIsAccountableDefault;

        #endregion

        #region member vars

        /// <summary>
        /// Read by BeforeCheckStateChanged and AfterCheckStateChanged. While it is false, panel
        /// changes outside a fill are cancelled and nothing is written back.
        /// </summary>
        private bool allowEdit = false; // whether user is allowed to change
        /// <summary>
        /// True only from the start to the end of ApplyOptions. While it is true, the Before
        /// handler lets every change through and the After handler writes nothing.
        /// </summary>
        private bool filling = false; // while we fill the controls, don't allow BeforeCheck events
        /// <summary>
        /// Null until Options or SetOptions is called.
        /// </summary>
        private TaskTemplateDataOptions internalOptions = null; // save the properties we hold

        #endregion

        /// <summary>
        /// Disposes components only when disposing is true. base.Dispose runs in both cases and,
        /// when disposing, releases the boxes and group boxes held in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxEffort = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxEffortEstimated = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxPrice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxCosts = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxBrowserInfo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxNotice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxLongName = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxAutoCalc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxEmployeeAssignments = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxEmployeeCompletion = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxEmployeeResposible = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxEmployeePercent = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.groupBoxTaskProperties = new Infragistics.Win.Misc.UltraGroupBox();
            this.checkEditorMailOnPercent = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkEditorPrority = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkEditorConstraint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkEditorNumber = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkEditorMailOverbooking = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkEditorDuration = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkEditorActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkEditorDeactivateOnOverbooking = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.groupBoxEmployeeAssigments = new Infragistics.Win.Misc.UltraGroupBox();
            this.groupBoxActivityTypes = new Infragistics.Win.Misc.UltraGroupBox();
            this.checkEditorActivityTypes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkEditorEmployeeActivityTypes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkEditorIsAccountableDefault = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEffort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEffortEstimated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBrowserInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxNotice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxLongName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoCalc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEmployeeAssignments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEmployeeCompletion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEmployeeResposible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEmployeePercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxTaskProperties)).BeginInit();
            this.groupBoxTaskProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorMailOnPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorPrority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorConstraint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorMailOverbooking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorDeactivateOnOverbooking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxEmployeeAssigments)).BeginInit();
            this.groupBoxEmployeeAssigments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxActivityTypes)).BeginInit();
            this.groupBoxActivityTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorActivityTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorEmployeeActivityTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorIsAccountableDefault)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxEffort
            // 
            this.checkBoxEffort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxEffort.Location = new System.Drawing.Point(15, 19);
            this.checkBoxEffort.Name = "checkBoxEffort";
            this.checkBoxEffort.Size = new System.Drawing.Size(193, 18);
            this.checkBoxEffort.TabIndex = 0;
            this.checkBoxEffort.Text = "Aufwand";
            // 
            // checkBoxEffortEstimated
            // 
            this.checkBoxEffortEstimated.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxEffortEstimated.Location = new System.Drawing.Point(15, 37);
            this.checkBoxEffortEstimated.Name = "checkBoxEffortEstimated";
            this.checkBoxEffortEstimated.Size = new System.Drawing.Size(193, 18);
            this.checkBoxEffortEstimated.TabIndex = 1;
            this.checkBoxEffortEstimated.Text = "Aufwand geschätzt";
            // 
            // checkBoxPrice
            // 
            this.checkBoxPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxPrice.Location = new System.Drawing.Point(15, 127);
            this.checkBoxPrice.Name = "checkBoxPrice";
            this.checkBoxPrice.Size = new System.Drawing.Size(193, 18);
            this.checkBoxPrice.TabIndex = 6;
            this.checkBoxPrice.Text = "Preis";
            // 
            // checkBoxCosts
            // 
            this.checkBoxCosts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxCosts.Location = new System.Drawing.Point(15, 109);
            this.checkBoxCosts.Name = "checkBoxCosts";
            this.checkBoxCosts.Size = new System.Drawing.Size(193, 18);
            this.checkBoxCosts.TabIndex = 5;
            this.checkBoxCosts.Text = "Kosten";
            // 
            // checkBoxBrowserInfo
            // 
            this.checkBoxBrowserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxBrowserInfo.Location = new System.Drawing.Point(15, 235);
            this.checkBoxBrowserInfo.Name = "checkBoxBrowserInfo";
            this.checkBoxBrowserInfo.Size = new System.Drawing.Size(193, 18);
            this.checkBoxBrowserInfo.TabIndex = 12;
            this.checkBoxBrowserInfo.Text = "Browser Informationen";
            this.checkBoxBrowserInfo.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // checkBoxNotice
            // 
            this.checkBoxNotice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxNotice.Location = new System.Drawing.Point(15, 217);
            this.checkBoxNotice.Name = "checkBoxNotice";
            this.checkBoxNotice.Size = new System.Drawing.Size(193, 18);
            this.checkBoxNotice.TabIndex = 11;
            this.checkBoxNotice.Text = "Beschreibung";
            // 
            // checkBoxLongName
            // 
            this.checkBoxLongName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLongName.Location = new System.Drawing.Point(15, 199);
            this.checkBoxLongName.Name = "checkBoxLongName";
            this.checkBoxLongName.Size = new System.Drawing.Size(193, 18);
            this.checkBoxLongName.TabIndex = 10;
            this.checkBoxLongName.Text = "Bezeichnung";
            // 
            // checkBoxAutoCalc
            // 
            this.checkBoxAutoCalc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxAutoCalc.Location = new System.Drawing.Point(15, 145);
            this.checkBoxAutoCalc.Name = "checkBoxAutoCalc";
            this.checkBoxAutoCalc.Size = new System.Drawing.Size(193, 18);
            this.checkBoxAutoCalc.TabIndex = 7;
            this.checkBoxAutoCalc.Text = "Automatische Kalkulation";
            // 
            // checkBoxEmployeeAssignments
            // 
            this.checkBoxEmployeeAssignments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxEmployeeAssignments.Location = new System.Drawing.Point(15, 35);
            this.checkBoxEmployeeAssignments.Name = "checkBoxEmployeeAssignments";
            this.checkBoxEmployeeAssignments.Size = new System.Drawing.Size(193, 18);
            this.checkBoxEmployeeAssignments.TabIndex = 1;
            this.checkBoxEmployeeAssignments.Text = "Mitarbeiterzuweisungen";
            // 
            // checkBoxEmployeeCompletion
            // 
            this.checkBoxEmployeeCompletion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxEmployeeCompletion.Location = new System.Drawing.Point(15, 55);
            this.checkBoxEmployeeCompletion.Name = "checkBoxEmployeeCompletion";
            this.checkBoxEmployeeCompletion.Size = new System.Drawing.Size(193, 18);
            this.checkBoxEmployeeCompletion.TabIndex = 2;
            this.checkBoxEmployeeCompletion.Text = "Fertigstellung";
            // 
            // checkBoxEmployeeResposible
            // 
            this.checkBoxEmployeeResposible.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxEmployeeResposible.Location = new System.Drawing.Point(15, 37);
            this.checkBoxEmployeeResposible.Name = "checkBoxEmployeeResposible";
            this.checkBoxEmployeeResposible.Size = new System.Drawing.Size(193, 18);
            this.checkBoxEmployeeResposible.TabIndex = 1;
            this.checkBoxEmployeeResposible.Text = "Zuständig";
            // 
            // checkBoxEmployeePercent
            // 
            this.checkBoxEmployeePercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxEmployeePercent.Location = new System.Drawing.Point(15, 19);
            this.checkBoxEmployeePercent.Name = "checkBoxEmployeePercent";
            this.checkBoxEmployeePercent.Size = new System.Drawing.Size(193, 18);
            this.checkBoxEmployeePercent.TabIndex = 0;
            this.checkBoxEmployeePercent.Text = "Prozent";
            // 
            // groupBoxTaskProperties
            // 
            this.groupBoxTaskProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTaskProperties.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Default;
            this.groupBoxTaskProperties.Controls.Add(this.checkEditorMailOnPercent);
            this.groupBoxTaskProperties.Controls.Add(this.checkEditorPrority);
            this.groupBoxTaskProperties.Controls.Add(this.checkEditorConstraint);
            this.groupBoxTaskProperties.Controls.Add(this.checkEditorNumber);
            this.groupBoxTaskProperties.Controls.Add(this.checkEditorMailOverbooking);
            this.groupBoxTaskProperties.Controls.Add(this.checkEditorDuration);
            this.groupBoxTaskProperties.Controls.Add(this.checkEditorActive);
            this.groupBoxTaskProperties.Controls.Add(this.checkBoxEffort);
            this.groupBoxTaskProperties.Controls.Add(this.checkBoxEffortEstimated);
            this.groupBoxTaskProperties.Controls.Add(this.checkEditorDeactivateOnOverbooking);
            this.groupBoxTaskProperties.Controls.Add(this.checkBoxCosts);
            this.groupBoxTaskProperties.Controls.Add(this.checkBoxPrice);
            this.groupBoxTaskProperties.Controls.Add(this.checkBoxAutoCalc);
            this.groupBoxTaskProperties.Controls.Add(this.checkBoxLongName);
            this.groupBoxTaskProperties.Controls.Add(this.checkBoxBrowserInfo);
            this.groupBoxTaskProperties.Controls.Add(this.checkBoxNotice);
            this.groupBoxTaskProperties.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopCenter;
            this.groupBoxTaskProperties.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTaskProperties.Name = "groupBoxTaskProperties";
            this.groupBoxTaskProperties.Size = new System.Drawing.Size(208, 317);
            this.groupBoxTaskProperties.TabIndex = 0;
            this.groupBoxTaskProperties.Text = "Vorgangseigenschaften";
            // 
            // checkEditorMailOnPercent
            // 
            this.checkEditorMailOnPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditorMailOnPercent.Location = new System.Drawing.Point(15, 289);
            this.checkEditorMailOnPercent.Name = "checkEditorMailOnPercent";
            this.checkEditorMailOnPercent.Size = new System.Drawing.Size(193, 25);
            this.checkEditorMailOnPercent.TabIndex = 15;
            this.checkEditorMailOnPercent.Text = "Warnungen bei Zeitverzug durch Fortschrittsangabe";
            // 
            // checkEditorPrority
            // 
            this.checkEditorPrority.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditorPrority.Location = new System.Drawing.Point(15, 181);
            this.checkEditorPrority.Name = "checkEditorPrority";
            this.checkEditorPrority.Size = new System.Drawing.Size(193, 18);
            this.checkEditorPrority.TabIndex = 9;
            this.checkEditorPrority.Text = "Priorität";
            // 
            // checkEditorConstraint
            // 
            this.checkEditorConstraint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditorConstraint.Location = new System.Drawing.Point(15, 91);
            this.checkEditorConstraint.Name = "checkEditorConstraint";
            this.checkEditorConstraint.Size = new System.Drawing.Size(193, 18);
            this.checkEditorConstraint.TabIndex = 4;
            this.checkEditorConstraint.Text = "Bedingung";
            // 
            // checkEditorNumber
            // 
            this.checkEditorNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditorNumber.Location = new System.Drawing.Point(15, 163);
            this.checkEditorNumber.Name = "checkEditorNumber";
            this.checkEditorNumber.Size = new System.Drawing.Size(193, 18);
            this.checkEditorNumber.TabIndex = 8;
            this.checkEditorNumber.Text = "Vorgangs Nummer";
            // 
            // checkEditorMailOverbooking
            // 
            this.checkEditorMailOverbooking.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditorMailOverbooking.Location = new System.Drawing.Point(15, 253);
            this.checkEditorMailOverbooking.Name = "checkEditorMailOverbooking";
            this.checkEditorMailOverbooking.Size = new System.Drawing.Size(193, 18);
            this.checkEditorMailOverbooking.TabIndex = 13;
            this.checkEditorMailOverbooking.Text = "Warnung bei Überbuchung";
            // 
            // checkEditorDuration
            // 
            this.checkEditorDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditorDuration.Location = new System.Drawing.Point(15, 73);
            this.checkEditorDuration.Name = "checkEditorDuration";
            this.checkEditorDuration.Size = new System.Drawing.Size(193, 18);
            this.checkEditorDuration.TabIndex = 3;
            this.checkEditorDuration.Text = "Dauer";
            // 
            // checkEditorActive
            // 
            this.checkEditorActive.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditorActive.Location = new System.Drawing.Point(15, 55);
            this.checkEditorActive.Name = "checkEditorActive";
            this.checkEditorActive.Size = new System.Drawing.Size(193, 18);
            this.checkEditorActive.TabIndex = 2;
            this.checkEditorActive.Text = "Aktiv";
            // 
            // checkEditorDeactivateOnOverbooking
            // 
            this.checkEditorDeactivateOnOverbooking.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditorDeactivateOnOverbooking.Location = new System.Drawing.Point(15, 271);
            this.checkEditorDeactivateOnOverbooking.Name = "checkEditorDeactivateOnOverbooking";
            this.checkEditorDeactivateOnOverbooking.Size = new System.Drawing.Size(193, 18);
            this.checkEditorDeactivateOnOverbooking.TabIndex = 14;
            this.checkEditorDeactivateOnOverbooking.Text = "Deaktivieren bei Überbuchung";
            // 
            // groupBoxEmployeeAssigments
            // 
            this.groupBoxEmployeeAssigments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEmployeeAssigments.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Default;
            this.groupBoxEmployeeAssigments.Controls.Add(this.checkBoxEmployeePercent);
            this.groupBoxEmployeeAssigments.Controls.Add(this.checkBoxEmployeeResposible);
            this.groupBoxEmployeeAssigments.Controls.Add(this.checkBoxEmployeeCompletion);
            this.groupBoxEmployeeAssigments.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopCenter;
            this.groupBoxEmployeeAssigments.Location = new System.Drawing.Point(0, 413);
            this.groupBoxEmployeeAssigments.Name = "groupBoxEmployeeAssigments";
            this.groupBoxEmployeeAssigments.Size = new System.Drawing.Size(208, 73);
            this.groupBoxEmployeeAssigments.TabIndex = 3;
            this.groupBoxEmployeeAssigments.Text = "Mitarbeiterzuweisungen";
            // 
            // groupBoxActivityTypes
            // 
            this.groupBoxActivityTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxActivityTypes.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Default;
            this.groupBoxActivityTypes.Controls.Add(this.checkBoxEmployeeAssignments);
            this.groupBoxActivityTypes.Controls.Add(this.checkEditorActivityTypes);
            this.groupBoxActivityTypes.Controls.Add(this.checkEditorEmployeeActivityTypes);
            this.groupBoxActivityTypes.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopCenter;
            this.groupBoxActivityTypes.Location = new System.Drawing.Point(0, 337);
            this.groupBoxActivityTypes.Name = "groupBoxActivityTypes";
            this.groupBoxActivityTypes.Size = new System.Drawing.Size(208, 73);
            this.groupBoxActivityTypes.TabIndex = 2;
            this.groupBoxActivityTypes.Text = "Zuweisungen";
            // 
            // checkEditorActivityTypes
            // 
            this.checkEditorActivityTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditorActivityTypes.Location = new System.Drawing.Point(15, 17);
            this.checkEditorActivityTypes.Name = "checkEditorActivityTypes";
            this.checkEditorActivityTypes.Size = new System.Drawing.Size(193, 18);
            this.checkEditorActivityTypes.TabIndex = 0;
            this.checkEditorActivityTypes.Text = "Leistungsarten";
            // 
            // checkEditorEmployeeActivityTypes
            // 
            this.checkEditorEmployeeActivityTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditorEmployeeActivityTypes.Location = new System.Drawing.Point(15, 53);
            this.checkEditorEmployeeActivityTypes.Name = "checkEditorEmployeeActivityTypes";
            this.checkEditorEmployeeActivityTypes.Size = new System.Drawing.Size(193, 18);
            this.checkEditorEmployeeActivityTypes.TabIndex = 2;
            this.checkEditorEmployeeActivityTypes.Text = "Mitarbeiter Leistungsarten";
            // 
            // checkEditorIsAccountableDefault
            // 
            this.checkEditorIsAccountableDefault.AutoSize = true;
            this.checkEditorIsAccountableDefault.Location = new System.Drawing.Point(15, 314);
            this.checkEditorIsAccountableDefault.Name = "checkEditorIsAccountableDefault";
            this.checkEditorIsAccountableDefault.Size = new System.Drawing.Size(86, 17);
            this.checkEditorIsAccountableDefault.TabIndex = 1;
            this.checkEditorIsAccountableDefault.Text = "Abrechenbar (Vorgabe)";
            // 
            // ProjectTaskTemplateDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.checkEditorIsAccountableDefault);
            this.Controls.Add(this.groupBoxActivityTypes);
            this.Controls.Add(this.groupBoxEmployeeAssigments);
            this.Controls.Add(this.groupBoxTaskProperties);
            this.Name = "ProjectTaskTemplateDataControl";
            this.Size = new System.Drawing.Size(208, 491);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEffort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEffortEstimated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBrowserInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxNotice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxLongName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoCalc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEmployeeAssignments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEmployeeCompletion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEmployeeResposible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEmployeePercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxTaskProperties)).EndInit();
            this.groupBoxTaskProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorMailOnPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorPrority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorConstraint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorMailOverbooking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorDeactivateOnOverbooking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxEmployeeAssigments)).EndInit();
            this.groupBoxEmployeeAssigments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxActivityTypes)).EndInit();
            this.groupBoxActivityTypes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorActivityTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorEmployeeActivityTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorIsAccountableDefault)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
