// Stand-in for the NativeGallery plugin: SaveImageToGallery copies the media file into the album,
// a folder named after it under the phone's storage root (PROGRAM_DATA), and prints a line.
using System.IO;
using UnityEngine;

public static class NativeGallery
{
    public enum Permission { Granted = 1 }
    public delegate void MediaSaveCallback(string error);

    public static Permission SaveImageToGallery(string existingMediaPath, string album, string filename, MediaSaveCallback callback)
    {
        string error = null;
        try
        {
            string dir = Path.Combine(Application.DataRoot, album);
            Directory.CreateDirectory(dir);
            File.Copy(existingMediaPath, Path.Combine(dir, filename), true);
            Engine.Print("Gallery: " + album + "/" + filename);
        }
        catch (IOException e) { error = e.Message; }
        callback?.Invoke(error);
        return Permission.Granted;
    }
}
