/*
 * Defines three named nonzero initial values, each fitting in 16 bits.
 */
namespace WindowsApplication1
{
    public enum InitialCrcValue : int
    {
        NonZero1 = 0xffff,
        NonZero2 = 0x1D0F,
        NonZero3 = 0x4807
    }
}
