using System.Collections.Generic;
using System.IO;

/// <summary>
/// Gathers every file under a folder.
/// </summary>
public class ZipUtility
{
    public List<string> files = new List<string>();

    public void GetAllDirectories(string path)
    {
        files.AddRange(Directory.GetFiles(path, "*", SearchOption.AllDirectories));
    }
}
