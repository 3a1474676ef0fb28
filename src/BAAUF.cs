/*
 * Maps the BAAUF table for LINQ to SQL and exports lists of its rows to XML in isolated storage,
 * built the same way as the ABPOS class: string columns defaulting to "0", PHOTO defaulting to
 * "YES", a version column and a MAINKEY primary key. Every column setter compares the new value
 * with its field and, only when they differ, raises changing, assigns and raises changed.
 * ConvertToFile resolves a path from filep or setguid, ensures the Data\PhoneDB\BAAUF folder
 * exists and deletes an old file at that path. It then builds one BAAUF element per list entry
 * under a single root and writes the document in one call. The columns end in BAMTR/BAANZ pairs
 * numbered 1 to 7, except that number 6 has only BAMTR6.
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
    /// The Table attribute ties this class to the BAAUF table; because Column sets no Name here,
    /// the property names serve as the column names.
    /// </summary>
    [Table(Name = "BAAUF")]
    public class BAAUF : TBBASE
    {
        /// <summary>
        /// Row version managed by LINQ to SQL: refreshed after inserts and updates and compared on
        /// later updates and deletes, so concurrent edits surface as change conflicts on
        /// SubmitChanges. Nothing in this class writes it.
        /// </summary>
        [Column(IsVersion = true)]
        private Binary _version;

        /// <summary>
        /// Primary key, declared non-nullable; it starts as "0" for each new instance, so callers
        /// set a unique value before inserting. It is also the first element of each exported row.
        /// </summary>
        private string _MAINKEY = "0";
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        public string MAINKEY
        {
            get { return this._MAINKEY; }
            set
            {
                // Because string != compares contents, assigning the same text, even from a
                // different string instance, triggers no notifications, while changing "0" to null
                // does.
                if ((value != this._MAINKEY))
                {
                    this.NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    this.NotifyPropertyChanged("MAINKEY");
                }
            }
        }

        /// <summary>
        /// PHOTO is the only string column here defaulting to "YES", and ConvertToFile skips it.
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


        private string _BAMANDANT = "0";
        /// <summary>
        /// This and the following columns raise a changing notification before the field is
        /// assigned and a changed notification after it.
        /// Every setter follows the same rule: nothing happens when the value is unchanged.
        /// </summary>
        [Column]
        public string BAMANDANT
        {
            get { return this._BAMANDANT; }
            set
            {
                if ((value != this._BAMANDANT))
                {
                    this.NotifyPropertyChanging("BAMANDANT");
                    this._BAMANDANT = value;
                    this.NotifyPropertyChanged("BAMANDANT");
                }
            }
        }

        /// <summary>
        /// BAAUFTYP sits between BAMANDANT and BAAUFKRS, and the export keeps that same position in
        /// each row.
        /// </summary>
        private string _BAAUFTYP = "0";
        [Column()]
        public string BAAUFTYP
        {
            get { return this._BAAUFTYP; }
            set
            {
                if ((value != this._BAAUFTYP))
                {
                    this.NotifyPropertyChanging("BAAUFTYP");
                    this._BAAUFTYP = value;
                    this.NotifyPropertyChanged("BAAUFTYP");
                }
            }
        }

        private string _BAAUFKRS = "0";
        [Column()]
        public string BAAUFKRS
        {
            get { return this._BAAUFKRS; }
            set
            {
                if ((value != this._BAAUFKRS))
                {
                    this.NotifyPropertyChanging("BAAUFKRS");
                    this._BAAUFKRS = value;
                    this.NotifyPropertyChanged("BAAUFKRS");
                }
            }
        }

        private string _BAAUFLFD = "0";
        [Column()]
        public string BAAUFLFD
        {
            get { return this._BAAUFLFD; }
            set
            {
                if ((value != this._BAAUFLFD))
                {
                    this.NotifyPropertyChanging("BAAUFLFD");
                    this._BAAUFLFD = value;
                    this.NotifyPropertyChanged("BAAUFLFD");
                }
            }
        }

        private string _BAAUFPOS = "0";
        [Column()]
        public string BAAUFPOS
        {
            get { return this._BAAUFPOS; }
            set
            {
                if ((value != this._BAAUFPOS))
                {
                    this.NotifyPropertyChanging("BAAUFPOS");
                    this._BAAUFPOS = value;
                    this.NotifyPropertyChanged("BAAUFPOS");
                }
            }
        }

        /// <summary>
        /// BASA, BAPOS and BAAFOLGE are kept as text; their order here matches the order of the
        /// elements written for each row.
        /// </summary>
        private string _BASA = "0";
        [Column()]
        public string BASA
        {
            get { return this._BASA; }
            set
            {
                if ((value != this._BASA))
                {
                    this.NotifyPropertyChanging("BASA");
                    this._BASA = value;
                    this.NotifyPropertyChanged("BASA");
                }
            }
        }

        private string _BAPOS = "0";
        [Column()]
        public string BAPOS
        {
            get { return this._BAPOS; }
            set
            {
                if ((value != this._BAPOS))
                {
                    this.NotifyPropertyChanging("BAPOS");
                    this._BAPOS = value;
                    this.NotifyPropertyChanged("BAPOS");
                }
            }
        }

        private string _BAAFOLGE = "0";
        [Column()]
        public string BAAFOLGE
        {
            get { return this._BAAFOLGE; }
            set
            {
                if ((value != this._BAAFOLGE))
                {
                    this.NotifyPropertyChanging("BAAFOLGE");
                    this._BAAFOLGE = value;
                    this.NotifyPropertyChanged("BAAFOLGE");
                }
            }
        }

        /// <summary>
        /// BADATVON is a string with default "0"; nothing parses or checks its format before it is
        /// saved or exported.
        /// </summary>
        private string _BADATVON = "0";
        [Column()]
        public string BADATVON
        {
            get { return this._BADATVON; }
            set
            {
                if ((value != this._BADATVON))
                {
                    this.NotifyPropertyChanging("BADATVON");
                    this._BADATVON = value;
                    this.NotifyPropertyChanged("BADATVON");
                }
            }
        }

        private string _BAKART = "0";
        [Column()]
        public string BAKART
        {
            get { return this._BAKART; }
            set
            {
                if ((value != this._BAKART))
                {
                    this.NotifyPropertyChanging("BAKART");
                    this._BAKART = value;
                    this.NotifyPropertyChanged("BAKART");
                }
            }
        }

        private string _BAKVAR = "0";
        [Column()]
        public string BAKVAR
        {
            get { return this._BAKVAR; }
            set
            {
                if ((value != this._BAKVAR))
                {
                    this.NotifyPropertyChanging("BAKVAR");
                    this._BAKVAR = value;
                    this.NotifyPropertyChanged("BAKVAR");
                }
            }
        }

        private string _BAKFARBE = "0";
        [Column()]
        public string BAKFARBE
        {
            get { return this._BAKFARBE; }
            set
            {
                if ((value != this._BAKFARBE))
                {
                    this.NotifyPropertyChanging("BAKFARBE");
                    this._BAKFARBE = value;
                    this.NotifyPropertyChanged("BAKFARBE");
                }
            }
        }

        /// <summary>
        /// From here the columns alternate BAMTRn and BAANZn for n = 1 to 5; each value is an
        /// independent string, and nothing in the class combines or totals the pairs.
        /// </summary>
        private string _BAMTR1 = "0";
        [Column()]
        public string BAMTR1
        {
            get { return this._BAMTR1; }
            set
            {
                if ((value != this._BAMTR1))
                {
                    this.NotifyPropertyChanging("BAMTR1");
                    this._BAMTR1 = value;
                    this.NotifyPropertyChanged("BAMTR1");
                }
            }
        }

        private string _BAANZ1 = "0";
        [Column()]
        public string BAANZ1
        {
            get { return this._BAANZ1; }
            set
            {
                if ((value != this._BAANZ1))
                {
                    this.NotifyPropertyChanging("BAANZ1");
                    this._BAANZ1 = value;
                    this.NotifyPropertyChanged("BAANZ1");
                }
            }
        }

        private string _BAMTR2 = "0";
        [Column()]
        public string BAMTR2
        {
            get { return this._BAMTR2; }
            set
            {
                if ((value != this._BAMTR2))
                {
                    this.NotifyPropertyChanging("BAMTR2");
                    this._BAMTR2 = value;
                    this.NotifyPropertyChanged("BAMTR2");
                }
            }
        }

        private string _BAANZ2 = "0";
        [Column()]
        public string BAANZ2
        {
            get { return this._BAANZ2; }
            set
            {
                if ((value != this._BAANZ2))
                {
                    this.NotifyPropertyChanging("BAANZ2");
                    this._BAANZ2 = value;
                    this.NotifyPropertyChanged("BAANZ2");
                }
            }
        }

        private string _BAMTR3 = "0";
        [Column()]
        public string BAMTR3
        {
            get { return this._BAMTR3; }
            set
            {
                if ((value != this._BAMTR3))
                {
                    this.NotifyPropertyChanging("BAMTR3");
                    this._BAMTR3 = value;
                    this.NotifyPropertyChanged("BAMTR3");
                }
            }
        }

        private string _BAANZ3 = "0";
        [Column()]
        public string BAANZ3
        {
            get { return this._BAANZ3; }
            set
            {
                if ((value != this._BAANZ3))
                {
                    this.NotifyPropertyChanging("BAANZ3");
                    this._BAANZ3 = value;
                    this.NotifyPropertyChanged("BAANZ3");
                }
            }
        }

        private string _BAMTR4 = "0";
        [Column()]
        public string BAMTR4
        {
            get { return this._BAMTR4; }
            set
            {
                if ((value != this._BAMTR4))
                {
                    this.NotifyPropertyChanging("BAMTR4");
                    this._BAMTR4 = value;
                    this.NotifyPropertyChanged("BAMTR4");
                }
            }
        }

        private string _BAANZ4 = "0";
        [Column()]
        public string BAANZ4
        {
            get { return this._BAANZ4; }
            set
            {
                if ((value != this._BAANZ4))
                {
                    this.NotifyPropertyChanging("BAANZ4");
                    this._BAANZ4 = value;
                    this.NotifyPropertyChanged("BAANZ4");
                }
            }
        }

        private string _BAMTR5 = "0";
        [Column()]
        public string BAMTR5
        {
            get { return this._BAMTR5; }
            set
            {
                if ((value != this._BAMTR5))
                {
                    this.NotifyPropertyChanging("BAMTR5");
                    this._BAMTR5 = value;
                    this.NotifyPropertyChanged("BAMTR5");
                }
            }
        }

        private string _BAANZ5 = "0";
        [Column()]
        public string BAANZ5
        {
            get { return this._BAANZ5; }
            set
            {
                if ((value != this._BAANZ5))
                {
                    this.NotifyPropertyChanging("BAANZ5");
                    this._BAANZ5 = value;
                    this.NotifyPropertyChanged("BAANZ5");
                }
            }
        }

        /// <summary>
        /// BAMTR6 has no BAANZ6 counterpart in this class, so the exported row goes from BAMTR6
        /// straight to BAMTR7; code expecting seven complete pairs must allow for this.
        /// </summary>
        private string _BAMTR6 = "0";
        [Column()]
        public string BAMTR6
        {
            get { return this._BAMTR6; }
            set
            {
                if ((value != this._BAMTR6))
                {
                    this.NotifyPropertyChanging("BAMTR6");
                    this._BAMTR6 = value;
                    this.NotifyPropertyChanged("BAMTR6");
                }
            }
        }

        private string _BAMTR7 = "0";
        [Column()]
        public string BAMTR7
        {
            get { return this._BAMTR7; }
            set
            {
                if ((value != this._BAMTR7))
                {
                    this.NotifyPropertyChanging("BAMTR7");
                    this._BAMTR7 = value;
                    this.NotifyPropertyChanged("BAMTR7");
                }
            }
        }

        /// <summary>
        /// BAANZ7 is the last column and the last element of each exported row.
        /// </summary>
        private string _BAANZ7 = "0";
        [Column()]
        public string BAANZ7
        {
            get { return this._BAANZ7; }
            set
            {
                if ((value != this._BAANZ7))
                {
                    this.NotifyPropertyChanging("BAANZ7");
                    this._BAANZ7 = value;
                    this.NotifyPropertyChanged("BAANZ7");
                }
            }
        }
        /// <summary>
        /// Serializes the entries of ListInput, ignoring the instance it is called on, to one XML
        /// file inside ISO. Both filep and setguid must be non-null, since each has Trim called on
        /// it: a null filep fails before any file is touched, while a null setguid with a non-blank
        /// filep fails only after the file has been created, leaving it empty. The caller keeps
        /// ownership of ISO; the method opens and closes only its own file stream.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<BAAUF> ListInput, string filep = "", string setguid = "")
        {
            // Kept outside the try so the catch can release the file stream on failure.
            StreamWriter writer = null;
            try
            {
                string FilePath = filep;
                // Blank means empty or whitespace only, since the value is trimmed; a filep of "
                // " is treated like "" and the name is generated.
                if (filep.Trim() == "")
                {
                    // Example: with filep and setguid both blank, a new GUID is formatted by
                    // ToString() as 36 hyphenated characters, giving
                    // Data\PhoneDB\BAAUF\BAAUF{GUID}.xml, and the same GUID later names the root
                    // ITX{GUID}.
                    if (setguid.Trim() == "")
                        setguid = System.Guid.NewGuid().ToString();

                    FilePath = "Data\\PhoneDB\\BAAUF\\BAAUF" + setguid + ".xml";
                }

                // This folder is created on every call, even when filep names another place; a
                // filep outside it needs its own directory to exist already.
                string folder = "Data\\PhoneDB\\BAAUF";

                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }

                // Deleting first means the file is written from scratch on each call.
                if (ISO.FileExists(FilePath))
                    ISO.DeleteFile(FilePath);

                // create file
                writer = new StreamWriter(ISO.CreateFile(FilePath));

                // Root naming, traced: filep given and setguid "" gives root BAAUF; setguid "A1"
                // gives ITXA1; a generated GUID gives ITX followed by the GUID, whose first
                // character may be a digit, which an XML name cannot start with.
                XDocument doc = new XDocument();
                XElement top = new XElement("BAAUF");

                // für Portalsearch notwendig, root muss Buchstaben enthalten
                if (setguid.Trim() != "") { top = new XElement("ITX" + setguid); }

                // doc takes a single root; the rows are attached to top after it is added, which
                // still places them in doc because top is the same object.
                doc.Add(top);

                // Entries are written in the collection's enumeration order, and an empty
                // collection yields a file with only the root element. Adding or removing items
                // while the loop runs makes the enumeration throw.
                foreach (BAAUF Entry in ListInput)
                {
                    // Each row element is named BAAUF whatever the root is called; its children
                    // carry the property names as element names and the values as text.
                    XElement row = new XElement("BAAUF");

                    XElement MAINKEY = new XElement("MAINKEY");
                    // XElement.Value rejects null with ArgumentNullException, so one null column
                    // in any entry stops the export; the "0" defaults keep unassigned columns
                    // non-null.
                    MAINKEY.Value = Entry.MAINKEY;
                    row.Add(MAINKEY);
                    XElement BAMANDANT = new XElement("BAMANDANT");
                    BAMANDANT.Value = Entry.BAMANDANT;
                    row.Add(BAMANDANT);
                    XElement BAAUFTYP = new XElement("BAAUFTYP");
                    BAAUFTYP.Value = Entry.BAAUFTYP;
                    row.Add(BAAUFTYP);
                    XElement BAAUFKRS = new XElement("BAAUFKRS");
                    BAAUFKRS.Value = Entry.BAAUFKRS;
                    row.Add(BAAUFKRS);
                    XElement BAAUFLFD = new XElement("BAAUFLFD");
                    BAAUFLFD.Value = Entry.BAAUFLFD;
                    row.Add(BAAUFLFD);
                    XElement BAAUFPOS = new XElement("BAAUFPOS");
                    BAAUFPOS.Value = Entry.BAAUFPOS;
                    row.Add(BAAUFPOS);
                    XElement BASA = new XElement("BASA");
                    BASA.Value = Entry.BASA;
                    row.Add(BASA);
                    XElement BAPOS = new XElement("BAPOS");
                    BAPOS.Value = Entry.BAPOS;
                    row.Add(BAPOS);
                    XElement BAAFOLGE = new XElement("BAAFOLGE");
                    BAAFOLGE.Value = Entry.BAAFOLGE;
                    row.Add(BAAFOLGE);
                    XElement BADATVON = new XElement("BADATVON");
                    BADATVON.Value = Entry.BADATVON;
                    row.Add(BADATVON);
                    XElement BAKART = new XElement("BAKART");
                    BAKART.Value = Entry.BAKART;
                    row.Add(BAKART);
                    XElement BAKVAR = new XElement("BAKVAR");
                    BAKVAR.Value = Entry.BAKVAR;
                    row.Add(BAKVAR);
                    XElement BAKFARBE = new XElement("BAKFARBE");
                    BAKFARBE.Value = Entry.BAKFARBE;
                    row.Add(BAKFARBE);
                    XElement BAMTR1 = new XElement("BAMTR1");
                    BAMTR1.Value = Entry.BAMTR1;
                    row.Add(BAMTR1);
                    XElement BAANZ1 = new XElement("BAANZ1");
                    BAANZ1.Value = Entry.BAANZ1;
                    row.Add(BAANZ1);
                    XElement BAMTR2 = new XElement("BAMTR2");
                    BAMTR2.Value = Entry.BAMTR2;
                    row.Add(BAMTR2);
                    XElement BAANZ2 = new XElement("BAANZ2");
                    BAANZ2.Value = Entry.BAANZ2;
                    row.Add(BAANZ2);
                    XElement BAMTR3 = new XElement("BAMTR3");
                    BAMTR3.Value = Entry.BAMTR3;
                    row.Add(BAMTR3);
                    XElement BAANZ3 = new XElement("BAANZ3");
                    BAANZ3.Value = Entry.BAANZ3;
                    row.Add(BAANZ3);
                    XElement BAMTR4 = new XElement("BAMTR4");
                    BAMTR4.Value = Entry.BAMTR4;
                    row.Add(BAMTR4);
                    XElement BAANZ4 = new XElement("BAANZ4");
                    BAANZ4.Value = Entry.BAANZ4;
                    row.Add(BAANZ4);
                    XElement BAMTR5 = new XElement("BAMTR5");
                    BAMTR5.Value = Entry.BAMTR5;
                    row.Add(BAMTR5);
                    XElement BAANZ5 = new XElement("BAANZ5");
                    BAANZ5.Value = Entry.BAANZ5;
                    row.Add(BAANZ5);
                    XElement BAMTR6 = new XElement("BAMTR6");
                    BAMTR6.Value = Entry.BAMTR6;
                    row.Add(BAMTR6);
                    XElement BAMTR7 = new XElement("BAMTR7");
                    BAMTR7.Value = Entry.BAMTR7;
                    row.Add(BAMTR7);
                    XElement BAANZ7 = new XElement("BAANZ7");
                    BAANZ7.Value = Entry.BAANZ7;
                    row.Add(BAANZ7);

                    // Each finished row is appended under top; with n entries the root ends up
                    // with n BAAUF children of 26 elements each.
                    top.Add(row);

                }

                // write to file
                writer.Write(doc);

                // close and release resources
                writer.Close();
                // Close has already flushed the writer and closed the underlying storage stream,
                // so this Dispose finds nothing left to release.
                writer.Dispose();



            }
            catch (Exception)
            {
                // On failure the writer, if it was created, is disposed so the file stream is
                // released, and the bare throw passes the same exception up with its stack intact;
                // the empty or partly written file is not deleted.
                if (writer != null) writer.Dispose();
                throw;
            }
        }
      
    }
}
