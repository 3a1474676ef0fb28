/*
 * Maps rows of the VKPOS table for LINQ to SQL and writes lists of them as XML into isolated
 * storage. It derives from TBBASE and declares no events of its own; every setter calls
 * NotifyPropertyChanging before and NotifyPropertyChanged after changing its backing field, both
 * taken from TBBASE. PHOTO is a mapped column here, with no image helpers, and ConvertToFile
 * writes every column except PHOTO. Files go to the Data\PhoneDB\VKPOS folder unless a path is
 * given, with the same naming and root-element rules as VKKOPF_EXT.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.Linq.Mapping;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Linq;

namespace OBVEZO.DataBase.CE
{
    /// <summary>
    /// Klasse der Datenbanktabelle VKPOS
    /// </summary>
    [Table(Name="VKPOS")]
    public class VKPOS : TBBASE
    {
        // Definition der Felder
        private string _MAINKEY = "0";

        /// <summary>
        /// _Photo defaults to "YES" and backs a property with a different spelling, PHOTO.
        /// </summary>
        private string _Photo = "YES";

        /// <summary>
        /// All column fields start as "0", so a new position that is written or inserted without
        /// values carries "0" rather than null; ConvertToFile depends on this, since XElement.Value
        /// rejects null.
        /// </summary>
        private string _VKPMANDANT = "0";

        private string _VKPAUFKRS = "0";

        private string _VKPAUFLFD = "0";

        private string _VKPAUFPOS = "0";

        private string _VKPNEUDAT = "0";

        private string _VKPKUNDNR = "0";

        private string _VKPARTST = "0";

        private string _VKPKOLL = "0";

        private string _VKPART = "0";

        private string _VKPFARBE = "0";

        /// <summary>
        /// The quantity-like fields are plain strings too: no numeric parsing or range check
        /// happens in this class, so "1,5" and "abc" are stored alike.
        /// </summary>
        private string _VKPMENGE1 = "0";

        private string _VKPMENGE2 = "0";

        private string _VKPRESERV = "0";

        private string _VKPZUGET = "0";

        private string _VKPFREIGE = "0";

        private string _VKPGAUFBEST = "0";

        private string _VKPKOMMISS = "0";

        private string _VKPFAKT = "0";

        private string _VKPVERS = "0";

        private string _VKPEINGET = "0";

        private string _VKPOFFEN = "0";

        private string _VKPMEEH = "0";

        /// <summary>
        /// _VKPLIEFTERM is the last field and is written last in each row element.
        /// </summary>
        private string _VKPLIEFTERM = "0";
        /// <summary>
        /// So wird der Inhalt der VKPOS Datenbanktabelle auf den isolated Storage geschrieben.
        /// </summary>
        /// <param name="setguid">wurd GUID hier genommen ist er immer dort sichtbar wen es mehrere Daystellungen in der App git</param>
		/// <param name="ISO">wichtig zum speichern auf den isolated storage siehe isolated storage</param>
		/// <param name="ListInput">ist der Datensatz welcher auf den isolated storage gespeichert wird der Observable collection</param>
        /// <param name="filep">Dateipfad auf den isolated storage wo  die Datei gepeichert wird</param>
		///Beispiel GUID:= DateTime.Now.TimeOfDay.ToString();
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<VKPOS> ListInput, string filep = "", string setguid = "")
        {
            // As in VKKOPF_EXT, any exception closes the file and is passed on to the caller.
            StreamWriter writer = null;
            try
            {
                // A non-blank filep is taken as the full path, and the generated name below is
                // skipped.
                string FilePath = filep;
                if (filep.Trim() == "")
                {
                    // A GUID is made only when filep is blank and setguid is blank; with filep
                    // given and setguid blank, setguid stays blank and the root keeps the table
                    // name.
                    if (setguid.Trim() == "") setguid = Guid.NewGuid().ToString();
                    // For a GUID g the default path is Data\PhoneDB\VKPOS\VKPOS followed by g and
                    // .xml, so each call with blank arguments creates a new file instead of
                    // replacing an earlier one.
                    FilePath = @"Data\PhoneDB\VKPOS\VKPOS" + setguid + ".xml";
                } 
                // The default folder is made on demand, so the first call with blank filep also
                // works on an empty store.
                string folder = @"Data\PhoneDB\VKPOS";
                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }
                // Deleting first means a repeated call with the same filep or setguid replaces
                // that file instead of appending to it.
                if (ISO.FileExists(FilePath))
                    ISO.DeleteFile(FilePath);
                // CreateFile comes before any XML is built, so a later failure leaves an empty
                // file at FilePath; the writer owns the stream and closes it when disposed.
                writer = new StreamWriter(ISO.CreateFile(FilePath));
                XDocument xdoc = new XDocument();
                // The default root name equals the row element name, so without setguid the root
                // and its children are all called VKPOS.
                XElement root = new XElement("VKPOS");
                // setguid becomes part of an XML element name, so it may only contain characters
                // valid there; otherwise XElement throws and the catch leaves the already created
                // file empty and rethrows.
                if (setguid.Trim() != "")
                {
                     root = new XElement("ITX" + setguid);
                }
                xdoc.Add(root);
                // Rows are written in the order ListInput yields them; an empty collection gives
                // only the empty root, and a null ListInput throws here.
                foreach (VKPOS record in ListInput)
                {
                    // Each row element gets 24 children, MAINKEY plus the 23 VKP columns in
                    // declaration order; PHOTO is not among them.
                    XElement row = new XElement("VKPOS");
                    XElement XMAINKEY = new XElement("MAINKEY");
                    // A null value in any column throws at its assignment, so the whole file stays
                    // empty once the catch runs.
                    XMAINKEY.Value = record.MAINKEY;
                    row.Add(XMAINKEY);
                    XElement XVKPMANDANT = new XElement("VKPMANDANT");
                    XVKPMANDANT.Value = record.VKPMANDANT;
                    row.Add(XVKPMANDANT);
                    XElement XVKPAUFKRS = new XElement("VKPAUFKRS");
                    XVKPAUFKRS.Value = record.VKPAUFKRS;
                    row.Add(XVKPAUFKRS);
                    XElement XVKPAUFLFD = new XElement("VKPAUFLFD");
                    XVKPAUFLFD.Value = record.VKPAUFLFD;
                    row.Add(XVKPAUFLFD);
                    XElement XVKPAUFPOS = new XElement("VKPAUFPOS");
                    XVKPAUFPOS.Value = record.VKPAUFPOS;
                    row.Add(XVKPAUFPOS);
                    XElement XVKPNEUDAT = new XElement("VKPNEUDAT");
                    XVKPNEUDAT.Value = record.VKPNEUDAT;
                    row.Add(XVKPNEUDAT);
                    XElement XVKPKUNDNR = new XElement("VKPKUNDNR");
                    XVKPKUNDNR.Value = record.VKPKUNDNR;
                    row.Add(XVKPKUNDNR);
                    XElement XVKPARTST = new XElement("VKPARTST");
                    XVKPARTST.Value = record.VKPARTST;
                    row.Add(XVKPARTST);
                    XElement XVKPKOLL = new XElement("VKPKOLL");
                    XVKPKOLL.Value = record.VKPKOLL;
                    row.Add(XVKPKOLL);
                    XElement XVKPART = new XElement("VKPART");
                    XVKPART.Value = record.VKPART;
                    row.Add(XVKPART);
                    XElement XVKPFARBE = new XElement("VKPFARBE");
                    XVKPFARBE.Value = record.VKPFARBE;
                    row.Add(XVKPFARBE);
                    XElement XVKPMENGE1 = new XElement("VKPMENGE1");
                    // Values are copied as text, so quantities keep whatever format they had, such
                    // as "1,5", with no conversion.
                    XVKPMENGE1.Value = record.VKPMENGE1;
                    row.Add(XVKPMENGE1);
                    XElement XVKPMENGE2 = new XElement("VKPMENGE2");
                    XVKPMENGE2.Value = record.VKPMENGE2;
                    row.Add(XVKPMENGE2);
                    XElement XVKPRESERV = new XElement("VKPRESERV");
                    XVKPRESERV.Value = record.VKPRESERV;
                    row.Add(XVKPRESERV);
                    XElement XVKPZUGET = new XElement("VKPZUGET");
                    XVKPZUGET.Value = record.VKPZUGET;
                    row.Add(XVKPZUGET);
                    XElement XVKPFREIGE = new XElement("VKPFREIGE");
                    XVKPFREIGE.Value = record.VKPFREIGE;
                    row.Add(XVKPFREIGE);
                    XElement XVKPGAUFBEST = new XElement("VKPGAUFBEST");
                    XVKPGAUFBEST.Value = record.VKPGAUFBEST;
                    row.Add(XVKPGAUFBEST);
                    XElement XVKPKOMMISS = new XElement("VKPKOMMISS");
                    XVKPKOMMISS.Value = record.VKPKOMMISS;
                    row.Add(XVKPKOMMISS);
                    XElement XVKPFAKT = new XElement("VKPFAKT");
                    XVKPFAKT.Value = record.VKPFAKT;
                    row.Add(XVKPFAKT);
                    XElement XVKPVERS = new XElement("VKPVERS");
                    XVKPVERS.Value = record.VKPVERS;
                    row.Add(XVKPVERS);
                    XElement XVKPEINGET = new XElement("VKPEINGET");
                    XVKPEINGET.Value = record.VKPEINGET;
                    row.Add(XVKPEINGET);
                    XElement XVKPOFFEN = new XElement("VKPOFFEN");
                    XVKPOFFEN.Value = record.VKPOFFEN;
                    row.Add(XVKPOFFEN);
                    XElement XVKPMEEH = new XElement("VKPMEEH");
                    XVKPMEEH.Value = record.VKPMEEH;
                    row.Add(XVKPMEEH);
                    XElement XVKPLIEFTERM = new XElement("VKPLIEFTERM");
                    XVKPLIEFTERM.Value = record.VKPLIEFTERM;
                    row.Add(XVKPLIEFTERM);
                    // The row joins the tree only after all its children are set, so a throw while
                    // filling a row never leaves a half-filled row in the tree.
                    root.Add(row);
                }
                // The text written is xdoc.ToString(): indented XML without an XML declaration.
                writer.Write(xdoc);
                // Close flushes the text to the file; Dispose after it has no further effect.
                writer.Close();
                writer.Dispose();
            }
            catch (Exception)
            {
                // Disposing here closes the stream so that a rethrown failure does not keep the
                // file open.
                if (writer != null) writer.Dispose();
                throw;
            }
        }
        #region OBVEZO Datenbank Felder Maintenace und Wartung

        /// <summary>
        /// LINQ to SQL fills and checks this version value for optimistic concurrency on update and
        /// delete; the class never touches it.
        /// </summary>
        [Column(IsVersion = true)]
        private System.Data.Linq.Binary _version;

        /// <summary>
        /// MAINKEY is the primary key, and the column may not be null; the setter itself accepts
        /// any string.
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
                // String != compares content, so setting an equal string raises no event and the
                // tracker records no change.
                if ((value != this._MAINKEY))
                {
                    // Changing comes before the field is overwritten so the change tracker can
                    // still see the old value.
                    this.NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    this.NotifyPropertyChanged("MAINKEY");
                }
            }
        }

        [Column]
        public string PHOTO
        {
            get
            {
                return this._Photo;
            }
            set
            {
                if ((value != this._Photo))
                {
                    // The event names the property as PHOTO, exactly as declared, because bindings
                    // and the tracker match on that name.
                    this.NotifyPropertyChanging("PHOTO");
                    this._Photo = value;
                    this.NotifyPropertyChanged("PHOTO");
                }
            }
        }

        /// <summary>
        /// A Column attribute without a Name maps to a column named after the property, here
        /// VKPMANDANT.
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
                    this.NotifyPropertyChanged("VKPMANDANT");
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
                    this.NotifyPropertyChanged("VKPAUFKRS");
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
                    this.NotifyPropertyChanged("VKPAUFLFD");
                }
            }
        }

        /// <summary>
        /// VKPAUFPOS is mapped like the other columns but is not part of the primary key; only
        /// MAINKEY is.
        /// </summary>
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
                    this.NotifyPropertyChanged("VKPAUFPOS");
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
                    this.NotifyPropertyChanged("VKPNEUDAT");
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
                    this.NotifyPropertyChanged("VKPKUNDNR");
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
                    this.NotifyPropertyChanged("VKPARTST");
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
                    this.NotifyPropertyChanged("VKPKOLL");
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
                    this.NotifyPropertyChanged("VKPART");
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
                    this.NotifyPropertyChanged("VKPFARBE");
                }
            }
        }

        /// <summary>
        /// Setting null passes the != check against "0", raises both events and stores null; a
        /// later ConvertToFile then throws at this column.
        /// </summary>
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
                    this.NotifyPropertyChanged("VKPMENGE1");
                }
            }
        }

        [Column]
        public string VKPMENGE2
        {
            get
            {
                return this._VKPMENGE2;
            }
            set
            {
                if ((value != this._VKPMENGE2))
                {
                    this.NotifyPropertyChanging("VKPMENGE2");
                    this._VKPMENGE2 = value;
                    this.NotifyPropertyChanged("VKPMENGE2");
                }
            }
        }

        [Column]
        public string VKPRESERV
        {
            get
            {
                return this._VKPRESERV;
            }
            set
            {
                if ((value != this._VKPRESERV))
                {
                    this.NotifyPropertyChanging("VKPRESERV");
                    this._VKPRESERV = value;
                    this.NotifyPropertyChanged("VKPRESERV");
                }
            }
        }

        [Column]
        public string VKPZUGET
        {
            get
            {
                return this._VKPZUGET;
            }
            set
            {
                if ((value != this._VKPZUGET))
                {
                    this.NotifyPropertyChanging("VKPZUGET");
                    this._VKPZUGET = value;
                    this.NotifyPropertyChanged("VKPZUGET");
                }
            }
        }

        [Column]
        public string VKPFREIGE
        {
            get
            {
                return this._VKPFREIGE;
            }
            set
            {
                if ((value != this._VKPFREIGE))
                {
                    this.NotifyPropertyChanging("VKPFREIGE");
                    this._VKPFREIGE = value;
                    this.NotifyPropertyChanged("VKPFREIGE");
                }
            }
        }

        /// <summary>
        /// Every setter follows the same steps: compare, raise Changing, assign, raise Changed, and
        /// skip all of them when the value is unchanged.
        /// </summary>
        [Column]
        public string VKPGAUFBEST
        {
            get
            {
                return this._VKPGAUFBEST;
            }
            set
            {
                if ((value != this._VKPGAUFBEST))
                {
                    this.NotifyPropertyChanging("VKPGAUFBEST");
                    this._VKPGAUFBEST = value;
                    this.NotifyPropertyChanged("VKPGAUFBEST");
                }
            }
        }

        [Column]
        public string VKPKOMMISS
        {
            get
            {
                return this._VKPKOMMISS;
            }
            set
            {
                if ((value != this._VKPKOMMISS))
                {
                    this.NotifyPropertyChanging("VKPKOMMISS");
                    this._VKPKOMMISS = value;
                    this.NotifyPropertyChanged("VKPKOMMISS");
                }
            }
        }

        [Column]
        public string VKPFAKT
        {
            get
            {
                return this._VKPFAKT;
            }
            set
            {
                if ((value != this._VKPFAKT))
                {
                    this.NotifyPropertyChanging("VKPFAKT");
                    this._VKPFAKT = value;
                    this.NotifyPropertyChanged("VKPFAKT");
                }
            }
        }

        [Column]
        public string VKPVERS
        {
            get
            {
                return this._VKPVERS;
            }
            set
            {
                if ((value != this._VKPVERS))
                {
                    this.NotifyPropertyChanging("VKPVERS");
                    this._VKPVERS = value;
                    this.NotifyPropertyChanged("VKPVERS");
                }
            }
        }

        [Column]
        public string VKPEINGET
        {
            get
            {
                return this._VKPEINGET;
            }
            set
            {
                // Both notify calls run even when the object is not attached to a data context;
                // what they do then depends on TBBASE.
                if ((value != this._VKPEINGET))
                {
                    this.NotifyPropertyChanging("VKPEINGET");
                    this._VKPEINGET = value;
                    this.NotifyPropertyChanged("VKPEINGET");
                }
            }
        }

        [Column]
        public string VKPOFFEN
        {
            get
            {
                return this._VKPOFFEN;
            }
            set
            {
                if ((value != this._VKPOFFEN))
                {
                    this.NotifyPropertyChanging("VKPOFFEN");
                    this._VKPOFFEN = value;
                    this.NotifyPropertyChanged("VKPOFFEN");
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
                    this.NotifyPropertyChanged("VKPMEEH");
                }
            }
        }

        /// <summary>
        /// A column added after this one needs its own field, a Column property like this one and a
        /// matching element in ConvertToFile, or it is kept in the database but left out of the XML
        /// file.
        /// </summary>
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
                    this.NotifyPropertyChanged("VKPLIEFTERM");
                }
            }
        }

        #endregion
        
        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to create instances when it
        /// materializes rows; the field defaults apply before it runs.
        /// </summary>
        public VKPOS()
		{
            
		}
	}
}
