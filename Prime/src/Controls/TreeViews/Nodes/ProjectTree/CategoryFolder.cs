/*
 * Top-level folder for one area of the project tree, chosen by the numeric id of its data: 1 gives
 * the product area, 2 the internal area and any other id the customer area. The same data object
 * fills both base parameters. The id picks the image, caption and key, and ProjectTree.GetRootnode
 * finds root folders by that key.
 */
using Prime.Client.Caching;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Common;
using Prime.CacheInterfaces;
using Prime.DataObjects;

namespace Prime.Client.Controls.TreeViews.Nodes.ProjectTree
{
    public class CategoryFolder : PrimeFolder
    {
        public CategoryFolder(IPrimeData baseData)
            : base(baseData, baseData)
        {
        }
        public bool IsProduct
        {
            // MyId is cast to int before comparing, so for example a RootData with Id = 0 fails
            // both this test and IsInternal and takes the customer branch in every property below.
            get { return (int)BaseData.MyId == 1; }
        }
        public bool IsInternal
        {
            get { return (int)BaseData.MyId == 2; }
        }

        public override string Image
        {
            get { return IsProduct ? "AreaProduct16" : IsInternal ? "AreaProject16" : "AreaCustomer16"; }
        }

        public override string Text
        {
            get { return IsProduct ? "Produkte" : IsInternal ? "Intern" : "Kunden"; }
        }

        public override string Key
        {
            get { return IsProduct ? "ProductRootList" : IsInternal ? "InternalProjectRootList" : "CustomerRootList"; }
        }

        public override PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.Area; }
        }
    }
}
