/*
 * Hands out paths inside the temp folder under BradaVan\ZALVOTOR\<stf>, where stf is written in by
 * its string form, and deletes the files there. GetFilePath and GetRandomFilePath first test the
 * folder and fall back to GetFolder, which creates each missing level and returns the path.
 * Cleanup only deletes and never creates folders. Each method builds the path anew, so the only
 * shared state is the log source name.
 */
using System;
using System.IO;

namespace BradaVan.Global.Tools{
    public class BradaVanTempFolders{
        /// <summary>
        /// Log source name handed to Log.WriteException when a delete fails.
        /// </summary>
        private static string ls = "BradaVanTempFolders";

        /// <summary>
        /// Get full file Path
        /// </summary>
        /// <param name="stf"></param>
        /// <param name="fileName"></param>
        /// <param name="deleteIfExists"></param>
        /// <returns></returns>
        public static string GetFilePath(SyTempFolders stf, string fileName, bool deleteIfExists){
            var tempPath = Path.GetTempPath() + @"\BradaVan\ZALVOTOR\" + stf;
            if (!Directory.Exists(tempPath)){
                tempPath = GetFolder(stf);
            }

            var tempFile = tempPath + "\\" + fileName;
            // The delete is best-effort: a locked or protected file is logged and the path is
            // still returned, so callers cannot assume the file is gone.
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
        public static string GetRandomFilePath(SyTempFolders stf, string ext = ""){
            var tempPath = Path.GetTempPath() + @"\BradaVan\ZALVOTOR\" + stf;
            if (!Directory.Exists(tempPath)){
                tempPath = GetFolder(stf);
            }

            // Path.GetRandomFileName yields an eight-character name with a three-character
            // extension, and ext is appended after it, so ext ".tmp" gives something like
            // abcdefgh.xyz.tmp.
            var tempFile = tempPath + "\\" + Path.GetRandomFileName();
            if (!string.IsNullOrEmpty(ext)){
                tempFile += ext;
            }

            // Draws again until no file of that name exists; the file is not created here.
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
        public static string GetFolder(SyTempFolders stf){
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


        public static void Cleanup(SyTempFolders stf){
            var tempFolder = Path.GetTempPath() + @"\BradaVan\ZALVOTOR";
            if (Directory.Exists(tempFolder)){
                var tempPath = tempFolder + "\\" + stf;
                if (Directory.Exists(tempPath)){
                    // Only top-level files are deleted; subfolders stay, and one failing delete is
                    // logged without stopping the rest.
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
