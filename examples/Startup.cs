/*
 * Starts the library from the file in args[0], cleaning up on success or printing the error number
 * and text.
 */
#:project ../src/Rentatia.csproj
using Rentatia;

// Usage: dotnet run examples/Startup.cs -- FILE
if (ClientApi.Startup(args[0], 0) == 0)
{
	Console.WriteLine("started");
	ClientApi.Cleanup();
}
else
{
	int errorNumber = ClientApi.GetErrorNumber();
	Console.WriteLine($"error {errorNumber}: {ClientApi.GetErrorString(errorNumber)}");
}
