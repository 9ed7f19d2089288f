// Stand-in for WinRT Bluetooth LE (Windows.Devices.Enumeration, Windows.Devices.Bluetooth.*),
// Windows.Storage.Streams.IBuffer and the AsBuffer/ToArray extensions: the radio.
// The watcher reports one device for each place "host:port" listed in the environment variable
// MDS7_BLE_DEVICES (comma separated) where the headset stand-in listens. That device's GATT
// service talks to it over TCP: writes to the write characteristic go out as bytes, and each
// notification the headset sends (one length byte, then the payload) becomes one ValueChanged.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Storage.Streams;

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Length { get; }
    }

    internal sealed class ByteBuffer : IBuffer
    {
        internal readonly byte[] Data;
        internal ByteBuffer(byte[] data) { Data = data; }
        public uint Length => (uint)Data.Length;
    }
}

namespace System.Runtime.InteropServices.WindowsRuntime
{
    public static class WindowsRuntimeBufferExtensions
    {
        public static IBuffer AsBuffer(this byte[] source) => new ByteBuffer(source);

        /// <summary>
        /// Accepts only buffers made by AsBuffer in this stub; the real extension reads any
        /// IBuffer.
        /// </summary>
        public static byte[] ToArray(this IBuffer source, uint sourceIndex, int count)
        {
            var result = new byte[count];
            Array.Copy(((ByteBuffer)source).Data, sourceIndex, result, 0, count);
            return result;
        }
    }
}

namespace Windows.Devices.Bluetooth.Advertisement
{
    public class BluetoothLEAdvertisementWatcher { }
    public class BluetoothLEAdvertisementReceivedEventArgs { }
}

namespace Windows.Devices.Enumeration
{
    public enum DeviceWatcherStatus { Created, Started, Stopped }

    public class DeviceInformationUpdate
    {
        internal DeviceInformationUpdate(string id) { Id = id; }
        public string Id { get; }
    }

    public class DeviceInformation
    {
        static readonly Dictionary<string, DeviceInformation> _all = new Dictionary<string, DeviceInformation>();
        internal readonly GattDeviceService Service;
        internal volatile bool Connected = true;

        internal DeviceInformation(string place, TcpClient client)
        {
            Id = @"BTHLEDevice#stub&" + place.Replace(':', '_') + "&0&" + place;
            Service = new GattDeviceService(this, client);
            lock (_all) _all[Id] = this;
        }

        public string Id { get; }
        public bool IsEnabled => Connected;

        internal static DeviceInformation Find(string id) { lock (_all) return _all.TryGetValue(id, out var di) ? di : null; }

        /// <summary>
        /// The selector is ignored, so every place listed in MDS7_BLE_DEVICES is reported; the real
        /// watcher reports only devices that match it.
        /// </summary>
        public static DeviceWatcher CreateWatcher(string selector) => new DeviceWatcher();
    }

    public class DeviceWatcher
    {
        readonly Dictionary<string, DeviceInformation> _found = new Dictionary<string, DeviceInformation>();
        Thread _thread;

        public event Action<DeviceWatcher, DeviceInformation> Added;
        public event Action<DeviceWatcher, DeviceInformationUpdate> Updated;
        public event Action<DeviceWatcher, DeviceInformationUpdate> Removed;
        public DeviceWatcherStatus Status { get; private set; } = DeviceWatcherStatus.Created;

        public void Start()
        {
            Status = DeviceWatcherStatus.Started;
            if (_thread != null && _thread.IsAlive) return;
            _thread = new Thread(Watch) { IsBackground = true };
            _thread.Start();
        }

        /// <summary>
        /// Stop only sets Status: the thread ends after its current pass and sleep, and no Stopped
        /// event is raised, unlike the real watcher.
        /// </summary>
        public void Stop() { Status = DeviceWatcherStatus.Stopped; }

        void Watch()
        {
            while (Status == DeviceWatcherStatus.Started)
            {
                var places = (Environment.GetEnvironmentVariable("MDS7_BLE_DEVICES") ?? "").Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var place in places)
                {
                    if (_found.TryGetValue(place, out var known))
                    {
                        if (known.IsEnabled) continue;
                        _found.Remove(place);
                        Removed?.Invoke(this, new DeviceInformationUpdate(known.Id));
                    }
                    var client = new TcpClient();
                    try
                    {
                        var hostPort = place.Split(':');
                        client.Connect(hostPort[0], int.Parse(hostPort[1]));
                    }
                    catch (Exception) { client.Close(); continue; }
                    var di = new DeviceInformation(place, client);
                    _found[place] = di;
                    Added?.Invoke(this, di);
                }
                Thread.Sleep(500);
            }
        }
    }
}

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
    using Windows.Devices.Enumeration;

    [Flags] public enum GattCharacteristicProperties { None = 0, Read = 2, WriteWithoutResponse = 4, Write = 8, Notify = 16 }
    public enum GattWriteOption { WriteWithResponse, WriteWithoutResponse }
    public enum GattClientCharacteristicConfigurationDescriptorValue { None, Notify, Indicate }

    public class GattValueChangedEventArgs
    {
        internal GattValueChangedEventArgs(IBuffer value) { CharacteristicValue = value; }
        public IBuffer CharacteristicValue { get; }
    }

    public class GattDeviceService
    {
        // The headset's GATT table: the unit's TX (notify) and RX (write) characteristics.
        static readonly Guid uuidNotify = new Guid("ada99a7f-888b-4e9f-8081-07ddc240f3ce");
        static readonly Guid uuidWrite = new Guid("ada99a7f-888b-4e9f-8082-07ddc240f3ce");
        readonly DeviceInformation _device;
        readonly NetworkStream _stream;
        readonly List<GattCharacteristic> _characteristics;

        internal GattDeviceService(DeviceInformation device, TcpClient client)
        {
            _device = device;
            _stream = client.GetStream();
            _characteristics = new List<GattCharacteristic> {
                new GattCharacteristic(uuidNotify, GattCharacteristicProperties.Notify, null),
                new GattCharacteristic(uuidWrite, GattCharacteristicProperties.Write, this),
            };
            new Thread(() => Receive(client)) { IsBackground = true }.Start();
        }

        public static string GetDeviceSelectorFromUuid(Guid uuid) => "System.Devices.InterfaceClassGuid:=\"{" + uuid + "}\"";

        public static Task<GattDeviceService> FromIdAsync(string id) => Task.FromResult(DeviceInformation.Find(id)?.Service);

        public IReadOnlyList<GattCharacteristic> GetCharacteristics(Guid uuid) => _characteristics.Where(c => c.Uuid == uuid).ToList();

        internal void Send(byte[] data)
        {
            lock (_stream) _stream.Write(data, 0, data.Length);
        }

        void Receive(TcpClient client)
        {
            try
            {
                var length = new byte[1];
                while (_stream.Read(length, 0, 1) == 1)
                {
                    var payload = new byte[length[0]];
                    for (int got = 0, n; got < payload.Length; got += n)
                        if ((n = _stream.Read(payload, got, payload.Length - got)) <= 0) return;
                    _characteristics[0].Notify(payload);
                }
            }
            catch (Exception) { }
            finally
            {
                _device.Connected = false;
                client.Close();
            }
        }
    }

    public class GattCharacteristic
    {
        readonly GattDeviceService _writeTo;
        volatile bool _notify;

        internal GattCharacteristic(Guid uuid, GattCharacteristicProperties properties, GattDeviceService writeTo)
        {
            Uuid = uuid;
            CharacteristicProperties = properties;
            _writeTo = writeTo;
        }

        public Guid Uuid { get; }
        public GattCharacteristicProperties CharacteristicProperties { get; }
        public event Action<GattCharacteristic, GattValueChangedEventArgs> ValueChanged;

        /// <summary>
        /// Only sets the flag that Notify reads; no descriptor is written and no GATT status is
        /// returned, unlike the real call.
        /// </summary>
        public Task WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue value)
        {
            _notify = value == GattClientCharacteristicConfigurationDescriptorValue.Notify;
            return Task.FromResult(0);
        }

        /// <summary>
        /// The write option is ignored, and the task is complete once the bytes are written to the
        /// TCP stream.
        /// </summary>
        public Task WriteValueAsync(IBuffer value, GattWriteOption option)
        {
            _writeTo.Send(((ByteBuffer)value).Data);
            return Task.FromResult(0);
        }

        internal void Notify(byte[] data)
        {
            if (_notify) ValueChanged?.Invoke(this, new GattValueChangedEventArgs(data.AsBuffer()));
        }
    }
}
