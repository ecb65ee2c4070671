using System;

namespace GameCore
{
    /// <summary>
    /// Rounding, clamping and angle interpolation for the values the screens show.
    /// </summary>
    public static class AngleMath
    {
        public static int RoundToInt(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        // From angle a towards angle b by t, the short way round (t may pass 0..1).
        public static float Lerp(float a, float b, float t)
        {
            float delta = ((b - a) % 360f + 540f) % 360f - 180f;
            return a + delta * t;
        }

        // The value kept within 0..max.
        public static int Clamp(int value, int max)
        {
            return Math.Max(0, Math.Min(value, max));
        }
    }
}
