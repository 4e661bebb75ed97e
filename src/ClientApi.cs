/*
 * Wraps a native library: the enums mirror its numeric codes, Startup hands a native copy of the
 * configuration path to McStartup and frees it after the call, and the error helpers read the
 * native error number and turn a code into its message text.
 */
using System;
using System.Reflection;

[assembly: AssemblyVersion("1.6.35.0")]

namespace Rentatia
{
	public sealed partial class ClientApi
	{
		public enum FieldInformation
		{
			Permissions = 4,
			Source = 5,
			Flags = 6,
			MaxOutputLength = 3,
			MaxInputLength = 2,
			Description = 1,
			None = 0
		}

		[Flags]
		public enum FieldSources
		{
			AddressPoint = 16,
			Mailsort = 8,
			RelevantCodes = 4,
			Names = 2,
			Core = 1,
			None = 0
		}

		[Flags]
		public enum FieldPermissions
		{
			Output = 2,
			/// <summary>
			/// Equals Input | Output, so a flag test for either bit succeeds.
			/// </summary>
			InputAndOutput = 3,
			Input = 1,
			None = 0
		}

		[Flags]
		public enum FieldAttributes
		{
			PayPerView = 2,
			UseQuotes = 1,
			None = 0
		}

		public enum SearchType
		{
			SingleSearch = 11,
			PostcodeSearchEx = 10,
			/// <summary>
			/// Shares value 10 with PostcodeSearchEx, so the two compare equal.
			/// </summary>
			QuickBrowse = 10,
			Focus = 9,
			PostcodeSearch = 7,
			StreetSearch = 6,
			HouseSearch = 5,
			CompanySearch = 4,
			AddressKeyLookup = 3,
			PostcodeLookup = 2,
			Browse = 1,
			CrossMatch = 0,
			Select = 8
		}

		public enum ConnectionMode
		{
			ConnectionlessAsp = 5,
			OnDemand = 4,
			StandAlone = 3,
			Stateless = 2,
			ConnectionOriented = 1,
			Connectionless = 0
		}

		public enum ResCode
		{
			Foreign = 5,
			Ambiguous = 4,
			Insufficient = 3,
			NoHits = 2,
			Success = 1,
			Error = 0
		}

		/// <summary>
		/// The private constructor blocks instances; every member is static.
		/// </summary>
		private ClientApi() { }

		unsafe private static void _FreeByteArray(byte* pByteArray)
		{
			// The null check lets callers pass a buffer that was never allocated.
			if (pByteArray != null)
			{
				NativeMethods.FreeMemory(pByteArray);
			}
		}

		public static void Cleanup()
		{
			NativeMethods.McCleanup();
		}

		unsafe public static int Startup(string configurationFile, int startWinSock)
		{
			// A null path passes a null pointer to McStartup instead of a converted string.
			byte* ptr = null;
			if (configurationFile != null)
			{
				ptr = _StringToByteArray(null, configurationFile);
			}

			int result = NativeMethods.McStartup((sbyte*)ptr, startWinSock);
			if (ptr != null)
			{
				// The buffer is freed after the call whatever McStartup returns.
				_FreeByteArray(ptr);
			}

			return result;
		}

		unsafe public static int GetErrorNumber()
		{
			int* ptr = NativeMethods.__mc_errno_location();
			// Reads the value stored at the native error location at the time of the call.
			return *ptr;
		}

		unsafe public static string GetErrorString(int errorNumber)
		{
			string text = null;
			sbyte* ptr = NativeMethods.McErrorStr(errorNumber);
			if (ptr != null)
			{
				// Copies the native text up to its terminating zero; a null pointer gives null.
				text = new string(ptr);
			}

			return text;
		}
	}
}
