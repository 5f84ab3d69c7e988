/// <summary>
/// Holds three string arrays, DATE, TITLE and CONTENTS, with no method linking them.
/// </summary>
public class S_RECV_INFORMATION_FROM_DATA_FILE_DATA : JSONPack
{
    public S_RECV_INFORMATION_FROM_DATA_FILE_DATA()
    {
    }

    public string[] DATE;

    public string[] TITLE;

    public string[] CONTENTS;
}
