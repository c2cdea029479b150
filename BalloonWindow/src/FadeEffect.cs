/*
 * Timer intervals in milliseconds per fade step; None closes without fading.
 */
namespace BalloonWindow
{
    public enum FadeEffect
    {
        None = 0,
        Fast = 5,
        Middle = 15,
        Slow = 30        
    }
}
