using UnityEngine;

/// <summary>
/// One frame of a GIF, read from the recorder's buffer on the main thread: its size and its
/// pixels, rows from the bottom as Unity reads them. The worker thread only touches these arrays.
/// </summary>
public sealed class BBJOHLMLPLP
{
    public readonly int Width;
    public readonly int Height;
    public readonly Color32[] Data;

    public BBJOHLMLPLP(int width, int height, Color32[] data)
    {
        Width = width;
        Height = height;
        Data = data;
    }
}
