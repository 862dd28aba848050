using System;
using System.IO;

namespace ZenraBex
{
    /// <summary>
    /// Access to settings files that may be shipped encrypted. Plain XML files pass through
    /// unchanged; an encrypted file cannot be read here (no key or decoder ships with the
    /// program) and is reported with an exception.
    /// </summary>
    public sealed class FileCryptor
    {
        static readonly FileCryptor _instance = new FileCryptor();
        public static FileCryptor GetInstance { get { return _instance; } }
        FileCryptor() { }

        /// <summary>
        /// True when the file exists and its content is not plain XML (after an optional BOM and
        /// white space a plain file starts with '&lt;'). A missing or empty file is not encrypted.
        /// </summary>
        public bool IsXmlFileEncryted(string path)
        {
            if (!File.Exists(path)) return false;
            string text = File.ReadAllText(path).TrimStart('\uFEFF', ' ', '\t', '\r', '\n');
            return text.Length > 0 && text[0] != '<';
        }

        public void DecryptFile(string sourcePath, string destinationPath)
        {
            CheckPlain(sourcePath);
            File.Copy(sourcePath, destinationPath, true);
        }

        public Stream DecryptFileContentsToStream(string path)
        {
            CheckPlain(path);
            return new MemoryStream(File.ReadAllBytes(path));
        }

        void CheckPlain(string path)
        {
            if (IsXmlFileEncryted(path))
                throw new NotSupportedException("Encrypted settings file cannot be read: " + path + ". Supply it as plain XML.");
        }
    }
}
