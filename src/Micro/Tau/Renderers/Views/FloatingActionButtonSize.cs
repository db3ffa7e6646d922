/*
 * Two sizes for a floating action button, Normal (0) and Mini (1).
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Micro.Tau.Renderers.Views
{
	public enum FloatingActionButtonSize
	{
		Normal,
		Mini
	}
}
