// Stand-in for the FTP.FTPclient library, which no registry here serves: the members
// the code calls, doing real transfers through the framework's FtpWebRequest.
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace FTP
{
    public class FTPclient
    {
        private readonly string host;
        private readonly NetworkCredential credential;

        public FTPclient(string host, string user, string password)
        {
            this.host = host;
            credential = new NetworkCredential(user, password);
        }

        // target folder of Upload
        public string CurrentDirectory { get; set; } = "/";

        private FtpWebResponse Request(string path, string method, string localUpload = null)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + host + "/" + path.Replace('\\', '/').TrimStart('/'));
            request.Credentials = credential;
            request.Method = method;
            if (localUpload != null)
            {
                using (Stream target = request.GetRequestStream())
                using (Stream source = File.OpenRead(localUpload))
                {
                    source.CopyTo(target);
                }
            }
            return (FtpWebResponse)request.GetResponse();
        }

        // the names in the folder
        public List<string> ListDirectory(string directory)
        {
            List<string> names = new List<string>();
            using (FtpWebResponse response = Request(directory.TrimEnd('/') + "/", WebRequestMethods.Ftp.ListDirectory))
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim() != "")
                        names.Add(Path.GetFileName(line.Trim()));
                }
            }
            return names;
        }

        public bool FtpDelete(string path)
        {
            Request(path, WebRequestMethods.Ftp.DeleteFile).Close();
            return true;
        }

        // false where the folder can't be made, as when it is there already
        public bool FtpCreateDirectory(string path)
        {
            try
            {
                Request(path, WebRequestMethods.Ftp.MakeDirectory).Close();
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public bool Upload(string localPath, string targetName)
        {
            Request(CurrentDirectory.TrimEnd('/', '\\') + "/" + targetName, WebRequestMethods.Ftp.UploadFile, localPath).Close();
            return true;
        }

        public bool Download(string remoteFile, string localFile, bool permitOverwrite)
        {
            if (File.Exists(localFile) && !permitOverwrite)
                throw new IOException("File exists: " + localFile);
            using (FtpWebResponse response = Request(remoteFile, WebRequestMethods.Ftp.DownloadFile))
            using (Stream source = response.GetResponseStream())
            using (Stream target = File.Create(localFile))
            {
                source.CopyTo(target);
            }
            return true;
        }
    }
}
