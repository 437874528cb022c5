/*
 * Identifies this machine through WMI by its CPU ProcessorId, the first non-empty disk serial or
 * the MAC address of the first IP-enabled adapter. GetDeviceId picks one of these in that order
 * for activation. IsCurrentDeviceValid checks all three against each activated device, so a device
 * registered under any of them matches. Every lookup queries WMI again, and no results are cached.
 */
using garrovio.Entities;
using System;
using System.Collections.Generic;
using System.Management;

namespace garrovio.Utils
{
    public class DeviceUtils
    {
        public static string GetDeviceId()
        {
            string deviceId = GetCpuSerialNumber();
            if (string.IsNullOrEmpty(deviceId))
            {
                string hddSerial = GetHddSerialNumber();
                // The disk serial is tried only when the CPU id is empty, and the MAC address only
                // when both are empty.
                deviceId = string.IsNullOrEmpty(hddSerial) ? GetMacAddress() : hddSerial;
            }
            if(string.IsNullOrEmpty(deviceId))
            {
                throw new Exception("Unable to generate proper deviceId");
            }
            return deviceId;
        }

        private static string GetCpuSerialNumber()
        {
            string cpuInfo = string.Empty;
            ManagementClass mc = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                // A null ProcessorId becomes "", so the loop moves on to the next processor.
                cpuInfo = mo.Properties["ProcessorId"].Value?.ToString() ?? "";
                if (!string.IsNullOrEmpty(cpuInfo))
                {
                    break;
                }
            }
            return cpuInfo;
        }

        private static string GetHddSerialNumber()
        {
            String HDDserialNumber = string.Empty;
            var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
            foreach (ManagementObject wmi_HD in searcher.Get())
            {
                // Takes the first disk whose SerialNumber is non-empty; if none qualifies, the
                // result is "".
                HDDserialNumber = wmi_HD["SerialNumber"]?.ToString() ?? "";

                if (!string.IsNullOrEmpty(HDDserialNumber))
                {
                    break;
                }
            }
            return HDDserialNumber;
        }

        private static string GetMacAddress()
        {
            string macInfo = string.Empty;
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                // Takes the first adapter with IP enabled and returns "" when there is none.
                if ((bool)mo["IPEnabled"] == true)
                {
                    macInfo = mo["MacAddress"].ToString();
                    break;
                }
            }
            return macInfo;
        }

        public static string GetDeviceName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// Returns false for an empty list. For each device it reads all three identifiers again,
        /// so a device stored under its disk serial, because ProcessorId was empty at activation,
        /// still matches through the second comparison.
        /// </summary>
        public static bool IsCurrentDeviceValid(List<ActivatedDevice> activeDevices)
        {            
            foreach (var device in activeDevices)
            {
                string cpuSerialNumber = GetCpuSerialNumber();
               if (string.Compare(cpuSerialNumber, device.DeviceId) == 0)
               {
                    return true;
               }
               string hddSerialNumber = GetHddSerialNumber();
                if (string.Compare(hddSerialNumber, device.DeviceId) == 0)
                {
                    return true;
                }
                string macAddress = GetMacAddress();
                if (string.Compare(macAddress, device.DeviceId) == 0)
                {
                    return true;
                }
            }          
            return false;
        }
    }
}
