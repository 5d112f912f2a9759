/*
 * Shows the result of a deletion dependency check as a header sentence and a tree of German
 * labels. A ChangeInformation tree (a root with Changes and nested SubItems, each with a
 * ChangeType, ItemType and Key) is passed to SetChangeInformationControl. That method takes the
 * header from GetTreeItem and the tree nodes from ApplyDetails and GetList, which recurse over
 * entries of the root's change type. SummarizeData flattens those nodes before they are bound to
 * MyTree's grid. GetTreeItem looks up entities through GetItem and the CacheManager, and names
 * item types through GetChangeDescription. Errors go to Globals.HandleException, so a failed step
 * returns null or an empty result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prime.CacheInterfaces;
using Prime.Client.Caching;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Client.Controls.TreeViews.Nodes.OrganizationTree;
using Prime.Common;
using Prime.Common.PrimaVera;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace Prime.Client.Controls.EntityRepresentations
{
  /// <summary>
  ///   Interaction logic for ChangeInformationControl.xaml
  /// </summary>
  public partial class ChangeInformationControl
  {
    #region Public Properties

    /// <summary>
    /// Root of the change tree last passed to SetChangeInformationControl. CanBeDeleted reads it,
    /// and it stays null until that method has run.
    /// </summary>
    public ChangeInformation ChangeInformation { get; set; }

    /// <summary>
    /// True only when a root is set and its own change type is Deletable. A root that reports any
    /// other change type is one whose deletion is blocked.
    /// </summary>
    public bool CanBeDeleted
    {
      get { return (this.ChangeInformation != null && this.ChangeInformation.ChangeType == ChangeTypes.Deletable); }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Builds the XAML content and sets the text the loading indicator shows.
    /// SetChangeInformationControl collapses that indicator again once a result is rendered.
    /// </summary>
    public ChangeInformationControl()
    {
      InitializeComponent();

      this.contentLoadingControl.LoadingText = "Validiere Abhängkeiten";
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Entry point that renders a complete result. The root is stored first, so CanBeDeleted
    /// reflects it even if building the tree fails later. A null root makes the header step throw;
    /// the failure is passed to Globals.HandleException and no visible element has changed at that
    /// point.
    /// </summary>
    public void SetChangeInformationControl(ChangeInformation changeInformation)
    {
      try
      {
        this.ChangeInformation = changeInformation;

        //reset and reload grid
        ObservableCollection<TreeViewItemBase> collection = new ObservableCollection<TreeViewItemBase>();

        // The header item is built with isFirst set, so GetTreeItem produces a full sentence
        // (deletable, deletable with dependents, or blocked) instead of a tree label. Only its
        // text is used; the node itself never enters the tree.
        TreeViewItemBase tvi = this.GetTreeItem(changeInformation, changeInformation.ChangeType, true, true, true, false);

        this.TextBlockDeleteHeader.Text = tvi.Text;
        // Replaces the loading indicator with the header. The footer stays hidden in every case
        // here.
        this.contentLoadingControl.Visibility = Visibility.Collapsed;
        this.TextBlockDeleteHeader.Visibility = Visibility.Visible;
        this.TextBlockDeleteFooter.Visibility = Visibility.Collapsed;

        this.MyTree.HideIcons = true;
        this.MyTree.Init();
        this.MyTree.ShowRecordSelectors = false;
        // Children are filtered by the root's own change type. For a deletable root only deletable
        // dependents appear; for any other root only entries with that same type appear.
        // ApplyDetails puts the root's direct Changes first and the matching SubItems after them,
        // each sub item already carrying its own subtree.
        this.ApplyDetails(changeInformation, changeInformation.ChangeType, collection, false, null);
        foreach (TreeViewItemBase result in collection)
        {
          // Each top-level node is flattened bottom-up before binding, so the grid receives the
          // summarized texts and the collapsed single-child chains.
          this.SummarizeData(result);
        }

        this.MyTree.grid.DataSource = collection;
        // When nothing matches, the tree is hidden and only the header remains. An example is a
        // deletable root with no Changes or SubItems, whose header already says it can be deleted.
        this.MyTree.Visibility = (collection.Count > 0 ? Visibility.Visible : Visibility.Collapsed);
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Rewrites a node's subtree in place, depth first. Children are summarized before the node
    /// itself, so a child's text and children are final by the time its parent looks at it. A node
    /// with exactly one child absorbs that child's text and takes over its children. A leaf gets
    /// its expander hidden and a "  - " prefix. ReferenceData must be a ChangeDescriptionNode; any
    /// other type throws, is handled, and the remaining steps for that node are skipped.
    /// </summary>
    private void SummarizeData(TreeViewItemBase node)
    {
      try
      {
        // The children are copied first so the recursive pass walks a fixed list instead of the
        // live collection.
        List<TreeViewItemBase> tmpItems = new List<TreeViewItemBase>();

        foreach (TreeViewItemBase childNode in node.GetChildCollection())
        {
          tmpItems.Add(childNode);
        }

        foreach (TreeViewItemBase tmpNode in tmpItems)
        {
          this.SummarizeData(tmpNode);
        }

        // Merges a single child into this node. Example: a node with text "Projekte:" and one
        // child whose Text is " - Alpha" becomes "Projekte: Alpha", and Alpha's children become
        // this node's children.
        if (node.GetChildCollection().Count == 1)
        {
          List<TreeViewItemBase> n = new List<TreeViewItemBase>();

          foreach (TreeViewItemBase childNode in node.GetChildCollection())
          {
            // The merged text is written to the node's ChangeDescriptionNode. The appended part is
            // read from the child's Text with every " - " removed.
            ChangeDescriptionNode pn = (ChangeDescriptionNode)node.ReferenceData;
            pn.Text += " " + childNode.Text.Replace(" - ", string.Empty);

            // Grandchildren are collected into a separate list before the child collection is
            // cleared. Clearing removes the node's only reference to the child, and so to them.
            foreach (TreeViewItemBase grandChildNode in childNode.GetChildCollection())
            {
              n.Add(grandChildNode);
            }
          }

          node.GetChildCollection().Clear();

          foreach (TreeViewItemBase tmpNode in n)
          {
            node.GetChildCollection().Add(tmpNode);
          }
        }

        // Leading spaces come from the merge above and from the group titles built in GetTreeItem,
        // which start with a space. They are removed one at a time until the text starts with a
        // visible character; an empty text ends the loop at once.
        while (((ChangeDescriptionNode)node.ReferenceData).Text.StartsWith(" "))
        {
          string tmp = ((ChangeDescriptionNode)node.ReferenceData).Text;
          ((ChangeDescriptionNode)node.ReferenceData).Text = tmp.Substring(1, tmp.Length - 1);
        }

        ((ChangeDescriptionNode)node.ReferenceData).Text = ((ChangeDescriptionNode)node.ReferenceData).Text.Replace("- ", string.Empty);

        // Leaves are marked last. Every "- " pair in the text was removed just above, so a leaf
        // ends up with a single leading "  - " marker even if GetTreeItem created it with " - ".
        // The same removal also drops hyphen-space pairs inside descriptions, such as the
        // separator GetTreeItem puts before a change set's user.
        if (node.GetChildCollection().Count == 0)
        {
          node.HideExpander();
          ((ChangeDescriptionNode)node.ReferenceData).Text = "  - " + ((ChangeDescriptionNode)node.ReferenceData).Text;
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Builds the subtree for one ChangeInformation: a node from GetTreeItem, with children from
    /// ApplyDetails. It returns that node in a one-element collection only when the item's own
    /// ChangeType equals changeType; otherwise the collection is empty, although the children were
    /// still built. Together with ApplyDetails this forms a mutual recursion whose depth follows
    /// the nesting of SubItems. On failure the empty collection is returned.
    /// </summary>
    public ObservableCollection<TreeViewItemBase> GetList(ChangeInformation changeInformation, ChangeTypes changeType, bool isFirst, bool hasChildren, bool withTitle, bool sameAsParent = false, string parentKey = "")
    {
      ObservableCollection<TreeViewItemBase> collection = new ObservableCollection<TreeViewItemBase>();

      try
      {
        TreeViewItemBase tvi = this.GetTreeItem(changeInformation, changeType, isFirst, hasChildren, withTitle, sameAsParent, parentKey);
        // Children go straight into the new node's child collection. isFirst is false, so nested
        // items get tree labels instead of header sentences.
        this.ApplyDetails(changeInformation, changeType, tvi.GetChildCollection(), false, tvi);

        // Filtering happens here rather than in ApplyDetails. A sub item whose own type differs
        // from the requested one is therefore dropped together with all its children, even
        // children that match.
        if (changeInformation.ChangeType == changeType)
          collection.Add(tvi);
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }

      return collection;
    }

    /// <summary>
    /// Fills collection with the child nodes of changeInformation for one change type. Each direct
    /// Change of that type becomes a leaf item with no title and no children; it is told whether it
    /// shares the parent's ItemType and receives the parent's Key. Each SubItem goes through
    /// GetList, which keeps it only when its own type matches. Nodes are buffered and added only at
    /// the end, so a failure partway through leaves collection untouched.
    /// </summary>
    private void ApplyDetails(ChangeInformation changeInformation, ChangeTypes changeType, ObservableCollection<TreeViewItemBase> collection, bool isFirst, TreeViewItemBase parent)
    {
      try
      {
        List<TreeViewItemBase> childNodes = new List<TreeViewItemBase>();

        foreach (ChangeInformation change in changeInformation.Changes)
        {
          if (change.ChangeType == changeType)
          {
            // parentKey is the parent's Key. GetTreeItem compares it with tags such as "employee",
            // "activity" or "withpricelist" to decide how an assignment item is described.
            childNodes.Add(this.GetTreeItem(change, changeType, isFirst, false, false, change.ItemType == changeInformation.ItemType, changeInformation.Key));
          }
        }

        foreach (ChangeInformation subItem in changeInformation.SubItems)
        {
          // hasChildren is asked of the sub item for this change type. It decides whether
          // GetTreeItem gives the sub item a colon title with an expander or a " - " leaf label.
          // sameAsParent suppresses the type label when the sub item and its parent share an
          // ItemType.
          ObservableCollection<TreeViewItemBase> tmpList = this.GetList(subItem, changeType, isFirst, (subItem.HasChildren(changeType)),
            true, subItem.ItemType == changeInformation.ItemType, changeInformation.Key);

          foreach (TreeViewItemBase node in tmpList)
          {
            childNodes.Add(node);
          }
        }

        int count = 0;

        foreach (ChangeInformation change in changeInformation.Changes)
        {
          if (change.ChangeType == changeType)
          {
            count++;
          }
        }

        foreach (ChangeInformation subItem in changeInformation.SubItems)
        {
          if (subItem.ChangeType == changeType)
          {
            count++;
          }
        }

        // Changes come before SubItems in the final order.
        foreach (TreeViewItemBase item in childNodes)
        {
          collection.Add(item);
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Creates one tree node describing source. A Key that splits on '_' into exactly two parts
    /// (such as "Project_42") names a single cached entity, and the node text joins a type label
    /// with the entity's description. Any other key is a group, whose text is the type label
    /// refined by the key as extension data. isFirst produces the root header sentences; otherwise
    /// a node with children gets a "Type: " style title and a leaf gets a " - " prefix. Returns
    /// null on failure.
    /// </summary>
    private TreeViewItemBase GetTreeItem(ChangeInformation source, ChangeTypes changeType, bool isFirst, bool hasChildren, bool withTitle, bool sameAsParent = false, string parentKey = "")
    {
      try
      {
        // A null Key throws here; the exception is handled and the method returns null.
        if (source.Key.Split('_').Length == 2)
        {
          // GetItem returns null when the entity is not in the cache or is not IPrimeData. In that
          // case desc starts out empty.
          Object _item = this.GetItem(source);

          string desc = (_item != null ? ((IPrimeData)_item).Text : string.Empty);

          if (string.IsNullOrEmpty(desc))
          {
            // A price list item assignment without its own text is described by a related record.
            // Under a "withpricelist" parent that record is the price list name; under any other
            // parent it is the activity type text.
            if (_item != null && _item is PriceListItemAssignmentData)
            {
              ActivityTypeData ati = CacheManager.Instance.ActivityTypeCache.Get(((PriceListItemAssignmentData)_item).ActivityTypeGuid);
              PriceListItemData pli = CacheManager.Instance.PriceListItemCache.Get(((PriceListItemAssignmentData)_item).PriceListItemGuid);
              PriceListData pl = CacheManager.Instance.PriceListCache.Get(pli.PriceListGuid);

              if (parentKey == "withpricelist")
                desc = pl.Name;
              else
                desc = ati.Text;
            }
          }

          // For employee activity type assignments, the parent tag selects the partner record.
          // Under "employee" the activity type text is appended. Under "activity" the employee
          // description is appended, but only for entries without SubItems.
          if (_item is EmployeeActivityTypeAssignmentData)
          {
            if (parentKey == "employee")
            {
              ActivityTypeData ati = CacheManager.Instance.ActivityTypeCache.Get(((EmployeeActivityTypeAssignmentData)_item).ActivityTypeGuid);
              desc += ati.Text;
            }

            if (parentKey == "activity" && source.SubItems.Count == 0)
            {
              string empRef = CacheManager.Instance.GetEmployeeDescription(((EmployeeActivityTypeAssignmentData)_item).EmployeeId);
              desc += empRef;
            }
          }

          // A change set gets " - <user>: <short status>" appended to its text. SummarizeData
          // later removes the "- " pair, so the displayed text loses that hyphen.
          if (_item is PrimaveraChangeSetData)
          {
            string empRef = CacheManager.Instance.GetEmployeeDescription(((PrimaveraChangeSetData)_item).UserId);
            desc += " - " + empRef + ": " + TextHelper.GetSyncronizationStatusDescriptionShort(((PrimaveraChangeSetData)_item).Status);
          }

          // A root project task is labelled by its type only. With a title, the description is
          // dropped so the type label stands alone; without one, the description becomes the
          // plural "Vorgänge".
          if (_item is DataObjects.ProjectTaskData && ((DataObjects.ProjectTaskData)_item).IsRoot)
          {
            desc = withTitle ? string.Empty : "Vorgänge";
          }

          string title = string.Empty;

          // Header sentences are in German and cover three cases. A deletable source with no
          // Changes or SubItems "can be deleted". A deletable source with dependents reads "if it
          // is deleted, the following elements are removed". Any other change type reads "cannot
          // be deleted because the following non-deletable elements exist".
          if (isFirst)
          {
            if (changeType == ChangeTypes.Deletable)
            {
              if (source.Changes.Count == 0 && source.SubItems.Count == 0)
              {
                title = GetChangeDescription(source.ItemType, false, string.Empty, _item) + " '" + desc + "' kann gelöscht werden!";
              }
              else
              {
                title = "Wenn " + GetChangeDescription(source.ItemType, false, string.Empty, _item) + " '" + desc + "' gelöscht wird, werden folgende Elemente entfernt: ";
              }
            }
            else
            {
              title = GetChangeDescription(source.ItemType, false, string.Empty, _item) + " '" + desc + "' kann nicht gelöscht werden, da folgende nicht löschbare Elemente existieren:";
            }
          }
          else
          {
            // Inner labels. With withTitle set and an ItemType different from the parent's, the
            // type label comes first. That label is plural when there is more than one Change or
            // SubItem, or a single Change with an empty Key. Otherwise only the marker precedes
            // desc. Example: hasChildren true, two Changes, and a Project with desc "Alpha" gives
            // "Projekte: Alpha"; a leaf built by ApplyDetails with withTitle false gives " -
            // Alpha".
            title = (withTitle && !sameAsParent ? (hasChildren ? string.Empty : " - ") + GetChangeDescription(source.ItemType, (source.Changes.Count > 1 || source.SubItems.Count > 1 || (source.Changes.Count == 1 && source.Changes[0].Key == "")), string.Empty, _item) + (hasChildren ? ": " : string.Empty) : (hasChildren ? string.Empty : " - ")) + desc;
          }

          // Entity nodes always get CanBeVisible true, unlike childless group nodes below.
          return new TreeViewItemBase(new ChangeDescriptionNode() { Text = title, MyChangeData = source }, (!isFirst && withTitle && hasChildren), false, false) { CanHideExpander = true, CanBeVisible = true };
        }
        else
        {
          // Group node: no entity is looked up, and source.Key is passed as extension data. Keys
          // such as "own", "foreign" or "lock_<project>_<employee>" therefore choose the label
          // variant in GetChangeDescription.
          string title = string.Empty;

          if (isFirst)
          {
            if (changeType == ChangeTypes.Deletable)
            {
              if (source.Changes.Count == 0 && source.SubItems.Count == 0)
              {
                title = "Folgende " + GetChangeDescription(source.ItemType, true, source.Key, null) + " können gelöscht werden!";
              }
              else
              {
                title = "Folgende " + GetChangeDescription(source.ItemType, true, source.Key, null) + " werden gelöscht: ";
              }
            }
            else
            {
              title = "Folgende " + GetChangeDescription(source.ItemType, true, source.Key, null) + " können nicht gelöscht werden:";
            }
          }
          else
          {
            // isFirst is always false in this branch, so these titles always begin with a space. A
            // group with children uses the plural when there is more than one Change or SubItem; a
            // group without children uses the singular after " - ".
            if (hasChildren)
              title = (isFirst ? string.Empty : " ") + GetChangeDescription(source.ItemType, source.Changes.Count > 1 || source.SubItems.Count > 1, source.Key, null);
            else if (!hasChildren)
              title = (isFirst ? string.Empty : " ") + " - " + GetChangeDescription(source.ItemType, false, source.Key, null);
          }

          if (hasChildren)
          {
            return new TreeViewItemBase(new ChangeDescriptionNode() { Text = title, MyChangeData = source }, true, true, false) { CanHideExpander = true, CanBeVisible = true };
          }
          else
          {
            // Childless group nodes are created with CanBeVisible false, the only case in this
            // method that does so.
            return new TreeViewItemBase(new ChangeDescriptionNode() { Text = title, MyChangeData = source }, hasChildren, hasChildren, false) { CanHideExpander = true, CanBeVisible = false };
          }
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }

      return null;
    }

    /// <summary>
    /// Looks up, in the cache for source.ItemType, the entity named by the part of source.Key after
    /// the first '_'. That part is tried as an int, then as a Guid, then passed as the raw string;
    /// "Project_42" therefore looks up 42. Returns null for an empty or null key, an item not in
    /// the cache, or a result that is not IPrimeData. A key without '_' makes the index fail; that
    /// is handled and also returns null.
    /// </summary>
    public IPrimeData GetItem(ChangeInformation source)
    {
      try
      {
        if (!string.IsNullOrEmpty(source.Key))
        {
          int key;
          Guid guid;
          object item;

          if (int.TryParse(source.Key.Split('_')[1], out key))
          {
            item = CacheManager.Instance.GetFromCache(source.ItemType, key);
          }
          else if (Guid.TryParse(source.Key.Split('_')[1], out guid))
          {
            item = CacheManager.Instance.GetFromCache(source.ItemType, guid);
          }
          else
          {
            item = CacheManager.Instance.GetFromCache(source.ItemType, source.Key.Split('_')[1]);
          }

          return item is IPrimeData ? (IPrimeData)item : null;
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }

      return null;
    }

    /// <summary>
    /// Returns the German display label for an item type, singular or plural. extensiondata refines
    /// some types with tags for ownership, responsibility roles, "used", "lock_..." and similar.
    /// item is consulted only for project tasks, to tell a root task from an ordinary one. Several
    /// types return one fixed label whatever plural is. Unmapped types return "not mapped: " plus
    /// the enum name, and an exception returns string.Empty.
    /// </summary>
    public string GetChangeDescription(PrimeSelectionType desc, bool plural, string extensiondata, object item)
    {
      try
      {
        switch (desc)
        {
          case PrimeSelectionType.AbsenceType:
            return plural ? "Abwesenheitstypen" : "Abwesenheitstyp";
          case PrimeSelectionType.AbsenceWorkflow:
            // Example: plural with "foreign" gives "Fremde Abwesenheitsanträge". Any tag other
            // than "foreign" or "own" falls back to the plain label.
            return plural ? (extensiondata == "foreign" ? "Fremde Abwesenheitsanträge" : (extensiondata == "own" ? "Eigene Abwesenheitsanträge" : "Abwesenheitsanträge")) : (extensiondata == "foreign" ? "Fremder Abwesenheitsantrag" : (extensiondata == "own" ? "Eigener Abwesenheitsantrag" : "Abwesenheitsantrag"));
          case PrimeSelectionType.AccountingSettings:
            return plural ? "Abrechnungseinstellungen" : "Abrechnungseinstellung";
          case PrimeSelectionType.ActivationHistory:
            return "ActivationHistory";
          case PrimeSelectionType.ActiveDirectoryItem:
            return "ActiveDirectory Element";
          case PrimeSelectionType.ActiveDirectoryMapping:
            return "ActiveDirectory Zuweisung";
          case PrimeSelectionType.ActiveDirectorySettings:
            return "ActiveDirectory Einstellung";
          case PrimeSelectionType.ActivityType:
            return plural ? "Leistungsarten" : "Leistungsart";
          case PrimeSelectionType.ArchiveSettings:
            return plural ? "Archiveinstellungen" : "Archiveinstellung";
          case PrimeSelectionType.BlueAntSynchronization:
            return plural ? "BlueAnt Synchronisationen" : "BlueAnt Synchronisation";
          case PrimeSelectionType.BlueAntSynchronizationPosition:
            return plural ? "BlueAnt Synchronisationspositionen" : "BlueAnt Synchronisationsposition";
          case PrimeSelectionType.BlueAntTimeEntry:
            return plural ? "Blueant Zeiteinträge" : "Blueant Zeiteintrag";
          case PrimeSelectionType.Branch:
            return plural ? "Filialen" : "Filiale";
          case PrimeSelectionType.BudgetClass:
            return "BudgetClass";
          case PrimeSelectionType.BudgetPayment:
            return plural ? "Zahlungen" : "Zahlung";
          case PrimeSelectionType.BudgetPosition:
            return plural ? "Zahlungspositionen" : "Zahlungsposition";
          case PrimeSelectionType.Category:
            return plural ? "Kategorien" : "Kategorie";
          case PrimeSelectionType.ColorDefinition:
            return plural ? "Farbdefinitionen" : "Farbdefinition";
          case PrimeSelectionType.ColorDefinitionDefault:
            return plural ? "Standard Farbdefinitionen" : "Standar Farbdefinition";
          case PrimeSelectionType.CompanyDivision:
            return plural ? "Unternehmensbereiche" : "Unternehmensbereich";
          case PrimeSelectionType.CostAccount:
            return plural ? "Sachkonten" : "Sachkonto";
          case PrimeSelectionType.CostCentre:
            return plural ? "Kostenstellen" : "Kostenstelle";
          case PrimeSelectionType.CostType:
            return plural ? "Kostenarten" : "Kostenart";
          case PrimeSelectionType.CostUnit:
            return "Kostenträger";
          case PrimeSelectionType.Customer:
            // The conditional operators nest right to left. "defaultpricelist" selects the default
            // price list wording; any other tag gives the plain customer label. Each case has a
            // singular and a plural form.
            return extensiondata == "defaultpricelist" ? plural ? "Standardpreisliste der Kunden" : "Standardpreisliste des Kunden" : plural ? "Kunden" : "Kunde";
          case PrimeSelectionType.CustomerNumberDetails:
            return plural ? "Kundennummern" : "Kundennummer";
          case PrimeSelectionType.Department:
            // Responsibility tags such as "holidaychef" or "finishsidekick" return a fixed
            // sentence without plural handling. Any other tag gives the plain department label.
            switch (extensiondata)
            {
              case "holidaychef":
                return "Zuständigkeit für Urlaubsfreigaben von Abteilungen";
              case "holidaysidekick":
                return "Stellvertretende Zuständigkeit für Urlaubsfreigaben von Abteilungen";
              case "finishchef":
                return "Zuständigkeit für Tagesfreigaben von Abteilungen";
              case "finishsidekick":
                return "Stellvertretende Zuständigkeit für Tagesfreigaben von Abteilungen";
              default:
                return plural ? "Abteilungen" : "Abteilung";
            }
          case PrimeSelectionType.EmployeeActivityTypeAssignment:
            return plural ? "Mitarbeiter Leistungsarten Zuweisungen" : "Mitarbeiter Leistungsart Zuweisung";
          case PrimeSelectionType.EmployeeBookingFavorite:
            return plural ? "Buchungsfavoriten" : "Buchungsfavorit";
          case PrimeSelectionType.EmployeeContractSettings:
            return plural ? "Mitarbeiter Verträge" : "Mitarbeiter Vertrag";
          case PrimeSelectionType.Employee:
            switch (extensiondata)
            {
              case "holidaychef":
                return "Zuständigkeit für Urlaubsfreigaben von Mitarbeitern";
              case "holidaysidekick":
                return "Stellvertretende Zuständigkeit für Urlaubsfreigaben von Mitarbeitern";
              case "finishchef":
                return "Zuständigkeit für Tagesfreigaben von Mitarbeitern";
              case "finishsidekick":
                return "Stellvertretende Zuständigkeit für Tagesfreigaben von Mitarbeitern";
              case "defaultactivity":
                return plural ? "Standardleistungsarten der Mitarbeiter" : "Standardleistungsart des Mitarbeiters";
              default:
                return "Mitarbeiter";
            }

          case PrimeSelectionType.EmployeeHolidaySettings:
            return plural ? "Mitarbeiter Urlaubseinstellungen" : "Mitarbeiter Urlaubseinstellung";
          case PrimeSelectionType.EmployeeInteraction:
            return "Mitarbeiter Prime Interaktionsdaten";
          case PrimeSelectionType.EmployeeNumberDetails:
            return plural ? "Mitarbeiternummern" : "Mitarbeiternummer";
          case PrimeSelectionType.EmployeePrivilegeAssignment:
            return extensiondata == "own" ? !plural ? "Eigene Mitarbeiter Rechtezuweisung" : "Eigene Mitarbeiter Rechtezuweisungen" : (extensiondata == "destination" ? !plural ? "Fremde Mitarbeiter Rechtezuweisung" : "Fremde Mitarbeiter Rechtezuweisungen" : plural ? "Mitarbeiter Rechtezuweisungen" : "Mitarbeiter Rechtezuweisung");
          case PrimeSelectionType.EmployeePrivilegeTemplate:
            return plural ? "Mitarbeiter Rechtevorlagen" : "Mitarbeiter Rechtevorlage";
          case PrimeSelectionType.EmployeeRestHolidays:
            return plural ? "Resturlaube" : "Resturlaub";
          case PrimeSelectionType.EmployeeWorkTimes:
            return plural ? "Anwesenheiten" : "Anwesenheit";
          case PrimeSelectionType.EmployeeWorkTimeSettings:
            return plural ? "Mitarbeiter Arbeitszeit Einstellungen" : "Mitarbeiter Arbeitszeit Einstellung";
          case PrimeSelectionType.ExcelAbsenceReportTemplate:
            return plural ? "Abwesenheitsberichtsvorlagen" : "Abwesenheitsberichtsvorlage";
          case PrimeSelectionType.ExcelEmployeeReportTemplate:
            return plural ? "Mitarbeiterberichtsvorlagen" : "Mitarbeiterberichtsvorlage";
          case PrimeSelectionType.ExcelOrganisationReportTemplate:
            return plural ? "Organisationsberichtsvorlagen" : "Organisationsberichtsvorlage";
          case PrimeSelectionType.ExcelPlanningReportTemplate:
            return plural ? "Planungsberichtsvorlagen" : "Planungsberichtsvorlage";
          case PrimeSelectionType.ExcelProjectReportTemplate:
            return plural ? "Projektberichtsvorlagen" : "Projektberichtsvorlage";
          case PrimeSelectionType.ExcelRessourcesReportTemplate:
            return plural ? "Ressourcenberichtsvorlagen" : "Ressourcenberichtsvorlage";
          case PrimeSelectionType.ExcelTimeRecordReportTemplate:
            return plural ? "Standardberichtsberichtsvorlagen" : "Standardberichtsberichtsvorlage";
          case PrimeSelectionType.ExcelTimeRecordSummaryEmployeeReportTemplate:
            return plural ? "Buchungsübersichtberichtsvorlagen" : "Buchungsübersichtberichtsvorlage";
          case PrimeSelectionType.ExcelTimeRecordSummaryMonthReportTemplate:
            return plural ? "Buchungsübersichtberichtsvorlagen" : "Buchungsübersichtberichtsvorlage";
          case PrimeSelectionType.ExcelTimeRecordSummaryYearReportTemplate:
            return plural ? "Buchungsübersichtberichtsvorlagen" : "Buchungsübersichtberichtsvorlage";
          case PrimeSelectionType.FederalState:
            return plural ? "Bundesländer" : "Bundesland";
          case PrimeSelectionType.FinishDayRequestWorkflow:
            return plural ? (extensiondata == "foreign" ? "Fremde Freigabeanträge" : (extensiondata == "own" ? "Eigene Freigabeanträge" : "Freigabeanträge")) : (extensiondata == "foreign" ? "Fremder Freigabeantrag" : (extensiondata == "own" ? "Eigener Freigabeantrag" : "Freigabeantrag"));
          case PrimeSelectionType.FinishedBookingDaysArchive:
            return plural ? "Archivierte abgeschlossene Tage" : "Archivierter abgeschlossener Tag";
          case PrimeSelectionType.FinishedBookingDays:
            return plural ? "Abgeschlossene Tage" : "Abgeschlossener Tag";
          case PrimeSelectionType.GasDayStats:
            return "Fahrtkosten";
          case PrimeSelectionType.GenericPropertyCategory:
            return "GenericPropertyCategory";
          case PrimeSelectionType.GenericProperty:
            return "GenericProperty";
          case PrimeSelectionType.GenericPropertyList:
            return "GenericPropertyList";
          case PrimeSelectionType.GenericPropertyListValue:
            return "GenericPropertyListValue";
          case PrimeSelectionType.GridColumnDetailsTemplate:
            return plural ? "Admin Listen Spaltenvorlagen" : "Admin Listen Spaltenvorlage";
          case PrimeSelectionType.GridTemplate:
            return plural ? "Admin Listen Vorlagen" : "Admin Listen Vorlage";
          case PrimeSelectionType.Holiday:
            return plural ? "Feiertage" : "Feiertag";
          case PrimeSelectionType.IpLog:
            return "IpLog";
          case PrimeSelectionType.Mandator:
            return plural ? "Mandanten" : "Mandant";
          case PrimeSelectionType.NavisionPosition:
            return plural ? "Navision Buchungen" : "Navision Buchung";
          case PrimeSelectionType.NavisionSync:
            return plural ? "Navision Synchronisationen" : "Navision Synchronisation";
          case PrimeSelectionType.NavisionSyncLog:
            return plural ? "Navision Synchronisationslogs" : "Navision Synchronisation";
          case PrimeSelectionType.NoWarningBookingDaysArchive:
            return plural ? "Archivierte nicht anzuwarnende Tage" : "Archivierter nicht anzuwarnender Tag";
          case PrimeSelectionType.NoWarningBookingDays:
            return plural ? "Nicht anzuwarnende Tage" : "Nicht anzuwarnender Tag";
          case PrimeSelectionType.Password:
            return plural ? "Passwörter" : "Passwort";
          case PrimeSelectionType.PayScale:
            return plural ? "Freifelddefinitionen" : "Freifelddefinition";
          case PrimeSelectionType.PivotTableSettingsTemplate:
            return plural ? "Pivot Einstellungs Vorlagen" : "Pivot Einstellungs Vorlage";
          // The tag is placed in front of the label as a phrase. Unknown tags, including the empty
          // string, give the bare label.
          case PrimeSelectionType.PriceList:
            switch (extensiondata)
            {
              case "org":
                return "Orginalpreisliste von " + (plural ? "Preislisten" : "Preisliste");
              case "copyfrom":
                return "Kopiert von " + (plural ? "Preislisten" : "Preisliste");
              case "used":
                return "Verwendet von " + (plural ? "Preislisten" : "Preisliste");
              default:
                return string.Empty + (plural ? "Preislisten" : "Preisliste");
            }

          case PrimeSelectionType.PriceListItemAssignment:
            return extensiondata == "withpricelist" ? (plural ? "Verwendet in Preislisten" : "Verwendet in Preisliste") : (plural ? "Leistungsart Zuweisungen" : "Leistungsart Zuweisung");
          case PrimeSelectionType.PriceListItem:
            return plural ? "Preislisten Positionen" : "Preislisten Position";
          case PrimeSelectionType.PrimaveraActivity:
            return plural ? "Primavera Tätigkeiten" : "Primavera Tätigkeit";
          case PrimeSelectionType.PrimaveraActivityMapping:
            return plural ? "Primavera -> Prime Tätigkeits Zuordnungen" : "Primavera -> Prime Tätigkeits Zuordnung";
          case PrimeSelectionType.PrimaveraActivityPeriodActual:
            return plural ? "Primavera Tägigeits Planungszeiträume" : "Primavera Tägigeits Planungszeitraum";
          case PrimeSelectionType.PrimaveraChangeSet:
            return plural ? "Primavera Synchronisationen" : "Primavera Synchronisation";
          case PrimeSelectionType.PrimaveraChangeSetDetail:
            return plural ? "Primavera Synchronisations Log Details" : "Primavera Synchronisations Log Detail";
          case PrimeSelectionType.PrimaveraProject:
            return plural ? "Primavera Projekte" : "Primavera Projekt";
          case PrimeSelectionType.PrimaveraProjectMapping:
            return plural ? "Primavera -> Prime Projekt Zuordnungen" : "Primavera -> Prime Projekt Zuordnung";
          case PrimeSelectionType.PrimaveraResourceAssignment:
            return plural ? "Primavera Ressourcen Zuweisungen" : "Primavera Ressourcen Zuweisung";
          case PrimeSelectionType.PrimaveraResourceAssignmentMapping:
            return plural ? "Primavera -> Prime Ressourcen Zuweisungs Zuordnungen" : "Primavera -> Prime Ressourcen Zuweisungs Zuordnung";
          case PrimeSelectionType.PrimaveraResourceAssignmentPeriodActual:
            return plural ? "Primavera Ressourcen Zuweisung Planungszeiträume" : "Primavera Ressourcen Zuweisung Planungszeitraum";
          case PrimeSelectionType.PrimaveraFinancialPeriod:
            return plural ? "Primavera Finanz Planungszeiträume" : "Primavera Finanz Planungszeitraum";
          case PrimeSelectionType.PrimaveraWorkBreakdownStructure:
            return plural ? "Primavera Projektstrukturpläne" : "Primavera Projektstrukturplan";
          case PrimeSelectionType.PrimaveraWorkBreakDownStructureMapping:
            return plural ? "Primavera -> Prime Projektstrukturplan Zuordnungen" : "Primavera -> Prime Projektstrukturplan  Zuordnung";
          case PrimeSelectionType.PrimaveraVersion:
            return plural ? "Primaveraversionen" : "Primaveraversion";
          case PrimeSelectionType.PrimeSettings:
            return plural ? "Einstellungen" : "Einstellung";
          case PrimeSelectionType.Project:
            // "locklock" and "lock" are fixed lock variants. A tag of the form
            // "lock_<project>_<employee>" names both records.
            switch (extensiondata)
            {
              case "locklock":
                return plural ? "Gesperrte Projekte" : "Gesperrtes Projekt";
              case "lock":
                return plural ? "Zu entsperrende Projekte" : "Zu entsperrendes Projekt";
              default:
                if (extensiondata.StartsWith("lock_"))
                {
                  // Both segments must be numeric. A non-numeric segment makes int.Parse throw,
                  // and a tag with fewer than three segments fails on the index. Either failure is
                  // handled and the method returns string.Empty.
                  int project = int.Parse(extensiondata.Split('_')[1]);
                  int employee = int.Parse(extensiondata.Split('_')[2]);

                  Prime.DataObjects.ProjectData p = CacheManager.Instance.ProjectCache.Get(project);
                  Prime.DataObjects.EmployeeData em = CacheManager.Instance.EmployeeCache.Get(employee);

                  // Example: the tag "lock_12_7" reads project 12 and employee 7 and yields
                  // "'<project text>' gesperrt von '<employee text>'".
                  return "'" + p.Text + "' gesperrt von '" + em.Text + "'";
                }
                else
                {
                  return extensiondata == "used" ? "Verwendet von " + (plural ? "Projekten" : "Projekt") : plural ? "Projekte" : "Projekt";
                }
            }
          case PrimeSelectionType.ProjectEmployeeActivityType:
            return plural ? "Projekt Mitarbeiter Leistungsart Zuweisungen" : "Projekt Mitarbeiter Leistungsart Zuweisung";
          case PrimeSelectionType.ProjectNumberDetails:
            return plural ? "Projektnummern" : "Projektnummer";
          case PrimeSelectionType.ProjectRefEmployee:
            return plural ? "Projekt Mitarbeiter Zuweisungen" : "Projekt Mitarbeiter Zuweisung";
          case PrimeSelectionType.ProjectStatusDates:
            return plural ? "Projektstatusdatümer" : "Projektstatusdatum";
          case PrimeSelectionType.ProjectTaskColumnTemplate:
            return plural ? "Vorgangsvorlagen" : "Vorgangsvorlage";
          case PrimeSelectionType.ProjectTaskColumnTemplateDetails:
            return plural ? "Vorgangsvorlagendetails" : "Vorgangsvorlagendetail";
          case PrimeSelectionType.ProjectTask:
            // item decides the singular form. A root task is "Projektvorgang"; any other item,
            // including the null passed for group nodes, is "Vorgang".
            string task = item is Prime.DataObjects.ProjectTaskData && ((Prime.DataObjects.ProjectTaskData)item).IsRoot ? "Projektvorgang" : "Vorgang";
            return extensiondata == "used" ? "Verwendet von " + (plural ? "Vorgängen" : task) : plural ? "Vorgänge" : task;
          case PrimeSelectionType.ProjectTaskLink:
            return plural ? "Vorgangsverknüpfungen" : "Vorgangsverknüpfung";
          case PrimeSelectionType.ProjektPhase:
            return plural ? "Projektphasen" : "Projektphase";
          case PrimeSelectionType.ProjektZeitpunkte:
            return plural ? "Projektzeitpunkte" : "Projektzeitpunkt";
          case PrimeSelectionType.Protokoll:
            return plural ? "Zeiteintragsprotokolle" : "Zeiteintragsprotokoll";
          case PrimeSelectionType.RedMineSynchronization:
            return plural ? "RedMinesynchronisationen" : "RedMinesynchronisation";
          case PrimeSelectionType.RedMineSynchronizationPosition:
            return plural ? "RedMinesynchronisationspositionen" : "RedMinesynchronisationsposition";
          case PrimeSelectionType.RedMineTimeEntry:
            return plural ? "RedMine Zeiteinträge" : "RedMine Zeiteintrag";
          case PrimeSelectionType.ReportColumnTemplate:
            return "ReportColumnTemplate";
          case PrimeSelectionType.ReportColumnTemplateView:
            return "ReportColumnTemplateView";
          case PrimeSelectionType.TaskActivityTypeRefEmployee:
            return plural ? "Vorgang Mitarbeiter Leistungsart Zuweisungen" : "Vorgang Mitarbeiter Leistungsart Zuweisung";
          case PrimeSelectionType.TaskRefActivityType:
            return plural ? "Vorgang Leistungsart Zuweisungen" : "Vorgang Leistungsart Zuweisung";
          case PrimeSelectionType.TaskRefEmployee:
            return plural ? "Vorgang Mitarbeiter Zuweisungen" : "Vorgang Mitarbeiter Zuweisung";
          case PrimeSelectionType.TaskTemplatesActivityTypeRefEmployee:
            return plural ? "Vorgangvorlagen Mitarbeiter Leistungsart Zuweisungen" : "Vorgangvorlagen Mitarbeiter Leistungsart Zuweisung";
          case PrimeSelectionType.TaskTemplatesActivityType:
            return plural ? "Vorgangvorlagen Leistungsart Zuweisungen" : "Vorgangvorlagen Leistungsart Zuweisung";
          case PrimeSelectionType.TaskTemplatesEmployees:
            return plural ? "Vorgangvorlagen Mitarbeiter Zuweisungen" : "Vorgangvorlagen Mitarbeiter Zuweisung";
          case PrimeSelectionType.TaskTemplates:
            return plural ? "Vorgangsvorlagen" : "Vorgangsvorlage";
          case PrimeSelectionType.TaskTemplatesTasks:
            return plural ? "Vorgangsvorlagen Vorgänge" : "Vorgangsvorlage  Vorgänge";
          case PrimeSelectionType.TeamAssignment:
            return plural ? "Team Zuweisungen" : "Team Zuweisung";
          case PrimeSelectionType.TeamTemplate:
            return plural ? "Team Vorlagen" : "Team Vorlage";
          case PrimeSelectionType.Template:
            return plural ? "Vorlagen" : "Vorlage";
          case PrimeSelectionType.TempZeiteintrag:
            return plural ? "Temporäre Zeiteinträge" : "Temporärer Zeiteintrag";
          case PrimeSelectionType.TimeRecordAccountingTemplate:
            return plural ? "Zeiteintragabrechnungsvorlagen" : "Zeiteintragabrechnungsvorlage";
          case PrimeSelectionType.TimeRoundingRule:
            return extensiondata == "defaultid" ? plural ? "Standard Rundungsregeln" : "Standard Rundungsregel" : plural ? "Rundungsregeln" : "Rundungsregel";
          case PrimeSelectionType.Todo:
            return plural ? "Aufgaben" : "Aufgabe";
          case PrimeSelectionType.TravelCategory:
            return plural ? "Reisekategorien" : "Reisekategorie";
          case PrimeSelectionType.TravelConfirmers:
            return "Reisebestätiger";
          case PrimeSelectionType.TravelConstrain:
            return "TravelConstrain";
          case PrimeSelectionType.TravelCost:
            return "Fahrtkosten";
          case PrimeSelectionType.TravelCountry:
            return plural ? "Länder" : "Land";
          case PrimeSelectionType.Travel:
            return plural ? "Reisen" : "Reise";
          case PrimeSelectionType.TravelRegulators:
            return "Reisekorrigierer";
          case PrimeSelectionType.TravelVehicle:
            return plural ? "Fahrzeuge" : "Fahrzeug";
          case PrimeSelectionType.UnfinishedBookingDays:
            return plural ? "Nicht abgeschlossene Tage" : "Nicht abgeschlossener Tag";
          case PrimeSelectionType.Absence:
            return extensiondata == "employeeholidays" ? (plural ? "Urlaube der Mitarbeiter" : "Urlaub des Mitarbeiters") : (plural ? "Urlaube" : "Urlaub");
          case PrimeSelectionType.ValidBookingDays:
            return plural ? "Freigebene Tage" : "Freigebener Tag";
          case PrimeSelectionType.WebGridColumnTemplate:
            return "WebGridColumnTemplate";
          case PrimeSelectionType.WebGridReportAbsencesTemplate:
            return plural ? "Webabwesenheitsvorlagen" : "Webabwesenheitsvorlage";
          case PrimeSelectionType.WebGridReportMonthTemplate:
            return plural ? "Webmonatsvorlagen" : "Webmonatsvorlage";
          case PrimeSelectionType.WebGridReportTreeTemplate:
            return plural ? "Webbaumvorlagen" : "Webbaumvorlage";
          case PrimeSelectionType.WebGridReportWeekTemplate:
            return plural ? "Webwochenvorlagen" : "Webwochenvorlage";
          case PrimeSelectionType.WebGridReportYearTemplate:
            return plural ? "Webjahresvorlagen" : "Webjahresvorlage";
          case PrimeSelectionType.WebGridTemplate:
            return plural ? "Webvorlagen" : "Webvorlage";
          case PrimeSelectionType.WebGridTodoTemplate:
            return plural ? "Webaufgabenvorlagen" : "Webaufgabenvorlage";
          case PrimeSelectionType.WebGridTravelTemplate:
            return plural ? "Webreisevorlagen" : "Webreisevorlage";
          case PrimeSelectionType.WebSettings:
            return plural ? "Webeinstellungen" : "Webeinstellung";
          case PrimeSelectionType.WorkFreeDay:
            return plural ? "Arbeitsfreietage" : "Arbeitsfreiertag";
          case PrimeSelectionType.WorkTimes:
            return plural ? "Anwesenheiten" : "Anwesenheit";
          case PrimeSelectionType.ZeitEintragArchiv:
            return plural ? "Archivierte Zeiteinträge" : "Archivierter Zeiteintrag";
          case PrimeSelectionType.ZeitEintrag:
            return plural ? "Zeiteinträge" : "Zeiteintrag";
          case PrimeSelectionType.ZeitEintragProtokoll:
            return plural ? "ZeitEintragsprotokolle" : "ZeitEintragsprotokoll";
          case PrimeSelectionType.ZeiteintragsZuordnungen:
            return plural ? "ZeiteintragsZuordnungen" : "ZeiteintragsZuordnung";
          case PrimeSelectionType.Zuordnungen:
            return plural ? "Zeiteintragsuordnungen" : "Zeiteintragsuordnung";
          // Unmapped types show their enum name, so they appear in the tree instead of as an empty
          // label.
          default:
            return "not mapped: " + desc.ToString();
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }

      // Reached only when the switch threw, because every case returns.
      return string.Empty;
    }

    /// <summary>
    /// Gives the tree focus. It first marks the tree active, then calls EnsureHasActive, and only
    /// then moves focus to the grid. Failures are handled, not thrown.
    /// </summary>
    public void Activate()
    {
      try
      {
        this.MyTree.IsActive = true;
        this.MyTree.EnsureHasActive();
        this.MyTree.FocusGrid();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    #endregion
  }
}
