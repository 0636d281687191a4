/*
 * Two text shades, each backed by a fixed hexadecimal colour value rather than a sequential
 * number.
 */
namespace VelriNia.Manager.Forms
{
	public enum TextShade
	{
		WHITE = 0xFFFFFF,
		BLACK = 0x212121
	}
}
