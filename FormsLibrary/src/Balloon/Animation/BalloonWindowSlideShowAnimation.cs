/*
 * Moves a balloon form step by step on a WinForms timer, asking the strategy for each next
 * position until it reports Completed. Animate is ignored while a run is in progress. The Tick
 * handler is attached for each run and detached when the run ends, so a later Animate starts
 * cleanly without doubled handlers.
 */
using System.Drawing;
using System.Windows.Forms;
using FormsLibrary.Extensions;

namespace FormsLibrary.Balloon.Animation
{
    public class BalloonWindowSlideShowAnimation : BalloonWindowAnimation
    {
        private readonly BalloonWindowSlideShowStrategy _strategy;
        private readonly System.Windows.Forms.Timer _slideShowTimer = new System.Windows.Forms.Timer();


        public BalloonWindowSlideShowAnimation(BalloonForm balloonForm, BalloonWindowSlideShowStrategy strategy)
            : base(balloonForm)
        {
            _strategy = strategy;
        }

        public override void Animate()
        {
            if (InProgress) return;

            InProgress = true;

            _slideShowTimer.Tick += HandleSlideshowProgress;
            _slideShowTimer.Start();
        }

        private void HandleSlideshowProgress(object sender, System.EventArgs args)
        {
            if (!_strategy.Completed)
            {
                // The location is set through InvokeIfRequired so the form is moved on its own
                // thread.
                BalloonForm.InvokeIfRequired(new MethodInvoker(UpdateBalloonLocation));
            }
            else
            {
                // Stopping, detaching and clearing InProgress together lets the next Animate call
                // start a fresh run.
                _slideShowTimer.Stop();
                _slideShowTimer.Tick -= HandleSlideshowProgress;
                InProgress = false;
            }
        }

        private void UpdateBalloonLocation()
        {
            BalloonForm.Location = new Point(
                _strategy.NextXCoord(),
                _strategy.NextYCoord()
                );
        }   
    }
}
