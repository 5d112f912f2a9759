/*
 * Runs the SharePoint site assignment dialog against a Moq proxy that implements both
 * IClientProxyBase and ISharePointService, so the dialog's service calls reach the setups here and
 * never a server. Each test swaps, through reflection, the private settings of
 * CacheManager.Instance and the static proxy cache of WebServiceCache for its own objects. It
 * registers the proxy under SharePointService, drives the dialog, and puts both fields back in
 * finally. Both fields are process-wide, so the tests rely on that restore, which also runs after
 * a failed assertion.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Moq;
using Prime.Client.Caching;
using Prime.Client.ServiceProxy.WCF;
using Prime.Client.Forms.Project;
using Prime.Client.WebService;
using Prime.ClientInterfaces;
using Prime.DataObjects;
using Prime.Entities;
using Prime.ServiceContracts;
using Xunit;

namespace Prime.Tests.Forms
{
	/// <summary>
	/// The SharePoint site assignment of a project, with the SharePoint service answered in place of
	/// the server.
	/// </summary>
	public class FormProjectSharePointAssignTests
	{
		[Fact]
		public void ProjectsOfALaterUnassignedSubcategoryAreListedWhenTheFirstHasNone()
		{
			const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
			// Kept in a variable because the same instance is returned by GetConfig and later
			// written into the dialog's selected-segment field.
			var segment = new SharePointData { ID = 1, Title = "Projekte", DataType = SharePointDataType.MasterCategory };
			var proxy = new Mock<IClientProxyBase>();
			// As<ISharePointService> makes the one mock object implement the service interface
			// too, so setups on service apply to proxy.Object.
			var service = proxy.As<ISharePointService>();
			service.Setup(s => s.GetConfig(It.IsAny<SharePointSettingsData>())).Returns(new List<SharePointData>
			{
				segment,
				new SharePointData { ID = 2, Title = "Projekte", DataType = SharePointDataType.Projects },
				new SharePointData { ID = 3, Title = "Kategorien", DataType = SharePointDataType.Category }
			});
			// One category with two subcategories that carry the same title; only the project list
			// each one gets tells them apart in the result.
			service.Setup(s => s.GetCategories(It.IsAny<SharePointSettingsData>(), It.IsAny<SharePointData>(), It.IsAny<SharePointData>())).Returns(new List<SharePointData>
			{
				new SharePointData
				{
					ID = 10, Title = "Kunden", DataType = SharePointDataType.Category,
					SubData = new List<SharePointData>
					{
						new SharePointData { ID = 11, Title = "< nicht zugewiesen >", DataType = SharePointDataType.Category },
						new SharePointData { ID = 12, Title = "< nicht zugewiesen >", DataType = SharePointDataType.Category }
					}
				}
			});
			// Answers by argument, checked in this order: subcategory 12 gives "Website",
			// otherwise category 10 gives "Intranet", and any other query gives an empty list.
			service.Setup(s => s.GetProjects(It.IsAny<SharePointSettingsData>(), It.IsAny<SharePointData>(), It.IsAny<int?>(), It.IsAny<int?>()))
				.Returns((SharePointSettingsData settings, SharePointData config, int? category, int? subcategory) =>
					subcategory == 12 ? new List<SharePointData> { new SharePointData { Title = "Website", DataType = SharePointDataType.Projects } }
					: category == 10 ? new List<SharePointData> { new SharePointData { Title = "Intranet", DataType = SharePointDataType.Projects } }
					: new List<SharePointData>());

			// primeSettings is an instance field of the CacheManager singleton and wcfProxyCache a
			// static field of WebServiceCache; both are read first so finally can put them back.
			FieldInfo settingsField = typeof(CacheManager).GetField("primeSettings", Hidden);
			FieldInfo cacheField = typeof(WebServiceCache).GetField("wcfProxyCache", BindingFlags.NonPublic | BindingFlags.Static);
			object loggedIn = settingsField.GetValue(CacheManager.Instance);
			object cache = cacheField.GetValue(null);
			// A fresh proxy cache whose private services dictionary gets the mocked proxy under
			// the key SharePointService on the next line.
			var proxies = new WcfProxyCache(System.TimeSpan.FromSeconds(30), 1000, 2000, 3000, 32, 4000, 5000, 6000, 7000, "http://localhost:8731/prime", "anna", "hash");
			((IDictionary<string, IClientProxyBase>)typeof(WcfProxyCache).GetField("services", Hidden).GetValue(proxies))["SharePointService"] = proxy.Object;
			// Settings built from empty data replace whatever the singleton held, so the dialog
			// reads default settings.
			settingsField.SetValue(CacheManager.Instance, new PrimeSettings(new PrimeSettingsData()));
			cacheField.SetValue(null, proxies);
			try
			{
				// The three constructor arguments are null; the test reaches the dialog's state
				// through its private members instead.
				using (var form = new FormProjectSharePointAssign(null, null, null))
				{
					// Setting the private selected-segment field and calling ProjektZuweisung
					// directly skips the segment list and the forward button; this dialog is never
					// shown.
					typeof(FormProjectSharePointAssign).GetField("segmentListBoxSelectedItem", Hidden).SetValue(form, segment);
					typeof(FormProjectSharePointAssign).GetMethod("ProjektZuweisung", Hidden).Invoke(form, null);

					// listBox1 then holds the categories: a category title as is and each listed
					// subcategory indented by four spaces, as the expected titles show.
					var categories = ((System.Windows.Forms.ListBox)form.Controls.Find("listBox1", true).Single()).Items.Cast<SharePointData>().ToList();
					Assert.Equal(new[] { "Kunden", "    < nicht zugewiesen >" }, categories.Select(c => c.Title));
					// The listed subcategory is the one with ID 12, since only that query was
					// answered with "Website".
					Assert.Equal("Website", categories[1].SubData.Single().Title);
				}
			}
			finally
			{
				// Runs even when an assertion fails, so later tests in the process see the
				// original settings and proxy cache.
				settingsField.SetValue(CacheManager.Instance, loggedIn);
				cacheField.SetValue(null, cache);
			}
		}

		[Fact]
		public void AssigningTheTopicItselfReturnsTheTopicsUrl()
		{
			const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
			var proxy = new Mock<IClientProxyBase>();
			var service = proxy.As<ISharePointService>();
			// Here the configuration has a topics entry and a sub-topics entry instead of
			// categories.
			service.Setup(s => s.GetConfig(It.IsAny<SharePointSettingsData>())).Returns(new List<SharePointData>
			{
				new SharePointData { ID = 1, Title = "Themen", DataType = SharePointDataType.Topics },
				new SharePointData { ID = 2, Title = "Themen", DataType = SharePointDataType.SubTopics }
			});
			// One topic with its own URL and one sub-topic with a different URL, so the asserted
			// URL shows which of the two was taken.
			service.Setup(s => s.GetTopics(It.IsAny<SharePointSettingsData>(), It.IsAny<SharePointData>(), It.IsAny<SharePointData>())).Returns(new List<SharePointData>
			{
				new SharePointData
				{
					ID = 20, Title = "Vertrieb", URL = "http://sharepoint/themen/vertrieb", DataType = SharePointDataType.Topics,
					SubData = new List<SharePointData> { new SharePointData { Title = "Angebote", URL = "http://sharepoint/themen/vertrieb/angebote", DataType = SharePointDataType.SubTopics } }
				}
			});

			FieldInfo settingsField = typeof(CacheManager).GetField("primeSettings", Hidden);
			FieldInfo cacheField = typeof(WebServiceCache).GetField("wcfProxyCache", BindingFlags.NonPublic | BindingFlags.Static);
			object loggedIn = settingsField.GetValue(CacheManager.Instance);
			object cache = cacheField.GetValue(null);
			var proxies = new WcfProxyCache(System.TimeSpan.FromSeconds(30), 1000, 2000, 3000, 32, 4000, 5000, 6000, 7000, "http://localhost:8731/prime", "anna", "hash");
			((IDictionary<string, IClientProxyBase>)typeof(WcfProxyCache).GetField("services", Hidden).GetValue(proxies))["SharePointService"] = proxy.Object;
			settingsField.SetValue(CacheManager.Instance, new PrimeSettings(new PrimeSettingsData()));
			cacheField.SetValue(null, proxies);
			try
			{
				using (var form = new FormProjectSharePointAssign(null, null, null))
				{
					// Unlike the first test, the dialog is shown and driven through its controls:
					// the first segment entry, then the forward button.
					form.Show();
					var segments = (System.Windows.Forms.ListBox)form.Controls.Find("listBox1", true).Single();
					segments.SelectedIndex = 0;
					((System.Windows.Forms.Button)form.Controls.Find("buttonForwardOK", true).Single()).PerformClick();

					// listBox2 holds an entry titled "< Topic >" that the mocked service never
					// returns, so the dialog adds it itself; choosing it must give the topic's own
					// URL rather than the sub-topic's.
					var subTopics = (System.Windows.Forms.ListBox)form.Controls.Find("listBox2", true).Single();
					subTopics.SelectedItem = subTopics.Items.Cast<SharePointData>().Single(d => d.Title == "< Topic >");
					Assert.Equal("http://sharepoint/themen/vertrieb", form.SharePointConnectUrl);
				}
			}
			finally
			{
				// Restores both process-wide fields whatever the outcome of the test.
				settingsField.SetValue(CacheManager.Instance, loggedIn);
				cacheField.SetValue(null, cache);
			}
		}
	}
}
