/*
 * Downloads a URL into a local file on the calling thread, resuming a partial file by asking the
 * server for only the bytes past its current length. Down blocks until the response stream ends,
 * then closes both streams; any exception is logged rather than thrown.
 */
using System;
using System.IO;
using System.Net;
using UnityEngine;

public class DownThread
{

    private string name;

    private string url;

    public DownThread(string name, string url)
    {
        this.name = name;
        this.url = url;
    }

    public void Down()
    {
        Int64 totalSize = 0;
        Int64 currentSize = 0;
        FileStream fs = null;
        if (File.Exists(name))
        {
            fs = File.OpenWrite(name);
            currentSize = fs.Length;
            // OpenWrite starts at position 0, so seeking forward by the length moves to the end,
            // where new bytes are appended.
            fs.Seek(currentSize, SeekOrigin.Current);
        }
        else
        {
            fs = new FileStream(name, FileMode.Create);
            currentSize = 0;
        }

        try
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            if (currentSize > 0)
            {
                // For example, a 5000-byte file requests bytes from offset 5000 to the end.
                request.AddRange((int)currentSize);
            }
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            if (currentSize > 0 && response.StatusCode != HttpStatusCode.PartialContent)
            {
                // The server sent the whole file, so it replaces what is on disk.
                fs.SetLength(0);
                fs.Seek(0, SeekOrigin.Begin);
            }
            Stream st = response.GetResponseStream();
            byte[] buffer = new byte[1024];
            int count = 0;
            count = st.Read(buffer, 0, 1024);
            while (count > 0)
            {
                fs.Write(buffer, 0, count);
                count = st.Read(buffer, 0, 1024);
                totalSize += count;
                Debug.Log(totalSize);
            }
            fs.Close();
            st.Close();
            Debug.Log("Loading complete");
        }
        catch (Exception ex)
        {
            // Bytes already written stay on disk, so a later call resumes from them.
            fs.Close();
            Debug.Log(ex.ToString());
        }
    }
}
