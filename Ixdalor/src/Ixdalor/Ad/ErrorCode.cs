namespace Ixdalor.Ad {
    /// <summary>
    /// Code of a failed ad load, as the native side sends it (an integer).
    /// </summary>
    public enum ErrorCode
    {
    }
}
