using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;

namespace Prime.Client.Controls.ProjectTasks
{
    /// <summary>
    /// Typed access to the tools of a toolbars manager by key.
    /// </summary>
    internal static class Tool
    {
        /// <summary>The tool with the key as T; null when there is none or it is of another type.</summary>
        public static T GetTool<T>(KeyedSubObjectsCollectionBase<ToolBase> tools, string key) where T : ToolBase
        {
            return tools.Exists(key) ? tools[key] as T : null;
        }
    }
}
