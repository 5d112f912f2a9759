/*
 * Keeps editable, bindable copies of the absence types and of both colour definition sets from the
 * client caches, tracks whether the user changed any of them, and writes them back in one batch.
 * Load fills the three lists from the caches while cloning is switched on. It also subscribes to
 * each entity's PropertyChanged and to the absence type list's ListChanged, so every edit reaches
 * SetChanged, which sets HasChanges and raises DetailsChanged. Save gathers the non-deleted data
 * and sends it with each cache's current contents to one batch update; only full success clears
 * HasChanges and reloads. Load must run before Delete or Save, because both read the lists it
 * creates.
 */
using Prime.CacheInterfaces;
using Prime.Client.Caching;
using Prime.ClientInterfaces;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Prime.Client.Controller
{
    public class AbsenceTypeController
    {

        public BindingList<Prime.Entities.ColorDefinition> ColorDefinitions { get; set; }

        public BindingList<Prime.Entities.ColorDefinition> ColorDefinitionDefault { get; set; }

        public BindingList<Prime.Entities.AbsenceType> AbsenceTypeList { get; set; }

        /// <summary>
        /// Set by SetChanged on any property or list change, and cleared only by a Save whose three
        /// batch results all report success.
        /// </summary>
        public bool HasChanges { get; set; }

        public delegate void DetailsChangedDelegate(object sender, EventArgs args);
        /// <summary>
        /// Raised by SetChanged after HasChanges is set, on every change and not only the first
        /// one.
        /// </summary>
        public event AbsenceTypeController.DetailsChangedDelegate DetailsChanged;

        /// <summary>
        /// An entity in the New state returns true at once and is not marked. Otherwise the entity
        /// is marked deleted only if an item with the same Id is in AbsenceTypeList, and false is
        /// returned when none matches. The item stays in the list, and Save leaves it out by its
        /// Deleted state.
        /// </summary>
        public bool Delete(AbsenceType absenceType)
        {
            if (absenceType.State == EntityState.New)
                return true;
            foreach (AbsenceType a in AbsenceTypeList)
            {
                if (a.Id == absenceType.Id)
                {
                    absenceType.MarkAsDeleted();
                    return true;
                }
            }
            return false;
        }

        public void Load(bool reload)
        {
            // Each cache's GetClones flag is turned on before that cache is refreshed and read,
            // and turned off after its loop, so the setting covers only these reads.
            CacheManager.Instance.ColorDefinitionCache.GetClones = true;
            CacheManager.Instance.ColorDefinitionCache.Refresh(reload);
            ColorDefinitions = new BindingList<ColorDefinition>();
            List<ColorDefinitionData> colorDefinitionList = CacheManager.Instance.ColorDefinitionCache.GetAll();
            foreach (ColorDefinitionData cdd in colorDefinitionList)
            {
                ColorDefinition cd = new ColorDefinition(cdd, 4);
                cd.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.EntityPropertyChanged);
                ColorDefinitions.Add(cd);
            }
            CacheManager.Instance.ColorDefinitionCache.GetClones = false;

            CacheManager.Instance.ColorDefinitionDefaultCache.GetClones = true;
            ColorDefinitionDefault = new BindingList<ColorDefinition>();
            CacheManager.Instance.ColorDefinitionDefaultCache.Refresh(reload);
            List<ColorDefinitionDefaultData> colorDefinitionDefaultList = CacheManager.Instance.ColorDefinitionDefaultCache.GetAll();
            foreach (ColorDefinitionDefaultData cdd in colorDefinitionDefaultList)
            {
                // Default entries are converted to ColorDefinitionData so both colour lists hold
                // the same entity type; Save converts them back with GetColorDefinitionDefault.
                ColorDefinition cd = new ColorDefinition(cdd.GetColorDefinition(), 4);
                cd.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.EntityPropertyChanged);
                ColorDefinitionDefault.Add(cd);
            }
            CacheManager.Instance.ColorDefinitionDefaultCache.GetClones = false;

            CacheManager.Instance.AbsenceTypeCache.GetClones = true;
            CacheManager.Instance.AbsenceTypeCache.Refresh(reload);
            AbsenceTypeList = new BindingList<AbsenceType>();
            List<AbsenceTypeData> absenceTypeDataList = CacheManager.Instance.AbsenceTypeCache.GetAll();
            foreach (AbsenceTypeData c in absenceTypeDataList)
            {
                AbsenceType cat = new AbsenceType(c);
                cat.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.EntityPropertyChanged);
                AbsenceTypeList.Add(cat);
            }
            CacheManager.Instance.AbsenceTypeCache.GetClones = false;

            // Attached after the list is filled, so adding the loaded items does not mark the
            // controller as changed. Each Load creates a new list, so the handler is only on the
            // current one.
            AbsenceTypeList.ListChanged += new ListChangedEventHandler(this.AbsenceTypeListListChanged);
        }


        /// <summary>
        /// Returns the three batch results: Item1 for absence types, Item2 for colour definitions
        /// and Item3 for default colours.
        /// </summary>
        public Tuple<BatchUpdateResult<AbsenceTypeData>, BatchUpdateResult<ColorDefinitionData>, BatchUpdateResult<ColorDefinitionDefaultData>> Save()
        {
            List<AbsenceTypeData> absenceTypes = new List<AbsenceTypeData>();
            foreach (AbsenceType absenceType in AbsenceTypeList)
            {
                // Property handlers are detached from the absence types only; colour definitions
                // keep theirs. After a successful save, Load attaches handlers to the newly built
                // entities.
                absenceType.PropertyChanged -= new PropertyChangedEventHandler(EntityPropertyChanged);
                if (absenceType.State != EntityState.Deleted)
                    absenceTypes.Add(absenceType.InternalData);
            }

            List<ColorDefinitionData> colorDefinitions = new List<ColorDefinitionData>();
            foreach (ColorDefinition colorDefinition in ColorDefinitions)
                if (colorDefinition.State != EntityState.Deleted)
                    colorDefinitions.Add(colorDefinition.InternalData);

            List<ColorDefinitionDefaultData> colorDefinitionDefaults = new List<ColorDefinitionDefaultData>();
            foreach (ColorDefinition colorDefinition in ColorDefinitionDefault)
                if (colorDefinition.State != EntityState.Deleted)
                    colorDefinitionDefaults.Add(colorDefinition.InternalData.GetColorDefinitionDefault());
            // The edited data of each kind is passed together with that cache's current GetAll
            // result.
            Tuple<BatchUpdateResult<AbsenceTypeData>, BatchUpdateResult<ColorDefinitionData>, BatchUpdateResult<ColorDefinitionDefaultData>> result = CacheManager.Instance.BatchUpdateAbsenceTypes(absenceTypes, CacheManager.Instance.AbsenceTypeCache.GetAll(), colorDefinitions, CacheManager.Instance.ColorDefinitionCache.GetAll(), colorDefinitionDefaults, CacheManager.Instance.ColorDefinitionDefaultCache.GetAll());

            // Only when all three parts succeed are the change flag cleared and the lists rebuilt,
            // with false passed on to each cache's Refresh. On any failure, HasChanges and the
            // lists stay as they are.
            if (result.Item1.Result && result.Item2.Result && result.Item3.Result)
            {
                HasChanges = false;
                Load(false);
            }

            return result;
        }

        private void AbsenceTypeListListChanged(object sender, ListChangedEventArgs e)
        {
            SetChanged();
        }

        private void EntityPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            SetChanged();
        }

        private void SetChanged()
        {
            HasChanges = true;

            if (DetailsChanged != null)
                DetailsChanged(this, new EventArgs());
        }
    }
}
