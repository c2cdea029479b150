namespace FormsLibrary.Balloon.Animation
{
    /// <summary>
    /// Represents an animation for balloon window object.
    /// </summary>
    public abstract class BalloonWindowAnimation
    {
        /// <summary>
        /// Starts the animation.
        /// </summary>
        public abstract void Animate();

        /// <summary>
        /// Gets or sets the balloon form object.
        /// </summary>
        /// <value>The balloon form object.</value>
        protected BalloonForm BalloonForm { get; private set; }

        /// <summary>
        /// Gets a value indicating whether animation is in progress.
        /// </summary>
        /// <value><see langword="true"/> if animation is in progress; otherwise, <see langword="false"/>.</value>
        public bool InProgress { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BalloonWindowAnimation"/> class.
        /// </summary>
        /// <param name="balloonForm">The balloon form object.</param>
        protected BalloonWindowAnimation(BalloonForm balloonForm)
        {
            BalloonForm = balloonForm;
        }
    }

    /// <summary>
    /// Starts each child animation in the order given. With no children, Animate does nothing.
    /// </summary>
    public class BalloonWindowCompositeAnimation : BalloonWindowAnimation
    {
        private readonly System.Collections.Generic.IEnumerable<BalloonWindowAnimation> _animations; 
        /// <summary>
        /// The params array is stored as given. Callers may pass zero or more animations.
        /// </summary>
        public BalloonWindowCompositeAnimation(BalloonForm balloonForm, params BalloonWindowAnimation[] animations)
            :
            base(balloonForm)
        {
            _animations = animations;
        }

        public override void Animate()
        {
            foreach (var baloonWindowAnimation in _animations)
            {
                baloonWindowAnimation.Animate();
            }
        }
    }
}
