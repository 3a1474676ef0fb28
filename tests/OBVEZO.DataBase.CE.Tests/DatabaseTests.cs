/*
 * Checks four behaviours against real database files. XML imports through Mapper replace rows with
 * the same MAINKEY, and entities raise PropertyChanged and persist edits through SubmitChanges.
 * The store flag of the Map methods decides whether rows are written, and MergeDB copies every
 * table's rows from one database into another. Each test creates the databases it needs and reads
 * results through a new ZALVOVIA context, so only committed data is seen.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OBVEZO.DataBase.CE.Tests
{
    public class DatabaseTests : InFreshStore
    {
        private const string Local = "Data Source=isostore:zalvovia.sdf";

        private static void Create(string connectionString)
        {
            using (var db = new ZALVOVIA(connectionString))
                db.CreateDatabase();
        }

        [Fact]
        public void Map_MergesTheFileIntoTheDatabaseByMainkey()
        {
            Create(Local);
            File.WriteAllText("KDSTAMM.xml", "<KDSTAMM><KDSTAMM><MAINKEY>K1</MAINKEY><KDNAME1>Alpha</KDNAME1></KDSTAMM>" +
                "<KDSTAMM><MAINKEY>K2</MAINKEY><KDNAME1>Beta</KDNAME1></KDSTAMM></KDSTAMM>");
            // The second file repeats K1 with another name, so after both imports K1 must read
            // Gamma while K2, absent from that file, keeps Beta.
            File.WriteAllText("KDSTAMM2.xml", "<KDSTAMM><KDSTAMM><MAINKEY>K1</MAINKEY><KDNAME1>Gamma</KDNAME1></KDSTAMM></KDSTAMM>");

            new Mapper().Map("KDSTAMM.xml", true, Local);
            new Mapper().Map("KDSTAMM2.xml", true, Local);

            var stored = new ZALVOVIA(Local).KDSTAMM.OrderBy(k => k.MAINKEY).ToList();
            Assert.Equal(new[] { "K1=Gamma", "K2=Beta" }, stored.Select(k => k.MAINKEY + "=" + k.KDNAME1));

            var db = new ZALVOVIA(Local);
            var edited = db.KDSTAMM.Single(k => k.MAINKEY == "K2");
            var changed = new List<string>();
            edited.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            edited.KDNAME1 = "Delta";
            edited.PHOTO = "k2";
            db.SubmitChanges();
            var saved = new ZALVOVIA(Local).KDSTAMM.Single(k => k.MAINKEY == "K2");
            Assert.Equal("Delta k2", saved.KDNAME1 + " " + saved.PHOTO);
            // Setting two properties must raise PropertyChanged once each, in assignment order.
            Assert.Equal(new[] { "KDNAME1", "PHOTO" }, changed);
        }

        [Fact]
        public void Merge_GoesInBatchesOrInOneStepAndOnlyWhenAsked()
        {
            Create(Local);
            // 1200 rows are all expected back; B1199 checks that the last row arrived with its own
            // value.
            var rows = Enumerable.Range(0, 1200).Select(i => new WBDAT { MAINKEY = "B" + i, WBART = "A" + i }).ToList();

            new Mapper { DBStr = Local }.MapWBDAT(rows, true);
            new Mapper { DBStr = Local }.MapFinal(XDocument.Parse("<WPMENU><WPMENU><MAINKEY>M1</MAINKEY><MENUNAME>Start</MENUNAME></WPMENU></WPMENU>"), true);
            // M1 comes twice; the single WPMENU row must hold the second name, Home.
            new Mapper { DBStr = Local }.MapFinal(XDocument.Parse("<WPMENU><WPMENU><MAINKEY>M1</MAINKEY><MENUNAME>Home</MENUNAME></WPMENU></WPMENU>"), true);
            // With false the GSDAT row is only parsed, so the table stays empty.
            new Mapper { DBStr = Local }.MapFinal(XDocument.Parse("<GSDAT><GSDAT><MAINKEY>G1</MAINKEY></GSDAT></GSDAT>"), false);

            var db = new ZALVOVIA(Local);
            Assert.Equal(1200, db.WBDAT.Count());
            Assert.Equal("A1199", db.WBDAT.Single(w => w.MAINKEY == "B1199").WBART);
            Assert.Equal("Home", db.WPMENU.Single().MENUNAME);
            Assert.Empty(db.GSDAT);
        }

        [Fact]
        public void MergeDB_CopiesTheSourceRowsIntoTheTarget()
        {
            const string source = "Data Source=isostore:source.sdf";
            Create(source);
            Create(Local);
            new Mapper { DBStr = source }.MapKDSTAMM(new List<KDSTAMM> { new KDSTAMM { MAINKEY = "K1", KDNAME1 = "Alpha" } }, true);
            // P2 has no VKPART and must still be copied.
            new Mapper { DBStr = source }.MapVKPOS(new List<VKPOS> { new VKPOS { MAINKEY = "P1", VKPART = "Art" }, new VKPOS { MAINKEY = "P2" } }, true);
            new Mapper { DBStr = source }.MapVAKOLL(new List<VAKOLL> { new VAKOLL { MAINKEY = "C1", VAKBEZ = "Summer" } }, true);

            new ZALVOVIA(Local).MergeDB(source);

            var target = new ZALVOVIA(Local);
            Assert.Equal("Alpha", target.KDSTAMM.Single().KDNAME1);
            Assert.Equal(new[] { "P1", "P2" }, target.VKPOS.Select(p => p.MAINKEY).OrderBy(k => k));
            Assert.Equal("Summer", target.VAKOLL.Single().VAKBEZ);

            // empty.sdf was never created, so merging into it must end in a DbException.
            Assert.ThrowsAny<DbException>(() => new ZALVOVIA("Data Source=isostore:empty.sdf").MergeDB(source));
        }
    }
}
