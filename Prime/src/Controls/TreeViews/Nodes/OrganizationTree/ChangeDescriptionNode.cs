/*
 * A node that holds a ChangeInformation record with settable text, key and ids. MyId and Id are
 * independent properties. It has no image, is always active and visible, has no selection type and
 * no commands. Clone returns null.
 */
using System.Collections.Generic;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Messaging;

namespace Prime.Client.Controls.TreeViews.Nodes.OrganizationTree
{
    public class ChangeDescriptionNode : IPrimeData
    {
        public string Image => "";
        public string Text { get; set; }
        public string Key { get; set; }
        public object MyId { get; set; }
        public int Id { get; set; }
        public bool ItemActive => true;
        public PrimeSelectionType SelectionType => PrimeSelectionType.None;
        public ChangeInformation MyChangeData { get; set; }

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
            return null;
        }
    }
}
