/*
 * Lists three Wi-Fi states, numbered 0 to 2 in declaration order.
 */
namespace Tizen.TV.System.Information
{
    public enum RuntimeInfoWifiStatusE
    {
        RUNTIME_INFO_WIFI_STATUS_DISABLED,
        RUNTIME_INFO_WIFI_STATUS_UNCONNECTED,
        RUNTIME_INFO_WIFI_STATUS_CONNECTED
    }
}
