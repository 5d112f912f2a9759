/*
 * Describes a main-form content view: its key and display type, layout and data updates from a
 * menu item, focus, hiding and activation. A separate handler receives item-selection changes with
 * the view name and the old and new menu items.
 */
using System.Windows;
using System.Windows.Controls;
using Prime.Client.Controls.ProjectTasks;
using Prime.Client.Controls.Menu;

namespace Prime.Client.Controls.MainForm.Base {
    public interface IContentControl {

        string DisplayType { get; set; }

        ISelectedItemHandler ItemHandler { get; set; }

        string Key { get; set; }

        MenuDependencyItem CurrentMenuItem { get; }

        void UpdateIsActive(bool deactivate);

        void InitializeLayout();

        void UpdateData(MenuDependencyItem currentItem);

        void Hide();

        bool FocusChild(object node, bool showInactive);

        void ReFocus();

        bool EnsureItemselected();

        void ClearLoad();
    }

    public interface ISelectedItemHandler {

        void ItemSelected(string view, MenuDependencyItem oldItem, MenuDependencyItem newItem);

    }
}
