/*
 * Maps the WAFARBEN table to a LINQ to SQL entity built on TBBASE, with string columns that
 * default to "0" and a PHOTO column that defaults to "YES". Every setter skips equal values and
 * otherwise brackets the store with the changing and changed notifications, which this class calls
 * but does not declare. ConvertToFile follows the same steps as the VKPOS_EXT export: choose a
 * path and root name from filep and setguid, create the WAFARBEN folder, replace any existing file
 * and write one WAFARBEN element per entity of the given list.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

using System.IO;

using System.Windows;


using System.IO.IsolatedStorage;

using System.Xml;
using System.Xml.Linq;

using System.Xml.Serialization;

namespace OBVEZO.DataBase.CE
{
    [Table(Name="WAFARBEN")]
    public class WAFARBEN : TBBASE
    {
        /// <summary>
        /// All fields start with a non-null default, so a new entity has "0" in every column and
        /// "YES" as its photo before anything is assigned.
        /// </summary>
        private string _MAINKEY = "0";
        private string _Photo = "YES";
        private string _WAFMANDANT = "0";
        private string _WAFKUNDNR = "0";
        private string _WAFART = "0";
        private string _WAFVAR = "0";
        private string _WAFZUART = "0";
        private string _WAFZUSATZ = "0";
        private string _WAFCOLORIT = "0";
        private string _WAFBEZ = "0";

        public WAFARBEN()
        {
        }

        /// <summary>
        /// Primary key column that may not be null; LINQ to SQL identifies the row by it.
        /// </summary>
        [Column(IsPrimaryKey=true, CanBeNull=false)]
        public string MAINKEY
        {
            get
            {
                return this._MAINKEY;
            }
            set
            {
                // As in VKPOS_EXT, the changing notification comes before the new value is stored
                // and the changed notification after it.
                if ((value != this._MAINKEY))
                {
                    this.NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    this.NotifyPropertyChanged("MAINKEY");
                }
            }
        }

 
        /// <summary>
        /// Unlike Photo in VKPOS_EXT, PHOTO here carries a Column attribute, so its value is stored
        /// in the table along with the other columns.
        /// </summary>
        [Column]
        public string PHOTO
        {
            get { return this._Photo; }
            set
            {
                if ((value != this._Photo))
                {
                    this.NotifyPropertyChanging("PHOTO");
                    this._Photo = value;
                    this.NotifyPropertyChanged("PHOTO");
                }
            }
        }

        /// <summary>
        /// The following columns copy MAINKEY's setter pattern, differing only in field and
        /// property name; as string columns they allow null.
        /// </summary>
        [Column]
        public string WAFMANDANT
        {
            get
            {
                return this._WAFMANDANT;
            }
            set
            {
                if ((value != this._WAFMANDANT))
                {
                    this.NotifyPropertyChanging("WAFMANDANT");
                    this._WAFMANDANT = value;
                    this.NotifyPropertyChanged("WAFMANDANT");
                }
            }
        }

 
        [Column]
        public string WAFKUNDNR
        {
            get
            {
                return this._WAFKUNDNR;
            }
            set
            {
                if ((value != this._WAFKUNDNR))
                {
                    this.NotifyPropertyChanging("WAFKUNDNR");
                    this._WAFKUNDNR = value;
                    this.NotifyPropertyChanged("WAFKUNDNR");
                }
            }
        }

        [Column]
        public string WAFART
        {
            get
            {
                return this._WAFART;
            }
            set
            {
                if ((value != this._WAFART))
                {
                    this.NotifyPropertyChanging("WAFART");
                    this._WAFART = value;
                    this.NotifyPropertyChanged("WAFART");
                }
            }
        }
         
        [Column]
        public string WAFVAR
        {
            get
            {
                return this._WAFVAR;
            }
            set
            {
                if ((value != this._WAFVAR))
                {
                    this.NotifyPropertyChanging("WAFVAR");
                    this._WAFVAR = value;
                    this.NotifyPropertyChanged("WAFVAR");
                }
            }
        }

        [Column]
        public string WAFZUART
        {
            get
            {
                return this._WAFZUART;
            }
            set
            {
                if ((value != this._WAFZUART))
                {
                    this.NotifyPropertyChanging("WAFZUART");
                    this._WAFZUART = value;
                    this.NotifyPropertyChanged("WAFZUART");
                }
            }
        }
         
        [Column]
        public string WAFZUSATZ
        {
            get
            {
                return this._WAFZUSATZ;
            }
            set
            {
                if ((value != this._WAFZUSATZ))
                {
                    this.NotifyPropertyChanging("WAFZUSATZ");
                    this._WAFZUSATZ = value;
                    this.NotifyPropertyChanged("WAFZUSATZ");
                }
            }
        }
         
        [Column]
        public string WAFCOLORIT
        {
            get
            {
                return this._WAFCOLORIT;
            }
            set
            {
                if ((value != this._WAFCOLORIT))
                {
                    this.NotifyPropertyChanging("WAFCOLORIT");
                    this._WAFCOLORIT = value;
                    this.NotifyPropertyChanged("WAFCOLORIT");
                }
            }
        }
        
        [Column]
        public string WAFBEZ
        {
            get
            {
                return this._WAFBEZ;
            }
            set
            {
                if ((value != this._WAFBEZ))
                {
                    this.NotifyPropertyChanging("WAFBEZ");
                    this._WAFBEZ = value;
                    this.NotifyPropertyChanged("WAFBEZ");
                }
            }
        }
        
        /// <summary>
        /// Row-version column that LINQ to SQL checks on update to detect concurrent changes; the
        /// class itself never reads it.
        /// </summary>
        [Column(IsVersion=true)]
        private Binary _version;
        
        // Add for DataSync 
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<WAFARBEN> ListInput, string filep = "", string setguid = "")
        {
            // Exports ListInput, not this instance; filep and setguid must be non-null because
            // both are trimmed.
            StreamWriter SW = null;
            try
            {
                // With filep blank, the path is the WAFARBEN folder plus "WAFARBEN", setguid and
                // ".xml", setguid being generated first if it is blank too; e.g. setguid "B7"
                // gives Data\PhoneDB\WAFARBEN\WAFARBENB7.xml.
                string fullpath = filep;
                if (filep.Trim() == "")
                {
                   if( setguid.Trim() == "") setguid = System.Guid.NewGuid().ToString();
                    fullpath = "Data\\PhoneDB\\WAFARBEN\\WAFARBEN" + setguid + ".xml";
 
                }
                string folder = "Data\\PhoneDB\\WAFARBEN";
                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }
                // Deleting an existing file first means CreateFile starts from an empty file, so
                // the document written below is the whole content.
                if (ISO.FileExists(fullpath))
                    ISO.DeleteFile(fullpath);                
                SW = new StreamWriter(ISO.CreateFile(fullpath));

                XDocument xdoc = new XDocument();
 
                // The root stays "WAFARBEN" only when filep was supplied and setguid is blank;
                // otherwise it is "ITX" plus setguid, e.g. "ITXB7", the prefix keeping the element
                // name starting with a letter.
                XElement root = new XElement("WAFARBEN");
                if (setguid.Trim() != "")
                {
                    root = new XElement("ITX" + setguid);
                }
                xdoc.Add(root);
                // Child elements follow the order of the properties above; an empty list writes
                // just the root element.
                foreach (WAFARBEN itm in ListInput)
                {
  
                    XElement row = new XElement("WAFARBEN");
                    // MAINKEY carries the row's key, and PHOTO is not exported at all.
                    XElement XMAINKEY = new XElement("MAINKEY");
                    XMAINKEY.Value = itm.MAINKEY;
                    row.Add(XMAINKEY);
                    XElement XWAFMANDANT = new XElement("WAFMANDANT");
                    XWAFMANDANT.Value = itm.WAFMANDANT;
                    row.Add(XWAFMANDANT);
                    XElement XWAFKUNDNR = new XElement("WAFKUNDNR");
                    XWAFKUNDNR.Value = itm.WAFKUNDNR;
                    row.Add(XWAFKUNDNR);
                    XElement XWAFART = new XElement("WAFART");
                    XWAFART.Value = itm.WAFART;
                    row.Add(XWAFART);
                    XElement XWAFVAR = new XElement("WAFVAR");
                    XWAFVAR.Value = itm.WAFVAR;
                    row.Add(XWAFVAR);
                    XElement XWAFZUART = new XElement("WAFZUART");
                    XWAFZUART.Value = itm.WAFZUART;
                    row.Add(XWAFZUART);
                    XElement XWAFZUSATZ = new XElement("WAFZUSATZ");
                    XWAFZUSATZ.Value = itm.WAFZUSATZ;
                    row.Add(XWAFZUSATZ);
                    XElement XWAFCOLORIT = new XElement("WAFCOLORIT");
                    XWAFCOLORIT.Value = itm.WAFCOLORIT;
                    row.Add(XWAFCOLORIT);
                    XElement XWAFBEZ = new XElement("WAFBEZ");
                    XWAFBEZ.Value = itm.WAFBEZ;
                    row.Add(XWAFBEZ);
                 
                    root.Add(row);
                }
                // Write emits the document's string form; Close flushes and closes the underlying
                // isolated storage stream.
                SW.Write(xdoc);
                SW.Close();
                SW.Dispose();
            }
            catch (Exception)
            {
                // Releases the stream on failure, then rethrows the original exception unchanged
                // so the caller sees the real cause.
                if (SW != null) SW.Dispose();
                throw;
            }
        }
    }
}
