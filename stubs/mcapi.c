/* Stand-in for the native address look-up client library, which can't be had here:
   only the calls that ClientApi makes, keeping the started state and a per-thread error number. */
#include <stdio.h>

enum { McErrConfigFile = 1, McErrStarted = 2 };

static __thread int mc_errno;
static int started;

int *__mc_errno_location(void)
{
	return &mc_errno;
}

/* startWinSock: there is no socket layer to start here. */
int McStartup(const char *configurationFile, int startWinSock)
{
	if (started)
	{
		mc_errno = McErrStarted;
		return -1;
	}
	if (configurationFile != NULL)
	{
		FILE *file = fopen(configurationFile, "r");
		if (file == NULL)
		{
			mc_errno = McErrConfigFile;
			return -1;
		}
		fclose(file);
	}
	started = 1;
	return 0;
}

void McCleanup(void)
{
	started = 0;
}

const char *McErrorStr(int errorNumber)
{
	switch (errorNumber)
	{
	case McErrConfigFile:
		return "cannot open the configuration file";
	case McErrStarted:
		return "the client library is already started";
	default:
		return NULL;
	}
}
