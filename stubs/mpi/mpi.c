/* Stand-in for the licence dongle driver (mpi.dll): it always answers that no dongle is present. */
#include <limits.h>

/* The driver's answer when no dongle is attached. It lies below every token a caller can wait
   for (those are never smaller than -2789), so no seed turns it into a passing answer. */
#define MPI_ERR_NO_DONGLE INT_MIN

/* Starts a session with the caller's token. Without a dongle there is nothing to set up. */
void Init(int value)
{
    (void)value;
}

/* Looks for the dongle (BOOL bQuiet is a 4-byte int). There is none. */
int DoDongleCheck(int bQuiet)
{
    (void)bQuiet;
    return MPI_ERR_NO_DONGLE;
}

/* Asks whether the feature named by one letter is enabled on the dongle. There is none. */
int IsFeatureEnabledChar(char featureChar)
{
    (void)featureChar;
    return MPI_ERR_NO_DONGLE;
}
