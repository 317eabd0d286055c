/*
 * Loads every matching file from one directory into a batch. Files that parse and the
 * WnoFileException of files that do not are kept in separate lists.
 */
using System.Linq;
using System.Collections.Generic;
using System.IO;

namespace IxbeZo.Files
{
    public class WnoBatch
    {
        private readonly List<WnoFile> files;
        private readonly List<WnoFileException> invalidFiles;

        public IEnumerable<WnoFile> Files
        {
            get { return files.AsEnumerable(); }
        }

        public IEnumerable<WnoFileException> InvalidFiles
        {
            get { return invalidFiles.AsEnumerable(); }
        }

        internal WnoBatch()
        {
            files = new List<WnoFile>();
            invalidFiles = new List<WnoFileException>();
        }

        /// <summary>
        /// Both + operators change the batch in place and return it, so result += x adds to the
        /// same object.
        /// </summary>
        public static WnoBatch operator +(WnoBatch batch, WnoFile file)
        {
            batch.files.Add(file);
            return batch;
        }

        public static WnoBatch operator +(WnoBatch batch, WnoFileException error)
        {
            batch.invalidFiles.Add(error);
            return batch;
        }

        public static WnoBatch Load(string path, string searchPattern = null)
        {
            var directory = new DirectoryInfo(path);
            var result = new WnoBatch();
            var files = directory.EnumerateFiles(searchPattern ?? "*");
            foreach (var file in files) {
                try {
                    // Only WnoFileException is collected; any other exception ends the load.
                    // EnumerateFiles looks in the top directory only, and uses "*" when no pattern
                    // is given.
                    result += WnoFile.Load(file.FullName);
                } catch (WnoFileException exception) {
                    result += exception;
                }
            }

            return result;
        }
    }
}
