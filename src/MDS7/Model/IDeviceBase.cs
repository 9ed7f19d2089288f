using System;
using System.Diagnostics;

namespace MDS7.Model
{
    /// <summary>
    /// デバイスクラス用IFClass
    /// </summary>
    public interface IDeviceBase : IDisposable
    {
        /// <summary>
        /// 属性情報
        /// </summary>
        string DeviceCode { get; }

        /// <summary>
        /// 計測開始
        /// ここにクラスの処理を置いては駄目です。
        /// 計測開始時の初期処理/スレッド起動処理を実行します
        /// </summary>
        /// <returns>成功時はTrue</returns>
        bool CaptureStart(ClassTickStocker stocker, System.Diagnostics.Stopwatch sw, long lastmsec = 0);

        /// <summary>
        /// 計測停止
        /// </summary>
        void CaptureStop();

        /// <summary>
        /// 一時停止（開始）
        /// </summary>
        void PauseIn();

        /// <summary>
        /// 一時停止（停止）
        /// </summary>
        void PauseOut();

        /// <summary>
        /// キャプチャー判定
        /// </summary>
        bool IsCapture { get; }

        /// <summary>
        /// 計測中で切断
        /// </summary>
        bool IsDisconnect { get; }
    }
}
