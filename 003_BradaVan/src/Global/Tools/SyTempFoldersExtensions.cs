/*
 * Extension-method helpers for temp files, so a SyTempFolders value can be used as stf.GetFolder()
 * or stf.GetFilePath(name). Paths lie in the temp folder under BradaVan\ZALVOTOR\<stf>. The path
 * methods fall back to GetFolder, which creates each missing level, while Cleanup only deletes
 * files that already exist.
 */
using System;
using System.IO;

namespace BradaVan.Global.Tools{
    public static class SyTempFoldersExtensions{
        /// <summary>
        /// Log source name used when a delete fails.
        /// </summary>
        private static string ls = "BradaVanTempFolders";

        /// <summary>
        /// Get full file Path
        /// </summary>
        /// <param name="stf"></param>
        /// <param name="fileName"></param>
        /// <param name="deleteIfExists"></param>
        /// <returns></returns>
        public static string GetFilePath(this SyTempFolders stf, string fileName, bool deleteIfExists = false){
            // This checks a folder under BradaVan, but GetFolder creates and returns one under
            // BradaVan, so the result may point to either.
            var tempPath = Path.GetTempPath() + @"BradaVan\ZALVOTOR\" + stf;
            if (!Directory.Exists(tempPath)){
                tempPath = stf.GetFolder();
            }

            var tempFile = tempPath + "\\" + fileName;
            // deleteIfExists defaults to false, so plain calls leave an existing file in place;
            // with true, a failed delete is logged and the path is still returned.
            if (deleteIfExists){
                try{
                    if (File.Exists(tempFile)){
                        File.Delete(tempFile);
                    }
                } catch (Exception ex){
                    Log.WriteException(ls, ex);
                }
            }

            return tempFile;
        }

        /// <summary>
        /// Create a file path with a random name
        /// </summary>
        /// <param name="stf"></param>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static string GetRandomFilePath(this SyTempFolders stf, string ext = ""){
            var tempPath = Path.GetTempPath() + @"\BradaVan\ZALVOTOR\" + stf;
            if (!Directory.Exists(tempPath)){
                tempPath = stf.GetFolder();
            }

            // ext is appended to the random eight-plus-three-character name rather than replacing
            // its extension, so ".log" gives a double extension.
            var tempFile = tempPath + "\\" + Path.GetRandomFileName();
            if (!string.IsNullOrEmpty(ext)){
                tempFile += ext;
            }

            // Only a clash with an existing file triggers a new draw; the returned file is not
            // created.
            while (File.Exists(tempFile)){
                tempFile = tempPath + "\\" + Path.GetRandomFileName();
                if (!string.IsNullOrEmpty(ext)){
                    tempFile += ext;
                }
            }

            return tempFile;
        }

        /// <summary>
        /// get full folder path
        /// </summary>
        /// <param name="stf"></param>
        /// <returns></returns>
        public static string GetFolder(this SyTempFolders stf){
            // Creates BradaVan, then ZALVOTOR, then the stf folder, each only if missing, and
            // returns the full path.
            var tempFolder = Path.GetTempPath() + @"\BradaVan";
            if (!Directory.Exists(tempFolder)){
                Directory.CreateDirectory(tempFolder);
            }

            tempFolder += @"\ZALVOTOR";
            if (!Directory.Exists(tempFolder)){
                Directory.CreateDirectory(tempFolder);
            }

            tempFolder += "\\" + stf;
            if (!Directory.Exists(tempFolder)){
                Directory.CreateDirectory(tempFolder);
            }

            return tempFolder;
        }

        public static void Cleanup(this SyTempFolders stf){
            var tempFolder = Path.GetTempPath() + @"\BradaVan\ZALVOTOR";
            if (Directory.Exists(tempFolder)){
                var tempPath = tempFolder + "\\" + stf;
                if (Directory.Exists(tempPath)){
                    // Deletes only top-level files; subfolders remain, and a failure on one file
                    // is logged before moving on to the next.
                    foreach (var tempFile in Directory.GetFiles(tempPath)){
                        try{
                            File.Delete(tempFile);
                        } catch (Exception ex){
                            Log.WriteException(ls, ex);
                        }
                    }
                }
            }
        }

        public static void CleanupAll(){ }
    }
}
