/*
 * Turns an assembly or Version into text: either a plain dotted version, or a label that reads the
 * Build field as a release stage code and the Revision as a build counter.
 */
using System;
using System.Reflection;

namespace BradaVan.Global.Tools{
    public static class BradaVanVersion{
        public static string GetCompactVersionString(Assembly assembly){
            var v = assembly.GetName().Version;
            return $"{v.Major}.{v.Minor}.{v.Build}.{v.Revision}";
        }

        public static string GetFullVersionString(this Assembly assembly){
            return GetFullVersionString(assembly.GetName().Version);
        }

        public static string GetFullVersionString(Version v){
            var buildText = "-- invalid build number";

            if (v.Revision == -1 && v.Build > -1){
                v = Version.Parse($"{v.Major}.{v.Minor}.500.{v.Build}");
            }

            // Tests run in order, so Revision 55555 wins over any Build, and Builds 100 and 300
            // are caught before the ranges; e.g. Build 150 gives "Alpha 50", 405 gives "Update 5",
            // and a Build above 500 keeps the invalid text.
            if (v.Revision == 55555){
                buildText = "Development Build";
            } else if (v.Build == 0){
                buildText = "Development Build - Rev." + v.Revision;
            } else if (v.Build == 100 || v.Build == 300){
                buildText = "Alpha Build #" + v.Revision;
            } else if (v.Build > 100 && v.Build < 200){
                buildText = "Alpha " + (v.Build - 100);
            } else if (v.Build > 200 && v.Build < 300){
                buildText = "Beta " + (v.Build - 200);
            } else if (v.Build == 200){
                buildText = "Beta Build #" + v.Revision;
            } else if (v.Build > 300 && v.Build < 400){
                buildText = $"Update {(v.Build - 300)} Beta Build #{v.Revision}";
            } else if (v.Build == 400){
                buildText = "";
            } else if (v.Build == 500){
                buildText = $"MSI Rev.{v.Revision}";
            } else if (v.Build > 400 && v.Build < 500){
                buildText = "Update " + (v.Build - 400);
            }

            return
                $"Version {v.Major:0}.{v.Minor:00} {buildText}";
        }
    }
}
