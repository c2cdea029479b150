using System.Windows.Forms;
using FormsLibrary.Balloon.Animation;

namespace FormsLibrary.Balloon
{
    public partial class DefaultWindowNotifier : IBalloonWindowNotiefier
    {
        /// <summary>
        /// Each call shows a new BalloonForm with the message and a composite holding one
        /// bottom-slide animation, with 30 as the strategy's slide speed. The strategy takes the
        /// form's size before it places the start, so the form rises fully into view.
        /// </summary>
        public void InformationMessage(string message)
        {
            var form = new BalloonForm();
            form.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill });
            var strategy = new BalloonWindowBottomSlideShowStrategy(30) { BalloonWindowWidth = form.Width, BalloonWindowHeight = form.Height };
            strategy.ResetPositionToDefault();

            BalloonWindowAnimation animation = new BalloonWindowCompositeAnimation(
                form,
                new BalloonWindowSlideShowAnimation(form, strategy)
                );

            form.Show();
            animation.Animate();
        }
    }
}
