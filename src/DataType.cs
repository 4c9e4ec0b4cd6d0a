/// <summary>
/// Kind of data a DownloadData address points to.
/// </summary>
public enum DataType
{
}
