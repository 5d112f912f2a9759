using System.Drawing;

namespace Infragistics.Win.Design.LiveTileView
{
	/// <summary>
	/// The various cached images packaged with this designer.
	/// </summary>
	internal enum CachedImages
	{
		/// <summary>
		/// The image that represents a delete button on a large sized tile.
		/// </summary>
		DeleteButtonLarge,

		/// <summary>
		/// The hot-tracked version of <see cref="CachedImages.DeleteButtonLarge"/>.
		/// </summary>
		DeleteButtonLargeHotTracked,

		/// <summary>
		/// The image that represents a delete button on a medium or wide sized tile.
		/// </summary>
		DeleteButtonMedium,

		/// <summary>
		/// The hot-tracked version of <see cref="CachedImages.DeleteButtonMedium"/>.
		/// </summary>
		DeleteButtonMediumHotTracked,

		/// <summary>
		/// The image that represents a delete button on a small tile.
		/// </summary>
		DeleteButtonSmall,

		/// <summary>
		/// The hot-tracked version of <see cref="CachedImages.DeleteButtonSmall"/>.
		/// </summary>
		DeleteButtonSmallHotTracked,

		/// <summary>
		/// The image that represents a duplicate button on a large sized tile.
		/// </summary>
		DuplicateButtonLarge,

		/// <summary>
		/// The hot-tracked version of <see cref="CachedImages.DuplicateButtonLarge"/>.
		/// </summary>
		DuplicateButtonLargeHotTracked,

		/// <summary>
		/// The image that represents a duplicate button on a medium or wide sized tile.
		/// </summary>
		DuplicateButtonMedium,

		/// <summary>
		/// The hot-tracked version of <see cref="CachedImages.DuplicateButtonMedium"/>.
		/// </summary>
		DuplicateButtonMediumHotTracked,

		/// <summary>
		/// The image that represents a duplicate button on a small tile.
		/// </summary>
		DuplicateButtonSmall,

		/// <summary>
		/// The hot-tracked version of <see cref="CachedImages.DuplicateButtonSmall"/>.
		/// </summary>
		DuplicateButtonSmallHotTracked,

		/// <summary>
		/// The image that represents an edit button on a large sized tile.
		/// </summary>
		EditButtonLarge,

		/// <summary>
		/// The hot-tracked version of <see cref="CachedImages.EditButtonLarge"/>.
		/// </summary>
		EditButtonLargeHotTracked,

		/// <summary>
		/// The image that represents an edit button on a medium or wide sized tile.
		/// </summary>
		EditButtonMedium,

		/// <summary>
		/// The hot-tracked version of <see cref="CachedImages.EditButtonMedium"/>.
		/// </summary>
		EditButtonMediumHotTracked,

		/// <summary>
		/// The image that represents an edit button on a small sized tile.
		/// </summary>
		EditButtonSmall,

		/// <summary>
		/// The hot-tracked version of <see cref="CachedImages.EditButtonSmall"/>.
		/// </summary>
		EditButtonSmallHotTracked,

		/// <summary>
		/// The native image of the 'Templates' tab.
		/// </summary>
		TemplatesTab,

		/// <summary>
		/// The native image of the 'Properties' tab.
		/// </summary>
		PropertiesTab,

		/// <summary>
		/// A generic image to represent a tile template.
		/// </summary>
		TemplatesOthers,

		/// <summary>
		/// An image of the medium tile template.
		/// </summary>
		TemplatesMedium,

		/// <summary>
		/// An image of the wide tile template.
		/// </summary>
		TemplatesWide,

		/// <summary>
		/// An image of the large tile template.
		/// </summary>
		TemplatesLarge,

		/// <summary>
		/// The native image corresponding to the 'Image Collection' string resource for a <see cref="Scale"/> of <see cref="Scale.Scale80Percent"/>.
		/// </summary>
		ImageCollectionMain120x120,

		/// <summary>
		/// The native image corresponding to the 'Image Collection' string resource for a <see cref="Scale"/> of <see cref="Scale.Scale100Percent"/>.
		/// </summary>
		ImageCollectionMain150x150,

		/// <summary>
		/// The native image corresponding to the 'Image Collection' string resource for a <see cref="Scale"/> of <see cref="Scale.Scale140Percent"/>.
		/// </summary>
		ImageCollectionMain210x210,

		/// <summary>
		/// The native image corresponding to the 'Image Collection' string resource for a <see cref="Scale"/> of <see cref="Scale.Scale180Percent"/>.
		/// </summary>
		ImageCollectionMain270x270,

		/// <summary>
		/// The native image color corresponding to the 'IG' string resource for a <see cref="Scale"/> of <see cref="Scale.Scale100Percent"/>.
		/// </summary>
		IG60x60,

		/// <summary>
		/// The native image color corresponding to the first 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale80Percent"/>.
		/// </summary>
		Small32x32_1,

		/// <summary>
		/// The native image color corresponding to the second 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale80Percent"/>.
		/// </summary>
		Small32x32_2,

		/// <summary>
		/// The native image color corresponding to the third 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale80Percent"/>.
		/// </summary>
		Small32x32_3,

		/// <summary>
		/// The native image color corresponding to the first 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale100Percent"/>.
		/// </summary>
		Small40x40_1,

		/// <summary>
		/// The native image color corresponding to the second 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale100Percent"/>.
		/// </summary>
		Small40x40_2,

		/// <summary>
		/// The native image color corresponding to the third 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale100Percent"/>.
		/// </summary>
		Small40x40_3,

		/// <summary>
		/// The native image color corresponding to the first 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale140Percent"/>.
		/// </summary>
		Small56x56_1,

		/// <summary>
		/// The native image color corresponding to the second 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale140Percent"/>.
		/// </summary>
		Small56x56_2,

		/// <summary>
		/// The native image color corresponding to the third 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale140Percent"/>.
		/// </summary>
		Small56x56_3,

		/// <summary>
		/// The native image color corresponding to the first 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale180Percent"/>.
		/// </summary>
		Small72x72_1,

		/// <summary>
		/// The native image color corresponding to the second 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale180Percent"/>.
		/// </summary>
		Small72x72_2,

		/// <summary>
		/// The native image color corresponding to the third 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale180Percent"/>.
		/// </summary>
		Small72x72_3,

		/// <summary>
		/// The native image color corresponding to the first 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.AllResolutions"/>.
		/// </summary>
		Small60x60_1,

		/// <summary>
		/// The native image color corresponding to the second 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.AllResolutions"/>.
		/// </summary>
		Small60x60_2,

		/// <summary>
		/// The native image color corresponding to the third 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.AllResolutions"/>.
		/// </summary>
		Small60x60_3,

		/// <summary>
		/// The native image color corresponding to the fourth 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.AllResolutions"/>.
		/// </summary>
		Small60x60_4,

		/// <summary>
		/// The native image color corresponding to the fifth 'Small' string resource image for a <see cref="Scale"/> of <see cref="Scale.AllResolutions"/>.
		/// </summary>
		Small60x60_5,

		/// <summary>
		/// The native image color corresponding to the first 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale80Percent"/>.
		/// </summary>
		Small75x75_1,

		/// <summary>
		/// The native image color corresponding to the second 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale80Percent"/>.
		/// </summary>
		Small75x75_2,

		/// <summary>
		/// The native image color corresponding to the third 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale80Percent"/>.
		/// </summary>
		Small75x75_3,

		/// <summary>
		/// The native image color corresponding to the fourth 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale80Percent"/>.
		/// </summary>
		Small75x75_4,

		/// <summary>
		/// The native image color corresponding to the fifth 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale80Percent"/>.
		/// </summary>
		Small75x75_5,

		/// <summary>
		/// The native image color corresponding to the first 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale140Percent"/>.
		/// </summary>
		Small105x105_1,

		/// <summary>
		/// The native image color corresponding to the second 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale140Percent"/>.
		/// </summary>
		Small105x105_2,

		/// <summary>
		/// The native image color corresponding to the third 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale140Percent"/>.
		/// </summary>
		Small105x105_3,

		/// <summary>
		/// The native image color corresponding to the fourth 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale140Percent"/>.
		/// </summary>
		Small105x105_4,

		/// <summary>
		/// The native image color corresponding to the fifth 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale140Percent"/>.
		/// </summary>
		Small105x105_5,

		/// <summary>
		/// The native image color corresponding to the first 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale180Percent"/>.
		/// </summary>
		Small135x135_1,

		/// <summary>
		/// The native image color corresponding to the second 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale180Percent"/>.
		/// </summary>
		Small135x135_2,

		/// <summary>
		/// The native image color corresponding to the third 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale180Percent"/>.
		/// </summary>
		Small135x135_3,

		/// <summary>
		/// The native image color corresponding to the fourth 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale180Percent"/>.
		/// </summary>
		Small135x135_4,

		/// <summary>
		/// The native image color corresponding to the fifth 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale180Percent"/>.
		/// </summary>
		Small135x135_5,

		/// <summary>
		/// The native image color corresponding to the 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale80Percent"/>.
		/// </summary>
		Medium120x120,

		/// <summary>
		/// The native image color corresponding to the 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale100Percent"/>.
		/// </summary>
		Medium150x150,

		/// <summary>
		/// The native image color corresponding to the 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale140Percent"/>.
		/// </summary>
		Medium210x210,

		/// <summary>
		/// The native image color corresponding to the 'Medium' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale180Percent"/>.
		/// </summary>
		Medium270x270,

		/// <summary>
		/// The native image color corresponding to the 'Wide' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale80Percent"/>.
		/// </summary>
		Wide248x120,

		/// <summary>
		/// The native image color corresponding to the 'Wide' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale100Percent"/>.
		/// </summary>
		Wide310x150,

		/// <summary>
		/// The native image color corresponding to the 'Wide' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale140Percent"/>.
		/// </summary>
		Wide434x210,

		/// <summary>
		/// The native image color corresponding to the 'Wide' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale180Percent"/>.
		/// </summary>
		Wide558x270,

		/// <summary>
		/// The native image color corresponding to the first 'Large' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale80Percent"/>.
		/// </summary>
		Large248x248,

		/// <summary>
		/// The native image color corresponding to the first 'Large' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale100Percent"/>.
		/// </summary>
		Large310x310,

		/// <summary>
		/// The native image color corresponding to the first 'Large' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale140Percent"/>.
		/// </summary>
		Large434x434,

		/// <summary>
		/// The native image color corresponding to the first 'Large' string resource image for a <see cref="Scale"/> of <see cref="Scale.Scale180Percent"/>.
		/// </summary>
		Large558x558,
	}
}
