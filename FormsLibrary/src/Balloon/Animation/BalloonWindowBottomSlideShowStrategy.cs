namespace FormsLibrary.Balloon.Animation
{
    public partial class BalloonWindowBottomSlideShowStrategy
    {
        /// <summary>
        /// The window stays at its right-aligned column.
        /// </summary>
        public override int NextXCoord()
        {
            return CurrentX;
        }

        /// <summary>
        /// Each step moves the window SlideSpeed pixels up, until Completed.
        /// </summary>
        public override int NextYCoord()
        {
            CurrentY -= SlideSpeed;
            return CurrentY;
        }
    }
}
