/*
 * Gathers the save option, the load option, two rule collections and an events object in one
 * DependencyObject. The collections and the events object are created on first read, so their
 * getters never return null. The collections have no setter, so a caller fills the instance the
 * getter hands out rather than replacing it.
 */
using System.Windows;
using Infragistics.Persistence.Primitives;



namespace Infragistics.Persistence

{
    /// <summary>

    /// Settings for the Persistence process

    /// </summary>

    public class PersistenceSettings : DependencyObject

    {
        /// <summary>
        /// Left unset, both options hold AllButIgnored, the enum's first member with value 0.
        /// </summary>
        public PersistenceOption SavePersistenceOptions { get; set; }
        public PersistenceOption LoadPersistenceOptions { get; set; }

        PropertyPersistenceInfoBaseCollection _propertySettings;

        /// <summary>

        /// Property settings used to identify properties to save/load

        /// </summary>
        public PropertyPersistenceInfoBaseCollection PropertySettings

        {

            get

            {

                if (_propertySettings == null)

                {

                    _propertySettings = new PropertyPersistenceInfoBaseCollection();

                }

                return _propertySettings;

            }

        }


        PropertyPersistenceInfoBaseCollection _ignorePropertySettings;


        /// <summary>

        /// Property settings used to identify properties to ignore when saving/loading

        /// </summary>
        public PropertyPersistenceInfoBaseCollection IgnorePropertySettings

        {

            get

            {

                if (_ignorePropertySettings == null)

                {

                    _ignorePropertySettings = new PropertyPersistenceInfoBaseCollection();

                }

                return _ignorePropertySettings;

            }

        }

        PersistenceEvents _events;
        public PersistenceEvents Events

        {

            get

            {

                if (_events == null)

                {

                    _events = new PersistenceEvents();

                }

                return _events;

            }

            // Setting null is allowed; the next read of Events then creates a fresh instance.
            set

            {

                _events = value;

            }

        }
    }

}
