using System;
using System.Collections.Generic;
using System.Net;
using System.IO;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// All methods share these static fields: one set of connection settings and one request,
    /// response and stream slot. FtpClient must run before any other call, and each call overwrites
    /// the slot, so calls are meant to run one at a time.
    /// </summary>
    public static class FtpHelper
    {
        static string host = null;
        static string user = null;
        static string pass = null;
        static bool ssl = false;
        static bool binary = true;
        static bool passive = true;
        static bool alive = true;
        static FtpWebRequest ftpRequest = null;
        static FtpWebResponse ftpResponse = null;
        static Stream ftpStream = null;
        /// <summary>
        /// Chunk size for copying between the network and local streams. A 1 MB file (1048576
        /// bytes) takes 512 full reads.
        /// </summary>
        static int bufferSize = 2048;
        
        /* Store Connection Settings */
        public static void FtpClient(string hostIP, string userName, string password, bool enableSsl = false, bool useBinary = true, bool usePassive = true, bool keepAlive = true)
        {
            host = hostIP;
            user = userName;
            pass = password;
            ssl = enableSsl;
            binary = useBinary;
            passive = usePassive;
            alive = keepAlive;
        }

        /* Download File */
        public static string Download(string remoteFile, string localFile)
        {
            // An empty string means success. On any failure the caller gets the exception text
            // instead of an exception.
            string resultString = string.Empty;
            try
            {
                /* Create an FTP Request */
                ftpRequest = (FtpWebRequest)FtpWebRequest.Create(host + "/" + remoteFile);
                /* Log in to the FTP Server with the User Name and Password Provided */
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                /* When in doubt, use these options */
                ftpRequest.EnableSsl = ssl;
                // Settings are copied onto every new request because an FtpWebRequest serves a
                // single operation and is never reused.
                ftpRequest.UseBinary = binary;
                ftpRequest.UsePassive = passive;
                ftpRequest.KeepAlive = alive;
                /* Specify the Type of FTP Request */
                ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                /* Establish Return Communication with the FTP Server */
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                /* Get the FTP Server's Response Stream */
                ftpStream = ftpResponse.GetResponseStream();
                /* Open a File Stream to Write the Downloaded File */
                FileStream localFileStream = new FileStream(localFile, FileMode.Create, FileAccess.ReadWrite);
                /* Buffer for the Downloaded Data */
                byte[] byteBuffer = new byte[bufferSize];
                // The first read happens before the loop, so a zero-length remote file writes
                // nothing. It still leaves an empty local file, because FileMode.Create created or
                // truncated it.
                int bytesRead;
                /* Download the File by Writing the Buffered Data Until the Transfer is Complete */
                try
                {
                    bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);
                    // Read returns 0 only at end of stream. A short read is an ordinary partial
                    // chunk, which is why exactly bytesRead bytes are written.
                    while (bytesRead > 0)
                    {
                        localFileStream.Write(byteBuffer, 0, bytesRead);
                        bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);
                    }
                }
                catch (Exception ex)
                {
                    // A failure mid-transfer leaves the partly written local file in place. The
                    // finally block below still closes everything.
                    Console.WriteLine(ex.ToString());
                    resultString = ex.ToString();
                }
                /* Resource Cleanup */
                finally
                {
                    // Close order runs from the local file, to the network stream, to the response
                    // that owns it.
                    localFileStream.Close();
                    ftpStream.Close();
                    ftpResponse.Close();
                    ftpRequest = null;
                }
            }
            catch (Exception ex) {
                // Covers failures before the copy loop, such as an unknown host, a rejected login,
                // a missing remote file or a local path that cannot be created.
                Console.WriteLine(ex.ToString());
                resultString = ex.ToString();
                if (ftpStream != null) ftpStream.Close();
                if (ftpResponse != null) ftpResponse.Close();
            }
            return resultString;
        }

        /* Upload File */
        public static string Upload(string remoteFile, string localFile)
        {
            // Same contract as Download: an empty string on success, the exception text on
            // failure.
            string resultString = string.Empty;
            try
            {
                /* Create an FTP Request */
                ftpRequest = (FtpWebRequest)FtpWebRequest.Create(host + "/" + remoteFile);
                /* Log in to the FTP Server with the User Name and Password Provided */
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                /* When in doubt, use these options */
                ftpRequest.EnableSsl = ssl;
                ftpRequest.UseBinary = binary;
                ftpRequest.UsePassive = passive;
                ftpRequest.KeepAlive = alive;
                /* Specify the Type of FTP Request */
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                /* Establish Return Communication with the FTP Server */
                ftpStream = ftpRequest.GetRequestStream();
                /* Open a File Stream to Read the File for Upload */
                FileStream localFileStream = new FileStream(localFile, FileMode.Open, FileAccess.Read);
                /* Buffer for the Uploaded Data */
                byte[] byteBuffer = new byte[bufferSize];
                // No response is read after the upload. Success here means only that writing and
                // closing the stream raised no exception.
                int bytesSent = localFileStream.Read(byteBuffer, 0, bufferSize);
                /* Upload the File by Sending the Buffered Data Until the Transfer is Complete */
                try
                {
                    // The loop ends when the local file is exhausted. An empty local file sends
                    // zero bytes.
                    while (bytesSent != 0)
                    {
                        ftpStream.Write(byteBuffer, 0, bytesSent);
                        bytesSent = localFileStream.Read(byteBuffer, 0, bufferSize);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    resultString = ex.ToString();
                }
                /* Resource Cleanup */
                finally
                {
                    localFileStream.Close();
                    ftpStream.Close();
                    ftpRequest = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                resultString = ex.ToString();
                if (ftpRequest != null) ftpRequest.Abort();
            }
            return resultString;
        }

        /* Delete File */
        public static string Delete(string deleteFile)
        {
            // Success is judged by GetResponse alone. A missing file or a refused deletion throws
            // WebException, and its text is returned.
            string resultString = string.Empty;
            try
            {
                /* Create an FTP Request */
                ftpRequest = (FtpWebRequest)FtpWebRequest.Create(host + "/" + deleteFile);
                /* Log in to the FTP Server with the User Name and Password Provided */
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                /* When in doubt, use these options */
                ftpRequest.EnableSsl = ssl;
                ftpRequest.UseBinary = binary;
                ftpRequest.UsePassive = passive;
                ftpRequest.KeepAlive = alive;
                /* Specify the Type of FTP Request */
                ftpRequest.Method = WebRequestMethods.Ftp.DeleteFile;
                /* Establish Return Communication with the FTP Server */
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                /* Resource Cleanup */
                ftpResponse.Close();
                ftpRequest = null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                resultString = ex.ToString();
            }
            return resultString;
        }

        /* Rename File */
        public static string Rename(string currentFileNameAndPath, string newFileName)
        {
            // The source path gets the host prefix, but newFileName is handed to RenameTo exactly
            // as given.
            string resultString = string.Empty;
            try
            {
                /* Create an FTP Request */
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + "/" + currentFileNameAndPath);
                /* Log in to the FTP Server with the User Name and Password Provided */
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                /* When in doubt, use these options */
                ftpRequest.EnableSsl = ssl;
                ftpRequest.UseBinary = binary;
                ftpRequest.UsePassive = passive;
                ftpRequest.KeepAlive = alive;
                /* Specify the Type of FTP Request */
                ftpRequest.Method = WebRequestMethods.Ftp.Rename;
                /* Rename the File */
                ftpRequest.RenameTo = newFileName;
                /* Establish Return Communication with the FTP Server */
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                /* Resource Cleanup */
                ftpResponse.Close();
                ftpRequest = null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                resultString = ex.ToString();
            }
            return resultString;
        }

        /* Create a New Directory on the FTP Server */
        public static string CreateDirectory(string newDirectory)
        {
            // A refusal by the server, for example for a directory that already exists, arrives as
            // an exception whose text is returned.
            string resultString = string.Empty;
            try
            {
                /* Create an FTP Request */
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + "/" + newDirectory);
                /* Log in to the FTP Server with the User Name and Password Provided */
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                /* When in doubt, use these options */
                ftpRequest.EnableSsl = ssl;
                ftpRequest.UseBinary = binary;
                ftpRequest.UsePassive = passive;
                ftpRequest.KeepAlive = alive;
                /* Specify the Type of FTP Request */
                ftpRequest.Method = WebRequestMethods.Ftp.MakeDirectory;
                /* Establish Return Communication with the FTP Server */
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                /* Resource Cleanup */
                ftpResponse.Close();
                ftpRequest = null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                resultString = ex.ToString();
            }
            return resultString;
        }

        /* Get the Date/Time a File was Created */
        public static string GetFileCreatedDateTime(string fileName)
        {
            // Returns the response's LastModified value as text. It returns "" when the request
            // fails, and null when connecting succeeded but reading failed.
            try
            {
                /* Create an FTP Request */
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + "/" + fileName);
                /* Log in to the FTP Server with the User Name and Password Provided */
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                /* When in doubt, use these options */
                ftpRequest.EnableSsl = ssl;
                ftpRequest.UseBinary = binary;
                ftpRequest.UsePassive = passive;
                ftpRequest.KeepAlive = alive;
                /* Specify the Type of FTP Request */
                ftpRequest.Method = WebRequestMethods.Ftp.GetDateTimestamp;
                /* Establish Return Communication with the FTP Server */
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                /* Get the FTP Server's Response Stream */
                ftpStream = ftpResponse.GetResponseStream();
                /* Open a Reader on the Response Stream */
                StreamReader ftpReader = new StreamReader(ftpStream);
                /* Store the Raw Response */
                string fileInfo = null;
                /* Read the Full Response Stream */
                try
                {
                    // A read error is only logged. fileInfo stays null, so null is returned rather
                    // than "".
                    fileInfo = ftpResponse.LastModified.ToString();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
                /* Resource Cleanup */
                ftpReader.Close();
                ftpStream.Close();
                ftpResponse.Close();
                ftpRequest = null;
                /* Return File Created Date Time */
                return fileInfo;
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString());  }
            /* Return an Empty string if an Exception Occurs */
            return "";
        }

        /* Get the Size of a File */
        public static string GetFileSize(string fileName)
        {
            // Same contract as GetFileCreatedDateTime. The size is taken from the response's
            // ContentLength.
            try
            {
                /* Create an FTP Request */
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + "/" + fileName);
                /* Log in to the FTP Server with the User Name and Password Provided */
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                /* When in doubt, use these options */
                ftpRequest.EnableSsl = ssl;
                ftpRequest.UseBinary = binary;
                ftpRequest.UsePassive = passive;
                ftpRequest.KeepAlive = alive;
                /* Specify the Type of FTP Request */
                ftpRequest.Method = WebRequestMethods.Ftp.GetFileSize;
                /* Establish Return Communication with the FTP Server */
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                /* Get the FTP Server's Response Stream */
                ftpStream = ftpResponse.GetResponseStream();
                /* Open a Reader on the Response Stream */
                StreamReader ftpReader = new StreamReader(ftpStream);
                /* Store the Raw Response */
                string fileInfo = null;
                /* Read the Full Response Stream */
                try { fileInfo = ftpResponse.ContentLength.ToString(); }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }
                /* Resource Cleanup */
                ftpReader.Close();
                ftpStream.Close();
                ftpResponse.Close();
                ftpRequest = null;
                /* Return File Size */
                return fileInfo;
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString());  }
            /* Return an Empty string if an Exception Occurs */
            return "";
        }
        
        /* List Directory Contents File/Folder Name Only */
        public static string[] DirectoryListSimple(string directory)
        {
            // Every line gets a trailing "|", so the split always ends with an empty entry. For
            // example, "a.txt\r\nb.txt" becomes "a.txt|b.txt|" and then {"a.txt","b.txt",""}. A
            // name that itself contains "|" is split in two. An empty listing leaves directoryRaw
            // null, so Split throws, the exception is caught and {""} is returned.
            try
            {
                /* Create an FTP Request */
                ftpRequest = (FtpWebRequest)FtpWebRequest.Create(host + "/" + directory);
                /* Log in to the FTP Server with the User Name and Password Provided */
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                /* When in doubt, use these options */
                ftpRequest.EnableSsl = ssl;
                ftpRequest.UseBinary = binary;
                ftpRequest.UsePassive = passive;
                ftpRequest.KeepAlive = alive;
                /* Specify the Type of FTP Request */
                ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                /* Establish Return Communication with the FTP Server */
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                /* Get the FTP Server's Response Stream */
                ftpStream = ftpResponse.GetResponseStream();
                /* Open a Reader on the Response Stream */
                StreamReader ftpReader = new StreamReader(ftpStream);
                /* Store the Raw Response */
                string directoryRaw = null;
                /* Read Each Line of the Response and Append a Pipe to Each Line for Easy Parsing */
                try { while (ftpReader.Peek() != -1) { directoryRaw += ftpReader.ReadLine() + "|"; } }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); directoryRaw = null; }
                /* Resource Cleanup */
                ftpReader.Close();
                // The reader is closed first, then the stream it wraps, then the response that
                // owns the stream.
                ftpStream.Close();
                ftpResponse.Close();
                ftpRequest = null;
                /* Return the Directory Listing as a string Array by Parsing 'directoryRaw' with the Appended Delimiter */
                try { string[] directoryList = directoryRaw.Split("|".ToCharArray()); return directoryList; }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }
            /* Return an Empty string Array if an Exception Occurs */
            return new string[] { "" };
        }

        /* List Directory Contents in Detail (Name, Size, Created, etc.) */
        public static string[] DirectoryListDetailed(string directory)
        {
            // Same pipe encoding as DirectoryListSimple. Each entry is the server's own formatted
            // detail line and is not parsed here. A failure and an empty listing both give {""},
            // so array length alone cannot tell them apart.
            try
            {
                /* Create an FTP Request */
                ftpRequest = (FtpWebRequest)FtpWebRequest.Create(host + "/" + directory);
                /* Log in to the FTP Server with the User Name and Password Provided */
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                /* When in doubt, use these options */
                ftpRequest.EnableSsl = ssl;
                ftpRequest.UseBinary = binary;
                ftpRequest.UsePassive = passive;
                ftpRequest.KeepAlive = alive;
                /* Specify the Type of FTP Request */
                ftpRequest.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                /* Establish Return Communication with the FTP Server */
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                /* Get the FTP Server's Response Stream */
                ftpStream = ftpResponse.GetResponseStream();
                /* Open a Reader on the Response Stream */
                StreamReader ftpReader = new StreamReader(ftpStream);
                /* Store the Raw Response */
                string directoryRaw = null;
                /* Read Each Line of the Response and Append a Pipe to Each Line for Easy Parsing */
                try { while (ftpReader.Peek() != -1) { directoryRaw += ftpReader.ReadLine() + "|"; } }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); directoryRaw = null; }
                /* Resource Cleanup */
                ftpReader.Close();
                ftpStream.Close();
                ftpResponse.Close();
                ftpRequest = null;
                /* Return the Directory Listing as a string Array by Parsing 'directoryRaw' with the Appended Delimiter */
                try { string[] directoryList = directoryRaw.Split("|".ToCharArray()); return directoryList; }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString());  }
            /* Return an Empty string Array if an Exception Occurs */
            return new string[] { "" };
        }

    }
}
