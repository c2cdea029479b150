/*
 * Slides a BalloonForm upward into the lower-right corner of the primary screen. Instance reads
 * the taskbar edge and picks one of two nested strategies, which differ only in whether start and
 * end are measured from the full screen height or, for a bottom taskbar, from the working-area
 * height. SlideShow shows the form at its start point and runs a timer whose interval is the slide
 * speed. Each tick places the form at the current point and then raises it 10 pixels, until the
 * end test stops and disposes the timer. Speed 0 places the form at once, and a negative speed
 * throws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BalloonWindow.Win32Helpers;

namespace BalloonWindow
{
    abstract class SlideShowTaskbarStrategy
    {
        /// <summary>
        /// Each subclass constructor attaches its Tick handler, and the tick that finds the slide
        /// finished stops and disposes it.
        /// </summary>
        protected readonly Timer _slideShowTimer;

        protected readonly int _slideSpeed;

        /// <summary>
        /// The next top-left point a tick places the form at; X stays fixed and Y drops by 10 per
        /// tick.
        /// </summary>
        protected int _currentX, _currentY;

        protected readonly BalloonForm _balloonForm;

        /// <summary>
        /// Return if balloon slideshow finished
        /// </summary>
        protected abstract bool SlideShowFinished { get; }


        /// <summary>
        /// Start slideShow balloon
        /// </summary>
        public abstract void SlideShow();


        /// <summary>
        /// Return instantiate concrete class 
        /// </summary>
        /// <param name="balloon">Balloon</param>
        /// <param name="taskbar">Taskbar</param>
        /// <param name="slideSpeed">Speed slideshow time interval</param>
        /// <returns>Concrete class</returns>
        public static SlideShowTaskbarStrategy Instance(BalloonForm balloon, Win32Helpers.Taskbar taskbar, int slideSpeed)
        {
            var position = taskbar.Position;

            // Only a bottom taskbar gets its own strategy; every other position, Unknown included,
            // uses the full-screen-height variant, so the result is never null.
            switch (position)
            {
                case TaskbarPosition.Bottom:
                    return new SlideShowBottomTaskbarStrategy(balloon, taskbar, slideSpeed);

                default:
                    return new SlideShowNotBottomTaskbarStrategy(balloon, taskbar, slideSpeed);
            }
        }


        public SlideShowTaskbarStrategy(BalloonForm balloon, Win32Helpers.Taskbar taskbar, int slideSpeed)
        {
            _slideSpeed = slideSpeed;
            _slideShowTimer = new Timer();

            _balloonForm = balloon;
        }

        class SlideShowNotBottomTaskbarStrategy : SlideShowTaskbarStrategy
        {
            public SlideShowNotBottomTaskbarStrategy(BalloonForm balloon, Win32Helpers.Taskbar taskbar, int slideSpeed) 
                : base(balloon, taskbar, slideSpeed)
            {
                // The form's right edge lines up with the working area's right edge, and Y starts
                // at the screen's bottom so the form begins off screen; both use the form's size
                // at construction.
                _currentX = Screen.PrimaryScreen.WorkingArea.Width - _balloonForm.Width;
                _currentY = Screen.PrimaryScreen.Bounds.Height;

                _slideShowTimer.Tick += new EventHandler(this._slideShowTimer_Tick);
            }

            #region Implementations

            private void _slideShowTimer_Tick(object sender, EventArgs e)
            {
                // The test runs before placing, so the last placement is the lowest Y not past the
                // end: with height 768 and form height 100, ticks place 768, 758 ... 668, then 658
                // ends the slide.
                if (!SlideShowFinished)
                {
                    _balloonForm.Location = new System.Drawing.Point(_currentX, _currentY);
                    _balloonForm.Refresh();

                    _currentY -= 10;
                }
                else
                {
                    // STOP SLIDE SHOW BALLONN FORM
                    _slideShowTimer.Stop();
                    _slideShowTimer.Dispose();
                }
            }

            protected override bool SlideShowFinished
            {
                get
                {
                    if (_currentY < Screen.PrimaryScreen.Bounds.Height - _balloonForm.Height)
                        return true;
                    return false;
                }
            }

            public override void SlideShow()
            {
                if (_slideSpeed > 0)
                {
                    _balloonForm.Visible = false;
                    _balloonForm.Show();
                    _balloonForm.SetDesktopLocation(_currentX, _currentY);
                    // Milliseconds between 10-pixel steps; the BalloonForm default of 1 asks for a
                    // 1 ms tick.
                    _slideShowTimer.Interval = _slideSpeed;
                    _slideShowTimer.Start();
                    _balloonForm.Visible = true;
                }
                else if (_slideSpeed == 0)
                {
                    // Jumps straight to the resting point, start Y minus form height, e.g. 768 -
                    // 100 = 668, which is where the animation ends when the distance is a multiple
                    // of 10.
                    int a = _currentX;
                    int b = _currentY - _balloonForm.Height;

                    _balloonForm.Location = new Point(a, b);
                    _balloonForm.Show();
                }
                else
                    throw new ArgumentException("SlideSpeed property must be greather or equal than 0!");
            }

            #endregion Implementations
        }

        /// <summary>
        /// Same as the other variant, except that start and end are measured from the working-area
        /// height instead of the full screen height.
        /// </summary>
        class SlideShowBottomTaskbarStrategy : SlideShowTaskbarStrategy
        {
            public SlideShowBottomTaskbarStrategy(BalloonForm balloon, Win32Helpers.Taskbar taskbar, int slideSpeed) 
                : base(balloon, taskbar, slideSpeed)
            {
                _slideShowTimer.Tick += new EventHandler(this._slideShowTimer_Tick);

                _currentX = Screen.PrimaryScreen.WorkingArea.Width - _balloonForm.Width;
                // For a bottom taskbar the working area ends where the taskbar begins, so the form
                // rises from that edge and comes to rest with its bottom on it.
                _currentY = Screen.PrimaryScreen.WorkingArea.Height;

            }

            #region Implementations
            private void _slideShowTimer_Tick(object sender, EventArgs e)
            {
                if (!SlideShowFinished)
                {
                    _balloonForm.Location = new System.Drawing.Point(_currentX, _currentY);
                    _balloonForm.Refresh();

                    _currentY -= 10;
                }
                else
                {
                    // STOP SLIDE SHOW BALLONN FORM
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
                    int a = _currentX;
                    int b = _currentY - _balloonForm.Height;

                    _balloonForm.Location = new Point(a, b);
                    _balloonForm.Show();
                }
                else
                    throw new ArgumentException("SlideSpeed property must be greather or equal than 0!");
            }

            protected override bool SlideShowFinished
            {
                get
                {
                    if (_currentY < Screen.PrimaryScreen.WorkingArea.Height - _balloonForm.Height)
                        return true;
                    return false;
                }
            }
            #endregion Implementations
        }
    }
}
