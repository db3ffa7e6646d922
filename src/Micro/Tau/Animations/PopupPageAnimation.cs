/*
 * Configures a centred scale animation for popup pages, with a scale-in factor of 1.2 over 400
 * with SinOut and a scale-out factor of 0.8 over 300 with SinIn, with background animation
 * enabled.
 */
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Xamarin.Forms;

namespace Micro.Tau.Animations
{
    public class PopupPageAnimation : ScaleAnimation
    {
        public PopupPageAnimation()
        {
            PositionIn = MoveAnimationOptions.Center;
            PositionOut = MoveAnimationOptions.Center;
            ScaleIn = 1.2;
            ScaleOut = 0.8;
            DurationIn = 400;
            DurationOut = 300;
            EasingIn = Easing.SinOut;
            EasingOut = Easing.SinIn;
            HasBackgroundAnimation = true;
        }
    }
}
