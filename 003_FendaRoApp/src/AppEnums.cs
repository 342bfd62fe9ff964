namespace FendaRo.App
{
    /// <summary>
    /// What UIMoreOperate hands to FOrdering through ValueChanged (FOrdering.Commands.cs
    /// MoreOperate_ValueChanged): 0 rebinds the whole order, 3 cancels it, any other value
    /// refreshes the selected row.
    /// </summary>
    public enum ActionMode
    {
        Add = 0,
        Edit = 1,
        Delete = 3
    }
}
