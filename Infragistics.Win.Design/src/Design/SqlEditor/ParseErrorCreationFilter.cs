/*
 * Marks parse errors on the formatted SQL text. After the element tree creates its children, it
 * walks the text sections of the FormattedTextUIElement and keeps a running character offset for
 * where each section starts. A section is mapped to the first ParseError whose Offset equals that
 * start, and the section gets a tooltip carrying the error message. The map lives in the sections
 * field: it is built once and kept until element creation runs for a
 * ScrollableAreaUIElement.ContainerElement, which clears it. The draw filter reads this map
 * through the indexer to decide which sections get a wavy underline.
 */
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win;

namespace Infragistics.Win.Design.SqlEditor
{
    internal class ParseErrorCreationFilter : Win.IUIElementCreationFilter
    {
        /// <summary>
        /// Maps each text section to its parse error. Null means the map is not yet built or has
        /// been cleared, and lookups then find nothing.
        /// </summary>
        private Dictionary<TextSectionUIElement, Designers.SqlEditor.ParseError> sections;

        public ParseErrorCreationFilter(SqlEditor editor, IEnumerable<Designers.SqlEditor.ParseError> errors)
        {
            this.SqlEditor = editor;
            this.Errors = errors;
        }

        #region Properties

        private SqlEditor SqlEditor { get; set; }

        private IEnumerable<Designers.SqlEditor.ParseError> Errors { get; set; }

        /// <summary>
        /// Gets the parse error assocciatetd with the specified element
        /// </summary>
        public Designers.SqlEditor.ParseError this[TextSectionUIElement element]
        {
            // Returns null both when the map has not been built and when the element has no error
            // attached.
            get
            {
                if (this.sections == null)
                    return null;

                Designers.SqlEditor.ParseError error = null;

                this.sections.TryGetValue(element, out error);
                return error;
            }
        }
        #endregion // Properties

        #region IUIElementCreationFilter Members

        void Win.IUIElementCreationFilter.AfterCreateChildElements(Win.UIElement parent)
        {
            var computedParent = parent as ScrollableAreaUIElement.ContainerElement;

            // Element creation for the container resets the map, so the next text-section creation
            // rebuilds it from the current Errors.
            if (computedParent != null)
            {
                this.sections = null;
                return;
            }

            bool hasParseErrorSection = false;
            TextSectionUIElement firstSection = null;

            // The map is only built when absent, so later child creations reuse the existing
            // mapping.
            if (this.sections == null)
            {
                TextSectionUIElement textSection = parent as TextSectionUIElement;
                FormattedTextUIElement formattedText = textSection != null ? textSection.GetAncestor(typeof(FormattedTextUIElement)) as FormattedTextUIElement : null;

                if (formattedText != null)
                {
                    var errors = this.Errors;
                    // Running count of characters in the sections already visited. For example,
                    // sections "SELECT " and "x" start at offsets 0 and 7, so an error with Offset
                    // 7 lands on "x".
                    int offset = 0;

                    foreach (UIElement e in formattedText.ChildElements)
                    {
                        textSection = e as TextSectionUIElement;

                        if (textSection != null)
                        {
                            // Reassigned for every text section, so after the loop it refers to
                            // the last section visited.
                            firstSection = textSection;

                            foreach (var error in errors)
                            {
                                // Becomes true as soon as Errors yields any item, whether or not
                                // that item's offset matches.
                                hasParseErrorSection = true;

                                if (error.Offset == offset)
                                {
                                    if (this.sections == null)
                                        this.sections = new Dictionary<TextSectionUIElement, Designers.SqlEditor.ParseError>();

                                    textSection.ToolTipItem = new ToolTipItem(error);

                                    this.sections.Add(textSection, error);
                                    // Only the first error with a matching offset is attached, so
                                    // each section appears in the map at most once.
                                    break;
                                }
                            }

                            // A section with null text adds zero characters to the offset.
                            int labelSize = textSection.Text != null ? textSection.Text.Length : 0;
                            offset += labelSize;
                        }
                    }
                }
            }

            // add a parse error to the first section, if none were found
            // that way our squigly lines will be displayed
            if (hasParseErrorSection && this.sections == null && firstSection != null)
            {
                // Falls back to the first item of Errors, so that at least one section is mapped
                // and underlined.
                this.sections = new Dictionary<TextSectionUIElement, Designers.SqlEditor.ParseError>();

                foreach (var error in this.Errors)
                {
                    firstSection.ToolTipItem = new ToolTipItem(error);
                    this.sections.Add(firstSection, error);
                    break;
                }
            }
        }

        /// <summary>
        /// Returning false leaves the default child creation in place; this filter works only after
        /// the children exist.
        /// </summary>
        bool Win.IUIElementCreationFilter.BeforeCreateChildElements(Win.UIElement parent)
        {
            return false;
        }
        #endregion // IUIElementCreationFilter Members

        #region ToolTipItem

        /// <summary>
        /// Tooltip that shows a parse error's message, captured when the item is created.
        /// </summary>
        internal class ToolTipItem : IToolTipItem
        {
            internal ToolTipItem(Designers.SqlEditor.ParseError error)
            {
                this.Text = error.Message;
            }

            private string Text { get; set; }

            ToolTipInfo IToolTipItem.GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault)
            {
                // Fills in the supplied default info rather than a new object, so its other
                // settings are kept.
                toolTipInfoDefault.Title = "SQL Error";
                toolTipInfoDefault.ToolTipText = this.Text;

                return toolTipInfoDefault;
            }
        }
        #endregion // ToolTipItem
    }
}
