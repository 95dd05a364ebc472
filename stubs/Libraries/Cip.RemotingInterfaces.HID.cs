// Stand-in for the maker's Torrimex.Cip.RemotingInterfaces library, which can't be had: the
// HID data type that IControlMessageListener.Temperature takes.
using System;

namespace Torrimex.Cip.RemotingInterfaces.HID
{
    /// <summary>
    /// A temperature report from the CIP; the OSD ignores it.
    /// </summary>
    [Serializable]
    public class Temperature
    {
    }
}
