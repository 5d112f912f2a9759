/*
 * A constant root node for the organisation tree, always active and visible, with no commands.
 * Only Id varies, and Clone copies it. SelectionType has no setter, so it keeps its default enum
 * value.
 */
using System.Collections.Generic;
using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Common;

namespace Prime.Client.Controls.TreeViews.Nodes.OrganizationTree
{
    public class BranchFolder : IPrimeData
    {
        public string Image => "Folder16";
        public string Text => "Organisation";
        public string Key => "BranchList_0";
        public object MyId => Id;
        public int Id { get; set; }
        public bool ItemActive => true;
        public PrimeSelectionType SelectionType { get; }

        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            return true;
        }

        public Dictionary<string, string> GetCommands()
        {
            return new Dictionary<string, string>();
        }

        public object Clone()
        {
            return new BranchFolder { Id = Id };
        }
    }
}
