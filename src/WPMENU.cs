/*
 * Maps one row of the WPMENU table for LINQ to SQL, exports lists of rows to XML in isolated
 * storage, and supplies image sources for a row's picture. The mapped string properties raise
 * PropertyChanging before and PropertyChanged after each real change, through the two private
 * helpers near the end of the class. ConvertToFile follows the same path, root-name and
 * replace-then-write steps as the WDECK export. Photo is not a mapped column. Its setter also
 * announces PhotoISOSource, which reads the picture from the application's isolated store on every
 * get.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Linq;

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.ObjectModel;
using System.ComponentModel;

using OBVEZO;
using OBVEZO.DataBase.CE;


namespace OBVEZO.DataBase.CE
{
    /// <summary>
    /// Implementing INotifyPropertyChanging lets LINQ to SQL copy a row's original values only when
    /// PropertyChanging fires. Every mapped setter must therefore raise it before assigning.
    /// </summary>
    [Table(Name = "WPMENU")]
    public class WPMENU : INotifyPropertyChanged, INotifyPropertyChanging
    {
        [Column(IsVersion = true)]
        private Binary _version;

        private string _MAINKEY = "0";
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        public string MAINKEY
        {
            get { return _MAINKEY; }
            set
            {
                if (value != _MAINKEY)
                {

                    NotifyPropertyChanging("MAINKEY");
                    _MAINKEY = value;
                    NotifyPropertyChanged("MAINKEY");

                }
            }
        }

        private string _MENUID = "0";
        [Column()]
        public string MENUID
        {
            get { return _MENUID; }
            set
            {
                if (value != _MENUID)
                {
                    NotifyPropertyChanging("MENUID");

                    _MENUID = value;
                    NotifyPropertyChanged("MENUID");
                }
            }
        }
        private string _MENUNAME = "0";
        [Column()]
        public string MENUNAME
        {
            get { return _MENUNAME; }
            set
            {
                if (value != _MENUNAME)
                {
                    NotifyPropertyChanging("MENUNAME");

                    _MENUNAME = value;
                    NotifyPropertyChanged("MENUNAME");
                }
            }
        }

        private string _MENUTAG = "0";
        [Column()]
        public string MENUTAG
        {
            get { return _MENUTAG; }
            set
            {
                if (value != _MENUTAG)
                {
                    NotifyPropertyChanging("MENUTAG");

                    _MENUTAG = value;
                    NotifyPropertyChanged("MENUTAG");
                }
            }
        }

        private string _MENUPAGE = "0";
        [Column()]
        public string MENUPAGE
        {
            get { return _MENUPAGE; }
            set
            {
                if (value != _MENUPAGE)
                {
                    NotifyPropertyChanging("MENUPAGE");

                    _MENUPAGE = value;
                    NotifyPropertyChanged("MENUPAGE");
                }
            }
        }


        /// <summary>
        /// IsFirst is a plain public field with no Column attribute. It is not stored in the table
        /// or exported, and setting it raises no notification.
        /// </summary>
        public bool IsFirst = false;
        #region Convert To File
        /// <summary>
        /// Same export scheme as WDECK. The file goes to Data\PhoneDB\WPMENU\WPMENU{guid}.xml
        /// unless filep is given. The root is "ITX" + guid whenever a guid is set. Errors reach
        /// the caller.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<WPMENU> ListInput,string filep="",string setguid="")
        {
            StreamWriter isostm = null;
            try
            {
                // create xml
                string fileisop = filep;
                // A GUID generated here is written back to setguid, so whenever filep is empty the
                // root check below takes the ITX branch.
                if (filep.Trim() == "")
                {
                    if (setguid.Trim() == "") setguid = Guid.NewGuid().ToString();
                    fileisop = "Data\\PhoneDB\\WPMENU\\WPMENU" + setguid + ".xml";
                }

                string diriso = "Data\\PhoneDB\\WPMENU";
                if (!ISO.DirectoryExists(diriso))
                {
                    ISO.CreateDirectory(diriso);
                }

                if (ISO.FileExists(fileisop))
                    ISO.DeleteFile(fileisop);
                isostm = new StreamWriter(ISO.CreateFile(fileisop));
                XDocument xdo = new XDocument();
                // document
                XElement xroot = new XElement(@"WPMENU");
                if (setguid.Trim() != "")
                {
                    xroot = new XElement("ITX" + setguid);
                }

                xdo.Add(xroot);
                foreach (WPMENU record in ListInput)
                {
                    // records
                    XElement xrec = new XElement("WPMENU");

                    // MAINKEY carries the menu key.
                    XElement MAINKEY = new XElement("MAINKEY");
                    MAINKEY.Value = record.MAINKEY;
                    xrec.Add(MAINKEY);

                    // Only the five mapped columns are written; Photo and IsFirst do not appear in
                    // the file.
                    XElement _MENUID = new XElement("MENUID");
                    _MENUID.Value = record.MENUID;
                    xrec.Add(_MENUID);

                    XElement _MENUNAME = new XElement("MENUNAME");
                    _MENUNAME.Value = record.MENUNAME;
                    xrec.Add(_MENUNAME);

                    XElement _MENUTAG = new XElement("MENUTAG");
                    _MENUTAG.Value = record.MENUTAG;
                    xrec.Add(_MENUTAG);

                    XElement _MENUPAGE = new XElement("MENUPAGE");
                    _MENUPAGE.Value = record.MENUPAGE;
                    xrec.Add(_MENUPAGE);

                    // add record to the document
                    xroot.Add(xrec);
                }
                // save to file
                isostm.Write(xdo);
                isostm.Close();
                isostm.Dispose();

            }
            catch (Exception) { if (isostm != null) isostm.Dispose(); throw; }
        }
        #endregion


        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String propertyName)
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        #region INotifyPropertyChanging Members

        public event PropertyChangingEventHandler PropertyChanging;
        private void NotifyPropertyChanging(string propertyName)
        {
            if ((null != PropertyChanging))
            {
                PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
            }
        }
        #endregion
        /// <summary>
        /// Photo has no Column attribute, so it lives only in memory. Its default "YES" is also the
        /// file name of the fallback picture in PhotoISOSource.
        /// </summary>
        private string _Photo = "YES";
        public string Photo
        {
            get { return _Photo; }
            set
            {
                if (value != _Photo)
                {
                    NotifyPropertyChanging("Photo");
                    _Photo = value;
                    NotifyPropertyChanged("Photo");
                    // PhotoISOSource has no setter and builds its image on each get, so this extra
                    // notice is what makes bindings fetch the new picture.
                    NotifyPropertyChanged("PhotoISOSource");
                }
            }
        }

        public string PhotoSource
        {
            get
            {
                if (!Photo.Contains("http://"))
                {
                    return string.Format("/Data/Images/{0}", _Photo);


                }
                else return Photo;

            }
        }

        public BitmapImage PhotoISOSource
        {
            get
            {
                // Photo is used as a file name without its extension: Photo "17" looks for
                // Data/PhoneDB/Pictures/17.jpg.
                string photouri = string.Format("Data/PhoneDB/Pictures/{0}.jpg", Photo);

                var logo = new BitmapImage();
                
                // Every get opens the user store and reads a file again, so a list bound to this
                // property does one file read per item each time the value is requested.
                IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();
                // A missing picture falls back to YES.jpg. If that file is also missing, OpenFile
                // throws and the getter fails.
                if (!iso.FileExists(photouri)) photouri = string.Format("Data/PhoneDB/Pictures/{0}.jpg", "YES");
                // The using block closes the stream when it ends, even if SetSource throws.
                using (var stream = iso.OpenFile(photouri, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    logo.SetSource(stream);
                }
                return logo;
            }

        }
    }
   
}
