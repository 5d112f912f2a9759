/*
 * Recomputes the ribbon commands from MenuManager's two selections: the current item and the
 * current tree item. The ReferenceData of each selection is wrapped in a
 * PrimeStructureDescription. Its ids, names and active flags are combined with privileges from
 * PrimeCache.Instance and with client and user interface settings. Each block writes Header,
 * Visible, Enabled, ToolTip and image into MenuManager.MenuItems, and later blocks read values
 * that earlier blocks wrote, so the order of the blocks matters. Afterwards every entry of
 * mainCommands is cleared and checked against activationEntities, the parent menus follow their
 * children, and mainContent.Header is written last.
 */
using Prime.Common;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Ribbon;
using System.Security.Principal;
using Prime.Client.Controls.TreeViews.Nodes.OrganizationTree;
using MainSettingsLib = Prime.Client.MainSettings;
using MainSettings = Prime.Client.MainSettings.PrimeClientSettings;
using PrimeCache = Prime.Client.Caching.CacheManager;
using MenusLayoutCommands = Prime.CacheProxies.UserSettings.MenusLayoutCommandNames;
namespace Prime.Client
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : XamRibbonWindow
    {
        /// <summary>
        /// Rebuilds the header, visibility, enabled state, tooltip and image of every ribbon
        /// command from two selections. MenuManager.CurrentItem drives the edit, create, delete and
        /// report commands. MenuManager.CurrentTreeItem drives the "show inactive" toggles and the
        /// window header. The whole body sits in one try block, so an exception partway through
        /// leaves the items before it updated and the items after it in their previous state.
        /// </summary>
        private void UpdateMenu()
        {
            // if the MenuManager is not yet set up, return
            try
            {
                // With no current item the method returns before touching any command, so the menu
                // keeps whatever state it had before.
                if (MenuManager.CurrentItem == null) return;
                // ReferenceData is the object behind the selected menu entry. A selection whose
                // ReferenceData is null ends the update on the next line, before any command has
                // been written, so the ribbon keeps its earlier state.
                var current = MenuManager.CurrentItem.ReferenceData;
                // This return and the one for the tree item both leave every command, both parent
                // menus and mainContent.Header untouched. Nothing is written until both
                // descriptions exist.
                if (current == null) return;
                // A BranchFolder is replaced by the string "orga" before the description is built,
                // so PrimeStructureDescription receives the string and never the folder object.
                // The tree selection is treated the same way below.
                var currentData = current is BranchFolder ? "orga" : (object)current;
                // Every edit, create, delete, report and assignment block below reads this one
                // description. All of them therefore judge the same snapshot of the current item.
                // The cache instance is passed in together with the data.
                var currentItem = new PrimeStructureDescription(currentData, PrimeCache.Instance);
                // The selection type comes from the menu entry, not from the data object, so the
                // same kind of data can be described differently depending on where it was
                // selected.
                var currentSelectionType = MenuManager.CurrentItem.PrimeSelectionType;
                currentItem.SelectionType = currentSelectionType;
                // ApplySelectionType runs only after SelectionType has been assigned. The
                // description's properties are first read after this call, so every later check
                // sees the applied type.
                currentItem.ApplySelectionType();
                // The null-conditional means a missing tree item also ends the update. The current
                // item's description has already been built at this point, but nothing in the menu
                // has been written yet.
                var currentTree = MenuManager.CurrentTreeItem?.ReferenceData;
                if (currentTree == null) return;
                // The BranchFolder substitution is repeated for the tree data. A folder selected
                // in either place becomes the string "orga" before its description is built.
                var currentTreeData = currentTree is BranchFolder ? "orga" : (object)currentTree;
                // A second, independent description is built for the tree selection. It feeds the
                // show-inactive toggles, the ShowHours visibility and the first half of the
                // content header. The first description feeds everything else, and the two may
                // describe different objects.
                var currentTreeItem = new PrimeStructureDescription(currentTreeData, PrimeCache.Instance);
                var currentTreeSelectionType = MenuManager.CurrentTreeItem.PrimeSelectionType;
                // As with the current item, the type comes from the tree's menu entry and is
                // applied before the description is read. The ShowInActivePriceList,
                // ShowInActiveProjectTask, ShowInActiveEmployee,
                // ShowInActiveEmployeeActivityTypeAssignment and ShowHours visibilities compare
                // against it.
                currentTreeItem.SelectionType = currentTreeSelectionType;
                currentTreeItem.ApplySelectionType();
                // This is an exact key comparison. The report commands below compare against
                // "Organization" instead, so any other key counts as neither tab.
                var isProjectTab = navigationPane.CurrentKey == "Projects";
                // Categories count as shown only when both the user interface setting and the
                // global WithCategories setting are on.
                var show_Categories = MainSettingsLib.UserInterfaceSettings.Instance.ShowCategories && PrimeCache.Instance.PrimeSettings.WithCategories;
                // Each article and noun pair is chosen by IsProduct, so one set of tooltip
                // templates serves both customers and products.
                var customer = currentItem.IsProduct ? "Das " : "Der ";
                var cust = currentItem.IsProduct ? "das " : "den ";
                // dasKunde and dasNeueKunde are combined in the rights message. For a product,
                // "ein " + "neues " (after ToLower) + "Produkt" gives "ein neues Produkt". For a
                // customer the same pieces give "einen neuen Kunden".
                var dasKunde = currentItem.IsProduct ? "ein " : "einen ";
                // dasNeueKunde stands capitalised at the start of the enabled NewCustomer tooltip
                // and is lower-cased inside the rights message, so one value serves both
                // positions.
                var dasNeueKunde = currentItem.IsProduct ? "Neues " : "Neuen ";
                // kunde is the singular noun used in the headers and in the deactivated messages:
                // "Kunde" for customers and "Produkt" for products.
                var kunde = currentItem.IsProduct ? "Produkt" : "Kunde";
                // kunden and kunden2 differ only for products. A customer yields "Kunden" in both.
                // A product yields the singular "Produkt" in kunden and the plural "Produkte" in
                // kunden2, and the show-inactive header and tooltip use the plural.
                var kunden = currentItem.IsProduct ? "Produkt" : "Kunden";
                var kunden2 = currentItem.IsProduct ? "Produkte" : "Kunden";
                // The quote is left open on purpose, and every caller appends the closing "'". For
                // a customer named X the result is "Der Kunden: 'X", and appending "' bearbeiten"
                // gives "Der Kunden: 'X' bearbeiten". For a product it is "Das Produkt: 'X".
                var the_customer = customer + kunden + ": '" + currentItem.CustomerName;
                // This header is a fixed text. Most other commands join a noun with one of the
                // command name fields, such as newCommandName or editCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.EditCategory].Header = "Kategorien bearbeiten";
                // Visibility needs both the project tab and CanEditCategoryStructure from the
                // client settings. The selection takes no part in either value of this command.
                MenuManager.MenuItems[MenusLayoutCommands.EditCategory].Visible = isProjectTab && MainSettings.PrimeClientSettings.Instance.CanEditCategoryStructure;
                // Enabled ignores the tab, while Visible also requires the project tab. On any
                // other tab the command is therefore hidden but still enabled, and its tooltip
                // shows the edit text instead of the rights message.
                MenuManager.MenuItems[MenusLayoutCommands.EditCategory].Enabled = MainSettings.PrimeClientSettings.Instance.CanEditCategoryStructure;
                // This tooltip reads the Enabled value assigned on the line before it. The same
                // holds for every command below: Enabled must be set before ToolTip, or the
                // tooltip describes the previous selection.
                MenuManager.MenuItems[MenusLayoutCommands.EditCategory].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.EditCategory].Enabled) ? "Prime Kategorien bearbeiten:\nDie Bereiche Intern, Kunde und Produkt lassen sich in Kategorien gliedern.\nDie Bearbeitung der Kategorien wird durch diese Funktion aufgerufen" : "Sie haben nicht das Recht Kategorien zu bearbeiten";
                // SetImage takes an image key. This key is fixed, whereas the customer commands
                // below choose their keys from IsProduct.
                MenuManager.MenuItems[MenusLayoutCommands.EditCategory].SetImage("EditCategory");
                // The suffix is empty when categories are hidden or the item has no category
                // (CategoryId -1). Otherwise it reads " in Kategorie: 'Name'".
                var category = show_Categories && currentItem.CategoryId != -1 ? " in Kategorie: '" + currentItem.CategoryName + "'" : string.Empty;
                // If newCommandName holds some verb V, a product gives the header "Produkt V" and
                // a customer gives "Kunde V".
                MenuManager.MenuItems[MenusLayoutCommands.NewCustomer].Header = kunde + " " + newCommandName;
                // The single & does not short-circuit and binds tighter than &&, so this evaluates
                // as (!IsIntern & isProjectTab) && EditCustomers. Both operands are plain bools,
                // so the result is the same as with &&.
                MenuManager.MenuItems[MenusLayoutCommands.NewCustomer].Visible = !currentItem.IsIntern & isProjectTab && PrimeCache.Instance.UserInfo.Privileges.EditCustomers;
                // Enabled can only be true when the command is visible. Visibility needs
                // EditCustomers, and enabling additionally needs CreateCustomers.
                MenuManager.MenuItems[MenusLayoutCommands.NewCustomer].Enabled = MenuManager.MenuItems[MenusLayoutCommands.NewCustomer].Visible && PrimeCache.Instance.UserInfo.Privileges.CreateCustomers;
                // Traced for a product in category "A" with categories shown: enabled gives "Neues
                // Produkt in Kategorie: 'A' anlegen", and disabled gives "Sie haben unzureichende
                // Rechte um ein neues Produkt in Kategorie: 'A' anzulegen". Enabled is false
                // whenever the command is hidden, so a hidden command also carries the rights
                // message, even when the tab or IsIntern is the cause.
                MenuManager.MenuItems[MenusLayoutCommands.NewCustomer].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.NewCustomer].Enabled) ? dasNeueKunde + kunden + category + " anlegen" : "Sie haben unzureichende Rechte um " + dasKunde + dasNeueKunde.ToLower() + kunden + category + " anzulegen";
                // The image key switches with IsProduct between "NewProduct" and "NewCustomer",
                // just as the header and tooltip switch their nouns.
                MenuManager.MenuItems[MenusLayoutCommands.NewCustomer].SetImage(currentItem.IsProduct ? "NewProduct" : "NewCustomer");
                // The CreateCustomers privilege alone grants full rights. Without it, the user
                // needs EditCustomers and must be responsible for this customer. The
                // responsibility check still runs when CustomerId is -1.
                var fullCustomerRights = PrimeCache.Instance.UserInfo.Privileges.CreateCustomers || (PrimeCache.Instance.UserInfo.Privileges.EditCustomers && PrimeCache.Instance.IsEmployeeResponsibleForCustomer(PrimeCache.Instance.UserInfo.Id, currentItem.CustomerId));
                // The header uses the singular noun, so a customer gives "Kunde " +
                // editCommandName and a product gives "Produkt " + editCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.EditCustomer].Header = kunde + " " + editCommandName;
                // A CustomerId of -1 means no customer is selected, and internal items never show
                // customer commands.
                MenuManager.MenuItems[MenusLayoutCommands.EditCustomer].Visible = !currentItem.IsIntern && currentItem.CustomerId != -1 && (
                    PrimeCache.Instance.UserInfo.Privileges.CreateCustomers || PrimeCache.Instance.UserInfo.Privileges.EditCustomers);
                // The & evaluates fullCustomerRights, a bool computed earlier, so skipping the
                // short-circuit has no side effect.
                MenuManager.MenuItems[MenusLayoutCommands.EditCustomer].Enabled = (MenuManager.MenuItems[MenusLayoutCommands.EditCustomer].Visible && currentItem.CustomerActive)
                    & fullCustomerRights;
                // Tooltip order: an enabled command gives the edit text, an active customer whose
                // command is disabled gives the rights message, and an inactive customer gives the
                // deactivated message.
                MenuManager.MenuItems[MenusLayoutCommands.EditCustomer].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.EditCustomer].Enabled) ? the_customer + "' bearbeiten" : (currentItem.CustomerActive) ? "Sie haben unzureichende Rechte um " + the_customer + "' zu bearbeiten!" : customer + kunde + ": '" + currentItem.CustomerName + "' ist deaktiviert und kann daher nicht bearbeitet werden!";
                // The image key follows the kind of item: "EditProduct" for products and
                // "EditCustomer" otherwise. The Delete and Deactivate commands below build their
                // keys the same way.
                MenuManager.MenuItems[MenusLayoutCommands.EditCustomer].SetImage(currentItem.IsProduct ? "EditProduct" : "EditCustomer");
                // The delete header is built like the edit header, from the singular noun and
                // deleteCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteCustomer].Header = kunde + " " + deleteCommandName;
                // Delete takes its visibility from the Edit command, so it must be set after Edit.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteCustomer].Visible = MenuManager.MenuItems[MenusLayoutCommands.EditCustomer].Visible;
                // Unlike Edit, this does not check CustomerActive. The delete command can
                // therefore be enabled for an inactive customer as long as the edit command is
                // visible and fullCustomerRights holds.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteCustomer].Enabled = MenuManager.MenuItems[MenusLayoutCommands.DeleteCustomer].Visible
                    & fullCustomerRights;
                MenuManager.MenuItems[MenusLayoutCommands.DeleteCustomer].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.DeleteCustomer].Enabled) ? the_customer + "' löschen" : "Sie haben unzureichende Rechte um " + the_customer + "' zu löschen!";
                // "DeleteProduct" or "DeleteCustomer", chosen by IsProduct, as for the other
                // customer commands.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteCustomer].SetImage(currentItem.IsProduct ? "DeleteProduct" : "DeleteCustomer");
                // This assignment replaces the tooltip built two lines above, so the delete
                // command always ends up with this fixed text.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteCustomer].ToolTip = "Kunde kann nicht gelöscht werden";
                // The header flips with the customer state: an active customer offers
                // deactivation, an inactive one offers activation.
                var cust_State = currentItem.CustomerActive ? deactivateCommandName : activateCommandName;
                // The state word and this image prefix are both taken from CustomerActive. The
                // header, the tooltip and the image key therefore always name the same action.
                var cust_State_Image = currentItem.CustomerActive ? "Deactivate" : "Activate";
                // For an active customer the header reads "Kunde " + deactivateCommandName. For an
                // inactive one it reads "Kunde " + activateCommandName. A product uses "Produkt "
                // instead.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateCustomer].Header = kunde + " " + cust_State;
                // Deactivate mirrors Edit's visibility. It is hidden for internal items, for items
                // without a customer, and for users who have neither CreateCustomers nor
                // EditCustomers.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateCustomer].Visible = MenuManager.MenuItems[MenusLayoutCommands.EditCustomer].Visible;
                // Enabling also skips CustomerActive. For an inactive customer the command stays
                // enabled and its header offers activation, provided the command is visible and
                // fullCustomerRights holds.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateCustomer].Enabled = MenuManager.MenuItems[MenusLayoutCommands.DeactivateCustomer].Visible
                    & fullCustomerRights;
                // The enabled text starts with the plural noun and no article, followed by the
                // name and cust_State. The disabled text reuses the_customer and places cust_State
                // after "zu".
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateCustomer].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.DeactivateCustomer].Enabled) ? kunden + ": '" + currentItem.CustomerName + "' " + cust_State : "Sie haben unzureichende Rechte um " + the_customer + "' zu " + cust_State + "!";
                // The image key is assembled from parts, for example "Deactivate" + "Customer"
                // gives "DeactivateCustomer".
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateCustomer].SetImage(cust_State_Image + (currentItem.IsProduct ? "Product" : "Customer"));
                // The stored toggle that is read depends on categories. With categories shown and
                // a category selected in the tree, a per-category key is read. Otherwise a
                // per-type key is read, "1" for products and "0" for customers.
                var show_Inactive = show_Categories && currentTreeItem.CategoryId != -1 ? MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActiveCustomer", currentTreeItem.CategoryId.ToString()) :
                    MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActiveCategoryType", currentTreeItem.IsProduct ? "1" : "0");
                // && binds tighter than ||, so the first group reduces to "categories hidden, or
                // the tree item has a category".
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveCustomer].Visible = (show_Categories && currentTreeItem.CategoryId != -1 || !show_Categories) && isProjectTab && !currentTreeItem.IsIntern;
                // The show-inactive toggles are set to Enabled = true; only their visibility
                // depends on the selection. The same assignment is made for every other
                // ShowInActive command and for ShowCategories and ShowHours.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveCustomer].Enabled = true;
                // The chosen format string receives the plural noun as its placeholder.
                // show_Inactive selects which of the two command names is used.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveCustomer].Header = string.Format((show_Inactive) ? showInactiveCommandName : showActiveCommandName, kunden2);
                // The category suffix comes from currentItem. The stored toggle, the visibility
                // and the image are taken from currentTreeItem.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveCustomer].ToolTip = string.Format((show_Inactive) ? showInactiveCommandToolTip : showActiveCommandToolTip, kunden2 + category);
                // For example, a product tree item with show_Inactive true gives "ShowInActive" +
                // "Product" = "ShowInActiveProduct". A customer with show_Inactive false gives
                // "ShowActiveCustomer".
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveCustomer].SetImage(((show_Inactive) ? "ShowInActive" : "ShowActive") + (currentTreeItem.IsProduct ? "Product" : "Customer"));
                // The variable is reused here and now holds the category display state, not an
                // inactive toggle.
                show_Inactive = MainSettingsLib.UserInterfaceSettings.Instance.ShowCategories;
                // Visibility comes from the client's UseCategories flag and the tab. The earlier
                // show_Categories value, which also needs WithCategories, is not used here.
                MenuManager.MenuItems[MenusLayoutCommands.ShowCategories].Visible = isProjectTab && MainSettings.PrimeClientSettings.Instance.UseCategories;
                // The user interface flag read just above drives the header, the tooltip and the
                // image of this toggle.
                MenuManager.MenuItems[MenusLayoutCommands.ShowCategories].Enabled = true;
                // The header and the tooltip name the opposite of the current state. While
                // categories are shown they offer "Kategorien ausblenden", otherwise "Kategorien
                // anzeigen".
                MenuManager.MenuItems[MenusLayoutCommands.ShowCategories].Header = show_Inactive ? "Kategorien ausblenden" : "Kategorien anzeigen";
                MenuManager.MenuItems[MenusLayoutCommands.ShowCategories].ToolTip = show_Inactive ? "Kategorien ausblenden" : "Kategorien anzeigen";
                // The image follows the same inversion: "HideCategories" while categories are
                // shown, "ShowCategories" while they are hidden.
                MenuManager.MenuItems[MenusLayoutCommands.ShowCategories].SetImage(show_Inactive ? "HideCategories" : "ShowCategories");
                var priceList = "Preisliste";
                // Price list headers use the fixed noun "Preisliste" for customers and products
                // alike.
                MenuManager.MenuItems[MenusLayoutCommands.NewPriceList].Header = "Preisliste " + newCommandName;
                // Visibility needs EditCustomerPriceLists instead of the customer privileges. An
                // internal item or a CustomerId of -1 still hides the command.
                MenuManager.MenuItems[MenusLayoutCommands.NewPriceList].Visible = !currentItem.IsIntern && currentItem.CustomerId != -1 && PrimeCache.Instance.UserInfo.Privileges.EditCustomerPriceLists;
                // Depends on EditCustomer.Enabled, so it must come after the customer block.
                MenuManager.MenuItems[MenusLayoutCommands.NewPriceList].Enabled = MenuManager.MenuItems[MenusLayoutCommands.NewPriceList].Visible && currentItem.CustomerActive && MenuManager.MenuItems[MenusLayoutCommands.EditCustomer].Enabled && PrimeCache.Instance.UserInfo.Privileges.EditCustomerPriceLists;
                // Three outcomes: enabled gives the creation text for the_customer; an active
                // customer whose command is disabled gives the rights text; an inactive customer
                // gives the deactivated text, which names both the customer and the price list.
                MenuManager.MenuItems[MenusLayoutCommands.NewPriceList].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.NewPriceList].Enabled) ? "Neue " + priceList + " für " + the_customer + "' anlegen" : (currentItem.CustomerActive) ? "Sie haben unzureichende Rechte um eine neue " + priceList + " für " + the_customer + "' anzulegen" : customer + kunde + ": '" + currentItem.CustomerName + "' ist deaktiviert, daher kann keine neue " + priceList + " für " + the_customer + "' angelegt werden!";
                // The price list commands use fixed image keys, because the noun does not change
                // between customers and products.
                MenuManager.MenuItems[MenusLayoutCommands.NewPriceList].SetImage("NewPriceList");
                // Price list rights require the customer edit command to be enabled plus the price
                // list privilege.
                var fullPriceListRights = MenuManager.MenuItems[MenusLayoutCommands.EditCustomer].Enabled && PrimeCache.Instance.UserInfo.Privileges.EditCustomerPriceLists;
                // With editCommandName holding some verb V, the header reads "Preisliste V".
                MenuManager.MenuItems[MenusLayoutCommands.EditPriceList].Header = priceList + " " + editCommandName;
                // PriceListId is nullable. Without a value no price list is selected, so the edit,
                // delete and toggle commands stay hidden.
                MenuManager.MenuItems[MenusLayoutCommands.EditPriceList].Visible = !currentItem.IsIntern && currentItem.CustomerId != -1 && currentItem.PriceListId.HasValue && PrimeCache.Instance.UserInfo.Privileges.EditCustomerPriceLists;
                // Both CustomerActive and fullPriceListRights must hold. fullPriceListRights
                // already includes EditCustomer.Enabled, which requires an active customer, so the
                // customer state is tested twice on this path.
                MenuManager.MenuItems[MenusLayoutCommands.EditPriceList].Enabled = (MenuManager.MenuItems[MenusLayoutCommands.EditPriceList].Visible && currentItem.CustomerActive)
                    & fullPriceListRights;
                // The nested conditionals pick the message from customer state. The final branch
                // applies when the customer is inactive.
                MenuManager.MenuItems[MenusLayoutCommands.EditPriceList].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.EditPriceList].Enabled) ? priceList + ": '" + currentItem.PriceListName + "' bearbeiten" :
                    (currentItem.CustomerActive) ? "Sie haben unzureichende Rechte um die " + priceList + ": '" + currentItem.PriceListName + "' zu bearbeiten!" :
                    (currentItem.CustomerActive) ? priceList + ": '" + currentItem.PriceListName + "' ist deaktiviert und kann daher nicht bearbeitet werden!" : customer + kunde + ": '" + currentItem.CustomerName + "' ist deaktiviert, daher kann die " + priceList + ": '" + currentItem.PriceListName + "' nicht bearbeitet werden!";
                MenuManager.MenuItems[MenusLayoutCommands.EditPriceList].SetImage("EditPriceList");
                // The header is built the same way as the edit header, with deleteCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.DeletePriceList].Header = priceList + " " + deleteCommandName;
                // Delete mirrors the visibility of the edit command, so it also needs a
                // PriceListId value. It is evaluated after EditPriceList for that reason.
                MenuManager.MenuItems[MenusLayoutCommands.DeletePriceList].Visible = MenuManager.MenuItems[MenusLayoutCommands.EditPriceList].Visible;
                // As with customers, enabling delete does not test CustomerActive directly.
                // fullPriceListRights still carries that test through EditCustomer.Enabled.
                MenuManager.MenuItems[MenusLayoutCommands.DeletePriceList].Enabled = MenuManager.MenuItems[MenusLayoutCommands.DeletePriceList].Visible
                    & fullPriceListRights;
                MenuManager.MenuItems[MenusLayoutCommands.DeletePriceList].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.DeletePriceList].Enabled) ? priceList + ": '" + currentItem.PriceListName + "' löschen" : "Sie haben unzureichende Rechte um " + priceList + ": '" + currentItem.PriceListName + "' zu löschen!";
                // Fixed key "DeletePriceList".
                MenuManager.MenuItems[MenusLayoutCommands.DeletePriceList].SetImage("DeletePriceList");
                // Replaces the tooltip built two lines above, so the delete tooltip is always this
                // fixed text.
                MenuManager.MenuItems[MenusLayoutCommands.DeletePriceList].ToolTip = "Preisliste kann nicht gelöscht werden";
                // The toggle is keyed by the tree item's customer id, which gives the key "-1"
                // when no customer is selected.
                show_Inactive = MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActivePriceList", currentTreeItem.CustomerId.ToString());
                // Visible only when the tree item carries a customer and the tree selection is a
                // customer or a price list. Any other selection type hides the toggle even when a
                // customer id is known.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActivePriceList].Visible = currentTreeItem.CustomerId != -1 && (
                    currentTreeItem.SelectionType == PrimeSelectionType.Customer || currentTreeItem.SelectionType == PrimeSelectionType.PriceList);
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActivePriceList].Enabled = true;
                // The placeholder receives "Preislisten". The header is showInactiveCommandName or
                // showActiveCommandName formatted with that word, chosen by the stored toggle.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActivePriceList].Header = string.Format((show_Inactive) ? showInactiveCommandName : showActiveCommandName, "Preislisten");
                // The stored toggle is keyed by the tree item's customer id, while the tooltip
                // names the current item's customer through the_customer.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActivePriceList].ToolTip = string.Format((show_Inactive) ? showInactiveCommandToolTip : showActiveCommandToolTip, "Preislisten für " + the_customer + "'");
                // For example, with show_Inactive true the image key is "ShowInActivePriceList",
                // otherwise "ShowActivePriceList".
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActivePriceList].SetImage(((show_Inactive) ? "ShowInActive" : "ShowActive") + "PriceList");
                // Nullable ToString yields an empty string when there is no value. The command is
                // hidden in that case by the null check below.
                show_Inactive = MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActivePriceListItem", currentTreeItem.PriceListId.ToString());
                // Shown only when a price list exists and the tree selection is a customer or a
                // price list.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActivePriceListItem].Visible = currentTreeItem.CustomerId != -1 && (
                    currentTreeItem.PriceListId != null && (currentTreeItem.SelectionType == PrimeSelectionType.Customer || currentTreeItem.SelectionType == PrimeSelectionType.PriceList));
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActivePriceListItem].Enabled = true;
                // The placeholder is "Preislistenpositionen", formatted into the same pair of
                // command names as the other toggles.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActivePriceListItem].Header = string.Format((show_Inactive) ? showInactiveCommandName : showActiveCommandName, "Preislistenpositionen");
                // For example, with show_Inactive true and price list "P",
                // showInactiveCommandToolTip receives "Preislistenpostionen für Preisliste: 'P' "
                // as its argument.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActivePriceListItem].ToolTip = string.Format((show_Inactive) ? showInactiveCommandToolTip : showActiveCommandToolTip, "Preislistenpostionen für Preisliste: '" + currentTreeItem.PriceListName + "' ");
                // The image key is "ShowInActivePriceListItem" or "ShowActivePriceListItem".
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActivePriceListItem].SetImage(((show_Inactive) ? "ShowInActive" : "ShowActive") + "PriceListItem");
                // German adjective endings differ by case, so three spellings of the internal
                // prefix are kept: Interne, Internes, Internem/Internen.
                var project = (currentItem.IsIntern ? "Interne " : string.Empty) + "Projekt";
                // The plural form is used in the ShowInActiveProject header and tooltip: "Interne
                // Projekte" for internal items and "Projekte" otherwise.
                var projects = (currentItem.IsIntern ? "Interne " : string.Empty) + "Projekte";
                // The neuter form "Internes Projekt" goes into headers and sentence starts.
                // project, without the "s", follows "das" in the rights messages.
                var the_project = (currentItem.IsIntern ? "Internes " : string.Empty) + "Projekt";
                // For an internal item the header becomes "Internes Projekt " + newCommandName.
                // Otherwise it is "Projekt " + newCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.NewProject].Header = the_project + " " + newCommandName;
                // For a customer item this is " für Der Kunden: 'X'". For an internal item with a
                // visible category it is the category suffix, and otherwise it is empty. The
                // ShowInActiveProject tooltip reuses it with "für" replaced by "von". That Replace
                // acts on every occurrence in the string, including any inside names.
                var sidePosTree = !currentItem.IsIntern ? " für " + the_customer + "'" : show_Categories && currentItem.CategoryId != -1 ? " in Kategorie: '" + currentItem.CategoryName + "'" : string.Empty;
                // Internal items need no customer. Others need a customer id other than -1.
                MenuManager.MenuItems[MenusLayoutCommands.NewProject].Visible = (currentItem.IsIntern || currentItem.CustomerId != -1) && PrimeCache.Instance.UserInfo.Privileges.EditProjects;
                // Creating a project requires the item to be internal or the customer to be
                // active, plus either CreateProjects or responsibility for the customer.
                MenuManager.MenuItems[MenusLayoutCommands.NewProject].Enabled = MenuManager.MenuItems[MenusLayoutCommands.NewProject].Visible && (currentItem.IsIntern || currentItem.CustomerActive)
                    && (PrimeCache.Instance.UserInfo.Privileges.CreateProjects || PrimeCache.Instance.IsEmployeeResponsibleForCustomer(PrimeCache.Instance.UserInfo.Id, currentItem.CustomerId));
                // The tooltip branches in three steps. Enabled gives the creation text. An
                // internal item or an active customer gives the rights text. Only an inactive,
                // non-internal customer gives the deactivated text.
                MenuManager.MenuItems[MenusLayoutCommands.NewProject].ToolTip = MenuManager.MenuItems[MenusLayoutCommands.NewProject].Enabled ? "Neues " + the_project + sidePosTree + "' anlegen" :
                    (currentItem.IsIntern || currentItem.CustomerActive) ? "Sie haben unzureichende Rechte um ein neues " + the_project + sidePosTree + "' anzulegen" : customer + kunde + ": '" + currentItem.CustomerName + "' ist deaktiviert, daher kann keine neues " + the_project + sidePosTree + " angelegt werden!";
                // Fixed key "NewProject". The template command below uses the same key.
                MenuManager.MenuItems[MenusLayoutCommands.NewProject].SetImage("NewProject");
                // Templates are added to a customer only, with the rights a new project needs, so
                // this must run after the NewProject lines above.
                MenuManager.MenuItems[MenusLayoutCommands.AddProjectTemplates].Visible = !currentItem.IsIntern && currentItem.CustomerId != -1 && PrimeCache.Instance.UserInfo.Privileges.EditProjects;
                MenuManager.MenuItems[MenusLayoutCommands.AddProjectTemplates].Enabled = MenuManager.MenuItems[MenusLayoutCommands.AddProjectTemplates].Visible && MenuManager.MenuItems[MenusLayoutCommands.NewProject].Enabled;
                // Templates use the same sidePosTree suffix as NewProject. The command is hidden
                // for internal items, so the disabled branches need only CustomerActive to choose
                // between the rights text and the deactivated text.
                MenuManager.MenuItems[MenusLayoutCommands.AddProjectTemplates].ToolTip = MenuManager.MenuItems[MenusLayoutCommands.AddProjectTemplates].Enabled ? "Projektvorlagen" + sidePosTree + " hinzufügen" :
                    currentItem.CustomerActive ? "Sie haben unzureichende Rechte um Projektvorlagen" + sidePosTree + " hinzuzufügen" : customer + kunde + ": '" + currentItem.CustomerName + "' ist deaktiviert, daher können keine Projektvorlagen hinzugefügt werden!";
                // The template command shares the "NewProject" image key.
                MenuManager.MenuItems[MenusLayoutCommands.AddProjectTemplates].SetImage("NewProject");
                // CreateProjects alone grants full rights. Otherwise the user needs EditProjects
                // plus responsibility for the project or for its customer.
                var fullProjectRights = PrimeCache.Instance.UserInfo.Privileges.CreateProjects || (PrimeCache.Instance.UserInfo.Privileges.EditProjects &&
                    (PrimeCache.Instance.IsEmployeeResponsibleForProject(PrimeCache.Instance.UserInfo.Id, currentItem.ProjectId) || PrimeCache.Instance.IsEmployeeResponsibleForCustomer(PrimeCache.Instance.UserInfo.Id, currentItem.CustomerId)));
                // The header uses the_project, so an internal project shows "Internes Projekt " +
                // editCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.EditProject].Header = the_project + " " + editCommandName;
                // Also shown when the customer edit command is enabled, so this must run after the
                // customer block.
                MenuManager.MenuItems[MenusLayoutCommands.EditProject].Visible = currentItem.HasProject && (
                    PrimeCache.Instance.UserInfo.Privileges.CreateProjects || PrimeCache.Instance.UserInfo.Privileges.EditProjects || MenuManager.MenuItems[MenusLayoutCommands.EditCustomer].Enabled);
                // Enabling checks ProjectFullyActive, while the activate/deactivate label below
                // uses ProjectActive.
                MenuManager.MenuItems[MenusLayoutCommands.EditProject].Enabled = (MenuManager.MenuItems[MenusLayoutCommands.EditProject].Visible && currentItem.ProjectFullyActive)
                    & fullProjectRights;
                // Four outcomes in order: enabled; a fully active project with missing rights; a
                // project that is not fully active while the customer is active, reported as a
                // deactivated project; and an inactive customer, reported as the cause. The second
                // text uses project, so an internal item reads "das Interne Projekt".
                MenuManager.MenuItems[MenusLayoutCommands.EditProject].ToolTip = MenuManager.MenuItems[MenusLayoutCommands.EditProject].Enabled ? the_project + ": '" + currentItem.ProjectName + "' bearbeiten" :
                    currentItem.ProjectFullyActive ? "Sie haben unzureichende Rechte um das " + project + ": '" + currentItem.ProjectName + "' zu bearbeiten!" : (currentItem.CustomerActive) ? the_project + ": '" + currentItem.ProjectName + "' ist deaktiviert und kann daher nicht bearbeitet werden!" : kunde + ": '" + currentItem.CustomerName + "' ist deaktiviert, daher kann das " + project + ": '" + currentItem.ProjectName + "' nicht bearbeitet werden!";
                // Fixed key "EditProject".
                MenuManager.MenuItems[MenusLayoutCommands.EditProject].SetImage("EditProject");
                // The header is the_project plus deleteCommandName, for example "Internes Projekt
                // " + deleteCommandName for an internal item.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteProject].Header = the_project + " " + deleteCommandName;
                // Delete follows the visibility of the project edit command.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteProject].Visible = MenuManager.MenuItems[MenusLayoutCommands.EditProject].Visible;
                // Delete depends only on its visibility and on fullProjectRights. The active state
                // of the project is not tested here.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteProject].Enabled = MenuManager.MenuItems[MenusLayoutCommands.DeleteProject].Visible
                    & fullProjectRights;
                MenuManager.MenuItems[MenusLayoutCommands.DeleteProject].ToolTip = MenuManager.MenuItems[MenusLayoutCommands.DeleteProject].Enabled ? the_project + ": '" + currentItem.ProjectName + "' löschen" : "Sie haben unzureichende Rechte um " + the_project + ": '" + currentItem.ProjectName + "' zu löschen!";
                MenuManager.MenuItems[MenusLayoutCommands.DeleteProject].SetImage("DeleteProject");
                // Replaces the tooltip built two lines above, so the delete tooltip is always this
                // fixed text.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteProject].ToolTip = "Projekt kann nicht gelöscht werden";
                // An active project offers deactivateCommandName, an inactive one
                // activateCommandName.
                var project_State = currentItem.ProjectActive ? deactivateCommandName : activateCommandName;
                // The image prefix is taken from the same ProjectActive flag, so image and header
                // always agree.
                var project_State_Image = currentItem.ProjectActive ? "Deactivate" : "Activate";
                // For example, an active internal project gives "Internes Projekt " +
                // deactivateCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateProject].Header = the_project + " " + project_State;
                // Deactivation is shown only when Edit is visible and the customer is active, or
                // when the customer id equals 1.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateProject].Visible = MenuManager.MenuItems[MenusLayoutCommands.EditProject].Visible && (currentItem.CustomerActive || currentItem.CustomerId == 1);
                // Enabling adds only fullProjectRights to the visibility. The command stays
                // enabled for an inactive project, where its header offers activation.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateProject].Enabled = MenuManager.MenuItems[MenusLayoutCommands.DeactivateProject].Visible
                    & fullProjectRights;
                // The enabled text names the project and appends project_State. The disabled text
                // reports missing rights and puts project_State after "zu".
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateProject].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.DeactivateProject].Enabled) ? the_project + ": '" + currentItem.ProjectName + "' " + project_State : "Sie haben unzureichende Rechte um " + the_project + ": '" + currentItem.ProjectName + "' zu " + project_State + "!";
                // The image key joins the state prefix and "Project", for example
                // "ActivateProject" for an inactive project.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateProject].SetImage(project_State_Image + "Project");
                // The key is chosen by the tree item. Customer projects are keyed by customer id.
                // Internal projects with a category are keyed by category id. Internal projects
                // without one use the type key "2", next to "0" and "1" used for customers and
                // products.
                show_Inactive = !currentTreeItem.IsIntern ? MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActiveProject", currentTreeItem.CustomerId.ToString()) :
                    show_Categories && currentTreeItem.CategoryId != -1 ? MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActiveCategory", currentTreeItem.CategoryId.ToString()) :
                    MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActiveCategoryType", "2");
                // For internal items the category rule of ShowInActiveCustomer applies. For others,
                // a customer must be selected and active in the tree.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProject].Visible = (currentItem.HasProject || currentTreeItem.SelectionType == PrimeSelectionType.Project) && (
                    currentTreeItem.IsIntern ? show_Categories && currentTreeItem.CategoryId != -1 || !show_Categories : currentItem.CustomerId != -1 && currentTreeItem.CustomerActive);
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProject].Enabled = true;
                // The plural projects carries the "Interne " prefix for internal items. An
                // internal item therefore gets the chosen command name formatted with "Interne
                // Projekte".
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProject].Header = string.Format((show_Inactive) ? showInactiveCommandName : showActiveCommandName, projects);
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProject].ToolTip = string.Format((show_Inactive) ? showInactiveCommandToolTip : showActiveCommandToolTip, projects + sidePosTree.Replace("für", "von") + "'");
                // The image key is "ShowInActiveProject" or "ShowActiveProject", whether or not
                // the item is internal.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProject].SetImage(((show_Inactive) ? "ShowInActive" : "ShowActive") + "Project");
                // project2 and the_project2 hold the dative forms used after "von" and "vom" in
                // the task and payment tooltips: "von Internem Projekt" and "vom Internen Projekt"
                // for internal items, plain "Projekt" otherwise.
                var project2 = (currentItem.IsIntern ? "Internem " : string.Empty) + "Projekt";
                var the_project2 = (currentItem.IsIntern ? "Internen " : string.Empty) + "Projekt";
                // The header is "Vorgänge " + editCommandName whether or not the item is internal.
                MenuManager.MenuItems[MenusLayoutCommands.EditProjectTask].Header = "Vorgänge " + editCommandName;
                // The task command appears only when a project is selected and
                // PrimeSettings.EntryProcess is on.
                MenuManager.MenuItems[MenusLayoutCommands.EditProjectTask].Visible = currentItem.HasProject && PrimeCache.Instance.PrimeSettings.EntryProcess;
                // Requires the project edit command to be enabled, so it depends on the project
                // block above.
                MenuManager.MenuItems[MenusLayoutCommands.EditProjectTask].Enabled = MenuManager.MenuItems[MenusLayoutCommands.EditProjectTask].Visible
                    && currentItem.ProjectFullyActive && MenuManager.MenuItems[MenusLayoutCommands.EditProject].Enabled && PrimeCache.Instance.UserInfo.Privileges.EditProjects;
                // The tooltip keeps the order used for EditProject: enabled, missing rights,
                // deactivated project, deactivated customer.
                MenuManager.MenuItems[MenusLayoutCommands.EditProjectTask].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.EditProjectTask].Enabled) ? "Vorgänge von " + project2 + ": '" + currentItem.ProjectName + "' bearbeiten" :
                    currentItem.ProjectFullyActive ? "Sie haben unzureichende Rechte um die Vorgänge vom " + the_project2 + ": '" + currentItem.ProjectName + "' zu bearbeiten!" :
                    (currentItem.CustomerActive) ? "Das " + project + ": '" + currentItem.ProjectName + "' ist deaktiviert, daher können die Vorgänge nicht bearbeitet werden!" : kunde + ": '" + currentItem.CustomerName + "' ist deaktiviert, daher können die Vorgänge vom " + the_project2 + ": '" + currentItem.ProjectName + "' nicht bearbeitet werden!";
                // Fixed key "EditProjectTask".
                MenuManager.MenuItems[MenusLayoutCommands.EditProjectTask].SetImage("EditProjectTask");

                // The header is "Zahlungen " + editCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.EditBudget].Header = "Zahlungen " + editCommandName;
                // Needs both the BudgetProject setting and the budget module.
                MenuManager.MenuItems[MenusLayoutCommands.EditBudget].Visible = currentItem.HasProject && PrimeCache.Instance.PrimeSettings.BudgetProject && PrimeCache.Instance.PrimeSettings.ModuleBudget;
                // Same dependency on EditProject.Enabled as the task command.
                MenuManager.MenuItems[MenusLayoutCommands.EditBudget].Enabled = MenuManager.MenuItems[MenusLayoutCommands.EditBudget].Visible
                    && currentItem.ProjectFullyActive && MenuManager.MenuItems[MenusLayoutCommands.EditProject].Enabled && PrimeCache.Instance.UserInfo.Privileges.EditProjects;
                // This tooltip has the same structure as the task tooltip, with "Zahlungen" in
                // place of "Vorgänge". The text for a project that is not fully active starts with
                // "Das " + project.
                MenuManager.MenuItems[MenusLayoutCommands.EditBudget].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.EditBudget].Enabled) ? "Zahlungen von " + project2 + ": '" + currentItem.ProjectName + "' bearbeiten" :
                    currentItem.ProjectFullyActive ? "Sie haben unzureichende Rechte um die Zahlungen vom " + the_project2 + ": '" + currentItem.ProjectName + "' zu bearbeiten!" :
                    (currentItem.CustomerActive) ? "Das " + project + ": '" + currentItem.ProjectName + "' ist deaktiviert, daher können die Zahlungen nicht bearbeitet werden!" : kunde + ": '" + currentItem.CustomerName + "' ist deaktiviert, daher können die Zahlungen vom " + the_project2 + ": '" + currentItem.ProjectName + "' nicht bearbeitet werden!";

                // The task toggle is stored per project id of the tree item.
                show_Inactive = MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActiveProjectTask", currentTreeItem.ProjectId.ToString());
                // Shown only while a project task is selected in the tree.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProjectTask].Visible = currentTreeItem.HasProject && currentTreeItem.SelectionType == PrimeSelectionType.ProjectTask;
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProjectTask].Enabled = true;
                // The placeholder is "Vorgänge". The tooltip below names the tree item's project,
                // the same project whose id keyed the stored toggle.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProjectTask].Header = string.Format((show_Inactive) ? showInactiveCommandName : showActiveCommandName, "Vorgänge");
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProjectTask].ToolTip = string.Format((show_Inactive) ? showInactiveCommandToolTip : showActiveCommandToolTip, "Vorgänge für Projekt: '" + currentTreeItem.ProjectName + "' ");
                // The image key is "ShowInActiveProjectTask" or "ShowActiveProjectTask".
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProjectTask].SetImage(((show_Inactive) ? "ShowInActive" : "ShowActive") + "ProjectTask");

                // The branch, department and employee blocks from here on test BranchId,
                // DepartmentId and EmployeeId against -1 to decide whether that level is part of
                // the selection.
                MenuManager.MenuItems[MenusLayoutCommands.NewBranch].Header = "Filiale " + newCommandName;
                // Branch creation belongs to the organisation tab only, so it is hidden on the
                // project tab.
                MenuManager.MenuItems[MenusLayoutCommands.NewBranch].Visible = !isProjectTab && PrimeCache.Instance.UserInfo.Privileges.EditOrganisationTree;
                // Creating a branch needs no active parent, so Enabled equals Visible. The tooltip
                // therefore shows the rights text whenever the command is hidden, including on the
                // project tab.
                MenuManager.MenuItems[MenusLayoutCommands.NewBranch].Enabled = MenuManager.MenuItems[MenusLayoutCommands.NewBranch].Visible;
                MenuManager.MenuItems[MenusLayoutCommands.NewBranch].ToolTip = !MenuManager.MenuItems[MenusLayoutCommands.NewBranch].Enabled ? "Sie haben nicht das Recht neue Filialen anzulegen" :
                    "Neue Filiale anlegen";
                // Fixed key "NewBranch".
                MenuManager.MenuItems[MenusLayoutCommands.NewBranch].SetImage("NewBranch");
                // The edit header is a fixed text instead of being built from editCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.EditBranch].Header = "Filiale bearbeiten";
                // A BranchId of -1 means no branch is in the selection.
                MenuManager.MenuItems[MenusLayoutCommands.EditBranch].Visible = currentItem.BranchId != -1 && PrimeCache.Instance.UserInfo.Privileges.EditOrganisationTree;
                // Enabled repeats the EditOrganisationTree check that Visible already requires,
                // and adds BranchActive.
                MenuManager.MenuItems[MenusLayoutCommands.EditBranch].Enabled = MenuManager.MenuItems[MenusLayoutCommands.EditBranch].Visible && currentItem.BranchActive && PrimeCache.Instance.UserInfo.Privileges.EditOrganisationTree;
                MenuManager.MenuItems[MenusLayoutCommands.EditBranch].SetImage("EditBranch");
                // An active branch whose command is disabled can only occur while the command is
                // hidden, because Visible already includes the privilege. The rights text covers
                // that case.
                MenuManager.MenuItems[MenusLayoutCommands.EditBranch].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.EditBranch].Enabled) ? "Filiale: '" + currentItem.BranchName + "' bearbeiten" :
                    (currentItem.BranchActive) ? "Sie haben unzureichende Rechte um die Filiale: '" + currentItem.BranchName + "' zu bearbeiten!" : "Filiale: '" + currentItem.BranchName + "' ist deaktiviert und kann daher nicht bearbeitet werden!";
                // The header is "Filiale " + deleteCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteBranch].Header = "Filiale " + deleteCommandName;
                // Delete mirrors the visibility of the edit command.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteBranch].Visible = MenuManager.MenuItems[MenusLayoutCommands.EditBranch].Visible;
                // Visible already implies EditOrganisationTree, so Enabled equals Visible.
                // BranchActive is not tested, and delete can be enabled for an inactive branch.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteBranch].Enabled = MenuManager.MenuItems[MenusLayoutCommands.DeleteBranch].Visible && PrimeCache.Instance.UserInfo.Privileges.EditOrganisationTree;
                MenuManager.MenuItems[MenusLayoutCommands.DeleteBranch].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.DeleteBranch].Enabled) ? "Filiale: '" + currentItem.BranchName + "' löschen" :
                    "Sie haben unzureichende Rechte um die Filiale: '" + currentItem.BranchName + "' zu löschen!";
                MenuManager.MenuItems[MenusLayoutCommands.DeleteBranch].SetImage("DeleteBranch");
                // Replaces the tooltip built just above, so the delete tooltip is always this
                // fixed text.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteBranch].ToolTip = "Filiale kann nicht gelöscht werden";
                // branch_State is taken from BranchActive and drives the header, the tooltip and,
                // through branch_State_Image, the image key.
                var branch_State = currentItem.BranchActive ? deactivateCommandName : activateCommandName;
                var branch_State_Image = currentItem.BranchActive ? "Deactivate" : "Activate";
                // The header is "Filiale " + deactivateCommandName for an active branch and
                // "Filiale " + activateCommandName otherwise.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateBranch].Header = "Filiale " + branch_State;
                // Visibility mirrors EditBranch, so it needs a branch in the selection and
                // EditOrganisationTree.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateBranch].Visible = MenuManager.MenuItems[MenusLayoutCommands.EditBranch].Visible;
                // The privilege is already part of the visibility, so Enabled equals Visible. An
                // inactive branch keeps the command enabled with activateCommandName as its
                // header.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateBranch].Enabled = MenuManager.MenuItems[MenusLayoutCommands.DeactivateBranch].Visible && PrimeCache.Instance.UserInfo.Privileges.EditOrganisationTree;
                // The rights text appears only when the command is hidden, because a visible
                // command is enabled.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateBranch].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.DeactivateBranch].Enabled) ? "Filiale: '" + currentItem.BranchName + "' " + branch_State :
                    "Sie haben unzureichende Rechte um die Filiale: '" + currentItem.BranchName + "' zu " + branch_State + "!";
                // The image key is "DeactivateBranch" or "ActivateBranch".
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateBranch].SetImage(branch_State_Image + "Branch");
                // A single global toggle with the fixed key "0", because branches have no parent
                // to key on.
                show_Inactive = MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActiveBranch", "0");
                // The branch toggle is visible on every tab except the project tab and does not
                // depend on the selection.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveBranch].Visible = !isProjectTab;
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveBranch].Enabled = true;
                // The placeholder is "Filialen". The tooltip below uses the same word.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveBranch].Header = string.Format((show_Inactive) ? showInactiveCommandName : showActiveCommandName, "Filialen");
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveBranch].ToolTip = string.Format((show_Inactive) ? showInactiveCommandToolTip : showActiveCommandToolTip, "Filialen");
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveBranch].SetImage(((show_Inactive) ? "ShowInActive" : "ShowActive") + "Branch");
                // The header is "Abteilung " + newCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.NewDepartment].Header = "Abteilung " + newCommandName;
                // Visibility needs only a BranchId other than -1 and EditOrganisationTree. Whether
                // that branch is active decides Enabled, not Visible.
                MenuManager.MenuItems[MenusLayoutCommands.NewDepartment].Visible = currentItem.BranchId != -1 && PrimeCache.Instance.UserInfo.Privileges.EditOrganisationTree;
                // Creating a department needs an active branch.
                MenuManager.MenuItems[MenusLayoutCommands.NewDepartment].Enabled = MenuManager.MenuItems[MenusLayoutCommands.NewDepartment].Visible && currentItem.BranchActive;
                // Fixed key "NewDepartment".
                MenuManager.MenuItems[MenusLayoutCommands.NewDepartment].SetImage("NewDepartment");
                // Visible already requires the privilege. The rights text therefore appears only
                // when the command is hidden while BranchActive is true.
                MenuManager.MenuItems[MenusLayoutCommands.NewDepartment].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.NewDepartment].Enabled) ? "Neue Abteilung für Filiale: '" + currentItem.BranchName + "' anlegen" :
                    (currentItem.BranchActive) ? "Sie haben unzureichende Rechte um eine neue Abteilung für Filiale: '" + currentItem.BranchName + "' anzulegen" :
                    "Die Filiale: '" + currentItem.BranchName + "' ist deaktiviert, daher kann keine neue Abteilung angelegt werden!";
                // The header is "Abteilung " + editCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.EditDepartment].Header = "Abteilung " + editCommandName;
                // Department commands appear when DepartmentId is not -1. Enabled tests
                // DepartmentFullyActive, while the activate or deactivate label below uses
                // DepartmentActive.
                MenuManager.MenuItems[MenusLayoutCommands.EditDepartment].Visible = currentItem.DepartmentId != -1 && PrimeCache.Instance.UserInfo.Privileges.EditOrganisationTree;
                // The privilege check repeats the one in Visible, so in effect the command is
                // enabled when it is visible and DepartmentFullyActive is true.
                MenuManager.MenuItems[MenusLayoutCommands.EditDepartment].Enabled = MenuManager.MenuItems[MenusLayoutCommands.EditDepartment].Visible && currentItem.DepartmentFullyActive && PrimeCache.Instance.UserInfo.Privileges.EditOrganisationTree;
                // The branch state is checked before the department state, so an inactive branch
                // produces its own message.
                MenuManager.MenuItems[MenusLayoutCommands.EditDepartment].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.EditDepartment].Enabled) ? "Abteilung: '" + currentItem.DepartmentName + "' bearbeiten" :
                    (currentItem.BranchActive) ? ((currentItem.DepartmentFullyActive) ? "Sie haben unzureichende Rechte um die Abteilung: '" + currentItem.DepartmentName + "' zu bearbeiten!" :
                    "Abteilung: '" + currentItem.DepartmentName + "' ist deaktiviert und kann daher nicht bearbeitet werden!") :
                    "Fililale: '" + currentItem.BranchName + "' ist deaktiviert, daher kann die Abteilung: '" + currentItem.DepartmentName + "' nicht bearbeitet werden!";
                // Fixed key "EditDepartment".
                MenuManager.MenuItems[MenusLayoutCommands.EditDepartment].SetImage("EditDepartment");
                // The header is "Abteilung " + deleteCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteDepartment].Header = "Abteilung " + deleteCommandName;
                MenuManager.MenuItems[MenusLayoutCommands.DeleteDepartment].Visible = MenuManager.MenuItems[MenusLayoutCommands.EditDepartment].Visible;
                // Visible already implies the privilege, so Enabled equals Visible. Neither the
                // department state nor the branch state is tested for delete.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteDepartment].Enabled = MenuManager.MenuItems[MenusLayoutCommands.DeleteDepartment].Visible && PrimeCache.Instance.UserInfo.Privileges.EditOrganisationTree;
                MenuManager.MenuItems[MenusLayoutCommands.DeleteDepartment].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.DeleteDepartment].Enabled) ? the_project + ": '" + currentItem.DepartmentName + "' löschen" :
                    "Sie haben unzureichende Rechte um die Abteilung: '" + currentItem.DepartmentName + "' zu löschen!";
                // Fixed key "DeleteDepartment".
                MenuManager.MenuItems[MenusLayoutCommands.DeleteDepartment].SetImage("DeleteDepartment");
                // Replaces the tooltip built above, so the delete tooltip is always this fixed
                // text.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteDepartment].ToolTip = "Abteilung kann nicht gelöscht werden";
                // department_State follows DepartmentActive, which gives the header "Abteilung " +
                // deactivateCommandName or "Abteilung " + activateCommandName.
                var department_State = currentItem.DepartmentActive ? deactivateCommandName : activateCommandName;
                // The image prefix uses the same DepartmentActive flag as the header.
                var department_State_Image = currentItem.DepartmentActive ? "Deactivate" : "Activate";
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateDepartment].Header = "Abteilung " + department_State;
                // Department activation is offered only while its branch is active.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateDepartment].Visible = MenuManager.MenuItems[MenusLayoutCommands.EditDepartment].Visible && currentItem.BranchActive;
                // Visibility already implies EditOrganisationTree through the edit command, so
                // Enabled equals Visible.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateDepartment].Enabled = MenuManager.MenuItems[MenusLayoutCommands.DeactivateDepartment].Visible && PrimeCache.Instance.UserInfo.Privileges.EditOrganisationTree;
                // The enabled text names the department and appends department_State. Because
                // Enabled equals Visible, the rights text appears only when the command is hidden.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateDepartment].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.DeactivateDepartment].Enabled) ? "Abteilung: '" + currentItem.DepartmentName + "' " + department_State :
                    "Sie haben unzureichende Rechte um die Abteilung: '" + currentItem.DepartmentName + "' zu " + department_State + "!";
                // The image key is "DeactivateDepartment" or "ActivateDepartment".
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateDepartment].SetImage(department_State_Image + "Department");
                // The department toggle is stored per branch id.
                show_Inactive = MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActiveDepartment", currentTreeItem.BranchId.ToString());
                // Both conditions come from the tree item. It must carry a branch, and that branch
                // must be active.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveDepartment].Visible = currentTreeItem.BranchId != -1 && currentTreeItem.BranchActive;
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveDepartment].Enabled = true;
                // The placeholder is "Abteilungen".
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveDepartment].Header = string.Format((show_Inactive) ? showInactiveCommandName : showActiveCommandName, "Abteilungen");
                // The tooltip names the tree item's branch, the same branch whose id keyed the
                // stored toggle.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveDepartment].ToolTip = string.Format((show_Inactive) ? showInactiveCommandToolTip : showActiveCommandToolTip, "Abteilungen von Filiale: '" + currentTreeItem.BranchName + "' ");
                // The image key is "ShowInActiveDepartment" or "ShowActiveDepartment".
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveDepartment].SetImage(((show_Inactive) ? "ShowInActive" : "ShowActive") + "Department");
                // The header is "Mitarbeiter " + newCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.NewEmployee].Header = "Mitarbeiter " + newCommandName;
                // Visibility comes from the CanCreateNewEmployees setting. Enabling also needs an
                // active department and EditEmployees.
                MenuManager.MenuItems[MenusLayoutCommands.NewEmployee].Visible = currentItem.DepartmentId != -1 && MainSettings.PrimeClientSettings.Instance.CanCreateNewEmployees;
                // Visibility and enabling use different sources: a client setting for visibility,
                // and EditEmployees plus DepartmentFullyActive for enabling. The command can
                // therefore be visible but disabled for lack of rights.
                MenuManager.MenuItems[MenusLayoutCommands.NewEmployee].Enabled = MenuManager.MenuItems[MenusLayoutCommands.NewEmployee].Visible && currentItem.DepartmentFullyActive && PrimeCache.Instance.UserInfo.Privileges.EditEmployees;
                // The message checks branch, then department, then rights, so the outermost
                // inactive level is reported first.
                MenuManager.MenuItems[MenusLayoutCommands.NewEmployee].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.NewEmployee].Enabled) ? "Neuen Mitarbeiter für Abteilung: '" + currentItem.DepartmentName + "' anlegen" :
                    (!currentItem.BranchActive) ? "Die Filiale: '" + currentItem.BranchName + "' ist deaktiviert und daher kann kein neuer Mitarbeiter angelegt werden!" :
                    (!currentItem.DepartmentFullyActive) ? "Die Abteilung: '" + currentItem.DepartmentName + "' ist deaktiviert, daher kann kein neuer Mitarbeiter angelegt werden!" :
                    "Sie haben unzureichende Rechte um einen neuen Mitarbeiter für Abteilung: '" + currentItem.DepartmentName + "' anzulegen";
                // Fixed key "NewEmployee".
                MenuManager.MenuItems[MenusLayoutCommands.NewEmployee].SetImage("NewEmployee");
                // Employee commands need both organisation tree and employee privileges.
                var auth = PrimeCache.Instance.UserInfo.Privileges.EditOrganisationTree && PrimeCache.Instance.UserInfo.Privileges.EditEmployees;
                // The header is "Mitarbeiter " + editCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.EditEmployee].Header = "Mitarbeiter " + editCommandName;
                // Visibility needs an employee in the selection and both privileges that auth
                // combines.
                MenuManager.MenuItems[MenusLayoutCommands.EditEmployee].Visible = currentItem.EmployeeId != -1 && PrimeCache.Instance.UserInfo.Privileges.EditOrganisationTree && PrimeCache.Instance.UserInfo.Privileges.EditEmployees;
                // Visible already requires both privileges in auth, so the & auth adds no
                // condition beyond EmployeeFullyActive.
                MenuManager.MenuItems[MenusLayoutCommands.EditEmployee].Enabled = (MenuManager.MenuItems[MenusLayoutCommands.EditEmployee].Visible && currentItem.EmployeeFullyActive)
                    & auth;
                // This tooltip extends the NewEmployee order by an employee level. After the
                // branch and the department, an employee that is not fully active is reported
                // before missing rights.
                MenuManager.MenuItems[MenusLayoutCommands.EditEmployee].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.EditEmployee].Enabled) ? "Mitarbeiter: '" + currentItem.EmployeeName + "' bearbeiten" :
                    (!currentItem.BranchActive) ? "Die Filiale: '" + currentItem.BranchName + "' ist deaktiviert daher kann der Mitarbeiter '" + currentItem.EmployeeName + "' nicht bearbeitet werden!" :
                    (!currentItem.DepartmentFullyActive) ? "Die Abteilung: '" + currentItem.DepartmentName + "' ist deaktiviert, daher kann der Mitarbeiter '" + currentItem.EmployeeName + "' nicht bearbeitet werden!" :
                    (!currentItem.EmployeeFullyActive) ? "Der Mitarbeiter: '" + currentItem.EmployeeName + "' ist deaktiviert und kann daher nicht bearbeitet werden!" :
                    "Sie haben unzureichende Rechte den Mitarbeiter: '" + currentItem.EmployeeName + "' zu bearbeiten";
                // Fixed key "EditEmployee".
                MenuManager.MenuItems[MenusLayoutCommands.EditEmployee].SetImage("EditEmployee");
                // The header is "Mitarbeiter " + deleteCommandName.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteEmployee].Header = "Mitarbeiter " + deleteCommandName;
                // Delete mirrors the visibility of the edit command.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteEmployee].Visible = MenuManager.MenuItems[MenusLayoutCommands.EditEmployee].Visible;
                // auth is implied by the visibility, so Enabled equals Visible.
                // EmployeeFullyActive is not tested for delete.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteEmployee].Enabled = MenuManager.MenuItems[MenusLayoutCommands.DeleteEmployee].Visible
                    & auth;
                MenuManager.MenuItems[MenusLayoutCommands.DeleteEmployee].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.DeleteEmployee].Enabled) ? "Mitarbeiter: '" + currentItem.EmployeeName + "' löschen" :
                    "Sie haben unzureichende Rechte den um Mitarbeiter: '" + currentItem.EmployeeName + "' zu löschen!";
                // Fixed key "DeleteEmployee".
                MenuManager.MenuItems[MenusLayoutCommands.DeleteEmployee].SetImage("DeleteEmployee");
                // Replaces the tooltip built above, so the delete tooltip is always this fixed
                // text.
                MenuManager.MenuItems[MenusLayoutCommands.DeleteEmployee].ToolTip = "Mitarbeiter kann nicht gelöscht werden";
                // employee_State follows EmployeeActive. The header offers deactivation for an
                // active employee and activation otherwise.
                var employee_State = currentItem.EmployeeActive ? deactivateCommandName : activateCommandName;
                var employee_State_Image = currentItem.EmployeeActive ? "Deactivate" : "Activate";
                // The header is "Mitarbeiter " + employee_State.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateEmployee].Header = "Mitarbeiter " + employee_State;
                // Activation requires the department to be active.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateEmployee].Visible = MenuManager.MenuItems[MenusLayoutCommands.EditEmployee].Visible && currentItem.DepartmentActive;
                // auth is implied by the visibility here too, so the command is enabled whenever
                // it is visible.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateEmployee].Enabled = MenuManager.MenuItems[MenusLayoutCommands.DeactivateEmployee].Visible
                    & auth;
                // The enabled text names the employee and appends employee_State. The rights text
                // appears only when the command is hidden.
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateEmployee].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.DeactivateEmployee].Enabled) ? "Mitarbeiter : '" + currentItem.EmployeeName + "' " + employee_State :
                    "Sie haben unzureichende Rechte um den Mitarbeiter: '" + currentItem.EmployeeName + "' zu " + employee_State + "!";
                // The image key is "DeactivateEmployee" or "ActivateEmployee".
                MenuManager.MenuItems[MenusLayoutCommands.DeactivateEmployee].SetImage(employee_State_Image + "Employee");
                // The employee toggle is stored per department id of the tree item.
                show_Inactive = MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActiveEmployee", currentTreeItem.DepartmentId.ToString());
                // Shown when a department is selected or the tree item carries an employee, and
                // only while that department is active.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveEmployee].Visible = (currentTreeItem.SelectionType == PrimeSelectionType.Department || currentTreeItem.EmployeeId != -1) && currentTreeItem.DepartmentActive;
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveEmployee].Enabled = true;
                // The placeholder is "Mitarbeiter".
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveEmployee].Header = string.Format((show_Inactive) ? showInactiveCommandName : showActiveCommandName, "Mitarbeiter");
                // The tooltip names the tree item's department, whose id keyed the stored toggle.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveEmployee].ToolTip = string.Format((show_Inactive) ? showInactiveCommandToolTip : showActiveCommandToolTip, "Mitarbeiter von Abteilung: '" + currentTreeItem.DepartmentName + "' ");
                // The image key is "ShowInActiveEmployee" or "ShowActiveEmployee".
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveEmployee].SetImage(((show_Inactive) ? "ShowInActive" : "ShowActive") + "Employee");

                // Visibility needs only an employee in the current selection, with no privilege
                // check. Enabling adds the employee's active state and the EditEmployees flag read
                // from UserInfo.
                MenuManager.MenuItems[MenusLayoutCommands.EditEmployeeActivityTypeAssignment].Visible = currentItem.EmployeeId != -1;
                MenuManager.MenuItems[MenusLayoutCommands.EditEmployeeActivityTypeAssignment].Enabled = MenuManager.MenuItems[MenusLayoutCommands.EditEmployeeActivityTypeAssignment].Visible
                    && currentItem.EmployeeFullyActive && PrimeCache.Instance.UserInfo.EditEmployees;
                // The tooltip uses the same order as the employee edit tooltip: inactive branch,
                // inactive department, an employee that is not fully active, then missing rights.
                MenuManager.MenuItems[MenusLayoutCommands.EditEmployeeActivityTypeAssignment].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.EditEmployeeActivityTypeAssignment].Enabled) ? "Leistungsarten von Mitarbeiter: '" + currentItem.EmployeeName + "' bearbeiten" :
                    (!currentItem.BranchActive) ? "Die Filiale: '" + currentItem.BranchName + "' ist deaktiviert daher können die Leistungsarten des Mitarbeiters '" + currentItem.EmployeeName + "' nicht bearbeitet werden!" :
                    (!currentItem.DepartmentFullyActive) ? "Die Abteilung: '" + currentItem.DepartmentName + "' ist deaktiviert daher können die Leistungsarten des Mitarbeiters '" + currentItem.EmployeeName + "' nicht bearbeitet werden!" :
                    (!currentItem.EmployeeFullyActive) ? "Der Mitarbeiter: '" + currentItem.EmployeeName + "' ist deaktiviert, daher können die Leistungsarten nicht bearbeitet werden!" :
                    "Sie haben unzureichende Rechte die Leistungsarten des Mitarbeiters: '" + currentItem.EmployeeName + "' zu bearbeiten";
                // Fixed key "EditEmployeeActivityTypeAssignment".
                MenuManager.MenuItems[MenusLayoutCommands.EditEmployeeActivityTypeAssignment].SetImage("EditEmployeeActivityTypeAssignment");
                // The activity type toggle is stored per employee id.
                show_Inactive = MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActiveEmployeeActivityTypeAssignment", currentTreeItem.EmployeeId.ToString());
                // Shown only when the tree selection is an activity type assignment and the tree
                // item carries an employee. The toggle was keyed by that employee's id.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveEmployeeActivityTypeAssignment].Visible = currentTreeItem.EmployeeId != -1 && currentTreeItem.SelectionType == PrimeSelectionType.EmployeeActivityTypeAssignment;
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveEmployeeActivityTypeAssignment].Enabled = true;
                // The placeholder is "Leistungsarten".
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveEmployeeActivityTypeAssignment].Header = string.Format((show_Inactive) ? showInactiveCommandName : showActiveCommandName, "Leistungsarten");
                // The tooltip names the tree item's employee.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveEmployeeActivityTypeAssignment].ToolTip = string.Format((show_Inactive) ? showInactiveCommandToolTip : showActiveCommandToolTip, "Leistungsarten von Mitarbeiter: '" + currentTreeItem.EmployeeName + "' ");
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveEmployeeActivityTypeAssignment].SetImage(((show_Inactive) ? "ShowInActive" : "ShowActive") + "EmployeeActivityTypeAssignment");
                // Project takes precedence over employee, and employee over department. If none is
                // set, show_Inactive keeps the value read for the activity types above.
                if (currentItem.ProjectId != -1)
                {
                    // Unlike the toggles above, this chain reads its ids from currentItem instead
                    // of currentTreeItem. A project id therefore wins even when an employee is
                    // also part of the selection.
                    show_Inactive = MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActiveProjectAssignment", currentItem.ProjectId.ToString());
                }
                else if (currentItem.EmployeeId != -1)
                {
                    // Reached only when ProjectId is -1. The toggle is then keyed by the employee
                    // id under "ShowInActiveEmployeeAssignment".
                    show_Inactive = MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActiveEmployeeAssignment", currentItem.EmployeeId.ToString());
                }
                else if (currentItem.DepartmentId != -1)
                {
                    // Reached only when both ProjectId and EmployeeId are -1.
                    show_Inactive = MainSettingsLib.UserInterfaceSettings.Instance.CheckActivation("ShowInActiveDepartmentAssignment", currentItem.DepartmentId.ToString());
                }
                // Shown only when the current item is a project-employee selection.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProjectRefEmployee].Visible = currentItem.SelectionType == PrimeSelectionType.ProjectRefEmployee;
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProjectRefEmployee].Enabled = true;
                // The placeholder is "Zuweisungen".
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProjectRefEmployee].Header = string.Format((show_Inactive) ? showInactiveCommandName : showActiveCommandName, "Zuweisungen");
                // The tooltip names the current item's TreeCurrentMainItem and
                // TreeCurrentMainItemName. The report tooltips below name the item the same way.
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProjectRefEmployee].ToolTip = string.Format((show_Inactive) ? showInactiveCommandToolTip : showActiveCommandToolTip, "Zuweisungen von " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "'");
                // The image key is "ShowInActiveProjectRefEmployee" or
                // "ShowActiveProjectRefEmployee".
                MenuManager.MenuItems[MenusLayoutCommands.ShowInActiveProjectRefEmployee].SetImage(((show_Inactive) ? "ShowInActive" : "ShowActive") + "ProjectRefEmployee");
                // Visible when the current item has a department, an employee or a project, or a
                // CustomerId greater than 1. A CustomerId of -1, 0 or 1 alone does not make the
                // command visible.
                MenuManager.MenuItems[MenusLayoutCommands.EditProjectRefEmployeeSpecific].Visible = currentItem.DepartmentId != -1 || currentItem.EmployeeId != -1 || currentItem.ProjectId != -1 || currentItem.CustomerId > 1;
                // Enabling requires the item to be active, the EditProjects privilege,
                // CanSeeAssignments, and a responsibility check for "Assignments". The check
                // receives the negated ProjectOnlyResponsible flag.
                MenuManager.MenuItems[MenusLayoutCommands.EditProjectRefEmployeeSpecific].Enabled = currentItem.Active && MenuManager.MenuItems[MenusLayoutCommands.EditProjectRefEmployeeSpecific].Visible && PrimeCache.Instance.UserInfo.Privileges.EditProjects && PrimeCache.Instance.UserInfo.CanSeeAssignments
                    && PrimeCache.Instance.ReportStructure.IsResponsible(currentItem, !PrimeCache.Instance.UserInfo.AssignmentsProjectOnlyResponsible, true, "Assignments");
                // When the command is disabled, the tooltip separates two cases. Missing
                // EditProjects or CanSeeAssignments gives the general text. Any other cause, such
                // as an inactive item, a hidden command or a failed responsibility check, gives
                // the text that names the item.
                MenuManager.MenuItems[MenusLayoutCommands.EditProjectRefEmployeeSpecific].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.EditProjectRefEmployeeSpecific].Enabled) ? "Zuweisungen von " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' bearbeiten" :
                    (!PrimeCache.Instance.UserInfo.Privileges.EditProjects || !PrimeCache.Instance.UserInfo.CanSeeAssignments) ? "Sie haben nicht das Recht Zuweisungen zu bearbeiten" : "Sie haben nicht das Recht die Zuweisungen für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' zu bearbeiten";
                // The image depends on the tab: "EditProjectRefEmployee" on the project tab and
                // "EditEmployeeRefProject" on any other.
                MenuManager.MenuItems[MenusLayoutCommands.EditProjectRefEmployeeSpecific].SetImage(isProjectTab ? "EditProjectRefEmployee" : "EditEmployeeRefProject");
                // Visibility comes only from the CanSeeAccounting client setting and does not
                // depend on the selection.
                MenuManager.MenuItems[MenusLayoutCommands.EditAccountingSpecific].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeAccounting;
                // Enabled does not read Visible. It needs CanEditAccounting and a responsibility
                // check under "TimeRecordAccounting", so the command can be enabled while hidden.
                MenuManager.MenuItems[MenusLayoutCommands.EditAccountingSpecific].Enabled = MainSettings.PrimeClientSettings.Instance.CanEditAccounting
                    && PrimeCache.Instance.ReportStructure.IsResponsible(currentItem, !PrimeCache.Instance.UserInfo.AccountingProjectOnlyResponsible, false, "TimeRecordAccounting");
                // A disabled command gets the general text when CanEditAccounting is off, and
                // otherwise the text naming the item whose responsibility check failed.
                MenuManager.MenuItems[MenusLayoutCommands.EditAccountingSpecific].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.EditAccountingSpecific].Enabled) ? "Abrechnung von " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' bearbeiten:\nAus Zeitbuchungen können Abrechnungsdaten(Abrechungsbuchungen) erstellt werden\n-z.B: Rundungen auf 15 Minuten pro Buchung oder 'Ist Abrechenbar' / 'Ist nicht Abrechenbar' bezogen auf eine einzelne Buchung" :
                    (!MainSettings.PrimeClientSettings.Instance.CanEditAccounting) ? "Sie haben nicht das Recht Abrechnung zu bearbeiten" : "Sie haben nicht das Recht die Abrechnung für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' zu bearbeiten";
                // The variable is reused here for the ribbon's minimized state.
                show_Inactive = Properties.UserSettings.Default.MainMenuMiniMized;
                // Tooltip and image describe the opposite of the stored state. While the menu is
                // minimised they offer showing it, otherwise they offer minimising it.
                MenuManager.MenuItems[MenusLayoutCommands.ShowRibbon].ToolTip = show_Inactive ? "Ribbon Anzeigen" : "Ribbon minimieren";
                MenuManager.MenuItems[MenusLayoutCommands.ShowRibbon].SetImage(show_Inactive ? "ArrowUpLine" : "ArrowDownLine", true);
                // The Complex duration view means times are shown in person-days.
                show_Inactive = MainSettingsLib.UserInterfaceSettings.Instance.DurationView == DurationView.WorkingDays;
                // && binds tighter than ||: the first clause is the no-project tree item with a
                // project selected. Otherwise any task, activity type or price list selection
                // shows the toggle.
                MenuManager.MenuItems[MenusLayoutCommands.ShowHours].Visible = !currentTreeItem.HasProject && currentItem.SelectionType == PrimeSelectionType.Project || (
                    currentTreeItem.SelectionType == PrimeSelectionType.ProjectTask || currentTreeItem.SelectionType == PrimeSelectionType.EmployeeActivityTypeAssignment) || currentTreeItem.SelectionType == PrimeSelectionType.PriceList;
                MenuManager.MenuItems[MenusLayoutCommands.ShowHours].Enabled = true;
                // The header names the unit in use. Only DurationView.WorkingDays selects
                // "Personentage"; any other value shows "Stunden".
                MenuManager.MenuItems[MenusLayoutCommands.ShowHours].Header = show_Inactive ? "Personentage" : "Stunden";
                // The tooltip follows the same flag as the header.
                MenuManager.MenuItems[MenusLayoutCommands.ShowHours].ToolTip = show_Inactive ? "Zeiten werden in Personentagen dargestellt" : "Zeiten werden in Stunden dargestellt";
                // The image key is "ViewDay" for working days and "ViewHour" otherwise.
                MenuManager.MenuItems[MenusLayoutCommands.ShowHours].SetImage(show_Inactive ? "ViewDay" : "ViewHour");
                // The planning report is shown whenever the current item has a project. Unlike the
                // other report commands, its visibility involves no setting.
                MenuManager.MenuItems[MenusLayoutCommands.ExportPlanningReport].Visible = currentItem.HasProject;
                // Visibility depends only on a project being selected, while enabling depends on
                // the privilege and the responsibility check.
                MenuManager.MenuItems[MenusLayoutCommands.ExportPlanningReport].Enabled = MainSettings.PrimeClientSettings.Instance.CanSeePlanReport
                    && PrimeCache.Instance.ReportStructure.IsResponsible(currentItem, true, false, "PlanReport");
                // The responsibility check for this report passes true as its second argument. The
                // other report checks pass the negated per-report ProjectOnlyResponsible flag of
                // UserInfo, or false.
                MenuManager.MenuItems[MenusLayoutCommands.ExportPlanningReport].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.ExportPlanningReport].Enabled) ? "Planungsbericht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' öffnen:\n(Excel-Mappe - mit Gliederung) erlaubt die Auswertung EINES Projektes - dafür aber auf Task-Ebenen.\nHiermit lassen sich Soll/Ist Auswertungen auf Taskebene durchführen." :
                    (!MainSettings.PrimeClientSettings.Instance.CanSeePlanReport) ? "Sie haben nicht das Recht dem Planungsbericht zu öffnen" : "Sie haben nicht das Recht den Planungsbericht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' zu öffnen";
                // Visibility and the first condition of Enabled both come from
                // CanSeeTimeRecordReport, so this command is enabled only while it is visible.
                MenuManager.MenuItems[MenusLayoutCommands.ExportExcelReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeTimeRecordReport;
                // The second argument is the negated TimeRecordReportProjectOnlyResponsible flag,
                // and the key is "TimeRecordReport".
                MenuManager.MenuItems[MenusLayoutCommands.ExportExcelReport].Enabled = MainSettings.PrimeClientSettings.Instance.CanSeeTimeRecordReport
                    && PrimeCache.Instance.ReportStructure.IsResponsible(currentItem, !PrimeCache.Instance.UserInfo.TimeRecordReportProjectOnlyResponsible, false, "TimeRecordReport");
                // Each report tooltip has three forms: the enabled text naming the item, a general
                // text when the setting is off, and an item-specific text when only the
                // responsibility check failed.
                MenuManager.MenuItems[MenusLayoutCommands.ExportExcelReport].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.ExportExcelReport].Enabled) ? "Standardbericht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' öffnen.\nDer Standardbericht(Excel-Mappe): bietet die Größte Flexibilität erlaubt aber z.B.nicht Soll/ Ist Gegenüberstellungen" :
                    (!MainSettings.PrimeClientSettings.Instance.CanSeeTimeRecordReport) ? "Sie haben nicht das Recht dem Standardbericht zu öffnen" : "Sie haben nicht das Recht den Standardbericht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' zu öffnen";
                // As with the standard report, visibility and enabling share the
                // CanSeeRessourceReport setting.
                MenuManager.MenuItems[MenusLayoutCommands.ExportResourceReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeRessourceReport;
                MenuManager.MenuItems[MenusLayoutCommands.ExportResourceReport].Enabled = MainSettings.PrimeClientSettings.Instance.CanSeeRessourceReport
                    && PrimeCache.Instance.ReportStructure.IsResponsible(currentItem, !PrimeCache.Instance.UserInfo.ResourceReportProjectOnlyResponsible, false, "ResourceReport");
                MenuManager.MenuItems[MenusLayoutCommands.ExportResourceReport].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.ExportResourceReport].Enabled) ? "Ressourcenbericht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' öffnen.\nAuslastung und Zuweisungen mit Aufwendungen bezogen auf Projekte und Mitarbeiter" :
                    (!MainSettings.PrimeClientSettings.Instance.CanSeeRessourceReport) ? "Sie haben nicht das Recht den Ressourcenbericht zu öffnen" : "Sie haben nicht das Recht den Ressourcenbericht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' zu öffnen";
                // The project report additionally requires the project tab to be visible, although
                // its Enabled value does not depend on the tab.
                MenuManager.MenuItems[MenusLayoutCommands.ExportProjectReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeProjectReport && isProjectTab;
                MenuManager.MenuItems[MenusLayoutCommands.ExportProjectReport].Enabled = MainSettings.PrimeClientSettings.Instance.CanSeeProjectReport
                    && PrimeCache.Instance.ReportStructure.IsResponsible(currentItem, !PrimeCache.Instance.UserInfo.ProjectReportProjectOnlyResponsible, false, "");
                MenuManager.MenuItems[MenusLayoutCommands.ExportProjectReport].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.ExportProjectReport].Enabled) ? "Projektbericht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' öffnen.Projektbericht öffnen.\nDas Projektportfolio / Summary über mehrere Projekte - Es werden Daten pro Projekt aggregiert. Der Bericht erlaubt eine Soll/Ist Gegenüberstellung." :
                    (!MainSettings.PrimeClientSettings.Instance.CanSeeProjectReport) ? "Sie haben nicht das Recht den Projektbericht zu öffnen" : "Sie haben nicht das Recht den Projektbericht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' zu öffnen";
                // The summary, organisation, absence and employee reports appear only on the
                // "Organization" tab.
                MenuManager.MenuItems[MenusLayoutCommands.ExportExcelQuickReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeTimeRecordSummaryReport && navigationPane.CurrentKey == "Organization";
                // The four reports for the organisation tab pass false for both flags to the
                // responsibility check. The earlier reports pass the negated
                // ProjectOnlyResponsible flag of UserInfo for their report.
                MenuManager.MenuItems[MenusLayoutCommands.ExportExcelQuickReport].Enabled = MainSettings.PrimeClientSettings.Instance.CanSeeTimeRecordSummaryReport
                    && PrimeCache.Instance.ReportStructure.IsResponsible(currentItem, false, false, "TimeRecordSummary");
                MenuManager.MenuItems[MenusLayoutCommands.ExportExcelQuickReport].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.ExportExcelQuickReport].Enabled) ? "Buchungsübersicht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' öffnen.\nMitarbeiter Soll/Ist und Vollständigeit der Buchungen bzw. der abgeschlossenen Tage.\nDies umfasst auch Abwesenheiten und Urlaub Sol/Ist" :
                    (!MainSettings.PrimeClientSettings.Instance.CanSeeTimeRecordSummaryReport) ? "Sie haben nicht das Recht den Buchungsübersicht zu öffnen" : "Sie haben nicht das Recht den Buchungsübersicht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' zu öffnen";
                // Visible only on the "Organization" tab and with CanSeeOrganizationRecordReport.
                // Enabled below does not test the tab.
                MenuManager.MenuItems[MenusLayoutCommands.ExportOrganizationReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeOrganizationRecordReport && navigationPane.CurrentKey == "Organization";
                MenuManager.MenuItems[MenusLayoutCommands.ExportOrganizationReport].Enabled = MainSettings.PrimeClientSettings.Instance.CanSeeOrganizationRecordReport
                    && PrimeCache.Instance.ReportStructure.IsResponsible(currentItem, false, false, "OrganisationReport");
                MenuManager.MenuItems[MenusLayoutCommands.ExportOrganizationReport].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.ExportOrganizationReport].Enabled) ? "Organisationsbericht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' öffnen.\nDarstellung zu Stammdaten bzgl. Filialen, Abteilungen und Mitabeitern" :
                    (!MainSettings.PrimeClientSettings.Instance.CanSeeOrganizationRecordReport) ? "Sie haben nicht das Recht den Organisationsbericht zu öffnen" : "Sie haben nicht das Recht den Organisationsbericht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' zu öffnen";
                // Same pattern as the two reports before it, using CanSeeAbsenceRecordReport.
                MenuManager.MenuItems[MenusLayoutCommands.ExportAbsenceTypeReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeAbsenceRecordReport && navigationPane.CurrentKey == "Organization";
                MenuManager.MenuItems[MenusLayoutCommands.ExportAbsenceTypeReport].Enabled = MainSettings.PrimeClientSettings.Instance.CanSeeAbsenceRecordReport
                    && PrimeCache.Instance.ReportStructure.IsResponsible(currentItem, false, false, "AbsenceReport");
                MenuManager.MenuItems[MenusLayoutCommands.ExportAbsenceTypeReport].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.ExportAbsenceTypeReport].Enabled) ? "Abwesenheitsbericht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' öffnen.\nExcel-Mappe mit 'grafischer' Darstellung):\nÜbersicht der Abwesenheiten - Urlaub, Krankheit, Gleitziet, etc" :
                    (!MainSettings.PrimeClientSettings.Instance.CanSeeAbsenceRecordReport) ? "Sie haben nicht das Recht dem Abwesenheitsbericht zu öffnen" : "Sie haben nicht das Recht den Abwesenheitsbericht für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' zu öffnen";
                // Same pattern, using CanSeeEmployeeReport.
                MenuManager.MenuItems[MenusLayoutCommands.ExportEmployeeReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeEmployeeReport && navigationPane.CurrentKey == "Organization";
                MenuManager.MenuItems[MenusLayoutCommands.ExportEmployeeReport].Enabled = MainSettings.PrimeClientSettings.Instance.CanSeeEmployeeReport
                    && PrimeCache.Instance.ReportStructure.IsResponsible(currentItem, false, false, "EmployeeReport");
                MenuManager.MenuItems[MenusLayoutCommands.ExportEmployeeReport].ToolTip = (MenuManager.MenuItems[MenusLayoutCommands.ExportEmployeeReport].Enabled) ? "Mitarbeiterexport für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' öffnen" :
                    (!MainSettings.PrimeClientSettings.Instance.CanSeeEmployeeReport) ? "Sie haben nicht das Recht dem Mitarbeiterexport zu öffnen" : "Sie haben nicht das Recht den Mitarbeiterexport für " + currentItem.TreeCurrentMainItem + ": '" + currentItem.TreeCurrentMainItemName + "' zu öffnen";
                // The combined search command changes its tooltip with the tab. The two specific
                // search commands below keep fixed texts.
                MenuManager.MenuItems[MenusLayoutCommands.Search].ToolTip = isProjectTab ? "Nach Kunden, Projekten und Vorgängen suchen (F3)" : "Nach Mitarbeitern, Abteilungen und Filialen suchen (F3)";
                MenuManager.MenuItems[MenusLayoutCommands.SearchProject].ToolTip = "Nach Kunden, Projekten und Vorgängen suchen (F3)";
                MenuManager.MenuItems[MenusLayoutCommands.SearchEmployee].ToolTip = "Nach Mitarbeitern, Abteilungen und Filialen suchen (F3)";
                // The specific travel cost export appears only on the "Organization" tab. The
                // general ExportTravelCost command further down follows UseTravelCostsExport
                // alone.
                MenuManager.MenuItems[MenusLayoutCommands.ExportTravelCostSpecific].Visible = MainSettings.PrimeClientSettings.Instance.UseTravelCostsExport && navigationPane.CurrentKey == "Organization";
                MenuManager.MenuItems[MenusLayoutCommands.ExportTravelCostSpecific].ToolTip = "Reisekostenexport öffnen";
                // From here on, the commands no longer depend on the selection: visibility follows
                // a setting or a privilege, and the tooltips are fixed. These lines still run only
                // when both selections exist, because the early returns skip them.
                MenuManager.MenuItems[MenusLayoutCommands.EditProjectRefEmployees].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeAssignments;
                MenuManager.MenuItems[MenusLayoutCommands.EditProjectRefEmployees].ToolTip = "Zuweisungen _bearbeiten:\nZuweisungen von Mitarbeitern über mehrere Kunden und Projekte können hier auf einem Schlag bearbeitet werden";
                MenuManager.MenuItems[MenusLayoutCommands.EditAccountings].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeAccounting;
                MenuManager.MenuItems[MenusLayoutCommands.EditAccountings].ToolTip = "Abrechnung _bearbeiten";
                // Overwrites the tooltip set on the line before, so only this text is shown.
                MenuManager.MenuItems[MenusLayoutCommands.EditAccountings].ToolTip = "Abrechnung bearbeiten:\nAus Zeitbuchungen können Abrechnungsdaten(Abrechungsbuchungen) erstellt werden\n-z.B: Rundungen auf 15 Minuten pro Buchung oder 'Ist Abrechenbar' / 'Ist nicht Abrechenbar' bezogen auf eine einzelne Buchung";
                MenuManager.MenuItems[MenusLayoutCommands.Close].ToolTip = "Prime _beenden";
                // Each general report command follows a single client setting, unlike the Export
                // commands above, which also check the tab and responsibility.
                MenuManager.MenuItems[MenusLayoutCommands.ExcelReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeTimeRecordReport;
                MenuManager.MenuItems[MenusLayoutCommands.ExcelReport].ToolTip = "Standardbericht öffnen\nDer Standardbericht(Excel-Mappe): bietet die Größte Flexibilität erlaubt aber z.B.nicht Soll/ Ist Gegenüberstellungen";
                MenuManager.MenuItems[MenusLayoutCommands.ExcelQuickReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeTimeRecordSummaryReport;
                MenuManager.MenuItems[MenusLayoutCommands.ExcelQuickReport].ToolTip = "Buchungsübersicht öffnen:\nMitarbeiter Soll/Ist und Vollständigeit der Buchungen bzw. der abgeschlossenen Tage.\nDies umfasst auch Abwesenheiten und Urlaub Sol/Ist";
                MenuManager.MenuItems[MenusLayoutCommands.ProjectReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeProjectReport;
                MenuManager.MenuItems[MenusLayoutCommands.ProjectReport].ToolTip = "Projektbericht öffnen:\nDas Projektportfolio / Summary über mehrere Projekte - Es werden Daten pro Projekt aggregiert. Der Bericht erlaubt eine Soll/Ist Gegenüberstellung.";
                MenuManager.MenuItems[MenusLayoutCommands.OrganizationReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeOrganizationRecordReport;
                MenuManager.MenuItems[MenusLayoutCommands.OrganizationReport].ToolTip = "Organisationsbericht öffnen:\nDarstellung zu Stammdaten bzgl. Filialen, Abteilungen und Mitabeitern";
                MenuManager.MenuItems[MenusLayoutCommands.AbsenceTypeReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeAbsenceRecordReport;
                MenuManager.MenuItems[MenusLayoutCommands.AbsenceTypeReport].ToolTip = "Abwesenheitsbericht öffnen:\nExcel-Mappe mit 'grafischer' Darstellung):\nÜbersicht der Abwesenheiten - Urlaub, Krankheit, Gleitziet, etc";
                MenuManager.MenuItems[MenusLayoutCommands.ResourceReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeRessourceReport;
                MenuManager.MenuItems[MenusLayoutCommands.ResourceReport].ToolTip = "Ressourcenbericht öffnen:\nAuslastung und Zuweisungen mit Aufwendungen bezogen auf Projekte und Mitarbeiter";
                MenuManager.MenuItems[MenusLayoutCommands.EmployeeReport].Visible = MainSettings.PrimeClientSettings.Instance.CanSeeTimeRecordReport;
                MenuManager.MenuItems[MenusLayoutCommands.EmployeeReport].ToolTip = "Mitarbeiterexport öffnen";
                MenuManager.MenuItems[MenusLayoutCommands.ExportTravelCost].Visible = MainSettings.PrimeClientSettings.Instance.UseTravelCostsExport;
                MenuManager.MenuItems[MenusLayoutCommands.ExportTravelCost].ToolTip = "Reisekostenexport öffnen";
                MenuManager.MenuItems[MenusLayoutCommands.TravelCostSettings].Visible = MainSettings.PrimeClientSettings.Instance.UseTravelCostsSettings;
                MenuManager.MenuItems[MenusLayoutCommands.TravelCostSettings].ToolTip = "Reisekosten Einstellungen öffnen";
                // Budget settings need both the Budgetinformation setting and the budget module
                // flag.
                MenuManager.MenuItems[MenusLayoutCommands.EditBudgetSettings].Visible = PrimeCache.Instance.PrimeSettings.Budgetinformation && PrimeCache.Instance.PrimeSettings.ModuleBudget;
                MenuManager.MenuItems[MenusLayoutCommands.EditBudgetSettings].ToolTip = "Budgedinformationen bearbeiten";
                MenuManager.MenuItems[MenusLayoutCommands.EditAbsenceTypes].Visible = PrimeCache.Instance.UserInfo.Privileges.EditAbsenceTypes;
                MenuManager.MenuItems[MenusLayoutCommands.EditAbsenceTypes].ToolTip = "Abwesenheiten und Farben bearbeiten";
                // Day rules need three conditions: EditAbsenceTypes, EditSettings and the
                // ModuleEditColors setting.
                MenuManager.MenuItems[MenusLayoutCommands.EditDayRules].Visible = PrimeCache.Instance.UserInfo.Privileges.EditAbsenceTypes && PrimeCache.Instance.UserInfo.Privileges.EditSettings &&
                        PrimeCache.Instance.PrimeSettings.ModuleEditColors;
                MenuManager.MenuItems[MenusLayoutCommands.EditDayRules].ToolTip = "Tagesregeln bearbeiten";
                // The remaining administrative commands follow one privilege each from
                // UserInfo.Privileges.
                MenuManager.MenuItems[MenusLayoutCommands.EditGlobalAbsences].Visible = PrimeCache.Instance.UserInfo.Privileges.EditGlobalAbsences;
                MenuManager.MenuItems[MenusLayoutCommands.EditGlobalAbsences].ToolTip = "Globale Abwesenheiten bearbeiten:\nNeben den üblichen Feiertagen kann es gewünscht sein, für mehrere Mitarbeiter, Abteilungen oder Filialen Abwesenheiten einzutragen. z.B. der 24.12. - Dies lässt sich über diese Funktion erreichen.";
                MenuManager.MenuItems[MenusLayoutCommands.EditActivityTypes].Visible = PrimeCache.Instance.UserInfo.Privileges.EditActivityTypes;
                MenuManager.MenuItems[MenusLayoutCommands.EditActivityTypes].ToolTip = "Leistungsarten bearbeiten";
                MenuManager.MenuItems[MenusLayoutCommands.EditTimeEntries].Visible = PrimeCache.Instance.UserInfo.Privileges.EditTimeRecords;
                MenuManager.MenuItems[MenusLayoutCommands.EditTimeEntries].ToolTip = "Zeitbuchungen bearbeiten:\n Sämtliche Buchungen können bearbeitet werden. Verschieben, Löschen, Verändern,  …";
                MenuManager.MenuItems[MenusLayoutCommands.RestoreTimeEntries].Visible = PrimeCache.Instance.UserInfo.Privileges.EditTimeRecords;
                MenuManager.MenuItems[MenusLayoutCommands.RestoreTimeEntries].ToolTip = "Zeitbuchungen wiederherstellen:\nÄnderungen die durch die Funktion 'Zeitbuchungen bearbeiten' erzeugt wurden können hier wieder rückgängig gemacht werden";
                MenuManager.MenuItems[MenusLayoutCommands.EditLockedProjects].Visible = PrimeCache.Instance.UserInfo.Privileges.UnlockProjects;
                MenuManager.MenuItems[MenusLayoutCommands.EditLockedProjects].ToolTip = "Projekte entsperren:\nDiese Funktion ruft einen Dialog auf in welchen gesperrte Projekte gelistet sind und die Sperrung aufgehoben werden kann";
                MenuManager.MenuItems[MenusLayoutCommands.EditSettings].Visible = PrimeCache.Instance.UserInfo.Privileges.EditSettings;
                MenuManager.MenuItems[MenusLayoutCommands.EditSettings].ToolTip = "Einstellungen bearbeiten";
                MenuManager.MenuItems[MenusLayoutCommands.ArchiveTimeEntries].Visible = PrimeCache.Instance.UserInfo.Privileges.ArchiveTimeRecords;
                MenuManager.MenuItems[MenusLayoutCommands.ArchiveTimeEntries].ToolTip = "Zeitbuchungen archivieren:\nZeiteinträge werden archiviert und fallen damit per Default aus vielen Berichten weg (Performance-Feature) für extrem große Datenbanken und Beständen die sich über viele Jahre angesammelt haben";
                // This command and the next one are both driven by UseNavision, so they appear and
                // disappear together.
                MenuManager.MenuItems[MenusLayoutCommands.Navision].Visible = MainSettings.PrimeClientSettings.Instance.UseNavision;
                MenuManager.MenuItems[MenusLayoutCommands.Navision].ToolTip = "Navision Synchronisation öffnen";
                MenuManager.MenuItems[MenusLayoutCommands.EuroFibu].Visible = MainSettings.PrimeClientSettings.Instance.UseNavision;
                MenuManager.MenuItems[MenusLayoutCommands.EuroFibu].ToolTip = "EuroFibu Importe öffnen";
                MenuManager.MenuItems[MenusLayoutCommands.Primavera].Visible = MainSettings.PrimeClientSettings.Instance.UsePrimavera;
                MenuManager.MenuItems[MenusLayoutCommands.Primavera].ToolTip = "Primavera Synchronisation öffnen";
                MenuManager.MenuItems[MenusLayoutCommands.RedMine].Visible = MainSettings.PrimeClientSettings.Instance.UseRedMine;
                MenuManager.MenuItems[MenusLayoutCommands.RedMine].ToolTip = "RedMine Synchronisation öffnen";
                MenuManager.MenuItems[MenusLayoutCommands.BlueAnt].Visible = MainSettings.PrimeClientSettings.Instance.UseBlueAnt;
                MenuManager.MenuItems[MenusLayoutCommands.BlueAnt].ToolTip = "BlueAnt Synchronisation öffnen";
                // Both Active Directory commands follow UseActiveDirectory.
                MenuManager.MenuItems[MenusLayoutCommands.ActiveDirectorySettings].Visible = MainSettings.PrimeClientSettings.Instance.UseActiveDirectory;
                MenuManager.MenuItems[MenusLayoutCommands.ActiveDirectorySettings].ToolTip = "Active Directory Synchronisation öffnen";
                MenuManager.MenuItems[MenusLayoutCommands.ActiveDirectoryMassSync].Visible = MainSettings.PrimeClientSettings.Instance.UseActiveDirectory;
                MenuManager.MenuItems[MenusLayoutCommands.ActiveDirectoryMassSync].ToolTip = "Active Directory Mitarbeiter abgleichen";
                MenuManager.MenuItems[MenusLayoutCommands.Resources].Visible = MainSettings.PrimeClientSettings.Instance.UseResources;
                MenuManager.MenuItems[MenusLayoutCommands.Resources].ToolTip = "Ressourcen bearbeiten";
                MenuManager.MenuItems[MenusLayoutCommands.EditTeams].Visible = MainSettings.PrimeClientSettings.Instance.CanEditTeams;
                MenuManager.MenuItems[MenusLayoutCommands.EditTeams].ToolTip = "Teams bearbeiten";
                // The login data commands are set visible unconditionally.
                MenuManager.MenuItems[MenusLayoutCommands.EditLoginData].Visible = true;
                MenuManager.MenuItems[MenusLayoutCommands.EditLoginData].ToolTip = "Anmeldedaten bearbeiten";
                MenuManager.MenuItems[MenusLayoutCommands.EditLoginDataForm].Visible = true;
                MenuManager.MenuItems[MenusLayoutCommands.EditLoginDataForm].ToolTip = "Anmeldedaten bearbeiten";
                // Runs after every per-command assignment above. Each main command is first
                // cleared for the current item and then checked against every activation entity,
                // so this loop can override the Visible and Enabled values set earlier. Moving it
                // before them would let those assignments overwrite its result.
                foreach (var command in mainCommands)
                {
                    // ClearCommand receives MenuManager.CurrentItem, the menu selection itself,
                    // and not the currentItem description built at the top.
                    ClearCommand(MenuManager.CurrentItem, command);
                    // The inner loop runs once for each activation entity, so every command in
                    // mainCommands is checked against every entity in activationEntities.
                    foreach (var entity in activationEntities)
                    {
                        // CheckApplyCommand is called once for every pair of command and entity.
                        // For example, three commands and four entities give twelve calls.
                        CheckApplyCommand(command, entity);
                    }
                }
                // Builds the content header from the two selections. If they differ, the result
                // looks like "Projekt: 'A' - Mitarbeiter: 'B'". If they are equal, the tree item's
                // list text is appended when it is not empty, and the header always ends with a
                // colon, for example "Projekt: 'A' - Vorgänge:".
                var first = currentTreeItem.CurrentMainItem + ": '" + currentTreeItem.CurrentMainItemName + "'";
                // The second part is built from the current item in the same format as the first
                // part.
                var second = currentItem.CurrentMainItem + ": '" + currentItem.CurrentMainItemName + "'";
                // The comparison is made on the full formatted strings, so two selections with the
                // same kind and name count as equal.
                if (first != second)
                    first += " - " + second;
                else
                    first += (currentTreeItem.CurrentMainItemList != string.Empty ? " - " + currentTreeItem.CurrentMainItemList : string.Empty) + ":";
                // Parent menus are hidden when none of their children is visible. They are
                // evaluated here, after every child's Visible has been set, so they see the final
                // state.
                MenuManager.MenuItems["MenuReports"].Visible = MenuManager.MenuItems["MenuReports"].HasVisibleChilds;
                // The functions menu follows the same rule as the reports menu.
                MenuManager.MenuItems["MenuFunctions"].Visible = MenuManager.MenuItems["MenuFunctions"].HasVisibleChilds;
                // The header is assigned last. An early return or an exception anywhere above
                // leaves the previous header in place.
                mainContent.Header = first;
            }
            catch (Exception err)
            {
                // Exceptions are handed to Globals.HandleException and are not rethrown.
                Globals.HandleException(err);
            }
        }
    }
}
