/*
 * Maps the GAAUF table for LINQ to SQL and writes lists of its rows to XML files in isolated
 * storage. Every column is a string property whose setter calls NotifyPropertyChanging, stores the
 * value and calls NotifyPropertyChanged, and only when the value really differs. ConvertToFile
 * reads only its arguments, never the instance it is called on. It picks a file path, makes sure
 * the GAAUF folder exists and removes any older file at that path. It then builds the whole
 * XDocument in memory and writes it out in a single call.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Net.NetworkInformation;
using System.Windows;
using System.IO.IsolatedStorage;
using System.IO;
using System.Xml.Linq;
namespace OBVEZO.DataBase.CE
{
    /// <summary>
    /// The Table attribute binds the class to the GAAUF table. Only members with a Column attribute
    /// are read and written by LINQ to SQL. NotifyPropertyChanging and NotifyPropertyChanged are
    /// not declared in this class.
    /// </summary>
    [Table(Name="GAAUF")]
    public class GAAUF : TBBASE
    {
        /// <summary>
        /// LINQ to SQL fills this row version itself and checks it on update and delete to detect
        /// concurrent changes, so it needs no public property. ConvertToFile never writes it.
        /// </summary>
        [Column(IsVersion=true)] private Binary _version;
        #region Spalten

        /// <summary>
        /// Fields start at "0" instead of null. That lets a freshly constructed record pass through
        /// ConvertToFile, whose XElement.Value assignments throw on null.
        /// </summary>
        private string _MAINKEY = "0";

        /// <summary>
        /// This is the non-nullable primary key that LINQ to SQL uses to identify the row, so its
        /// value must be unique within the table.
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
                // String != compares by value. Assigning a new "0" over the default "0" therefore
                // changes nothing and makes no notification calls.
                if ((value != this._MAINKEY))
                {
                    // NotifyPropertyChanging runs while the old value is still stored and
                    // NotifyPropertyChanged after the new one is in place. Keep this order when
                    // adding columns.
                    this.NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    this.NotifyPropertyChanged("MAINKEY");
                }
            }
        }
        /// <summary>
        /// PHOTO defaults to "YES" rather than "0". It is the only column property that
        /// ConvertToFile leaves out of the XML.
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
                if ((this._Photo != value))
                {
                    this.NotifyPropertyChanging("PHOTO");
                    this._Photo = value;
                    this.NotifyPropertyChanged("PHOTO");
                }
            }
        }        

        /// <summary>
        /// The remaining columns all follow one pattern. The setter stores the value only when it
        /// differs, between NotifyPropertyChanging and NotifyPropertyChanged with the property
        /// name.
        /// </summary>
        private string _GAMANDANT = "0";

        /// <summary>
        /// Each property name below is also the element name that ConvertToFile writes for it.
        /// Renaming a property without changing the matching XElement name changes the file format.
        /// </summary>
        [Column]
        public string GAMANDANT
        {
            get
            {
                return this._GAMANDANT;
            }
            set
            {
                if ((value != this._GAMANDANT))
                {
                    this.NotifyPropertyChanging("GAMANDANT");
                    this._GAMANDANT = value;
                    this.NotifyPropertyChanged("GAMANDANT");
                }
            }
        }

        private string _GAAUFKRS = "0";

        [Column]
        public string GAAUFKRS
        {
            get
            {
                return this._GAAUFKRS;
            }
            set
            {
                if ((value != this._GAAUFKRS))
                {
                    this.NotifyPropertyChanging("GAAUFKRS");
                    this._GAAUFKRS = value;
                    this.NotifyPropertyChanged("GAAUFKRS");
                }
            }
        }

        private string _GAAUFLFD = "0";

        [Column]
        public string GAAUFLFD
        {
            get
            {
                return this._GAAUFLFD;
            }
            set
            {
                if ((value != this._GAAUFLFD))
                {
                    this.NotifyPropertyChanging("GAAUFLFD");
                    this._GAAUFLFD = value;
                    this.NotifyPropertyChanged("GAAUFLFD");
                }
            }
        }

        private string _GAAUFPOS = "0";

        [Column]
        public string GAAUFPOS
        {
            get
            {
                return this._GAAUFPOS;
            }
            set
            {
                if ((value != this._GAAUFPOS))
                {
                    this.NotifyPropertyChanging("GAAUFPOS");
                    this._GAAUFPOS = value;
                    this.NotifyPropertyChanged("GAAUFPOS");
                }
            }
        }

        private string _GASA = "0";

        [Column]
        public string GASA
        {
            get
            {
                return this._GASA;
            }
            set
            {
                if ((value != this._GASA))
                {
                    this.NotifyPropertyChanging("GASA");
                    this._GASA = value;
                    this.NotifyPropertyChanged("GASA");
                }
            }
        }

        private string _GAPOS = "0";

        [Column]
        public string GAPOS
        {
            get
            {
                return this._GAPOS;
            }
            set
            {
                if ((value != this._GAPOS))
                {
                    this.NotifyPropertyChanging("GAPOS");
                    this._GAPOS = value;
                    this.NotifyPropertyChanged("GAPOS");
                }
            }
        }

        private string _GAART = "0";

        [Column]
        public string GAART
        {
            get
            {
                return this._GAART;
            }
            set
            {
                if ((value != this._GAART))
                {
                    this.NotifyPropertyChanging("GAART");
                    this._GAART = value;
                    this.NotifyPropertyChanged("GAART");
                }
            }
        }

        private string _GAVAR = "0";

        [Column]
        public string GAVAR
        {
            get
            {
                return this._GAVAR;
            }
            set
            {
                if ((value != this._GAVAR))
                {
                    this.NotifyPropertyChanging("GAVAR");
                    this._GAVAR = value;
                    this.NotifyPropertyChanged("GAVAR");
                }
            }
        }

        private string _GAFARBE = "0";

        [Column]
        public string GAFARBE
        {
            get
            {
                return this._GAFARBE;
            }
            set
            {
                if ((value != this._GAFARBE))
                {
                    this.NotifyPropertyChanging("GAFARBE");
                    this._GAFARBE = value;
                    this.NotifyPropertyChanged("GAFARBE");
                }
            }
        }

        private string _GAKG1 = "0";

        /// <summary>
        /// Column() with empty parentheses is the same attribute as Column, so GAKG1 to GAKG7 map
        /// just like the columns above.
        /// </summary>
        [Column()]
        public string GAKG1
        {
            get
            {
                return this._GAKG1;
            }
            set
            {
                if ((value != this._GAKG1))
                {
                    this.NotifyPropertyChanging("GAKG1");
                    this._GAKG1 = value;
                    this.NotifyPropertyChanged("GAKG1");
                }
            }
        }

        private string _GAKG2 = "0";

        [Column()]
        public string GAKG2
        {
            get
            {
                return this._GAKG2;
            }
            set
            {
                if ((value != this._GAKG2))
                {
                    this.NotifyPropertyChanging("GAKG2");
                    this._GAKG2 = value;
                    this.NotifyPropertyChanged("GAKG2");
                }
            }
        }

        private string _GAKG3 = "0";

        [Column()]
        public string GAKG3
        {
            get
            {
                return this._GAKG3;
            }
            set
            {
                if ((value != this._GAKG3))
                {
                    this.NotifyPropertyChanging("GAKG3");
                    this._GAKG3 = value;
                    this.NotifyPropertyChanged("GAKG3");
                }
            }
        }

        private string _GAKG4 = "0";

        [Column()]
        public string GAKG4
        {
            get
            {
                return this._GAKG4;
            }
            set
            {
                if ((value != this._GAKG4))
                {
                    this.NotifyPropertyChanging("GAKG4");
                    this._GAKG4 = value;
                    this.NotifyPropertyChanged("GAKG4");
                }
            }
        }

        private string _GAKG5 = "0";

        [Column()]
        public string GAKG5
        {
            get
            {
                return this._GAKG5;
            }
            set
            {
                if ((value != this._GAKG5))
                {
                    this.NotifyPropertyChanging("GAKG5");
                    this._GAKG5 = value;
                    this.NotifyPropertyChanged("GAKG5");
                }
            }
        }

        private string _GAKG6 = "0";

        [Column()]
        public string GAKG6
        {
            get
            {
                return this._GAKG6;
            }
            set
            {
                if ((value != this._GAKG6))
                {
                    this.NotifyPropertyChanging("GAKG6");
                    this._GAKG6 = value;
                    this.NotifyPropertyChanged("GAKG6");
                }
            }
        }

        private string _GAKG7 = "0";

        [Column()]
        public string GAKG7
        {
            get
            {
                return this._GAKG7;
            }
            set
            {
                if ((value != this._GAKG7))
                {
                    this.NotifyPropertyChanging("GAKG7");
                    this._GAKG7 = value;
                    this.NotifyPropertyChanged("GAKG7");
                }
            }
        }
        #endregion
        /// <summary>
        /// Writes every record in ListInput to one XML file in isolated storage. The root element
        /// holds one GAAUF element per record, in list order. An empty list still produces a file
        /// with an empty root element. Any exception, including a null filep or setguid on Trim,
        /// closes the file and is passed on to the caller.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<GAAUF> ListInput, string filep = "", string setguid = "")
        {
            // The writer is declared outside the try so the catch can reach it.
            StreamWriter writer = null;
            try
            {
                String FilePath = filep;
                // Example: with filep and setguid both blank, a new GUID g gives the path
                // Data\PhoneDB\GAAUF\GAAUFg.xml and the root element ITXg. With a non-blank filep
                // no GUID is made, and the root is GAAUF unless setguid is given.
                if (filep.Trim() == "")
                {
                    // Generating the GUID here also makes setguid non-blank, which later switches
                    // the root name to ITX plus the GUID.
                    if (setguid.Trim() == "") setguid = System.Guid.NewGuid().ToString();
                    FilePath = "Data\\PhoneDB\\GAAUF\\GAAUF" + setguid + ".xml";
                }
                // The GAAUF folder is created even when filep names some other location.
                String folder = "Data\\PhoneDB\\GAAUF";
                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }
                // Deleting first means the file ends up holding only this call's records.
                if (ISO.FileExists(FilePath))
                    ISO.DeleteFile(FilePath);
                // From here on the file exists. If a later step throws, the catch closes it but
                // does not delete it, so a partial or empty file can remain.
                writer = new StreamWriter(ISO.CreateFile(FilePath));
                XDocument doc = new XDocument();
                XElement root = new XElement("GAAUF");
                if (setguid.Trim() != "")
                {
                    // A GUID string may start with a digit, which XElement rejects as an XML name.
                    // The ITX prefix makes the name start with a letter.
                    root = new XElement("ITX" + setguid);
                }
                // The document keeps a reference to root, so rows added to root in the loop still
                // end up in doc.
                doc.Add(root);

                // Records are written in collection order. A null list or a null entry throws only
                // after the file has been created.
                foreach (var record in ListInput)
                {
                  // The children are MAINKEY followed by the columns in declaration order, without
                  // PHOTO.
                  XElement row = new XElement("GAAUF");             
                  XElement Mainkey = new XElement("MAINKEY");
                  // XElement.Value throws ArgumentNullException for null, so any column set to
                  // null makes the whole call fail.
                  Mainkey.Value = record.MAINKEY;
                  row.Add(Mainkey);
                  XElement GAMANDANT = new XElement("GAMANDANT");
                  GAMANDANT.Value = record.GAMANDANT;
                  row.Add(GAMANDANT);
                  XElement GAAUFKRS = new XElement("GAAUFKRS");
                  GAAUFKRS.Value = record.GAAUFKRS;
                  row.Add(GAAUFKRS);
                  XElement GAAUFLFD = new XElement("GAAUFLFD");
                  GAAUFLFD.Value = record.GAAUFLFD;
                  row.Add(GAAUFLFD);
                  XElement GAAUFPOS = new XElement("GAAUFPOS");
                  GAAUFPOS.Value = record.GAAUFPOS;
                  row.Add(GAAUFPOS);
                  XElement GASA = new XElement("GASA");
                  GASA.Value = record.GASA;
                  row.Add(GASA);
                  XElement GAPOS = new XElement("GAPOS");
                  GAPOS.Value = record.GAPOS;
                  row.Add(GAPOS);
                  XElement GAART = new XElement("GAART");
                  GAART.Value = record.GAART;
                  row.Add(GAART);
                  XElement GAVAR = new XElement("GAVAR");
                  GAVAR.Value = record.GAVAR;
                  row.Add(GAVAR);
                  XElement GAFARBE = new XElement("GAFARBE");
                  GAFARBE.Value = record.GAFARBE;
                  row.Add(GAFARBE);
                  XElement GAKG1 = new XElement("GAKG1");
                  GAKG1.Value = record.GAKG1;
                  row.Add(GAKG1);
                  XElement GAKG2 = new XElement("GAKG2");
                  GAKG2.Value = record.GAKG2;
                  row.Add(GAKG2);
                  XElement GAKG3 = new XElement("GAKG3");
                  GAKG3.Value = record.GAKG3;
                  row.Add(GAKG3);
                  XElement GAKG4 = new XElement("GAKG4");
                  GAKG4.Value = record.GAKG4;
                  row.Add(GAKG4);
                  XElement GAKG5 = new XElement("GAKG5");
                  GAKG5.Value = record.GAKG5;
                  row.Add(GAKG5);
                  XElement GAKG6 = new XElement("GAKG6");
                  GAKG6.Value = record.GAKG6;
                  row.Add(GAKG6);
                  XElement GAKG7 = new XElement("GAKG7");
                  GAKG7.Value = record.GAKG7;
                  row.Add(GAKG7);
                  root.Add(row);
                }

                // StreamWriter.Write(object) writes doc.ToString(): indented XML with no XML
                // declaration.
                writer.Write(doc);
                // Close flushes the buffered text and closes the stream from CreateFile. The
                // Dispose that follows has nothing left to release.
                writer.Close();
                writer.Dispose();

            }
            catch (Exception)
            {
                // writer is still null if the failure came before it was built, for example in the
                // directory or delete steps.
                if (writer != null) writer.Dispose();
                // A bare throw keeps the original exception and its stack trace.
                throw;
            }
        }
    }
}
