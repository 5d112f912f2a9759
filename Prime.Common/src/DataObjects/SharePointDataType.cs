namespace Prime.DataObjects
{
    /// <summary>
    /// Legt den SharePoint Datentypen fest
    /// </summary>
    public enum SharePointDataType
    {
        /// <summary>
        /// Undefiniert
        /// </summary>
        None,
        /// <summary>
        /// Mastercategory (Stammdaten)
        /// </summary>
        MasterCategory,
        /// <summary>
        /// Category (Hauptinhalt)
        /// </summary>
        Category,
        /// <summary>
        /// Projektcategory
        /// </summary>
        Projects,
        /// <summary>
        /// Topics
        /// </summary>
        Topics,
        /// <summary>
        /// Subtopics
        /// </summary>
        SubTopics,
        /// <summary>
        /// nicht relevant
        /// </summary>
        PrimeCallBackService
    }
}
