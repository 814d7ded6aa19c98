using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The GIF encoder that WorkerThread drives: AEDCEBBHBKA opens the file, GFFKNHDAFKF looks over all
/// frames first, KHIHHELIEPL adds one frame, JLODEFGNKLL writes the trailer and closes. It writes
/// GIF89a: the header with the looping extension, then for each frame its delay, a local colour
/// table of at most 256 colours and the LZW-compressed colour indices.
/// </summary>
public sealed class KECPDFHFMKD
{
    private readonly int repeat;
    private readonly int delay;
    private FileStream stream;
    private bool headerWritten;
    private int screenWidth;
    private int screenHeight;

    /// <param name="repeat">-1 plays once, 0 loops forever, n loops n times.</param>
    /// <param name="delay">Time between frames, in hundredths of a second.</param>
    public KECPDFHFMKD(int repeat, int delay)
    {
        this.repeat = repeat;
        this.delay = delay;
    }

    public void AEDCEBBHBKA(string path)
    {
        stream = new FileStream(path, FileMode.Create, FileAccess.Write);
        headerWritten = false;
        screenWidth = 0;
        screenHeight = 0;
    }

    /// <summary>
    /// Takes the picture size from the largest frame.
    /// </summary>
    public void GFFKNHDAFKF(ref List<BBJOHLMLPLP> frames)
    {
        foreach (BBJOHLMLPLP frame in frames)
        {
            screenWidth = Math.Max(screenWidth, frame.Width);
            screenHeight = Math.Max(screenHeight, frame.Height);
        }
    }

    public void KHIHHELIEPL(BBJOHLMLPLP frame)
    {
        if (!headerWritten)
        {
            WriteHeader(Math.Max(screenWidth, frame.Width), Math.Max(screenHeight, frame.Height));
            headerWritten = true;
        }

        List<Color32> palette;
        byte[] indices = Quantize(frame, out palette);
        int tableBits = 1;
        while ((1 << tableBits) < palette.Count)
            tableBits++;

        // Graphic control extension: no transparency, the frame delay.
        stream.WriteByte(0x21);
        stream.WriteByte(0xF9);
        stream.WriteByte(4);
        stream.WriteByte(0);
        WriteShort(delay);
        stream.WriteByte(0);
        stream.WriteByte(0);

        // Image descriptor with a local colour table.
        stream.WriteByte(0x2C);
        WriteShort(0);
        WriteShort(0);
        WriteShort(frame.Width);
        WriteShort(frame.Height);
        stream.WriteByte((byte)(0x80 | (tableBits - 1)));
        for (int i = 0; i < (1 << tableBits); i++)
        {
            Color32 c = i < palette.Count ? palette[i] : new Color32(0, 0, 0, 255);
            stream.WriteByte(c.r);
            stream.WriteByte(c.g);
            stream.WriteByte(c.b);
        }

        WriteLzw(indices, Math.Max(2, tableBits));
    }

    public void JLODEFGNKLL()
    {
        stream.WriteByte(0x3B);
        stream.Flush();
        stream.Dispose();
        stream = null;
    }

    private void WriteHeader(int width, int height)
    {
        foreach (char c in "GIF89a")
            stream.WriteByte((byte)c);
        WriteShort(width);
        WriteShort(height);
        stream.WriteByte(0);
        stream.WriteByte(0);
        stream.WriteByte(0);

        if (repeat >= 0)
        {
            // NETSCAPE2.0 application extension: how many times the animation loops.
            stream.WriteByte(0x21);
            stream.WriteByte(0xFF);
            stream.WriteByte(11);
            foreach (char c in "NETSCAPE2.0")
                stream.WriteByte((byte)c);
            stream.WriteByte(3);
            stream.WriteByte(1);
            WriteShort(repeat);
            stream.WriteByte(0);
        }
    }

    private void WriteShort(int value)
    {
        stream.WriteByte((byte)(value & 0xFF));
        stream.WriteByte((byte)((value >> 8) & 0xFF));
    }

    /// <summary>
    /// The frame's own colours when there are at most 256 of them; otherwise a fixed palette of
    /// 6 x 7 x 6 levels. The indices run from the top row down, as GIF stores them.
    /// </summary>
    private static byte[] Quantize(BBJOHLMLPLP frame, out List<Color32> palette)
    {
        int w = frame.Width, h = frame.Height;
        byte[] indices = new byte[w * h];
        palette = new List<Color32>();
        var lookup = new Dictionary<int, int>();
        bool exact = true;
        for (int i = 0, y = h - 1; y >= 0 && exact; y--)
        {
            for (int x = 0; x < w; x++, i++)
            {
                Color32 c = frame.Data[y * w + x];
                int key = (c.r << 16) | (c.g << 8) | c.b;
                int index;
                if (!lookup.TryGetValue(key, out index))
                {
                    if (palette.Count == 256)
                    {
                        exact = false;
                        break;
                    }
                    index = palette.Count;
                    lookup[key] = index;
                    palette.Add(new Color32(c.r, c.g, c.b, 255));
                }
                indices[i] = (byte)index;
            }
        }
        if (exact)
            return indices;

        palette.Clear();
        for (int r = 0; r < 6; r++)
            for (int g = 0; g < 7; g++)
                for (int b = 0; b < 6; b++)
                    palette.Add(new Color32((byte)(r * 255 / 5), (byte)(g * 255 / 6), (byte)(b * 255 / 5), 255));
        for (int i = 0, y = h - 1; y >= 0; y--)
        {
            for (int x = 0; x < w; x++, i++)
            {
                Color32 c = frame.Data[y * w + x];
                indices[i] = (byte)(((c.r * 5 + 127) / 255) * 42 + ((c.g * 6 + 127) / 255) * 6 + (c.b * 5 + 127) / 255);
            }
        }
        return indices;
    }

    /// <summary>
    /// GIF's variable-length LZW: codes start one bit wider than the minimum code size, grow up to
    /// 12 bits, and the table starts over with a clear code when it is full. The bytes go out in
    /// sub-blocks of at most 255.
    /// </summary>
    private void WriteLzw(byte[] indices, int minCodeSize)
    {
        stream.WriteByte((byte)minCodeSize);

        byte[] block = new byte[255];
        int blockLength = 0;
        int bitBuffer = 0, bitCount = 0;

        int clearCode = 1 << minCodeSize;
        int endCode = clearCode + 1;
        int codeSize = minCodeSize + 1;
        int nextCode = endCode + 1;
        var table = new Dictionary<int, int>();

        Action<int> output = code =>
        {
            bitBuffer |= code << bitCount;
            bitCount += codeSize;
            while (bitCount >= 8)
            {
                block[blockLength++] = (byte)(bitBuffer & 0xFF);
                bitBuffer >>= 8;
                bitCount -= 8;
                if (blockLength == 255)
                {
                    stream.WriteByte(255);
                    stream.Write(block, 0, 255);
                    blockLength = 0;
                }
            }
            // The reader widens its codes once the next code no longer fits.
            if (nextCode > (1 << codeSize) - 1 && codeSize < 12)
                codeSize++;
        };

        output(clearCode);
        int prefix = indices.Length > 0 ? indices[0] : 0;
        for (int i = 1; i < indices.Length; i++)
        {
            int key = (prefix << 8) | indices[i];
            int code;
            if (table.TryGetValue(key, out code))
            {
                prefix = code;
                continue;
            }
            output(prefix);
            if (nextCode < 4096)
            {
                table[key] = nextCode++;
            }
            else
            {
                output(clearCode);
                table.Clear();
                nextCode = endCode + 1;
                codeSize = minCodeSize + 1;
            }
            prefix = indices[i];
        }
        output(prefix);
        output(endCode);

        if (bitCount > 0)
            block[blockLength++] = (byte)(bitBuffer & 0xFF);
        if (blockLength > 0)
        {
            stream.WriteByte((byte)blockLength);
            stream.Write(block, 0, blockLength);
        }
        stream.WriteByte(0);
    }
}
