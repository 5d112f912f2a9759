/*
 * Drag-and-drop payload holding the source tree control and the keys of the dragged nodes.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Prime.Common
{
	public struct TreeDragDropData
	{
		public Control Tree { get; set; }
		public List<string> NodeKeys { get; set; }
	}
}
