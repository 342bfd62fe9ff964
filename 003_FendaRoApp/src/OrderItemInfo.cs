/*
 * Carries one order line's display data as strings, together with the numeric id and paymentId and
 * a tag list that AddTag and ClearTags edit in place.
 */
using System.Collections.Generic;

namespace FendaRo.App;

public class OrderItemInfo
{
    public long id { get; set; }
    public int paymentId { get; set; }
    public string Name { get; set; }
    public string Order { get; set; }
    public string Returning { get; set; }
    public string OrderID { get; set; }
    public string Money { get; set; }
    public string MoneyFrom { get; set; }
    public readonly List<string> Tags = new List<string>();

    /// <summary>
    /// MoneyFrom is the only text field not set here, so it stays null while the others start
    /// empty.
    /// </summary>
    public OrderItemInfo()
    {
        Name = "";
        Order = "";
        OrderID = "";
        Returning = "";
        Money = "";
    }

    public void AddTag(string tag)
    {
        Tags.Add(tag);
    }

    public void ClearTags()
    {
        Tags.Clear();
    }
}
