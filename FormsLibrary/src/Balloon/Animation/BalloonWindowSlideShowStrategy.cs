/*
 * Strategies hold the current coordinates that a slide animation reads, and decide when the slide
 * is done; each subclass picks a start position and a stop line. Both shown subclasses start at
 * the right edge of the primary screen's working area and at the bottom of its full bounds. They
 * differ only in the stop test: working-area height for the bottom case, full screen height
 * otherwise.
 */
using System.Windows.Forms;

namespace FormsLibrary.Balloon.Animation
{
    public abstract class BalloonWindowSlideShowStrategy
    {
        protected BalloonWindowSlideShowStrategy(int slideSpeed)
        {
            SlideSpeed = slideSpeed;
            // The base constructor calls the abstract reset before the subclass body and before
            // any object initializer sets the window size. Width and height are still 0 at that
            // point, so callers must reset again after setting BalloonWindowWidth and
            // BalloonWindowHeight.
            InitializeDefaultPosition();
        }

        public int BalloonWindowWidth { get; set; }
        public int BalloonWindowHeight { get; set; }

        protected int CurrentX { get; set; }
        protected int CurrentY { get; set; }
        protected int SlideSpeed { get; private set; }

        public abstract int NextXCoord();
        public abstract int NextYCoord();
        public abstract bool Completed { get; }

        public abstract void ResetPositionToDefault();

        private void InitializeDefaultPosition()
        {
            ResetPositionToDefault();
        }
    }

    public partial class BalloonWindowBottomSlideShowStrategy : BalloonWindowSlideShowStrategy
    {
        public BalloonWindowBottomSlideShowStrategy(int slideSpeed)
            :base(slideSpeed)
        {
        }

        public override void ResetPositionToDefault()
        {
            
            // Example: a 1920-wide working area and a 300-wide window give CurrentX 1620, flush
            // with the right edge; CurrentY starts at the screen's bottom, just out of view.
            CurrentX = Screen.PrimaryScreen.WorkingArea.Width - BalloonWindowWidth;
            CurrentY = Screen.PrimaryScreen.Bounds.Height;
        }

        public override bool Completed
        {
            get
            {
                // Example: a working area 1040 high and a window 200 high make the slide complete
                // once CurrentY drops below 840.
                return CurrentY < Screen.PrimaryScreen.WorkingArea.Height - BalloonWindowHeight;
            }
        }
    }

    public class BalloonWindowFadeAnimation
    {
        public BalloonWindowFadeAnimation()
        {
        }
    }

    public partial class BalloonWindowNotBottomSlideShowStrategy : BalloonWindowSlideShowStrategy
    {
        public BalloonWindowNotBottomSlideShowStrategy(int slideSpeed) : base(slideSpeed)
        {
        }

        public override void ResetPositionToDefault()
        {
            CurrentX = Screen.PrimaryScreen.WorkingArea.Width - BalloonWindowWidth;
            CurrentY = Screen.PrimaryScreen.Bounds.Height;
        }

        public override bool Completed
        {
            get
            {
                // Same test as the bottom case, but measured against the full screen height
                // instead of the working area.
                return CurrentY < Screen.PrimaryScreen.Bounds.Height - BalloonWindowHeight;
            }
        }
    }
}
