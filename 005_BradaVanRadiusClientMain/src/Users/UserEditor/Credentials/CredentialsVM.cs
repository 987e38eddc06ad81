/*
 * Holds the logon id, the password and its retyped copy for the user editor's credentials section.
 * Every set raises a change notification and marks the section modified.
 */
using BradaVan.Radius.Client.Common;
using System.Windows;

namespace BradaVan.Radius.Client.Main.Users.UserEditor.Credentials
{
    public class CredentialsVM : EditorSectionVM
    {
        private string _logonId = "";
        private string _password = "";
        private string _passwordRetyped = "";

        public string LogonId 
        { 
            get => _logonId;
            set 
            { 
                _logonId = value; 
                OnPropertyChanged();
                OnModified();
            }
        }
        public string Password 
        { 
            get =>_password;
            set 
            { 
                _password = value; 
                OnPropertyChanged();
                OnModified();
            }
        }
        public string PasswordRetyped
        {
            get => _passwordRetyped;
            set 
            { 
                _passwordRetyped = value; 
                OnPropertyChanged();
                OnModified();
            }
        }
        
        /// <summary>
        /// Compares the two password fields exactly, case included. When they differ it shows an
        /// error box and returns false; two empty fields pass.
        /// </summary>
        public bool ValidatePassword()
        {
            if(Password != PasswordRetyped)
            {
                MessageBox.Show("Passwords do not match.", "Password Validation", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }
    }
}
