/*
 * Pairs a browser file upload request (the file, a description, a target path and a size cap) with
 * the result an upload reports: success, names, title and error details.
 */
namespace ValriRex.Shared
{
    public class FileBrowserUpload
    {
        public Microsoft.AspNetCore.Components.Forms.IBrowserFile FileToUpload { get; set; }

        public string FileDescription { get; set; } = "";

        public string UploadPath { get; set; } = "";

        /// <summary>
        /// 5242880 bytes is 5 × 1024 × 1024, a 5 MiB limit per file by default.
        /// </summary>
        public long maxFileSize { get; set; } = 5242880;
    }
    public class FileUploadResult
    {
        public bool Uploaded { get; set; }

        public string FileName { get; set; }

        public string StoredFileName { get; set; }
        public string FileTitle { get; set; }

        public int ErrorCode { get; set; }


        public string ErrorDescription { get; set; }

    }
}
