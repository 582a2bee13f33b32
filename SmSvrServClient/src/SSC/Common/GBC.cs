/*
 * Holds one shared SmTcp connection and a protocol version string, and re-raises parsed incoming
 * commands to anyone subscribed to OnReceiveCmd.
 */
using System;
using Alnedex.Net;
namespace SSC.Common
{
    public delegate void ReceiveCmdEventHander(string cmdText, string[] cmdArr);
    public class GBC
    {
        SmTcp _tcp = new SmTcp();
        public string Version = "6";
        public SmTcp Tcp
        {
            get { return _tcp; }
            set { _tcp = value; }
        }
        public event ReceiveCmdEventHander OnReceiveCmd;
        public GBC()
        {
        }
        public void onReceiveCmd(string cmdText, string[] cmdArr)
        {
            // With no subscribers the command is dropped without error.
            if (OnReceiveCmd != null)
                OnReceiveCmd(cmdText, cmdArr);
        }
    }
}
