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
    /// Turns one exported XML file into entity lists. When asked, it merges those lists into the
    /// local database by MAINKEY. The root element name of the file chooses the table, each child
    /// of the root is one row, and each grandchild is one column value, looked up by name.
    /// </summary>
    public class Mapper
    {
        /// <summary>
        /// Connection string that the lazy LocalDB getter uses. Map overwrites it on every call.
        /// </summary>
        public String DBStr = "Data Source=isostore:Data/PhoneDB/zalvovia.sdf";
        private ZALVOVIA _LocalDB = null;
        public ZALVOVIA LocalDB
        {
            set { _LocalDB = value; }
            // The context is created only on first access. Once it exists, later changes to DBStr,
            // including the one Map makes, no longer change which database is used.
            get
            {
                if (_LocalDB == null)
                {
                    _LocalDB = new ZALVOVIA(DBStr);
                }
                return _LocalDB;
            }
        }
        /// <summary>
        /// Reads a file from the application's isolated storage and hands the parsed document to
        /// MapFinal. When the file does not exist it returns null and does not touch the database.
        /// The optional dbstr is written into DBStr before any database access, but it only takes
        /// effect if LocalDB has not been created yet.
        /// </summary>
        public object Map(String file,Boolean mergedb, String dbstr = "Data Source=isostore:Data/PhoneDB/zalvovia.sdf")
        {
            object Result = null;
            DBStr = dbstr;
            // The path is looked up in the per-application user store, not on the general file
            // system.
            IsolatedStorageFile fs = IsolatedStorageFile.GetUserStoreForApplication();
            if (fs.FileExists(file))
            {
                XDocument xdoc;
                // DTDs are skipped and the resolver is null, so the load never fetches external
                // entities or documents. Malformed XML still throws here, before any database work
                // is done, and the using block closes the file. The stream is closed as soon as the
                // document is in memory, so the file is not held open during the merge that follows.
                using (StreamReader rstream = new StreamReader(fs.OpenFile(file, FileMode.Open, FileAccess.Read)))
                    xdoc = XDocument.Load(XmlReader.Create(rstream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
                // Parsing and merging happen only after the reader is released. If the merge
                // throws, the file has already been closed.
                Result = MapFinal(xdoc, mergedb);
            }
            return Result;
        }

        /// <summary>
        /// Dispatches on the document's root element name, compared in upper case, to the matching
        /// table mapper. It returns that mapper's list, or null when the document is null or the
        /// root name is unknown.
        /// </summary>
        public object MapFinal(XDocument xdoc, Boolean mergedb)
        {
            object Result = null;
            if (xdoc != null)
            {
                String TableName = "";

                // For an XDocument, Elements() yields only the root element. The loop below
                // therefore runs at most once, and the result comes from that single root.
                foreach (XElement table in xdoc.Elements())
                {
                    // ToUpper makes the match case-insensitive, so a root element in any letter
                    // case reaches the same table.
                    TableName = table.Name.ToString();
                    switch (TableName.ToUpper())
                    {
                        case "LOGINFO":
                            Result = MapLOGINFO(table, mergedb);
                            break;
                        case "SKYFILE":
                            Result = MapSKYFILE(table, mergedb);
                            break;
                        // Two root names lead to the same table and the same merge.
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
                        // Unknown table names are skipped silently, leaving Result null. Callers
                        // cannot tell this apart from a missing file.
                        default:
                            break;
                    }
                }

            }

            return Result;
        }

        /// <summary>
        /// Builds one VAART per child element of the table element. It then merges the list when
        /// mergedb is set and returns the list either way.
        /// </summary>
        public List<VAART> MapVAART(XElement table, Boolean mergedb)
        {
            IEnumerable<VAART> rows = from row in table.Elements()
                                      select new VAART
                                      {
                                          // Casting a missing XElement to String gives null, not an
                                          // exception. A row that lacks a column element is kept
                                          // with that field null, MAINKEY included.
                                          MAINKEY = (String)row.Element("MAINKEY"),
                                          VAAMANDANT = (String)row.Element("VAAMANDANT"),
                                          VAAKOLL = (String)row.Element("VAAKOLL"),
                                          VAAART = (String)row.Element("VAAART"),
                                          VAABEZ = (String)row.Element("VAABEZ"),
                                          VAAMEBRT = (String)row.Element("VAAMEBRT"),
                                          VAABRTVON = (String)row.Element("VAABRTVON"),
                                          VAADART = (String)row.Element("VAADART"),
                                          VAADVAR = (String)row.Element("VAADVAR"),
                                          VAAARTST = (String)row.Element("VAAARTST"),
                                          PHOTO = (String)row.Element("PHOTO"),

                                      };
            // ToList runs the query once, so the batches below work on a fixed list. Re-reading
            // the lazy query would build fresh objects each time.
            List<VAART> Result = rows.ToList();
            // Resolves to the List overload, which does the batched merge. The list is returned
            // whether or not it was merged.
            MapVAART(Result, mergedb);
            return Result;
        }

        public List<VAKOLL> MapVAKOLL(XElement table, Boolean mergedb)
        {
            IEnumerable<VAKOLL> rows = from row in table.Elements()
                                       select new VAKOLL
                                       {
                                           MAINKEY = (String)row.Element("MAINKEY"),
                                           VAKMANDANT = (String)row.Element("VAKMANDANT"),
                                           VAKKOLL = (String)row.Element("VAKKOLL"),
                                           VAKBEZ = (String)row.Element("VAKBEZ"),


                                           PHOTO = (String)row.Element("PHOTO"),

                                       };
            List<VAKOLL> Result = rows.ToList();
            MapVAKOLL(Result, mergedb);
            return Result;
        }

        public List<VKKOPF> MapVKKOPF(XElement table, Boolean mergedb)
        {
            IEnumerable<VKKOPF> rows = from row in table.Elements()
                                       select new VKKOPF
                                       {
                                           MAINKEY = (String)row.Element("MAINKEY"),
                                           VKKMANDANT = (String)row.Element("VKKMANDANT"),
                                           VKKAUFKRS = (String)row.Element("VKKAUFKRS"),
                                           VKKAUFLFD = (String)row.Element("VKKAUFLFD"),
                                           VKKNEUDAT = (String)row.Element("VKKNEUDAT"),
                                           VKKKUNDNR = (String)row.Element("VKKKUNDNR"),
                                           VKKSACHBE = (String)row.Element("VKKSACHBE"),


                                           PHOTO = (String)row.Element("PHOTO")
                                         
                                       };
            List<VKKOPF> Result = rows.ToList();
            MapVKKOPF(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// The extension header table is merged in one step, not in batches. The whole file's rows
        /// are deleted and inserted in a single pair of submits.
        /// </summary>
        private List<VKKOPF_EXT> MapVKKOPF_EXT(XElement table, Boolean mergedb)
        {
            IEnumerable<VKKOPF_EXT> rows = from row in table.Elements()
                                           select new VKKOPF_EXT
                                           {
                                               MAINKEY = (String)row.Element("MAINKEY"),
                                               VKKMANDANT = (String)row.Element("VKKMANDANT"),
                                               VKKAUFKRS = (String)row.Element("VKKAUFKRS"),
                                               VKKAUFLFD = (String)row.Element("VKKAUFLFD"),
                                               VKKNEUBEN = (String)row.Element("VKKNEUBEN"),
                                               VKKNEUDAT = (String)row.Element("VKKNEUDAT"),
                                               VKKKUNDNR = (String)row.Element("VKKKUNDNR"),
                                               KUNDNAME = (String)row.Element("KUNDNAME"),
                                               VKKVB = (String)row.Element("VKKVB"),
                                               VKKAENDZL = (String)row.Element("VKKAENDZL"),
                                               VKKSACHBE = (String)row.Element("VKKSACHBE"),
                                               Photo = (String)row.Element("Photo")
                                           };
            List<VKKOPF_EXT> Result = rows.ToList();
            if (mergedb)
            {
                // Loads the entire local table into memory and keeps every stored row whose
                // MAINKEY appears in the new list. Stored rows with other MAINKEYs are left alone.
                IEnumerable<VKKOPF_EXT> ToBeDeleted = from u in LocalDB.VKKOPF_EXT.ToList() join uc in Result on u.MAINKEY equals uc.MAINKEY select u;
                LocalDB.VKKOPF_EXT.DeleteAllOnSubmit(ToBeDeleted);
                // Deletes are committed before the inserts, so a new row with the same key as an
                // old one does not clash with it. If the insert submit then fails, the deleted
                // rows are already gone.
                LocalDB.SubmitChanges();
                // The inserted objects are the same instances returned to the caller, and after
                // the submit the context tracks them.
                LocalDB.VKKOPF_EXT.InsertAllOnSubmit(Result);
                LocalDB.SubmitChanges();
            }
            return Result;
        }

        public List<WAFARBEN> MapWAFARBEN(XElement table, Boolean mergedb)
        {
            IEnumerable<WAFARBEN> rows = from row in table.Elements()
                                         select new WAFARBEN
                                         {
                                             MAINKEY = (String)row.Element("MAINKEY"),
                                             WAFMANDANT = (String)row.Element("WAFMANDANT"),
                                             WAFKUNDNR = (String)row.Element("WAFKUNDNR"),
                                             WAFART = (String)row.Element("WAFART"),
                                             WAFVAR = (String)row.Element("WAFVAR"),
                                             WAFZUART = (String)row.Element("WAFZUART"),
                                             WAFZUSATZ = (String)row.Element("WAFZUSATZ"),
                                             WAFCOLORIT = (String)row.Element("WAFCOLORIT"),
                                             WAFBEZ = (String)row.Element("WAFBEZ"),


                                             PHOTO = (String)row.Element("PHOTO")
                                           
                                         };
            List<WAFARBEN> Result = rows.ToList();
            MapWAFARBEN(Result, mergedb);
            return Result;
        }

        public List<VAFARBEN> MapVAFARBEN(XElement table, Boolean mergedb)
        {
            IEnumerable<VAFARBEN> rows = from row in table.Elements()
                                         select new VAFARBEN
                                         {
                                             MAINKEY = (String)row.Element("MAINKEY"),
                                             VAFMANDANT = (String)row.Element("VAFMANDANT"),
                                             VAFKOLL = (String)row.Element("VAFKOLL"),
                                             VAFART = (String)row.Element("VAFART"),
                                             VAFFARBE = (String)row.Element("VAFFARBE"),
                                             VAFBEZ = (String)row.Element("VAFBEZ"),
                                             VAFFFARBE = (String)row.Element("VAFFFARBE"),
                                             VAFCOLORIT = (String)row.Element("VAFCOLORIT"),
                                             VAFBESCHICH = (String)row.Element("VAFBESCHICH"),
                                             PHOTO = (String)row.Element("PHOTO")
                                           
                                         };
            List<VAFARBEN> Result = rows.ToList();
            MapVAFARBEN(Result, mergedb);
            return Result;
        }

        public List<WASTAMM> MapWASTAMM(XElement table, Boolean mergedb)
        {
            IEnumerable<WASTAMM> rows = from row in table.Elements()
                                        select new WASTAMM
                                        {
                                            MAINKEY = (String)row.Element("MAINKEY"),
                                            WAMANDANT = (String)row.Element("WAMANDANT"),
                                            WAART = (String)row.Element("WAART"),
                                            WAVAR = (String)row.Element("WAVAR"),
                                            WANEUB = (String)row.Element("WANEUB"),
                                            WANEUD = (String)row.Element("WANEUD"),
                                            WABEZ = (String)row.Element("WABEZ"),
                                            WAFDDIM = (String)row.Element("WAFDDIM"),
                                            WARGRQM = (String)row.Element("WARGRQM"),
                                            WABIND = (String)row.Element("WABIND"),
                                            WAFBEM = (String)row.Element("WAFBEM"),
                                            WAFBRTL = (String)row.Element("WAFBRTL"),
                                            WAFGRQM = (String)row.Element("WAFGRQM"),
                                            WAFFDDIK = (String)row.Element("WAFFDDIK"),
                                            WAFFDDIS = (String)row.Element("WAFFDDIS"),
                                            WADART = (String)row.Element("WADART"),
                                            WADVAR = (String)row.Element("WADVAR"),
                                            WAFILLER2 = (String)row.Element("WAFILLER2"),

                                            PHOTO = (String)row.Element("PHOTO")

                                        };
            List<WASTAMM> Result = rows.ToList();
            MapWASTAMM(Result, mergedb);
            return Result;
        }
        public List<WBDAT> MapWBDAT(XElement table, Boolean mergedb)
        {
            IEnumerable<WBDAT> rows = from row in table.Elements()
                                      select new WBDAT
                                      {
                                          MAINKEY = (String)row.Element("MAINKEY"),
                                          WBMANDANT = (String)row.Element("WBMANDANT"),
                                          WBRWKRS = (String)row.Element("WBRWKRS"),
                                          WBRWLFD = (String)row.Element("WBRWLFD"),
                                          WBWAKZ = (String)row.Element("WBWAKZ"),
                                          WBART = (String)row.Element("WBART"),
                                          WBVAR = (String)row.Element("WBVAR"),
                                          WBCOLORIT = (String)row.Element("WBCOLORIT"),
                                          WBFARBE = (String)row.Element("WBFARBE"),
                                          WBBESCHICH = (String)row.Element("WBBESCHICH"),
                                          WBZUSTAND = (String)row.Element("WBZUSTAND"),
                                          WBEINLO = (String)row.Element("WBEINLO"),
                                          WBSTK = (String)row.Element("WBSTK"),
                                          WBMTR = (String)row.Element("WBMTR"),
                                          PHOTO = (String)row.Element("PHOTO")
                                        
                                      };
            List<WBDAT> Result = rows.ToList();
            MapWBDAT(Result, mergedb);
            return Result;
        }

        public List<GPBST> MapGPBST(XElement table, Boolean mergedb)
        {
            IEnumerable<GPBST> rows = from row in table.Elements()
                                      select new GPBST
                                      {
                                          MAINKEY = (String)row.Element("MAINKEY"),
                                          GPBMANDANT = (String)row.Element("GPBMANDANT"),
                                          GPBPARTIE = (String)row.Element("GPBPARTIE"),
                                          GPBPARTIEKZ = (String)row.Element("GPBPARTIEKZ"),
                                          GPBLO = (String)row.Element("GPBLO"),
                                          GPBLB = (String)row.Element("GPBLB"),
                                          GPBART = (String)row.Element("GPBART"),
                                          GPBVAR = (String)row.Element("GPBVAR"),
                                          GPBFARBE = (String)row.Element("GPBFARBE"),
                                          GPBBSTKGG = (String)row.Element("GPBBSTKGG"),
                                          PHOTO = (String)row.Element("PHOTO")
                                        
                                      };
            List<GPBST> Result = rows.ToList();
            MapGPBST(Result, mergedb);
            return Result;
        }

        public List<LIEFDAT> MapLIEFDAT(XElement table, Boolean mergedb)
        {
            IEnumerable<LIEFDAT> rows = from row in table.Elements()
                                        select new LIEFDAT
                                        {
                                            MAINKEY = (String)row.Element("MAINKEY"),
                                            LSMANDANT = (String)row.Element("LSMANDANT"),
                                            LSLIEFNR = (String)row.Element("LSLIEFNR"),
                                            LSLIEFNA = (String)row.Element("LSLIEFNA"),
                                            LSNAME1 = (String)row.Element("LSNAME1"),
                                            LSNAME2 = (String)row.Element("LSNAME2"),
                                            LSSTRASSE1 = (String)row.Element("LSSTRASSE1"),
                                            LSLAND = (String)row.Element("LSLAND"),
                                            LSPLZ = (String)row.Element("LSPLZ"),
                                            LSORT = (String)row.Element("LSORT"),
                                            LSTELEX = (String)row.Element("LSTELEX"),
                                            LSMAILADR = (String)row.Element("LSMAILADR"),
                                            PHOTO = (String)row.Element("PHOTO")

                                        };
            List<LIEFDAT> Result = rows.ToList();
            MapLIEFDAT(Result, mergedb);
            return Result;
        }

        public List<GSDAT> MapGSDAT(XElement table, Boolean mergedb)
        {
            IEnumerable<GSDAT> rows = from row in table.Elements()
                                      select new GSDAT
                                      {
                                          MAINKEY = (String)row.Element("MAINKEY"),
                                          GSMANDANT = (String)row.Element("GSMANDANT"),
                                          GSART = (String)row.Element("GSART"),
                                          GSVAR = (String)row.Element("GSVAR"),
                                          GSHANDLNR = (String)row.Element("GSHANDLNR"),
                                          GSGARNBEZ = (String)row.Element("GSGARNBEZ"),
                                          GSNUMART = (String)row.Element("GSNUMART"),
                                          GSGARNNR = (String)row.Element("GSGARNNR"),
                                          GSFACH = (String)row.Element("GSFACH"),
                                          GSRECHNUM = (String)row.Element("GSRECHNUM"),
                                          GSRECHNR = (String)row.Element("GSRECHNR"),
                                          PHOTO = (String)row.Element("PHOTO")
                                        
                                      };
            List<GSDAT> Result = rows.ToList();
            MapGSDAT(Result, mergedb);
            return Result;
        }

        public List<KDSTAMM> MapKDSTAMM(XElement table, Boolean mergedb)
        {
            IEnumerable<KDSTAMM> rows = from row in table.Elements()
                                        select new KDSTAMM
                                        {
                                            MAINKEY = (String)row.Element("MAINKEY"),
                                            KDMANDANT = (String)row.Element("KDMANDANT"),
                                            KDKUNDNR = (String)row.Element("KDKUNDNR"),
                                            KDKUNDNA = (String)row.Element("KDKUNDNA"),
                                            KDABCKL = (String)row.Element("KDABCKL"),
                                            KDNAME1 = (String)row.Element("KDNAME1"),
                                            KDKNAME = (String)row.Element("KDKNAME"),
                                            KDNAME2 = (String)row.Element("KDNAME2"),
                                            KDSTRASSE1 = (String)row.Element("KDSTRASSE1"),
                                            KDSTRASSE2 = (String)row.Element("KDSTRASSE2"),
                                            KDTEL = (String)row.Element("KDTEL"),
                                            KDMAILADR = (String)row.Element("KDMAILADR"),
                                            PHOTO = (String)row.Element("PHOTO")
                                          
                                        };
            List<KDSTAMM> Result = rows.ToList();
            MapKDSTAMM(Result, mergedb);
            return Result;
        }


        /// <summary>
        /// Parses the production order link rows. The merge is done by the batched overload below.
        /// </summary>
        public List<ABAUFM> MapABAUFM(XElement table, Boolean mergedb)
        {
            IEnumerable<ABAUFM> rows = from row in table.Elements()
                                       select new ABAUFM
                                       {
                                           MAINKEY = (String)row.Element("MAINKEY"),
                                           ABAMANDANT = (String)row.Element("ABAMANDANT"),
                                           ABAAUFTYP = (String)row.Element("ABAAUFTYP"),
                                           ABAAUFKRS = (String)row.Element("ABAAUFKRS"),
                                           ABAAUFLFD = (String)row.Element("ABAAUFLFD"),
                                           ABAAUFPOS = (String)row.Element("ABAAUFPOS"),
                                           ABAAPOS = (String)row.Element("ABAAPOS"),
                                           ABAVKAUFTYP = (String)row.Element("ABAVKAUFTYP"),
                                           ABAVKAUFKRS = (String)row.Element("ABAVKAUFKRS"),
                                           ABAVKAUFLFD = (String)row.Element("ABAVKAUFLFD"),
                                           ABAVKAUFPOS = (String)row.Element("ABAVKAUFPOS"),
                                           ABAVKUPOS = (String)row.Element("ABAVKUPOS"),
                                           ABAKUNDNR = (String)row.Element("ABAKUNDNR"),

                                           PHOTO = (String)row.Element("PHOTO")
                                       };
            List<ABAUFM> Result = rows.ToList();
            MapABAUFM(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Replaces stored rows in batches of 500. Within each batch, stored rows that share a
        /// MAINKEY with the batch are deleted and committed, and then the batch is inserted and
        /// committed.
        /// </summary>
        public void MapABAUFM(List<ABAUFM> result, Boolean mergedb)
        {
            // When mergedb is false, nothing touches LocalDB, so the context is not even created.
            if(mergedb)
            {
                int start = 0;
                // Batch size. With 1200 rows the batches are 500, 500 and 200, and the loop stops
                // when start reaches 1200.
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    // Shrinks the last batch to the rows that are left. Without this, start would
                    // step past rcnt, and the equality test below would never end the loop.
                    if (rcnt - start < take)
                    {
                        // With an empty list, take becomes 0. One pass then submits nothing, start
                        // stays 0, it equals rcnt, and the loop exits.
                        take = rcnt - start;
                    }
                    // Lazy window over the fixed list. It is enumerated by the join and again by
                    // the insert, and both see the same rows because the list is not changed in
                    // between.
                    IEnumerable<ABAUFM> outlist = result.Skip(start).Take(take);
                    // The whole table is read into memory for every batch. The cost therefore
                    // grows with table size multiplied by the number of batches, not with batch
                    // size alone.
                    IEnumerable<ABAUFM> ToBeDeleted = from u in LocalDB.ABAUFM.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.ABAUFM.DeleteAllOnSubmit(ToBeDeleted);
                    // Committing the deletes first frees the keys for the insert. Two rows in the
                    // file with the same MAINKEY and the same photo value would still collide on
                    // insert.
                    LocalDB.SubmitChanges();
                    LocalDB.ABAUFM.InsertAllOnSubmit(outlist);
                    // Each batch is committed on its own. If a later batch fails, earlier batches
                    // stay written, so the table ends up partly updated.
                    LocalDB.SubmitChanges();
                    start = start + take;
                    // Exact equality ends the loop. This holds because take is clamped above, so
                    // start lands exactly on rcnt.
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the operation sequence rows. The merge is done by the batched overload below.
        /// </summary>
        public List<ABFOLGE> MapABFOLGE(XElement table, Boolean mergedb)
        {
            IEnumerable<ABFOLGE> rows = from row in table.Elements()
                                        select new ABFOLGE
                                        {
                                            MAINKEY = (String)row.Element("MAINKEY"),
                                            ABFMANDANT = (String)row.Element("ABFMANDANT"),
                                            ABFAUFKRS = (String)row.Element("ABFAUFKRS"),
                                            ABFAUFLFD = (String)row.Element("ABFAUFLFD"),
                                            ABFAUFPOS = (String)row.Element("ABFAUFPOS"),
                                            ABFAFOLGE = (String)row.Element("ABFAFOLGE"),
                                            ABFAGANG = (String)row.Element("ABFAGANG"),
                                            ABFBZAGANG = (String)row.Element("ABFBZAGANG"),
                                            ABFSOLLSTART = (String)row.Element("ABFSOLLSTART"),
                                            ABFSOLLDAT = (String)row.Element("ABFSOLLDAT"),

                                            PHOTO = (String)row.Element("PHOTO")
                                        };
            List<ABFOLGE> Result = rows.ToList();
            MapABFOLGE(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Same batched delete-then-insert as the other tables: 500 rows per batch, matched on
        /// MAINKEY only.
        /// </summary>
        public void MapABFOLGE(List<ABFOLGE> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<ABFOLGE> outlist = result.Skip(start).Take(take);
                    IEnumerable<ABFOLGE> ToBeDeleted = from u in LocalDB.ABFOLGE.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.ABFOLGE.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.ABFOLGE.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the BAAUF rows. The element list follows the entity exactly, so there is no
        /// BAANZ6.
        /// </summary>
        public List<BAAUF> MapBAAUF(XElement table, Boolean mergedb)
        {
            IEnumerable<BAAUF> rows = from row in table.Elements()
                                      select new BAAUF
                                      {
                                          MAINKEY = (String)row.Element("MAINKEY"),
                                          BAMANDANT = (String)row.Element("BAMANDANT"),
                                          BAAUFTYP = (String)row.Element("BAAUFTYP"),
                                          BAAUFKRS = (String)row.Element("BAAUFKRS"),
                                          BAAUFLFD = (String)row.Element("BAAUFLFD"),
                                          BAAUFPOS = (String)row.Element("BAAUFPOS"),
                                          BASA = (String)row.Element("BASA"),
                                          BAPOS = (String)row.Element("BAPOS"),
                                          BAAFOLGE = (String)row.Element("BAAFOLGE"),
                                          BADATVON = (String)row.Element("BADATVON"),
                                          BAKART = (String)row.Element("BAKART"),
                                          BAKVAR = (String)row.Element("BAKVAR"),
                                          BAKFARBE = (String)row.Element("BAKFARBE"),
                                          BAMTR1 = (String)row.Element("BAMTR1"),
                                          BAANZ1 = (String)row.Element("BAANZ1"),
                                          BAMTR2 = (String)row.Element("BAMTR2"),
                                          BAANZ2 = (String)row.Element("BAANZ2"),
                                          BAMTR3 = (String)row.Element("BAMTR3"),
                                          BAANZ3 = (String)row.Element("BAANZ3"),
                                          BAMTR4 = (String)row.Element("BAMTR4"),
                                          BAANZ4 = (String)row.Element("BAANZ4"),
                                          BAMTR5 = (String)row.Element("BAMTR5"),
                                          BAANZ5 = (String)row.Element("BAANZ5"),
                                          BAMTR6 = (String)row.Element("BAMTR6"),
                                          BAMTR7 = (String)row.Element("BAMTR7"),
                                          BAANZ7 = (String)row.Element("BAANZ7"),

                                          PHOTO = (String)row.Element("PHOTO")
                                      };
            List<BAAUF> Result = rows.ToList();
            MapBAAUF(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Batched merge of 500 rows per batch. Each batch commits its deletes before its inserts.
        /// </summary>
        public void MapBAAUF(List<BAAUF> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<BAAUF> outlist = result.Skip(start).Take(take);
                    IEnumerable<BAAUF> ToBeDeleted = from u in LocalDB.BAAUF.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.BAAUF.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.BAAUF.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the GAAUF rows, with all seven weight fields kept as text.
        /// </summary>
        public List<GAAUF> MapGAAUF(XElement table, Boolean mergedb)
        {
            IEnumerable<GAAUF> rows = from row in table.Elements()
                                      select new GAAUF
                                      {
                                          MAINKEY = (String)row.Element("MAINKEY"),
                                          GAMANDANT = (String)row.Element("GAMANDANT"),
                                          GAAUFKRS = (String)row.Element("GAAUFKRS"),
                                          GAAUFLFD = (String)row.Element("GAAUFLFD"),
                                          GAAUFPOS = (String)row.Element("GAAUFPOS"),
                                          GASA = (String)row.Element("GASA"),
                                          GAPOS = (String)row.Element("GAPOS"),
                                          GAART = (String)row.Element("GAART"),
                                          GAVAR = (String)row.Element("GAVAR"),
                                          GAFARBE = (String)row.Element("GAFARBE"),
                                          GAKG1 = (String)row.Element("GAKG1"),
                                          GAKG2 = (String)row.Element("GAKG2"),
                                          GAKG3 = (String)row.Element("GAKG3"),
                                          GAKG4 = (String)row.Element("GAKG4"),
                                          GAKG5 = (String)row.Element("GAKG5"),
                                          GAKG6 = (String)row.Element("GAKG6"),
                                          GAKG7 = (String)row.Element("GAKG7"),

                                          PHOTO = (String)row.Element("PHOTO")
                                      };
            List<GAAUF> Result = rows.ToList();
            MapGAAUF(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Batched merge of 500 rows per batch. Stored rows are matched on MAINKEY only.
        /// </summary>
        public void MapGAAUF(List<GAAUF> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<GAAUF> outlist = result.Skip(start).Take(take);
                    IEnumerable<GAAUF> ToBeDeleted = from u in LocalDB.GAAUF.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.GAAUF.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.GAAUF.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();

                    // Advances by the possibly clamped batch size, so start ends exactly on rcnt.
                    start += take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the GSCOLOR rows. The merge is done by the batched overload below.
        /// </summary>
        public List<GSCOLOR> MapGSCOLOR(XElement table, Boolean mergedb)
        {
            IEnumerable<GSCOLOR> rows = from row in table.Elements()
                                        select new GSCOLOR
                                        {
                                            MAINKEY = (String)row.Element("MAINKEY"),
                                            GSCMANDANT = (String)row.Element("GSCMANDANT"),
                                            GSCART = (String)row.Element("GSCART"),
                                            GSCVAR = (String)row.Element("GSCVAR"),
                                            GSCFARBE = (String)row.Element("GSCFARBE"),
                                            GSCBEZ = (String)row.Element("GSCBEZ"),

                                            PHOTO = (String)row.Element("PHOTO")
                                        };
            List<GSCOLOR> Result = rows.ToList();
            MapGSCOLOR(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Batched merge of 500 rows per batch. Deletes and inserts are committed separately for
        /// each batch.
        /// </summary>
        public void MapGSCOLOR(List<GSCOLOR> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<GSCOLOR> outlist = result.Skip(start).Take(take);
                    IEnumerable<GSCOLOR> ToBeDeleted = from u in LocalDB.GSCOLOR.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.GSCOLOR.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.GSCOLOR.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the WDECK rows. Each of the 22 data columns is read by its exact element name.
        /// </summary>
        public List<WDECK> MapWDECK(XElement table, Boolean mergedb)
        {
            IEnumerable<WDECK> rows = from row in table.Elements()
                                      select new WDECK
                                      {
                                          MAINKEY = (String)row.Element("MAINKEY"),
                                          WDMANDANT = (String)row.Element("WDMANDANT"),
                                          WDSA = (String)row.Element("WDSA"),
                                          WDAUFKRS = (String)row.Element("WDAUFKRS"),
                                          WDAUFLFD = (String)row.Element("WDAUFLFD"),
                                          WDAUFPOS = (String)row.Element("WDAUFPOS"),
                                          WDTYP = (String)row.Element("WDTYP"),
                                          WDUPOS = (String)row.Element("WDUPOS"),
                                          WDWAKZ = (String)row.Element("WDWAKZ"),
                                          WDART = (String)row.Element("WDART"),
                                          WDDESS = (String)row.Element("WDDESS"),
                                          WDCOLORIT = (String)row.Element("WDCOLORIT"),
                                          WDFARBE = (String)row.Element("WDFARBE"),
                                          WDBESCHICH = (String)row.Element("WDBESCHICH"),
                                          WDVAR = (String)row.Element("WDVAR"),
                                          WDDAT = (String)row.Element("WDDAT"),
                                          WDLO = (String)row.Element("WDLO"),
                                          WDBEDARF = (String)row.Element("WDBEDARF"),
                                          WDZUGET = (String)row.Element("WDZUGET"),
                                          WDRESERV = (String)row.Element("WDRESERV"),
                                          WDPRART = (String)row.Element("WDPRART"),
                                          WDPRVAR = (String)row.Element("WDPRVAR"),

                                          PHOTO = (String)row.Element("PHOTO")
                                      };
            
            List<WDECK> Result = rows.ToList();
            MapWDECK(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Batched merge of 500 rows per batch, matched on MAINKEY. An empty list submits nothing
        /// and returns.
        /// </summary>
        public void MapWDECK(List<WDECK> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<WDECK> outlist = result.Skip(start).Take(take);
                    IEnumerable<WDECK> ToBeDeleted = from u in LocalDB.WDECK.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.WDECK.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.WDECK.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the production order position rows, with all eight target quantities kept as
        /// text.
        /// </summary>
        public List<ABPOS> MapABPOS(XElement table, Boolean mergedb)
        {
            IEnumerable<ABPOS> rows = from row in table.Elements()
                                      select new ABPOS
                                      {
                                          MAINKEY = (String)row.Element("MAINKEY"),
                                          ABPMANDANT = (String)row.Element("ABPMANDANT"),
                                          ABPAUFKRS = (String)row.Element("ABPAUFKRS"),
                                          ABPAUFLFD = (String)row.Element("ABPAUFLFD"),
                                          ABPAUFPOS = (String)row.Element("ABPAUFPOS"),
                                          ABPWAKZ = (String)row.Element("ABPWAKZ"),
                                          ABPART = (String)row.Element("ABPART"),
                                          ABPVAR = (String)row.Element("ABPVAR"),
                                          ABPFARBE = (String)row.Element("ABPFARBE"),
                                          ABPSOLLMENGE1 = (String)row.Element("ABPSOLLMENGE1"),
                                          ABPSOLLMENGE2 = (String)row.Element("ABPSOLLMENGE2"),
                                          ABPSOLLMENGE3 = (String)row.Element("ABPSOLLMENGE3"),
                                          ABPSOLLMENGE4 = (String)row.Element("ABPSOLLMENGE4"),
                                          ABPSOLLMENGE5 = (String)row.Element("ABPSOLLMENGE5"),
                                          ABPSOLLMENGE6 = (String)row.Element("ABPSOLLMENGE6"),
                                          ABPSOLLMENGE7 = (String)row.Element("ABPSOLLMENGE7"),
                                          ABPSOLLMENGE8 = (String)row.Element("ABPSOLLMENGE8"),
                                          ABPLIEFDAT = (String)row.Element("ABPLIEFDAT"),
                                          ABPSTARTDAT = (String)row.Element("ABPSTARTDAT"),
                                          ABPNEUDAT = (String)row.Element("ABPNEUDAT"),

                                          PHOTO = (String)row.Element("PHOTO")
                                      };
            List<ABPOS> Result = rows.ToList();
            MapABPOS(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Batched merge of 500 rows per batch. Each batch's commits stand even if a later batch
        /// fails.
        /// </summary>
        public void MapABPOS(List<ABPOS> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<ABPOS> outlist = result.Skip(start).Take(take);
                    IEnumerable<ABPOS> ToBeDeleted = from u in LocalDB.ABPOS.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.ABPOS.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.ABPOS.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Parses the sales position rows. The merge is done by the batched overload below.
        /// </summary>
        public List<VKPOS> MapVKPOS(XElement table, Boolean mergedb)
        {
            IEnumerable<VKPOS> rows = from row in table.Elements()
                                      select new VKPOS
                                      {
                                          MAINKEY = (String)row.Element("MAINKEY"),
                                          VKPMANDANT = (String)row.Element("VKPMANDANT"),
                                          VKPAUFKRS = (String)row.Element("VKPAUFKRS"),
                                          VKPAUFLFD = (String)row.Element("VKPAUFLFD"),
                                          VKPAUFPOS = (String)row.Element("VKPAUFPOS"),
                                          VKPNEUDAT = (String)row.Element("VKPNEUDAT"),
                                          VKPKUNDNR = (String)row.Element("VKPKUNDNR"),
                                          VKPARTST = (String)row.Element("VKPARTST"),
                                          VKPKOLL = (String)row.Element("VKPKOLL"),
                                          VKPART = (String)row.Element("VKPART"),
                                          VKPFARBE = (String)row.Element("VKPFARBE"),
                                          VKPMENGE1 = (String)row.Element("VKPMENGE1"),
                                          VKPMENGE2 = (String)row.Element("VKPMENGE2"),
                                          VKPRESERV = (String)row.Element("VKPRESERV"),
                                          VKPZUGET = (String)row.Element("VKPZUGET"),
                                          VKPFREIGE = (String)row.Element("VKPFREIGE"),
                                          VKPGAUFBEST = (String)row.Element("VKPGAUFBEST"),
                                          VKPKOMMISS = (String)row.Element("VKPKOMMISS"),
                                          VKPFAKT = (String)row.Element("VKPFAKT"),
                                          VKPVERS = (String)row.Element("VKPVERS"),
                                          VKPEINGET = (String)row.Element("VKPEINGET"),
                                          VKPOFFEN = (String)row.Element("VKPOFFEN"),
                                          VKPMEEH = (String)row.Element("VKPMEEH"),
                                          VKPLIEFTERM = (String)row.Element("VKPLIEFTERM"),


                                          PHOTO = (String)row.Element("PHOTO")
                                      };
            List<VKPOS> Result = rows.ToList();
            MapVKPOS(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Batched merge of 500 rows per batch, matched on MAINKEY only.
        /// </summary>
        public void MapVKPOS(List<VKPOS> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<VKPOS> outlist = result.Skip(start).Take(take);
                    IEnumerable<VKPOS> ToBeDeleted = from u in LocalDB.VKPOS.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.VKPOS.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.VKPOS.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// The extension position table is merged in one step, not in batches, with a single delete
        /// submit followed by a single insert submit.
        /// </summary>
        private List<VKPOS_EXT> MapVKPOS_EXT(XElement table, Boolean mergedb)
        {
            IEnumerable<VKPOS_EXT> rows = from row in table.Elements()
                                          select new VKPOS_EXT
                                          {
                                              MAINKEY = (String)row.Element("MAINKEY"),
                                              VKPMANDANT = (String)row.Element("VKPMANDANT"),
                                              VKPAUFKRS = (String)row.Element("VKPAUFKRS"),
                                              VKPAUFLFD = (String)row.Element("VKPAUFLFD"),
                                              VKPAUFPOS = (String)row.Element("VKPAUFPOS"),
                                              VKPNEUBEN = (String)row.Element("VKPNEUBEN"),
                                              VKPNEUDAT = (String)row.Element("VKPNEUDAT"),
                                              VKPKUNDNR = (String)row.Element("VKPKUNDNR"),
                                              VKPARTST = (String)row.Element("VKPARTST"),
                                              VKPKOLL = (String)row.Element("VKPKOLL"),
                                              VKPART = (String)row.Element("VKPART"),
                                              VKPFARBE = (String)row.Element("VKPFARBE"),
                                              VKPPREIS = (String)row.Element("VKPPREIS"),
                                              VKPMEEH = (String)row.Element("VKPMEEH"),
                                              VKPLIEFTERM = (String)row.Element("VKPLIEFTERM"),
                                              VKPMENGE1 = (String)row.Element("VKPMENGE1"),
                                              VKPPOSWERT = (String)row.Element("VKPPOSWERT"),
                                              Photo = (String)row.Element("Photo")
                                          };
            List<VKPOS_EXT> Result = rows.ToList();
            if (mergedb)
            {
                // Loads the whole local table once and compares it against the full new list.
                IEnumerable<VKPOS_EXT> ToBeDeleted = from u in LocalDB.VKPOS_EXT.ToList() join uc in Result on u.MAINKEY equals uc.MAINKEY select u;
                LocalDB.VKPOS_EXT.DeleteAllOnSubmit(ToBeDeleted);
                // Deletes are committed before the insert, so keys that are replaced do not clash.
                // If the insert fails, the deleted rows are not restored.
                LocalDB.SubmitChanges();
                LocalDB.VKPOS_EXT.InsertAllOnSubmit(Result);
                LocalDB.SubmitChanges();
            }
            return Result;
        }

        /// <summary>
        /// Parses the menu rows. The second key column comes from the Photo element.
        /// </summary>
        private List<WPMENU> MapWPMENU(XElement table, Boolean mergedb)
        {
            IEnumerable<WPMENU> rows = from row in table.Elements()
                                       select new WPMENU
                                       {
                                           MAINKEY = (String)row.Element("MAINKEY"),
                                           MENUID = (String)row.Element("MENUID"),
                                           MENUNAME = (String)row.Element("MENUNAME"),
                                           MENUTAG = (String)row.Element("MENUTAG"),
                                           MENUPAGE = (String)row.Element("MENUPAGE"),
                                           Photo = (String)row.Element("Photo"),
                                       };
            List<WPMENU> Result = rows.ToList();
            MapWPMENU(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Merges the whole menu list in one delete submit followed by one insert submit, with no
        /// batching.
        /// </summary>
        public void MapWPMENU(List<WPMENU> result, Boolean mergedb)
        {
            if (mergedb)
            {
                IEnumerable<WPMENU> ToBeDeleted = from u in LocalDB.WPMENU.ToList() join uc in result on u.MAINKEY equals uc.MAINKEY select u;
                LocalDB.WPMENU.DeleteAllOnSubmit(ToBeDeleted);
                LocalDB.SubmitChanges();
                LocalDB.WPMENU.InsertAllOnSubmit(result);
                LocalDB.SubmitChanges();
            }
        }

        /// <summary>
        /// Batched merge of 500 rows per batch. Each batch reloads the full table to find matching
        /// MAINKEYs.
        /// </summary>
        public void MapWBDAT(List<WBDAT> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<WBDAT> outlist = result.Skip(start).Take(take);
                    IEnumerable<WBDAT> ToBeDeleted = from u in LocalDB.WBDAT.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.WBDAT.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.WBDAT.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched merge of 500 rows per batch. Customer rows with a matching MAINKEY are replaced
        /// whole, not updated field by field.
        /// </summary>
        public void MapKDSTAMM(List<KDSTAMM> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<KDSTAMM> outlist = result.Skip(start).Take(take);
                    IEnumerable<KDSTAMM> ToBeDeleted = from u in LocalDB.KDSTAMM.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.KDSTAMM.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.KDSTAMM.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched merge of 500 rows per batch. Each batch commits its deletes before its inserts.
        /// </summary>
        public void MapGPBST(List<GPBST> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<GPBST> outlist = result.Skip(start).Take(take);
                    IEnumerable<GPBST> ToBeDeleted = from u in LocalDB.GPBST.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.GPBST.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.GPBST.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched merge of 500 rows per batch, matched on MAINKEY only.
        /// </summary>
        public void MapLIEFDAT(List<LIEFDAT> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<LIEFDAT> outlist = result.Skip(start).Take(take);
                    IEnumerable<LIEFDAT> ToBeDeleted = from u in LocalDB.LIEFDAT.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.LIEFDAT.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.LIEFDAT.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched merge of 500 rows per batch. Stored rows whose MAINKEY is not in the file are
        /// kept.
        /// </summary>
        public void MapGSDAT(List<GSDAT> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<GSDAT> outlist = result.Skip(start).Take(take);
                    IEnumerable<GSDAT> ToBeDeleted = from u in LocalDB.GSDAT.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.GSDAT.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.GSDAT.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched merge of 500 rows per batch. Each batch is committed on its own.
        /// </summary>
        public void MapVKKOPF(List<VKKOPF> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<VKKOPF> outlist = result.Skip(start).Take(take);
                    IEnumerable<VKKOPF> ToBeDeleted = from u in LocalDB.VKKOPF.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.VKKOPF.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.VKKOPF.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();

                    // Start moves by the clamped take, so the equality test below is reached
                    // exactly.
                    start += take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched merge of 500 rows per batch. Stored colours are replaced by MAINKEY, whatever
        /// their photo value.
        /// </summary>
        public void MapVAFARBEN(List<VAFARBEN> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<VAFARBEN> outlist = result.Skip(start).Take(take);
                    IEnumerable<VAFARBEN> ToBeDeleted = from u in LocalDB.VAFARBEN.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.VAFARBEN.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.VAFARBEN.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched merge of 500 rows per batch. An empty list makes a single empty pass.
        /// </summary>
        public void MapVAKOLL(List<VAKOLL> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<VAKOLL> outlist = result.Skip(start).Take(take);
                    IEnumerable<VAKOLL> ToBeDeleted = from u in LocalDB.VAKOLL.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.VAKOLL.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.VAKOLL.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched merge of 500 rows per batch, matched on MAINKEY.
        /// </summary>
        public void MapVAART(List<VAART> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<VAART> outlist = result.Skip(start).Take(take);
                    IEnumerable<VAART> ToBeDeleted = from u in LocalDB.VAART.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.VAART.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.VAART.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched merge of 500 rows per batch. The full table is reloaded for each batch.
        /// </summary>
        public void MapWASTAMM(List<WASTAMM> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<WASTAMM> outlist = result.Skip(start).Take(take);
                    IEnumerable<WASTAMM> ToBeDeleted = from u in LocalDB.WASTAMM.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.WASTAMM.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.WASTAMM.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Batched merge of 500 rows per batch. Deletes and inserts are committed separately for
        /// each batch.
        /// </summary>
        public void MapWAFARBEN(List<WAFARBEN> result, Boolean mergedb)
        {
            if (mergedb)
            {
                int start = 0;
                int take = 500;
                int rcnt = result.Count();
                while (true)
                {
                    if (rcnt - start < take)
                    {
                        take = rcnt - start;
                    }
                    IEnumerable<WAFARBEN> outlist = result.Skip(start).Take(take);
                    IEnumerable<WAFARBEN> ToBeDeleted = from u in LocalDB.WAFARBEN.ToList() join uc in outlist on u.MAINKEY equals uc.MAINKEY select u;
                    LocalDB.WAFARBEN.DeleteAllOnSubmit(ToBeDeleted);
                    LocalDB.SubmitChanges();
                    LocalDB.WAFARBEN.InsertAllOnSubmit(outlist);
                    LocalDB.SubmitChanges();
                    start = start + take;
                    if (rcnt == start)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses log entry rows. The second key column comes from the Photo element.
        /// </summary>
        private List<LOGINFO> MapLOGINFO(XElement table, Boolean mergedb)
        {
            IEnumerable<LOGINFO> rows = from row in table.Elements()
                                        select new LOGINFO
                                        {
                                            MAINKEY = (String)row.Element("MAINKEY"),
                                            TIMESTAMP = (String)row.Element("TIMESTAMP"),
                                            STACK = (String)row.Element("STACK"),
                                            LOGTEXT = (String)row.Element("LOGTEXT"),
                                            Photo = (String)row.Element("Photo")
                                        };
            List<LOGINFO> Result = rows.ToList();
            MapLOGINFO(Result, mergedb);
            return Result;
        }

        /// <summary>
        /// Merges the whole log list in one step, with no batching. It hands the same list back so
        /// the caller can return it.
        /// </summary>
        private List<LOGINFO> MapLOGINFO(List<LOGINFO> result, Boolean mergedb)
        {
            if (mergedb)
            {
                // Every stored log entry whose MAINKEY appears in the file is removed before the
                // new entries are inserted.
                IEnumerable<LOGINFO> ToBeDeleted = from u in LocalDB.LOGINFO.ToList() join uc in result on u.MAINKEY equals uc.MAINKEY select u;
                LocalDB.LOGINFO.DeleteAllOnSubmit(ToBeDeleted);
                LocalDB.SubmitChanges();
                LocalDB.LOGINFO.InsertAllOnSubmit(result);
                LocalDB.SubmitChanges();
            }
            return result;
        }

        /// <summary>
        /// Handles both the SKYFILE root and the SKYDRIVEFOLDER root. The rows are merged in one
        /// step, with no batching.
        /// </summary>
        private List<SKYFILE> MapSKYFILE(XElement table, Boolean mergedb)
        {
            IEnumerable<SKYFILE> rows = from row in table.Elements()
                                        select new SKYFILE
                                        {
                                            MAINKEY = (String)row.Element("MAINKEY"),
                                            STBNAME = (String)row.Element("STBNAME"),
                                            SFILENAME = (String)row.Element("SFILENAME"),
                                            SFILEID = (String)row.Element("SFILEID"),
                                            SLOCAL = (String)row.Element("SLOCAL"),
                                            DOWNLOADED = (String)row.Element("DOWNLOADED"),
                                            SINDB = (String)row.Element("SINDB"),

                                            PHOTO = (String)row.Element("PHOTO")

                                        };
            List<SKYFILE> Result = rows.ToList();
            if (mergedb)
            {
                // Loads the whole local file list and selects the stored rows that share a MAINKEY
                // with the incoming rows.
                IEnumerable<SKYFILE> ToBeDeleted = from u in LocalDB.SKYFILE.ToList() join uc in Result on u.MAINKEY equals uc.MAINKEY select u;
                LocalDB.SKYFILE.DeleteAllOnSubmit(ToBeDeleted);
                // Deletes are committed before the insert so that keys being replaced do not
                // clash. If the insert fails, the deleted rows stay deleted.
                LocalDB.SubmitChanges();
                LocalDB.SKYFILE.InsertAllOnSubmit(Result);
                LocalDB.SubmitChanges();
            }
            return Result;
        }
    }

}
