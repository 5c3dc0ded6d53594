// Stand-in for Xam.Plugin.DeviceInfo: the facts of this machine.
using System;
using System.Runtime.InteropServices;
using Xamarin.Essentials;

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        public static DeviceInfoImplementation Current { get; } = new DeviceInfoImplementation();
    }

    public class DeviceInfoImplementation
    {
        public string AppVersion => VersionTracking.CurrentVersion;
        /// <summary>
        /// Gives the machine name and OS architecture, not the plugin's maker and model.
        /// </summary>
        public string Manufacturer => Environment.MachineName;
        public string Model => RuntimeInformation.OSArchitecture.ToString();
        public string Platform => Environment.OSVersion.Platform.ToString();
        public string Version => Environment.OSVersion.Version.ToString();
    }
}
