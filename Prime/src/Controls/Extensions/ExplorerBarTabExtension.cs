/*
 * Moves keyboard focus between an UltraExplorerBar's group headers and the controls inside group
 * containers when Tab or Shift+Tab is pressed. The constructor hooks Enter on the bar, Leave on
 * qualifying group containers and Enter on their direct child controls. The host must forward its
 * command keys to ProcessCmdKey, so that Tab from the bar itself jumps into a group's controls.
 * Entering the bar and leaving a container are steered by key state read through the WPF Keyboard
 * class.
 */
using Infragistics.Win.UltraWinExplorerBar;
using System;
using System.Windows.Forms;
using WPF = System.Windows.Input;

namespace Prime.Client.Controls.Extensions
{
    public class ExplorerBarTabExtension
    {
        private readonly UltraExplorerBar explorerBar;

        /// <summary>
        /// Only groups that have a container are wired up, and only if their own style is
        /// Office2007, or if their style is ExplorerBar while the bar's group style is Office2007.
        /// ProcessExplorerTab applies the same style test. Groups added after construction are not
        /// hooked.
        /// </summary>
        public ExplorerBarTabExtension(UltraExplorerBar explorerBar)
        {
            this.explorerBar = explorerBar;
            this.explorerBar.Enter += OnUltraExplorerBarEnter;

            var explorerBarGroupStyle = this.explorerBar.GroupSettings.Style;
            foreach (var group in this.explorerBar.Groups)
            {
                if (group.Container == null) continue;

                if (group.Settings.Style != GroupStyle.Office2007 &&
                    (explorerBarGroupStyle != GroupStyle.Office2007 ||
                     group.Settings.Style != GroupStyle.ExplorerBar)) continue;

                group.Container.Leave += OnContainerLeave;
                foreach (Control item in group.Container.Controls)
                {
                    item.Enter += OnExplorerBarControlEnter;
                }
            }
        }

        /// <summary>
        /// Returns true when the key was consumed. Keys are handled only when the message is
        /// addressed to the bar's own handle, not to a control inside a container.
        /// </summary>
        public bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.HWnd != explorerBar.Handle)
            {
                return false;
            }

            if (keyData == Keys.Tab)
            {
                return ProcessExplorerTab(false);
            }

            // LButton | Back has the same value as Tab, so this combination is Shift+Tab.
            if (keyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                return ProcessExplorerTab(true);
            }

            return false;
        }

        /// <summary>
        /// Selects the same child as the public extension with both filters true: the selectable
        /// tab stop with the lowest TabIndex, ties going to the earliest child.
        /// </summary>
        private static Control FindFirstChildControlByTabIndex(Control control)
        {
            if (control.Controls.Count <= 0)
            {
                return null;
            }

            Control found = null;
            int max = int.MaxValue;
            for (int i = 0; i < control.Controls.Count; i++)
            {
                Control child = control.Controls[i];
                if (!child.CanSelect || !child.TabStop)
                {
                    continue;
                }

                if (child.TabIndex >= max)
                {
                    continue;
                }

                max = child.TabIndex;
                found = child;
            }

            return found;
        }

        /// <summary>
        /// Picks the direct child with the highest TabIndex among tab stops, without testing
        /// CanSelect. It then walks backwards through that child's own tab order while the visited
        /// controls are its direct children, keeping the most recently visited tab stop. If none is
        /// met, the child itself is returned.
        /// </summary>
        private static Control FindLastChildControlByTabIndex(Control control)
        {
            if (control.Controls.Count <= 0)
            {
                return null;
            }

            Control found = null;
            int max = int.MinValue;
            for (int i = 0; i < control.Controls.Count; i++)
            {
                Control child = control.Controls[i];
                if (!child.TabStop)
                {
                    continue;
                }

                if (child.TabIndex <= max)
                {
                    continue;
                }

                max = child.TabIndex;
                found = child;
            }

            if (found == null)
            {
                return null;
            }

            Control previous = null;
            for (Control y = found.GetNextControl(found, false); y != null && y.Parent == found; y = found.GetNextControl(y, false))
            {
                if (y.TabStop)
                {
                    previous = y;
                }
            }

            return previous ?? found;
        }
        
        /// <summary>
        /// Finds the group owning the container by reference. The container's parent is cast to
        /// UltraExplorerBar, so this expects a container hosted directly in a bar.
        /// </summary>
        private UltraExplorerBarGroup FindGroup(UltraExplorerBarContainerControl container)
        {
            UltraExplorerBarGroup found = null;
            foreach (var item in ((UltraExplorerBar)container.Parent).Groups)
            {
                if (item.Container != container)
                {
                    continue;
                }

                found = item;
                break;
            }

            return found;
        }

        /// <summary>
        /// Acts only when the container is left while Tab is held down; other focus changes are
        /// ignored. The direction comes from whether the left Shift key is down.
        /// </summary>
        private void OnContainerLeave(object sender, EventArgs e)
        {
            if (!WPF.Keyboard.IsKeyDown(WPF.Key.Tab))
            {
                return;
            }

            bool shift = WPF.Keyboard.IsKeyDown(WPF.Key.LeftShift);

            var container = sender as UltraExplorerBarContainerControl;
            if (container == null)
            {
                return;
            }

            var group = FindGroup(container);
            if (group == null)
            {
                return;
            }

            if (!shift) // Move to the next group in the explorer bar.
            {
                int index = group.Index + 1;
                // Leaving the last group's container forwards changes nothing here.
                if (index >= explorerBar.Groups.Count)
                {
                    return;
                }
                var next = explorerBar.Groups[index];
                next.Active = true;
                next.Selected = true;

                explorerBar.Focus();

                next.EnsureGroupHeaderInView();
            }
            else
            {
                // Going backwards, the group whose container was left is reactivated and the bar
                // is focused, which returns to that group's own header.
                int index = group.Index;
                if (index >= explorerBar.Groups.Count)
                {
                    return;
                }

                var next = explorerBar.Groups[index];
                next.Active = true;

                explorerBar.Focus();
                    
                next.EnsureGroupHeaderInView();
            }
        }

        private void OnExplorerBarControlEnter(object sender, EventArgs e)
        {
            explorerBar.EnsureActiveControlInView(true);
        }

        /// <summary>
        /// Forward entry by Tab activates the first group and focuses the bar. Entry with Shift
        /// activates the last group and focuses its last tab-stop control. If that group has no
        /// container or no such control, the bar is focused and the group header is scrolled into
        /// view instead.
        /// </summary>
        private void OnUltraExplorerBarEnter(object sender, EventArgs e)
        {
            if (!WPF.Keyboard.IsKeyDown(WPF.Key.Tab))
            {
                return;
            }

            if (explorerBar.Groups.Count == 0)
            {
                return;
            }

            if (WPF.Keyboard.IsKeyDown(WPF.Key.LeftShift))
            {
                var group = explorerBar.Groups[explorerBar.Groups.Count - 1];
                group.Active = true;

                var control = group.Container != null ? FindLastChildControlByTabIndex(group.Container) : null;
                if (control != null)
                {
                    control.Focus();
                    explorerBar.EnsureActiveControlInView();
                }
                else
                {
                    explorerBar.Focus();
                    group.EnsureGroupHeaderInView();
                }
                    
                return;
            }

            var first = explorerBar.Groups[0];
            first.Active = true; 
            first.EnsureGroupHeaderInView();

            explorerBar.Focus();
        }

        /// <summary>
        /// Tab from an expanded active group focuses the container control with the lowest
        /// TabIndex. Shift+Tab moves into the previous group's container at its last control,
        /// provided that group is expanded. Every unmet condition returns false, reporting the key
        /// as not handled.
        /// </summary>
        private bool ProcessExplorerTab(bool shift)
        {
            var group = explorerBar.ActiveGroup;
            if (group == null)
            {
                return false;
            }

            var groupStyle = explorerBar.GroupSettings.Style;
            if (!shift)
            {
                if (!group.Expanded)
                {
                    return false;
                }

                if (group.Container == null)
                {
                    return false;
                }

                if (group.Settings.Style != GroupStyle.Office2007 &&
                    (groupStyle != GroupStyle.Office2007 ||
                     group.Settings.Style != GroupStyle.ExplorerBar))
                {
                    return false;
                }

                var control = FindFirstChildControlByTabIndex(group.Container);
                if (control == null)
                {
                    return false;
                }
                control.Focus();

                return true;
            }

            // The first group has no previous group, so Shift+Tab is not handled there.
            int index = group.Index - 1;
            if (index < 0)
            {
                return false;
            }

            var prev = explorerBar.Groups[index];
            if (!prev.Expanded)
            {
                return false;
            }

            if (prev.Container == null)
            {
                return false;
            }

            if (prev.Settings.Style != GroupStyle.Office2007 &&
                (groupStyle != GroupStyle.Office2007 ||
                 prev.Settings.Style != GroupStyle.ExplorerBar))
            {
                return false;
            }

            var previousControl = FindLastChildControlByTabIndex(prev.Container);
            if (previousControl == null)
            {
                return false;
            }

            prev.Active = true; // This sets the focus to the group header again.

            previousControl.Select();
            previousControl.Focus();

            explorerBar.EnsureActiveControlInView(true);

            return true;
        }
    }
}
