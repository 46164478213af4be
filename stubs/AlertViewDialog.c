/* Stand-in for DialogScript's native AlertViewDialog ("__Internal"): the phone's alert box is not rebuilt; it prints the message. */
#include <stdio.h>

void AlertViewDialog(const char *messageToShow)
{
	printf("AlertViewDialog: %s\n", messageToShow);
	fflush(stdout);
}
