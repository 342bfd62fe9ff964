namespace FendaRo.Library.Tools.PayTakeCard
{
    /// <summary>无参数的通知（PublicInvokeTool 的事件）</summary>
    public delegate void DelegateClick();

    /// <summary>带一个整数的通知，如广告时间</summary>
    public delegate void DelegateClickS(int value);
}
