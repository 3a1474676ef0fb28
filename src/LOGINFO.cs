/*
 * Holds one log entry as a LINQ to SQL row of the LOGINFO table and writes lists of entries to new
 * XML files in isolated storage. Unlike the table classes that derive from TBBASE, it implements
 * the change-notification interfaces itself. It also carries a Photo value that is not mapped to
 * the table; two read-only properties turn it into an image path and into a BitmapImage loaded
 * from isolated storage.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.ObjectModel;

using System.IO.IsolatedStorage;
using System.IO;
using System.Xml.Linq;
using System.ComponentModel;
using System.Windows.Media.Imaging;

namespace OBVEZO.DataBase.CE 
{
    /// <summary>
    /// The class raises PropertyChanging and PropertyChanged itself, and LINQ to SQL uses these for
    /// change tracking of the mapped columns below.
    /// </summary>
    [Table(Name = "LOGINFO")]
    public class LOGINFO :
        INotifyPropertyChanged, INotifyPropertyChanging
    {
        
        /// <summary>
        /// LINQ to SQL maintains this version column and uses it to detect concurrent changes on
        /// update and delete. It is not exported.
        /// </summary>
        [Column(IsVersion = true)]
        private Binary _version;

        /// <summary>
        /// Text columns default to "0", so an entry built with either constructor keeps MAINKEY "0"
        /// until it is set.
        /// </summary>
        private string _MAINKEY = "0";
        private string _TIMESTAMP = "0";
        private string _STACK = "0";
        private string _LOGTEXT = "0";
        public bool IsFirst = false;


        public LOGINFO()
        {
        }

        /// <summary>
        /// Fields are assigned directly, so creating an entry raises no change notifications.
        /// </summary>
        public LOGINFO(string message,string stack)
        {
            // ToFileTime gives the current time, converted to UTC, as a count of 100-nanosecond
            // intervals, stored here as decimal text.
            _TIMESTAMP = DateTime.Now.ToFileTime().ToString();
            _LOGTEXT = message;
            _STACK = stack;
        }

        [Column(IsPrimaryKey = true, CanBeNull = false)]
        public string MAINKEY
        {
            get
            {
                return this._MAINKEY;
            }
            set
            {
                if (value != this._MAINKEY)
                {
                    NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    NotifyPropertyChanged("MAINKEY");
                }
            }
        }

        [Column]
        public string TIMESTAMP
        {
            get
            {
                return this._TIMESTAMP;
            }
            set
            {
                if (value != this._TIMESTAMP)
                {
                    NotifyPropertyChanging("TIMESTAMP");
                    this._TIMESTAMP = value;
                    NotifyPropertyChanged("TIMESTAMP");
                }
            }
        }


        [Column]
        public string STACK
        {
            get
            {
                return this._STACK;
            }
            set
            {
                if (value != this._STACK)
                {
                    NotifyPropertyChanging("STACK");
                    this._STACK = value;
                    NotifyPropertyChanged("STACK");
                }
            }
        }

        [Column]
        public string LOGTEXT
        {
            get
            {
                return this._LOGTEXT;
            }
            set
            {
                if (value != this._LOGTEXT)
                {
                    NotifyPropertyChanging("LOGTEXT");
                    this._LOGTEXT = value;
                    NotifyPropertyChanged("LOGTEXT");
                }
            }
        }


        /// <summary>
        /// Each call writes a new file named with a fresh GUID, so earlier log batches are kept.
        /// Exceptions reach the caller.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<LOGINFO> ListInput)
        {
            StreamWriter sw = null;
            try
            {
                // The fresh GUID in the name makes the path new on each call, so the existence
                // check below normally finds nothing.
                string strFilePath = "Data\\PhoneDB\\LOGINFO\\LOGINFO" + Guid.NewGuid().ToString() + ".xml";
                string folder = "Data\\PhoneDB\\LOGINFO";
                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }

                if (ISO.FileExists(strFilePath))
                    ISO.DeleteFile(strFilePath);

                sw = new StreamWriter(ISO.CreateFile(strFilePath));

                XDocument xDocument = new XDocument();

                // The root is always PhoneDB here, with one LOGINFO element per entry holding
                // MAINKEY, TIMESTAMP, STACK and LOGTEXT in that order. A null list or a null
                // property value throws and is rethrown.
                XElement root = new XElement("PhoneDB");

                xDocument.Add(root);

                foreach (LOGINFO myItem in ListInput)
                {

                    XElement row = new XElement("LOGINFO");

                    XElement MAINKEY = new XElement("MAINKEY");
                    MAINKEY.Value = myItem.MAINKEY;
                    row.Add(MAINKEY);

                    XElement TIMESTAMP = new XElement("TIMESTAMP");
                    TIMESTAMP.Value = myItem.TIMESTAMP;
                    row.Add(TIMESTAMP);

                    XElement STACK = new XElement("STACK");
                    STACK.Value = myItem.STACK;
                    row.Add(STACK);

                    XElement LOGTEXT = new XElement("LOGTEXT");
                    LOGTEXT.Value = myItem.LOGTEXT;
                    row.Add(LOGTEXT);

                    root.Add(row);

                }


                sw.Write(xDocument);

                sw.Close();
                sw.Dispose();

            }
            catch (Exception)
            {
                if (sw != null) sw.Dispose();
                throw;
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propertyName)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        

        /// <summary>
        /// LINQ to SQL's change tracker listens to PropertyChanging to record an entity's original
        /// values before its first change.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        private void NotifyPropertyChanging(string propertyName)
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
            }
        }

        #endregion
        #region Bilder



        /// <summary>
        /// Photo has no Column attribute, so it is neither stored in the table nor exported. Its
        /// default "YES" names the fallback picture.
        /// </summary>
        string _Photo = "YES";

        public string Photo
        {
            get
            {
                return _Photo;
            }
            set
            {
                if (value != _Photo)
                {
                    NotifyPropertyChanging("Photo");

                    _Photo = value;

                    NotifyPropertyChanged("Photo");

                    // PhotoISOSource is computed from Photo, so bindings to it are told to reload
                    // the image.
                    NotifyPropertyChanged("PhotoISOSource");
                }
            }
        }

        public string PhotoSource
        {
            get
            {
                if (!this.Photo.Contains("http://"))
                {
                    return string.Format("/Data/Images/{0}", this.Photo);
                }
                else
                    return this.Photo;
            }
        }

        public BitmapImage PhotoISOSource
        {
            get
            {
                // Example: Photo "YES" maps to Data/PhoneDB/Pictures/YES.jpg. Each read opens the
                // store and decodes the file into a new BitmapImage, with nothing cached between
                // reads.
                var photouri = string.Format("Data/PhoneDB/Pictures/{0}.jpg", this.Photo);
                var image = new BitmapImage();

                var appStorage = IsolatedStorageFile.GetUserStoreForApplication();
                // check for Photo , else use YES.jpg

                if (!appStorage.FileExists(photouri))
                    photouri = string.Format("Data/PhoneDB/Pictures/{0}.jpg", "YES");

                // If neither the named picture nor YES.jpg exists, OpenFile throws and the getter
                // fails. The using block closes the stream once SetSource returns.
                using (var fileStream = appStorage.OpenFile(photouri, FileMode.Open, FileAccess.Read))
                {
                    image.SetSource(fileStream);
                }

                return image;
            }
        }



        #endregion
    }

}
