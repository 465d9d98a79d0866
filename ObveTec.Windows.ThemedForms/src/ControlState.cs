namespace ObveTec.Enums
{
    /// <summary>
    /// The mouse state a themed control is drawn in.
    /// </summary>
    public enum ControlState
    {
        Idle,
        Hover,
        Active
    }
}
