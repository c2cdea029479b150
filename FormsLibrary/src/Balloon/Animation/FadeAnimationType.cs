/*
 * FadeIn is 1 and FadeOut is 2, so a zero default matches no member.
 */
namespace FormsLibrary.Balloon.Animation
{
   public enum FadeAnimationType
   {
      FadeIn = 1,
      FadeOut = 2
   }
}
