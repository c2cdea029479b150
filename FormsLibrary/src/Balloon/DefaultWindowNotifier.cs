using FormsLibrary.Balloon.Animation;

namespace FormsLibrary.Balloon
{
    public partial class DefaultWindowNotifier : IBalloonWindowNotiefier
    {
        /// <summary>
        /// Each call creates a new BalloonForm and a composite holding one bottom-slide animation,
        /// with 30 as the strategy's slide speed.
        /// </summary>
        public void InformationMessage(string message)
        {
            var form = new BalloonForm();
            
            BalloonWindowAnimation animation = new BalloonWindowCompositeAnimation(
                form,
                new BalloonWindowSlideShowAnimation(form, new BalloonWindowBottomSlideShowStrategy(30))
                );

            animation.Animate();
        }
    }
}
