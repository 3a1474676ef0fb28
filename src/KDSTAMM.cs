/*
 * Maps one row of the KDSTAMM table for LINQ to SQL and can write a list of such rows to an XML
 * file in the application's isolated storage. Each mapped string property has a backing field and
 * ignores assignments of an equal value. Otherwise it raises the changing notification before the
 * assignment and the changed notification after it. ConvertToFile reads only the list it is given,
 * never the instance it is called on. It builds the whole XDocument in memory and then writes it
 * in one step to a file under Data\PhoneDB\KDSTAMM.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.ObjectModel;

using System.IO.IsolatedStorage;
using System.IO;
using System.Xml.Linq;

namespace OBVEZO.DataBase.CE 
{
    /// <summary>
    /// LINQ to SQL maps this class through the Table name and the Column attributes below.
    /// NotifyPropertyChanging and NotifyPropertyChanged are not declared here and come from TBBASE.
    /// </summary>
    [Table(Name = "KDSTAMM")]
    public class KDSTAMM : TBBASE
    {
         /// <summary>
         /// LINQ to SQL fills this version column itself and compares it on update and delete to
         /// detect that the row was changed after it was read. ConvertToFile does not export it.
         /// </summary>
         [Column(IsVersion = true)]
        private Binary _version;

        /// <summary>
        /// Every text column starts as "0" and PHOTO as "YES", so a new object exported before
        /// anything is set writes "0" into each element.
        /// </summary>
        private string _MAINKEY = "0";

        /// <summary>
        /// MAINKEY is the primary key and may not be null in the table, so two objects left at the
        /// default "0" share one key.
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
                // The != test compares string contents ordinally, so assigning an equal value
                // raises no notifications and leaves change tracking untouched.
                if (value != this._MAINKEY)
                {
                    // Changing is raised before the field is overwritten and Changed after it, so
                    // a listener can read the old value first and the new one second. The other
                    // setters keep the same order.
                    NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;

                    NotifyPropertyChanged("MAINKEY");
                }
            }
        }

        /// <summary>
        /// PHOTO is a mapped column, but ConvertToFile does not write it, so it is absent from the
        /// exported XML.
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

        private string _KDMANDANT = "0";

        [Column]
        public string KDMANDANT
        {
            get
            {
                return this._KDMANDANT;
            }
            set
            {
                if (value != this._KDMANDANT)
                {
                    NotifyPropertyChanging("KDMANDANT");
                    _KDMANDANT = value;

                    NotifyPropertyChanged("KDMANDANT");
                }
            }
        }

        private string _KDKUNDNR = "0";

        [Column]
        public string KDKUNDNR
        {
            get
            {
                return this._KDKUNDNR;
            }
            set
            {
                if (value != this._KDKUNDNR)
                {
                    NotifyPropertyChanging("KDKUNDNR");
                    _KDKUNDNR = value;

                    NotifyPropertyChanged("KDKUNDNR");
                }
            }
        }

        private string _KDKUNDNA = "0";

        [Column]
        public string KDKUNDNA
        {
            get
            {
                return this._KDKUNDNA;
            }
            set
            {
                if (value != this._KDKUNDNA)
                {
                    NotifyPropertyChanging("KDKUNDNA");
                    _KDKUNDNA = value;

                    NotifyPropertyChanged("KDKUNDNA");
                }
            }
        }

        private string _KDABCKL = "0";

        [Column]
        public string KDABCKL
        {
            get
            {
                return this._KDABCKL;
            }
            set
            {
                if (value != this._KDABCKL)
                {
                    NotifyPropertyChanging("KDABCKL");
                    _KDABCKL = value;

                    NotifyPropertyChanged("KDABCKL");
                }
            }
        }

        private string _KDNAME1 = "0";

        [Column]
        public string KDNAME1
        {
            get
            {
                return this._KDNAME1;
            }
            set
            {
                if (value != this._KDNAME1)
                {
                    NotifyPropertyChanging("KDNAME1");
                    _KDNAME1 = value;

                    NotifyPropertyChanged("KDNAME1");
                }
            }
        }

        private string _KDKNAME = "0";

        [Column]
        public string KDKNAME
        {
            get
            {
                return this._KDKNAME;
            }
            set
            {
                if (value != this._KDKNAME)
                {
                    NotifyPropertyChanging("KDKNAME");
                    _KDKNAME = value;

                    NotifyPropertyChanged("KDKNAME");
                }
            }
        }

        private string _KDNAME2 = "0";

        [Column]
        public string KDNAME2
        {
            get
            {
                return this._KDNAME2;
            }
            set
            {
                if (value != this._KDNAME2)
                {
                    NotifyPropertyChanging("KDNAME2");
                    _KDNAME2 = value;

                    NotifyPropertyChanged("KDNAME2");
                }
            }
        }

        private string _KDSTRASSE1 = "0";

        [Column]
        public string KDSTRASSE1
        {
            get
            {
                return this._KDSTRASSE1;
            }
            set
            {
                if (value != this._KDSTRASSE1)
                {
                    NotifyPropertyChanging("KDSTRASSE1");
                    _KDSTRASSE1 = value;

                    NotifyPropertyChanged("KDSTRASSE1");
                }
            }
        }

        private string _KDSTRASSE2 = "0";

        [Column]
        public string KDSTRASSE2
        {
            get
            {
                return this._KDSTRASSE2;
            }
            set
            {
                if (value != this._KDSTRASSE2)
                {
                    NotifyPropertyChanging("KDSTRASSE2");
                    _KDSTRASSE2 = value;

                    NotifyPropertyChanged("KDSTRASSE2");
                }
            }
        }

        private string _KDTEL = "0";

        [Column]
        public string KDTEL
        {
            get
            {
                return this._KDTEL;
            }
            set
            {
                if (value != this._KDTEL)
                {
                    NotifyPropertyChanging("KDTEL");
                    _KDTEL = value;

                    NotifyPropertyChanged("KDTEL");
                }
            }
        }

        private string _KDMAILADR = "0";

        [Column]
        public string KDMAILADR
        {
            get
            {
                return this._KDMAILADR;
            }
            set
            {
                if (value != this._KDMAILADR)
                {
                    NotifyPropertyChanging("KDMAILADR");
                    _KDMAILADR = value;

                    NotifyPropertyChanged("KDMAILADR");
                }
            }
        }

        /// <summary>
        /// Writes the given records as one XML file in isolated storage. Any exception closes the
        /// file and is passed on to the caller.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<KDSTAMM> ListInput, string filep = "", string setguid = "")
        {
            // Declared outside the try so that the catch block can dispose the writer if any later
            // step throws.
            StreamWriter sw = null;
            try
            {
                string strFilePath = filep;

                // Because of Trim, a filep of only spaces counts as empty. A null filep throws
                // NullReferenceException here, and the catch passes it on.
                if (filep.Trim() == "")
                {
                    if (setguid.Trim() == "")
                        setguid = System.Guid.NewGuid().ToString();

                    // Example: with filep and setguid both blank, a new GUID g is generated and
                    // the path becomes Data\PhoneDB\KDSTAMM\KDSTAMMg.xml. Because setguid is now
                    // set, the root below is named ITXg.
                    strFilePath = "Data\\PhoneDB\\KDSTAMM\\KDSTAMM" + setguid + ".xml";
                }

                // Only this fixed folder is created, so a caller-supplied filep in another
                // directory needs that directory to exist already.
                string folder = "Data\\PhoneDB\\KDSTAMM";
                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }

                // An existing file at the target path is deleted first, so each call replaces
                // earlier contents instead of appending to them.
                if (ISO.FileExists(strFilePath))
                    ISO.DeleteFile(strFilePath);

                // The file exists from here on. Nothing is written until the document is complete,
                // so a later exception leaves it created but empty.
                sw = new StreamWriter(ISO.CreateFile(strFilePath));

                XDocument xDocument = new XDocument();

                XElement root = new XElement("KDSTAMM");

                // The root is "KDSTAMM" only when a filep was given and setguid is blank;
                // otherwise setguid is non-empty here and the root is "ITX" plus setguid. That
                // name is used untrimmed and must be a valid XML name, or the XElement constructor
                // throws. A null setguid throws at this test.
                if (setguid.Trim() != "")
                {
                    root = new XElement("ITX" + setguid);
                }

                xDocument.Add(root);

                // A null ListInput throws here and reaches the caller. An empty list still
                // writes a file holding only the root element.
                foreach (KDSTAMM myItem in ListInput)
                {

                    // Each record becomes one KDSTAMM child of the root, whatever the root is
                    // named, with one child element per column in a fixed order starting with
                    // MAINKEY.
                    XElement row = new XElement("KDSTAMM");

                    XElement MAINKEY = new XElement("MAINKEY");
                    // Setting XElement.Value to null throws ArgumentNullException, so a record
                    // with a null property aborts the export. Special characters are escaped when
                    // the document is written.
                    MAINKEY.Value = myItem.MAINKEY;
                    row.Add(MAINKEY);

                    XElement KDMANDANT = new XElement("KDMANDANT");
                    KDMANDANT.Value = myItem.KDMANDANT;
                    row.Add(KDMANDANT);

                    XElement KDKUNDNR = new XElement("KDKUNDNR");
                    KDKUNDNR.Value = myItem.KDKUNDNR;
                    row.Add(KDKUNDNR);

                    XElement KDKUNDNA = new XElement("KDKUNDNA");
                    KDKUNDNA.Value = myItem.KDKUNDNA;
                    row.Add(KDKUNDNA);

                    XElement KDABCKL = new XElement("KDABCKL");
                    KDABCKL.Value = myItem.KDABCKL;
                    row.Add(KDABCKL);

                    XElement KDNAME1 = new XElement("KDNAME1");
                    KDNAME1.Value = myItem.KDNAME1;
                    row.Add(KDNAME1);

                    XElement KDKNAME = new XElement("KDKNAME");
                    KDKNAME.Value = myItem.KDKNAME;
                    row.Add(KDKNAME);

                    XElement KDNAME2 = new XElement("KDNAME2");
                    KDNAME2.Value = myItem.KDNAME2;
                    row.Add(KDNAME2);

                    XElement KDSTRASSE1 = new XElement("KDSTRASSE1");
                    KDSTRASSE1.Value = myItem.KDSTRASSE1;
                    row.Add(KDSTRASSE1);

                    XElement KDSTRASSE2 = new XElement("KDSTRASSE2");
                    KDSTRASSE2.Value = myItem.KDSTRASSE2;
                    row.Add(KDSTRASSE2);

                    XElement KDTEL = new XElement("KDTEL");
                    KDTEL.Value = myItem.KDTEL;
                    row.Add(KDTEL);

                    XElement KDMAILADR = new XElement("KDMAILADR");
                    KDMAILADR.Value = myItem.KDMAILADR;
                    row.Add(KDMAILADR);

                    root.Add(row);

                }


                // TextWriter.Write(object) writes the document's ToString() result, which is
                // indented XML without an XML declaration.
                sw.Write(xDocument);

                // Close flushes the buffered text into the isolated-storage stream and releases
                // the stream opened by CreateFile.
                sw.Close();
                sw.Dispose();

            }
            catch (Exception)
            {
                // On failure the writer is disposed to release the file, and throw; rethrows the
                // original exception with its stack trace.
                if (sw != null) sw.Dispose();
                throw;
            }
        }

    }

}
