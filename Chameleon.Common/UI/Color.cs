namespace Chameleon.Common.UI
{
    /// <summary>
    ///     An RGBA colour; A is alpha, so 255 is opaque and 0 transparent.
    /// </summary>
    public class Color
    {
        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }

        public byte A { get; }
    }
}
