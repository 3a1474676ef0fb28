/*
 * Maps rows of the VKPOS_EXT table to a LINQ to SQL entity whose columns are all strings, and can
 * export a collection of such entities to an XML file in isolated storage. Each column setter
 * fires PropertyChanging, stores the value, then fires PropertyChanged, which lets LINQ to SQL
 * track edits and lets bound UI refresh. ConvertToFile works only on the list it is given: it
 * picks a file path and root name from its two optional strings, recreates the file and writes one
 * element per entity. Photo and its two derived properties are not mapped columns; they turn a
 * photo name into an image path or a loaded bitmap.
 */
using System;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;

using System.Xml;
using System.Xml.Linq;

using System.Xml.Serialization;

namespace OBVEZO.DataBase.CE
{
    // Define the entity class.
    [Table(Name="VKPOS_EXT")]
    public class VKPOS_EXT : INotifyPropertyChanged, INotifyPropertyChanging {
        /// <summary>
        /// Every column field starts as the string "0", so a new entity holds "0" in each column
        /// rather than null. This also keeps the XElement.Value assignments in ConvertToFile from
        /// receiving null until a caller sets one.
        /// </summary>
        private string _MAINKEY = "0";
        private string _VKPMANDANT = "0";
        private string _VKPAUFKRS = "0";
        private string _VKPAUFLFD = "0";
        private string _VKPAUFPOS = "0";
        private string _VKPNEUBEN = "0";
        private string _VKPNEUDAT = "0";
        private string _VKPKUNDNR = "0";
        private string _VKPARTST = "0";
        private string _VKPKOLL = "0";
        private string _VKPART = "0";
        private string _VKPFARBE = "0";
        private string _VKPPREIS = "0";
        private string _VKPMEEH = "0";
        private string _VKPLIEFTERM = "0";
        private string _VKPMENGE1 = "0";
        private string _VKPPOSWERT = "0";
 
        // Add for DataSync
        public bool IsFirst = false;

        /// <summary>
        /// Parameterless constructor, which LINQ to SQL needs to create entities from rows; the
        /// field initializers supply all defaults.
        /// </summary>
        public VKPOS_EXT()
        {
        }
        /// <summary>
        /// MAINKEY is the table's primary key and may not be null; LINQ to SQL identifies the row
        /// by it on update and delete.
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        public string MAINKEY
        {
            get
            {
                return this._MAINKEY;
            }
            set
            {
                // Strings compare by value here, so assigning an equal string raises no event and
                // leaves the entity unmodified as far as change tracking is concerned.
                if ((value != this._MAINKEY))
                {
                    // PropertyChanging must fire before the field is overwritten: LINQ to SQL
                    // reacts to it by keeping a copy of the original values, which it later
                    // compares against to decide what to update.
                    this.NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    NotifyPropertyChanged("MAINKEY");
                }
            }
        }
        /// <summary>
        /// The remaining columns repeat MAINKEY's setter pattern exactly, each under its own
        /// property name; none is a key, and as string columns they allow null.
        /// </summary>
        [Column]
        public string VKPMANDANT
        {
            get
            {
                return this._VKPMANDANT;
            }
            set
            {
                if ((value != this._VKPMANDANT))
                {
                    this.NotifyPropertyChanging("VKPMANDANT");
                    this._VKPMANDANT = value;
                    NotifyPropertyChanged("VKPMANDANT");
                }
            }
        }
        [Column]
        public string VKPAUFKRS
        {
            get
            {
                return this._VKPAUFKRS;
            }
            set
            {
                if ((value != this._VKPAUFKRS))
                {
                    this.NotifyPropertyChanging("VKPAUFKRS");
                    this._VKPAUFKRS = value;
                    NotifyPropertyChanged("VKPAUFKRS");
                }
            }
        }
        [Column]
        public string VKPAUFLFD
        {
            get
            {
                return this._VKPAUFLFD;
            }
            set
            {
                if ((value != this._VKPAUFLFD))
                {
                    this.NotifyPropertyChanging("VKPAUFLFD");
                    this._VKPAUFLFD = value;
                    NotifyPropertyChanged("VKPAUFLFD");
                }
            }
        }
        [Column]
        public string VKPAUFPOS
        {
            get
            {
                return this._VKPAUFPOS;
            }
            set
            {
                if ((value != this._VKPAUFPOS))
                {
                    this.NotifyPropertyChanging("VKPAUFPOS");
                    this._VKPAUFPOS = value;
                    NotifyPropertyChanged("VKPAUFPOS");
                }
            }
        }
        [Column]
        public string VKPNEUBEN
        {
            get
            {
                return this._VKPNEUBEN;
            }
            set
            {
                if ((value != this._VKPNEUBEN))
                {
                    this.NotifyPropertyChanging("VKPNEUBEN");
                    this._VKPNEUBEN = value;
                    NotifyPropertyChanged("VKPNEUBEN");
                }
            }
        }
        [Column]
        public string VKPNEUDAT
        {
            get
            {
                return this._VKPNEUDAT;
            }
            set
            {
                if ((value != this._VKPNEUDAT))
                {
                    this.NotifyPropertyChanging("VKPNEUDAT");
                    this._VKPNEUDAT = value;
                    NotifyPropertyChanged("VKPNEUDAT");
                }
            }
        }
        [Column]
        public string VKPKUNDNR
        {
            get
            {
                return this._VKPKUNDNR;
            }
            set
            {
                if ((value != this._VKPKUNDNR))
                {
                    this.NotifyPropertyChanging("VKPKUNDNR");
                    this._VKPKUNDNR = value;
                    NotifyPropertyChanged("VKPKUNDNR");
                }
            }
        }
        [Column]
        public string VKPARTST
        {
            get
            {
                return this._VKPARTST;
            }
            set
            {
                if ((value != this._VKPARTST))
                {
                    this.NotifyPropertyChanging("VKPARTST");
                    this._VKPARTST = value;
                    NotifyPropertyChanged("VKPARTST");
                }
            }
        }
        [Column]
        public string VKPKOLL
        {
            get
            {
                return this._VKPKOLL;
            }
            set
            {
                if ((value != this._VKPKOLL))
                {
                    this.NotifyPropertyChanging("VKPKOLL");
                    this._VKPKOLL = value;
                    NotifyPropertyChanged("VKPKOLL");
                }
            }
        }
        [Column]
        public string VKPART
        {
            get
            {
                return this._VKPART;
            }
            set
            {
                if ((value != this._VKPART))
                {
                    this.NotifyPropertyChanging("VKPART");
                    this._VKPART = value;
                    NotifyPropertyChanged("VKPART");
                }
            }
        }
        [Column]
        public string VKPFARBE
        {
            get
            {
                return this._VKPFARBE;
            }
            set
            {
                if ((value != this._VKPFARBE))
                {
                    this.NotifyPropertyChanging("VKPFARBE");
                    this._VKPFARBE = value;
                    NotifyPropertyChanged("VKPFARBE");
                }
            }
        }
        /// <summary>
        /// Held as a string like every other column, so no numeric format or range is checked when
        /// it is set.
        /// </summary>
        [Column]
        public string VKPPREIS
        {
            get
            {
                return this._VKPPREIS;
            }
            set
            {
                if ((value != this._VKPPREIS))
                {
                    this.NotifyPropertyChanging("VKPPREIS");
                    this._VKPPREIS = value;
                    NotifyPropertyChanged("VKPPREIS");
                }
            }
        }
        [Column]
        public string VKPMEEH
        {
            get
            {
                return this._VKPMEEH;
            }
            set
            {
                if ((value != this._VKPMEEH))
                {
                    this.NotifyPropertyChanging("VKPMEEH");
                    this._VKPMEEH = value;
                    NotifyPropertyChanged("VKPMEEH");
                }
            }
        }
        [Column]
        public string VKPLIEFTERM
        {
            get
            {
                return this._VKPLIEFTERM;
            }
            set
            {
                if ((value != this._VKPLIEFTERM))
                {
                    this.NotifyPropertyChanging("VKPLIEFTERM");
                    this._VKPLIEFTERM = value;
                    NotifyPropertyChanged("VKPLIEFTERM");
                }
            }
        }
        [Column]
        public string VKPMENGE1
        {
            get
            {
                return this._VKPMENGE1;
            }
            set
            {
                if ((value != this._VKPMENGE1))
                {
                    this.NotifyPropertyChanging("VKPMENGE1");
                    this._VKPMENGE1 = value;
                    NotifyPropertyChanged("VKPMENGE1");
                }
            }
        }
        [Column]
        public string VKPPOSWERT
        {
            get
            {
                return this._VKPPOSWERT;
            }
            set
            {
                if ((value != this._VKPPOSWERT))
                {
                    this.NotifyPropertyChanging("VKPPOSWERT");
                    this._VKPPOSWERT = value;
                    NotifyPropertyChanged("VKPPOSWERT");
                }
            }
        }
        /// <summary>
        /// Row-version column: LINQ to SQL fills it from the database and checks it on update to
        /// detect a row changed since it was read. It is private and never read in this class, so
        /// only the mapping touches it.
        /// </summary>
        [Column(IsVersion=true)]
        private Binary _version;
        
        /// <summary>
        /// Writes ListInput, not this instance, to an XML file; this entity only hosts the method.
        /// filep and setguid must be non-null because both are trimmed.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<VKPOS_EXT> ListInput, string filep = "", string setguid = "")
        {
            StreamWriter SW = null;
            try
            {
                // A non-blank filep is used as given. Otherwise setguid, generated first if blank,
                // is appended to a fixed name; for example setguid "A1" gives
                // Data\PhoneDB\VKPOS_EXT\VKPOS_EXTA1.xml.
                string fullpath = filep;
                if (filep.Trim() == "")
                {
                   if( setguid.Trim() == "") setguid = System.Guid.NewGuid().ToString();
                    fullpath = "Data\\PhoneDB\\VKPOS_EXT\\VKPOS_EXT" + setguid + ".xml";
 
                }
                // The VKPOS_EXT folder is created even when filep points elsewhere, so the default
                // location exists after every call that gets this far.
                string folder = "Data\\PhoneDB\\VKPOS_EXT";
                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }
                // An existing file is deleted before CreateFile opens a new one, so the document
                // written below is the file's entire content.
                if (ISO.FileExists(fullpath))
                    ISO.DeleteFile(fullpath);
                SW = new StreamWriter(ISO.CreateFile(fullpath));

                XDocument xdoc = new XDocument();
 
                // The root stays "VKPOS_EXT" only when filep was given and setguid is blank;
                // whenever a GUID was generated above, setguid is no longer blank, so the root
                // becomes "ITX" plus it, e.g. "ITXA1". The prefix keeps the name starting with a
                // letter, since a GUID string may start with a digit and XML names may not.
                XElement root = new XElement("VKPOS_EXT");
                if (setguid.Trim() != "")
                {
                    root = new XElement("ITX" + setguid);
                }
                xdoc.Add(root);
                // Each entity becomes a VKPOS_EXT element whose children follow the property order
                // above; an empty list yields a root with no children. Photo, IsFirst and the
                // version field are not written.
                foreach (VKPOS_EXT itm in ListInput)
                {
  
                    XElement row = new XElement("VKPOS_EXT");
                    // The MAINKEY element carries the record's key.
                    XElement XMAINKEY = new XElement("MAINKEY");
                    XMAINKEY.Value = itm.MAINKEY;
                    row.Add(XMAINKEY);
                    XElement XVKPMANDANT = new XElement("VKPMANDANT");
                    XVKPMANDANT.Value = itm.VKPMANDANT;
                    row.Add(XVKPMANDANT);
                    XElement XVKPAUFKRS = new XElement("VKPAUFKRS");
                    XVKPAUFKRS.Value = itm.VKPAUFKRS;
                    row.Add(XVKPAUFKRS);
                    XElement XVKPAUFLFD = new XElement("VKPAUFLFD");
                    XVKPAUFLFD.Value = itm.VKPAUFLFD;
                    row.Add(XVKPAUFLFD);
                    XElement XVKPAUFPOS = new XElement("VKPAUFPOS");
                    XVKPAUFPOS.Value = itm.VKPAUFPOS;
                    row.Add(XVKPAUFPOS);
                    XElement XVKPNEUBEN = new XElement("VKPNEUBEN");
                    XVKPNEUBEN.Value = itm.VKPNEUBEN;
                    row.Add(XVKPNEUBEN);
                    XElement XVKPNEUDAT = new XElement("VKPNEUDAT");
                    XVKPNEUDAT.Value = itm.VKPNEUDAT;
                    row.Add(XVKPNEUDAT);
                    XElement XVKPKUNDNR = new XElement("VKPKUNDNR");
                    XVKPKUNDNR.Value = itm.VKPKUNDNR;
                    row.Add(XVKPKUNDNR);
                    XElement XVKPARTST = new XElement("VKPARTST");
                    XVKPARTST.Value = itm.VKPARTST;
                    row.Add(XVKPARTST);
                    XElement XVKPKOLL = new XElement("VKPKOLL");
                    XVKPKOLL.Value = itm.VKPKOLL;
                    row.Add(XVKPKOLL);
                    XElement XVKPART = new XElement("VKPART");
                    XVKPART.Value = itm.VKPART;
                    row.Add(XVKPART);
                    XElement XVKPFARBE = new XElement("VKPFARBE");
                    XVKPFARBE.Value = itm.VKPFARBE;
                    row.Add(XVKPFARBE);
                    XElement XVKPPREIS = new XElement("VKPPREIS");
                    XVKPPREIS.Value = itm.VKPPREIS;
                    row.Add(XVKPPREIS);
                    XElement XVKPMEEH = new XElement("VKPMEEH");
                    XVKPMEEH.Value = itm.VKPMEEH;
                    row.Add(XVKPMEEH);
                    XElement XVKPLIEFTERM = new XElement("VKPLIEFTERM");
                    XVKPLIEFTERM.Value = itm.VKPLIEFTERM;
                    row.Add(XVKPLIEFTERM);
                    XElement XVKPMENGE1 = new XElement("VKPMENGE1");
                    XVKPMENGE1.Value = itm.VKPMENGE1;
                    row.Add(XVKPMENGE1);
                    XElement XVKPPOSWERT = new XElement("VKPPOSWERT");
                    XVKPPOSWERT.Value = itm.VKPPOSWERT;
                    row.Add(XVKPPOSWERT);
                    
                 
                    root.Add(row);
                }
                // Write sends the document's string form to the stream; Close flushes it into the
                // file, and the Dispose that follows has nothing left to release.
                SW.Write(xdoc);
                SW.Close();
                SW.Dispose();
            }
            catch (Exception)
            {
                // On any failure the writer, and with it the file stream, is released before the
                // original exception is rethrown with its stack intact; a failure before the
                // writer exists just rethrows.
                if (SW != null) SW.Dispose();
                throw;
            }
        }
        // Add for DataSync 

        /// Occurs when a property value changes.
        public event PropertyChangedEventHandler PropertyChanged;
        // Used to notify that a property changed
        private void NotifyPropertyChanged(string propertyName)
        {
            // Copying the event to a local means a handler removed on another thread between the
            // null check and the call cannot make the call hit null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// Occurs when a property value is changing.
        public event PropertyChangingEventHandler PropertyChanging;

        // Used to notify that a property is about to change
        private void NotifyPropertyChanging(string propertyName)
        {
            // With no subscriber a property write only stores the value and raises nothing.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Photo has no Column attribute, so it lives in memory only and is not persisted by LINQ
        /// to SQL; it defaults to "YES", the same name PhotoISOSource falls back to.
        /// </summary>
        private string _Photo = "YES";
        public string Photo
        {
            get
            {
                return this._Photo;
            }
            set
            {
                if ((value != this._Photo))
                {
                    this.NotifyPropertyChanging("Photo");
                    this._Photo = value;
                    NotifyPropertyChanged("Photo");
                    // PhotoISOSource is computed from Photo, so its change is announced too,
                    // letting bindings reload the image.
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
                else return this.Photo;
            }
        }

        public BitmapImage PhotoISOSource
        {
            get
            {
                // Photo is treated as a bare name and .jpg is appended, e.g. Photo "123" reads
                // Data/PhoneDB/Pictures/123.jpg; if that file is absent the getter uses YES.jpg in
                // the same folder instead.
                string photouri = string.Format("Data/PhoneDB/Pictures/{0}.jpg", this.Photo);
                BitmapImage image = new BitmapImage();
                // Each read of the property opens the application's store and decodes a new
                // BitmapImage; nothing is cached between reads.
                IsolatedStorageFile myIsolatedStorage = IsolatedStorageFile.GetUserStoreForApplication();
                if (!myIsolatedStorage.FileExists(photouri))
                    photouri = string.Format("Data/PhoneDB/Pictures/{0}.jpg", "YES");

                // FileMode.Open requires the file to exist, so if neither the photo nor YES.jpg is
                // present this throws. The using block closes the stream as soon as SetSource
                // returns.
                using (IsolatedStorageFileStream fileStream = myIsolatedStorage.OpenFile(photouri, FileMode.Open, FileAccess.Read))
                {
                    image.SetSource(fileStream);
                }
                return image;
            }
        }
    }
}
