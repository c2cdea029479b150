namespace BalloonWindow
{
    using BalloonWindow.Win32Helpers;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Popup that slides up from the bottom-right of the primary screen, optionally waits
    /// StayMills, then fades out and closes.
    /// </summary>
    public class BalloonForm : Form
    {
        #region Constructors and Destructors

        public BalloonForm()
        {
            this.FadeEffect = FadeEffect.Fast;

            this.SlideSpeed = 1;
            // Negative StayMills means the balloon stays open until closed elsewhere; zero closes
            // it right after the slide starts.
            this.StayMills = -1;
            this.ShowInTaskbar = false;
            this.TopMost = true;
        }
        #endregion

        #region Fields

        private Timer _stayTimer;

        private Timer _fadeEffectTimer;

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Gets or sets the speed of the balloon slide show
        /// </summary>
        public int SlideSpeed { get; set; }

        /// <summary>
        /// Gets or sets the effect used to the balloon hide
        /// </summary>
        public FadeEffect FadeEffect { get; set; }

        /// <summary>
        /// Gets or sets the amount of time in millieseconds that the balloon will 
        /// be in the screen before close
        /// </summary>
        public int StayMills { get; set; }

        #endregion Public Properties

        #region Methods

        /// <summary>
        /// Stay balloon during the amount of time set for StayMills property 
        /// and close if it is necessary.
        /// </summary>
        public void StayAndClose()
        {
            // The wait begins once the slide has started, not once it ends, so a short StayMills
            // can begin fading mid-slide.
            if (StayMills > 0)
            {
                _stayTimer = new Timer();
                _stayTimer.Interval = StayMills;
                _stayTimer.Tick += new EventHandler(_stayTimer_Tick);
                _stayTimer.Start();
            }
            else
            {
                if (StayMills == 0)
                {
                    Close();
                }
            }
        }
        
        /// <summary>
        /// Close a balloon using a effect
        /// </summary>
        public void FadeClose()
        {
            if (this.FadeEffect != FadeEffect.None)
            {
                _fadeEffectTimer = new Timer();
                // The enum value is the tick interval in milliseconds; each tick removes 0.05
                // opacity, so Fast takes about 20 ticks of 5 ms.
                _fadeEffectTimer.Interval = (int)this.FadeEffect;
                _fadeEffectTimer.Tick += new EventHandler(_fadeEffectTimer_Tick);
                _fadeEffectTimer.Start();
            }
            else
            {
                Close();
            }    
        }

        private void _fadeEffectTimer_Tick(object sender, EventArgs e)
        {
            // Opacity is clamped at zero by the form, so the loop ends on the tick after it
            // reaches zero.
            if (this.Opacity > 0.0)
            {
                this.Opacity -= 0.05;
            }
            else
            {
                _fadeEffectTimer.Stop();
                _fadeEffectTimer.Dispose();
                
                Close();
                // Called with the form as argument, this affects only the form's finalizer, not
                // the timer's.
                GC.SuppressFinalize(this);
            }
        }

        private void _stayTimer_Tick(object sender, EventArgs e)
        {
            _stayTimer.Stop();
            _stayTimer.Dispose();
            // Every timed close goes through the fade, so StayMills adds to the fade time rather
            // than including it.
            FadeClose();
        }

        public void BallonShow()
        {
            var t = new Win32Helpers.Taskbar();
            var behavior = SlideShowTaskbarStrategy.Instance(this, t, this.SlideSpeed);

            // Instance never returns null in the shown code, so the plain Show branch is not
            // reached.
            if (behavior != null)
            {
                behavior.SlideShow();
                StayAndClose();
            }
            else
            {
                this.Show();
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BalloonForm
            // 
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.DoubleBuffered = true;
            this.Name = "BalloonForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);

        }
        #endregion Methods
    }
}
