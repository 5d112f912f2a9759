/*
 * Draws a two-state checkbox at the left of each UltraExplorerBar group header and keeps its check
 * state per group key. As a creation filter, it adds the checkbox after the header's normal child
 * elements are built, so it runs again whenever the header is rebuilt. The stored state restores
 * the box each time. Subclasses choose which headers get a box, may veto a click and react to a
 * changed state through the virtual hooks.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Prime.Client.Controls.Extensions
{
    public class UltraExplorerBarGroupCheckBoxCreationFilter : IUIElementCreationFilter
    {
        /// <summary>
        /// checkStates outlives the UI elements and holds the states. checkBoxes holds the latest
        /// element built per group, so SetCheckState can update what is shown.
        /// </summary>
        private readonly Dictionary<string, CheckState> checkStates = new Dictionary<string, CheckState>();
        private readonly Dictionary<string, CheckBoxUIElement> checkBoxes = new Dictionary<string, CheckBoxUIElement>();
        private readonly UltraExplorerBar explorerBar;

        /// <summary>
        /// Die aktuelle Aktiv-Kontroll-Variable.
        /// </summary>
        private bool handlingCheckEvent;

        public UltraExplorerBarGroupCheckBoxCreationFilter(UltraExplorerBar explorerBar)
        {
            this.explorerBar = explorerBar;
        }

        public void AfterCreateChildElements(UIElement parent)
        {
            if (!(parent is UltraExplorerBarGroupHeaderUIElement headerElement))
            {
                return;
            }

            UltraExplorerBarGroup group = parent.GetContext(typeof(UltraExplorerBarGroup)) as
               UltraExplorerBarGroup;

            if (group == null)
            {
                return;
            }

            if (!OnCreateHeader(group))
            {
                return;
            }

            var checkElement = new CheckBoxUIElement(parent) { ThreeState = false };
            var headerBounds = headerElement.Rect;
            // Centers the box vertically with integer division: a header at Y 10 with height 24
            // and a 13 pixel box gives 10 + 12 - 6 = 16.
            int y = headerBounds.Y + headerBounds.Height / 2 -
                                checkElement.CheckSize.Height / 2;

            checkElement.Rect = new System.Drawing.Rectangle(
                headerBounds.X + 3,
                y,
                checkElement.CheckSize.Width,
                checkElement.CheckSize.Height);
            // Inserted first, the box pushes the former first child to index 1, which is then
            // narrowed and moved right by the box width.
            headerElement.ChildElements.Insert(0, checkElement);

            // Create some room for the checkbox. 
            var previous = headerElement.ChildElements[1];
            var rect = previous.Rect;
            int width = checkElement.CheckSize.Width;
            rect.Width -= width;
            rect.X += width;
            previous.Rect = rect;

            checkElement.ElementClick += checkElement_ElementClick;

            // A rebuilt header replaces the stored element for its key, and a state saved earlier
            // is put back on the new element.
            checkBoxes[group.Key] = checkElement;

            if (checkStates.TryGetValue(group.Key, out CheckState checkState))
            {
                checkElement.CheckState = checkState;
            }
        }

        private void checkElement_ElementClick(object sender, UIElementEventArgs e)
        {
            // Returns at once while a click is already being handled. The flag is reset in
            // finally, even when a hook throws.
            if (handlingCheckEvent)
            {
                return;
            }

            handlingCheckEvent = true;

            try
            {
                var group = e.Element.Parent.GetContext(typeof(UltraExplorerBarGroup)) as
                   UltraExplorerBarGroup;
                if (group == null)
                {
                    return;
                }

                if (!(e.Element is CheckBoxUIElement checkElement))
                {
                    return;
                }

                // If a hook sets cancel, the box is reset to the stored state. Otherwise the
                // element's state is stored before OnCheckElementClicked runs, so the hook reads
                // the new value through GetCheckState.
                bool cancel = false;
                BeforeCheckChanged(group, ref cancel);
                if (cancel)
                {
                    checkElement.CheckState = GetCheckState(group.Key);
                }
                else
                {
                    checkStates[group.Key] = checkElement.CheckState;
                    OnCheckElementClicked(group);
                }
            }
            finally
            {
                handlingCheckEvent = false;
            }
        }

        public CheckState GetCheckState(string groupKey)
        {
            if (checkStates.TryGetValue(groupKey, out CheckState checkState))
            {
                return checkState;
            }

            // Groups that were never clicked or set report Unchecked.
            return CheckState.Unchecked;
        }

        public void SetCheckState(string groupKey, CheckState checkState)
        {
            // The state is stored even when no box exists yet, so a header built later shows it.
            checkStates[groupKey] = checkState;

            if (!checkBoxes.TryGetValue(groupKey, out CheckBoxUIElement checkElement))
            {
                return;
            }

            checkElement.CheckState = checkState;
        }

        #region IUIElementCreationFilter Members

        /// <summary>
        /// Returning false leaves the default child elements to be created.
        /// </summary>
        public bool BeforeCreateChildElements(Infragistics.Win.UIElement parent)
        {
            return false;
        }

        #endregion

        #region CheckState handling

        protected virtual bool OnCreateHeader(UltraExplorerBarGroup group)
        {
            return true;
        }

        protected virtual void BeforeCheckChanged(UltraExplorerBarGroup group, ref bool cancel)
        {
        }

        protected virtual void OnCheckElementClicked(UltraExplorerBarGroup group)
        {
        }

        #endregion
    }
}
