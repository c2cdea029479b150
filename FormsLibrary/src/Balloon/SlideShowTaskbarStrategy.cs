/*
 * Slides a BalloonForm up from below into the bottom-right corner of the primary screen, using
 * start and stop lines chosen by the taskbar's edge. Instance reads the taskbar position and
 * returns the bottom variant for a bottom taskbar, or the other variant for any other edge; both
 * keep x at the working area's right edge minus the form width. SlideShow shows the form at the
 * start point and starts a timer whose interval is the slide speed. Each tick moves the form to
 * the current point and lifts it 10 pixels until the finished test passes, then stops and disposes
 * the timer. All shared state lives in the base class's private fields, which the nested
 * subclasses can reach.
 */
using FormsLibrary.Balloon.WinApi;
using System;
using System.Windows.Forms;

namespace FormsLibrary.Balloon
{
    internal abstract class SlideShowTaskbarStrategy
    {
        private sealed class SlideShowNotBottomTaskbarStrategy : SlideShowTaskbarStrategy
        {
            public SlideShowNotBottomTaskbarStrategy(BalloonForm balloon, Taskbar taskbar, int slideSpeed)
                :
                    base(balloon, slideSpeed)
            {
                // The start y is the full screen height, so the form begins just off the bottom
                // edge.
                _currentX = Screen.PrimaryScreen.WorkingArea.Width - _balloonForm.Width;
                _currentY = Screen.PrimaryScreen.Bounds.Height;
                _slideShowTimer.Tick += SlideShowTimerTick;
            }
            private void SlideShowTimerTick(object sender, EventArgs e)
            {
                if (!SlideShowFinished)
                {
                    _balloonForm.Location = new System.Drawing.Point(_currentX, _currentY);
                    _balloonForm.Refresh();
                    // The form is placed before the 10-pixel step, so its final resting y is the
                    // last value that failed the finished test.
                    _currentY -= 10;
                }
                else
                {
                    _slideShowTimer.Stop();
                    _slideShowTimer.Dispose();
                }
            }
            protected override bool SlideShowFinished
            {
                get
                {
                    // Example: screen height 1080 and form height 200 give a stop line of 880.
                    // Ticks place the form at 1080, 1070, … 880, and the next tick sees 870 and
                    // stops, leaving the form's bottom flush with the screen edge.
                    if (_currentY < (Screen.PrimaryScreen.Bounds.Height - _balloonForm.Height))
                    {
                        return true;
                    }

                    return false;
                }
            }
            public override void SlideShow()
            {
                if (_slideSpeed > 0)
                {
                    // The form is shown with Visible false, moved to the start point, and made
                    // visible only after the timer starts, so it is not seen at another place
                    // first.
                    _balloonForm.Visible = false;
                    _balloonForm.Show();
                    _balloonForm.SetDesktopLocation(_currentX, _currentY);
                    _slideShowTimer.Interval = _slideSpeed;
                    _slideShowTimer.Start();
                    _balloonForm.Visible = true;
                }
                else if (_slideSpeed == 0)
                {
                    // With speed 0 there is no animation: the form appears one form height above
                    // the start line, e.g. 1080 - 200 = 880.
                    var x = _currentX;
                    var y = _currentY - _balloonForm.Height;

                    _balloonForm.Location = new System.Drawing.Point(x, y);
                    _balloonForm.Show();
                }
                else
                {
                    // A negative speed cannot serve as a timer interval, so it is rejected.
                    throw new ArgumentException("SlideSpeed property must be greather or equal than 0!");
                }
            }
        }

        private sealed class SlideShowBottomTaskbarStrategy : SlideShowTaskbarStrategy
        {
            public SlideShowBottomTaskbarStrategy(BalloonForm balloon, Taskbar taskbar, int slideSpeed)
                :
                    base(balloon, slideSpeed)
            {
                _slideShowTimer.Tick += HandleSlideShowTimerTick;
                _currentX = Screen.PrimaryScreen.WorkingArea.Width - _balloonForm.Width;
                // The start y is the working area's bottom, which is the top of a bottom taskbar,
                // so the form rises from the taskbar's edge.
                _currentY = Screen.PrimaryScreen.WorkingArea.Height;
            }

            private void HandleSlideShowTimerTick(object sender, EventArgs e)
            {
                if (!SlideShowFinished)
                {
                    _balloonForm.Location = new System.Drawing.Point(_currentX, _currentY);
                    _balloonForm.Refresh();
                    _currentY -= 10;
                }
                else
                {
                    _slideShowTimer.Stop();
                    _slideShowTimer.Dispose();
                }
            }

            public override void SlideShow()
            {
                if (_slideSpeed > 0)
                {
                    _balloonForm.Visible = false;
                    _balloonForm.Show();
                    _balloonForm.SetDesktopLocation(_currentX, _currentY);
                    _slideShowTimer.Interval = _slideSpeed;
                    _slideShowTimer.Start();
                    _balloonForm.Visible = true;
                }
                else if (_slideSpeed == 0)
                {
                    var x = _currentX;
                    var y = _currentY - _balloonForm.Height;

                    _balloonForm.Location = new System.Drawing.Point(x, y);
                    _balloonForm.Show();
                }
                else
                {
                    throw new ArgumentException("SlideSpeed property must be greather or equal than 0!");
                }
            }

            protected override bool SlideShowFinished
            {
                get
                {
                    // Example: a working area 1040 high and a form 200 high stop the slide with
                    // the form resting at 840, just above the taskbar.
                    return _currentY < (Screen.PrimaryScreen.WorkingArea.Height - _balloonForm.Height);
                }
            }
        }

        /// <summary>
        /// Each strategy instance gets its own timer from the base constructor; the subclass
        /// constructors attach their tick handlers to it.
        /// </summary>
        private readonly System.Windows.Forms.Timer _slideShowTimer = null;

        private readonly int _slideSpeed;
        private int _currentX;
        private int _currentY;
        private readonly BalloonForm _balloonForm = null;

        protected abstract bool SlideShowFinished { get; }
        public abstract void SlideShow();

        /// <summary>
        /// Left, Top, Right and any other non-Bottom value all use the not-bottom variant.
        /// </summary>
        public static SlideShowTaskbarStrategy Instance(BalloonForm balloon, Taskbar taskbar, int slideSpeed)
        {
            var taskbarPosition = taskbar.Position;

            switch (taskbarPosition)
            {
                case TaskbarPosition.Bottom:
                    return new SlideShowBottomTaskbarStrategy(balloon, taskbar, slideSpeed);

                default:
                    return new SlideShowNotBottomTaskbarStrategy(balloon, taskbar, slideSpeed);
            }
        }

        protected SlideShowTaskbarStrategy(BalloonForm balloon, int slideSpeed)
        {
            this._slideSpeed = slideSpeed;
            this._slideShowTimer = new Timer();
            _balloonForm = balloon;
        }
    }
}
