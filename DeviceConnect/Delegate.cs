using System;

namespace DeviceConnect
{
    /// <summary>
    /// 文字
    /// </summary>
    /// <param name="_time_s">送信待機時間</param>
    /// <param name="_time_t">送信時間</param>
    /// <param name="_name">名前</param>
    public delegate void MyString(DateTime _time_s, DateTime _time_t, string _name);
    /// <summary>
    /// 接続・切断の試行後に呼ぶイベント (Device.MyEvent)
    /// </summary>
    public delegate void MyDelegate();
}
