namespace CalvoVia.Utility
{
    /// <summary>
    /// Keys of the log layouts in the resource file; GetResourceValue looks them up by name.
    /// </summary>
    public enum MessageLog
    {
        LabelError,
        TimeStamp,
        LabelDebug
    }
}
