/*
 * Tests startup, cleanup and error reporting against the native library: a temporary file must
 * start it twice with a cleanup between, and failed starts must give distinct error numbers with
 * text.
 */
using System.IO;
using Rentatia;
using Xunit;

// One class: the native library's started state is shared, so these must not run in parallel.
public class ClientApiTests
{
	[Fact]
	public void StartsWithConfigurationFileAndStartsAgainAfterCleanup()
	{
		// GetTempFileName creates an empty file, and Startup must accept it.
		string file = Path.GetTempFileName();
		Assert.Equal(0, ClientApi.Startup(file, 0));
		ClientApi.Cleanup();
		Assert.Equal(0, ClientApi.Startup(file, 0));
		ClientApi.Cleanup();
		File.Delete(file);
	}

	[Fact]
	public void ReportsErrorNumberAndText()
	{
		Assert.Equal(-1, ClientApi.Startup("no-such-configuration-file", 0));
		int missingFile = ClientApi.GetErrorNumber();
		Assert.NotNull(ClientApi.GetErrorString(missingFile));

		Assert.Equal(0, ClientApi.Startup(null, 0));
		// A second Startup without Cleanup fails, and its error number must differ from the
		// missing-file one.
		Assert.Equal(-1, ClientApi.Startup(null, 0));
		int started = ClientApi.GetErrorNumber();
		ClientApi.Cleanup();
		Assert.NotEqual(missingFile, started);
		Assert.NotNull(ClientApi.GetErrorString(started));

		// An unknown error number must give null text.
		Assert.Null(ClientApi.GetErrorString(-12345));
	}
}
