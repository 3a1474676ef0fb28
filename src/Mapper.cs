/*
 * Loads a table export from an XML file in isolated storage and, when asked, merges its rows into
 * the local database that ZALVOVIA opens. Map reads the file and hands the document to MapFinal,
 * which picks a per-table method by the root element's name. That method builds one entity per
 * child element from same-named grandchild elements and returns the list. With mergedb set, every
 * stored row sharing a MAINKEY with an incoming row is deleted and the incoming rows are inserted,
 * in 500-row batches for most tables and in one pass for the rest. All database work goes through
 * the single lazily created LocalDB context, whose connection string comes from DBStr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.IO.IsolatedStorage;
using System.IO;

namespace OBVEZO.DataBase.CE
{
    /// <summary>
    /// Holds one database context for all merges, so every table method below shares its change
    /// tracking and connection.
    /// </summary>
    public class Mapper
    {
        /// <summary>
        /// Connection string for the context that LocalDB creates. Map overwrites it with its dbstr
        /// argument on every call, but only a context built after that uses the new value.
        /// </summary>
        public String DBStr = "Data Source=isostore:Data/PhoneDB/zalvovia.sdf";
        /// <summary>
        /// Null until LocalDB is first read or assigned.
        /// </summary>
        private ZALVOVIA _LocalDB = null;
        public ZALVOVIA LocalDB
        {
            // Lets a caller supply its own context. Assigning null makes the next read build a
            // fresh context from the current DBStr, which is the way a changed DBStr takes effect
            // after first use.
            set { _LocalDB = value; }
            get
            {
                // Because creation is lazy, a run with mergedb false never opens the database:
                // only the merge branches read LocalDB.
                if (_LocalDB == null)
                {
                    _LocalDB = new ZALVOVIA(DBStr);
                }
                return _LocalDB;
            }
        }
        /// <summary>
        /// Reads an XML export from isolated storage and passes it to MapFinal. Returns the entity
        /// list built for the root element's table, typed as object, or null when the file is
        /// missing or the root name is not recognised. The caller casts it, for example to
        /// List&lt;VAART&gt; for a VAART file.
        /// </summary>
        public object Map(String file,Boolean mergedb, String dbstr = "Data Source=isostore:Data/PhoneDB/zalvovia.sdf")
        {
            object Result = null;
            // Stored before the file check, so even a call for a missing file changes DBStr. Once
            // LocalDB exists, a different dbstr here does not redirect the merge; the existing
            // context keeps its old connection.
            DBStr = dbstr;
            // The file path is resolved inside this application's isolated user store, not the
            // general file system.
            IsolatedStorageFile fs = IsolatedStorageFile.GetUserStoreForApplication();
            // A missing file makes Map return null without any database work.
            if (fs.FileExists(file))
            {
                XDocument xdoc;
                // DTDs are skipped and the resolver is null, so the load never fetches external
                // entities or documents. Malformed XML still throws here, before any database work
                // is done. The using block closes the file as soon as the document is in memory, so
                // the file is not held open during the merge that follows.
                using (StreamReader rstream = new StreamReader(fs.OpenFile(file, FileMode.Open, FileAccess.Read)))
                    xdoc = XDocument.Load(XmlReader.Create(rstream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
                // Parsing is finished and the stream closed before MapFinal starts the merge.
                Result = MapFinal(xdoc, mergedb);
            }
            return Result;
        }

        /// <summary>
        /// Dispatches an already loaded document, so a caller holding an XDocument from elsewhere
        /// can skip Map. With mergedb false it only builds and returns the list.
        /// </summary>
        public object MapFinal(XDocument xdoc, Boolean mergedb)
        {
            object Result = null;
            // A null document yields null.
            if (xdoc != null)
            {
                String TableName = "";

                // On an XDocument, Elements() yields only the root element. This loop therefore
                // runs at most once, the root's name alone selects the table, and every child of
                // the root becomes one row.
                foreach (XElement table in xdoc.Elements())
                {
                    // XName.ToString gives the local name prefixed by any namespace. A root inside
                    // an XML namespace becomes "{uri}NAME" and matches no case below.
                    TableName = table.Name.ToString();
                    // Upper-casing makes the match ignore letter case: a root named WdEck selects
                    // MapWDECK.
                    switch (TableName.ToUpper())
                    {
                        // Each case stores the returned list in Result; with a single root only
                        // one case ever runs.
                        case "LOGINFO":
                            Result = MapLOGINFO(table, mergedb);
                            break;
                        case "SKYFILE":
                            Result = MapSKYFILE(table, mergedb);
                            break;
                        // Both names feed the same SKYFILE table and produce a List<SKYFILE>.
                        case "SKYDRIVEFOLDER":
                            Result = MapSKYFILE(table, mergedb);
                            break;
                        case "GSDAT":
                            Result = MapGSDAT(table, mergedb);
                            break;
                        case "LIEFDAT":
                            Result = MapLIEFDAT(table, mergedb);
                            break;
                        case "WASTAMM":
                            Result = MapWASTAMM(table, mergedb);
                            break;
                        case "GPBST":
                            Result = MapGPBST(table, mergedb);
                            break;
                        case "WBDAT":
                            Result = MapWBDAT(table, mergedb);
                            break;
                        case "VAFARBEN":
                            Result = MapVAFARBEN(table, mergedb);
                            break;
                        case "VAART":
                            Result = MapVAART(table, mergedb);
                            break;
                        case "VAKOLL":
                            Result = MapVAKOLL(table, mergedb);
                            break;
                        case "VKKOPF":
                            Result = MapVKKOPF(table, mergedb);
                            break;
                        case "WAFARBEN":
                            Result = MapWAFARBEN(table, mergedb);
                            break;
                        case "WDECK":
                            Result = MapWDECK(table, mergedb);
                            break;
                        case "ABAUFM":
                            Result = MapABAUFM(table, mergedb);
                            break;
                        case "ABFOLGE":
                            Result = MapABFOLGE(table, mergedb);
                            break;
                        case "BAAUF":
                            Result = MapBAAUF(table, mergedb);
                            break;
                        case "GAAUF":
                            Result = MapGAAUF(table, mergedb);
                            break;
                        case "GSCOLOR":
                            Result = MapGSCOLOR(table, mergedb);
                            break;
                        case "ABPOS":
                            Result = MapABPOS(table, mergedb);
                            break;
                        case "VKPOS":
                            Result = MapVKPOS(table, mergedb);
                            break;
                        case "KDSTAMM":
                            Result = MapKDSTAMM(table, mergedb);
                            break;
                        case "WPMENU":
                            Result = MapWPMENU(table, mergedb);
                            break;
                        case "VKPOS_EXT":
                            Result = MapVKPOS_EXT(table, mergedb);
                            break;
                        case "VKKOPF_EXT":
                            Result = MapVKKOPF_EXT(table, mergedb);
                            break;
                        // An unrecognised root leaves Result null and touches no table.
                        default:
                            break;
                    }
                }

            }

            return Result;
        }

        /// <summary>
        /// Builds one VAART per child element of table, then hands the list to the list overload,
        /// which merges only when mergedb is true.
        /// </summary>
        public List<VAART> MapVAART(XElement table, Boolean mergedb)
        {
            // Every child counts as a row whatever its name; only the grandchildren named below
            // are read.
            IEnumerable<VAART> rows = from item3 in table.Elements()
                                      select new VAART
                                      {
                                          // Casting an XElement to string returns null when
                                          // Element finds no such child, and the element's text
                                          // content otherwise. A missing field therefore gives
                                          // null, not an exception.
                                          MAINKEY = (String)item3.Element("MAINKEY"),
                                          VAAMANDANT = (String)item3.Element("VAAMANDANT"),
                                          VAAKOLL = (String)item3.Element("VAAKOLL"),
                                          VAAART = (String)item3.Element("VAAART"),
                                          VAABEZ = (String)item3.Element("VAABEZ"),
                                          VAAMEBRT = (String)item3.Element("VAAMEBRT"),
                                          VAABRTVON = (String)item3.Element("VAABRTVON"),
                                          VAADART = (String)item3.Element("VAADART"),
                                          VAADVAR = (String)item3.Element("VAADVAR"),
                                          VAAARTST = (String)item3.Element("VAAARTST"),
                                          PHOTO = (String)item3.Element("PHOTO"),

                                      };
            // ToList fixes the objects. The query would create new VAART instances on each
            // enumeration, but the merge enumerates slices of the list several times and must
            // insert the same instances it returns.
            List<VAART> Result = rows.ToList();
            // With mergedb false this call does nothing.
            MapVAART(Result, mergedb);
            // These are the instances the merge inserted, so after a merge they are tracked by
            // LocalDB.
            return Result;
        }

        /// <summary>
        /// Parses VAKOLL rows and passes them to the batched MapVAKOLL(List) overload.
        /// </summary>
        public List<VAKOLL> MapVAKOLL(XElement table, Boolean mergedb)
        {
            // Each child of the root is one VAKOLL row.
            IEnumerable<VAKOLL> rows = from item3 in table.Elements()
                                       select new VAKOLL
                                       {
                                           // Only the four named elements and PHOTO are read; any
                                           // other child element of a row is ignored.
                                           MAINKEY = (String)item3.Element("MAINKEY"),
                                           VAKMANDANT = (String)item3.Element("VAKMANDANT"),
                                           VAKKOLL = (String)item3.Element("VAKKOLL"),
                                           VAKBEZ = (String)item3.Element("VAKBEZ"),


                                           PHOTO = (String)item3.Element("PHOTO"),

                                       };
            // Materialised so the merge and the caller see the same objects.
            List<VAKOLL> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapVAKOLL(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Parses VKKOPF rows and passes them to the batched MapVKKOPF(List) overload.
        /// </summary>
        public List<VKKOPF> MapVKKOPF(XElement table, Boolean mergedb)
        {
            // Rows are taken in document order, and that order decides which rows fall into each
            // 500-row batch.
            IEnumerable<VKKOPF> rows = from item3 in table.Elements()
                                       select new VKKOPF
                                       {
                                           // A row with no MAINKEY element gets null here,
                                           // although the column is declared NOT NULL.
                                           MAINKEY = (String)item3.Element("MAINKEY"),
                                           VKKMANDANT = (String)item3.Element("VKKMANDANT"),
                                           VKKAUFKRS = (String)item3.Element("VKKAUFKRS"),
                                           VKKAUFLFD = (String)item3.Element("VKKAUFLFD"),
                                           VKKNEUDAT = (String)item3.Element("VKKNEUDAT"),
                                           VKKKUNDNR = (String)item3.Element("VKKKUNDNR"),
                                           VKKSACHBE = (String)item3.Element("VKKSACHBE"),


                                           PHOTO = (String)item3.Element("PHOTO")
                                         
                                       };
            // Materialised before merging.
            List<VKKOPF> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapVKKOPF(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Parses and merges VKKOPF_EXT in one method. Being private, it is reachable only through
        /// MapFinal, and it has no list overload.
        /// </summary>
        private List<VKKOPF_EXT> MapVKKOPF_EXT(XElement table, Boolean mergedb)
        {
            // Each child of the root is one VKKOPF_EXT row.
            IEnumerable<VKKOPF_EXT> rows = from item3 in table.Elements()
                                           select new VKKOPF_EXT
                                           {
                                               // Element names follow the property names exactly,
                                               // including the mixed-case Photo read last.
                                               MAINKEY = (String)item3.Element("MAINKEY"),
                                               VKKMANDANT = (String)item3.Element("VKKMANDANT"),
                                               VKKAUFKRS = (String)item3.Element("VKKAUFKRS"),
                                               VKKAUFLFD = (String)item3.Element("VKKAUFLFD"),
                                               VKKNEUBEN = (String)item3.Element("VKKNEUBEN"),
                                               VKKNEUDAT = (String)item3.Element("VKKNEUDAT"),
                                               VKKKUNDNR = (String)item3.Element("VKKKUNDNR"),
                                               KUNDNAME = (String)item3.Element("KUNDNAME"),
                                               VKKVB = (String)item3.Element("VKKVB"),
                                               VKKAENDZL = (String)item3.Element("VKKAENDZL"),
                                               VKKSACHBE = (String)item3.Element("VKKSACHBE"),
                                               Photo = (String)item3.Element("Photo")
                                           };
            // Materialised so the same instances are both inserted and returned.
            List<VKKOPF_EXT> Result = rows.ToList();
            // Without mergedb the parsed list is returned and LocalDB is never read.
            if (mergedb)
            {
                // The whole incoming list is joined at once against every stored row, loaded by
                // ToList. For 1200 rows this is one join and two submits instead of three batches.
                IEnumerable<VKKOPF_EXT> ToBeDeleted = from u in LocalDB.VKKOPF_EXT.ToList() join uc in Result on u.MAINKEY equals uc.MAINKEY select u;
                // Every stored row with a matching MAINKEY is queued for deletion, whatever its
                // Photo value.
                LocalDB.VKKOPF_EXT.DeleteAllOnSubmit(ToBeDeleted);
                // The deletes are submitted first, so the old and new rows with the same key are
                // never pending in the context together.
                LocalDB.SubmitChanges();
                // Inserts every incoming row, including rows whose MAINKEY matched nothing.
                LocalDB.VKKOPF_EXT.InsertAllOnSubmit(Result);
                // If this submit fails, the deletes from the earlier submit are already written.
                LocalDB.SubmitChanges();
            }
            return Result;
        }

        /// <summary>
        /// Parses WAFARBEN rows and passes them to the batched MapWAFARBEN(List) overload.
        /// </summary>
        public List<WAFARBEN> MapWAFARBEN(XElement table, Boolean mergedb)
        {
            // Each child of the root is one WAFARBEN row.
            IEnumerable<WAFARBEN> rows = from item3 in table.Elements()
                                         select new WAFARBEN
                                         {
                                             // Values are copied as text, with no trimming or
                                             // conversion.
                                             MAINKEY = (String)item3.Element("MAINKEY"),
                                             WAFMANDANT = (String)item3.Element("WAFMANDANT"),
                                             WAFKUNDNR = (String)item3.Element("WAFKUNDNR"),
                                             WAFART = (String)item3.Element("WAFART"),
                                             WAFVAR = (String)item3.Element("WAFVAR"),
                                             WAFZUART = (String)item3.Element("WAFZUART"),
                                             WAFZUSATZ = (String)item3.Element("WAFZUSATZ"),
                                             WAFCOLORIT = (String)item3.Element("WAFCOLORIT"),
                                             WAFBEZ = (String)item3.Element("WAFBEZ"),


                                             PHOTO = (String)item3.Element("PHOTO")
                                           
                                         };
            // Materialised before merging.
            List<WAFARBEN> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapWAFARBEN(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Parses VAFARBEN rows and passes them to the batched MapVAFARBEN(List) overload.
        /// </summary>
        public List<VAFARBEN> MapVAFARBEN(XElement table, Boolean mergedb)
        {
            // Each child of the root is one VAFARBEN row.
            IEnumerable<VAFARBEN> rows = from item3 in table.Elements()
                                         select new VAFARBEN
                                         {
                                             // A missing element leaves its property null.
                                             MAINKEY = (String)item3.Element("MAINKEY"),
                                             VAFMANDANT = (String)item3.Element("VAFMANDANT"),
                                             VAFKOLL = (String)item3.Element("VAFKOLL"),
                                             VAFART = (String)item3.Element("VAFART"),
                                             VAFFARBE = (String)item3.Element("VAFFARBE"),
                                             VAFBEZ = (String)item3.Element("VAFBEZ"),
                                             VAFFFARBE = (String)item3.Element("VAFFFARBE"),
                                             VAFCOLORIT = (String)item3.Element("VAFCOLORIT"),
                                             VAFBESCHICH = (String)item3.Element("VAFBESCHICH"),
                                             PHOTO = (String)item3.Element("PHOTO")
                                           
                                         };
            // Materialised before merging.
            List<VAFARBEN> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapVAFARBEN(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Parses WASTAMM rows and passes them to the batched MapWASTAMM(List) overload.
        /// </summary>
        public List<WASTAMM> MapWASTAMM(XElement table, Boolean mergedb)
        {
            // Each child of the root is one WASTAMM row.
            IEnumerable<WASTAMM> rows = from item3 in table.Elements()
                                        select new WASTAMM
                                        {
                                            // Each property comes from the child element of the
                                            // same name; WAFILLER2 is read like any other field.
                                            MAINKEY = (String)item3.Element("MAINKEY"),
                                            WAMANDANT = (String)item3.Element("WAMANDANT"),
                                            WAART = (String)item3.Element("WAART"),
                                            WAVAR = (String)item3.Element("WAVAR"),
                                            WANEUB = (String)item3.Element("WANEUB"),
                                            WANEUD = (String)item3.Element("WANEUD"),
                                            WABEZ = (String)item3.Element("WABEZ"),
                                            WAFDDIM = (String)item3.Element("WAFDDIM"),
                                            WARGRQM = (String)item3.Element("WARGRQM"),
                                            WABIND = (String)item3.Element("WABIND"),
                                            WAFBEM = (String)item3.Element("WAFBEM"),
                                            WAFBRTL = (String)item3.Element("WAFBRTL"),
                                            WAFGRQM = (String)item3.Element("WAFGRQM"),
                                            WAFFDDIK = (String)item3.Element("WAFFDDIK"),
                                            WAFFDDIS = (String)item3.Element("WAFFDDIS"),
                                            WADART = (String)item3.Element("WADART"),
                                            WADVAR = (String)item3.Element("WADVAR"),
                                            WAFILLER2 = (String)item3.Element("WAFILLER2"),

                                            PHOTO = (String)item3.Element("PHOTO")

                                        };
            // Materialised before merging.
            List<WASTAMM> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapWASTAMM(Result, mergedb);
            return Result;
        }
        /// <summary>
        /// Parses WBDAT rows and passes them to the batched MapWBDAT(List) overload.
        /// </summary>
        public List<WBDAT> MapWBDAT(XElement table, Boolean mergedb)
        {
            // Each child of the root is one WBDAT row.
            IEnumerable<WBDAT> rows = from item3 in table.Elements()
                                      select new WBDAT
                                      {
                                          // A missing element leaves its property null.
                                          MAINKEY = (String)item3.Element("MAINKEY"),
                                          WBMANDANT = (String)item3.Element("WBMANDANT"),
                                          WBRWKRS = (String)item3.Element("WBRWKRS"),
                                          WBRWLFD = (String)item3.Element("WBRWLFD"),
                                          WBWAKZ = (String)item3.Element("WBWAKZ"),
                                          WBART = (String)item3.Element("WBART"),
                                          WBVAR = (String)item3.Element("WBVAR"),
                                          WBCOLORIT = (String)item3.Element("WBCOLORIT"),
                                          WBFARBE = (String)item3.Element("WBFARBE"),
                                          WBBESCHICH = (String)item3.Element("WBBESCHICH"),
                                          WBZUSTAND = (String)item3.Element("WBZUSTAND"),
                                          WBEINLO = (String)item3.Element("WBEINLO"),
                                          WBSTK = (String)item3.Element("WBSTK"),
                                          WBMTR = (String)item3.Element("WBMTR"),
                                          PHOTO = (String)item3.Element("PHOTO")
                                        
                                      };
            // Materialised before merging.
            List<WBDAT> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapWBDAT(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Parses GPBST rows and passes them to the batched MapGPBST(List) overload.
        /// </summary>
        public List<GPBST> MapGPBST(XElement table, Boolean mergedb)
        {
            // Each child of the root is one GPBST row.
            IEnumerable<GPBST> rows = from item3 in table.Elements()
                                      select new GPBST
                                      {
                                          // Values are copied as text.
                                          MAINKEY = (String)item3.Element("MAINKEY"),
                                          GPBMANDANT = (String)item3.Element("GPBMANDANT"),
                                          GPBPARTIE = (String)item3.Element("GPBPARTIE"),
                                          GPBPARTIEKZ = (String)item3.Element("GPBPARTIEKZ"),
                                          GPBLO = (String)item3.Element("GPBLO"),
                                          GPBLB = (String)item3.Element("GPBLB"),
                                          GPBART = (String)item3.Element("GPBART"),
                                          GPBVAR = (String)item3.Element("GPBVAR"),
                                          GPBFARBE = (String)item3.Element("GPBFARBE"),
                                          GPBBSTKGG = (String)item3.Element("GPBBSTKGG"),
                                          PHOTO = (String)item3.Element("PHOTO")
                                        
                                      };
            // Materialised before merging.
            List<GPBST> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapGPBST(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Parses LIEFDAT rows and passes them to the batched MapLIEFDAT(List) overload.
        /// </summary>
        public List<LIEFDAT> MapLIEFDAT(XElement table, Boolean mergedb)
        {
            // Each child of the root is one LIEFDAT row.
            IEnumerable<LIEFDAT> rows = from item3 in table.Elements()
                                        select new LIEFDAT
                                        {
                                            // A missing element leaves its property null.
                                            MAINKEY = (String)item3.Element("MAINKEY"),
                                            LSMANDANT = (String)item3.Element("LSMANDANT"),
                                            LSLIEFNR = (String)item3.Element("LSLIEFNR"),
                                            LSLIEFNA = (String)item3.Element("LSLIEFNA"),
                                            LSNAME1 = (String)item3.Element("LSNAME1"),
                                            LSNAME2 = (String)item3.Element("LSNAME2"),
                                            LSSTRASSE1 = (String)item3.Element("LSSTRASSE1"),
                                            LSLAND = (String)item3.Element("LSLAND"),
                                            LSPLZ = (String)item3.Element("LSPLZ"),
                                            LSORT = (String)item3.Element("LSORT"),
                                            LSTELEX = (String)item3.Element("LSTELEX"),
                                            LSMAILADR = (String)item3.Element("LSMAILADR"),
                                            PHOTO = (String)item3.Element("PHOTO")

                                        };
            // Materialised before merging.
            List<LIEFDAT> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapLIEFDAT(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Parses GSDAT rows and passes them to the batched MapGSDAT(List) overload.
        /// </summary>
        public List<GSDAT> MapGSDAT(XElement table, Boolean mergedb)
        {
            // Each child of the root is one GSDAT row.
            IEnumerable<GSDAT> rows = from item3 in table.Elements()
                                      select new GSDAT
                                      {
                                          // Values are copied as text.
                                          MAINKEY = (String)item3.Element("MAINKEY"),
                                          GSMANDANT = (String)item3.Element("GSMANDANT"),
                                          GSART = (String)item3.Element("GSART"),
                                          GSVAR = (String)item3.Element("GSVAR"),
                                          GSHANDLNR = (String)item3.Element("GSHANDLNR"),
                                          GSGARNBEZ = (String)item3.Element("GSGARNBEZ"),
                                          GSNUMART = (String)item3.Element("GSNUMART"),
                                          GSGARNNR = (String)item3.Element("GSGARNNR"),
                                          GSFACH = (String)item3.Element("GSFACH"),
                                          GSRECHNUM = (String)item3.Element("GSRECHNUM"),
                                          GSRECHNR = (String)item3.Element("GSRECHNR"),
                                          PHOTO = (String)item3.Element("PHOTO")
                                        
                                      };
            // Materialised before merging.
            List<GSDAT> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapGSDAT(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Parses KDSTAMM rows and passes them to the batched MapKDSTAMM(List) overload.
        /// </summary>
        public List<KDSTAMM> MapKDSTAMM(XElement table, Boolean mergedb)
        {
            // Each child of the root is one KDSTAMM row.
            IEnumerable<KDSTAMM> rows = from item3 in table.Elements()
                                        select new KDSTAMM
                                        {
                                            // A missing element leaves its property null.
                                            MAINKEY = (String)item3.Element("MAINKEY"),
                                            KDMANDANT = (String)item3.Element("KDMANDANT"),
                                            KDKUNDNR = (String)item3.Element("KDKUNDNR"),
                                            KDKUNDNA = (String)item3.Element("KDKUNDNA"),
                                            KDABCKL = (String)item3.Element("KDABCKL"),
                                            KDNAME1 = (String)item3.Element("KDNAME1"),
                                            KDKNAME = (String)item3.Element("KDKNAME"),
                                            KDNAME2 = (String)item3.Element("KDNAME2"),
                                            KDSTRASSE1 = (String)item3.Element("KDSTRASSE1"),
                                            KDSTRASSE2 = (String)item3.Element("KDSTRASSE2"),
                                            KDTEL = (String)item3.Element("KDTEL"),
                                            KDMAILADR = (String)item3.Element("KDMAILADR"),
                                            PHOTO = (String)item3.Element("PHOTO")
                                          
                                        };
            // Materialised before merging.
            List<KDSTAMM> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapKDSTAMM(Result, mergedb);
            return Result;
        }


        /// <summary>
        /// Parses ABAUFM rows and passes them to the batched overload below.
        /// </summary>
        public List<ABAUFM> MapABAUFM(XElement table, Boolean mergedb)
        {
            // Each child of the root is one ABAUFM row.
            IEnumerable<ABAUFM> rows = from item3 in table.Elements()
                                       select new ABAUFM
                                       {
                                           // Values are copied as text.
                                           MAINKEY = (String)item3.Element("MAINKEY"),
                                           ABAMANDANT = (String)item3.Element("ABAMANDANT"),
                                           ABAAUFTYP = (String)item3.Element("ABAAUFTYP"),
                                           ABAAUFKRS = (String)item3.Element("ABAAUFKRS"),
                                           ABAAUFLFD = (String)item3.Element("ABAAUFLFD"),
                                           ABAAUFPOS = (String)item3.Element("ABAAUFPOS"),
                                           ABAAPOS = (String)item3.Element("ABAAPOS"),
                                           ABAVKAUFTYP = (String)item3.Element("ABAVKAUFTYP"),
                                           ABAVKAUFKRS = (String)item3.Element("ABAVKAUFKRS"),
                                           ABAVKAUFLFD = (String)item3.Element("ABAVKAUFLFD"),
                                           ABAVKAUFPOS = (String)item3.Element("ABAVKAUFPOS"),
                                           ABAVKUPOS = (String)item3.Element("ABAVKUPOS"),
                                           ABAKUNDNR = (String)item3.Element("ABAKUNDNR"),

                                           PHOTO = (String)item3.Element("PHOTO")
                                       };
            // Materialised so that the batches, which enumerate slices of this list several times,
            // always see the same instances.
            List<ABAUFM> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapABAUFM(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Replaces stored ABAUFM rows that share a MAINKEY with incoming rows and inserts every
        /// incoming row, 500 at a time. With mergedb false the database is left alone.
        /// </summary>
        public void MapABAUFM(List<ABAUFM> result, Boolean mergedb)
        {
            if(mergedb)
            {
                // start is the index of the first row in the current batch.
                int start = 0;
                int take = 500;
                // Count() on a List reads its Count directly.
                int rcnt = result.Count();
                // The loop ends only through the break below, once start reaches rcnt. With 1200
                // rows it runs batches of 500, 500 and 200, then start is 1200 and it stops. With
                // 0 rows take becomes 0, both submits have nothing to write, start equals rcnt at
                // 0, and the loop stops after one pass.
                while (true)
                {
                    // Shrinks the last batch to the rows left, so start lands exactly on rcnt.
                    // With 1200 rows the third pass sees 1200 - 1000 = 200, which is below 500.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Deferred: the join and InsertAllOnSubmit each enumerate it, and because
                    // result is a List both get the same instances.
                    IEnumerable<ABAUFM> outlist = result.Skip(start).Take(take);
                    // ToList on the table runs at once and loads every stored row; the MAINKEY
                    // join then runs in memory when DeleteAllOnSubmit enumerates it. PHOTO plays
                    // no part, and a MAINKEY repeated within the batch yields the matching stored
                    // row once per repeat.
                    IEnumerable<ABAUFM> ToBeDeleted = from u in LocalDB.ABAUFM.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.ABAUFM.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes go to the database in their own submit before the inserts, so old
                    // and new rows with the same key are never pending in the context together.
                    LocalDB.SubmitChanges();
                    LocalDB.ABAUFM.InsertAllOnSubmit(outlist);
                    // Each SubmitChanges is its own unit. If a later batch fails, earlier batches
                    // stay written, and a failing insert here leaves this batch's deletes already
                    // applied.
                    LocalDB.SubmitChanges();
                    // Rows inserted by this batch are now in the table. A MAINKEY at index 10 and
                    // again at index 700 is inserted by the first batch and deleted by the second,
                    // so the later row is kept.
                    start = start + take;
                    // Compares with equality, so the loop depends on the shrink above making start
                    // land exactly on rcnt.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses ABFOLGE rows and passes them to the batched overload below.
        /// </summary>
        public List<ABFOLGE> MapABFOLGE(XElement table, Boolean mergedb)
        {
            // Each child of the root is one ABFOLGE row.
            IEnumerable<ABFOLGE> rows = from item3 in table.Elements()
                                        select new ABFOLGE
                                        {
                                            // A missing element leaves its property null.
                                            MAINKEY = (String)item3.Element("MAINKEY"),
                                            ABFMANDANT = (String)item3.Element("ABFMANDANT"),
                                            ABFAUFKRS = (String)item3.Element("ABFAUFKRS"),
                                            ABFAUFLFD = (String)item3.Element("ABFAUFLFD"),
                                            ABFAUFPOS = (String)item3.Element("ABFAUFPOS"),
                                            ABFAFOLGE = (String)item3.Element("ABFAFOLGE"),
                                            ABFAGANG = (String)item3.Element("ABFAGANG"),
                                            ABFBZAGANG = (String)item3.Element("ABFBZAGANG"),
                                            ABFSOLLSTART = (String)item3.Element("ABFSOLLSTART"),
                                            ABFSOLLDAT = (String)item3.Element("ABFSOLLDAT"),

                                            PHOTO = (String)item3.Element("PHOTO")
                                        };
            // Materialised before merging.
            List<ABFOLGE> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapABFOLGE(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Same delete-then-insert batching as MapABAUFM(List), applied to the ABFOLGE table.
        /// </summary>
        public void MapABFOLGE(List<ABFOLGE> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // With exactly 500 rows the first pass takes all 500, start becomes 500, and the
                // loop stops without an empty second pass.
                int rcnt = result.Count();
                while (true)
                {
                    // With 501 rows the second pass shrinks take to 1.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // A slice of the list, re-read by the join and by the insert.
                    IEnumerable<ABFOLGE> outlist = result.Skip(start).Take(take);
                    // The whole ABFOLGE table is loaded again for each batch, so it also includes
                    // rows inserted by earlier batches.
                    IEnumerable<ABFOLGE> ToBeDeleted = from u in LocalDB.ABFOLGE.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.ABFOLGE.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are submitted before the inserts that reuse their keys.
                    LocalDB.SubmitChanges();
                    LocalDB.ABFOLGE.InsertAllOnSubmit(outlist);
                    // Writes this batch; earlier batches are already committed.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Stops once every incoming row has been inserted.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses BAAUF rows and passes them to the batched overload below.
        /// </summary>
        public List<BAAUF> MapBAAUF(XElement table, Boolean mergedb)
        {
            // Each child of the root is one BAAUF row.
            IEnumerable<BAAUF> rows = from item3 in table.Elements()
                                      select new BAAUF
                                      {
                                          // Values are copied as text; fields absent from a row
                                          // stay null.
                                          MAINKEY = (String)item3.Element("MAINKEY"),
                                          BAMANDANT = (String)item3.Element("BAMANDANT"),
                                          BAAUFTYP = (String)item3.Element("BAAUFTYP"),
                                          BAAUFKRS = (String)item3.Element("BAAUFKRS"),
                                          BAAUFLFD = (String)item3.Element("BAAUFLFD"),
                                          BAAUFPOS = (String)item3.Element("BAAUFPOS"),
                                          BASA = (String)item3.Element("BASA"),
                                          BAPOS = (String)item3.Element("BAPOS"),
                                          BAAFOLGE = (String)item3.Element("BAAFOLGE"),
                                          BADATVON = (String)item3.Element("BADATVON"),
                                          BAKART = (String)item3.Element("BAKART"),
                                          BAKVAR = (String)item3.Element("BAKVAR"),
                                          BAKFARBE = (String)item3.Element("BAKFARBE"),
                                          BAMTR1 = (String)item3.Element("BAMTR1"),
                                          BAANZ1 = (String)item3.Element("BAANZ1"),
                                          BAMTR2 = (String)item3.Element("BAMTR2"),
                                          BAANZ2 = (String)item3.Element("BAANZ2"),
                                          BAMTR3 = (String)item3.Element("BAMTR3"),
                                          BAANZ3 = (String)item3.Element("BAANZ3"),
                                          BAMTR4 = (String)item3.Element("BAMTR4"),
                                          BAANZ4 = (String)item3.Element("BAANZ4"),
                                          BAMTR5 = (String)item3.Element("BAMTR5"),
                                          BAANZ5 = (String)item3.Element("BAANZ5"),
                                          BAMTR6 = (String)item3.Element("BAMTR6"),
                                          BAMTR7 = (String)item3.Element("BAMTR7"),
                                          BAANZ7 = (String)item3.Element("BAANZ7"),

                                          PHOTO = (String)item3.Element("PHOTO")
                                      };
            // Materialised before merging.
            List<BAAUF> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapBAAUF(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Batched delete-then-insert merge for BAAUF, following the same steps as MapABAUFM(List).
        /// </summary>
        public void MapBAAUF(List<BAAUF> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // With 1001 rows the passes take 500, 500 and 1.
                int rcnt = result.Count();
                while (true)
                {
                    // Only the final pass can be shorter than 500.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<BAAUF> outlist = result.Skip(start).Take(take);
                    // Matches stored BAAUF rows on MAINKEY alone, loading the full table first.
                    IEnumerable<BAAUF> ToBeDeleted = from u in LocalDB.BAAUF.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.BAAUF.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes reach the database before the inserts.
                    LocalDB.SubmitChanges();
                    LocalDB.BAAUF.InsertAllOnSubmit(outlist);
                    // Each pass commits separately.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends the loop when all rows are written.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses GAAUF rows and passes them to the batched overload below.
        /// </summary>
        public List<GAAUF> MapGAAUF(XElement table, Boolean mergedb)
        {
            // Each child of the root is one GAAUF row.
            IEnumerable<GAAUF> rows = from item3 in table.Elements()
                                      select new GAAUF
                                      {
                                          // A missing element leaves its property null.
                                          MAINKEY = (String)item3.Element("MAINKEY"),
                                          GAMANDANT = (String)item3.Element("GAMANDANT"),
                                          GAAUFKRS = (String)item3.Element("GAAUFKRS"),
                                          GAAUFLFD = (String)item3.Element("GAAUFLFD"),
                                          GAAUFPOS = (String)item3.Element("GAAUFPOS"),
                                          GASA = (String)item3.Element("GASA"),
                                          GAPOS = (String)item3.Element("GAPOS"),
                                          GAART = (String)item3.Element("GAART"),
                                          GAVAR = (String)item3.Element("GAVAR"),
                                          GAFARBE = (String)item3.Element("GAFARBE"),
                                          GAKG1 = (String)item3.Element("GAKG1"),
                                          GAKG2 = (String)item3.Element("GAKG2"),
                                          GAKG3 = (String)item3.Element("GAKG3"),
                                          GAKG4 = (String)item3.Element("GAKG4"),
                                          GAKG5 = (String)item3.Element("GAKG5"),
                                          GAKG6 = (String)item3.Element("GAKG6"),
                                          GAKG7 = (String)item3.Element("GAKG7"),

                                          PHOTO = (String)item3.Element("PHOTO")
                                      };
            // Materialised before merging.
            List<GAAUF> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapGAAUF(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Batched delete-then-insert merge for GAAUF.
        /// </summary>
        public void MapGAAUF(List<GAAUF> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // rcnt is fixed before the loop; the list is not changed while the batches run.
                int rcnt = result.Count();
                while (true)
                {
                    // Clamps the last batch to the remaining rows.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<GAAUF> outlist = result.Skip(start).Take(take);
                    // Loads all stored GAAUF rows and keeps those whose MAINKEY appears in the
                    // slice.
                    IEnumerable<GAAUF> ToBeDeleted = from u in LocalDB.GAAUF.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.GAAUF.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are submitted on their own first.
                    LocalDB.SubmitChanges();
                    LocalDB.GAAUF.InsertAllOnSubmit(outlist);
                    // Then the slice is inserted.
                    LocalDB.SubmitChanges();

                    // Advances past the rows just written.
                    start += take;
                    // Stops when the last row has been written.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses GSCOLOR rows and passes them to the batched overload below.
        /// </summary>
        public List<GSCOLOR> MapGSCOLOR(XElement table, Boolean mergedb)
        {
            // Each child of the root is one GSCOLOR row.
            IEnumerable<GSCOLOR> rows = from item3 in table.Elements()
                                        select new GSCOLOR
                                        {
                                            // Values are copied as text.
                                            MAINKEY = (String)item3.Element("MAINKEY"),
                                            GSCMANDANT = (String)item3.Element("GSCMANDANT"),
                                            GSCART = (String)item3.Element("GSCART"),
                                            GSCVAR = (String)item3.Element("GSCVAR"),
                                            GSCFARBE = (String)item3.Element("GSCFARBE"),
                                            GSCBEZ = (String)item3.Element("GSCBEZ"),

                                            PHOTO = (String)item3.Element("PHOTO")
                                        };
            // Materialised before merging.
            List<GSCOLOR> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapGSCOLOR(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Batched delete-then-insert merge for GSCOLOR.
        /// </summary>
        public void MapGSCOLOR(List<GSCOLOR> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // With 250 rows a single pass of 250 runs and the loop ends.
                int rcnt = result.Count();
                while (true)
                {
                    // For 250 rows, 250 - 0 is below 500, so take becomes 250.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<GSCOLOR> outlist = result.Skip(start).Take(take);
                    // Matches stored rows on MAINKEY alone.
                    IEnumerable<GSCOLOR> ToBeDeleted = from u in LocalDB.GSCOLOR.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.GSCOLOR.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are written before the inserts.
                    LocalDB.SubmitChanges();
                    LocalDB.GSCOLOR.InsertAllOnSubmit(outlist);
                    // This batch is committed.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends when start reaches the row count.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses WDECK rows and passes them to the batched overload below.
        /// </summary>
        public List<WDECK> MapWDECK(XElement table, Boolean mergedb)
        {
            // Each child of the root is one WDECK row.
            IEnumerable<WDECK> rows = from item3 in table.Elements()
                                      select new WDECK
                                      {
                                          // A missing element leaves its property null.
                                          MAINKEY = (String)item3.Element("MAINKEY"),
                                          WDMANDANT = (String)item3.Element("WDMANDANT"),
                                          WDSA = (String)item3.Element("WDSA"),
                                          WDAUFKRS = (String)item3.Element("WDAUFKRS"),
                                          WDAUFLFD = (String)item3.Element("WDAUFLFD"),
                                          WDAUFPOS = (String)item3.Element("WDAUFPOS"),
                                          WDTYP = (String)item3.Element("WDTYP"),
                                          WDUPOS = (String)item3.Element("WDUPOS"),
                                          WDWAKZ = (String)item3.Element("WDWAKZ"),
                                          WDART = (String)item3.Element("WDART"),
                                          WDDESS = (String)item3.Element("WDDESS"),
                                          WDCOLORIT = (String)item3.Element("WDCOLORIT"),
                                          WDFARBE = (String)item3.Element("WDFARBE"),
                                          WDBESCHICH = (String)item3.Element("WDBESCHICH"),
                                          WDVAR = (String)item3.Element("WDVAR"),
                                          WDDAT = (String)item3.Element("WDDAT"),
                                          WDLO = (String)item3.Element("WDLO"),
                                          WDBEDARF = (String)item3.Element("WDBEDARF"),
                                          WDZUGET = (String)item3.Element("WDZUGET"),
                                          WDRESERV = (String)item3.Element("WDRESERV"),
                                          WDPRART = (String)item3.Element("WDPRART"),
                                          WDPRVAR = (String)item3.Element("WDPRVAR"),

                                          PHOTO = (String)item3.Element("PHOTO")
                                      };
            
            // Materialised before merging.
            List<WDECK> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapWDECK(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Batched delete-then-insert merge for WDECK.
        /// </summary>
        public void MapWDECK(List<WDECK> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // The batch count is the row count divided by 500, rounded up, or a single empty
                // pass when there are no rows.
                int rcnt = result.Count();
                while (true)
                {
                    // Clamps the last batch.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<WDECK> outlist = result.Skip(start).Take(take);
                    // Loads the whole WDECK table for each pass and joins on MAINKEY.
                    IEnumerable<WDECK> ToBeDeleted = from u in LocalDB.WDECK.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.WDECK.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are submitted first.
                    LocalDB.SubmitChanges();
                    LocalDB.WDECK.InsertAllOnSubmit(outlist);
                    // Inserts the slice.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends after the last slice.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses ABPOS rows and passes them to the batched overload below.
        /// </summary>
        public List<ABPOS> MapABPOS(XElement table, Boolean mergedb)
        {
            // Each child of the root is one ABPOS row.
            IEnumerable<ABPOS> rows = from item3 in table.Elements()
                                      select new ABPOS
                                      {
                                          // Values are copied as text.
                                          MAINKEY = (String)item3.Element("MAINKEY"),
                                          ABPMANDANT = (String)item3.Element("ABPMANDANT"),
                                          ABPAUFKRS = (String)item3.Element("ABPAUFKRS"),
                                          ABPAUFLFD = (String)item3.Element("ABPAUFLFD"),
                                          ABPAUFPOS = (String)item3.Element("ABPAUFPOS"),
                                          ABPWAKZ = (String)item3.Element("ABPWAKZ"),
                                          ABPART = (String)item3.Element("ABPART"),
                                          ABPVAR = (String)item3.Element("ABPVAR"),
                                          ABPFARBE = (String)item3.Element("ABPFARBE"),
                                          ABPSOLLMENGE1 = (String)item3.Element("ABPSOLLMENGE1"),
                                          ABPSOLLMENGE2 = (String)item3.Element("ABPSOLLMENGE2"),
                                          ABPSOLLMENGE3 = (String)item3.Element("ABPSOLLMENGE3"),
                                          ABPSOLLMENGE4 = (String)item3.Element("ABPSOLLMENGE4"),
                                          ABPSOLLMENGE5 = (String)item3.Element("ABPSOLLMENGE5"),
                                          ABPSOLLMENGE6 = (String)item3.Element("ABPSOLLMENGE6"),
                                          ABPSOLLMENGE7 = (String)item3.Element("ABPSOLLMENGE7"),
                                          ABPSOLLMENGE8 = (String)item3.Element("ABPSOLLMENGE8"),
                                          ABPLIEFDAT = (String)item3.Element("ABPLIEFDAT"),
                                          ABPSTARTDAT = (String)item3.Element("ABPSTARTDAT"),
                                          ABPNEUDAT = (String)item3.Element("ABPNEUDAT"),

                                          PHOTO = (String)item3.Element("PHOTO")
                                      };
            // Materialised before merging.
            List<ABPOS> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapABPOS(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Batched delete-then-insert merge for ABPOS.
        /// </summary>
        public void MapABPOS(List<ABPOS> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // With 1500 rows the loop runs three full passes of 500.
                int rcnt = result.Count();
                while (true)
                {
                    // With exactly 1500 rows the clamp never changes take.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<ABPOS> outlist = result.Skip(start).Take(take);
                    // Matches stored rows on MAINKEY alone, so stored rows with other PHOTO values
                    // are also removed.
                    IEnumerable<ABPOS> ToBeDeleted = from u in LocalDB.ABPOS.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.ABPOS.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are written first.
                    LocalDB.SubmitChanges();
                    LocalDB.ABPOS.InsertAllOnSubmit(outlist);
                    // This batch is committed.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends when all rows are written.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Parses VKPOS rows and passes them to the batched overload below.
        /// </summary>
        public List<VKPOS> MapVKPOS(XElement table, Boolean mergedb)
        {
            // Each child of the root is one VKPOS row.
            IEnumerable<VKPOS> rows = from item3 in table.Elements()
                                      select new VKPOS
                                      {
                                          // A missing element leaves its property null.
                                          MAINKEY = (String)item3.Element("MAINKEY"),
                                          VKPMANDANT = (String)item3.Element("VKPMANDANT"),
                                          VKPAUFKRS = (String)item3.Element("VKPAUFKRS"),
                                          VKPAUFLFD = (String)item3.Element("VKPAUFLFD"),
                                          VKPAUFPOS = (String)item3.Element("VKPAUFPOS"),
                                          VKPNEUDAT = (String)item3.Element("VKPNEUDAT"),
                                          VKPKUNDNR = (String)item3.Element("VKPKUNDNR"),
                                          VKPARTST = (String)item3.Element("VKPARTST"),
                                          VKPKOLL = (String)item3.Element("VKPKOLL"),
                                          VKPART = (String)item3.Element("VKPART"),
                                          VKPFARBE = (String)item3.Element("VKPFARBE"),
                                          VKPMENGE1 = (String)item3.Element("VKPMENGE1"),
                                          VKPMENGE2 = (String)item3.Element("VKPMENGE2"),
                                          VKPRESERV = (String)item3.Element("VKPRESERV"),
                                          VKPZUGET = (String)item3.Element("VKPZUGET"),
                                          VKPFREIGE = (String)item3.Element("VKPFREIGE"),
                                          VKPGAUFBEST = (String)item3.Element("VKPGAUFBEST"),
                                          VKPKOMMISS = (String)item3.Element("VKPKOMMISS"),
                                          VKPFAKT = (String)item3.Element("VKPFAKT"),
                                          VKPVERS = (String)item3.Element("VKPVERS"),
                                          VKPEINGET = (String)item3.Element("VKPEINGET"),
                                          VKPOFFEN = (String)item3.Element("VKPOFFEN"),
                                          VKPMEEH = (String)item3.Element("VKPMEEH"),
                                          VKPLIEFTERM = (String)item3.Element("VKPLIEFTERM"),


                                          PHOTO = (String)item3.Element("PHOTO")
                                      };
            // Materialised before merging.
            List<VKPOS> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapVKPOS(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Batched delete-then-insert merge for VKPOS.
        /// </summary>
        public void MapVKPOS(List<VKPOS> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // Row count fixed for the loop.
                int rcnt = result.Count();
                while (true)
                {
                    // Clamps the last batch.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<VKPOS> outlist = result.Skip(start).Take(take);
                    // The full table is loaded and joined on MAINKEY for each pass.
                    IEnumerable<VKPOS> ToBeDeleted = from u in LocalDB.VKPOS.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.VKPOS.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are submitted first.
                    LocalDB.SubmitChanges();
                    LocalDB.VKPOS.InsertAllOnSubmit(outlist);
                    // Inserts this slice.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends after the last slice.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Parses and merges VKPOS_EXT in one step. Being private, it is reached only through
        /// MapFinal.
        /// </summary>
        private List<VKPOS_EXT> MapVKPOS_EXT(XElement table, Boolean mergedb)
        {
            // Each child of the root is one VKPOS_EXT row.
            IEnumerable<VKPOS_EXT> rows = from item3 in table.Elements()
                                          select new VKPOS_EXT
                                          {
                                              // Element names match the property names exactly,
                                              // including the mixed-case Photo.
                                              MAINKEY = (String)item3.Element("MAINKEY"),
                                              VKPMANDANT = (String)item3.Element("VKPMANDANT"),
                                              VKPAUFKRS = (String)item3.Element("VKPAUFKRS"),
                                              VKPAUFLFD = (String)item3.Element("VKPAUFLFD"),
                                              VKPAUFPOS = (String)item3.Element("VKPAUFPOS"),
                                              VKPNEUBEN = (String)item3.Element("VKPNEUBEN"),
                                              VKPNEUDAT = (String)item3.Element("VKPNEUDAT"),
                                              VKPKUNDNR = (String)item3.Element("VKPKUNDNR"),
                                              VKPARTST = (String)item3.Element("VKPARTST"),
                                              VKPKOLL = (String)item3.Element("VKPKOLL"),
                                              VKPART = (String)item3.Element("VKPART"),
                                              VKPFARBE = (String)item3.Element("VKPFARBE"),
                                              VKPPREIS = (String)item3.Element("VKPPREIS"),
                                              VKPMEEH = (String)item3.Element("VKPMEEH"),
                                              VKPLIEFTERM = (String)item3.Element("VKPLIEFTERM"),
                                              VKPMENGE1 = (String)item3.Element("VKPMENGE1"),
                                              VKPPOSWERT = (String)item3.Element("VKPPOSWERT"),
                                              Photo = (String)item3.Element("Photo")
                                          };
            // Materialised so the same instances are inserted and returned.
            List<VKPOS_EXT> Result = rows.ToList();
            // Without mergedb, LocalDB is never read.
            if (mergedb)
            {
                // One join of all incoming rows against the whole stored table.
                IEnumerable<VKPOS_EXT> ToBeDeleted = from u in LocalDB.VKPOS_EXT.ToList() join uc in Result on u.MAINKEY equals uc.MAINKEY select u;
                // Queues every stored row with a matching MAINKEY for deletion.
                LocalDB.VKPOS_EXT.DeleteAllOnSubmit(ToBeDeleted);
                // Deletes are written before the inserts.
                LocalDB.SubmitChanges();
                // Inserts every incoming row, matched or not.
                LocalDB.VKPOS_EXT.InsertAllOnSubmit(Result);
                // A failure here leaves the deletes already committed.
                LocalDB.SubmitChanges();
            }
            return Result;
        }

        /// <summary>
        /// Parses WPMENU rows; private, so it is reached only through MapFinal, and it passes the
        /// list to the public overload below.
        /// </summary>
        private List<WPMENU> MapWPMENU(XElement table, Boolean mergedb)
        {
            // Each child of the root is one WPMENU row.
            IEnumerable<WPMENU> rows = from item3 in table.Elements()
                                       select new WPMENU
                                       {
                                           // Element names match the property names exactly,
                                           // including the mixed-case Photo.
                                           MAINKEY = (String)item3.Element("MAINKEY"),
                                           MENUID = (String)item3.Element("MENUID"),
                                           MENUNAME = (String)item3.Element("MENUNAME"),
                                           MENUTAG = (String)item3.Element("MENUTAG"),
                                           MENUPAGE = (String)item3.Element("MENUPAGE"),
                                           Photo = (String)item3.Element("Photo"),
                                       };
            // Materialised before merging.
            List<WPMENU> Result = rows.ToList();
            // Merges only when mergedb is true.
            MapWPMENU(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Merges the whole WPMENU list in one delete pass and one insert pass, with no batching.
        /// </summary>
        public void MapWPMENU(List<WPMENU> result, Boolean mergedb)
        {
            // With mergedb false the database is not touched.
            if (mergedb)
            {
                // Loads all stored WPMENU rows and keeps those whose MAINKEY appears in result.
                IEnumerable<WPMENU> ToBeDeleted = from u in LocalDB.WPMENU.ToList() join uc in result on u.MAINKEY equals uc.MAINKEY select u;
                LocalDB.WPMENU.DeleteAllOnSubmit(ToBeDeleted);
                // Deletes are submitted before the inserts.
                LocalDB.SubmitChanges();
                LocalDB.WPMENU.InsertAllOnSubmit(result);
                // Writes all incoming rows in one submit.
                LocalDB.SubmitChanges();
            }
        }

        /// <summary>
        /// Batched delete-then-insert merge for WBDAT, called from MapWBDAT(XElement).
        /// </summary>
        public void MapWBDAT(List<WBDAT> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // Row count fixed for the loop.
                int rcnt = result.Count();
                while (true)
                {
                    // Clamps the last batch.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<WBDAT> outlist = result.Skip(start).Take(take);
                    // The full table is loaded and joined on MAINKEY.
                    IEnumerable<WBDAT> ToBeDeleted = from u in LocalDB.WBDAT.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.WBDAT.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are written first.
                    LocalDB.SubmitChanges();
                    LocalDB.WBDAT.InsertAllOnSubmit(outlist);
                    // Inserts this slice.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends when all rows are written.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched delete-then-insert merge for KDSTAMM, called from MapKDSTAMM(XElement).
        /// </summary>
        public void MapKDSTAMM(List<KDSTAMM> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // With 999 rows the passes take 500 and 499.
                int rcnt = result.Count();
                while (true)
                {
                    // The second pass sees 999 - 500 = 499 and shrinks take to it.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<KDSTAMM> outlist = result.Skip(start).Take(take);
                    // Matches stored rows on MAINKEY alone.
                    IEnumerable<KDSTAMM> ToBeDeleted = from u in LocalDB.KDSTAMM.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.KDSTAMM.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are written first.
                    LocalDB.SubmitChanges();
                    LocalDB.KDSTAMM.InsertAllOnSubmit(outlist);
                    // Inserts this slice.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends when start reaches 999.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched delete-then-insert merge for GPBST, called from MapGPBST(XElement).
        /// </summary>
        public void MapGPBST(List<GPBST> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // Row count fixed for the loop.
                int rcnt = result.Count();
                while (true)
                {
                    // Clamps the last batch.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<GPBST> outlist = result.Skip(start).Take(take);
                    // The full table is loaded and joined on MAINKEY.
                    IEnumerable<GPBST> ToBeDeleted = from u in LocalDB.GPBST.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.GPBST.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are written first.
                    LocalDB.SubmitChanges();
                    LocalDB.GPBST.InsertAllOnSubmit(outlist);
                    // Inserts this slice.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends after the last slice.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched delete-then-insert merge for LIEFDAT, called from MapLIEFDAT(XElement).
        /// </summary>
        public void MapLIEFDAT(List<LIEFDAT> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // Row count fixed for the loop.
                int rcnt = result.Count();
                while (true)
                {
                    // Clamps the last batch.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<LIEFDAT> outlist = result.Skip(start).Take(take);
                    // Matches stored rows on MAINKEY alone.
                    IEnumerable<LIEFDAT> ToBeDeleted = from u in LocalDB.LIEFDAT.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.LIEFDAT.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are written first.
                    LocalDB.SubmitChanges();
                    LocalDB.LIEFDAT.InsertAllOnSubmit(outlist);
                    // Inserts this slice.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends after the last slice.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched delete-then-insert merge for GSDAT, called from MapGSDAT(XElement).
        /// </summary>
        public void MapGSDAT(List<GSDAT> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // Row count fixed for the loop.
                int rcnt = result.Count();
                while (true)
                {
                    // Clamps the last batch.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<GSDAT> outlist = result.Skip(start).Take(take);
                    // The full table is loaded and joined on MAINKEY.
                    IEnumerable<GSDAT> ToBeDeleted = from u in LocalDB.GSDAT.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.GSDAT.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are written first.
                    LocalDB.SubmitChanges();
                    LocalDB.GSDAT.InsertAllOnSubmit(outlist);
                    // Inserts this slice.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends after the last slice.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched delete-then-insert merge for VKKOPF, called from MapVKKOPF(XElement). It does
        /// not touch VKKOPF_EXT.
        /// </summary>
        public void MapVKKOPF(List<VKKOPF> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // Row count fixed for the loop.
                int rcnt = result.Count();
                while (true)
                {
                    // Clamps the last batch.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<VKKOPF> outlist = result.Skip(start).Take(take);
                    // Matches stored rows on MAINKEY alone.
                    IEnumerable<VKKOPF> ToBeDeleted = from u in LocalDB.VKKOPF.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.VKKOPF.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are written first.
                    LocalDB.SubmitChanges();
                    LocalDB.VKKOPF.InsertAllOnSubmit(outlist);
                    // Inserts this slice.
                    LocalDB.SubmitChanges();

                    // Advances past the rows just written.
                    start += take;
                    // Ends after the last slice.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched delete-then-insert merge for VAFARBEN, called from MapVAFARBEN(XElement).
        /// </summary>
        public void MapVAFARBEN(List<VAFARBEN> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // Row count fixed for the loop.
                int rcnt = result.Count();
                while (true)
                {
                    // Clamps the last batch.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<VAFARBEN> outlist = result.Skip(start).Take(take);
                    // The full table is loaded and joined on MAINKEY.
                    IEnumerable<VAFARBEN> ToBeDeleted = from u in LocalDB.VAFARBEN.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.VAFARBEN.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are written first.
                    LocalDB.SubmitChanges();
                    LocalDB.VAFARBEN.InsertAllOnSubmit(outlist);
                    // Inserts this slice.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends after the last slice.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched delete-then-insert merge for VAKOLL, called from MapVAKOLL(XElement).
        /// </summary>
        public void MapVAKOLL(List<VAKOLL> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // Row count fixed for the loop.
                int rcnt = result.Count();
                while (true)
                {
                    // Clamps the last batch.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<VAKOLL> outlist = result.Skip(start).Take(take);
                    // Matches stored rows on MAINKEY alone.
                    IEnumerable<VAKOLL> ToBeDeleted = from u in LocalDB.VAKOLL.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.VAKOLL.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are written first.
                    LocalDB.SubmitChanges();
                    LocalDB.VAKOLL.InsertAllOnSubmit(outlist);
                    // Inserts this slice.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends after the last slice.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched delete-then-insert merge for VAART, called from MapVAART(XElement).
        /// </summary>
        public void MapVAART(List<VAART> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // Row count fixed for the loop.
                int rcnt = result.Count();
                while (true)
                {
                    // Clamps the last batch.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<VAART> outlist = result.Skip(start).Take(take);
                    // The full table is loaded and joined on MAINKEY.
                    IEnumerable<VAART> ToBeDeleted = from u in LocalDB.VAART.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.VAART.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are written first.
                    LocalDB.SubmitChanges();
                    LocalDB.VAART.InsertAllOnSubmit(outlist);
                    // Inserts this slice.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends after the last slice.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched delete-then-insert merge for WASTAMM, called from MapWASTAMM(XElement).
        /// </summary>
        public void MapWASTAMM(List<WASTAMM> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // Row count fixed for the loop.
                int rcnt = result.Count();
                while (true)
                {
                    // Clamps the last batch.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<WASTAMM> outlist = result.Skip(start).Take(take);
                    // Matches stored rows on MAINKEY alone.
                    IEnumerable<WASTAMM> ToBeDeleted = from u in LocalDB.WASTAMM.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.WASTAMM.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are written first.
                    LocalDB.SubmitChanges();
                    LocalDB.WASTAMM.InsertAllOnSubmit(outlist);
                    // Inserts this slice.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends after the last slice.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched delete-then-insert merge for WAFARBEN, called from MapWAFARBEN(XElement).
        /// </summary>
        public void MapWAFARBEN(List<WAFARBEN> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                // Row count fixed for the loop.
                int rcnt = result.Count();
                while (true)
                {
                    // Clamps the last batch.
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    // Slice of the list for this pass.
                    IEnumerable<WAFARBEN> outlist = result.Skip(start).Take(take);
                    // The full table is loaded and joined on MAINKEY.
                    IEnumerable<WAFARBEN> ToBeDeleted = from u in LocalDB.WAFARBEN.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.WAFARBEN.DeleteAllOnSubmit(ToBeDeleted);
                    // Deletes are written first.
                    LocalDB.SubmitChanges();
                    LocalDB.WAFARBEN.InsertAllOnSubmit(outlist);
                    // Inserts this slice.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Ends after the last slice.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses LOGINFO rows; private, so it is reached only through MapFinal, and it passes the
        /// list to the private overload below.
        /// </summary>
        private List<LOGINFO> MapLOGINFO(XElement table, Boolean mergedb)
        {
            // Each child of the root is one LOGINFO row.
            IEnumerable<LOGINFO> rows = from item3 in table.Elements()
                                        select new LOGINFO
                                        {
                                            // Reads the mixed-case element Photo; a row that
                                            // spells it PHOTO leaves Photo null.
                                            MAINKEY = (String)item3.Element("MAINKEY"),
                                            TIMESTAMP = (String)item3.Element("TIMESTAMP"),
                                            STACK = (String)item3.Element("STACK"),
                                            LOGTEXT = (String)item3.Element("LOGTEXT"),
                                            Photo = (String)item3.Element("Photo")
                                        };
            // Materialised before merging.
            List<LOGINFO> Result = rows.ToList();
            // The list overload returns the same list, so its return value is not needed here.
            MapLOGINFO(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Merges the whole LOGINFO list in one delete pass and one insert pass, then returns the
        /// list it was given.
        /// </summary>
        private List<LOGINFO> MapLOGINFO(List<LOGINFO> result, Boolean mergedb)
        {
            // With mergedb false the database is not touched.
            if (mergedb)
            {
                // Loads all stored LOGINFO rows and keeps those whose MAINKEY appears in result.
                IEnumerable<LOGINFO> ToBeDeleted = from u in LocalDB.LOGINFO.ToList() join uc in result on u.MAINKEY equals uc.MAINKEY select u;
                LocalDB.LOGINFO.DeleteAllOnSubmit(ToBeDeleted);
                // Deletes are submitted before the inserts.
                LocalDB.SubmitChanges();
                LocalDB.LOGINFO.InsertAllOnSubmit(result);
                // Writes all incoming rows in one submit.
                LocalDB.SubmitChanges();
            }
            // Returns the input list unchanged.
            return result;
        }

        /// <summary>
        /// Parses and merges SKYFILE rows in one step. MapFinal uses it for root elements named
        /// SKYFILE and SKYDRIVEFOLDER alike.
        /// </summary>
        private List<SKYFILE> MapSKYFILE(XElement table, Boolean mergedb)
        {
            // Each child of the root is one SKYFILE row.
            IEnumerable<SKYFILE> rows = from item3 in table.Elements()
                                        select new SKYFILE
                                        {
                                            // Values are copied as text; DOWNLOADED and SINDB are
                                            // not interpreted here.
                                            MAINKEY = (String)item3.Element("MAINKEY"),
                                            STBNAME = (String)item3.Element("STBNAME"),
                                            SFILENAME = (String)item3.Element("SFILENAME"),
                                            SFILEID = (String)item3.Element("SFILEID"),
                                            SLOCAL = (String)item3.Element("SLOCAL"),
                                            DOWNLOADED = (String)item3.Element("DOWNLOADED"),
                                            SINDB = (String)item3.Element("SINDB"),

                                            PHOTO = (String)item3.Element("PHOTO")

                                        };
            // Materialised so the same instances are inserted and returned.
            List<SKYFILE> Result = rows.ToList();
            // Without mergedb, LocalDB is never read.
            if (mergedb)
            {
                // One join of all incoming rows against the whole stored table.
                IEnumerable<SKYFILE> ToBeDeleted = from u in LocalDB.SKYFILE.ToList() join uc in Result on u.MAINKEY equals uc.MAINKEY select u;
                // Queues every stored row with a matching MAINKEY for deletion.
                LocalDB.SKYFILE.DeleteAllOnSubmit(ToBeDeleted);
                // Deletes are written before the inserts.
                LocalDB.SubmitChanges();
                // Inserts every incoming row.
                LocalDB.SKYFILE.InsertAllOnSubmit(Result);
                // A failure here leaves the deletes already committed.
                LocalDB.SubmitChanges();
            }
            return Result;
        }
    }

}
