/*
 * Checks that turning a category message into per-form lists keeps every category, even when two
 * categories share an order number.
 */
using Prime.Client.Caching.Caches;
using Prime.Common;
using Prime.Data.Reference;
using Prime.DataObjects;
using Xunit;

namespace Prime.Tests.Client
{
	public class GenericCategoryReferenceCacheTests
	{
		[Fact]
		public void CategoriesWithTheSameOrderNumberAreAllLoaded()
		{
			var message = new GenericCategoryMessage();
			message.Categories.Add(new GenericPropertyCategoryData { Id = 1, Name = "Allgemein", OrderNumber = 1, FormType = (int)GenericForms.FormProject });
			message.Categories.Add(new GenericPropertyCategoryData { Id = 2, Name = "Kosten", OrderNumber = 1, FormType = (int)GenericForms.FormProject });

			var lists = GenericCategoryReferenceCache.GetFromMessage(message);

			// Both categories belong to FormProject and form one list, and the shared OrderNumber
			// of 1 must not drop either of them.
			Assert.Single(lists);
			Assert.Equal(2, lists[0].Count);
		}
	}
}
