using System.Runtime.InteropServices;
using System.Text;

namespace Rentatia
{
	public sealed partial class ClientApi
	{
		// The native library reads a zero-terminated string; a null encoding means the default.
		unsafe private static byte* _StringToByteArray(Encoding encoding, string text)
		{
			byte[] bytes = (encoding ?? Encoding.Default).GetBytes(text);
			byte* pByteArray = (byte*)Marshal.AllocHGlobal(bytes.Length + 1);
			Marshal.Copy(bytes, 0, (nint)pByteArray, bytes.Length);
			pByteArray[bytes.Length] = 0;
			return pByteArray;
		}
	}
}
