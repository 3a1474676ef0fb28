/*
 * Gives LINQ to SQL access to a SQL CE database kept in isolated storage and defines one of its
 * mapped row types. MergeDB opens a second context on another connection and loads every row of
 * nineteen tables, one table at a time. It passes each list to this instance's Mapper together
 * with the flag true. The static ConnectionString is shared by all instances, and every use of the
 * string constructor overwrites it. VAKOLL rows report each real value change through its base
 * class and can be written out as an XML file.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Xml.Linq;


#region ZALVOVIA
namespace OBVEZO.DataBase.CE
{
    public class ZALVOVIA : DataContext
    {
        
        // Connection string.
        public static string ConnectionString = "Data Source=isostore:Data/PhoneDB/zalvovia.sdf";
        public static string FileName = "zalvovia.sdf";

        /// <summary>
        /// Stays null when the parameterless constructor is used, so MergeDB needs an instance made
        /// with a connection string.
        /// </summary>
        public Mapper DBMapper = null;

        /// <summary>
        /// Passes an empty connection string to DataContext and creates no Mapper.
        /// </summary>
        public ZALVOVIA() : 
                base("")
        {
        }

        public ZALVOVIA(string connectionString) : 
                base(connectionString)
        {
            // Writes into the shared static field, so later readers of ZALVOVIA.ConnectionString
            // see this string, not the isolated storage default.
            ConnectionString = connectionString;
            DBMapper = new Mapper();
            // The mapper keeps its own copy of the string taken at this moment, so a later change
            // to the static field does not reach it.
            DBMapper.DBStr = ConnectionString;
        }

        /// <summary>
        /// The order is fixed: WPMENU, ABAUFM, ABFOLGE and so on up to VAKOLL. VKPOS_EXT,
        /// VKKOPF_EXT, GSCOLOR, LOGINFO and SKYFILE are not read. If one query or Map call throws,
        /// the tables already handed to the mapper stay handed over and the rest are skipped.
        /// Because the source context is built with the string constructor, the static
        /// ConnectionString equals conn after the call.
        /// </summary>
        public void MergeDB(string conn)
        {
            // Only the source side is read here; each Map call runs on this instance's DBMapper,
            // not on the mapper of DBSQL.
            ZALVOVIA DBSQL = new ZALVOVIA(conn);
            try
            {
                // ToList runs the query at once while DBSQL is open. A deferred query would
                // otherwise run against a context that the finally block has already disposed.
                var listeWPMENU = (from m in DBSQL.WPMENU
                             select m).ToList();

                DBMapper.MapWPMENU(listeWPMENU, true);

                var listeABAUFM = (from m in DBSQL.ABAUFM
                         select m).ToList();

                DBMapper.MapABAUFM(listeABAUFM, true);

                var listeABFOLGE = (from m in DBSQL.ABFOLGE
                         select m).ToList();

                DBMapper.MapABFOLGE(listeABFOLGE, true);

                var listeWDECK = (from m in DBSQL.WDECK
                         select m).ToList();
                DBMapper.MapWDECK(listeWDECK, true);

                var listeWBDAT = (from m in DBSQL.WBDAT
                         select m).ToList();
                DBMapper.MapWBDAT(listeWBDAT, true);

                var listeWASTAMM = (from m in DBSQL.WASTAMM
                         select m).ToList();
                DBMapper.MapWASTAMM(listeWASTAMM, true);

                var listeWAFARBEN = (from m in DBSQL.WAFARBEN
                         select m).ToList();
                DBMapper.MapWAFARBEN(listeWAFARBEN, true);

                var listeVKPOS = (from m in DBSQL.VKPOS
                         select m).ToList();
                DBMapper.MapVKPOS(listeVKPOS, true);

                var listeVKKOPF = (from m in DBSQL.VKKOPF
                         select m).ToList();
                DBMapper.MapVKKOPF(listeVKKOPF, true);

                var listeVAFARBEN = (from m in DBSQL.VAFARBEN
                         select m).ToList();
                DBMapper.MapVAFARBEN(listeVAFARBEN, true);

                var listeVAART = (from m in DBSQL.VAART
                         select m).ToList();
                DBMapper.MapVAART(listeVAART, true);

                var listeLIEFDAT = (from m in DBSQL.LIEFDAT
                         select m).ToList();

                DBMapper.MapLIEFDAT(listeLIEFDAT, true);

                var listeKDSTAMM = (from m in DBSQL.KDSTAMM
                         select m).ToList();

                DBMapper.MapKDSTAMM(listeKDSTAMM, true);

                var listeGSDAT = (from m in DBSQL.GSDAT
                         select m).ToList();

                DBMapper.MapGSDAT(listeGSDAT, true);

                var listeGPBST = (from m in DBSQL.GPBST
                         select m).ToList();

                DBMapper.MapGPBST(listeGPBST, true);

                var listeGAAUF = (from m in DBSQL.GAAUF
                         select m).ToList();

                DBMapper.MapGAAUF(listeGAAUF, true);
                var listeABPOS = (from m in DBSQL.ABPOS
                         select m).ToList();

                DBMapper.MapABPOS(listeABPOS, true);

                var listeBAAUF = (from m in DBSQL.BAAUF
                         select m).ToList();

                DBMapper.MapBAAUF(listeBAAUF, true);

                var listeVAKOLL = (from m in DBSQL.VAKOLL
                         select m).ToList();

                DBMapper.MapVAKOLL(listeVAKOLL, true);


            }
            finally
            {
                // Runs on success and on failure, so the source connection is released before any
                // exception reaches the caller; a full garbage collection follows each merge.
                DBSQL.Dispose();
                GC.Collect();
            }
        }

        /// <summary>
        /// Each table property returns the context's Table for its entity type through GetTable.
        /// MergeDB reads the source database through these same properties.
        /// </summary>
        public Table<KDSTAMM> KDSTAMM
        {
            get
            {
                return this.GetTable<KDSTAMM>();
            }
        }

        public Table<VKPOS> VKPOS
        {
            get
            {
                return this.GetTable<VKPOS>();
            }
        }

        public Table<VAKOLL> VAKOLL
        {
            get
            {
                return this.GetTable<VAKOLL>();
            }
        }

        public Table<GSDAT> GSDAT
        {
            get
            {
                return this.GetTable<GSDAT>();
            }
        }

        public Table<LIEFDAT> LIEFDAT
        {
            get
            {
                return this.GetTable<LIEFDAT>();
            }
        }

        public Table<WASTAMM> WASTAMM
        {
            get
            {
                return this.GetTable<WASTAMM>();
            }
        }

        public Table<GPBST> GPBST
        {
            get
            {
                return this.GetTable<GPBST>();
            }
        }

        public Table<WBDAT> WBDAT
        {
            get
            {
                return this.GetTable<WBDAT>();
            }
        }

        public Table<VKPOS_EXT> VKPOS_EXT
        {
            get
            {
                return this.GetTable<VKPOS_EXT>();
            }
        }

        public Table<VKKOPF_EXT> VKKOPF_EXT
        {
            get
            {
                return this.GetTable<VKKOPF_EXT>();
            }
        }

        public Table<BAAUF> BAAUF
        {
            get
            {
                return this.GetTable<BAAUF>();
            }
        }

        public Table<ABFOLGE> ABFOLGE
        {
            get
            {
                return this.GetTable<ABFOLGE>();
            }
        }


        public Table<ABPOS> ABPOS
        {
            get
            {
                return this.GetTable<ABPOS>();
            }
        }

        public Table<ABAUFM> ABAUFM
        {
            get
            {
                return this.GetTable<ABAUFM>();
            }
        }

        public Table<WDECK> WDECK
        {
            get
            {
                return this.GetTable<WDECK>();
            }
        }

        public Table<VKKOPF> VKKOPF
        {
            get
            {
                return this.GetTable<VKKOPF>();
            }
        }


        public Table<VAART> VAART
        {
            get
            {
                return this.GetTable<VAART>();
            }
        }

        public Table<VAFARBEN> VAFARBEN
        {
            get
            {
                return this.GetTable<VAFARBEN>();
            }
        }

        public Table<GAAUF> GAAUF
        {
            get
            {
                return this.GetTable<GAAUF>();
            }
        }

        public Table<GSCOLOR> GSCOLOR
        {
            get
            {
                return this.GetTable<GSCOLOR>();
            }
        }

        public Table<WAFARBEN> WAFARBEN
        {
            get
            {
                return this.GetTable<WAFARBEN>();
            }
        }

        public Table<LOGINFO> LOGINFO
        {
            get
            {
                return this.GetTable<LOGINFO>();
            }
        }

        public Table<WPMENU> WPMENU
        {
            get
            {
                return this.GetTable<WPMENU>();
            }
        }

        public Table<SKYFILE> SKYFILE
        {
            get
            {
                return this.GetTable<SKYFILE>();
            }
        }

        
    }

    
    /// <summary>
    /// Maps this class to the VAKOLL table. Rows are tracked through the NotifyPropertyChanging and
    /// NotifyPropertyChanged calls inherited from TBBASE.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="VAKOLL")]
    public class VAKOLL : TBBASE
    {
        
        /// <summary>
        /// A new row carries "0" in each text column until it is set, and "YES" in PHOTO.
        /// </summary>
        private string _MAINKEY = "0";

        private string _Photo = "YES";

        private string _VAKMANDANT = "0";

        private string _VAKKOLL = "0";

        private string _VAKBEZ = "0";

        /// <summary>
        /// Version column that LINQ to SQL checks for concurrency when it updates or deletes this
        /// row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(IsVersion=true)]
        private System.Data.Linq.Binary _version;
        
        public VAKOLL()
        {
        }
        
        /// <summary>
        /// Primary key, and it may not be null. Each setter here follows the same rule: the
        /// changing notice fires before the field is assigned and the changed notice after it.
        /// Nothing fires when the new string equals the current one by value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey=true, CanBeNull=false)]
        public string MAINKEY
        {
            get
            {
                return this._MAINKEY;
            }
            set
            {
                if ((value != this._MAINKEY))
                {
                    this.NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    this.NotifyPropertyChanged("MAINKEY");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute()]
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
                    this.NotifyPropertyChanging("PHOTO");
                    this._Photo = value;
                    this.NotifyPropertyChanged("PHOTO");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute()]
        public string VAKMANDANT
        {
            get
            {
                return this._VAKMANDANT;
            }
            set
            {
                if ((value != this._VAKMANDANT))
                {
                    this.NotifyPropertyChanging("VAKMANDANT");
                    this._VAKMANDANT = value;
                    this.NotifyPropertyChanged("VAKMANDANT");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute()]
        public string VAKKOLL
        {
            get
            {
                return this._VAKKOLL;
            }
            set
            {
                if ((value != this._VAKKOLL))
                {
                    this.NotifyPropertyChanging("VAKKOLL");
                    this._VAKKOLL = value;
                    this.NotifyPropertyChanged("VAKKOLL");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute()]
        public string VAKBEZ
        {
            get
            {
                return this._VAKBEZ;
            }
            set
            {
                if ((value != this._VAKBEZ))
                {
                    this.NotifyPropertyChanging("VAKBEZ");
                    this._VAKBEZ = value;
                    this.NotifyPropertyChanged("VAKBEZ");
                }
            }
        }


        /// <summary>
        /// Writes the given records to an XML file in isolated storage and replaces any existing
        /// file at that path. Example: with empty filep and setguid "abc", the file is
        /// Data\PhoneDB\VAKOLL\VAKOLLabc.xml and the root is DALDANEXabc.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<VAKOLL> ListInput, string filep = "", string setguid = "")
        {
            // Kept outside the try so the catch can tell whether a writer exists to dispose.
            StreamWriter savefile = null;
            try
            {
                string file = filep;
                // A blank or whitespace-only path selects the generated name under
                // Data\PhoneDB\VAKOLL. A path that is passed is used as given, and setguid keeps
                // its passed value.
                if (filep.Trim() == "")
                {
                    // A GUID made here also decides the root name further down.
                    if (setguid.Trim() == "")
                        setguid = Guid.NewGuid().ToString();
                    file = "Data\\PhoneDB\\VAKOLL\\VAKOLL" + setguid + ".xml";

                }

                // This folder is created even when the caller passes a path somewhere else.
                string dir = "Data\\PhoneDB\\VAKOLL";
                if (!ISO.DirectoryExists(dir))
                {
                    ISO.CreateDirectory(dir);
                }

                // The existing file is removed first. If a later step throws, the old content is
                // already gone.
                if (ISO.FileExists(file))
                    ISO.DeleteFile(file);
                savefile = new StreamWriter(ISO.CreateFile(file));
                XDocument xDocument = new XDocument();
                // Rows are always named VAKOLL, but the root is renamed whenever setguid is not
                // blank. With path "a.xml" and setguid "x" the root is DALDANEXx.
                XElement root = new XElement("VAKOLL");
                // The root is named VAKOLL only when a path is passed and setguid is blank.
                // Otherwise it is DALDANEX followed by the GUID.
                if (setguid.Trim() != "")
                {
                    root = new XElement("DALDANEX"+setguid);
                }
                xDocument.Add(root);

                // Each record becomes one VAKOLL element with MAINKEY, VAKMANDANT, VAKKOLL and
                // VAKBEZ in that order; PHOTO is not written. For example, MAINKEY "7" gives the
                // child MAINKEY with text 7. An empty list yields only the root. A null property
                // value makes the XElement.Value assignment throw.
                foreach (var item in ListInput)
                {
                    XElement row = new XElement("VAKOLL");
                    XElement MAINKEY = new XElement("MAINKEY");
                    MAINKEY.Value = item.MAINKEY;
                    row.Add(MAINKEY);

                    XElement VAKMANDANT = new XElement("VAKMANDANT");
                    VAKMANDANT.Value =item.VAKMANDANT;
                    row.Add(VAKMANDANT);

                    XElement VAKKOLL = new XElement("VAKKOLL");
                    VAKKOLL.Value = item.VAKKOLL;
                    row.Add(VAKKOLL);

                    XElement VAKBEZ = new XElement("VAKBEZ");
                    VAKBEZ.Value = item.VAKBEZ;
                    row.Add(VAKBEZ);
                                    
                    root.Add(row);
                }

                // Writes the document's string form, which is the indented XML text.
                savefile.Write(xDocument);
                savefile.Close();
                savefile.Dispose();
            }
            catch (Exception)
            {
                // Releases the writer and rethrows the original exception. A file already created
                // may be left incomplete.
                if (savefile != null) savefile.Dispose();
                throw;
            }
        }


    }

    #endregion
}
