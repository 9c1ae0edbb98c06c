/*
 * Stand-in for wininet.dll's InternetGetConnectedState (Windows only), loaded by the launcher
 * (Lid57x_toolbox's Toolbox.cs) as libwininet.so under Mono. It answers whether this machine has a network
 * interface up besides loopback.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

int InternetGetConnectedState(int *description, int reserved)
{
    struct ifaddrs *list, *item;
    int connected = 0;

    if (description != NULL)
        *description = 0;
    if (getifaddrs(&list) != 0)
        return 0;
    for (item = list; item != NULL; item = item->ifa_next)
    {
        if ((item->ifa_flags & IFF_UP) && !(item->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    }
    freeifaddrs(list);
    return connected;
}
