/*
 * Keeps one shared, static list of discovered devices and hands out its first entry as the current
 * device. RenewDevices disposes every listed device, waits briefly, then refills the list by
 * probing either every serial port name in parallel or each entry reported by IMBLElib. The BLE
 * device object is created on first discovery and afterwards only rebound to the newly reported
 * entry. Device watching is started and stopped by delegating to IMBLElib.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO.Ports;

namespace MDS7.Model
{
    using Extensions;

    public class TDeviceFinder {
        private static List<IDeviceBase> _devices = new List<IDeviceBase>();
        // MDS7imble is prepared only once and reused.
        private static TDeviceMDS7imble _deviceMDS7imble = null;

        /*
        * Use the first found device. 
        */
        public static IDeviceBase GetDevice() {
            // Returns null when no device has been found, so callers must check the result before
            // using it.
            if (_devices.IsNullOrEmpty()) {
                return null;
            } else {
                return _devices.First();
            }
        }

        public static void RenewDevices(EDeviceTypes type) {
            // The list owns its devices: each one is disposed before the list is cleared, and
            // disposal runs in parallel, so Dispose may run on different devices at the same time.
            CloseDevices(_devices);
            System.Threading.Thread.Sleep(10);
            _devices.Clear();
            _devices.AddRange(FindDevices(type));
        }

        public static void StartDeviceWatch() {
            MDS7.Lib.IMBLElib.StartDeviceWatch();
        }

        public static void StopDeviceWatch() {
            MDS7.Lib.IMBLElib.StopDeviceWatch();
        }

        private static List<IDeviceBase> FindDevices(EDeviceTypes type) {
            List<IDeviceBase> res = new List<IDeviceBase>();
            // This lock object is created per call and guards res, because List<T> is not safe for
            // concurrent Add calls from Parallel.ForEach.
            object lockobj = new object();

            if (EDeviceTypes.MDS7COM == type) {
                var comNames = SerialPort.GetPortNames(); // "COM1","COM3"

                Parallel.ForEach(comNames, (com) => {
                    // Querying each device.
                    var device = CreateDeviceCom(com);
                    // Ports whose probe returns null are skipped, so having no ports or no
                    // responding port gives an empty result.
                    if (device != null) {
                        lock (lockobj) {
                            res.Add(device);
                        }
                    }
                });
            }

            if (EDeviceTypes.MDS7BLE == type) {
                foreach (var imble in MDS7.Lib.IMBLElib.GetIMBLEList()) {
                    var device = CreateDeviceIMBLE(imble);
                    if (device != null) {
                        res.Add(device);
                    }
                }
            }
            // A type of Unknown matches neither branch and returns an empty list.
            return res;
        }

        private static IDeviceBase CreateDeviceCom(string comName) {
            return TDeviceMDS7com.CreateDevice(comName);
        }

        // Only one BLE device instance exists; it is reused.
        private static IDeviceBase CreateDeviceIMBLE(Lib.IMBLElib imble) {
            // The first entry creates the instance, and every later entry only calls SetIMBLE on
            // it, so each call returns the same object.
            if (_deviceMDS7imble == null) {
                _deviceMDS7imble = TDeviceMDS7imble.CreateDevice(imble);
            } else {
                _deviceMDS7imble.SetIMBLE(imble);
            }
            return _deviceMDS7imble;
        }

        private static void CloseDevices(List<IDeviceBase> devices) {
            Parallel.ForEach(devices, (dev) => {
                dev.Dispose();
            });
        }

        public enum EDeviceTypes {
            Unknown,
            MDS7COM,
            MDS7BLE
        }
    }
}
