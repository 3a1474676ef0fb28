/*
 * Maps the ABPOS table for LINQ to SQL as string columns with change notification, and exports a
 * collection of such rows to an XML file in isolated storage. Each column property keeps a private
 * string field, which starts as "0" except PHOTO, and raises a changing notification before and a
 * changed notification after assignment. ConvertToFile picks the target path from its filep and
 * setguid arguments, makes sure the fixed ABPOS folder exists and removes any earlier file at that
 * path. It then builds an XDocument with one ABPOS element per input entry and writes it through a
 * StreamWriter. It reads only the entries in its list argument, not the instance it is called on,
 * and writes neither PHOTO nor the version column.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.IO.IsolatedStorage;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using System.IO;

namespace OBVEZO.DataBase.CE
{
    /// <summary>
    /// LINQ to SQL maps this class to the ABPOS table; since no Column attribute here sets a Name,
    /// each property name is used as its column name.
    /// </summary>
    [Table(Name = "ABPOS")]
    public class ABPOS : TBBASE
    {
        /// <summary>
        /// Version column: LINQ to SQL reads it back after inserts and updates and compares it on
        /// later updates and deletes, so a row changed elsewhere since loading surfaces as a change
        /// conflict on SubmitChanges. Nothing in this class assigns it.
        /// </summary>
        [Column(IsVersion = true)]
        private Binary _version;

        /// <summary>
        /// Every new instance starts with key "0", so two instances inserted without setting
        /// MAINKEY would carry the same primary key; assign a distinct value before inserting.
        /// CanBeNull = false declares the key column non-nullable.
        /// </summary>
        private string _MAINKEY = "0";
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        public string MAINKEY
        {
            get { return this._MAINKEY; }
            set
            {
                // The != here compares string contents, so assigning equal text raises no
                // notifications, while going from "0" to null does raise them.
                if ((value != this._MAINKEY))
                {
                    this.NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    this.NotifyPropertyChanged("MAINKEY");
                }
            }
        }

        /// <summary>
        /// PHOTO defaults to "YES" rather than "0" like the other columns, and ConvertToFile does
        /// not write it, so it never appears in the XML export.
        /// </summary>
        private string _Photo = "YES";
        [Column()]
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


        private string _ABPMANDANT = "0";
        /// <summary>
        /// This and the following columns raise a changing notification before the field is
        /// assigned and a changed notification after it.
        /// Every setter follows the same rule: nothing happens when the value is unchanged.
        /// </summary>
        [Column]
        public string ABPMANDANT
        {
            get { return this._ABPMANDANT; }
            set
            {
                if ((value != this._ABPMANDANT))
                {
                    this.NotifyPropertyChanging("ABPMANDANT");
                    this._ABPMANDANT = value;
                    this.NotifyPropertyChanged("ABPMANDANT");
                }
            }
        }

        /// <summary>
        /// The columns from here on hold their values as text exactly as assigned; nothing in this
        /// class parses or converts them.
        /// </summary>
        private string _ABPAUFKRS = "0";
        [Column()]
        public string ABPAUFKRS
        {
            get { return this._ABPAUFKRS; }
            set
            {
                if ((value != this._ABPAUFKRS))
                {
                    this.NotifyPropertyChanging("ABPAUFKRS");
                    this._ABPAUFKRS = value;
                    this.NotifyPropertyChanged("ABPAUFKRS");
                }
            }
        }

        private string _ABPAUFLFD = "0";
        [Column()]
        public string ABPAUFLFD
        {
            get { return this._ABPAUFLFD; }
            set
            {
                if ((value != this._ABPAUFLFD))
                {
                    this.NotifyPropertyChanging("ABPAUFLFD");
                    this._ABPAUFLFD = value;
                    this.NotifyPropertyChanged("ABPAUFLFD");
                }
            }
        }

        private string _ABPAUFPOS = "0";
        [Column()]
        public string ABPAUFPOS
        {
            get { return this._ABPAUFPOS; }
            set
            {
                if ((value != this._ABPAUFPOS))
                {
                    this.NotifyPropertyChanging("ABPAUFPOS");
                    this._ABPAUFPOS = value;
                    this.NotifyPropertyChanged("ABPAUFPOS");
                }
            }
        }

        private string _ABPWAKZ = "0";
        [Column()]
        public string ABPWAKZ
        {
            get { return this._ABPWAKZ; }
            set
            {
                if ((value != this._ABPWAKZ))
                {
                    this.NotifyPropertyChanging("ABPWAKZ");
                    this._ABPWAKZ = value;
                    this.NotifyPropertyChanged("ABPWAKZ");
                }
            }
        }

        private string _ABPART = "0";
        [Column()]
        public string ABPART
        {
            get { return this._ABPART; }
            set
            {
                if ((value != this._ABPART))
                {
                    this.NotifyPropertyChanging("ABPART");
                    this._ABPART = value;
                    this.NotifyPropertyChanged("ABPART");
                }
            }
        }

        private string _ABPVAR = "0";
        [Column()]
        public string ABPVAR
        {
            get { return this._ABPVAR; }
            set
            {
                if ((value != this._ABPVAR))
                {
                    this.NotifyPropertyChanging("ABPVAR");
                    this._ABPVAR = value;
                    this.NotifyPropertyChanged("ABPVAR");
                }
            }
        }

        private string _ABPFARBE = "0";
        [Column()]
        public string ABPFARBE
        {
            get { return this._ABPFARBE; }
            set
            {
                if ((value != this._ABPFARBE))
                {
                    this.NotifyPropertyChanging("ABPFARBE");
                    this._ABPFARBE = value;
                    this.NotifyPropertyChanged("ABPFARBE");
                }
            }
        }

        /// <summary>
        /// The eight ABPSOLLMENGE columns are stored and exported as plain strings defaulting to
        /// "0"; no summing or number conversion happens in this class.
        /// </summary>
        private string _ABPSOLLMENGE1 = "0";
        [Column()]
        public string ABPSOLLMENGE1
        {
            get { return this._ABPSOLLMENGE1; }
            set
            {
                if ((value != this._ABPSOLLMENGE1))
                {
                    this.NotifyPropertyChanging("ABPSOLLMENGE1");
                    this._ABPSOLLMENGE1 = value;
                    this.NotifyPropertyChanged("ABPSOLLMENGE1");
                }
            }
        }

        private string _ABPSOLLMENGE2 = "0";
        [Column()]
        public string ABPSOLLMENGE2
        {
            get { return this._ABPSOLLMENGE2; }
            set
            {
                if ((value != this._ABPSOLLMENGE2))
                {
                    this.NotifyPropertyChanging("ABPSOLLMENGE2");
                    this._ABPSOLLMENGE2 = value;
                    this.NotifyPropertyChanged("ABPSOLLMENGE2");
                }
            }
        }

        private string _ABPSOLLMENGE3 = "0";
        [Column()]
        public string ABPSOLLMENGE3
        {
            get { return this._ABPSOLLMENGE3; }
            set
            {
                if ((value != this._ABPSOLLMENGE3))
                {
                    this.NotifyPropertyChanging("ABPSOLLMENGE3");
                    this._ABPSOLLMENGE3 = value;
                    this.NotifyPropertyChanged("ABPSOLLMENGE3");
                }
            }
        }

        private string _ABPSOLLMENGE4 = "0";
        [Column()]
        public string ABPSOLLMENGE4
        {
            get { return this._ABPSOLLMENGE4; }
            set
            {
                if ((value != this._ABPSOLLMENGE4))
                {
                    this.NotifyPropertyChanging("ABPSOLLMENGE4");
                    this._ABPSOLLMENGE4 = value;
                    this.NotifyPropertyChanged("ABPSOLLMENGE4");
                }
            }
        }

        private string _ABPSOLLMENGE5 = "0";
        [Column()]
        public string ABPSOLLMENGE5
        {
            get { return this._ABPSOLLMENGE5; }
            set
            {
                if ((value != this._ABPSOLLMENGE5))
                {
                    this.NotifyPropertyChanging("ABPSOLLMENGE5");
                    this._ABPSOLLMENGE5 = value;
                    this.NotifyPropertyChanged("ABPSOLLMENGE5");
                }
            }
        }

        private string _ABPSOLLMENGE6 = "0";
        [Column()]
        public string ABPSOLLMENGE6
        {
            get { return this._ABPSOLLMENGE6; }
            set
            {
                if ((value != this._ABPSOLLMENGE6))
                {
                    this.NotifyPropertyChanging("ABPSOLLMENGE6");
                    this._ABPSOLLMENGE6 = value;
                    this.NotifyPropertyChanged("ABPSOLLMENGE6");
                }
            }
        }

        private string _ABPSOLLMENGE7 = "0";
        [Column()]
        public string ABPSOLLMENGE7
        {
            get { return this._ABPSOLLMENGE7; }
            set
            {
                if ((value != this._ABPSOLLMENGE7))
                {
                    this.NotifyPropertyChanging("ABPSOLLMENGE7");
                    this._ABPSOLLMENGE7 = value;
                    this.NotifyPropertyChanged("ABPSOLLMENGE7");
                }
            }
        }

        private string _ABPSOLLMENGE8 = "0";
        [Column()]
        public string ABPSOLLMENGE8
        {
            get { return this._ABPSOLLMENGE8; }
            set
            {
                if ((value != this._ABPSOLLMENGE8))
                {
                    this.NotifyPropertyChanging("ABPSOLLMENGE8");
                    this._ABPSOLLMENGE8 = value;
                    this.NotifyPropertyChanged("ABPSOLLMENGE8");
                }
            }
        }

        /// <summary>
        /// ABPLIEFDAT, ABPSTARTDAT and ABPNEUDAT are plain strings with the same "0" default;
        /// nothing here checks their format before they are stored or exported.
        /// </summary>
        private string _ABPLIEFDAT = "0";
        [Column()]
        public string ABPLIEFDAT
        {
            get { return this._ABPLIEFDAT; }
            set
            {
                if ((value != this._ABPLIEFDAT))
                {
                    this.NotifyPropertyChanging("ABPLIEFDAT");
                    this._ABPLIEFDAT = value;
                    this.NotifyPropertyChanged("ABPLIEFDAT");
                }
            }
        }

        private string _ABPSTARTDAT = "0";
        [Column()]
        public string ABPSTARTDAT
        {
            get { return this._ABPSTARTDAT; }
            set
            {
                if ((value != this._ABPSTARTDAT))
                {
                    this.NotifyPropertyChanging("ABPSTARTDAT");
                    this._ABPSTARTDAT = value;
                    this.NotifyPropertyChanged("ABPSTARTDAT");
                }
            }
        }

        private string _ABPNEUDAT = "0";
        [Column()]
        public string ABPNEUDAT
        {
            get { return this._ABPNEUDAT; }
            set
            {
                if ((value != this._ABPNEUDAT))
                {
                    this.NotifyPropertyChanging("ABPNEUDAT");
                    this._ABPNEUDAT = value;
                    this.NotifyPropertyChanged("ABPNEUDAT");
                }
            }
        }
        /// <summary>
        /// Writes the entries of ListInput to one XML file in the given isolated storage; a
        /// non-blank filep is used as the full path, otherwise the name is built from setguid. Both
        /// filep and setguid must be non-null, because Trim is called on each of them. Any
        /// exception is rethrown after the writer is disposed.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<ABPOS> ListInput, string filep = "", string setguid = "")
        {
            // Declared before the try block so the catch can dispose it; it stays null if the
            // failure happens before the StreamWriter is created.
            StreamWriter writer = null;
            try
            {
                string FilePath = filep;
                // Path choice, traced: filep "" and setguid "" gives a new GUID G and the path
                // Data\PhoneDB\ABPOS\ABPOS{G}.xml; filep "" and setguid "42" gives
                // Data\PhoneDB\ABPOS\ABPOS42.xml; a non-blank filep is taken as it stands, and
                // setguid plays no part in the path.
                if (filep.Trim() == "")
                {
                    // Generating the GUID here also affects the root element below, because
                    // setguid is then non-blank, so an export with both arguments blank always
                    // gets an ITX-prefixed root.
                    if (setguid.Trim() == "")
                        setguid = System.Guid.NewGuid().ToString();

                    FilePath = "Data\\PhoneDB\\ABPOS\\ABPOS" + setguid + ".xml";
                }

                // Only this fixed folder is created, whatever filep says; a custom filep must
                // point into a directory that already exists, or creating the file fails.
                string folder = "Data\\PhoneDB\\ABPOS";

                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }

                // An earlier export at the same path is removed first, so the write starts from a
                // fresh file.
                if (ISO.FileExists(FilePath))
                    ISO.DeleteFile(FilePath);

                // create file
                writer = new StreamWriter(ISO.CreateFile(FilePath));

                // The whole tree is built in memory and written in one call after the loop;
                // StreamWriter.Write(object) writes doc.ToString(), which is indented XML without
                // an XML declaration.
                XDocument doc = new XDocument();
                XElement top = new XElement("ABPOS");

                // für Portalsearch notwendig, root muss Buchstaben enthalten
                if (setguid.Trim() != "") { top = new XElement("ITX" + setguid); }

                // An XDocument accepts a single root element, so all rows go under top. The check
                // above trims setguid only for the test, while the untrimmed value goes into the
                // name; a setguid such as " 42" gives "ITX 42", which XElement rejects with an
                // XmlException because names cannot contain spaces.
                doc.Add(top);

                // An empty ListInput still produces a file holding just the empty root element,
                // for example <ABPOS /> when filep is given and setguid is blank.
                foreach (ABPOS Entry in ListInput)
                {
                    // Every row element is named ABPOS even when the root is ITX-prefixed, and its
                    // 20 children follow the column order of the class, MAINKEY first.
                    XElement row = new XElement("ABPOS");

                    XElement MAINKEY = new XElement("MAINKEY");
                    // Setting XElement.Value to null throws ArgumentNullException, so a null
                    // property in any entry aborts the whole export through the catch below; the
                    // "0" defaults keep untouched columns non-null.
                    MAINKEY.Value = Entry.MAINKEY;
                    row.Add(MAINKEY);
                    XElement ABPMANDANT = new XElement("ABPMANDANT");
                    ABPMANDANT.Value = Entry.ABPMANDANT;
                    row.Add(ABPMANDANT);
                    XElement ABPAUFKRS = new XElement("ABPAUFKRS");
                    ABPAUFKRS.Value = Entry.ABPAUFKRS;
                    row.Add(ABPAUFKRS);
                    XElement ABPAUFLFD = new XElement("ABPAUFLFD");
                    ABPAUFLFD.Value = Entry.ABPAUFLFD;
                    row.Add(ABPAUFLFD);
                    XElement ABPAUFPOS = new XElement("ABPAUFPOS");
                    ABPAUFPOS.Value = Entry.ABPAUFPOS;
                    row.Add(ABPAUFPOS);
                    XElement ABPWAKZ = new XElement("ABPWAKZ");
                    ABPWAKZ.Value = Entry.ABPWAKZ;
                    row.Add(ABPWAKZ);
                    XElement ABPART = new XElement("ABPART");
                    ABPART.Value = Entry.ABPART;
                    row.Add(ABPART);
                    XElement ABPVAR = new XElement("ABPVAR");
                    ABPVAR.Value = Entry.ABPVAR;
                    row.Add(ABPVAR);
                    XElement ABPFARBE = new XElement("ABPFARBE");
                    ABPFARBE.Value = Entry.ABPFARBE;
                    row.Add(ABPFARBE);
                    XElement ABPSOLLMENGE1 = new XElement("ABPSOLLMENGE1");
                    ABPSOLLMENGE1.Value = Entry.ABPSOLLMENGE1;
                    row.Add(ABPSOLLMENGE1);
                    XElement ABPSOLLMENGE2 = new XElement("ABPSOLLMENGE2");
                    ABPSOLLMENGE2.Value = Entry.ABPSOLLMENGE2;
                    row.Add(ABPSOLLMENGE2);
                    XElement ABPSOLLMENGE3 = new XElement("ABPSOLLMENGE3");
                    ABPSOLLMENGE3.Value = Entry.ABPSOLLMENGE3;
                    row.Add(ABPSOLLMENGE3);
                    XElement ABPSOLLMENGE4 = new XElement("ABPSOLLMENGE4");
                    ABPSOLLMENGE4.Value = Entry.ABPSOLLMENGE4;
                    row.Add(ABPSOLLMENGE4);
                    XElement ABPSOLLMENGE5 = new XElement("ABPSOLLMENGE5");
                    ABPSOLLMENGE5.Value = Entry.ABPSOLLMENGE5;
                    row.Add(ABPSOLLMENGE5);
                    XElement ABPSOLLMENGE6 = new XElement("ABPSOLLMENGE6");
                    ABPSOLLMENGE6.Value = Entry.ABPSOLLMENGE6;
                    row.Add(ABPSOLLMENGE6);
                    XElement ABPSOLLMENGE7 = new XElement("ABPSOLLMENGE7");
                    ABPSOLLMENGE7.Value = Entry.ABPSOLLMENGE7;
                    row.Add(ABPSOLLMENGE7);
                    XElement ABPSOLLMENGE8 = new XElement("ABPSOLLMENGE8");
                    ABPSOLLMENGE8.Value = Entry.ABPSOLLMENGE8;
                    row.Add(ABPSOLLMENGE8);
                    XElement ABPLIEFDAT = new XElement("ABPLIEFDAT");
                    ABPLIEFDAT.Value = Entry.ABPLIEFDAT;
                    row.Add(ABPLIEFDAT);
                    XElement ABPSTARTDAT = new XElement("ABPSTARTDAT");
                    ABPSTARTDAT.Value = Entry.ABPSTARTDAT;
                    row.Add(ABPSTARTDAT);
                    XElement ABPNEUDAT = new XElement("ABPNEUDAT");
                    ABPNEUDAT.Value = Entry.ABPNEUDAT;
                    row.Add(ABPNEUDAT);

                    // Rows are appended to top, which is already inside doc, so they become part
                    // of the document written after the loop.
                    top.Add(row);

                }

                // write to file
                writer.Write(doc);

                // close and release resources
                writer.Close();
                // Close has already flushed the text and closed the isolated storage stream under
                // the writer, so this Dispose has nothing further to release.
                writer.Dispose();



            }
            catch (Exception)
            {
                // Disposing here closes the stream opened by CreateFile so the file is not left
                // open; the file itself stays in storage, empty or partly written. The bare throw
                // passes the original exception on with its stack trace.
                if (writer != null) writer.Dispose();
                throw;
            }
        }
      
    }
}
