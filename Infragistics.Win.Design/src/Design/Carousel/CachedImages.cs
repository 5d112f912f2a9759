/*
 * Lists image keys: delete button states, clockwise and counterclockwise arrows, and button
 * enabled states.
 */
namespace Infragistics.Win.Design.Carousel
{
	internal enum CachedImages
	{
		DeleteButtonActive,
		DeleteButtonHotTracked,
		DeleteButtonInactive,
		Clockwise,
		ClockwiseDisabled,
		CounterClockwise,
		CounterClockwiseDisabled,
		ButtonDisabled,
		ButtonEnabled,
	}
}
