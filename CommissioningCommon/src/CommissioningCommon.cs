/*
 * Callback signatures for connecting, disconnecting, and failed connections that report an integer
 * code.
 */
namespace CommissioningCommon
{
    public delegate void OnConnectedDelegate();
    public delegate void OnDisconnectedDelegate();
    public delegate void OnErrorConnectingDelegate(int err);    
}
