/*
 * Records an image's URL, parent URL and name from ImageData, plus the size and last write time of
 * the temp file mapped to that URL.
 */
using System;

namespace RensaVio{
  public class Class_UriInfo{

    public Uri UriData;
    public Uri ParentUri;
    public string UriName;
    public long Length;
    public DateTime LastWriteTime;

    public Class_UriInfo(RensaVio.Class_GetInterNetData.ImageData inImageData){
      this.UriData = new Uri(inImageData.Url);
      this.ParentUri = new Uri(inImageData.ParentUrl);
      this.UriName = inImageData.Name;

      System.IO.FileInfo file =
        new System.IO.FileInfo(RensaVio.Form1.GetFileStreamOfInetData.
                     GetTempFileName(inImageData.Url));

      // FileInfo.Length throws if that temp file doesn't exist, so the file must already be
      // written to disk before this constructor runs.
      this.Length = file.Length;
      this.LastWriteTime = file.LastWriteTime;

    }

  }
}
