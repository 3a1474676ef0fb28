/*
 * Drives the library end to end against the isolated store. Each step opens a fresh ZALVOVIA
 * context on one of two connection strings, so later reads see only what earlier steps wrote to
 * the file. The XML files pass between steps by store path, not as objects.
 */
extern alias CE;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using OBVEZO.DataBase.CE;
using Store = CE::System.IO.IsolatedStorage.IsolatedStorageFile;

// The app's part, in the current directory as its store: create the database, import a customer
// file, list the customers, export them, and copy the database into a second one.
class Program
{
    const string Local = "Data Source=isostore:zalvovia.sdf";
    const string Copy = "Data Source=isostore:zalvovia-copy.sdf";

    static void Main()
    {
        // Deleting leftovers first makes every run start from new, empty databases rather than
        // from the rows of an earlier run.
        var store = Store.GetUserStoreForApplication();
        foreach (var old in new[] { "zalvovia.sdf", "zalvovia-copy.sdf" })
            if (store.FileExists(old))
                store.DeleteFile(old);

        new ZALVOVIA(Local).CreateDatabase();
        Console.WriteLine("Created the database zalvovia.sdf");

        using (var file = new StreamWriter(store.CreateFile("KDSTAMM.xml")))
            file.Write("<KDSTAMM>" +
                "<KDSTAMM><MAINKEY>1</MAINKEY><PHOTO>YES</PHOTO><KDMANDANT>00</KDMANDANT><KDKUNDNR>10001</KDKUNDNR><KDKUNDNA>ALPHA</KDKUNDNA><KDABCKL>A</KDABCKL>" +
                "<KDNAME1>Weberei Alpha</KDNAME1><KDKNAME>Alpha</KDKNAME><KDNAME2>GmbH</KDNAME2><KDSTRASSE1>Hauptstr. 1</KDSTRASSE1><KDSTRASSE2>70173 Stuttgart</KDSTRASSE2>" +
                "<KDTEL>0711 1234</KDTEL><KDMAILADR>info@alpha.example</KDMAILADR></KDSTAMM>" +
                "<KDSTAMM><MAINKEY>2</MAINKEY><PHOTO>YES</PHOTO><KDMANDANT>00</KDMANDANT><KDKUNDNR>10002</KDKUNDNR><KDKUNDNA>BETA</KDKUNDNA><KDABCKL>B</KDABCKL>" +
                "<KDNAME1>Stoffhaus Beta</KDNAME1><KDKNAME>Beta</KDKNAME><KDNAME2>KG</KDNAME2><KDSTRASSE1>Marktplatz 2</KDSTRASSE1><KDSTRASSE2>86150 Augsburg</KDSTRASSE2>" +
                "<KDTEL>089 5678</KDTEL><KDMAILADR>info@beta.example</KDMAILADR></KDSTAMM>" +
                "</KDSTAMM>");
        // With true and a connection string, Map writes the parsed rows into that database as well
        // as returning them. The cast holds because a KDSTAMM root yields a List<KDSTAMM>.
        var imported = (List<KDSTAMM>)new Mapper().Map("KDSTAMM.xml", true, Local);
        Console.WriteLine("Imported {0} customers from KDSTAMM.xml", imported.Count);

        var customers = new ZALVOVIA(Local).KDSTAMM.OrderBy(k => k.MAINKEY).ToList();
        foreach (var customer in customers)
            Console.WriteLine("  {0} {1} {2}", customer.KDKUNDNR, customer.KDNAME1, customer.KDTEL);

        // An empty path with the suffix "example" makes the export land at
        // Data\PhoneDB\KDSTAMM\KDSTAMMexample.xml, the name the next lines open.
        new KDSTAMM().ConvertToFile(store, new ObservableCollection<KDSTAMM>(customers), "", "example");
        const string export = "Data\\PhoneDB\\KDSTAMM\\KDSTAMMexample.xml";
        Console.WriteLine("Exported to {0}:", export);
        using (var file = new StreamReader(store.OpenFile(export, FileMode.Open, FileAccess.Read)))
            Console.WriteLine(file.ReadToEnd());

        // The copy must exist before MergeDB reads the source rows into it; the tests expect a
        // DbException when the target database was never created.
        new ZALVOVIA(Copy).CreateDatabase();
        new ZALVOVIA(Copy).MergeDB(Local);
        Console.WriteLine("Copied the database: zalvovia-copy.sdf holds {0} customers", new ZALVOVIA(Copy).KDSTAMM.Count());
    }
}
