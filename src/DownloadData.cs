/*
 * Pairs a data type with a URL string as one serializable record.
 */
using UnityEngine;

/// <summary>
/// Lets Unity serialize instances when they are fields of serialized objects.
/// </summary>
[System.Serializable]
public class DownloadData
{
    public DataType _DataType;
    public string _strURL;
}
