using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace ZALNETOR.Vcl.ZALNETORStrings
{
/// <summary>
/// The string helpers of the library: blank tests, trimming, padding, path separators, splitting
/// at a delimiter, and the keyed and base64-style text encodings used for stored settings.
/// </summary>
public partial class Unit
{
    /// <summary>
    /// Base64 alphabet used by ZALNETOREncode64 and ZALNETORDecode64 ('=' pads the last group).
    /// </summary>
    private const string Base64Chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

    static Unit()
    {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
        InitializeZALNETORStrings();
    }

    /// <summary>
    /// Unit start-up; the string helpers need no state.
    /// </summary>
    public static void InitializeZALNETORStrings()
    {
    }

    /// <summary>
    /// True when the string is null, empty or holds only blanks and control characters
    /// (everything up to and including ' '), e.g. "" and "  \t" are empty, " a " is not.
    /// </summary>
    public static bool ZALNETOREmpty(string aValue)
    {
        if (aValue == null)
            return true;
        for (int i = 0; i < aValue.Length; i++)
            if (aValue[i] > ' ')
                return false;
        return true;
    }

    /// <summary>
    /// Removes blanks and control characters (everything up to and including ' ') from both ends;
    /// null gives "". Example: "  Timer1 \r\n" gives "Timer1".
    /// </summary>
    public static string ZALNETORTrim(string aValue)
    {
        if (aValue == null)
            return string.Empty;
        int first = 0, last = aValue.Length - 1;
        while (first <= last && aValue[first] <= ' ')
            first++;
        while (last >= first && aValue[last] <= ' ')
            last--;
        return aValue.Substring(first, last - first + 1);
    }

    /// <summary>
    /// A string of Count copies of aChar; a count of zero or less gives "". Example: (3, '0')
    /// gives "000".
    /// </summary>
    public static string ZALNETORFillString(int Count, char aChar)
    {
        if (Count <= 0)
            return string.Empty;
        return new string(aChar, Count);
    }

    /// <summary>
    /// Replaces every occurrence of OldChar by NewChar; null gives "". Example: ("&amp;New path", '&amp;', ' ')
    /// gives " New path".
    /// </summary>
    public static string ZALNETORReplaceChar(string aValue, char OldChar, char NewChar)
    {
        if (aValue == null)
            return string.Empty;
        return aValue.Replace(OldChar, NewChar);
    }

    /// <summary>
    /// Appends a path separator unless the path already ends with '\' or '/'. The separator
    /// follows the path: '\' when it holds only backslashes (a registry key such as
    /// "Software\Firm"), '/' when it holds only slashes, else the platform's own. An empty path
    /// stays empty, so "" plus a file name remains a relative name.
    /// </summary>
    public static string ZALNETORSlashAdd(string aPath)
    {
        if (string.IsNullOrEmpty(aPath))
            return string.Empty;
        char last = aPath[aPath.Length - 1];
        if (last == '\\' || last == '/')
            return aPath;
        bool hasBack = aPath.IndexOf('\\') >= 0;
        bool hasSlash = aPath.IndexOf('/') >= 0;
        char sep;
        if (hasBack && !hasSlash)
            sep = '\\';
        else if (hasSlash && !hasBack)
            sep = '/';
        else
            sep = System.IO.Path.DirectorySeparatorChar;
        return aPath + sep;
    }

    /// <summary>
    /// The part before the first Delimiter, or the whole string when there is none; null gives "".
    /// Example: ("Open|3", '|') gives "Open".
    /// </summary>
    public static string ZALNETORGetFirstString(string aValue, char Delimiter)
    {
        if (aValue == null)
            return string.Empty;
        int p = aValue.IndexOf(Delimiter);
        return p < 0 ? aValue : aValue.Substring(0, p);
    }

    /// <summary>
    /// The part after the first Delimiter, or the whole string unchanged when there is none (the
    /// callers test for that); null gives "". Example: ("Open|3", '|') gives "3".
    /// </summary>
    public static string ZALNETORGetSecondString(string aValue, char Delimiter)
    {
        if (aValue == null)
            return string.Empty;
        int p = aValue.IndexOf(Delimiter);
        return p < 0 ? aValue : aValue.Substring(p + 1);
    }

    /// <summary>
    /// The printable ASCII characters the keyed encoding rotates within: 33..126 without the two
    /// quote characters. An INI file drops a pair of quotes that encloses a value, so an encoded
    /// text must never start and end with a quote the plain text did not have.
    /// </summary>
    private const string KeyAscii = "!#$%&()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~";

    /// <summary>
    /// Rotates a character by step within its range (back for decoding): the printable ASCII of
    /// KeyAscii, the non-control BMP characters below the surrogates (160..0xD7FF) and those above
    /// them (0xE000..0xFFFF). Blanks, quotes, control characters and surrogate halves are left as
    /// they are, so an encoded text never gains line breaks or quotes and surrogate pairs stay pairs.
    /// </summary>
    private static char KeyRotate(char c, uint step, bool back)
    {
        int index = c < 127 ? KeyAscii.IndexOf(c) : -1;
        if (index >= 0)
            return KeyAscii[KeyShift(index, KeyAscii.Length, step, back)];
        if (c >= 160 && c <= 0xD7FF)
            return (char)(160 + KeyShift(c - 160, 0xD7FF - 160 + 1, step, back));
        if (c >= 0xE000)
            return (char)(0xE000 + KeyShift(c - 0xE000, 0x10000 - 0xE000, step, back));
        return c;
    }

    private static int KeyShift(int index, int size, uint step, bool back)
    {
        uint s = step % (uint)size;
        return (int)(((uint)index + (back ? (uint)size - s : s)) % (uint)size);
    }

    /// <summary>
    /// Seeds the key stream of the keyed encoding from the key.
    /// </summary>
    private static uint KeySeed(int aKey)
    {
        unchecked
        {
            uint s = (uint)aKey * 2654435761u ^ 0x5A4C4E54u;
            return s == 0 ? 0x9E3779B9u : s;
        }
    }

    /// <summary>
    /// Advances the key stream (a linear congruential generator) and returns the next step.
    /// </summary>
    private static uint KeyNext(ref uint state)
    {
        unchecked
        {
            state = state * 1664525u + 1013904223u;
            return state >> 8;
        }
    }

    /// <summary>
    /// Keyed encoding: each character is rotated within its range (see KeyRotate) by a step taken
    /// from a key stream seeded by aKey, one step per character, so equal characters encode
    /// differently along the text. Printable ASCII stays printable ASCII. ZALNETORDecode with the
    /// same key gives the text back exactly; null gives "".
    /// </summary>
    public static string ZALNETOREncode(string aValue, int aKey)
    {
        if (string.IsNullOrEmpty(aValue))
            return string.Empty;
        uint state = KeySeed(aKey);
        char[] result = new char[aValue.Length];
        for (int i = 0; i < aValue.Length; i++)
        {
            char c = aValue[i];
            result[i] = KeyRotate(c, KeyNext(ref state), false);
        }
        return new string(result);
    }

    /// <summary>
    /// Reverse of ZALNETOREncode: rotates each character back by the same key stream, so
    /// ZALNETORDecode(ZALNETOREncode(s, k), k) == s for every string and key; null gives "".
    /// </summary>
    public static string ZALNETORDecode(string aValue, int aKey)
    {
        if (string.IsNullOrEmpty(aValue))
            return string.Empty;
        uint state = KeySeed(aKey);
        char[] result = new char[aValue.Length];
        for (int i = 0; i < aValue.Length; i++)
        {
            char c = aValue[i];
            result[i] = KeyRotate(c, KeyNext(ref state), true);
        }
        return new string(result);
    }

    /// <summary>
    /// Base64-style text encoding: every UTF-16 unit becomes 1 to 3 bytes (UTF-8 layout, applied
    /// unit by unit so even a lone surrogate survives), and the bytes are written in base64 with
    /// '=' padding. The result uses only letters, digits, '+', '/' and '='. Example: "Hi" gives
    /// "SGk="; null gives "".
    /// </summary>
    public static string ZALNETOREncode64(string aValue)
    {
        if (string.IsNullOrEmpty(aValue))
            return string.Empty;
        byte[] data = UnitsToBytes(aValue);
        StringBuilder sb = new StringBuilder((data.Length + 2) / 3 * 4);
        int i = 0;
        for (; i + 2 < data.Length; i += 3)
        {
            int n = (data[i] << 16) | (data[i + 1] << 8) | data[i + 2];
            sb.Append(Base64Chars[(n >> 18) & 63]);
            sb.Append(Base64Chars[(n >> 12) & 63]);
            sb.Append(Base64Chars[(n >> 6) & 63]);
            sb.Append(Base64Chars[n & 63]);
        }
        int rest = data.Length - i;
        if (rest == 1)
        {
            int n = data[i] << 16;
            sb.Append(Base64Chars[(n >> 18) & 63]);
            sb.Append(Base64Chars[(n >> 12) & 63]);
            sb.Append("==");
        }
        else if (rest == 2)
        {
            int n = (data[i] << 16) | (data[i + 1] << 8);
            sb.Append(Base64Chars[(n >> 18) & 63]);
            sb.Append(Base64Chars[(n >> 12) & 63]);
            sb.Append(Base64Chars[(n >> 6) & 63]);
            sb.Append('=');
        }
        return sb.ToString();
    }

    /// <summary>
    /// Reverse of ZALNETOREncode64: reads the base64 digits (characters outside the alphabet,
    /// such as line breaks, are skipped; '=' ends the data), then turns the bytes back into UTF-16
    /// units. Never throws: bytes that do not form a valid sequence come back one character each.
    /// </summary>
    public static string ZALNETORDecode64(string aValue)
    {
        if (string.IsNullOrEmpty(aValue))
            return string.Empty;
        byte[] buffer = new byte[aValue.Length * 3 / 4 + 3];
        int count = 0, acc = 0, bits = 0;
        for (int i = 0; i < aValue.Length; i++)
        {
            char c = aValue[i];
            if (c == '=')
                break;
            int v = Base64Chars.IndexOf(c);
            if (v < 0)
                continue;
            acc = (acc << 6) | v;
            bits += 6;
            if (bits >= 8)
            {
                bits -= 8;
                buffer[count++] = (byte)((acc >> bits) & 0xFF);
            }
        }
        return BytesToUnits(buffer, count);
    }

    /// <summary>
    /// Writes each UTF-16 unit on its own as 1, 2 or 3 bytes in the UTF-8 layout.
    /// </summary>
    private static byte[] UnitsToBytes(string aValue)
    {
        byte[] data = new byte[aValue.Length * 3];
        int n = 0;
        for (int i = 0; i < aValue.Length; i++)
        {
            int c = aValue[i];
            if (c < 0x80)
                data[n++] = (byte)c;
            else if (c < 0x800)
            {
                data[n++] = (byte)(0xC0 | (c >> 6));
                data[n++] = (byte)(0x80 | (c & 0x3F));
            }
            else
            {
                data[n++] = (byte)(0xE0 | (c >> 12));
                data[n++] = (byte)(0x80 | ((c >> 6) & 0x3F));
                data[n++] = (byte)(0x80 | (c & 0x3F));
            }
        }
        byte[] result = new byte[n];
        Array.Copy(data, result, n);
        return result;
    }

    /// <summary>
    /// Reverse of UnitsToBytes for the first Count bytes; a byte that does not start a complete
    /// sequence becomes the character of the same code.
    /// </summary>
    private static string BytesToUnits(byte[] data, int Count)
    {
        StringBuilder sb = new StringBuilder(Count);
        int i = 0;
        while (i < Count)
        {
            int b = data[i];
            if (b >= 0xE0 && b < 0xF0 && i + 2 < Count && (data[i + 1] & 0xC0) == 0x80 && (data[i + 2] & 0xC0) == 0x80)
            {
                sb.Append((char)(((b & 0x0F) << 12) | ((data[i + 1] & 0x3F) << 6) | (data[i + 2] & 0x3F)));
                i += 3;
            }
            else if (b >= 0xC0 && b < 0xE0 && i + 1 < Count && (data[i + 1] & 0xC0) == 0x80)
            {
                sb.Append((char)(((b & 0x1F) << 6) | (data[i + 1] & 0x3F)));
                i += 2;
            }
            else
            {
                sb.Append((char)b);
                i++;
            }
        }
        return sb.ToString();
    }
}
}
