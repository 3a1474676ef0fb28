// Stand-in for the phone's isolated storage (System.IO.IsolatedStorage on Windows Phone): the app's
// store is the process's current directory. Desktop Mono's own GetUserStoreForApplication always
// throws, as it needs a ClickOnce application identity.
namespace System.IO.IsolatedStorage
{
    public class IsolatedStorageFile
    {
        private readonly string root;

        private IsolatedStorageFile(string root)
        {
            this.root = root;
        }

        public static IsolatedStorageFile GetUserStoreForApplication()
        {
            return new IsolatedStorageFile(Directory.GetCurrentDirectory());
        }

        public bool FileExists(string path)
        {
            return File.Exists(FullPath(path));
        }

        public bool DirectoryExists(string dir)
        {
            return Directory.Exists(FullPath(dir));
        }

        public void CreateDirectory(string dir)
        {
            Directory.CreateDirectory(FullPath(dir));
        }

        public void DeleteFile(string file)
        {
            if (!FileExists(file))
                throw new IsolatedStorageException("Unable to delete file " + file);
            File.Delete(FullPath(file));
        }

        public IsolatedStorageFileStream CreateFile(string path)
        {
            return OpenFile(path, FileMode.Create, FileAccess.ReadWrite);
        }

        public IsolatedStorageFileStream OpenFile(string path, FileMode mode, FileAccess access)
        {
            return new IsolatedStorageFileStream(FullPath(path), mode, access);
        }

        // On the phone "\" and "/" both separate the folders of a store path.
        private string FullPath(string path)
        {
            return Path.Combine(root, path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar));
        }
    }

    public class IsolatedStorageFileStream : FileStream
    {
        internal IsolatedStorageFileStream(string fullPath, FileMode mode, FileAccess access)
            : base(fullPath, mode, access)
        {
        }
    }
}
