/* Stand-in for the TV's libdotnet-native-bridge.so: the common bridge that frees what other native calls handed out. */
#include <stdlib.h>

void free_native_data(void *data)
{
    free(data);
}
