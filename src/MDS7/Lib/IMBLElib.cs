using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Storage.Streams;
using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Advertisement;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using System.Windows.Forms;

namespace MDS7.Lib
{
    public partial class IMBLElib : IDisposable
    {
        #region Dispose   //ここから　C# Disposeパターンの実装

        /// <summary>
        /// 既に開放処理を実行したかどうかを表します
        /// </summary>
        protected bool alreadyDisposed = false;

        /// <summary>
        /// リソースを開放する処理です
        /// </summary>
        public void Dispose()
        {
            // Stops the send task. There is no finalizer here, so this runs only when Dispose is
            // called.
            Dispose(true);
            // GCに、当オブジェクトのファイナライザを実行しないよう指示します。
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// リソースを開放する内部処理です
        /// </summary>
        /// <param name="isDisposing">Disposeから利用ならtrue、ファイナライザからならfalse</param>
        protected virtual void Dispose(bool isDisposing)
        {
            // すでに開放処理を実行していればメソッドを抜けます
            if (alreadyDisposed)
            {
                return;
            }

            // メソッドの引数で、Disposeから利用ならtrue、ファイナライザからならfalseをセットして、処理を切り分けます。
            if (isDisposing)
            {
                // Disposeから利用なら、他のオブジェクトから参照されている可能性があるので、ここでマネージ リソースを開放します
                StopTask();
            }

            //全て終わったら開放処理実行済みtrue
            alreadyDisposed = true;
        }

        #endregion  //ここまで　C# Disposeパターンの実装

        #region UUID
        /// <summary>
        /// イマブルR4 GATT service UUID
        /// </summary>
        public static Guid uuidService = new Guid("{ada99a7f-888b-4e9f-8080-07ddc240f3ce}");

        /// <summary>
        /// イマブルR4 Unlk/Read Characteristic - BBのTX
        /// </summary>
        public static Guid uuidRead = new Guid("{ada99a7f-888b-4e9f-8081-07ddc240f3ce}");

        /// <summary>
        /// イマブルR4 Lck/Write Characteristic - BBのRX
        /// </summary>
        public static Guid uuidWrite = new Guid("{ada99a7f-888b-4e9f-8082-07ddc240f3ce}");

        /// <summary>
        /// BLE 拡張Characteristicキー
        /// </summary>
        public static Guid uuidChrCfg = new Guid("{00002902-0000-1000-8000-00805f9b34fb}");
        #endregion

        #region スタティック変数

        /// <summary>
        /// クラス用
        /// </summary>
        private static object _lockobj = new object();

        /// <summary>
        /// BLE周辺通知（アドバタイズ）ウォッチャー
        /// </summary>
        private static BluetoothLEAdvertisementWatcher _advWatcher;

        /// <summary>
        /// Bluetoothデバイスウォッチャー
        /// </summary>
        private static DeviceWatcher _devWatcher;

        /// <summary>
        /// 検出されたイマブルリストBLE
        /// </summary>
        private static Dictionary<string, IMBLElib> _imbleDic;

        #endregion

        #region プライベート変数
        /// <summary>
        /// スレッド処理待機用ハンドル
        /// </summary>
        private EventWaitHandle _sendWaitHandle;
        /// <summary>
        /// Set by callback for each queued notification; consumers get it through
        /// GetReceiveWaitHandle.
        /// </summary>
        private EventWaitHandle _recvWaitHandle;

        /// <summary>
        /// デバイス情報
        /// </summary>
        private DeviceInformation _diImble;

        /// <summary>
        /// 送信用"WRITE"キャラクタリスティック
        /// </summary>
        private GattCharacteristic _tx_characteristics;

        /// <summary>
        /// 受信用"Read"キャラクタリスティック
        /// </summary>
        private GattCharacteristic _rx_characteristics;

        /// <summary>
        /// タスク処理制御用
        /// </summary>
        private Boolean _enableTask;

        /// <summary>
        /// 送信タスク
        /// </summary>
        private Task _sendTask;

        /// <summary>
        /// 送信キュー
        /// </summary>
        private Queue<String> _sendQueue;

        /// <summary>
        /// Returned by GetRecvString when nothing is queued. It is the same empty array each time,
        /// so test Length.
        /// </summary>
        byte[] dummy = new byte[0];

        /// <summary>
        /// 受信キュー
        /// </summary>
        private Queue<Byte[]> _recvQueue;

        #endregion

        #region スタティックメソッド

        /// <summary>
        /// 検出されたイマブルリストの取得
        /// </summary>
        public static List<IMBLElib> GetIMBLEList()
        {
            lock (_lockobj)
            {
                // The copy is taken under the lock so callers can enumerate while watcher events
                // add or remove entries. StartDeviceWatch must run first, or _imbleDic is null.
                return new List<IMBLElib>(_imbleDic.Values);
            }
        }
        /// <summary>
        /// Bluetoothデバイスのスキャン開始
        /// </summary>
        public static void StartDeviceWatch()
        {
            if (_imbleDic == null)
            {
                _imbleDic = new Dictionary<String, IMBLElib>();
            }
            if (_devWatcher == null)
            {
                // The watcher is created once, so the handlers are attached only once. The
                // selector limits results to devices exposing uuidService.
                _devWatcher = DeviceInformation.CreateWatcher(GattDeviceService.GetDeviceSelectorFromUuid(uuidService));

                _devWatcher.Added += DeviceWatcherAdd;
                _devWatcher.Updated += DeviceWatcherUpdate;
                _devWatcher.Removed += DeviceWatcherRemove;
            }
            // Start is skipped when already started. Exceptions are swallowed, so check Status if
            // scanning must be confirmed.
            if (_devWatcher.Status != DeviceWatcherStatus.Started)
            {
                try
                {
                    _devWatcher.Start();
                }
                catch (Exception) { /* timeout, etc... */ }
            }
        }
        /// <summary>
        /// Bluetoothデバイスのスキャン終了
        /// </summary>
        public static void StopDeviceWatch()
        {
            if (_devWatcher != null && _devWatcher.Status != DeviceWatcherStatus.Stopped)
            {
                try
                {
                    _devWatcher.Stop();
                }
                catch (Exception) { /* timeout, etc... */ }
            }
        }

        /// <summary>
        /// Bluetooth接続デバイス文字列の生成
        /// </summary>
        private static String MakeKeyStr(String src)
        {
            // The fourth '&'-separated field becomes the key; ids with fewer than four fields are
            // used whole. For example, "a&b&c&d&e" gives "d".
            String[] strlist = src.Split('&');
            if (3 < strlist.Count())
            {
                return strlist[3];
            }
            return src;
        }

        /// <summary>
        /// Bluetoothデバイスを登録したDicから解除
        /// </summary>
        /// <param name="ble">Given, the entry is removed only while it is this instance, so a
        /// replacement listed under the same key stays.</param>
        private static void RemoveDic(String key, IMBLElib ble = null)
        {
            lock (_lockobj)
            {
                if (_imbleDic.ContainsKey(key) && (ble == null || _imbleDic[key] == ble))
                {
                    try
                    {
                        // Disposing stops the old instance's send task. The entry is removed even
                        // if Dispose throws.
                        _imbleDic[key].Dispose();
                    }
                    catch (Exception) { /* Already disposed ex*/ }
                    _imbleDic.Remove(key);
                }
            }
        }

        /// <summary>
        /// BLEアドバタイズ受信時の処理
        /// </summary>
        private static async void OnAdvertisementReceived(BluetoothLEAdvertisementWatcher watcher, BluetoothLEAdvertisementReceivedEventArgs e)
        {
            // RSSI    :受信強度(-90~-40)くらい
            // Address :BLE端末のBluetoothアドレス（ペアリング前はランダム）
            // Serial  :BLE端末のシリアル番号（MACアドレス上位3byte + 'MB'）
        }
        /// <summary>
        /// BLEデバイスを認識した際に呼ばれる
        /// </summary>
        private static async void DeviceWatcherAdd(DeviceWatcher sender, DeviceInformation di)
        {
            Debug.WriteLine("DeviceWatcherAdd:" + di.Id);

            String key = MakeKeyStr(di.Id);
            // A re-detected unit replaces any earlier entry with the same key.
            RemoveDic(key);


            IMBLElib ble = new IMBLElib();
            try
            {
                lock (_lockobj)
                {
                    // The entry is listed before Init finishes, so GetIMBLEList can return an
                    // instance whose Write still returns false.
                    _imbleDic.Add(key, ble);
                }
                // This handler is async void, so failures from Init must be caught here or they
                // would escape the handler.
                await ble.Init(di);
            }
            catch (Exception)
            {
                RemoveDic(key, ble);
                MessageBox.Show("Bluetoothデバイスとの接続でエラーが発生しました\r\nペアリングをやり直してみてください。");
            }
        }
        /// <summary>
        /// BLEデバイスを認識（更新）した際に呼ばれる
        /// </summary>
        private static void DeviceWatcherUpdate(DeviceWatcher sender, DeviceInformationUpdate diu)
        {
            Debug.WriteLine("DeviceWatcherUpdate:" + diu.Id);
        }
        /// <summary>
        /// BLEデバイスが取れなくなった際に呼ばれる
        /// </summary>
        private static void DeviceWatcherRemove(DeviceWatcher sender, DeviceInformationUpdate diu)
        {
            Debug.WriteLine("DeviceWatcherRemove:" + diu.Id);
            // Uses the same key as DeviceWatcherAdd so the matching entry is removed.
            RemoveDic(MakeKeyStr(diu.Id));
        }
        /// <summary>
        /// Bluetoothデバイス受信時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public void callback(GattCharacteristic sender, GattValueChangedEventArgs eventArgs)
        {
            // 意図しないイベントが通知される事があるので早々にリターンする
            if (null == eventArgs.CharacteristicValue)
            {
                return;
            }

            // Payloads of 4 bytes or fewer are dropped, and the first 4 bytes are stripped. For
            // example, a 10-byte notification queues 6 bytes.
            if (4 < eventArgs.CharacteristicValue.Length)
            {
                /* 先頭4byte(0x00 0x00 0x00 0x00)は無視"RC2000-A00-B0-C0-D0" */
                try
                {
                    Byte[] buf = eventArgs.CharacteristicValue.ToArray(4, (Int32)eventArgs.CharacteristicValue.Length - 4);
                    // The queue is shared with the reader's thread (GetRecvString).
                    lock (_recvQueue) _recvQueue.Enqueue(buf);
                    // The handle is manual-reset, so it stays signalled until the consumer resets
                    // it.
                    _recvWaitHandle.Set();
                }
                catch (Exception) { };
            }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// Bluetoothデバイス受信時のイベントハンドルを取得
        /// </summary>
        public EventWaitHandle GetReceiveWaitHandle()
        {
            return _recvWaitHandle;
        }

        /// <summary>
        /// リソースの初期化
        /// </summary>
        /// <param name="info"></param>
        public async Task Init(DeviceInformation info)
        {
            // Queues and handles exist before ValueChanged is subscribed, so callback can enqueue
            // from the first notification.
            _diImble = info;
            _sendQueue = new Queue<String>();
            _recvQueue = new Queue<Byte[]>();

            _sendWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
            _recvWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);

            GattDeviceService service = await GattDeviceService.FromIdAsync(_diImble.Id);
            // Index 0 throws when the service lacks the characteristic; DeviceWatcherAdd catches
            // this and drops the entry.
            _tx_characteristics = service.GetCharacteristics(uuidWrite)[0];
            _rx_characteristics = service.GetCharacteristics(uuidRead)[0];

            _rx_characteristics.ValueChanged += callback;
            // Subscribed before this write so early notifications are not lost. Without the Notify
            // setting the unit sends none.
            await _rx_characteristics.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Notify);

            _sendTask = Task.Run(() => { DoWork(_sendWaitHandle); });
        }

        /// <summary>
        /// Bluetoothデバイス接続判定
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                try
                {
                    if (_diImble != null)
                    {
                        return _diImble.IsEnabled;
                    }
                }
                catch (Exception) { /* Already disposed exception. */ }
                // False when no device info is set or reading it throws after disposal.
                return false;
            }
        }
        /// <summary>
        /// Bluetoothデバイスの送信
        /// </summary>
        /// <param name="str">送信データ文字列</param>
        /// <returns>Trueは成功 Falseは失敗</returns>
        public bool Write(String str)
        {
            try
            {
                if (_sendQueue != null)
                {
                    // Every command gets "0000" in front here and "\n" in DoWork. For example,
                    // Write("ABC") sends "0000ABC\n". The queue is shared with the send task.
                    lock (_sendQueue) _sendQueue.Enqueue("0000" + str);
                    _sendWaitHandle.Set();
                    return true;
                }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Bluetoothデバイスの受信
        /// </summary>
        public Byte[] GetRecvString()
        {
            // Oldest payload first. Only this reader dequeues, so the count can only grow before
            // the lock is taken.
            if (_recvQueue != null && 0 < _recvQueue.Count())
            {
                lock (_recvQueue) return _recvQueue.Dequeue();
            }
            return (dummy);
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 送信タスクの停止
        /// </summary>
        private void StopTask()
        {
            // DoWork wakes up, sees the flag and leaves its loop.
            _enableTask = false;
            _sendWaitHandle?.Set();
        }

        /// <summary>
        /// スレッド処理
        /// </summary>
        /// <param name="waitHandle"></param>
        protected void DoWork(EventWaitHandle waitHandle)
        {
            GattWriteOption writeOpt = GattWriteOption.WriteWithoutResponse;
            // Uses write-with-response only when the characteristic supports it.
            if (_tx_characteristics.CharacteristicProperties.HasFlag(GattCharacteristicProperties.Write))
            {
                writeOpt = GattWriteOption.WriteWithResponse;
            }

            _enableTask = true;
            // Lets the first pass drain commands queued before the task started.
            _sendWaitHandle.Set();

            while (_enableTask && _diImble.IsEnabled)
            {
                waitHandle.WaitOne();
                // Checked again after waking so a stop request or a disabled device ends the loop.
                if (_enableTask == false || _diImble.IsEnabled == false) break;
                try
                {
                    while (0 < _sendQueue.Count())
                    {
                        // ASCII encoding turns any non-ASCII character into '?'.
                        IBuffer buffer;
                        lock (_sendQueue) buffer = Encoding.ASCII.GetBytes(_sendQueue.Dequeue() + "\n").AsBuffer();
#pragma warning disable CS4014
                        // The write is not awaited, so only exceptions raised synchronously reach
                        // the catch below.
                        _tx_characteristics.WriteValueAsync(buffer, writeOpt);
                    }
                }
                catch (Exception)
                {
                    // Any exception ends the loop for good.
                    _enableTask = false;
                }
            }
            // On exit the instance removes itself from the list, which also disposes it; a
            // replacement listed under the same key meanwhile stays.
            RemoveDic(MakeKeyStr(_diImble.Id), this);
        }
        #endregion
    }
}
