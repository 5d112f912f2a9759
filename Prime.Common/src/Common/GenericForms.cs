namespace Prime.Common
{
    /// <summary>
    /// The list of known generic forms for displaying a single item (e.g., when a message tells us that an item has changed)
    /// </summary>
    public enum GenericForms
    {
        /// <summary>
        /// form to display a single customer
        /// </summary>
        FormCustomer = 0,

        /// <summary>
        /// form to display a singe project
        /// </summary>
        FormProject = 1,
    }
}
