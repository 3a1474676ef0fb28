/*
 * Maps rows of the VKKOPF_EXT table for LINQ to SQL and can write a list of such rows as XML into
 * isolated storage. Each mapped column is a string property whose setter raises PropertyChanging
 * before and PropertyChanged after its backing field changes, so a data context can track edits
 * and bound controls can refresh. ConvertToFile reads only these column properties, giving one row
 * element per record and one child element per column. Photo, PhotoSource and PhotoISOSource carry
 * no Column attribute; they turn the Photo name into an image path or into an image loaded from
 * isolated storage.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Windows.Media.Imaging;
using System.IO.IsolatedStorage;
using System.IO;
using System.Xml.Linq;

namespace OBVEZO.DataBase.CE
{
    /// <summary>
    /// Klasse der Datenbanktabelle VKKOPF_EXT
    /// </summary>
    [Table(Name="VKKOPF_EXT")]
    public class VKKOPF_EXT : INotifyPropertyChanged,INotifyPropertyChanging
    {
        // Definition der Felder
        private string _MAINKEY = "0";

        /// <summary>
        /// Every backing field starts as the string "0", so a new object that is written or
        /// inserted without setting a column carries "0" there rather than null.
        /// </summary>
        private string _VKKMANDANT = "0";

        private string _VKKAUFKRS = "0";

        private string _VKKAUFLFD = "0";

        private string _VKKNEUBEN = "0";

        /// <summary>
        /// Like all columns here this is plain text: no parsing or format check happens in this
        /// class, so any string is stored and written unchanged.
        /// </summary>
        private string _VKKNEUDAT = "0";

        private string _VKKKUNDNR = "0";

        private string _KUNDNAME = "0";

        private string _VKKVB = "0";

        private string _VKKAENDZL = "0";

        private string _VKKSACHBE = "0";
        /// <summary>
        /// So wird der Inhalt der VKKOPF_EXT Datenbanktabelle auf den isolated Storage geschrieben.
        /// </summary>
        /// <param name="setguid">wurd GUID hier genommen ist er immer dort sichtbar wen es mehrere Daystellungen in der App git</param>
		/// <param name="ISO">wichtig zum speichern auf den isolated storage siehe isolated storage</param>
		/// <param name="ListInput">ist der Datensatz welcher auf den isolated storage gespeichert wird der Observable collection</param>
        /// <param name="filep">Dateipfad auf den isolated storage wo  die Datei gepeichert wird</param>
		///Beispiel GUID:= DateTime.Now.TimeOfDay.ToString();
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<VKKOPF_EXT> ListInput, string filep="", string setguid = "")
        {
            // Every exception inside this block closes the file and is passed on, so the caller
            // learns that the file was not written.
            StreamWriter writer = null;
            try
            {
                // A non-blank filep is used exactly as given and leaves setguid as it is; only an
                // empty or whitespace-only filep makes the method build a name from setguid.
                string FilePath = filep;
                if (filep.Trim() == "")
                {
                    // With filep and setguid both blank, a fresh GUID fills setguid, so it names
                    // the file and later the root element too: for a GUID g the file is
                    // Data\PhoneDB\VKKOPF_EXT\VKKOPF_EXT followed by g and .xml, and the root is
                    // ITX followed by g.
                    if (setguid.Trim() == "") setguid = Guid.NewGuid().ToString();
                    FilePath = @"Data\PhoneDB\VKKOPF_EXT\VKKOPF_EXT" + setguid + ".xml";
                } 
                // The default folder is created even when filep points elsewhere.
                string folder = @"Data\PhoneDB\VKKOPF_EXT";
                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }
                // Any existing file at the path is deleted first, so each call replaces the whole
                // file instead of appending to it.
                if (ISO.FileExists(FilePath))
                    ISO.DeleteFile(FilePath);
                // From here on the file exists in the store; the writer owns the stream returned
                // by CreateFile, and disposing the writer closes that stream.
                writer = new StreamWriter(ISO.CreateFile(FilePath));
                XDocument xdoc = new XDocument();
                // With filep given and setguid blank, the root keeps the name VKKOPF_EXT; any
                // non-blank setguid, given or generated, replaces it.
                XElement root = new XElement("VKKOPF_EXT");
                // The root is renamed to "ITX" plus setguid, so setguid must only contain
                // characters allowed in an XML name; a colon or space makes XElement throw, and
                // the catch below then leaves the file empty and rethrows.
                if (setguid.Trim() != "")
                {
                     root = new XElement("ITX" + setguid);
                }
                xdoc.Add(root);
                // Rows follow the order of ListInput. An empty collection gives a document holding
                // only the empty root, and a null ListInput throws here.
                foreach (VKKOPF_EXT record in ListInput)
                {
                    // Each record becomes one VKKOPF_EXT element with eleven children, one per
                    // column, named after the property and in this fixed order.
                    XElement row = new XElement("VKKOPF_EXT");
                    XElement XMAINKEY = new XElement("MAINKEY");
                    // XElement.Value rejects null, so every column of every record must be
                    // non-null when this runs; the "0" defaults meet this for columns that were
                    // never set.
                    XMAINKEY.Value = record.MAINKEY;
                    row.Add(XMAINKEY);
                    XElement XVKKMANDANT = new XElement("VKKMANDANT");
                    XVKKMANDANT.Value = record.VKKMANDANT;
                    row.Add(XVKKMANDANT);
                    XElement XVKKAUFKRS = new XElement("VKKAUFKRS");
                    XVKKAUFKRS.Value = record.VKKAUFKRS;
                    row.Add(XVKKAUFKRS);
                    XElement XVKKAUFLFD = new XElement("VKKAUFLFD");
                    XVKKAUFLFD.Value = record.VKKAUFLFD;
                    row.Add(XVKKAUFLFD);
                    XElement XVKKNEUBEN = new XElement("VKKNEUBEN");
                    XVKKNEUBEN.Value = record.VKKNEUBEN;
                    row.Add(XVKKNEUBEN);
                    XElement XVKKNEUDAT = new XElement("VKKNEUDAT");
                    XVKKNEUDAT.Value = record.VKKNEUDAT;
                    row.Add(XVKKNEUDAT);
                    XElement XVKKKUNDNR = new XElement("VKKKUNDNR");
                    XVKKKUNDNR.Value = record.VKKKUNDNR;
                    row.Add(XVKKKUNDNR);
                    XElement XKUNDNAME = new XElement("KUNDNAME");
                    XKUNDNAME.Value = record.KUNDNAME;
                    row.Add(XKUNDNAME);
                    XElement XVKKVB = new XElement("VKKVB");
                    XVKKVB.Value = record.VKKVB;
                    row.Add(XVKKVB);
                    XElement XVKKAENDZL = new XElement("VKKAENDZL");
                    XVKKAENDZL.Value = record.VKKAENDZL;
                    row.Add(XVKKAENDZL);
                    XElement XVKKSACHBE = new XElement("VKKSACHBE");
                    XVKKSACHBE.Value = record.VKKSACHBE;
                    row.Add(XVKKSACHBE);
                    root.Add(row);
                }
                // Write(object) writes xdoc.ToString(), which is indented XML text without an XML
                // declaration.
                writer.Write(xdoc);
                // Close flushes the buffered text into the file; the Dispose that follows on the
                // closed writer adds nothing.
                writer.Close();
                writer.Dispose();
            }
            catch (Exception)
            {
                // writer is still null when the failure happened before the writer was made, and
                // then there is nothing to close.
                if (writer != null) writer.Dispose();
                throw;
            }
        }
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so a subscriber removed between the null check
        /// and the call cannot make the call hit null.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region INotifyPropertyChanging Members

        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// Raised before a column value changes; LINQ to SQL listens to this event to keep the
        /// original values of an entity it tracks.
        /// </summary>
        private void NotifyPropertyChanging(String propertyName)
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
            }
        }

        #endregion

        #region OBVEZO Datenbank Felder Maintenace und Wartung

        /// <summary>
        /// Version column: LINQ to SQL fills it from the database and compares it on update and
        /// delete for optimistic concurrency; this class never reads or writes it.
        /// </summary>
        [Column(IsVersion = true)]
        private System.Data.Linq.Binary _version;

        /// <summary>
        /// MAINKEY is the primary key and may not be null in the table, while the setter accepts
        /// any value.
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
                // String != compares by content, so assigning an equal string raises neither event
                // and the change tracker sees no edit.
                if ((value != this._MAINKEY))
                {
                    this.NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    this.NotifyPropertyChanged("MAINKEY");
                }
            }
        }

        [Column]
        public string VKKMANDANT
        {
            get
            {
                return this._VKKMANDANT;
            }
            set
            {
                if ((value != this._VKKMANDANT))
                {
                    // Changing comes before the field is overwritten and Changed after it; every
                    // column setter in this class keeps this order.
                    this.NotifyPropertyChanging("VKKMANDANT");
                    this._VKKMANDANT = value;
                    this.NotifyPropertyChanged("VKKMANDANT");
                }
            }
        }

        [Column]
        public string VKKAUFKRS
        {
            get
            {
                return this._VKKAUFKRS;
            }
            set
            {
                if ((value != this._VKKAUFKRS))
                {
                    this.NotifyPropertyChanging("VKKAUFKRS");
                    this._VKKAUFKRS = value;
                    this.NotifyPropertyChanged("VKKAUFKRS");
                }
            }
        }

        [Column]
        public string VKKAUFLFD
        {
            get
            {
                return this._VKKAUFLFD;
            }
            set
            {
                if ((value != this._VKKAUFLFD))
                {
                    this.NotifyPropertyChanging("VKKAUFLFD");
                    this._VKKAUFLFD = value;
                    this.NotifyPropertyChanged("VKKAUFLFD");
                }
            }
        }

        [Column]
        public string VKKNEUBEN
        {
            get
            {
                return this._VKKNEUBEN;
            }
            set
            {
                if ((value != this._VKKNEUBEN))
                {
                    this.NotifyPropertyChanging("VKKNEUBEN");
                    this._VKKNEUBEN = value;
                    this.NotifyPropertyChanged("VKKNEUBEN");
                }
            }
        }

        [Column]
        public string VKKNEUDAT
        {
            get
            {
                return this._VKKNEUDAT;
            }
            set
            {
                if ((value != this._VKKNEUDAT))
                {
                    this.NotifyPropertyChanging("VKKNEUDAT");
                    this._VKKNEUDAT = value;
                    this.NotifyPropertyChanged("VKKNEUDAT");
                }
            }
        }

        [Column]
        public string VKKKUNDNR
        {
            get
            {
                return this._VKKKUNDNR;
            }
            set
            {
                if ((value != this._VKKKUNDNR))
                {
                    this.NotifyPropertyChanging("VKKKUNDNR");
                    this._VKKKUNDNR = value;
                    this.NotifyPropertyChanged("VKKKUNDNR");
                }
            }
        }

        [Column]
        public string KUNDNAME
        {
            get
            {
                return this._KUNDNAME;
            }
            set
            {
                if ((value != this._KUNDNAME))
                {
                    this.NotifyPropertyChanging("KUNDNAME");
                    this._KUNDNAME = value;
                    this.NotifyPropertyChanged("KUNDNAME");
                }
            }
        }

        [Column]
        public string VKKVB
        {
            get
            {
                return this._VKKVB;
            }
            set
            {
                if ((value != this._VKKVB))
                {
                    this.NotifyPropertyChanging("VKKVB");
                    this._VKKVB = value;
                    this.NotifyPropertyChanged("VKKVB");
                }
            }
        }

        [Column]
        public string VKKAENDZL
        {
            get
            {
                return this._VKKAENDZL;
            }
            set
            {
                if ((value != this._VKKAENDZL))
                {
                    this.NotifyPropertyChanging("VKKAENDZL");
                    this._VKKAENDZL = value;
                    this.NotifyPropertyChanged("VKKAENDZL");
                }
            }
        }

        [Column]
        public string VKKSACHBE
        {
            get
            {
                return this._VKKSACHBE;
            }
            set
            {
                if ((value != this._VKKSACHBE))
                {
                    this.NotifyPropertyChanging("VKKSACHBE");
                    this._VKKSACHBE = value;
                    this.NotifyPropertyChanged("VKKSACHBE");
                }
            }
        }

        /// <summary>
        /// _Photo defaults to "YES", the same name PhotoISOSource falls back to when a picture file
        /// is missing.
        /// </summary>
        private string _Photo = "YES";

        /// <summary>
        /// nur ein Checkbox Feld für die Benutzeroberfläche der App, keine Spalte der Datenbank
        /// </summary>
        public bool IsFirst = false;//this is only for UserInterface not in DB viibal

        /// <summary>
        /// Image zuweisung für VKKOPF_EXT Klasse, wie der Name schon sagt es wird hier ausgewählt
        /// welches Image bzw. Bild in die 
        /// Klasse zugewieswen wird
        /// </summary>
        public string Photo
        {
            get { return this._Photo; }
            set
            {
                if (value != this._Photo)
                {
                    NotifyPropertyChanging("Photo");
                    this._Photo = value;
                    this.NotifyPropertyChanged("Photo");
                    // PhotoISOSource is rebuilt on every read, so raising its change here makes
                    // bound images load the new picture.
                    this.NotifyPropertyChanged("PhotoISOSource");
                }
            }
        }

        /// <summary>
        /// hier wird die Photoloadpath bzw. Bildquellpfad ermittelt
        /// </summary>
        public string PhotoSource
        {
            get
            {
                if (!Photo.Contains("http://"))
                {
                    return string.Format("/Data/Images/{0}", Photo);
                }
                else
                    return Photo;
            }
        }

        /// <summary>
        /// hier wird die Photoloadpath bzw. Bildquellpfad von ISO ermittelt
        /// </summary>
        public BitmapImage PhotoISOSource
        {
            get
            {
                // Photo "A1" gives Data/PhoneDB/Pictures/A1.jpg: .jpg is always appended here,
                // unlike in PhotoSource.
                string photouri = string.Format(@"Data/PhoneDB/Pictures/{0}.jpg", Photo);
                BitmapImage bi = new BitmapImage();
                // The store is fetched and a new BitmapImage created on every read; nothing is
                // cached between reads.
                IsolatedStorageFile ISO = IsolatedStorageFile.GetUserStoreForApplication();
                // A missing picture falls back to YES.jpg; if that file is missing too, OpenFile
                // throws and the getter fails.
                if (!ISO.FileExists(photouri))
                    photouri = string.Format("Data/PhoneDB/Pictures/{0}.jpg", "YES");
                using (var isoStream = ISO.OpenFile(photouri, FileMode.Open, FileAccess.Read))
                {
                    // SetSource is called inside the using block because the stream is closed when
                    // the block ends.
                    bi.SetSource(isoStream);
                }
                return bi;
            }
        }

        #endregion

        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to create instances when it reads rows.
        /// </summary>
        public VKKOPF_EXT()
		{

		}
    }
}
