/*
 * Effect levels numbered 0, 5, 15 and 30, matching AnimationSpeedType member for member.
 */
namespace FormsLibrary.Balloon
{
   public enum FadeEffect
   {
      None = 0,
      Fast = 5,
      Middle = 15,
      Slow = 30
   }
}
