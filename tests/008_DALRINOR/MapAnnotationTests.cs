/*
 * Runs MapAnnotation notes against a SQLite database held in a new temporary file per test. The
 * constructor creates the schema and installs the DAL as MapAnnotationDAL.OMDAL before any note is
 * made, and Dispose deletes the file. The tests cover saving, loading, listing, deleting, undo and
 * tag links.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Roadsoft.Shared.PCL;
using DALRINOR.Roadsoft.Shared.PCL.SharedDAL.OM;
using Xunit;

namespace Tests.RoadsoftSharedPCL
{
    public class MapAnnotationTests : IDisposable
    {
        private readonly string _File = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        private readonly MapAnnotationSQLiteDAL _DAL;

        public MapAnnotationTests()
        {
            _DAL = new MapAnnotationSQLiteDAL(new SQLiteConnectionProvider(_File));
            _DAL.CreateSchema();
            MapAnnotationDAL.OMDAL = _DAL;
        }

        public void Dispose()
        {
            File.Delete(_File);
        }

        [Fact]
        public void NoteIsSavedLoadedListedAndDeleted()
        {
            TagLookupValue tag = _DAL.InsertTag("Pothole");
            var note = new MapAnnotation { Title = "Crack", Notes = "line 1\nline 2", PRNo = 100034, RoadName = "Main", MP = 1.234m, FWSegID = 7, Latitude = 42.1234567m, Longitude = -84.5m };
            note.Tags.Add(tag);
            note.Save();
            // Save gives the new note an ID other than -1.
            Assert.NotEqual(-1, note.ID);

            var loaded = new MapAnnotation(note.ID);
            // The loaded note is found in a set holding the original, so the two compare equal and
            // hash alike.
            Assert.Contains(loaded, new HashSet<MapAnnotation> { note });
            Assert.Equal(("Crack", "line 1\nline 2", 100034, "Main", 1.234m, 7), (loaded.Title, loaded.Notes, loaded.PRNo, loaded.RoadName, loaded.MP, loaded.FWSegID));
            // Latitude comes back rounded to six decimals (42.1234567 becomes 42.123457), and UID
            // stays -1.
            Assert.Equal((42.123457m, -84.5m, -1), (loaded.Latitude, loaded.Longitude, loaded.UID));
            Assert.Equal(note.CreatedDate, loaded.CreatedDate);
            Assert.Equal("Pothole", loaded.Tags.Single().Description);

            loaded.Title = "Wide crack";
            loaded.Save();
            // A blank, unsaved note also saves, and it is listed after the edited one with an
            // empty title.
            new MapAnnotation().Save();
            Assert.Equal(new[] { "Wide crack", "" }, MapAnnotation.GetList().Select(n => n.Title));

            loaded.Delete();
            Assert.Single(MapAnnotation.GetList());
            // Deleting the note also removes its tag links.
            Assert.Equal(0, _DAL.GetTags(note.ID).Rows.Count);
        }

        [Fact]
        public void UndoGoesBackToTheSavedNote()
        {
            var note = new MapAnnotation { Title = "Sign down" };
            note.Save();
            note.Title = "Changed";
            Assert.True(note.IsDirty);
            note.Undo();
            Assert.Equal("Sign down", note.Title);
            Assert.False(note.IsDirty);
        }

        [Fact]
        public void TagsAreAddedAndRemoved()
        {
            var note = new MapAnnotation();
            note.Save();
            TagLookupValue a = _DAL.InsertTag("A"), b = _DAL.InsertTag("B");
            _DAL.UpdateTagAdd(note, a);
            _DAL.UpdateTagAdd(note, b);
            // UpdateTagAdd writes the links to the database, and the note shows them only after
            // Undo takes it back to the stored state.
            note.Undo();
            Assert.Equal(new[] { "A", "B" }, note.Tags.Select(t => t.Description));
            _DAL.UpdateTagRemove(note, a);
            // Deleting tag B itself also drops it from the note.
            _DAL.DeleteTag(b);
            note.Undo();
            Assert.Empty(note.Tags);
        }
    }
}
