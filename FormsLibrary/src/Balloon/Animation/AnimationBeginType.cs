/*
 * Two numbered members, Before 1 and After 2; the default value 0 names neither.
 */
namespace FormsLibrary.Balloon.Animation
{
   public enum AnimationBeginType
   {
      Before = 1,
      After = 2
   }
}
