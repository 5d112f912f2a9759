namespace Prime.ErrorHandler
{
    /// <summary>
    /// Answer of an error report sending: 0 when the report was sent, otherwise not.
    /// </summary>
    public class WebServiceResult
    {
        public int Result { get; set; }
    }
}
