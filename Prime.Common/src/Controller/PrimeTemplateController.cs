/*
 * Keeps the current user's templates of one template type in an observable list, saves changes
 * through the template service and holds cloned copies for undoing edits. Inititalize must run
 * first, because it sets the service and user id and fills the list. The clones are renewed after
 * Inititalize and after every save, so RestoreTemplateBackup reverts only edits made since the
 * last load or save.
 */
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.ListObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;


namespace Prime.Controller
{
	public class PrimeTemplateController<T> where T : IEquatable<T>, IUpdatable<T>
	{
		public List<Template<T>> OriginalTemplates { get; set; }

		private ITemplateService TemplateService { get; set; }

		private int UserId { get; set; }

		public string TemplateType { get; set; }


		public bool PreventLoad { get; set; }

		public ObservableCollection<Template<T>> Templates { get; set; }


		/// <summary>
		/// The template is removed from the list whatever the service returns.
		/// </summary>
		public bool DeleteTemplate(Template<T> template)
		{
			bool result = TemplateService.DeleteTemplate(template.Id);
			Templates.Remove(template);
			return result;
		}

		public void Inititalize(Template<T> defaultTemplate, ITemplateService templateService, int userId)
		{
			TemplateService = templateService;
			UserId = userId;

			if (Templates == null)
			{
				Templates = new ObservableCollection<Template<T>>();
			}
			else
			{
				Templates.Clear();
			}

			// With PreventLoad set, nothing is read from the service and the default template is
			// listed instead; SaveTemplate then also skips the service calls.
			if (!PreventLoad)
			{
				BinarySerializableList<TemplateListData> xx = TemplateService.GetTemplateByUserIdAndTemplateType(UserId, TemplateType);
				foreach (TemplateListData templateListData in xx)
				{
					Templates.Add(new Template<T>(templateListData));
				}
			}
			else
			{
				Templates.Add(defaultTemplate);
			}

			if (typeof(T) == typeof(List<TemplateItemData>))
			{
				Templates.Add(defaultTemplate);
			}

			CreateTemplateBackup();
		}

		/// <summary>
		/// Copies the saved values back into each template whose Id matches a clone but whose
		/// contents differ; templates added since the backup are left as they are, and removed ones
		/// are not brought back.
		/// </summary>
		public void RestoreTemplateBackup()
		{
			foreach (Template<T> original in OriginalTemplates)
			{
				foreach (Template<T> temp in Templates)
				{
					if (temp.Id == original.Id && !temp.Equals(original))
					{
						temp.Update(original);
						break;
					}
				}
			}
		}

		public bool SaveTemplate(Template<T> template)
		{
			bool result = false;

			// serialize template item into its xml
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			StringWriter xmlWriter = new StringWriter();
			serializer.Serialize(xmlWriter, template.TemplateItem);
			template.TemplateXml = xmlWriter.ToString();

			// Only new or modified templates are stamped with this controller's TemplateType, sent
			// to the service and marked accepted; the return value tells whether that happened.
			if (template.State != EntityState.Unchanged)
			{
				template.TemplateType = TemplateType;
				if (!PreventLoad)
				{
					switch (template.State)
					{
						case EntityState.New:
							TemplateService.CreateTemplate(template.InternalData);
							break;
						case EntityState.Modifed:
							TemplateService.UpdateTemplate(template.InternalData);
							break;
					}
				}

				template.AcceptChanges();
				result = true;
			}

			CreateTemplateBackup();
			return result;
		}

		public bool TemplateNameAvailable(Template<T> template)
		{
			return TemplateService.CheckTemplateName(template.InternalData);
		}

		/// <summary>
		/// Searches the list in order by Id and returns null when no template matches.
		/// </summary>
		public Template<T> TryGetByKey(Guid key)
		{
			foreach (Template<T> template in Templates)
			{
				if (template.Id == key)
				{
					return template;
				}
			}

			return null;
		}

		private void CreateTemplateBackup()
		{
			OriginalTemplates = new List<Template<T>>();
			foreach (Template<T> temp in Templates)
			{
				OriginalTemplates.Add(temp.Clone());
			}
		}
	}
}
