/*
 * Speed levels numbered 0, 5, 15 and 30, the same numbers FadeEffect uses.
 */
namespace FormsLibrary.Balloon.Animation
{
   public enum AnimationSpeedType
   {
      None = 0,
      Fast = 5,
      Middle = 15,
      Slow = 30
   }
}
