// Stand-in for the Windows service control manager, compiled into Admin off Windows only
// (Mono's ServiceController throws NotImplementedException). A service is installed when
// HKLM\SYSTEM\CurrentControlSet\Services\<name> exists; its state is the value Status there.
using System;
using System.Threading;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    public class ServiceController
    {
        readonly string sKey;

        public ServiceController(string name)
        {
            sKey = @"SYSTEM\CurrentControlSet\Services\" + name;
        }

        public ServiceControllerStatus Status
        {
            get
            {
                using (RegistryKey key = Open(false))
                {
                    return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), key.GetValue("Status", "Stopped").ToString());
                }
            }
        }

        /// <summary>
        /// Start writes Running at once, whereas the real class only asks the service control
        /// manager and then passes through StartPending.
        /// </summary>
        public void Start()
        {
            SetStatus(ServiceControllerStatus.Running);
        }

        public void Stop()
        {
            SetStatus(ServiceControllerStatus.Stopped);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            while (Status != desiredStatus) Thread.Sleep(100);
        }

        void SetStatus(ServiceControllerStatus status)
        {
            using (RegistryKey key = Open(true))
            {
                key.SetValue("Status", status.ToString());
            }
        }

        RegistryKey Open(bool writable)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(sKey, writable);
            if (key == null) throw new InvalidOperationException("Service " + sKey + " was not found on computer '.'.");
            return key;
        }
    }
}
