/*
 * Maps two LINQ to SQL tables, WASTAMM and WBDAT, to entity classes. Their string columns default
 * to "0", and their setters raise change notifications through the base class only when a value
 * actually differs. Each class also has ConvertToFile, which writes a collection of its own rows
 * to isolated storage as one XML document: one child element per record and one grandchild per
 * exported column. The file name and the root element name both come from the optional filep and
 * setguid arguments. ConvertToFile reads only its arguments, never the instance it is called on,
 * so any instance can serve as the entry point.
 */
using System;


using System.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using System.Xml.XPath;
using System.IO;
using System.IO.IsolatedStorage;

namespace OBVEZO.DataBase.CE
{
        /// <summary>
        /// Row of the WASTAMM table. NotifyPropertyChanging and NotifyPropertyChanged are inherited
        /// from TBBASE, and every column setter below uses them in the same order: changing,
        /// assign, changed.
        /// </summary>
        [Table(Name = "WASTAMM")]
        public class WASTAMM : TBBASE
        {
            #region private members  
            /// <summary>
            /// Backing fields start at "0" rather than null, so a fresh instance can be exported by
            /// ConvertToFile without setting every column, since assigning null to XElement.Value
            /// throws.
            /// </summary>
            private string _MAINKEY = "0";
            /// <summary>
            /// PHOTO starts as "YES" and, unlike the other columns, is not written by
            /// ConvertToFile.
            /// </summary>
            private string _Photo = "YES";
            private string _WAMANDANT = "0";
            private string _WAART = "0";
            private string _WAVAR = "0";
            private string _WANEUB = "0";
            private string _WANEUD = "0";
            private string _WABEZ = "0";
            private string _WAFDDIM = "0";
            private string _WARGRQM = "0";
            private string _WABIND = "0";
            private string _WAFBEM = "0";
            private string _WAFBRTL = "0";
            private string _WAFGRQM = "0";
            private string _WAFFDDIK = "0";
            private string _WAFFDDIS = "0";
            private string _WADART = "0";
            private string _WADVAR = "0";
            private string _WAFILLER2 = "0";


            /// <summary>
            /// LINQ to SQL treats this as the row version and uses it for optimistic concurrency
            /// checks on update and delete; it has no public accessor and is not exported.
            /// </summary>
            [Column(IsVersion = true)]
            private Binary _version;
            #endregion
            #region public

            /// <summary>
            /// Primary key. Every new instance starts with the same "0", so each row needs its own
            /// value before two of them are inserted.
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
                    // String != compares by value, so assigning an equal string raises no
                    // notifications; replacing "0" with "0" does nothing.
                    if (value != this._MAINKEY)
                    {
                        // Changing is raised before the field is written and Changed after, so
                        // listeners of the first still see the old value and listeners of the
                        // second see the new one.
                        this.NotifyPropertyChanging("MAINKEY");
                        this._MAINKEY = value;
                        this.NotifyPropertyChanged("MAINKEY");
                    }
                }
            }
            /// <summary>
            /// Mapped like the other columns but omitted from the XML export.
            /// </summary>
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
                        this.NotifyPropertyChanging("PHOTO");
                        this._Photo = value;
                        this.NotifyPropertyChanged("PHOTO");
                    }
                }
            }

            /// <summary>
            /// The remaining column properties repeat the MAINKEY setter pattern, each with its own
            /// field and its column name as the notification string. A new column needs a field, a
            /// property like this one and, to be exported, a matching block in ConvertToFile.
            /// </summary>
            [Column]
            public string WAMANDANT
            {
                get
                {
                    return _WAMANDANT;
                }
                set
                {
                    // Same value-equality guard as MAINKEY, so reassigning the current text is
                    // silent.
                    if ((_WAMANDANT != value))
                    {
                        this.NotifyPropertyChanging("WAMANDANT");
                        _WAMANDANT = value;
                        this.NotifyPropertyChanged("WAMANDANT");
                    }
                }
            }
            [Column]
            public string WAART
            {
                get
                {
                    return _WAART;
                }
                set
                {
                    if ((_WAART != value))
                    {
                        this.NotifyPropertyChanging("WAART");
                        _WAART = value;
                        this.NotifyPropertyChanged("WAART");
                    }
                }
            }
            [Column]
            public string WAVAR
            {
                get
                {
                    return _WAVAR;
                }
                set
                {
                    if ((_WAVAR != value))
                    {
                        this.NotifyPropertyChanging("WAVAR");
                        _WAVAR = value;
                        this.NotifyPropertyChanged("WAVAR");
                    }
                }
            }
            [Column]
            public string WANEUB
            {
                get
                {
                    return _WANEUB;
                }
                set
                {
                    if ((_WANEUB != value))
                    {
                        this.NotifyPropertyChanging("WANEUB");
                        _WANEUB = value;
                        this.NotifyPropertyChanged("WANEUB");
                    }
                }
            }
            [Column]
            public string WANEUD
            {
                get
                {
                    return _WANEUD;
                }
                set
                {
                    if ((_WANEUD != value))
                    {
                        this.NotifyPropertyChanging("WANEUD");
                        _WANEUD = value;
                        this.NotifyPropertyChanged("WANEUD");
                    }
                }
            }
            [Column]
            public string WABEZ
            {
                get
                {
                    return _WABEZ;
                }
                set
                {
                    if ((_WABEZ != value))
                    {
                        this.NotifyPropertyChanging("WABEZ");
                        _WABEZ = value;
                        this.NotifyPropertyChanged("WABEZ");
                    }
                }
            }
            [Column]
            public string WAFDDIM
            {
                get
                {
                    return _WAFDDIM;
                }
                set
                {
                    if ((_WAFDDIM != value))
                    {
                        this.NotifyPropertyChanging("WAFDDIM");
                        _WAFDDIM = value;
                        this.NotifyPropertyChanged("WAFDDIM");
                    }
                }
            }
            [Column]
            public string WARGRQM
            {
                get
                {
                    return _WARGRQM;
                }
                set
                {
                    if ((_WARGRQM != value))
                    {
                        this.NotifyPropertyChanging("WARGRQM");
                        _WARGRQM = value;
                        this.NotifyPropertyChanged("WARGRQM");
                    }
                }
            }
            [Column]
            public string WABIND
            {
                get
                {
                    return _WABIND;
                }
                set
                {
                    if ((_WABIND != value))
                    {
                        this.NotifyPropertyChanging("WABIND");
                        _WABIND = value;
                        this.NotifyPropertyChanged("WABIND");
                    }
                }
            }
            [Column]
            public string WAFBEM
            {
                get
                {
                    return _WAFBEM;
                }
                set
                {
                    if ((_WAFBEM != value))
                    {
                        this.NotifyPropertyChanging("WAFBEM");
                        _WAFBEM = value;
                        this.NotifyPropertyChanged("WAFBEM");
                    }
                }
            }
            [Column]
            public string WAFBRTL
            {
                get
                {
                    return _WAFBRTL;
                }
                set
                {
                    if ((_WAFBRTL != value))
                    {
                        this.NotifyPropertyChanging("WAFBRTL");
                        _WAFBRTL = value;
                        this.NotifyPropertyChanged("WAFBRTL");
                    }
                }
            }
            [Column]
            public string WAFGRQM
            {
                get
                {
                    return _WAFGRQM;
                }
                set
                {
                    if ((_WAFGRQM != value))
                    {
                        this.NotifyPropertyChanging("WAFGRQM");
                        _WAFGRQM = value;
                        this.NotifyPropertyChanged("WAFGRQM");
                    }
                }
            }
            [Column]
            public string WAFFDDIK
            {
                get
                {
                    return _WAFFDDIK;
                }
                set
                {
                    if ((_WAFFDDIK != value))
                    {
                        this.NotifyPropertyChanging("WAFFDDIK");
                        _WAFFDDIK = value;
                        this.NotifyPropertyChanged("WAFFDDIK");
                    }
                }
            }
            [Column]
            public string WAFFDDIS
            {
                get
                {
                    return _WAFFDDIS;
                }
                set
                {
                    if ((_WAFFDDIS != value))
                    {
                        this.NotifyPropertyChanging("WAFFDDIS");
                        _WAFFDDIS = value;
                        this.NotifyPropertyChanged("WAFFDDIS");
                    }
                }
            }
            [Column]
            public string WADART
            {
                get
                {
                    return _WADART;
                }
                set
                {
                    if ((_WADART != value))
                    {
                        this.NotifyPropertyChanging("WADART");
                        _WADART = value;
                        this.NotifyPropertyChanged("WADART");
                    }
                }
            }
            [Column]
            public string WADVAR
            {
                get
                {
                    return _WADVAR;
                }
                set
                {
                    if ((_WADVAR != value))
                    {
                        this.NotifyPropertyChanging("WADVAR");
                        _WADVAR = value;
                        this.NotifyPropertyChanged("WADVAR");
                    }
                }
            }
            /// <summary>
            /// Last exported column; its element comes after WADVAR in each row of the file.
            /// </summary>
            [Column]
            public string WAFILLER2
            {
                get
                {
                    return _WAFILLER2;
                }
                set
                {
                    if ((_WAFILLER2 != value))
                    {
                        this.NotifyPropertyChanging("WAFILLER2");
                        _WAFILLER2 = value;
                        this.NotifyPropertyChanged("WAFILLER2");
                    }
                }
            }


 
            #endregion            
            #region Write File from Class
            //Write File
            public void ConvertToFile(IsolatedStorageFile ISO, System.Collections.ObjectModel.ObservableCollection<WASTAMM> ListInput, string filep = "", string setguid = "")
            {
                // Declared outside the try so the catch block can dispose it; it stays null if
                // anything fails before the file is opened.
                StreamWriter writer = null;
                try
                {
                    // A non-blank filep is used unchanged as the full isolated-storage path;
                    // setguid then only affects the root element name.
                    string Filename = filep;
                    if (filep.Trim() == "")
                    {
                        // With no path and no setguid, a fresh GUID is generated and reused below
                        // for the root name as well. Example: filep "" and setguid "" give setguid
                        // = new GUID G, file Data\PhoneDB\WASTAMM\WASTAMMG.xml and root element
                        // ITXG.
                        if (setguid.Trim() == "")
                            setguid = Guid.NewGuid().ToString();
                        // The default name is this folder plus the table name and setguid, so the
                        // same setguid always maps to the same file and a later call replaces it.
                        Filename = "Data\\PhoneDB\\WASTAMM\\WASTAMM" + setguid + ".xml";
                    }
                    // This folder is created even when filep points elsewhere; it only guarantees
                    // that the default location exists.
                    string folder = "Data\\PhoneDB\\WASTAMM";
                    if (!ISO.DirectoryExists(folder))
                    {
                        ISO.CreateDirectory(folder);
                    }
                    // Deleting first means an existing file is replaced, not appended to; its old
                    // content is gone before the new document is built.
                    if (ISO.FileExists(Filename))
                        ISO.DeleteFile(Filename);
                    // The stream is opened before any XML is built, so a failure while building
                    // rows leaves an empty file at this path.
                    writer = new StreamWriter(ISO.CreateFile(Filename));
                    
                    XDocument doc = new XDocument();
                    
                    // The root is named WASTAMM only when filep was given and setguid was blank.
                    // In every other case setguid is non-blank here and the root becomes ITX plus
                    // setguid.
                    XElement root = new XElement("WASTAMM");
                    if (setguid.Trim() != ""){
                        // The ITX prefix makes the name start with a letter, because a GUID string
                        // may start with a digit, which XName rejects. A caller-supplied setguid
                        // must likewise hold only characters valid in an XML name, or this
                        // constructor throws.
                        root = new XElement("ITX" + setguid);
                    }
                         
                    
                    doc.Add(root);
                    // An empty collection yields a document holding only the empty root element. A
                    // null collection throws here, and the catch closes the already created file.
                    foreach (WASTAMM record in ListInput)
                    {
                        // Each record becomes one WASTAMM element whose children appear in the
                        // fixed order below, each holding the property's text; PHOTO and the
                        // version field are not written.
                        XElement row = new XElement("WASTAMM");

                        XElement elemMAINKEY = new XElement("MAINKEY");
                        // Setting XElement.Value to null throws ArgumentNullException, so every
                        // exported property must be non-null; the "0" defaults satisfy this unless
                        // a caller assigns null.
                        elemMAINKEY.Value = record.MAINKEY;
                        row.Add(elemMAINKEY);

                        XElement elemWAMANDANT = new XElement("WAMANDANT");
                        elemWAMANDANT.Value = record.WAMANDANT;
                        row.Add(elemWAMANDANT);

                        XElement elemWAART = new XElement("WAART");
                        elemWAART.Value = record.WAART;
                        row.Add(elemWAART);

                        XElement elemWAVAR = new XElement("WAVAR");
                        elemWAVAR.Value = record.WAVAR;
                        row.Add(elemWAVAR);

                        XElement elemWANEUB = new XElement("WANEUB");
                        elemWANEUB.Value = record.WANEUB;
                        row.Add(elemWANEUB);

                        XElement elemWANEUD = new XElement("WANEUD");
                        elemWANEUD.Value = record.WANEUD;
                        row.Add(elemWANEUD);

                        XElement elemWABEZ = new XElement("WABEZ");
                        elemWABEZ.Value = record.WABEZ;
                        row.Add(elemWABEZ);

                        XElement elemWAFDDIM = new XElement("WAFDDIM");
                        elemWAFDDIM.Value = record.WAFDDIM;
                        row.Add(elemWAFDDIM);

                        XElement elemWARGRQM = new XElement("WARGRQM");
                        elemWARGRQM.Value = record.WARGRQM;
                        row.Add(elemWARGRQM);

                        XElement elemWABIND = new XElement("WABIND");
                        elemWABIND.Value = record.WABIND;
                        row.Add(elemWABIND);

                        XElement elemWAFBEM = new XElement("WAFBEM");
                        elemWAFBEM.Value = record.WAFBEM;
                        row.Add(elemWAFBEM);

                        XElement elemWAFBRTL = new XElement("WAFBRTL");
                        elemWAFBRTL.Value = record.WAFBRTL;
                        row.Add(elemWAFBRTL);

                        XElement elemWAFGRQM = new XElement("WAFGRQM");
                        elemWAFGRQM.Value = record.WAFGRQM;
                        row.Add(elemWAFGRQM);

                        XElement elemWAFFDDIK = new XElement("WAFFDDIK");
                        elemWAFFDDIK.Value = record.WAFFDDIK;
                        row.Add(elemWAFFDDIK);

                        XElement elemWAFFDDIS = new XElement("WAFFDDIS");
                        elemWAFFDDIS.Value = record.WAFFDDIS;
                        row.Add(elemWAFFDDIS);

                        XElement elemWADART = new XElement("WADART");
                        elemWADART.Value = record.WADART;
                        row.Add(elemWADART);

                        XElement elemWADVAR = new XElement("WADVAR");
                        elemWADVAR.Value = record.WADVAR;
                        row.Add(elemWADVAR);

                        XElement elemWAFILLER2 = new XElement("WAFILLER2");
                        elemWAFILLER2.Value = record.WAFILLER2;
                        row.Add(elemWAFILLER2);

                        // Rows hang under whichever root was chosen above, so a reader must select
                        // the children named WASTAMM under the root, whatever the root is called.
                        root.Add(row);
                    }
                    // StreamWriter.Write(object) writes doc.ToString(), which produces indented
                    // XML without an XML declaration.
                    writer.Write(doc);
                    // Close flushes the text and closes the underlying isolated-storage stream;
                    // the Dispose that follows has nothing left to release.
                    writer.Close();
                    writer.Dispose();
                }
                catch (System.Exception)
                {
                    // Releases the file handle on any failure after the stream was opened. The
                    // bare throw then passes the original exception and stack trace to the caller.
                    if (writer != null) writer.Dispose();
                    throw;
                }
            }
            
            #endregion
        }
    
        /// <summary>
        /// Row of the WBDAT table, built like WASTAMM: "0" defaults, a PHOTO column of "YES", a
        /// version column, and a ConvertToFile that exports every column except PHOTO and the
        /// version.
        /// </summary>
        [Table(Name = "WBDAT")]
        public class WBDAT : TBBASE
        {
            #region private members
            private string _MAINKEY = "0";
            private string _Photo = "YES";
            private string _WBMANDANT = "0";
            private string _WBRWKRS = "0";
            private string _WBRWLFD = "0";
            private string _WBWAKZ = "0";
            private string _WBART = "0";
            private string _WBVAR = "0";
            private string _WBCOLORIT = "0";
            private string _WBFARBE = "0";
            private string _WBBESCHICH = "0";
            private string _WBZUSTAND = "0";
            private string _WBEINLO = "0";
            private string _WBSTK = "0";
            private string _WBMTR = "0";


            /// <summary>
            /// Row version for optimistic concurrency, as in WASTAMM; not exported.
            /// </summary>
            [Column(IsVersion = true)]
            private Binary _version;
            #endregion
            #region public

            /// <summary>
            /// Primary key with the shared default "0", so each new row needs its own value before
            /// insertion.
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
                    if (value != this._MAINKEY)
                    {
                        this.NotifyPropertyChanging("MAINKEY");
                        this._MAINKEY = value;
                        this.NotifyPropertyChanged("MAINKEY");
                    }
                }
            }
            /// <summary>
            /// Not included in the XML produced by ConvertToFile.
            /// </summary>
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
                        this.NotifyPropertyChanging("PHOTO");
                        this._Photo = value;
                        this.NotifyPropertyChanged("PHOTO");
                    }
                }
            }

            /// <summary>
            /// Column setters from here on raise notifications only when the new string differs by
            /// value: changing before the assignment, changed after it.
            /// </summary>
            [Column]
            public string WBMANDANT
            {
                get
                {
                    return _WBMANDANT;
                }
                set
                {
                    if ((_WBMANDANT != value))
                    {
                        this.NotifyPropertyChanging("WBMANDANT");
                        _WBMANDANT = value;
                        this.NotifyPropertyChanged("WBMANDANT");
                    }
                }
            }
            [Column]
            public string WBRWKRS
            {
                get
                {
                    return _WBRWKRS;
                }
                set
                {
                    if ((_WBRWKRS != value))
                    {
                        this.NotifyPropertyChanging("WBRWKRS");
                        _WBRWKRS = value;
                        this.NotifyPropertyChanged("WBRWKRS");
                    }
                }
            }
            [Column]
            public string WBRWLFD
            {
                get
                {
                    return _WBRWLFD;
                }
                set
                {
                    if ((_WBRWLFD != value))
                    {
                        this.NotifyPropertyChanging("WBRWLFD");
                        _WBRWLFD = value;
                        this.NotifyPropertyChanged("WBRWLFD");
                    }
                }
            }
            [Column]
            public string WBWAKZ
            {
                get
                {
                    return _WBWAKZ;
                }
                set
                {
                    if ((_WBWAKZ != value))
                    {
                        this.NotifyPropertyChanging("WBWAKZ");
                        _WBWAKZ = value;
                        this.NotifyPropertyChanged("WBWAKZ");
                    }
                }
            }
            [Column]
            public string WBART
            {
                get
                {
                    return _WBART;
                }
                set
                {
                    if ((_WBART != value))
                    {
                        this.NotifyPropertyChanging("WBART");
                        _WBART = value;
                        this.NotifyPropertyChanged("WBART");
                    }
                }
            }
            [Column]
            public string WBVAR
            {
                get
                {
                    return _WBVAR;
                }
                set
                {
                    if ((_WBVAR != value))
                    {
                        this.NotifyPropertyChanging("WBVAR");
                        _WBVAR = value;
                        this.NotifyPropertyChanged("WBVAR");
                    }
                }
            }
            [Column]
            public string WBCOLORIT
            {
                get
                {
                    return _WBCOLORIT;
                }
                set
                {
                    if ((_WBCOLORIT != value))
                    {
                        this.NotifyPropertyChanging("WBCOLORIT");
                        _WBCOLORIT = value;
                        this.NotifyPropertyChanged("WBCOLORIT");
                    }
                }
            }
            [Column]
            public string WBFARBE
            {
                get
                {
                    return _WBFARBE;
                }
                set
                {
                    if ((_WBFARBE != value))
                    {
                        this.NotifyPropertyChanging("WBFARBE");
                        _WBFARBE = value;
                        this.NotifyPropertyChanged("WBFARBE");
                    }
                }
            }
            [Column]
            public string WBBESCHICH
            {
                get
                {
                    return _WBBESCHICH;
                }
                set
                {
                    if ((_WBBESCHICH != value))
                    {
                        this.NotifyPropertyChanging("WBBESCHICH");
                        _WBBESCHICH = value;
                        this.NotifyPropertyChanged("WBBESCHICH");
                    }
                }
            }
            [Column]
            public string WBZUSTAND
            {
                get
                {
                    return _WBZUSTAND;
                }
                set
                {
                    if ((_WBZUSTAND != value))
                    {
                        this.NotifyPropertyChanging("WBZUSTAND");
                        _WBZUSTAND = value;
                        this.NotifyPropertyChanged("WBZUSTAND");
                    }
                }
            }
            [Column]
            public string WBEINLO
            {
                get
                {
                    return _WBEINLO;
                }
                set
                {
                    if ((_WBEINLO != value))
                    {
                        this.NotifyPropertyChanging("WBEINLO");
                        _WBEINLO = value;
                        this.NotifyPropertyChanged("WBEINLO");
                    }
                }
            }
            [Column]
            public string WBSTK
            {
                get
                {
                    return _WBSTK;
                }
                set
                {
                    if ((_WBSTK != value))
                    {
                        this.NotifyPropertyChanging("WBSTK");
                        _WBSTK = value;
                        this.NotifyPropertyChanged("WBSTK");
                    }
                }
            }
            /// <summary>
            /// Last column, and the last element of each exported WBDAT row.
            /// </summary>
            [Column]
            public string WBMTR
            {
                get
                {
                    return _WBMTR;
                }
                set
                {
                    if ((_WBMTR != value))
                    {
                        this.NotifyPropertyChanging("WBMTR");
                        _WBMTR = value;
                        this.NotifyPropertyChanged("WBMTR");
                    }
                }
            }

        #endregion            
            #region Write File from Class
            //Write File
            public void ConvertToFile(IsolatedStorageFile ISO, System.Collections.ObjectModel.ObservableCollection<WBDAT> ListInput, string filep = "", string setguid = "")
            {
                // Null until the file is created; the catch uses that to decide whether there is a
                // stream to dispose.
                StreamWriter writer = null;
                try
                {
                    string Filename = filep;
                    // A blank filep selects the default folder; otherwise filep is the full path
                    // and setguid is left as given.
                    if (filep.Trim() == "")
                    {
                        // Example: filep "" and setguid "" produce a new GUID G, the file
                        // Data\PhoneDB\WBDAT\WBDATG.xml and a root element named ITXG.
                        if (setguid.Trim() == "")
                            setguid = Guid.NewGuid().ToString();
                        Filename = "Data\\PhoneDB\\WBDAT\\WBDAT" + setguid + ".xml";
                    }
                    // Ensured on every call, even when a custom filep is used.
                    string folder = "Data\\PhoneDB\\WBDAT";
                    if (!ISO.DirectoryExists(folder))
                    {
                        ISO.CreateDirectory(folder);
                    }
                    // Any earlier file at this path is deleted before the new one is created, so a
                    // failure while building rows leaves an empty file rather than the old
                    // content.
                    if (ISO.FileExists(Filename))
                        ISO.DeleteFile(Filename);
                    writer = new StreamWriter(ISO.CreateFile(Filename));
                    XDocument doc = new XDocument();                    
                    // WBDAT stays the root name only for an explicit filep with a blank setguid.
                    // Otherwise the ITX prefix keeps a GUID that starts with a digit a valid XML
                    // name.
                    XElement root = new XElement("WBDAT");
                    if (setguid.Trim() != "")
                    {
                        root = new XElement("ITX" + setguid);
                    }
                    
                    doc.Add(root);
                    // No rows gives an empty root. A null ListInput throws on enumeration, and the
                    // catch disposes the open stream.
                    foreach (WBDAT record in ListInput)
                    {
                        // Child order within each WBDAT element follows the blocks below, from
                        // MAINKEY to WBMTR; PHOTO is skipped.
                        XElement row = new XElement("WBDAT");

                        XElement elemMAINKEY = new XElement("MAINKEY");
                        // Assigning a null property value to XElement.Value throws, which aborts
                        // the whole export through the catch below.
                        elemMAINKEY.Value = record.MAINKEY;
                        
                        row.Add(elemMAINKEY);

                        XElement elemWBMANDANT = new XElement("WBMANDANT");
                        elemWBMANDANT.Value = record.WBMANDANT;
                        row.Add(elemWBMANDANT);

                        XElement elemWBRWKRS = new XElement("WBRWKRS");
                        elemWBRWKRS.Value = record.WBRWKRS;
                        row.Add(elemWBRWKRS);

                        XElement elemWBRWLFD = new XElement("WBRWLFD");
                        elemWBRWLFD.Value = record.WBRWLFD;
                        row.Add(elemWBRWLFD);

                        XElement elemWBWAKZ = new XElement("WBWAKZ");
                        elemWBWAKZ.Value = record.WBWAKZ;
                        row.Add(elemWBWAKZ);

                        XElement elemWBART = new XElement("WBART");
                        elemWBART.Value = record.WBART;
                        row.Add(elemWBART);

                        XElement elemWBVAR = new XElement("WBVAR");
                        elemWBVAR.Value = record.WBVAR;
                        row.Add(elemWBVAR);

                        XElement elemWBCOLORIT = new XElement("WBCOLORIT");
                        elemWBCOLORIT.Value = record.WBCOLORIT;
                        row.Add(elemWBCOLORIT);

                        XElement elemWBFARBE = new XElement("WBFARBE");
                        elemWBFARBE.Value = record.WBFARBE;
                        row.Add(elemWBFARBE);

                        XElement elemWBBESCHICH = new XElement("WBBESCHICH");
                        elemWBBESCHICH.Value = record.WBBESCHICH;
                        row.Add(elemWBBESCHICH);

                        XElement elemWBZUSTAND = new XElement("WBZUSTAND");
                        elemWBZUSTAND.Value = record.WBZUSTAND;
                        row.Add(elemWBZUSTAND);

                        XElement elemWBEINLO = new XElement("WBEINLO");
                        elemWBEINLO.Value = record.WBEINLO;
                        row.Add(elemWBEINLO);

                        XElement elemWBSTK = new XElement("WBSTK");
                        elemWBSTK.Value = record.WBSTK;
                        row.Add(elemWBSTK);

                        XElement elemWBMTR = new XElement("WBMTR");
                        elemWBMTR.Value = record.WBMTR;
                        row.Add(elemWBMTR);

                        // Rows accumulate in memory; nothing reaches the file until the whole
                        // document is written after the loop.
                        root.Add(row);
                    }
                    // Writes doc.ToString(): indented XML with no declaration.
                    writer.Write(doc);
                    writer.Close();
                    writer.Dispose();
                }
                catch (System.Exception)
                {
                    // Disposes the stream if it was opened, then rethrows the original exception
                    // unchanged.
                    if (writer != null) writer.Dispose();
                    throw;
                }
            }
        #endregion
    }

     
}
