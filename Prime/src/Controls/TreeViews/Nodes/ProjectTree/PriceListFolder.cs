/*
 * Two price-list folders that both use PriceListData as their type: a fixed group node, and a node
 * wrapping one price list that reads its customer from the customer cache.
 */
using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Common;
using Prime.Client.Caching;
using Prime.DataObjects;

namespace Prime.Client.Controls.TreeViews.Nodes.ProjectTree
{
    public class PriceListFolder : PrimeFolder
    {
        public PriceListFolder(IPrimeData baseData) : base(baseData, new PriceListData())
        {
        }
        public override string Image => "PriceListFolder16";
        public override string Text => "Preislisten";
    }
    public class PriceListNode : PrimeFolder
    {
        public PriceListNode(IPrimeData baseData) : base(baseData, new PriceListData())
        {
        }

        public override string Key => BaseData.Key;
        /// <summary>
        /// Needs BaseData to be a PriceListData with CustomerId set, because of the cast and
        /// .Value. The node is active only when both the list and its cached customer are active.
        /// </summary>
        public override bool ItemActive => BaseData.ItemActive // Preisliste selbst
                                           && CacheManager.Instance.CustomerCache.Get((BaseData as PriceListData).CustomerId.Value).ItemActive; // aber auch die Zugehörigkeit zur einem aktiven Kunden

        /// <summary>
        /// True only for the list whose Guid equals the cached customer's DefaultPriceList, which
        /// marks the customer's default list in bold.
        /// </summary>
        public override bool IsBold => CacheManager.Instance.CustomerCache.Get((BaseData as PriceListData).CustomerId.Value).DefaultPriceList == (BaseData as PriceListData).Guid;
    }
}
