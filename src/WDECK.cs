/*
 * Maps one row of the WDECK table for LINQ to SQL and exports lists of such rows to XML in
 * isolated storage. Every mapped value is a string column whose setter calls
 * NotifyPropertyChanging before storing a new value and NotifyPropertyChanged after it, and does
 * nothing when the value is unchanged. ConvertToFile takes an isolated store and a collection, and
 * picks a file path and root name from its optional arguments. It builds the whole XDocument in
 * memory, then replaces any existing file with it in one write. It reads only the records passed
 * in, never the instance it is called on.
 */
using System;
using System.Windows;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Linq;

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.ObjectModel;

using OBVEZO;
using OBVEZO.DataBase.CE;


namespace OBVEZO.DataBase.CE
{
    /// <summary>
    /// The Table name ties this class to the WDECK table, and each property marked Column below
    /// maps to a column of the same name. MAINKEY, marked IsPrimaryKey, is what LINQ to SQL uses to
    /// find the row for updates and deletes.
    /// </summary>
    [Table(Name = "WDECK")]
    public class WDECK : TBBASE
    {
        /// <summary>
        /// LINQ to SQL fills this row version itself on insert and update and compares it when
        /// changes are submitted, so a row changed elsewhere since it was read makes the submit
        /// fail with a change conflict. Nothing here reads or sets it, and the export does not
        /// write it.
        /// </summary>
        [Column(IsVersion = true)]
        private Binary _version;

        /// <summary>
        /// New instances start with MAINKEY "0". Two unsaved records left at the default share that
        /// primary key and would collide on insert, so callers need to assign distinct keys.
        /// </summary>
        private string _MAINKEY = "0";
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        public string MAINKEY
        {
            get { return _MAINKEY; }
            set
            {
                // String != compares by value, so assigning an equal string raises no
                // notifications and leaves change tracking untouched. Assigning null over a
                // non-null value counts as a change.
                if (value != _MAINKEY)
                {
                    // The changing notice goes out while the old value is still stored, and the
                    // changed notice only after the assignment. Swapping them would show the new
                    // value to listeners of both.
                    NotifyPropertyChanging("MAINKEY");
                    _MAINKEY = value;
                    NotifyPropertyChanged("MAINKEY");
                }
            }
        }
        /// <summary>
        /// PHOTO defaults to "YES" rather than "0" like the other columns. It is a mapped column,
        /// but ConvertToFile writes no element for it, so exported records omit it.
        /// </summary>
        private string _Photo = "YES";
        [Column()]
        public string PHOTO
        {
            get { return _Photo; }
            set
            {
                if (value != _Photo)
                {
                    NotifyPropertyChanging("PHOTO");
                    _Photo = value;
                    NotifyPropertyChanged("PHOTO");
                }
            }
        }

        /// <summary>
        /// The remaining columns follow the MAINKEY pattern exactly: string storage defaulting to
        /// "0", a value comparison in the setter, and notification names equal to the property
        /// names.
        /// </summary>
        private string _WDMANDANT = "0";
        [Column()]
        public string WDMANDANT
        {
            get { return _WDMANDANT; }
            set
            {
                if (value != _WDMANDANT)
                {
                    NotifyPropertyChanging("WDMANDANT");
                    _WDMANDANT = value;
                    NotifyPropertyChanged("WDMANDANT");
                }
            }
        }

        private string _WDSA = "0";
        [Column()]
        public string WDSA
        {
            get { return _WDSA; }
            set
            {
                if (value != _WDSA)
                {
                    NotifyPropertyChanging("WDSA");
                    _WDSA = value;
                    NotifyPropertyChanged("WDSA");
                }
            }
        }

        private string _WDAUFKRS = "0";
        [Column()]
        public string WDAUFKRS
        {
            get { return _WDAUFKRS; }
            set
            {
                if (value != _WDAUFKRS)
                {
                    NotifyPropertyChanging("WDAUFKRS");
                    _WDAUFKRS = value;
                    NotifyPropertyChanged("WDAUFKRS");
                }
            }
        }

        private string _WDAUFLFD = "0";
        [Column()]
        public string WDAUFLFD
        {
            get { return _WDAUFLFD; }
            set
            {
                if (value != _WDAUFLFD)
                {
                    NotifyPropertyChanging("WDAUFLFD");
                    _WDAUFLFD = value;
                    NotifyPropertyChanged("WDAUFLFD");
                }
            }
        }

        private string _WDAUFPOS = "0";
        [Column()]
        public string WDAUFPOS
        {
            get { return _WDAUFPOS; }
            set
            {
                if (value != _WDAUFPOS)
                {
                    NotifyPropertyChanging("WDAUFPOS");
                    _WDAUFPOS = value;
                    NotifyPropertyChanged("WDAUFPOS");
                }
            }
        }

        private string _WDTYP = "0";
        [Column()]
        public string WDTYP
        {
            get { return _WDTYP; }
            set
            {
                if (value != _WDTYP)
                {
                    NotifyPropertyChanging("WDTYP");
                    _WDTYP = value;
                    NotifyPropertyChanged("WDTYP");
                }
            }
        }

        private string _WDUPOS = "0";
        [Column()]
        public string WDUPOS
        {
            get { return _WDUPOS; }
            set
            {
                if (value != _WDUPOS)
                {
                    NotifyPropertyChanging("WDUPOS");
                    _WDUPOS = value;
                    NotifyPropertyChanged("WDUPOS");
                }
            }
        }

        private string _WDWAKZ = "0";
        [Column()]
        public string WDWAKZ
        {
            get { return _WDWAKZ; }
            set
            {
                if (value != _WDWAKZ)
                {
                    NotifyPropertyChanging("WDWAKZ");
                    _WDWAKZ = value;
                    NotifyPropertyChanged("WDWAKZ");
                }
            }
        }

        private string _WDART = "0";
        [Column()]
        public string WDART
        {
            get { return _WDART; }
            set
            {
                if (value != _WDART)
                {
                    NotifyPropertyChanging("WDART");
                    _WDART = value;
                    NotifyPropertyChanged("WDART");
                }
            }
        }

        private string _WDDESS = "0";
        [Column()]
        public string WDDESS
        {
            get { return _WDDESS; }
            set
            {
                if (value != _WDDESS)
                {
                    NotifyPropertyChanging("WDDESS");
                    _WDDESS = value;
                    NotifyPropertyChanged("WDDESS");
                }
            }
        }

        private string _WDCOLORIT = "0";
        [Column()]
        public string WDCOLORIT
        {
            get { return _WDCOLORIT; }
            set
            {
                if (value != _WDCOLORIT)
                {
                    NotifyPropertyChanging("WDCOLORIT");
                    _WDCOLORIT = value;
                    NotifyPropertyChanged("WDCOLORIT");
                }
            }
        }

        private string _WDFARBE = "0";
        [Column()]
        public string WDFARBE
        {
            get { return _WDFARBE; }
            set
            {
                if (value != _WDFARBE)
                {
                    NotifyPropertyChanging("WDFARBE");
                    _WDFARBE = value;
                    NotifyPropertyChanged("WDFARBE");
                }
            }
        }

        private string _WDBESCHICH = "0";
        [Column()]
        public string WDBESCHICH
        {
            get { return _WDBESCHICH; }
            set
            {
                if (value != _WDBESCHICH)
                {
                    NotifyPropertyChanging("WDBESCHICH");
                    _WDBESCHICH = value;
                    NotifyPropertyChanged("WDBESCHICH");
                }
            }
        }

        private string _WDVAR = "0";
        [Column()]
        public string WDVAR
        {
            get { return _WDVAR; }
            set
            {
                if (value != _WDVAR)
                {
                    NotifyPropertyChanging("WDVAR");
                    _WDVAR = value;
                    NotifyPropertyChanged("WDVAR");
                }
            }
        }

        /// <summary>
        /// WDDAT is kept as plain text like the rest; nothing in this class parses or checks its
        /// format.
        /// </summary>
        private string _WDDAT = "0";
        [Column()]
        public string WDDAT
        {
            get { return _WDDAT; }
            set
            {
                if (value != _WDDAT)
                {
                    NotifyPropertyChanging("WDDAT");
                    _WDDAT = value;
                    NotifyPropertyChanged("WDDAT");
                }
            }
        }

        private string _WDLO = "0";
        [Column()]
        public string WDLO
        {
            get { return _WDLO; }
            set
            {
                if (value != _WDLO)
                {
                    NotifyPropertyChanging("WDLO");
                    _WDLO = value;
                    NotifyPropertyChanged("WDLO");
                }
            }
        }

        private string _WDBEDARF = "0";
        [Column()]
        public string WDBEDARF
        {
            get { return _WDBEDARF; }
            set
            {
                if (value != _WDBEDARF)
                {
                    NotifyPropertyChanging("WDBEDARF");
                    _WDBEDARF = value;
                    NotifyPropertyChanged("WDBEDARF");
                }
            }
        }

        private string _WDZUGET = "0";
        [Column()]
        public string WDZUGET
        {
            get { return _WDZUGET; }
            set
            {
                if (value != _WDZUGET)
                {
                    NotifyPropertyChanging("WDZUGET");
                    _WDZUGET = value;
                    NotifyPropertyChanged("WDZUGET");
                }
            }
        }

        private string _WDRESERV = "0";
        [Column()]
        public string WDRESERV
        {
            get { return _WDRESERV; }
            set
            {
                if (value != _WDRESERV)
                {
                    NotifyPropertyChanging("WDRESERV");
                    _WDRESERV = value;
                    NotifyPropertyChanged("WDRESERV");
                }
            }
        }

        private string _WDPRART = "0";
        [Column()]
        public string WDPRART
        {
            get { return _WDPRART; }
            set
            {
                if (value != _WDPRART)
                {
                    NotifyPropertyChanging("WDPRART");
                    _WDPRART = value;
                    NotifyPropertyChanged("WDPRART");
                }
            }
        }

        private string _WDPRVAR = "0";
        [Column()]
        public string WDPRVAR
        {
            get { return _WDPRVAR; }
            set
            {
                if (value != _WDPRVAR)
                {
                    NotifyPropertyChanging("WDPRVAR");
                    _WDPRVAR = value;
                    NotifyPropertyChanged("WDPRVAR");
                }
            }
        }
        #region Convert To File
        /// <summary>
        /// Writes ListInput as one XML file under isolated storage. filep, when given, is used as
        /// the full file path. When filep is empty, the name is built from setguid, and a new GUID
        /// is used if setguid is also empty. Any failure closes the file and is passed on to the
        /// caller.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<WDECK> ListInput, string filep = "", string setguid = "")
        {
            // It is declared outside the try so the catch can reach it. It stays null until the
            // file is created, which is how the catch knows whether there is a writer to dispose.
            StreamWriter isostm = null;
            try
            {
                // create xml
                string fileisop = filep;
                // Trim() throws on a null filep or setguid. The exception reaches the caller,
                // and nothing is written.
                if (filep.Trim() == "")
                {
                    // setguid itself is overwritten, not only a local name. The root-name check
                    // below therefore sees the new GUID, so a call with neither filep nor setguid
                    // still gets root "ITX" plus the same GUID that is in the file name.
                    if (setguid.Trim() == "") setguid = Guid.NewGuid().ToString();
                    // Example: setguid "A1" with an empty filep gives
                    // Data\PhoneDB\WDECK\WDECKA1.xml, and the root element becomes ITXA1.
                    fileisop = "Data\\PhoneDB\\WDECK\\WDECK" + setguid + ".xml";
                }

                // Only this folder is ensured to exist. A filep pointing into some other folder
                // gets no directory created for it here.
                string diriso = "Data\\PhoneDB\\WDECK";
                if (!ISO.DirectoryExists(diriso))
                {
                    ISO.CreateDirectory(diriso);
                }

                // The previous file at the path is removed before the new one is opened. If
                // building or writing fails later, the old content is already gone and an empty or
                // partial file may remain.
                if (ISO.FileExists(fileisop))
                    ISO.DeleteFile(fileisop);
                // If an exception is thrown after this point, the catch closes the stream.
                isostm = new StreamWriter(ISO.CreateFile(fileisop));
                // The whole document is built in memory and written in one call after the loop, so
                // memory use grows with the size of ListInput.
                XDocument xdo = new XDocument();
                // document

                XElement xroot = new XElement(@"WDECK");
                
                // With filep given and setguid empty, the root stays WDECK; otherwise it is ITX
                // followed by the GUID text. The prefix keeps the name a valid XML name even
                // though a GUID string may begin with a digit. A setguid containing spaces or
                // other characters not allowed in XML names makes the XElement constructor throw.
                if (setguid.Trim() != "")
                {
                    xroot = new XElement("ITX" + setguid);
                }

                xdo.Add(xroot);
                // An empty ListInput still produces a file holding only the root element. A null
                // ListInput throws here, after the file was created, so that file is left empty.
                foreach (WDECK record in ListInput)
                {
                    // records
                    XElement xrec = new XElement("WDECK");

                    // MAINKEY carries the row's key.
                    XElement MAINKEY = new XElement("MAINKEY");
                    // XElement.Value rejects null with ArgumentNullException, so one record whose
                    // property was set to null aborts the whole export. The "0" defaults never
                    // trigger this.
                    MAINKEY.Value = record.MAINKEY;
                    xrec.Add(MAINKEY);

                    // Each column becomes one child element named exactly as its property, in
                    // declaration order. Renaming or reordering a block changes the file format.
                    XElement _WDMANDANT = new XElement("WDMANDANT");
                    _WDMANDANT.Value = record.WDMANDANT;
                    xrec.Add(_WDMANDANT);

                    XElement _WDSA = new XElement("WDSA");
                    _WDSA.Value = record.WDSA;
                    xrec.Add(_WDSA);

                    XElement _WDAUFKRS = new XElement("WDAUFKRS");
                    _WDAUFKRS.Value = record.WDAUFKRS;
                    xrec.Add(_WDAUFKRS);

                    XElement _WDAUFLFD = new XElement("WDAUFLFD");
                    _WDAUFLFD.Value = record.WDAUFLFD;
                    xrec.Add(_WDAUFLFD);

                    XElement _WDAUFPOS = new XElement("WDAUFPOS");
                    _WDAUFPOS.Value = record.WDAUFPOS;
                    xrec.Add(_WDAUFPOS);

                    XElement _WDTYP = new XElement("WDTYP");
                    _WDTYP.Value = record.WDTYP;
                    xrec.Add(_WDTYP);

                    XElement _WDUPOS = new XElement("WDUPOS");
                    _WDUPOS.Value = record.WDUPOS;
                    xrec.Add(_WDUPOS);

                    XElement _WDWAKZ = new XElement("WDWAKZ");
                    _WDWAKZ.Value = record.WDWAKZ;
                    xrec.Add(_WDWAKZ);

                    XElement _WDART = new XElement("WDART");
                    _WDART.Value = record.WDART;
                    xrec.Add(_WDART);

                    XElement _WDDESS = new XElement("WDDESS");
                    _WDDESS.Value = record.WDDESS;
                    xrec.Add(_WDDESS);

                    XElement _WDCOLORIT = new XElement("WDCOLORIT");
                    _WDCOLORIT.Value = record.WDCOLORIT;
                    xrec.Add(_WDCOLORIT);

                    XElement _WDFARBE = new XElement("WDFARBE");
                    _WDFARBE.Value = record.WDFARBE;
                    xrec.Add(_WDFARBE);

                    XElement _WDBESCHICH = new XElement("WDBESCHICH");
                    _WDBESCHICH.Value = record.WDBESCHICH;
                    xrec.Add(_WDBESCHICH);

                    XElement _WDVAR = new XElement("WDVAR");
                    _WDVAR.Value = record.WDVAR;
                    xrec.Add(_WDVAR);

                    XElement _WDDAT = new XElement("WDDAT");
                    _WDDAT.Value = record.WDDAT;
                    xrec.Add(_WDDAT);

                    XElement _WDLO = new XElement("WDLO");
                    _WDLO.Value = record.WDLO;
                    xrec.Add(_WDLO);

                    XElement _WDBEDARF = new XElement("WDBEDARF");
                    _WDBEDARF.Value = record.WDBEDARF;
                    xrec.Add(_WDBEDARF);

                    XElement _WDZUGET = new XElement("WDZUGET");
                    _WDZUGET.Value = record.WDZUGET;
                    xrec.Add(_WDZUGET);

                    XElement _WDRESERV = new XElement("WDRESERV");
                    _WDRESERV.Value = record.WDRESERV;
                    xrec.Add(_WDRESERV);

                    XElement _WDPRART = new XElement("WDPRART");
                    _WDPRART.Value = record.WDPRART;
                    xrec.Add(_WDPRART);

                    // WDPRVAR is the last element written. A column added to the class is exported
                    // only if a matching block is added to this loop.
                    XElement _WDPRVAR = new XElement("WDPRVAR");
                    _WDPRVAR.Value = record.WDPRVAR;
                    xrec.Add(_WDPRVAR);
                    // add record to the document
                    xroot.Add(xrec);
                }
                // save to file
                isostm.Write(xdo);
                // Close flushes the buffered text into the isolated storage file; without it, the
                // XML could stay in the writer's buffer. The Dispose that follows has nothing left
                // to release.
                isostm.Close();
                isostm.Dispose();

            }
            catch (Exception) { if (isostm != null) isostm.Dispose(); throw; }
        }
        #endregion


    }
}
