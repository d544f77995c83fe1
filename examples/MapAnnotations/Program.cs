// 008 example: map notes in a SQLite file (the first argument, or a new file in the temp folder).
using System;
using System.IO;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Roadsoft.Shared.PCL;
using DALRINOR.Roadsoft.Shared.PCL.SharedDAL.OM;

static class Program
{
    static void Main(string[] args)
    {
        // Without an argument a fixed file in the temp folder is used, and this program does not
        // delete it first.
        string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "mapnotes-example.db");
        var dal = new MapAnnotationSQLiteDAL(new SQLiteConnectionProvider(file));
        dal.CreateSchema();
        // The static OMDAL is set before any note is saved, listed or deleted, since Save, GetList
        // and Delete take no data-access argument.
        MapAnnotationDAL.OMDAL = dal;

        var note = new MapAnnotation { Title = "Culvert blocked", Notes = "Check after rain", PRNo = 100034, RoadName = "Main St", MP = 1.25m };
        note.Tags.Add(dal.InsertTag("Drainage"));
        note.Save();
        Console.WriteLine("Saved note " + note.ID + " in " + file);

        foreach (MapAnnotation n in MapAnnotation.GetList())
            Console.WriteLine(n.ID + ": " + n.Title + " [" + string.Join(", ", n.Tags) + "]" + Environment.NewLine + n.ToPrettyString());

        note.Delete();
        // The count is taken after Delete, so this run's note is no longer in it.
        Console.WriteLine("Deleted note " + note.ID + "; " + MapAnnotation.GetList().Count + " left");
    }
}
