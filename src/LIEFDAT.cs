/*
 * Maps one row of the LIEFDAT table for LINQ to SQL and exports lists of such rows as XML into
 * isolated storage under Data\PhoneDB\LIEFDAT. The properties store strings in backing fields and
 * raise a changing notification before and a changed notification after each real change; equal
 * values are ignored. The export builds the full XDocument in memory from the list argument alone
 * and only then writes it out, replacing any file at the chosen path.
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
    /// The Table and Column attributes drive the LINQ to SQL mapping. The notification helpers
    /// called in the setters are not declared here and come from TBBASE.
    /// </summary>
    [Table(Name = "LIEFDAT")]
    public class LIEFDAT : TBBASE
    {
         /// <summary>
         /// Version column that LINQ to SQL maintains and checks on update and delete to detect
         /// rows changed after they were read. It is not part of the XML export.
         /// </summary>
         [Column(IsVersion = true)]
        private Binary _version;

        /// <summary>
        /// All text columns default to "0" and PHOTO to "YES", so unset properties appear as "0" in
        /// an exported row.
        /// </summary>
        private string _MAINKEY = "0";

        /// <summary>
        /// Non-null primary key, so objects still holding the default "0" all carry the same key.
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
                // String != compares contents, so re-assigning the same text neither notifies nor
                // marks the object as changed.
                if (value != this._MAINKEY)
                {
                    // Changing comes before the field is overwritten so that listeners can still
                    // see the old value. Changed follows with the new value in place.
                    NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;

                    NotifyPropertyChanged("MAINKEY");
                }
            }
        }

        /// <summary>
        /// PHOTO is mapped to the table but is not among the elements ConvertToFile writes.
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

        private string _LSMANDANT = "0";

        [Column]
        public string LSMANDANT
        {
            get
            {
                return this._LSMANDANT;
            }
            set
            {
                if (value != this._LSMANDANT)
                {
                    NotifyPropertyChanging("LSMANDANT");
                    _LSMANDANT = value;

                    NotifyPropertyChanged("LSMANDANT");
                }
            }
        }

        private string _LSLIEFNR = "0";

        [Column]
        public string LSLIEFNR
        {
            get
            {
                return this._LSLIEFNR;
            }
            set
            {
                if (value != this._LSLIEFNR)
                {
                    NotifyPropertyChanging("LSLIEFNR");
                    _LSLIEFNR = value;

                    NotifyPropertyChanged("LSLIEFNR");
                }
            }
        }

        private string _LSLIEFNA = "0";

        [Column]
        public string LSLIEFNA
        {
            get
            {
                return this._LSLIEFNA;
            }
            set
            {
                if (value != this._LSLIEFNA)
                {
                    NotifyPropertyChanging("LSLIEFNA");
                    _LSLIEFNA = value;

                    NotifyPropertyChanged("LSLIEFNA");
                }
            }
        }

        private string _LSNAME1 = "0";

        [Column]
        public string LSNAME1
        {
            get
            {
                return this._LSNAME1;
            }
            set
            {
                if (value != this._LSNAME1)
                {
                    NotifyPropertyChanging("LSNAME1");
                    _LSNAME1 = value;

                    NotifyPropertyChanged("LSNAME1");
                }
            }
        }

        private string _LSNAME2 = "0";

        [Column]
        public string LSNAME2
        {
            get
            {
                return this._LSNAME2;
            }
            set
            {
                if (value != this._LSNAME2)
                {
                    NotifyPropertyChanging("LSNAME2");
                    _LSNAME2 = value;

                    NotifyPropertyChanged("LSNAME2");
                }
            }
        }

        private string _LSSTRASSE1 = "0";

        [Column]
        public string LSSTRASSE1
        {
            get
            {
                return this._LSSTRASSE1;
            }
            set
            {
                if (value != this._LSSTRASSE1)
                {
                    NotifyPropertyChanging("LSSTRASSE1");
                    _LSSTRASSE1 = value;

                    NotifyPropertyChanged("LSSTRASSE1");
                }
            }
        }

        private string _LSLAND = "0";

        [Column]
        public string LSLAND
        {
            get
            {
                return this._LSLAND;
            }
            set
            {
                if (value != this._LSLAND)
                {
                    NotifyPropertyChanging("LSLAND");
                    _LSLAND = value;

                    NotifyPropertyChanged("LSLAND");
                }
            }
        }

        private string _LSPLZ = "0";

        [Column]
        public string LSPLZ
        {
            get
            {
                return this._LSPLZ;
            }
            set
            {
                if (value != this._LSPLZ)
                {
                    NotifyPropertyChanging("LSPLZ");
                    _LSPLZ = value;

                    NotifyPropertyChanged("LSPLZ");
                }
            }
        }

        private string _LSORT = "0";

        [Column]
        public string LSORT
        {
            get
            {
                return this._LSORT;
            }
            set
            {
                if (value != this._LSORT)
                {
                    NotifyPropertyChanging("LSORT");
                    _LSORT = value;

                    NotifyPropertyChanged("LSORT");
                }
            }
        }

        private string _LSTELEX = "0";

        [Column]
        public string LSTELEX
        {
            get
            {
                return this._LSTELEX;
            }
            set
            {
                if (value != this._LSTELEX)
                {
                    NotifyPropertyChanging("LSTELEX");
                    _LSTELEX = value;

                    NotifyPropertyChanged("LSTELEX");
                }
            }
        }

        private string _LSMAILADR = "0";

        [Column]
        public string LSMAILADR
        {
            get
            {
                return this._LSMAILADR;
            }
            set
            {
                if (value != this._LSMAILADR)
                {
                    NotifyPropertyChanging("LSMAILADR");
                    _LSMAILADR = value;

                    NotifyPropertyChanged("LSMAILADR");
                }
            }
        }

        /// <summary>
        /// Writes the given supplier records as one XML file in isolated storage. Exceptions close
        /// the file and are passed on to the caller.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<LIEFDAT> ListInput, string filep = "", string setguid = "")
        {
            // Kept outside the try so that the catch can dispose the writer after a failure.
            StreamWriter sw = null;
            try
            {
                string strFilePath = filep;

                // A blank or whitespace-only filep selects the generated path. A null filep throws
                // NullReferenceException, which is rethrown to the caller.
                if (filep.Trim() == "")
                {
                    if (setguid.Trim() == "")
                        setguid = System.Guid.NewGuid().ToString();

                    // Example: filep "" and setguid "abc" give Data\PhoneDB\LIEFDAT\LIEFDATabc.xml
                    // and a root named ITXabc. With setguid also blank, a fresh GUID takes the
                    // place of abc.
                    strFilePath = "Data\\PhoneDB\\LIEFDAT\\LIEFDAT" + setguid + ".xml";
                }

                // Only this folder is created, so an explicit filep elsewhere must point into a
                // directory that already exists.
                string folder = "Data\\PhoneDB\\LIEFDAT";
                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }

                // Deleting first makes every call start from an empty file at that path.
                if (ISO.FileExists(strFilePath))
                    ISO.DeleteFile(strFilePath);

                // From here the file exists. Since the text is written only after the loop, a
                // failure inside the loop leaves an empty file.
                sw = new StreamWriter(ISO.CreateFile(strFilePath));

                XDocument xDocument = new XDocument();

                XElement root = new XElement("LIEFDAT");

                // A plain "LIEFDAT" root occurs only when filep was supplied and setguid is blank.
                // Any other call reaches here with a non-blank setguid and gets "ITX" plus the
                // untrimmed setguid, which must form a valid XML name or the XElement constructor
                // throws. A null setguid throws here.
                if (setguid.Trim() != "")
                {
                    root = new XElement("ITX" + setguid);
                }

                xDocument.Add(root);

                // A null list throws to the caller. An empty list yields a root-only
                // document.
                foreach (LIEFDAT myItem in ListInput)
                {

                    // Every record becomes a LIEFDAT element under the root, holding one child per
                    // exported column in the fixed order below.
                    XElement row = new XElement("LIEFDAT");

                    XElement MAINKEY = new XElement("MAINKEY");
                    // XElement.Value rejects null with ArgumentNullException, so one property set
                    // to null stops the whole export.
                    MAINKEY.Value = myItem.MAINKEY;
                    row.Add(MAINKEY);

                    XElement LSMANDANT = new XElement("LSMANDANT");
                    LSMANDANT.Value = myItem.LSMANDANT;
                    row.Add(LSMANDANT);

                    XElement LSLIEFNR = new XElement("LSLIEFNR");
                    LSLIEFNR.Value = myItem.LSLIEFNR;
                    row.Add(LSLIEFNR);

                    XElement LSLIEFNA = new XElement("LSLIEFNA");
                    LSLIEFNA.Value = myItem.LSLIEFNA;
                    row.Add(LSLIEFNA);

                    XElement LSNAME1 = new XElement("LSNAME1");
                    LSNAME1.Value = myItem.LSNAME1;
                    row.Add(LSNAME1);

                    XElement LSNAME2 = new XElement("LSNAME2");
                    LSNAME2.Value = myItem.LSNAME2;
                    row.Add(LSNAME2);

                    XElement LSSTRASSE1 = new XElement("LSSTRASSE1");
                    LSSTRASSE1.Value = myItem.LSSTRASSE1;
                    row.Add(LSSTRASSE1);

                    XElement LSLAND = new XElement("LSLAND");
                    LSLAND.Value = myItem.LSLAND;
                    row.Add(LSLAND);

                    XElement LSPLZ = new XElement("LSPLZ");
                    LSPLZ.Value = myItem.LSPLZ;
                    row.Add(LSPLZ);

                    XElement LSORT = new XElement("LSORT");
                    LSORT.Value = myItem.LSORT;
                    row.Add(LSORT);

                    XElement LSTELEX = new XElement("LSTELEX");
                    LSTELEX.Value = myItem.LSTELEX;
                    row.Add(LSTELEX);

                    XElement LSMAILADR = new XElement("LSMAILADR");
                    LSMAILADR.Value = myItem.LSMAILADR;
                    row.Add(LSMAILADR);

                    root.Add(row);

                }


                // Write(object) emits XDocument.ToString(): indented XML with no declaration line.
                sw.Write(xDocument);

                // Close flushes the writer into the isolated-storage stream and releases it.
                sw.Close();
                sw.Dispose();

            }
            catch (Exception)
            {
                // Releases the file on failure, and throw; passes the original exception on
                // unchanged.
                if (sw != null) sw.Dispose();
                throw;
            }
        }

    }

}
