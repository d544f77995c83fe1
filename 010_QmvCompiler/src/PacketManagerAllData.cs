/*
 * Provides the minimal IAllDatatabases implementation that package creation is given in this
 * compiler. Only three members work: read-stream opening, write-stream opening and file-existence
 * checks, all using plain local paths. Every other property and method throws
 * NotSupportedException, so any code path that touches databases, root folders, copying or
 * deletion fails immediately. It holds no state, so one instance can serve a whole package build.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using LanraVia.Db;
using SQLite;

namespace QmvCompiler
{
    public class PacketManagerAllData : IAllDatatabases
    {
        /// <summary>
        /// Marked async but never awaits, so the stream is opened synchronously and any exception,
        /// such as FileNotFoundException for a missing file, is stored in the returned task and
        /// raised when it is awaited. FileMode.Open requires the file to exist. The caller owns the
        /// returned stream and must dispose it.
        /// </summary>
        public async Task<System.IO.Stream> GetReadFileStream(string file)
        {
            return new FileStream(file, FileMode.Open, FileAccess.Read);
        }

        /// <summary>
        /// FileMode.Create truncates an existing file to zero length or creates a new one, so
        /// earlier contents are lost as soon as the stream opens. As with the read variant, errors
        /// surface when the task is awaited, and the caller disposes the stream.
        /// </summary>
        public async Task<System.IO.Stream> GetWriteFileStream(string file)
        {
            return new FileStream(file, FileMode.Create, FileAccess.Write);
        }

        /// <summary>
        /// This database-selection property and the ones after it throw on both get and set,
        /// because this provider has no database catalogue to expose.
        /// </summary>
        public ViewModel ActiveDb
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public ObservableCollection<ViewModel> AllDBs
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public List<string> AllRoutingFiles
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public ViewModel GpsOnlineLogs
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public ViewModel MyData
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// None of the root-folder getters is backed by a real folder. Path-dependent callers must
        /// pass full paths to the stream methods instead.
        /// </summary>
        public string RootFolder
        {
            get { throw new NotSupportedException(); }
        }

        public string RootFolderSecond
        {
            get { throw new NotSupportedException(); }
        }

        public string RootFolderDbs
        {
            get { throw new NotSupportedException(); }
        }

        public string RootFolderGpx
        {
            get { throw new NotSupportedException(); }
        }

        public string RootFolderMaps
        {
            get { throw new NotSupportedException(); }
        }

        public string RootFolderPic
        {
            get { throw new NotSupportedException(); }
        }

        public Categorie SelectedCat
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public ViewModel SelectedDb
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public ViewModel SharedLocations
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public string RootFolderRouting
        {
            get { throw new NotSupportedException(); }
        }

        public string RootFolderPackages
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Database listing, file management and import operations all throw rather than returning
        /// empty results, so an unexpected call stops the build instead of silently producing
        /// nothing.
        /// </summary>
        public List<string> AllDBsNames()
        {
            throw new NotSupportedException();
        }

        public void BroadcastNewFile(string file)
        {
            throw new NotSupportedException();
        }

        public bool DeleteFile(string file)
        {
            throw new NotSupportedException();
        }

        public string CopyFile(string file, string destpath, bool move_file, bool overwrite_if_exists)
        {
            throw new NotSupportedException();
        }

        public string CreateFileName(string name, string path, bool create_unique_filename)
        {
            throw new NotSupportedException();
        }

        public ViewModel CreateStandardDb(string name, EnumsConsts.eDatatypes flags)
        {
            throw new NotSupportedException();
        }

        public bool Delete(ViewModel db)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Dispose throws as well, so wrapping an instance in a using block raises
        /// NotSupportedException when the block exits.
        /// </summary>
        public void Dispose()
        {
            throw new NotSupportedException();
        }

        public string FilenameInData(string pathfile)
        {
            throw new NotSupportedException();
        }

        public ViewModel GetMapCache(string map_name)
        {
            throw new NotSupportedException();
        }

        public string GetMapCacheName(string map_name, out long size)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Import here is the provider's database import, not the project importer interface; it is
        /// not available in this provider.
        /// </summary>
        public ViewModel Import(string path)
        {
            throw new NotSupportedException();
        }

        public ViewModel RenameDb(ViewModel db, string newname)
        {
            throw new NotSupportedException();
        }

        public void UpdateDBsInfo()
        {
            throw new NotSupportedException();
        }

        public long GetFileSize(string filename)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This is the only synchronous member that works. File.Exists returns false rather than
        /// throwing for null, empty or invalid paths, missing files and paths the process cannot
        /// access.
        /// </summary>
        public bool GetFileExists(string filename)
        {
            return File.Exists(filename);
        }

        public List<string> GetFiles(string path, string searchPattern, bool search_subfolders)
        {
            throw new NotSupportedException();
        }

        public bool GetDirExist(string path, bool create_if_not_exist)
        {
            throw new NotSupportedException();
        }

        public bool DeleteFolder(string folder, bool delete_all_files_also)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Opening SQLite databases is not provided, so any package step that needs one fails with
        /// NotSupportedException.
        /// </summary>
        public SQLiteConnectionEx OpenNewSqliteDb(string file, bool open_readonly)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// All three CreateStandardDb overloads throw, whatever flags or names are passed.
        /// </summary>
        public ViewModel CreateStandardDb(string name, string english_name, string german_name, EnumsConsts.eDatatypes flags)
        {
            throw new NotSupportedException();
        }

        public ViewModel CreateStandardDb(string name, string english_name, string german_name, EnumsConsts.eDatatypes flags,
            bool create_if_not_exist)
        {
            throw new NotSupportedException();
        }
    }
}
