/*
 * Creation filter for an explorer bar that runs each time a group header's child elements are
 * built. It shifts the header content right and, for groups whose key is in the bar's CheckBoxes
 * set, adds a check box in the freed space. Each such group's check state lives in the bar's
 * CheckedStates dictionary, because the check box element is created anew on each rebuild; the
 * state starts from the group's Expanded flag. A click first passes the bar's BeforeCheck veto,
 * may then expand or collapse the group, updates the stored state and finally raises the bar's
 * check-changed notification.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Prime.Controller;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using UltraWinExplorerBar = Infragistics.Win.UltraWinExplorerBar;

namespace Prime.Client.HelperClasses {
    public class ExplorerCreationFilter : IUIElementCreationFilter {
        /// <summary>
        /// The bar supplies the key sets (CheckBoxes, CheckBoxGroups, HiddenExpander,
        /// UnCollapsable) and receives the stored check states and the header height.
        /// </summary>
        private readonly Controls.BaseExplorerBar myBar;

        public ExplorerCreationFilter(Controls.BaseExplorerBar bar) {
            this.myBar = bar;
        }

        #region IUIElementCreationFilter Members

        /// <summary>
        /// Liefert false, so dass die Standardkomponenten erstellt werden.
        /// (In der Regel empfiehlt sich dieser Wert, wenn die zu erstellende Komponente stets die gleiche ist.)
        /// </summary>
        /// <param name="parent">Das UIElement, in dem wir uns bewegen.</param>
        /// <returns>False</returns>
        public bool BeforeCreateChildElements(UIElement parent) {
            return false;
        }

        /// <summary>
        /// Fügt die CheckBox an die UltraExplorerBarGroupHeaderUIElements der CheckBox-Gruppen hinzu und rückt den Kopfinhalt ein
        /// </summary>
        /// <param name="parent">Das Elternelement.</param>
        public void AfterCreateChildElements(UIElement parent) {
            // Only group headers are changed; every other element keeps its default children.
            var explorerBarGroupHeader = parent as UltraWinExplorerBar.UltraExplorerBarGroupHeaderUIElement;

            if (explorerBarGroupHeader != null) {
                const int checkBoxSpace = 25;
                const int noBoxSpace = 8;

                // Example: a key listed in CheckBoxes gets 25 pixels of indent, of which the box
                // takes 17 starting at x = 5. Other headers are indented by 8.
                int space = this.myBar.CheckBoxes.Contains(explorerBarGroupHeader.Group.Key) ? checkBoxSpace : noBoxSpace;

                // Assumes the header already has at least one child, otherwise index 0 throws. The
                // rectangle is assigned only when it differs, so an unchanged layout is left
                // alone. Its X is the indent itself, its Y follows the header, and its height is
                // one pixel short of the header's.
                if (explorerBarGroupHeader.ChildElements[0].Rect != new Rectangle(space, explorerBarGroupHeader.Rect.Y, explorerBarGroupHeader.Rect.Width - space, explorerBarGroupHeader.Rect.Height - 1)) {
                    explorerBarGroupHeader.ChildElements[0].Rect =
                        new Rectangle(space,
                        explorerBarGroupHeader.Rect.Y,
                        explorerBarGroupHeader.Rect.Width - space, explorerBarGroupHeader.Rect.Height - 1);
                }
                // Compared before the bar's value is overwritten on the next line.
                bool heightChanged = this.myBar.GroupHeight != explorerBarGroupHeader.Rect.Height;
                this.myBar.GroupHeight = explorerBarGroupHeader.Rect.Height;

                if (this.myBar.CheckBoxes.Contains(explorerBarGroupHeader.Group.Key)) {
                    if (this.myBar.CheckedStates == null) {
                        this.myBar.CheckedStates = new Dictionary<string, System.Windows.Forms.CheckState>();
                    }

                    // Only the first creation seeds the state from Expanded; later rebuilds reuse
                    // the stored value, so the user's choice survives.
                    if (!this.myBar.CheckedStates.ContainsKey(explorerBarGroupHeader.Group.Key)) {
                        this.myBar.CheckedStates[explorerBarGroupHeader.Group.Key] =
                            explorerBarGroupHeader.Group.Expanded ? System.Windows.Forms.CheckState.Checked :
                                                                     System.Windows.Forms.CheckState.Unchecked;
                    }
                    // A fresh element is made on each call, and the stored state restores its
                    // check mark.
                    CheckBoxUIElement checkBoxElement = new CheckBoxUIElement(explorerBarGroupHeader);

                    checkBoxElement.Rect = new Rectangle(5, explorerBarGroupHeader.Rect.Y, checkBoxSpace - 8, explorerBarGroupHeader.Rect.Height);
                    checkBoxElement.Appearance = new Appearance();
                    checkBoxElement.Appearance.BackColor = Color.Transparent;
                    checkBoxElement.Appearance.BackColorDisabled = Color.Transparent;
                    checkBoxElement.ThreeState = false;
                    // The key is present here because of the seeding step above.
                    checkBoxElement.CheckState = this.myBar.CheckedStates[explorerBarGroupHeader.Group.Key];
                    checkBoxElement.ElementClick += this.CheckBoxElementClick;
                    explorerBarGroupHeader.ChildElements.Add(checkBoxElement);
                }
                if (heightChanged) {//Bugfix, da die Expander unter Umständen zu hoch sind. => Neuzeichnen
                    // The bar is resized only when the recorded header height changed, not on
                    // every header rebuild.
                    this.myBar.PerformResize();
                }
            }
        }

        /// <summary>
        /// Handles a click on a header check box, reading the element's CheckState as it stands
        /// when the event fires. The parent element is the group header the box was added to.
        /// </summary>
        private void CheckBoxElementClick(object sender, UIElementEventArgs e) {
            // If the bar refuses, the handler is detached while the stored state is written back
            // to the box, and then reattached.
            if (this.myBar.BeforeCheck()) {
                // Groups in CheckBoxGroups keep their expansion; for the rest, the box drives it.
                // The indicator is hidden for keys in HiddenExpander or UnCollapsable and
                // otherwise shown only when checked. Expanded is true when checked or when the key
                // is in UnCollapsable. Example: an unchecked UnCollapsable group gets no indicator
                // but stays expanded.
                if (!this.myBar.CheckBoxGroups.Contains(((UltraWinExplorerBar.UltraExplorerBarGroupHeaderUIElement)e.Element.Parent).Group.Key)) {
                    ((UltraWinExplorerBar.UltraExplorerBarGroupHeaderUIElement)e.Element.Parent).Group.Settings.ShowExpansionIndicator =
                        this.myBar.HiddenExpander.Contains(((UltraWinExplorerBar.UltraExplorerBarGroupHeaderUIElement)e.Element.Parent).Group.Key) ||
                        this.myBar.UnCollapsable.Contains(((UltraWinExplorerBar.UltraExplorerBarGroupHeaderUIElement)e.Element.Parent).Group.Key) ?
                        DefaultableBoolean.False:
                        ((CheckBoxUIElement)e.Element).CheckState == System.Windows.Forms.CheckState.Unchecked ?
                            DefaultableBoolean.False :
                            DefaultableBoolean.True;
                    ((UltraWinExplorerBar.UltraExplorerBarGroupHeaderUIElement)e.Element.Parent).Group.Expanded =
                        this.myBar.UnCollapsable.Contains(((UltraWinExplorerBar.UltraExplorerBarGroupHeaderUIElement)e.Element.Parent).Group.Key) ||
                        ((CheckBoxUIElement)e.Element).CheckState !=
                        System.Windows.Forms.CheckState.Unchecked;
                }

                // Written after the expansion change and before the notification; the indexer
                // either adds the key or overwrites it.
                this.myBar.CheckedStates[((UltraWinExplorerBar.UltraExplorerBarGroupHeaderUIElement)e.Element.Parent).Group.Key] =
                    ((CheckBoxUIElement)e.Element).CheckState;

                this.myBar.RaiseCheckChanged(((UltraWinExplorerBar.UltraExplorerBarGroupHeaderUIElement)e.Element.Parent).Group.Key);//das CheckBox Connect soll das letzte sein, was geändert wird
            }
            else {
                ((CheckBoxUIElement)e.Element).ElementClick -= this.CheckBoxElementClick;
                ((CheckBoxUIElement)e.Element).CheckState = this.myBar.CheckedStates[((UltraWinExplorerBar.UltraExplorerBarGroupHeaderUIElement)e.Element.Parent).Group.Key];
                ((CheckBoxUIElement)e.Element).ElementClick += this.CheckBoxElementClick;
            }
        }
        #endregion
    }
}
