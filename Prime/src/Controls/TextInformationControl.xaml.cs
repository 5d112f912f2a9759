/*
 * Shows the given text in the fixed-width Courier New font, so that column-aligned text such as
 * error details lines up.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace Prime.Client.Controls
{
	/// <summary>
	/// Interaktionslogik für TextInformationControl.xaml
	/// </summary>
	public partial class TextInformationControl : UserControl
	{
		public TextInformationControl(string textInformation)
		{
			InitializeComponent();
			TextBlockInfos.FontFamily = new FontFamily("Courier New");
			TextBlockInfos.Text = textInformation;
		}
	}
}
