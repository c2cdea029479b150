/*
 * A top-most popup form, kept off the taskbar, that slides in, stays, then fades out. BallonShow
 * picks a slide strategy from the taskbar position and runs the slide. StayAndClose then starts a
 * one-shot timer of StayMills milliseconds whose tick calls FadeClose. The fade timer lowers
 * Opacity on each tick until it reaches zero, then closes the form.
 */
using System;
using System.Windows.Forms;
using FormsLibrary.Balloon.WinApi;

namespace FormsLibrary.Balloon
{
    public class BalloonForm : Form
    {
        private Timer _stayTimer;
        private Timer _fadeEffectTimer;

        /// <summary>
        /// Gets or sets a delay between slide show ticks (in milliseconds).
        /// </summary>
        public int SlideSpeed { get; set; }
        public FadeEffect FadeEffect { get; set; }

        /// <summary>
        /// Gets or sets a delay after what balloon form should be closed (in milliseconds).
        /// In default, this value is -1.
        /// </summary>
        public int StayMills { get; set; }

        public BalloonForm()
        {
            FadeEffect = FadeEffect.Fast;
            SlideSpeed = 1;
            StayMills = -1;
            ShowInTaskbar = false;
            TopMost = true;
        }

        public void StayAndClose()
        {
            // A negative StayMills, including the default -1, starts no timer, so the form stays
            // until closed elsewhere; zero closes it at once with no fade.
            if (StayMills > 0)
            {
                _stayTimer = new Timer();
                _stayTimer.Interval = StayMills;
                _stayTimer.Tick += StayTimerTick;
                this._stayTimer.Start();
            }
            else if (StayMills == 0)
            {
                Close();
            }
        }

        public void FadeIn()
        {
        }

        public void FadeOut()
        {
            if (FadeEffect != FadeEffect.None)
            {
                _fadeEffectTimer = new Timer();
                // The FadeEffect value is cast to the timer interval in milliseconds, so the
                // enum's numbers set the fade speed.
                _fadeEffectTimer.Interval = (int)FadeEffect;
                _fadeEffectTimer.Tick += HandleFadeEffectTimerTick;
                _fadeEffectTimer.Start();
            }
            else
            {
                Close();
            }
        }

        public void FadeClose()
        {
            if (FadeEffect != FadeEffect.None)
            {
                _fadeEffectTimer = new Timer();
                _fadeEffectTimer.Interval = (int)FadeEffect;
                _fadeEffectTimer.Tick += HandleFadeEffectTimerTick;
                _fadeEffectTimer.Start();
            }
            else
            {
                Close();
            }
        }

        private void HandleFadeEffectTimerTick(object sender, EventArgs e)
        {
            // Each tick removes 0.05 opacity, so a fully opaque form takes about 20 ticks to reach
            // zero and one more tick to close.
            const double decreaseValue = 0.05f;

            if (Opacity > 0)
            {
                Opacity -= decreaseValue;
            }
            else
            {
                _fadeEffectTimer.Stop();
                _fadeEffectTimer.Dispose();
                this.Close();
                GC.SuppressFinalize(this);
            }
        }

        private void StayTimerTick(object sender, EventArgs e)
        {
            // Stopping and disposing here makes the stay timer fire only once before the fade
            // begins.
            _stayTimer.Stop();
            _stayTimer.Dispose();
            FadeClose();
        }

        public void BallonShow()
        {
            // Taskbar's constructor queries the shell and throws InvalidOperationException if the
            // position query fails; that exception passes out of BallonShow.
            var tb = new Taskbar();
            // SlideSpeed becomes the slide timer's interval in milliseconds; 0 places the form
            // without sliding, and a negative value makes SlideShow throw ArgumentException.
            SlideShowTaskbarStrategy ss = SlideShowTaskbarStrategy.Instance(this, tb, SlideSpeed);

            if (ss != null)
            {
                ss.SlideShow();
                StayAndClose();
            }
            else
            {
                Show();
            }
        }
    }
}
