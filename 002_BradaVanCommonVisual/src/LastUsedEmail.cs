/*
 * Holds one static string shared by every caller; instances of the class carry no data of their
 * own.
 */
using System.Data.Common;
using System.Windows;
using System.Windows.Media;
using BradaVan.Common.Visual;
using Svg;


namespace BradaVan.Common.Visual
{
    public class LastUsedEmail
    {
        /// <summary>
        /// Stays null until some caller assigns it.
        /// </summary>
        public static string LastEmails;
        public LastUsedEmail()
        {           
        }
    }
}
