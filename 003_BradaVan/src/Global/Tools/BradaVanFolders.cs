/*
 * Builds per-user, documents and machine-wide file paths of the form <special
 * folder>\BradaVan\<product>[\<InstanceName>]\<fileName>. Each call creates the folder so the
 * caller can open the file at once. The three public folder methods pass their
 * Environment.SpecialFolder to one shared helper, and the product wrappers only fix the product
 * name.
 */
using System;
using System.IO;

namespace BradaVan.Global.Tools{
    public class BradaVanFolders{
        /// <summary>
        /// Shared by every call in the process; when non-null it adds a subfolder, so set it before
        /// the first path is built or earlier paths point to another folder.
        /// </summary>
        public static string InstanceName{ get; set; }

        public static string AppDataFileName(string productName, string fileName){
            return GetSpecialFolderFileName(productName, fileName, Environment.SpecialFolder.ApplicationData);
        }

        public static string MyDocsFileName(string productName, string fileName){
            return GetSpecialFolderFileName(productName, fileName, Environment.SpecialFolder.Personal);
        }

        public static string ProgramDataFileName(string productName, string fileName){
            return GetSpecialFolderFileName(productName, fileName, Environment.SpecialFolder.CommonApplicationData);
        }

        private static string GetSpecialFolderFileName(string productName, string fileName, Environment.SpecialFolder specialFolder){
            var specialFolderName = Environment.GetFolderPath(specialFolder);
            var foder = Path.Combine(specialFolderName, "BradaVan", productName);
            if (InstanceName != null){
                foder = Path.Combine(foder, InstanceName);
            }

            // CreateDirectory creates any missing levels and does nothing if the folder exists;
            // the file itself is not created.
            Directory.CreateDirectory(foder);
            return Path.Combine(foder, fileName);
        }

        public static string AppDataZalvotor4FileName(string fileName){
            return AppDataFileName("Zalvotor4", fileName);
        }

        public static string MyDocsZalvotor4FileName(string fileName){
            return MyDocsFileName("Zalvotor4", fileName);
        }

        public static string ProgramDataZalvotor4FileName(string fileName){
            return ProgramDataFileName("Zalvotor4", fileName);
        }

        public static string AppDataRiosClientFileName(string fileName){
            return AppDataFileName("RIOSClient", fileName);
        }

        public static string MyDocsRiosClientFileName(string fileName){
            return MyDocsFileName("RIOSClient", fileName);
        }
    }
}
