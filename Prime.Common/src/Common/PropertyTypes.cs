namespace Prime.Common
{
    /// <summary>
    ///     Different types of generic property
    /// </summary>
    public enum PropertyTypes
    {
        /// <summary>
        /// Sepperator = 0 is a visual divider and holds no value.
        /// </summary>
        Sepperator = 0,
        ListBox = 1,
        Employee = 2,
        TextBox = 3,
        NumericEditorInt = 4,
        NumericEditorDouble = 5,
        DateTimeEditor = 6,
        CheckBox = 7
    }
}
