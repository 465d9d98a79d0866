namespace ObveTec.Enums
{
    /// <summary>
    /// Alignment the designer stores on a themed control.
    /// </summary>
    public enum ContentAlignment
    {
        Top,
        MiddleLeft
    }
}
