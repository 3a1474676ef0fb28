/*
 * Maps two database tables to LINQ to SQL entity classes that raise events when a property
 * changes, and writes lists of those entities to XML files in isolated storage. TBBASE supplies
 * the change events. ABAUFM and ABFOLGE each hold a version column, a string primary key and
 * string columns whose setters raise PropertyChanging, store the value, then raise
 * PropertyChanged. Each class has a ConvertToFile method that takes a store and a collection of
 * its own type. It picks a file name and root element from filep and setguid, replaces any file of
 * that name and writes one row element per record.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.IO;
using System.Xml.Linq;
using System.Collections.ObjectModel;
using System.IO.IsolatedStorage;
namespace OBVEZO.DataBase.CE
{
    /// <summary>
    /// Base for the entity classes: it carries the two change events and the helpers that raise
    /// them, so each property setter needs only two calls around its assignment. LINQ to SQL
    /// listens to these events to learn which tracked entities are modified.
    /// </summary>
    public class TBBASE : INotifyPropertyChanged, INotifyPropertyChanging
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged after a setter has stored its new value; with no subscribers it
        /// does nothing.
        /// </summary>
        public void NotifyPropertyChanged(String propertyName)
        {
            // Reading the event into a local first means the null check and the call see the same
            // delegate, even if the last handler is removed on another thread in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// Raised by the setters before the field is overwritten, so a listener still reads the old
        /// value; LINQ to SQL uses this moment to keep the original copy of an entity it tracks.
        /// With no subscribers it does nothing.
        /// </summary>
        public void NotifyPropertyChanging(String propertyName)
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Has no Column attribute, so LINQ to SQL does not map it and it is neither loaded from
        /// nor saved to the table; it starts false on every new instance.
        /// </summary>
        public bool IsFirst = false;
    }
    /// <summary>
    /// Entity for the ABAUFM table. Every column is a string, and every one but PHOTO starts as
    /// "0", so a new instance already holds text in each column before any value is set.
    /// </summary>
    [Table(Name = "ABAUFM")]
    public class ABAUFM : TBBASE
    {
        /// <summary>
        /// Version column: LINQ to SQL fills it from the database and compares it when it updates
        /// or deletes the row, so a row changed elsewhere since it was read makes the submit fail
        /// with a change conflict. Nothing in this class reads or sets it.
        /// </summary>
        [Column(IsVersion = true)]
        private Binary _version;
        /// <summary>
        /// Every new record starts with the key "0", so records inserted without setting MAINKEY
        /// share one primary key value.
        /// </summary>
        private string _MAINKEY = "0";

        /// <summary>
        /// The primary key is how LINQ to SQL tells tracked entities apart, and CanBeNull = false
        /// marks the column as NOT NULL.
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
                // Strings compare by content here, so assigning the same text raises no events and
                // the entity is not marked as changed. Every setter in both classes follows this
                // pattern, with the Changing event before the store and the Changed event after
                // it.
                if (value != this._MAINKEY)
                {
                    NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    NotifyPropertyChanged("MAINKEY");
                }
            }
        }

        /// <summary>
        /// Defaults to "YES" rather than "0". PHOTO is a mapped column, but ConvertToFile does not
        /// write it, so it does not appear in the XML rows.
        /// </summary>
        private string _Photo = "YES";
        [Column]
        public string PHOTO
        {
            get
            {
                return this._Photo;
            }
            set
            {
                if (value != this._Photo)
                {
                    NotifyPropertyChanging("PHOTO");
                    this._Photo = value;
                    NotifyPropertyChanged("PHOTO");
                }
            }
        }
        /// <summary>
        /// The remaining columns follow the same pattern: a "0" default, a Column mapping and a
        /// guarded setter. ConvertToFile writes them after MAINKEY in the order they are declared
        /// here.
        /// </summary>
        private string _ABAMANDANT = "0";
        [Column]
        public string ABAMANDANT
        {
            get
            {
                return this._ABAMANDANT;
            }
            set
            {
                if (value != this._ABAMANDANT)
                {
                    NotifyPropertyChanging("ABAMANDANT");
                    this._ABAMANDANT = value;
                    NotifyPropertyChanged("ABAMANDANT");
                }
            }
        }
        private string _ABAAUFTYP = "0";
        [Column]
        public string ABAAUFTYP
        {
            get
            {
                return this._ABAAUFTYP;
            }
            set
            {
                if (value != this._ABAAUFTYP)
                {
                    NotifyPropertyChanging("ABAAUFTYP");
                    this._ABAAUFTYP = value;
                    NotifyPropertyChanged("ABAAUFTYP");
                }
            }
        }
        private string _ABAAUFKRS = "0";
        [Column]
        public string ABAAUFKRS
        {
            get
            {
                return this._ABAAUFKRS;
            }
            set
            {
                if (value != this._ABAAUFKRS)
                {
                    NotifyPropertyChanging("ABAAUFKRS");
                    this._ABAAUFKRS = value;
                    NotifyPropertyChanged("ABAAUFKRS");
                }
            }
        }
        private string _ABAAUFLFD = "0";
        [Column]
        public string ABAAUFLFD
        {
            get
            {
                return this._ABAAUFLFD;
            }
            set
            {
                if (value != this._ABAAUFLFD)
                {
                    NotifyPropertyChanging("ABAAUFLFD");
                    this._ABAAUFLFD = value;
                    NotifyPropertyChanged("ABAAUFLFD");
                }
            }
        }
        private string _ABAAUFPOS = "0";
        [Column]
        public string ABAAUFPOS
        {
            get
            {
                return this._ABAAUFPOS;
            }
            set
            {
                if (value != this._ABAAUFPOS)
                {
                    NotifyPropertyChanging("ABAAUFPOS");
                    this._ABAAUFPOS = value;
                    NotifyPropertyChanged("ABAAUFPOS");
                }
            }
        }
        private string _ABAAPOS = "0";
        [Column]
        public string ABAAPOS
        {
            get
            {
                return this._ABAAPOS;
            }
            set
            {
                if (value != this._ABAAPOS)
                {
                    NotifyPropertyChanging("ABAAPOS");
                    this._ABAAPOS = value;
                    NotifyPropertyChanged("ABAAPOS");
                }
            }
        }
        private string _ABAVKAUFTYP = "0";
        [Column]
        public string ABAVKAUFTYP
        {
            get
            {
                return this._ABAVKAUFTYP;
            }
            set
            {
                if (value != this._ABAVKAUFTYP)
                {
                    NotifyPropertyChanging("ABAVKAUFTYP");
                    this._ABAVKAUFTYP = value;
                    NotifyPropertyChanged("ABAVKAUFTYP");
                }
            }
        }
        private string _ABAVKAUFKRS = "0";
        [Column]
        public string ABAVKAUFKRS
        {
            get
            {
                return this._ABAVKAUFKRS;
            }
            set
            {
                if (value != this._ABAVKAUFKRS)
                {
                    NotifyPropertyChanging("ABAVKAUFKRS");
                    this._ABAVKAUFKRS = value;
                    NotifyPropertyChanged("ABAVKAUFKRS");
                }
            }
        }
        private string _ABAVKAUFLFD = "0";
        [Column]
        public string ABAVKAUFLFD
        {
            get
            {
                return this._ABAVKAUFLFD;
            }
            set
            {
                if (value != this._ABAVKAUFLFD)
                {
                    NotifyPropertyChanging("ABAVKAUFLFD");
                    this._ABAVKAUFLFD = value;
                    NotifyPropertyChanged("ABAVKAUFLFD");
                }
            }
        }
        private string _ABAVKAUFPOS = "0";
        [Column]
        public string ABAVKAUFPOS
        {
            get
            {
                return this._ABAVKAUFPOS;
            }
            set
            {
                if (value != this._ABAVKAUFPOS)
                {
                    NotifyPropertyChanging("ABAVKAUFPOS");
                    this._ABAVKAUFPOS = value;
                    NotifyPropertyChanged("ABAVKAUFPOS");
                }
            }
        }
        private string _ABAVKUPOS = "0";
        [Column]
        public string ABAVKUPOS
        {
            get
            {
                return this._ABAVKUPOS;
            }
            set
            {
                if (value != this._ABAVKUPOS)
                {
                    NotifyPropertyChanging("ABAVKUPOS");
                    this._ABAVKUPOS = value;
                    NotifyPropertyChanged("ABAVKUPOS");
                }
            }
        }

        /// <summary>
        /// Last column of the row. To appear in the XML, a new column also needs its own element in
        /// ConvertToFile, which names each property by hand.
        /// </summary>
        private string _ABAKUNDNR = "0";
        [Column]
        public string ABAKUNDNR
        {
            get
            {
                return this._ABAKUNDNR;
            }
            set
            {
                if (value != this._ABAKUNDNR)
                {
                    NotifyPropertyChanging("ABAKUNDNR");
                    this._ABAKUNDNR = value;
                    NotifyPropertyChanged("ABAKUNDNR");
                }
            }
        }


        /// <summary>
        /// Writes every record of ListInput as one child element of a single root and saves the
        /// result as one XML file in ISO. It reads only its arguments, not the instance it is
        /// called on. Example: filep "" and setguid "" give a new GUID g, the file
        /// Data\PhoneDB\ABAUFM\ABAUFM{g}.xml and the root ITX{g}; filep "a.xml" with setguid ""
        /// keeps the name a.xml and the root ABAUFM.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<ABAUFM> ListInput, string filep = "", string setguid = "")
        {
            // Declared outside the try so the catch can dispose a writer that was opened before
            // the failure; it stays null if the failure comes earlier.
            StreamWriter fileneu = null;
            try
            {
                // A non-blank filep is used as given, as a path inside the isolated store, and
                // setguid then only affects the root element name.
                string fileNameS = filep;
                // A blank filep means the name is built from a GUID, so each call without a name
                // writes a new file. A null filep or setguid throws here, and the exception reaches
                // the caller with nothing written.
                if (filep.Trim() == "")
                {
                    // The generated GUID is written back into setguid, so the file name and the
                    // root element carry the same value.
                    if (setguid.Trim() == "") setguid = Guid.NewGuid().ToString();
                    fileNameS = @"Data\PhoneDB\ABAUFM\ABAUFM" + setguid + ".xml";
                }
                // Only this default folder is checked and created; a filep pointing to another
                // folder relies on that folder already existing.
                string folder = @"Data\PhoneDB\ABAUFM";
                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }
                // Any exception from this point on, including one from the delete or the create,
                // closes the file in the catch and is passed on to the caller.
                if (ISO.FileExists(fileNameS))
                    ISO.DeleteFile(fileNameS);
                // The writer owns the new stream from here on, and disposing it closes the file.
                // StreamWriter's default encoding is UTF-8 without a byte order mark.
                fileneu = new StreamWriter(ISO.CreateFile(fileNameS));
                XDocument xmlDoc = new XDocument();
                // The root is named after the table only when setguid is blank, which after the
                // step above happens only with a non-blank filep.
                XElement root = new XElement("ABAUFM");
                if (setguid.Trim() != "")
                {
                    // The ITX prefix keeps this a valid XML name, since a GUID string may begin
                    // with a digit and XML names may not.
                    root = new XElement("ITX" + setguid);
                }

                // The root joins the document before it has rows; rows added later still appear
                // because the document holds this same element.
                xmlDoc.Add(root);
                // An empty collection leaves just an empty root element. A null one throws here,
                // after any old file was deleted and the new one created, so an empty file is left
                // under the name.
                foreach (ABAUFM record in ListInput)
                {
                    // Each row is named ABAUFM whatever the root is called, with one child element
                    // per written column.
                    XElement row = new XElement("ABAUFM");
                    XElement MAINKEY = new XElement("MAINKEY");
                    // Assigning null to XElement.Value throws ArgumentNullException, so a record
                    // whose property was set to null aborts the whole write; characters such as <
                    // and & are escaped automatically.
                    MAINKEY.Value = record.MAINKEY;
                    row.Add(MAINKEY);
                    XElement ABAMANDANT = new XElement("ABAMANDANT");
                    ABAMANDANT.Value = record.ABAMANDANT;
                    row.Add(ABAMANDANT);
                    XElement ABAAUFTYP = new XElement("ABAAUFTYP");
                    ABAAUFTYP.Value = record.ABAAUFTYP;
                    row.Add(ABAAUFTYP);
                    XElement ABAAUFKRS = new XElement("ABAAUFKRS");
                    ABAAUFKRS.Value = record.ABAAUFKRS;
                    row.Add(ABAAUFKRS);
                    XElement ABAAUFLFD = new XElement("ABAAUFLFD");
                    ABAAUFLFD.Value = record.ABAAUFLFD;
                    row.Add(ABAAUFLFD);
                    XElement ABAAUFPOS = new XElement("ABAAUFPOS");
                    ABAAUFPOS.Value = record.ABAAUFPOS;
                    row.Add(ABAAUFPOS);
                    XElement ABAAPOS = new XElement("ABAAPOS");
                    ABAAPOS.Value = record.ABAAPOS;
                    row.Add(ABAAPOS);
                    XElement ABAVKAUFTYP = new XElement("ABAVKAUFTYP");
                    ABAVKAUFTYP.Value = record.ABAVKAUFTYP;
                    row.Add(ABAVKAUFTYP);
                    XElement ABAVKAUFKRS = new XElement("ABAVKAUFKRS");
                    ABAVKAUFKRS.Value = record.ABAVKAUFKRS;
                    row.Add(ABAVKAUFKRS);
                    XElement ABAVKAUFLFD = new XElement("ABAVKAUFLFD");
                    ABAVKAUFLFD.Value = record.ABAVKAUFLFD;
                    row.Add(ABAVKAUFLFD);
                    XElement ABAVKAUFPOS = new XElement("ABAVKAUFPOS");
                    ABAVKAUFPOS.Value = record.ABAVKAUFPOS;
                    row.Add(ABAVKAUFPOS);
                    XElement ABAVKUPOS = new XElement("ABAVKUPOS");
                    ABAVKUPOS.Value = record.ABAVKUPOS;
                    row.Add(ABAVKUPOS);
                    XElement ABAKUNDNR = new XElement("ABAKUNDNR");
                    ABAKUNDNR.Value = record.ABAKUNDNR;
                    row.Add(ABAKUNDNR);
                    root.Add(row);
                }
                // Write(object) writes xmlDoc.ToString(), which is the indented XML text without
                // an XML declaration.
                fileneu.Write(xmlDoc);
                // Close flushes the buffered text into the file; the Dispose after it has nothing
                // left to release.
                fileneu.Close();
                fileneu.Dispose();
            }
            catch (Exception)
            {
                if (fileneu != null) fileneu.Dispose();
                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }
        }

    }
    /// <summary>
    /// Entity for the ABFOLGE table, built the same way as ABAUFM: a version column, a string
    /// primary key defaulting to "0", a PHOTO column defaulting to "YES" and further string columns
    /// defaulting to "0".
    /// </summary>
    [Table(Name = "ABFOLGE")]
    public class ABFOLGE : TBBASE
    {
        /// <summary>
        /// Version column used by LINQ to SQL for its conflict check on update and delete, as in
        /// ABAUFM.
        /// </summary>
        [Column(IsVersion = true)]
        private Binary _version;
        private string _MAINKEY = "0";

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

        /// <summary>
        /// As in ABAUFM, PHOTO is mapped, but ConvertToFile leaves it out of the XML.
        /// </summary>
        private string _Photo = "YES";
        [Column]
        public string PHOTO
        {
            get
            {
                return this._Photo;
            }
            set
            {
                if (value != this._Photo)
                {
                    NotifyPropertyChanging("PHOTO");
                    this._Photo = value;
                    NotifyPropertyChanged("PHOTO");
                }
            }
        }
        private string _ABFMANDANT = "0";
        [Column]
        public string ABFMANDANT
        {
            get
            {
                return this._ABFMANDANT;
            }
            set
            {
                if (value != this._ABFMANDANT)
                {
                    NotifyPropertyChanging("ABFMANDANT");
                    this._ABFMANDANT = value;
                    NotifyPropertyChanged("ABFMANDANT");
                }
            }
        }
        private string _ABFAUFKRS = "0";
        [Column]
        public string ABFAUFKRS
        {
            get
            {
                return this._ABFAUFKRS;
            }
            set
            {
                if (value != this._ABFAUFKRS)
                {
                    NotifyPropertyChanging("ABFAUFKRS");
                    this._ABFAUFKRS = value;
                    NotifyPropertyChanged("ABFAUFKRS");
                }
            }
        }
        private string _ABFAUFLFD = "0";
        [Column]
        public string ABFAUFLFD
        {
            get
            {
                return this._ABFAUFLFD;
            }
            set
            {
                if (value != this._ABFAUFLFD)
                {
                    NotifyPropertyChanging("ABFAUFLFD");
                    this._ABFAUFLFD = value;
                    NotifyPropertyChanged("ABFAUFLFD");
                }
            }
        }
        private string _ABFAUFPOS = "0";
        [Column]
        public string ABFAUFPOS
        {
            get
            {
                return this._ABFAUFPOS;
            }
            set
            {
                if (value != this._ABFAUFPOS)
                {
                    NotifyPropertyChanging("ABFAUFPOS");
                    this._ABFAUFPOS = value;
                    NotifyPropertyChanged("ABFAUFPOS");
                }
            }
        }
        private string _ABFAFOLGE = "0";
        [Column]
        public string ABFAFOLGE
        {
            get
            {
                return this._ABFAFOLGE;
            }
            set
            {
                if (value != this._ABFAFOLGE)
                {
                    NotifyPropertyChanging("ABFAFOLGE");
                    this._ABFAFOLGE = value;
                    NotifyPropertyChanged("ABFAFOLGE");
                }
            }
        }
        private string _ABFAGANG = "0";
        [Column]
        public string ABFAGANG
        {
            get
            {
                return this._ABFAGANG;
            }
            set
            {
                if (value != this._ABFAGANG)
                {
                    NotifyPropertyChanging("ABFAGANG");
                    this._ABFAGANG = value;
                    NotifyPropertyChanged("ABFAGANG");
                }
            }
        }
        private string _ABFBZAGANG = "0";
        [Column]
        public string ABFBZAGANG
        {
            get
            {
                return this._ABFBZAGANG;
            }
            set
            {
                if (value != this._ABFBZAGANG)
                {
                    NotifyPropertyChanging("ABFBZAGANG");
                    this._ABFBZAGANG = value;
                    NotifyPropertyChanged("ABFBZAGANG");
                }
            }
        }
        /// <summary>
        /// Like every other column this one is kept as text. The class does no parsing or format
        /// check, so the XML carries whatever string was set.
        /// </summary>
        private string _ABFSOLLSTART = "0";
        [Column]
        public string ABFSOLLSTART
        {
            get
            {
                return this._ABFSOLLSTART;
            }
            set
            {
                if (value != this._ABFSOLLSTART)
                {
                    NotifyPropertyChanging("ABFSOLLSTART");
                    this._ABFSOLLSTART = value;
                    NotifyPropertyChanged("ABFSOLLSTART");
                }
            }
        }
        private string _ABFSOLLDAT = "0";
        [Column]
        public string ABFSOLLDAT
        {
            get
            {
                return this._ABFSOLLDAT;
            }
            set
            {
                if (value != this._ABFSOLLDAT)
                {
                    NotifyPropertyChanging("ABFSOLLDAT");
                    this._ABFSOLLDAT = value;
                    NotifyPropertyChanged("ABFSOLLDAT");
                }
            }
        }

        /// <summary>
        /// Same as ABAUFM.ConvertToFile but for the ABFOLGE records and the "Data\PhoneDB\ABFOLGE"
        /// folder. A blank filep gives a GUID-based file name, and any failure reaches the caller.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<ABFOLGE> ListInput, string filep = "", string setguid = "")
        {
            StreamWriter fileneu = null;
            try
            {
                string fileNameS = filep;
                if (filep.Trim() == "")
                {
                    // As in ABAUFM, a generated GUID goes back into setguid so the file name and
                    // root element match.
                    if (setguid.Trim() == "") setguid = Guid.NewGuid().ToString();
                    fileNameS = @"Data\PhoneDB\ABFOLGE\ABFOLGE" + setguid + ".xml";
                }
                string folder = @"Data\PhoneDB\ABFOLGE";
                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }
                // An existing file of this name is removed before the new one is written, so if a
                // later step fails the old content is already gone.
                if (ISO.FileExists(fileNameS))
                    ISO.DeleteFile(fileNameS);
                fileneu = new StreamWriter(ISO.CreateFile(fileNameS));
                XDocument xmlDoc = new XDocument();
                // The root is named ABFOLGE only when setguid is blank, and is ITX followed by
                // setguid otherwise.
                XElement root = new XElement("ABFOLGE");
                if (setguid.Trim() != "")
                {
                    root = new XElement("ITX" + setguid);
                }

                xmlDoc.Add(root);
                // One ABFOLGE row per record, in collection order; an empty collection gives only
                // the root, and a null property value throws at its Value assignment.
                foreach (ABFOLGE record in ListInput)
                {
                    XElement row = new XElement("ABFOLGE");
                    XElement MAINKEY = new XElement("MAINKEY");
                    MAINKEY.Value = record.MAINKEY;
                    row.Add(MAINKEY);
                    XElement ABFMANDANT = new XElement("ABFMANDANT");
                    ABFMANDANT.Value = record.ABFMANDANT;
                    row.Add(ABFMANDANT);
                    XElement ABFAUFKRS = new XElement("ABFAUFKRS");
                    ABFAUFKRS.Value = record.ABFAUFKRS;
                    row.Add(ABFAUFKRS);
                    XElement ABFAUFLFD = new XElement("ABFAUFLFD");
                    ABFAUFLFD.Value = record.ABFAUFLFD;
                    row.Add(ABFAUFLFD);
                    XElement ABFAUFPOS = new XElement("ABFAUFPOS");
                    ABFAUFPOS.Value = record.ABFAUFPOS;
                    row.Add(ABFAUFPOS);
                    XElement ABFAFOLGE = new XElement("ABFAFOLGE");
                    ABFAFOLGE.Value = record.ABFAFOLGE;
                    row.Add(ABFAFOLGE);
                    XElement ABFAGANG = new XElement("ABFAGANG");
                    ABFAGANG.Value = record.ABFAGANG;
                    row.Add(ABFAGANG);
                    XElement ABFBZAGANG = new XElement("ABFBZAGANG");
                    ABFBZAGANG.Value = record.ABFBZAGANG;
                    row.Add(ABFBZAGANG);
                    XElement ABFSOLLSTART = new XElement("ABFSOLLSTART");
                    ABFSOLLSTART.Value = record.ABFSOLLSTART;
                    row.Add(ABFSOLLSTART);
                    // ABFSOLLDAT is the last element of each row, matching the declaration order
                    // of the columns above.
                    XElement ABFSOLLDAT = new XElement("ABFSOLLDAT");
                    ABFSOLLDAT.Value = record.ABFSOLLDAT;
                    row.Add(ABFSOLLDAT);
                    root.Add(row);
                }
                // The document text goes to the file only here, after all rows are built, so a
                // failure in the loop leaves the new file empty.
                fileneu.Write(xmlDoc);
                fileneu.Close();
                fileneu.Dispose();
            }
            catch (Exception)
            {
                // Closes the file and passes the original exception on, as in ABAUFM.
                if (fileneu != null) fileneu.Dispose();
                throw;
            }
        }
    }
}
